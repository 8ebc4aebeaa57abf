/*
 * Implements a set of small table and counter routines that work on a CpuContext register file and
 * an IMemory address space: arguments arrive in A0–A3, results leave in V0 (sometimes V1), and all
 * data sits in memory at offsets from A0. Several routines share a layout of 20-byte records
 * starting at base+4, with -1 (0xFFFFFFFF) used as the empty marker; the initialisers write those
 * markers, and the search, insert, remove and lookup routines test for them. Routines that need a
 * frame lower SP, save RA and the S registers they use, and reload them before leaving.
 * Dispatcher.Call transfers to routines by address once RA holds the return address, and loops
 * call Irq.Poll between passes so pending interrupts are serviced during longer walks.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class GranTurismo2
{
    // main.race_func1
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func1(CpuContext c, IMemory m)
    {
        {
            // Accumulates into per-object totals: the word at +80 gains A1 and the word at +84
            // counts calls, and when A1 is exactly 1 the word at +76 is also incremented. Example:
            // +80 = 10, +84 = 3, A1 = 1 gives +80 = 11, +84 = 4 and +76 one higher.
            c.V0 = m.ReadU32(c.A0 + 80);
            c.V1 = m.ReadU32(c.A0 + 84);
        }
        {
            c.V0 = (uint)((int)c.V0 + (int)c.A1);
            c.V1 = (uint)((int)c.V1 + 1);
            m.WriteU32(c.A0 + 80, c.V0);
        }
        {
            c.V0 = 1;
        }
        {
            // The +84 counter is stored on both paths; when A1 is not 1 the routine returns with
            // V0 left at 1.
            if (c.A1 != c.V0)
            {
                m.WriteU32(c.A0 + 84, c.V1);
                return;
            }
        }
        {
            m.WriteU32(c.A0 + 84, c.V1);
            // Only reached when A1 == 1; V0 ends holding the new +76 value.
            c.V0 = m.ReadU32(c.A0 + 76);
        }
        {
            c.V0 = (uint)((int)c.V0 + 1);
            m.WriteU32(c.A0 + 76, c.V0);
        }
    }

    // main.race_func2
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func2(CpuContext c, IMemory m)
    {
        {
            // V1 is built in two halves: 99942400 | 57600 = 100,000,000, the limit for the running
            // total at +92.
            c.V1 = 99942400;
            c.V0 = m.ReadU32(c.A0 + 92);
        }
        {
            c.V1 = (uint)(c.V1 | 57600);
            // The sum is stored before any test, so A1 is kept in the total even when no carry
            // happens.
            c.V0 = (uint)((int)c.V0 + (int)c.A1);
            m.WriteU32(c.A0 + 92, c.V0);
        }
        {
            // Unsigned compare: a carry happens only when the total strictly exceeds 100,000,000;
            // exactly 100,000,000 stays as is. Example: 99,999,990 + 20 = 100,000,010 carries,
            // leaving 10 at +92 and +88 one higher.
            c.V0 = (uint)(c.V1 < c.V0 ? 1 : 0);
        }
        {
            if (c.V0 == 0)
            {
                return;
            }
        }
        {
            c.V0 = m.ReadU32(c.A0 + 88);
        }
        {
            c.V0 = (uint)((int)c.V0 + 1);
        }
        {
            // The carry count at +88 saturates: if the increment wraps to a negative int
            // (0x7FFFFFFF + 1), the wrapped value is written and then overwritten with 2147418112
            // | 65535 = 0x7FFFFFFF.
            if ((int)c.V0 >= 0)
            {
                m.WriteU32(c.A0 + 88, c.V0);
            }
            else
            {
                m.WriteU32(c.A0 + 88, c.V0);
                c.V0 = 2147418112;
                c.V0 = (uint)(c.V0 | 65535);
                m.WriteU32(c.A0 + 88, c.V0);
            }
        }
        {
            // Re-reads +92 and subtracts the limit once, so a single call removes at most one
            // 100,000,000 step; a large A1 can leave the total above the limit until later calls.
            c.V0 = m.ReadU32(c.A0 + 92);
        }
        {
            c.V0 = (uint)((int)c.V0 - (int)c.V1);
            m.WriteU32(c.A0 + 92, c.V0);
        }
    }

    // main.race_func3
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func3(CpuContext c, IMemory m)
    {
        {
            // A1 is a byte index that must be 0..31 as a signed value; a negative index returns V0
            // = 1 and an index of 32 or more returns V0 = 0, both without touching memory.
            if ((int)c.A1 < 0)
            {
                c.V0 = (uint)((int)c.A1 < 32 ? 1 : 0);
                return;
            }
        }
        {
            c.V0 = (uint)((int)c.A1 < 32 ? 1 : 0);
        }
        {
            if (c.V0 == 0)
            {
                c.A0 = (uint)((int)c.A0 + (int)c.A1);
                return;
            }
        }
        {
            c.A0 = (uint)((int)c.A0 + (int)c.A1);
            // A1 now holds the byte as it was before the OR; it is reused below when the field
            // clamps.
            c.A1 = (uint)m.ReadU8(c.A0);
        }
        {
            // ORs the flags in A2 into the byte; V0 becomes 1 when bit 2 (value 4) of the result
            // is clear, and if bit 2 is set the byte is written and the routine stops there.
            c.V1 = (uint)(c.A1 | c.A2);
            c.V0 = c.V1 >> 2;
            c.V0 = (uint)(c.V0 & 1);
            c.V0 = (uint)(c.V0 ^ 1);
        }
        {
            if (c.V0 == 0)
            {
                m.WriteU8(c.A0, (byte)c.V1);
                return;
            }
        }
        {
            m.WriteU8(c.A0, (byte)c.V1);
        }
        {
            c.V0 = 2;
        }
        {
            // Only A2 == 2 advances the 3-bit counter held in bits 3–5 (mask 56); any other flag
            // value returns with V0 = the result byte masked with 56.
            if (c.A2 != c.V0)
            {
                c.V0 = (uint)(c.V1 & 56);
                return;
            }
        }
        {
            c.V0 = (uint)(c.V1 & 56);
        }
        {
            // The field is extracted and incremented; values below 5 are written back as they are,
            // otherwise the field is clamped to 5 and the byte is first reset to its pre-call
            // value with bits 1 and 2 (value 6) set.
            c.V1 = c.V0 >> 3;
            c.V1 = (uint)((int)c.V1 + 1);
            c.V0 = (uint)((int)c.V1 < 5 ? 1 : 0);
        }
        {
            if (c.V0 != 0)
            {
                c.V0 = (uint)(c.A1 | 6);
            }
            else
            {
                c.V0 = (uint)(c.A1 | 6);
                c.V1 = 5;
                m.WriteU8(c.A0, (byte)c.V0);
            }
        }
        {
            // Clears bits 3–5 with 199 (0xC7) and inserts the new field. Example: byte 0x08, A2 =
            // 2: 0x0A is written, field 1 becomes 2, result 0x12. Byte 0x20, A2 = 2: field 4
            // becomes 5, 0x26 is written, then 0x06 | 0x28 = 0x2E.
            c.V0 = (uint)m.ReadU8(c.A0);
            c.V1 = c.V1 << 3;
            c.V0 = (uint)(c.V0 & 199);
            c.V0 = (uint)(c.V0 | c.V1);
            m.WriteU8(c.A0, (byte)c.V0);
        }
    }

    // main.task_0b31
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_task0b31(CpuContext c, IMemory m)
    {
        {
            // Sets the word at A0 and the four words at +4..+16 to -1, then zeroes a 16-bit value
            // at +16. These -1 words match the unset marker that gt2_main_shared_arcaderace_func1
            // tests for at the same offsets.
            c.V0 = 4294967295u;
            m.WriteU32(c.A0, c.V0);
        }
        {
            c.A1 = c.V0;
            // V1 counts 3 down to 0, so the loop body runs four times; V0 starts at A0+12, so the
            // first store lands at A0+16 and each pass moves 4 bytes lower, ending at A0+4.
            c.V1 = 3;
            c.V0 = (uint)((int)c.A0 + 12);
        }
        while (true)
        {
            m.WriteU32(c.V0 + 4, c.A1);
            c.V1 = (uint)((int)c.V1 + -1);
            if ((int)c.V1 < 0)
            {
                break;
            }
            c.V0 = (uint)((int)c.V0 + -4);
            Irq.Poll(c, m);
        }
        {
            c.V0 = (uint)((int)c.V0 + -4);
            // This halfword store overlaps the word set to -1 at +16 in the loop, so two of its
            // four bytes become 0.
            m.WriteU16(c.A0 + 16, (ushort)0);
        }
    }

    // main.shared_arcaderace_func1
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_arcaderace_func1(CpuContext c, IMemory m)
    {
        {
            // Returns in V0 the difference between slot A1 and slot A1-1 of a small word table, or
            // -1 when either is unset. Slots 0–2 live at A0+4, +8 and +12; for A1 of 3 or more the
            // current value comes from the word at A0+0 instead.
            c.A2 = m.ReadU32(c.A0 + 0);
            c.V0 = (uint)((int)c.A1 < 3 ? 1 : 0);
        }
        {
            if (c.V0 == 0)
            {
                c.A3 = 0;
            }
            else
            {
                c.A3 = 0;
                c.V0 = c.A1 << 2;
                c.V0 = (uint)((int)c.A0 + (int)c.V0);
                c.A2 = m.ReadU32(c.V0 + 4);
            }
        }
        {
            // The previous slot is A1-1; for A1 = 0 it is out of range and A3 stays 0, so the
            // result is slot 0's own value.
            c.A1 = (uint)((int)c.A1 + -1);
            if ((int)c.A1 < 0)
            {
                c.V0 = c.A1 << 2;
            }
            else
            {
                c.V0 = c.A1 << 2;
                c.V0 = (uint)((int)c.A0 + (int)c.V0);
                c.A3 = m.ReadU32(c.V0 + 4);
            }
        }
        {
            // V0 = 1 when the current value is -1 (~x == 0) and V1 = 1 when the previous one is
            // not -1; A1 keeps ~previous for the final test.
            c.V0 = ~(0u | c.A2);
            c.V0 = (uint)(c.V0 < 1u ? 1 : 0);
            c.A1 = ~(0u | c.A3);
            c.V1 = (uint)(0u < c.A1 ? 1 : 0);
            c.V0 = c.V0 & c.V1;
        }
        {
            // When the current slot is unset but the previous one is set, the word at A0+0 is used
            // as the current value.
            if (c.V0 != 0)
            {
                c.A2 = m.ReadU32(c.A0 + 0);
            }
        }
        {
            // Equal current and previous values are treated as unset, which forces the -1 result.
            if (c.A2 != c.A3)
            {
                c.V0 = ~(0u | c.A2);
            }
            else
            {
                c.V0 = ~(0u | c.A2);
                c.A2 = 4294967295u;
                c.V0 = ~(0u | c.A2);
            }
        }
        {
            c.V0 = (uint)(c.V0 < 1u ? 1 : 0);
            c.V1 = (uint)(c.A1 < 1u ? 1 : 0);
            c.V0 = c.V0 | c.V1;
        }
        {
            // Example: A1 = 2 with +8 = 500 and +12 = 800 returns 800 - 500 = 300; if +12 were -1,
            // the value at +0 would be used in its place.
            if (c.V0 == 0)
            {
                c.V0 = (uint)((int)c.A2 - (int)c.A3);
                return;
            }
        }
        {
            c.V0 = (uint)((int)c.A2 - (int)c.A3);
            // Either value is unset: the subtraction result is discarded and -1 is returned.
            c.V0 = 4294967295u;
        }
    }

    // main.task_0b32
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_task0b32(CpuContext c, IMemory m)
    {
        {
            // A 40-byte frame saves RA and S0–S3. S3 keeps the base, S2 counts records, S0 is the
            // 20-byte record offset starting at 4, and S1 walks the 12-byte entries.
            c.SP = (uint)((int)c.SP + -40);
            m.WriteU32(c.SP + 28, c.S3);
            c.S3 = c.A0;
            m.WriteU32(c.SP + 24, c.S2);
            c.S2 = 0;
            m.WriteU32(c.SP + 20, c.S1);
            c.S1 = c.S3;
            m.WriteU32(c.SP + 16, c.S0);
            c.S0 = 4;
            m.WriteU32(c.SP + 32, c.RA);
            // Clears the first three bytes at the base before the records are reset.
            m.WriteU8(c.S3, (byte)0);
            m.WriteU8(c.S3 + 1, (byte)0);
            m.WriteU8(c.S3 + 2, (byte)0);
        }
        while (true)
        {
            // Each of the five passes calls 0x8005dd68 with the address of one record (base+4,
            // +24, +44, +64, +84), then zeroes the first byte of the matching 12-byte entry at
            // base+104, +116, +128, +140 or +152.
            c.A0 = (uint)((int)c.S3 + (int)c.S0);
            {
                c.RA = 0x8005de58u;
                Dispatcher.Call(c, m, 0x8005dd68u);
            }
            {
                m.WriteU8(c.S1 + 104, (byte)0);
                c.S1 = (uint)((int)c.S1 + 12);
                c.S2 = (uint)((int)c.S2 + 1);
                c.V0 = (uint)((int)c.S2 < 5 ? 1 : 0);
            }
            if (c.V0 == 0)
            {
                break;
            }
            c.S0 = (uint)((int)c.S0 + 20);
            Irq.Poll(c, m);
        }
        {
            c.S0 = (uint)((int)c.S0 + 20);
        }
        {
            c.RA = m.ReadU32(c.SP + 32);
            c.S3 = m.ReadU32(c.SP + 28);
            c.S2 = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = (uint)((int)c.SP + 40);
        }
    }

    // main.shared_racemenu_func00
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_racemenu_func00(CpuContext c, IMemory m)
    {
        {
            // Finds where the key at A1+0 belongs in a table of five 20-byte records whose first
            // words (at A0+4+i*20) are tested in ascending order, with -1 marking an empty slot.
            // Returns in V0 the first index that is empty or holds a larger key, or -1.
            c.V0 = m.ReadU32(c.A1 + 0);
        }
        {
            c.V0 = ~(0u | c.V0);
            // A key of -1 cannot be placed, so the search returns -1 at once.
            if (c.V0 == 0)
            {
                c.A3 = 0;
                c.V0 = 4294967295u;
                return;
            }
        }
        {
            c.A3 = 0;
        }
        {
            c.A2 = c.A3;
        }
        while (true)
        {
            {
                c.V0 = (uint)((int)c.A3 < 5 ? 1 : 0);
            }
            {
                // All five records hold keys no larger than the search key, so -1 is returned.
                if (c.V0 == 0)
                {
                    c.V0 = (uint)((int)c.A2 + (int)c.A0);
                    break;
                }
            }
            {
                c.V0 = (uint)((int)c.A2 + (int)c.A0);
                c.V0 = m.ReadU32(c.V0 + 4);
                c.V0 = ~(0u | c.V0);
                // An empty slot ends the search at its index.
                if (c.V0 == 0)
                {
                    c.V0 = (uint)((int)c.A2 + (int)c.A0);
                    Irq.Poll(c, m);
                    c.V0 = c.A3;
                    return;
                }
            }
            {
                c.V0 = (uint)((int)c.A2 + (int)c.A0);
                c.V1 = m.ReadU32(c.V0 + 4);
                c.V0 = m.ReadU32(c.A1 + 0);
                // Unsigned strict compare: equal keys are skipped, so a new key lands after an
                // existing equal one. Example: keys 100, 200, -1 with search key 150 give 1;
                // search key 250 gives 2.
                c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.A2 = (uint)((int)c.A2 + 20);
                    Irq.Poll(c, m);
                    c.V0 = c.A3;
                    return;
                }
            }
            {
                c.A2 = (uint)((int)c.A2 + 20);
                c.A3 = (uint)((int)c.A3 + 1);
                Irq.Poll(c, m);
            }
        }
        {
            c.V0 = 4294967295u;
        }
    }

    // main.shared_racemenu_func0
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_racemenu_func0(CpuContext c, IMemory m)
    {
        {
            // Inserts a record into a five-entry table at the index that 0x8005de8c returns in V0,
            // after being called with the unchanged A0 and A1. S6 holds the table base, S7 the
            // 20-byte source record and FP the value passed to 0x8008cedc for the new entry; RA
            // and the S registers are reloaded at the end.
            c.SP = (uint)((int)c.SP + -56);
            m.WriteU32(c.SP + 40, c.S6);
            c.S6 = c.A0;
            m.WriteU32(c.SP + 44, c.S7);
            c.S7 = c.A1;
            m.WriteU32(c.SP + 48, c.FP);
            c.FP = c.A2;
            m.WriteU32(c.SP + 52, c.RA);
            m.WriteU32(c.SP + 36, c.S5);
            m.WriteU32(c.SP + 32, c.S4);
            m.WriteU32(c.SP + 28, c.S3);
            m.WriteU32(c.SP + 24, c.S2);
            m.WriteU32(c.SP + 20, c.S1);
            m.WriteU32(c.SP + 16, c.S0);
        }
        {
            c.RA = 0x8005df38u;
            Dispatcher.Call(c, m, 0x8005de8cu);
        }
        {
            // S4 is that index. When it is above 3 the shift is skipped; otherwise S0 runs from 3
            // down to S4.
            c.S0 = 3;
            c.S4 = c.V0;
            c.V0 = (uint)((int)c.S0 < (int)c.S4 ? 1 : 0);
        }
        {
            if (c.V0 != 0)
            {
                c.V0 = c.S4 << 2;
            }
            else
            {
                c.V0 = c.S4 << 2;
                // S5 points 4 bytes before record 3 (base+64) and S3 is the offset of record 4, so
                // each pass copies record S0 into slot S0+1. S1 and S2 are the 12-byte entries 4
                // and 3 at base+104+i*12, passed to 0x8008cedc before the copy.
                c.S5 = (uint)((int)c.S6 + 60);
                c.S3 = 80;
                c.S2 = 140;
                c.S1 = 152;
                while (true)
                {
                    // Example: S4 = 1 moves records 3→4, 2→3 and 1→2 in that order. Working from
                    // high to low means no record is overwritten before it is copied.
                    c.A0 = (uint)((int)c.S6 + (int)c.S1);
                    c.A1 = (uint)((int)c.S6 + (int)c.S2);
                    {
                        c.RA = 0x8005df68u;
                        Dispatcher.Call(c, m, 0x8008cedcu);
                    }
                    {
                        c.V0 = (uint)((int)c.S6 + (int)c.S3);
                        c.V1 = m.ReadU32(c.S5 + 4);
                        c.A3 = m.ReadU32(c.S5 + 8);
                        c.T0 = m.ReadU32(c.S5 + 12);
                        c.T1 = m.ReadU32(c.S5 + 16);
                        m.WriteU32(c.V0 + 4, c.V1);
                        m.WriteU32(c.V0 + 8, c.A3);
                        m.WriteU32(c.V0 + 12, c.T0);
                        m.WriteU32(c.V0 + 16, c.T1);
                        c.V1 = m.ReadU32(c.S5 + 20);
                        m.WriteU32(c.V0 + 20, c.V1);
                        c.S5 = (uint)((int)c.S5 + -20);
                        c.S3 = (uint)((int)c.S3 + -20);
                        c.S2 = (uint)((int)c.S2 + -12);
                    }
                    c.S0 = (uint)((int)c.S0 + -1);
                    c.V0 = (uint)((int)c.S0 < (int)c.S4 ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        break;
                    }
                    c.S1 = (uint)((int)c.S1 + -12);
                    Irq.Poll(c, m);
                }
                c.S1 = (uint)((int)c.S1 + -12);
                c.V0 = c.S4 << 2;
            }
        }
        {
            // V0 = base + S4*20 (S4*4 + S4, times 4) and A0 = base + 104 + S4*12 (S4*2 + S4, times
            // 4). The new record is copied word by word into slot S4, and its 12-byte entry is
            // passed to 0x8008cedc together with FP.
            c.V0 = (uint)((int)c.V0 + (int)c.S4);
            c.V0 = c.V0 << 2;
            c.V0 = (uint)((int)c.S6 + (int)c.V0);
            c.A0 = c.S4 << 1;
            c.A0 = (uint)((int)c.A0 + (int)c.S4);
            c.A0 = c.A0 << 2;
            c.A0 = (uint)((int)c.A0 + 104);
            c.A0 = (uint)((int)c.S6 + (int)c.A0);
            c.V1 = m.ReadU32(c.S7 + 0);
            c.A3 = m.ReadU32(c.S7 + 4);
            c.T0 = m.ReadU32(c.S7 + 8);
            c.T1 = m.ReadU32(c.S7 + 12);
            m.WriteU32(c.V0 + 4, c.V1);
            m.WriteU32(c.V0 + 8, c.A3);
            m.WriteU32(c.V0 + 12, c.T0);
            m.WriteU32(c.V0 + 16, c.T1);
            c.V1 = m.ReadU32(c.S7 + 16);
            m.WriteU32(c.V0 + 20, c.V1);
            c.A1 = c.FP;
        }
        {
            c.RA = 0x8005e00cu;
            Dispatcher.Call(c, m, 0x8008cedcu);
        }
        {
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
            c.SP = (uint)((int)c.SP + 56);
        }
    }

    // main.race_func4
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func4(CpuContext c, IMemory m)
    {
        {
            c.SP = (uint)((int)c.SP + -24);
            m.WriteU32(c.SP + 16, c.RA);
            // Only indices below 8 are accepted; the unsigned compare also rejects a negative A1.
            // The call gets A0 = base + A1*20 + 12 and A1 = the old A2; for example, A1 = 2 gives
            // base+52.
            c.V0 = (uint)(c.A1 < 8u ? 1 : 0);
        }
        {
            if (c.V0 == 0)
            {
                c.V1 = c.A0;
            }
            else
            {
                c.V1 = c.A0;
                c.A0 = c.A1 << 2;
                c.A0 = (uint)((int)c.A0 + (int)c.A1);
                c.A0 = c.A0 << 2;
                c.A0 = (uint)((int)c.A0 + (int)c.V1);
                c.A0 = (uint)((int)c.A0 + 12);
                c.A1 = c.A2;
                c.RA = 0x8005e06cu;
                Dispatcher.Call(c, m, 0x8008cedcu);
            }
        }
        {
            c.RA = m.ReadU32(c.SP + 16);
            c.SP = (uint)((int)c.SP + 24);
        }
    }

    // main.task_0b33
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_task0b33(CpuContext c, IMemory m)
    {
        {
            // Calls 0x8008ce30 with the base, 0 and 164, then writes -1 to the word at +8 of each
            // of the eight 20-byte records (base+8, +28, … , +148).
            c.SP = (uint)((int)c.SP + -24);
            m.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A0;
            c.A1 = 0;
            m.WriteU32(c.SP + 20, c.RA);
            c.A2 = 164;
        }
        {
            c.RA = 0x8005e098u;
            Dispatcher.Call(c, m, 0x8008ce30u);
        }
        {
            // A0 counts records 0..7, and V1 is the byte offset i*20.
            c.A0 = 0;
            c.A1 = 4294967295u;
            c.V1 = c.A0;
        }
        while (true)
        {
            {
                c.V0 = (uint)((int)c.A0 < 8 ? 1 : 0);
            }
            {
                if (c.V0 == 0)
                {
                    c.V0 = (uint)((int)c.V1 + (int)c.S0);
                    break;
                }
            }
            {
                c.V0 = (uint)((int)c.V1 + (int)c.S0);
                m.WriteU32(c.V0 + 8, c.A1);
                c.V1 = (uint)((int)c.V1 + 20);
                c.A0 = (uint)((int)c.A0 + 1);
                Irq.Poll(c, m);
            }
        }
        {
            c.RA = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = (uint)((int)c.SP + 24);
        }
    }

    // main.shared_racemenu_func1
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_racemenu_func1(CpuContext c, IMemory m)
    {
        {
            // Keeps a ranked table of up to eight 20-byte records at A0+4, with a count byte at
            // A0+0. A1 points to the new record, matched by its first word and ranked by its
            // second; A2 chooses the order (zero: the smaller ranking word comes first; non-zero:
            // the larger). Returns the new position in V0, or -1 when the record is not placed.
            c.V0 = (uint)m.ReadU8(c.A0);
            // A count byte of 9 or more (unsigned) is reset to 0 before use.
            c.V0 = (uint)(c.V0 < 9u ? 1 : 0);
        }
        {
            if (c.V0 != 0)
            {
                c.T1 = 0;
            }
            else
            {
                c.T1 = 0;
                m.WriteU8(c.A0, (byte)0);
            }
        }
        {
            c.T2 = 4294967295u;
            c.A3 = c.T1;
        }
        while (true)
        {
            {
                // The first pass looks for a record whose first word equals A1[0]; the count is
                // reread as a signed byte on every iteration.
                c.V0 = (uint)(sbyte)m.ReadU8(c.A0);
                c.V0 = (uint)((int)c.T1 < (int)c.V0 ? 1 : 0);
            }
            {
                if (c.V0 == 0)
                {
                    c.V0 = (uint)((int)c.A3 + (int)c.A0);
                    break;
                }
            }
            {
                c.V0 = (uint)((int)c.A3 + (int)c.A0);
                c.V1 = m.ReadU32(c.A1 + 0);
                c.V0 = m.ReadU32(c.V0 + 4);
            }
            if (c.V1 != c.V0)
            {
                c.V0 = (uint)((int)c.A3 + (int)c.A0);
            }
            else
            {
                c.V0 = (uint)((int)c.A3 + (int)c.A0);
                // Match found: the ranking words are compared. With A2 == 0 the new one must be
                // smaller, otherwise larger; a tie or a worse value returns -1 and leaves the
                // table unchanged.
                c.T0 = m.ReadU32(c.V0 + 8);
                c.V1 = m.ReadU32(c.A1 + 4);
                c.A3 = c.T0;
                if (c.A2 == 0)
                {
                    c.V0 = c.V1;
                    c.V0 = (uint)(c.V0 < c.A3 ? 1 : 0);
                }
                else
                {
                    c.V0 = c.V1;
                    c.V0 = (uint)(c.T0 < c.V1 ? 1 : 0);
                }
                if (c.V0 == 0)
                {
                    c.V1 = (uint)((int)c.T1 + 1);
                    c.V0 = 4294967295u;
                    return;
                }
                // The new value is better, so the old record T1 is removed and records
                // T1+1..count-1 move up one slot.
                c.V1 = (uint)((int)c.T1 + 1);
                c.V0 = (uint)(sbyte)m.ReadU8(c.A0);
                c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.V0 = c.V1 << 2;
                }
                else
                {
                    c.V0 = c.V1 << 2;
                    c.V0 = (uint)((int)c.V0 + (int)c.V1);
                    c.V0 = c.V0 << 2;
                    // T0 points at source record V1 and A3 at the offset of record V1-1. Example:
                    // count 4 and T1 = 1 move records 2 and 3 into slots 1 and 2.
                    c.T0 = (uint)((int)c.V0 + (int)c.A0);
                    c.A3 = (uint)((int)c.V0 + -20);
                    while (true)
                    {
                        c.V0 = (uint)((int)c.A0 + (int)c.A3);
                        c.T4 = m.ReadU32(c.T0 + 4);
                        c.T5 = m.ReadU32(c.T0 + 8);
                        c.T6 = m.ReadU32(c.T0 + 12);
                        c.T7 = m.ReadU32(c.T0 + 16);
                        m.WriteU32(c.V0 + 4, c.T4);
                        m.WriteU32(c.V0 + 8, c.T5);
                        m.WriteU32(c.V0 + 12, c.T6);
                        m.WriteU32(c.V0 + 16, c.T7);
                        c.T4 = m.ReadU32(c.T0 + 20);
                        m.WriteU32(c.V0 + 20, c.T4);
                        c.T0 = (uint)((int)c.T0 + 20);
                        c.V0 = (uint)(sbyte)m.ReadU8(c.A0);
                        c.V1 = (uint)((int)c.V1 + 1);
                        c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        c.A3 = (uint)((int)c.A3 + 20);
                        Irq.Poll(c, m);
                    }
                    c.A3 = (uint)((int)c.A3 + 20);
                }
                // The ranking word of the last old slot (A0 + count*20 - 12, which is +8 of record
                // count-1) is set to -1, and the count byte drops by one; the scan stops after one
                // removal.
                c.V0 = (uint)(sbyte)m.ReadU8(c.A0);
                c.V1 = c.V0 << 2;
                c.V1 = (uint)((int)c.V1 + (int)c.V0);
                c.V1 = c.V1 << 2;
                c.V1 = (uint)((int)c.V1 + (int)c.A0);
                m.WriteU32(c.V1 - 12, c.T2);
                c.V0 = (uint)m.ReadU8(c.A0);
                c.V0 = (uint)((int)c.V0 - 1);
                m.WriteU8(c.A0, (byte)c.V0);
                break;
            }
            {
                c.A3 = (uint)((int)c.A3 + 20);
                c.T1 = (uint)((int)c.T1 + 1);
                Irq.Poll(c, m);
            }
        }
        {
            // The second pass finds the first record the new one ranks ahead of; if there is none,
            // T1 ends at the count.
            c.T1 = 0;
            c.T3 = (uint)(sbyte)m.ReadU8(c.A0);
            c.T2 = c.T1;
        }
        while (true)
        {
            c.V0 = (uint)((int)c.T1 < (int)c.T3 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V0 = (uint)((int)c.T2 + (int)c.A0);
                // No better position and the table already holds eight records: -1 is returned,
                // with V1 = 6.
                c.V0 = (uint)((int)c.T1 < 8 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.V1 = 6;
                    c.V0 = 4294967295u;
                    return;
                }
                break;
            }
            c.V0 = (uint)((int)c.T2 + (int)c.A0);
            c.T0 = m.ReadU32(c.V0 + 8);
            c.V1 = m.ReadU32(c.A1 + 4);
            c.A3 = c.T0;
            if (c.A2 == 0)
            {
                c.V0 = c.V1;
                c.V0 = (uint)(c.V0 < c.A3 ? 1 : 0);
            }
            else
            {
                c.V0 = c.V1;
                c.V0 = (uint)(c.T0 < c.V1 ? 1 : 0);
            }
            if (c.V0 != 0)
            {
                c.T2 = (uint)((int)c.T2 + 20);
                break;
            }
            c.T2 = (uint)((int)c.T2 + 20);
            c.T1 = (uint)((int)c.T1 + 1);
            Irq.Poll(c, m);
        }
        {
            // Records T1..6 shift to T1+1..7, starting with record 6 (A0+124 to A0+144) and
            // working down; record 7 is dropped. When T1 is 7, nothing moves.
            c.V1 = 6;
        }
        {
            c.V0 = (uint)((int)c.V1 < (int)c.T1 ? 1 : 0);
            if (c.V0 != 0)
            {
                c.V0 = c.T1 << 2;
            }
            else
            {
                c.V0 = c.T1 << 2;
                c.A3 = (uint)((int)c.A0 + 120);
                c.A2 = 140;
                while (true)
                {
                    c.V0 = (uint)((int)c.A0 + (int)c.A2);
                    c.T4 = m.ReadU32(c.A3 + 4);
                    c.T5 = m.ReadU32(c.A3 + 8);
                    c.T6 = m.ReadU32(c.A3 + 12);
                    c.T7 = m.ReadU32(c.A3 + 16);
                    m.WriteU32(c.V0 + 4, c.T4);
                    m.WriteU32(c.V0 + 8, c.T5);
                    m.WriteU32(c.V0 + 12, c.T6);
                    m.WriteU32(c.V0 + 16, c.T7);
                    c.T4 = m.ReadU32(c.A3 + 20);
                    m.WriteU32(c.V0 + 20, c.T4);
                    c.A3 = (uint)((int)c.A3 + -20);
                    c.V1 = (uint)((int)c.V1 + -1);
                    c.V0 = (uint)((int)c.V1 < (int)c.T1 ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        break;
                    }
                    c.A2 = (uint)((int)c.A2 + -20);
                    Irq.Poll(c, m);
                }
                c.A2 = (uint)((int)c.A2 + -20);
                c.V0 = c.T1 << 2;
            }
        }
        {
            // Copies the five words of the new record into slot T1 at A0 + T1*20 + 4.
            c.V0 = (uint)((int)c.V0 + (int)c.T1);
            c.V0 = c.V0 << 2;
            c.V0 = (uint)((int)c.A0 + (int)c.V0);
            c.T4 = m.ReadU32(c.A1 + 0);
            c.T5 = m.ReadU32(c.A1 + 4);
            c.T6 = m.ReadU32(c.A1 + 8);
            c.T7 = m.ReadU32(c.A1 + 12);
            m.WriteU32(c.V0 + 4, c.T4);
            m.WriteU32(c.V0 + 8, c.T5);
            m.WriteU32(c.V0 + 12, c.T6);
            m.WriteU32(c.V0 + 16, c.T7);
            c.T4 = m.ReadU32(c.A1 + 16);
            m.WriteU32(c.V0 + 20, c.T4);
        }
        {
            // The count grows only while it is below 8, so a full table stays at 8 with its last
            // record replaced. Example: A2 = 0, ranking words 10, 20, 30, new value 25 with no
            // matching first word: T1 = 2, records shift, the count becomes 4 and 2 is returned.
            c.V0 = (uint)(sbyte)m.ReadU8(c.A0);
            c.V1 = (uint)m.ReadU8(c.A0);
            c.V0 = (uint)((int)c.V0 < 8 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V0 = (uint)((int)c.V1 + 1);
            }
            else
            {
                c.V0 = (uint)((int)c.V1 + 1);
                m.WriteU8(c.A0, (byte)c.V0);
            }
        }
        {
            c.V0 = c.T1;
        }
    }

    // main.task_0b31_invoker0
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_task0b31_invoker0(CpuContext c, IMemory m)
    {
        {
            // Resets the structure at A0. Halfwords at +0, +2 and +4 become 0 and +6 becomes
            // 0xFFFF, the low 16 bits of V0 = -1. Then 0x8005dd68 is called on base+208, base+228
            // and ten records at base+8 + i*20 (up to base+188), and the word at +248 is set to
            // -1.
            c.SP = (uint)((int)c.SP + -32);
            m.WriteU32(c.SP + 24, c.S2);
            c.S2 = c.A0;
            c.A0 = (uint)((int)c.S2 + 208);
            c.V0 = 4294967295u;
            m.WriteU32(c.SP + 28, c.RA);
            m.WriteU32(c.SP + 20, c.S1);
            m.WriteU32(c.SP + 16, c.S0);
            m.WriteU16(c.S2 + 0, (ushort)0);
            m.WriteU16(c.S2 + 2, (ushort)0);
            m.WriteU16(c.S2 + 4, (ushort)0);
            m.WriteU16(c.S2 + 6, (ushort)c.V0);
        }
        {
            c.RA = 0x8005e330u;
            Dispatcher.Call(c, m, 0x8005dd68u);
        }
        {
            c.A0 = (uint)((int)c.S2 + 228);
        }
        {
            c.RA = 0x8005e338u;
            Dispatcher.Call(c, m, 0x8005dd68u);
        }
        {
            // S1 counts the ten calls, and S0 is the record offset, advanced by 20 each pass.
            c.S1 = 0;
            c.S0 = 8;
        }
        while (true)
        {
            c.A0 = (uint)((int)c.S2 + (int)c.S0);
            {
                c.RA = 0x8005e348u;
                Dispatcher.Call(c, m, 0x8005dd68u);
            }
            {
                c.S1 = (uint)((int)c.S1 + 1);
                c.V0 = (uint)((int)c.S1 < 10 ? 1 : 0);
            }
            if (c.V0 == 0)
            {
                break;
            }
            c.S0 = (uint)((int)c.S0 + 20);
            Irq.Poll(c, m);
        }
        {
            c.S0 = (uint)((int)c.S0 + 20);
        }
        {
            c.V0 = 4294967295u;
            m.WriteU32(c.S2 + 248, c.V0);
            c.RA = m.ReadU32(c.SP + 28);
            c.S2 = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = (uint)((int)c.SP + 32);
        }
    }

    // main.race_func6
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func6(CpuContext c, IMemory m)
    {
        {
            // Maps position A1 into a window of records: the signed halfwords at +2 and +4 give
            // the index i = A1 - (h2 - h4), which must lie in 0..h4-1.
            c.V0 = (uint)(short)m.ReadU16(c.A0 + 2);
            c.V1 = (uint)(short)m.ReadU16(c.A0 + 4);
            c.V0 = (uint)((int)c.V0 - (int)c.V1);
            c.A1 = (uint)((int)c.A1 - (int)c.V0);
            // A negative index returns -1.
            if ((int)c.A1 >= 0)
            {
                c.V0 = (uint)((int)c.A1 < (int)c.V1 ? 1 : 0);
            }
            else
            {
                c.V0 = (uint)((int)c.A1 < (int)c.V1 ? 1 : 0);
                c.V0 = 4294967295u;
                return;
            }
        }
        {
            // In range: returns the word at A0 + i*20 + 8. Example: h2 = 10, h4 = 3, A1 = 9 gives
            // i = 2 and reads A0+48; A1 = 10 gives i = 3, which is out of range, so -1 is
            // returned.
            if (c.V0 == 0)
            {
                c.V0 = c.A1 << 2;
            }
            else
            {
                c.V0 = c.A1 << 2;
                c.V0 = (uint)((int)c.V0 + (int)c.A1);
                c.V0 = c.V0 << 2;
                c.V0 = (uint)((int)c.V0 + (int)c.A0);
                c.V0 = m.ReadU32(c.V0 + 8);
                return;
            }
        }
        {
            c.V0 = 4294967295u;
        }
    }
}
