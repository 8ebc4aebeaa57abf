using System.Runtime.CompilerServices;
using System.Net.Sockets;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Expects S0 at the string, S1 at the group to search first, S3 at the segment buffer, V0
    /// holding the value the table base is derived from, and a 296-byte frame already holding the
    /// saved registers. The segment is copied to SP+16 but terminated and looked up at S3, so S3
    /// has to address that same buffer.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010148(CpuContext c, IMemory m)
    {
        // Separates a failed lookup, which returns 0 at once, from running out of separators,
        // which goes on to the final group scan.
        bool missing = false;
        // Base of the 32-byte record table: record index n sits at S4 + n * 32. The cache builder
        // derives S2 with the same offset.
        c.S4 = c.V0 - 26672u;
        while (true)
        {
            c.A0 = c.S0;
            c.A1 = 47u;
            c.RA = 2147549528u;
            // V0 is used as a position inside the string. Zero ends the splitting; otherwise V0
            // minus S0 is the length of the current segment.
            Dispatcher.Call(c, m, 2147556156u);
            c.S2 = c.V0;
            // No separator is left, so the text at S0 is the last segment and is matched by the
            // group scan below instead of the lookup routine.
            if (c.S2 == 0u) {
                c.A0 = c.SP + 16u;
                break;
            }
            c.A0 = c.SP + 16u;
            c.A1 = c.S0;
            c.S0 = c.S2 - c.A1;
            c.A2 = c.S0;
            c.RA = 2147549556u;
            // Copies A2 bytes from the segment start into the stack buffer. For example, with S0 =
            // 1000 and the separator found at 1004, the length is 4.
            Dispatcher.Call(c, m, 2148061028u);
            c.S0 = c.S3 + c.S0;
            // Writes a zero byte right after the copied bytes so the lookup sees only this
            // segment.
            m.WriteU8(c.S0, 0);
            c.A0 = c.S3;
            c.A1 = c.S1;
            c.RA = 2147549576u;
            // Looks the segment up within the current group S1. V0 is a record pointer, or zero
            // when nothing matches; the cache builder uses the same routine.
            Dispatcher.Call(c, m, 2147549412u);
            c.S1 = c.V0;
            if (c.S1 == 0u) {
                // S0 moves past the separator even on failure, and the method then returns 0.
                c.S0 = c.S2 + 1u;
                missing = true;
                break;
            }
            c.S0 = c.S2 + 1u;
            // The record's 16-bit field at offset 4 is the index of the group to search next, and
            // shifting left by 5 multiplies it by the record size. For example, index 3 gives S4 +
            // 96.
            c.V0 = m.ReadU16(c.S1 + 4u);
            c.V0 = c.V0 << 5;
            c.S1 = c.V0 + c.S4;
            // Every loop in this file calls Irq.Poll once per iteration.
            Irq.Poll(c, m);
        }
        if (missing) {
            c.V0 = 0u;
        } else {
            // Scans the group at S1 one record at a time for the last segment.
            while (true)
            {
                c.A0 = c.S1 + 7u;
                c.A1 = c.S0;
                c.RA = 2147549620u;
                // Compares the bytes at record offset 7 with the remaining text at S0. A zero
                // result means they match, and the record pointer itself becomes the result.
                Dispatcher.Call(c, m, 2148060928u);
                if (c.V0 == 0u) {
                    c.V0 = c.S1;
                    break;
                }
                c.V0 = c.S1;
                c.V0 = m.ReadU8(c.S1 + 6u);
                c.V0 = c.V0 & 128u;
                // Bit 0x80 of byte 6 marks the last record of a group. That record is still
                // compared before the check, and passing it without a match returns 0.
                if (c.V0 != 0u) {
                    c.V0 = 0u;
                    break;
                }
                c.V0 = 0u;
                c.S1 = c.S1 + 32u;
                Irq.Poll(c, m);
            }
        }
        // Restores S0 through S4 and RA from offsets 272–292 and releases the whole 296-byte
        // frame.
        c.RA = m.ReadU32(c.SP + 292u);
        c.S4 = m.ReadU32(c.SP + 288u);
        c.S3 = m.ReadU32(c.SP + 284u);
        c.S2 = m.ReadU32(c.SP + 280u);
        c.S1 = m.ReadU32(c.SP + 276u);
        c.S0 = m.ReadU32(c.SP + 272u);
        c.SP = c.SP + 296u;
    }

    /// <summary>
    /// Starts with the separator search result already in V0. Zero goes straight to the final group
    /// scan. Otherwise one segment is copied and looked up: success continues at 2147549516 to
    /// split again, and failure returns 0 through the epilogue.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010158(CpuContext c, IMemory m)
    {
        c.S2 = c.V0;
        if (c.S2 == 0u) {
            c.A0 = c.SP + 16u;
            while (true)
            {
                c.A0 = c.S1 + 7u;
                c.A1 = c.S0;
                c.RA = 2147549620u;
                Dispatcher.Call(c, m, 2148060928u);
                if (c.V0 == 0u) {
                    c.V0 = c.S1;
                    break;
                }
                c.V0 = c.S1;
                c.V0 = m.ReadU8(c.S1 + 6u);
                c.V0 = c.V0 & 128u;
                if (c.V0 != 0u) {
                    c.V0 = 0u;
                    break;
                }
                c.V0 = 0u;
                c.S1 = c.S1 + 32u;
                Irq.Poll(c, m);
            }
        } else {
            c.A0 = c.SP + 16u;
            c.A1 = c.S0;
            c.S0 = c.S2 - c.A1;
            c.A2 = c.S0;
            c.RA = 2147549556u;
            Dispatcher.Call(c, m, 2148061028u);
            c.S0 = c.S3 + c.S0;
            m.WriteU8(c.S0, 0);
            c.A0 = c.S3;
            c.A1 = c.S1;
            c.RA = 2147549576u;
            Dispatcher.Call(c, m, 2147549412u);
            c.S1 = c.V0;
            if (c.S1 == 0u) {
                c.S0 = c.S2 + 1u;
                c.V0 = 0u;
            } else {
                c.S0 = c.S2 + 1u;
                c.V0 = m.ReadU16(c.S1 + 4u);
                c.V0 = c.V0 << 5;
                c.S1 = c.V0 + c.S4;
                Irq.Poll(c, m);
                // No return address is set here; the dispatched code carries on the splitting, and
                // nothing in this method runs after it.
                Dispatcher.Call(c, m, 2147549516u);
                return;
            }
        }
        c.RA = m.ReadU32(c.SP + 292u);
        c.S4 = m.ReadU32(c.SP + 288u);
        c.S3 = m.ReadU32(c.SP + 284u);
        c.S2 = m.ReadU32(c.SP + 280u);
        c.S1 = m.ReadU32(c.SP + 276u);
        c.S0 = m.ReadU32(c.SP + 272u);
        c.SP = c.SP + 296u;
    }

    /// <summary>
    /// Same as entry_80010158, except the separator search result must already be in S2 rather than
    /// V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001015C(CpuContext c, IMemory m)
    {
        if (c.S2 == 0u) {
            c.A0 = c.SP + 16u;
            while (true)
            {
                c.A0 = c.S1 + 7u;
                c.A1 = c.S0;
                c.RA = 2147549620u;
                Dispatcher.Call(c, m, 2148060928u);
                if (c.V0 == 0u) {
                    c.V0 = c.S1;
                    break;
                }
                c.V0 = c.S1;
                c.V0 = m.ReadU8(c.S1 + 6u);
                c.V0 = c.V0 & 128u;
                if (c.V0 != 0u) {
                    c.V0 = 0u;
                    break;
                }
                c.V0 = 0u;
                c.S1 = c.S1 + 32u;
                Irq.Poll(c, m);
            }
        } else {
            c.A0 = c.SP + 16u;
            c.A1 = c.S0;
            c.S0 = c.S2 - c.A1;
            c.A2 = c.S0;
            c.RA = 2147549556u;
            Dispatcher.Call(c, m, 2148061028u);
            c.S0 = c.S3 + c.S0;
            m.WriteU8(c.S0, 0);
            c.A0 = c.S3;
            c.A1 = c.S1;
            c.RA = 2147549576u;
            Dispatcher.Call(c, m, 2147549412u);
            c.S1 = c.V0;
            if (c.S1 == 0u) {
                c.S0 = c.S2 + 1u;
                c.V0 = 0u;
            } else {
                c.S0 = c.S2 + 1u;
                c.V0 = m.ReadU16(c.S1 + 4u);
                c.V0 = c.V0 << 5;
                c.S1 = c.V0 + c.S4;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 2147549516u);
                return;
            }
        }
        c.RA = m.ReadU32(c.SP + 292u);
        c.S4 = m.ReadU32(c.SP + 288u);
        c.S3 = m.ReadU32(c.SP + 284u);
        c.S2 = m.ReadU32(c.SP + 280u);
        c.S1 = m.ReadU32(c.SP + 276u);
        c.S0 = m.ReadU32(c.SP + 272u);
        c.SP = c.SP + 296u;
    }

    /// <summary>
    /// Starts at the segment copy with A0 already pointing at the stack buffer. It always copies
    /// and looks up one segment without checking for a separator.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010164(CpuContext c, IMemory m)
    {
        c.A1 = c.S0;
        c.S0 = c.S2 - c.A1;
        c.A2 = c.S0;
        c.RA = 2147549556u;
        Dispatcher.Call(c, m, 2148061028u);
        c.S0 = c.S3 + c.S0;
        m.WriteU8(c.S0, 0);
        c.A0 = c.S3;
        c.A1 = c.S1;
        c.RA = 2147549576u;
        Dispatcher.Call(c, m, 2147549412u);
        c.S1 = c.V0;
        if (c.S1 == 0u) {
            c.S0 = c.S2 + 1u;
        } else {
            c.S0 = c.S2 + 1u;
            c.V0 = m.ReadU16(c.S1 + 4u);
            c.V0 = c.V0 << 5;
            c.S1 = c.V0 + c.S4;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2147549516u);
            return;
        }
        c.V0 = 0u;
        c.RA = m.ReadU32(c.SP + 292u);
        c.S4 = m.ReadU32(c.SP + 288u);
        c.S3 = m.ReadU32(c.SP + 284u);
        c.S2 = m.ReadU32(c.SP + 280u);
        c.S1 = m.ReadU32(c.SP + 276u);
        c.S0 = m.ReadU32(c.SP + 272u);
        c.SP = c.SP + 296u;
    }

    /// <summary>
    /// Like entry_80010164, but A1 must already hold the segment start as well.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010168(CpuContext c, IMemory m)
    {
        c.S0 = c.S2 - c.A1;
        c.A2 = c.S0;
        c.RA = 2147549556u;
        Dispatcher.Call(c, m, 2148061028u);
        c.S0 = c.S3 + c.S0;
        m.WriteU8(c.S0, 0);
        c.A0 = c.S3;
        c.A1 = c.S1;
        c.RA = 2147549576u;
        Dispatcher.Call(c, m, 2147549412u);
        c.S1 = c.V0;
        if (c.S1 == 0u) {
            c.S0 = c.S2 + 1u;
        } else {
            c.S0 = c.S2 + 1u;
            c.V0 = m.ReadU16(c.S1 + 4u);
            c.V0 = c.V0 << 5;
            c.S1 = c.V0 + c.S4;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2147549516u);
            return;
        }
        c.V0 = 0u;
        c.RA = m.ReadU32(c.SP + 292u);
        c.S4 = m.ReadU32(c.SP + 288u);
        c.S3 = m.ReadU32(c.SP + 284u);
        c.S2 = m.ReadU32(c.SP + 280u);
        c.S1 = m.ReadU32(c.SP + 276u);
        c.S0 = m.ReadU32(c.SP + 272u);
        c.SP = c.SP + 296u;
    }

    /// <summary>
    /// Skips the copy itself: S0 must already hold the segment length, and only the terminator and
    /// lookup run.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010170(CpuContext c, IMemory m)
    {
        c.A2 = c.S0;
        c.S0 = c.S3 + c.S0;
        m.WriteU8(c.S0, 0);
        c.A0 = c.S3;
        c.A1 = c.S1;
        c.RA = 2147549576u;
        Dispatcher.Call(c, m, 2147549412u);
        c.S1 = c.V0;
        if (c.S1 == 0u) {
            c.S0 = c.S2 + 1u;
        } else {
            c.S0 = c.S2 + 1u;
            c.V0 = m.ReadU16(c.S1 + 4u);
            c.V0 = c.V0 << 5;
            c.S1 = c.V0 + c.S4;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2147549516u);
            return;
        }
        c.V0 = 0u;
        c.RA = m.ReadU32(c.SP + 292u);
        c.S4 = m.ReadU32(c.SP + 288u);
        c.S3 = m.ReadU32(c.SP + 284u);
        c.S2 = m.ReadU32(c.SP + 280u);
        c.S1 = m.ReadU32(c.SP + 276u);
        c.S0 = m.ReadU32(c.SP + 272u);
        c.SP = c.SP + 296u;
    }

    /// <summary>
    /// Expects S0 to hold the segment length. It writes the terminator at S3 plus that length and
    /// looks up the buffer in group S1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010174(CpuContext c, IMemory m)
    {
        c.S0 = c.S3 + c.S0;
        m.WriteU8(c.S0, 0);
        c.A0 = c.S3;
        c.A1 = c.S1;
        c.RA = 2147549576u;
        Dispatcher.Call(c, m, 2147549412u);
        c.S1 = c.V0;
        if (c.S1 == 0u) {
            c.S0 = c.S2 + 1u;
        } else {
            c.S0 = c.S2 + 1u;
            c.V0 = m.ReadU16(c.S1 + 4u);
            c.V0 = c.V0 << 5;
            c.S1 = c.V0 + c.S4;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2147549516u);
            return;
        }
        c.V0 = 0u;
        c.RA = m.ReadU32(c.SP + 292u);
        c.S4 = m.ReadU32(c.SP + 288u);
        c.S3 = m.ReadU32(c.SP + 284u);
        c.S2 = m.ReadU32(c.SP + 280u);
        c.S1 = m.ReadU32(c.SP + 276u);
        c.S0 = m.ReadU32(c.SP + 272u);
        c.SP = c.SP + 296u;
    }

    /// <summary>
    /// Starts with the lookup result in V0. A found record moves to its child group and continues
    /// at 2147549516, and a missing one returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010184(CpuContext c, IMemory m)
    {
        c.A1 = c.S1;
        c.S1 = c.V0;
        if (c.S1 == 0u) {
            c.S0 = c.S2 + 1u;
        } else {
            c.S0 = c.S2 + 1u;
            c.V0 = m.ReadU16(c.S1 + 4u);
            c.V0 = c.V0 << 5;
            c.S1 = c.V0 + c.S4;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2147549516u);
            return;
        }
        c.V0 = 0u;
        c.RA = m.ReadU32(c.SP + 292u);
        c.S4 = m.ReadU32(c.SP + 288u);
        c.S3 = m.ReadU32(c.SP + 284u);
        c.S2 = m.ReadU32(c.SP + 280u);
        c.S1 = m.ReadU32(c.SP + 276u);
        c.S0 = m.ReadU32(c.SP + 272u);
        c.SP = c.SP + 296u;
    }

    /// <summary>
    /// Same as entry_80010184 from the point where the lookup result is moved into S1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010188(CpuContext c, IMemory m)
    {
        c.S1 = c.V0;
        if (c.S1 == 0u) {
            c.S0 = c.S2 + 1u;
        } else {
            c.S0 = c.S2 + 1u;
            c.V0 = m.ReadU16(c.S1 + 4u);
            c.V0 = c.V0 << 5;
            c.S1 = c.V0 + c.S4;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2147549516u);
            return;
        }
        c.V0 = 0u;
        c.RA = m.ReadU32(c.SP + 292u);
        c.S4 = m.ReadU32(c.SP + 288u);
        c.S3 = m.ReadU32(c.SP + 284u);
        c.S2 = m.ReadU32(c.SP + 280u);
        c.S1 = m.ReadU32(c.SP + 276u);
        c.S0 = m.ReadU32(c.SP + 272u);
        c.SP = c.SP + 296u;
    }

    /// <summary>
    /// With S1 at a found record, switches to that record's child group and continues the splitting
    /// at 2147549516. It restores no registers itself.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010194(CpuContext c, IMemory m)
    {
        c.V0 = m.ReadU16(c.S1 + 4u);
        c.V0 = c.V0 << 5;
        c.S1 = c.V0 + c.S4;
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 2147549516u);
    }

    /// <summary>
    /// Starts with the name comparison result in V0. A match returns the record in S1, an
    /// end-of-group record returns 0, and otherwise it advances one record and continues the scan
    /// at 2147549608.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800101B0(CpuContext c, IMemory m)
    {
        c.A1 = c.S0;
        if (c.V0 == 0u) {
            c.V0 = c.S1;
        } else {
            c.V0 = c.S1;
            c.V0 = m.ReadU8(c.S1 + 6u);
            c.V0 = c.V0 & 128u;
            if (c.V0 != 0u) {
                c.V0 = 0u;
            } else {
                c.V0 = 0u;
                c.S1 = c.S1 + 32u;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 2147549608u);
                return;
            }
        }
        c.RA = m.ReadU32(c.SP + 292u);
        c.S4 = m.ReadU32(c.SP + 288u);
        c.S3 = m.ReadU32(c.SP + 284u);
        c.S2 = m.ReadU32(c.SP + 280u);
        c.S1 = m.ReadU32(c.SP + 276u);
        c.S0 = m.ReadU32(c.SP + 272u);
        c.SP = c.SP + 296u;
    }

    /// <summary>
    /// Same as entry_800101B0 without the A1 setup.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800101B4(CpuContext c, IMemory m)
    {
        if (c.V0 == 0u) {
            c.V0 = c.S1;
        } else {
            c.V0 = c.S1;
            c.V0 = m.ReadU8(c.S1 + 6u);
            c.V0 = c.V0 & 128u;
            if (c.V0 != 0u) {
                c.V0 = 0u;
            } else {
                c.V0 = 0u;
                c.S1 = c.S1 + 32u;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 2147549608u);
                return;
            }
        }
        c.RA = m.ReadU32(c.SP + 292u);
        c.S4 = m.ReadU32(c.SP + 288u);
        c.S3 = m.ReadU32(c.SP + 284u);
        c.S2 = m.ReadU32(c.SP + 280u);
        c.S1 = m.ReadU32(c.SP + 276u);
        c.S0 = m.ReadU32(c.SP + 272u);
        c.SP = c.SP + 296u;
    }

    /// <summary>
    /// Starts at the end-of-group test on the record at S1, so a match has already been ruled out.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800101BC(CpuContext c, IMemory m)
    {
        c.V0 = m.ReadU8(c.S1 + 6u);
        c.V0 = c.V0 & 128u;
        if (c.V0 != 0u) {
            c.V0 = 0u;
        } else {
            c.V0 = 0u;
            c.S1 = c.S1 + 32u;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2147549608u);
            return;
        }
        c.RA = m.ReadU32(c.SP + 292u);
        c.S4 = m.ReadU32(c.SP + 288u);
        c.S3 = m.ReadU32(c.SP + 284u);
        c.S2 = m.ReadU32(c.SP + 280u);
        c.S1 = m.ReadU32(c.SP + 276u);
        c.S0 = m.ReadU32(c.SP + 272u);
        c.SP = c.SP + 296u;
    }

    /// <summary>
    /// Expects V0 to already hold byte 6 of the current record.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800101C4(CpuContext c, IMemory m)
    {
        c.V0 = c.V0 & 128u;
        if (c.V0 != 0u) {
            c.V0 = 0u;
        } else {
            c.V0 = 0u;
            c.S1 = c.S1 + 32u;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2147549608u);
            return;
        }
        c.RA = m.ReadU32(c.SP + 292u);
        c.S4 = m.ReadU32(c.SP + 288u);
        c.S3 = m.ReadU32(c.SP + 284u);
        c.S2 = m.ReadU32(c.SP + 280u);
        c.S1 = m.ReadU32(c.SP + 276u);
        c.S0 = m.ReadU32(c.SP + 272u);
        c.SP = c.SP + 296u;
    }

    /// <summary>
    /// Advances to the next 32-byte record and continues the group scan at 2147549608.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800101D0(CpuContext c, IMemory m)
    {
        c.S1 = c.S1 + 32u;
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 2147549608u);
    }

    /// <summary>
    /// Partial epilogue: restores S3 through S0 and releases the 296-byte frame, leaving RA and S4
    /// as they are.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800101E4(CpuContext c, IMemory m)
    {
        c.S3 = m.ReadU32(c.SP + 284u);
        c.S2 = m.ReadU32(c.SP + 280u);
        c.S1 = m.ReadU32(c.SP + 276u);
        c.S0 = m.ReadU32(c.SP + 272u);
        c.SP = c.SP + 296u;
    }

    /// <summary>
    /// Restores only S1 and S0 before releasing the frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800101EC(CpuContext c, IMemory m)
    {
        c.S1 = m.ReadU32(c.SP + 276u);
        c.S0 = m.ReadU32(c.SP + 272u);
        c.SP = c.SP + 296u;
    }

    /// <summary>
    /// Restores only S0 before releasing the frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800101F0(CpuContext c, IMemory m)
    {
        c.S0 = m.ReadU32(c.SP + 272u);
        c.SP = c.SP + 296u;
    }

    /// <summary>
    /// Releases the frame without restoring any register and continues at 2147549692.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800101F8(CpuContext c, IMemory m)
    {
        c.SP = c.SP + 296u;
        Dispatcher.Call(c, m, 2147549692u);
    }

    /// <summary>
    /// Counts the records from A0 to the end of the group whose bit 0 of byte 6 is clear, including
    /// the end record marked by bit 0x80. For example, flags 0x00, 0x01, 0x80 count 2, and a lone
    /// end record with flags 0x80 counts 1. On return V0 holds the count and A0 points one record
    /// past the end.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_unknown_task0(CpuContext c, IMemory m)
    {
        c.A1 = 0u;
        while (true)
        {
            c.V1 = m.ReadU8(c.A0 + 6u);
            c.V0 = c.V1 & 1u;
            // Both branches take the end bit; they differ only in whether the counter goes up.
            if (c.V0 != 0u) {
                c.V0 = c.V1 & 128u;
            } else {
                c.V0 = c.V1 & 128u;
                c.A1 = c.A1 + 1u;
            }
            if (c.V0 != 0u) {
                break;
            }
            c.A0 = c.A0 + 32u;
            Irq.Poll(c, m);
        }
        // A0 also steps past the end record, so it is left at the record that follows the group.
        c.A0 = c.A0 + 32u;
        c.V0 = c.A1;
    }

    /// <summary>
    /// Starts with byte 6 already in V1 and the running count in A1. Unless the end bit is set, it
    /// advances one record and continues at 2147549696.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010208(CpuContext c, IMemory m)
    {
        c.V0 = c.V1 & 1u;
        if (c.V0 != 0u) {
            c.V0 = c.V1 & 128u;
        } else {
            c.V0 = c.V1 & 128u;
            c.A1 = c.A1 + 1u;
        }
        if (c.V0 == 0u) {
            c.A0 = c.A0 + 32u;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2147549696u);
            return;
        }
        c.A0 = c.A0 + 32u;
        c.V0 = c.A1;
    }

    /// <summary>
    /// Exit step: moves A0 past the end record and returns the count from A1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001021C(CpuContext c, IMemory m)
    {
        c.A0 = c.A0 + 32u;
        c.V0 = c.A1;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010220(CpuContext c, IMemory m)
    {
        c.V0 = c.A1;
    }

    /// <summary>
    /// Reads a zero-terminated table of 4-byte name pointers at S1 and looks each name up from the
    /// start (A1 = 0). It writes one 16-bit value per name into consecutive slots at S0, so the
    /// output has as many slots as there are nonzero pointers.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_ovr0_vol_build_file_indices_cache(CpuContext c, IMemory m)
    {
        // Allocates a 40-byte frame and saves S0–S3 and RA at offsets 16–32, which are restored at
        // the end.
        c.SP = c.SP - 40u;
        c.V0 = 2148073472u;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.V0 + 4492u;
        c.V0 = 2149449728u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.V0 + 12016u;
        m.WriteU32(c.SP + 28u, c.S3);
        // 65535 is the value stored for a name the lookup does not find.
        c.S3 = 65535u;
        c.V0 = 2148204544u;
        m.WriteU32(c.SP + 24u, c.S2);
        // Same record table base as S4 in entry_80010148, so a record index n addresses S2 + n *
        // 32.
        c.S2 = c.V0 - 26672u;
        m.WriteU32(c.SP + 32u, c.RA);
        while (true)
        {
            c.A0 = m.ReadU32(c.S1);
            if (c.A0 == 0u) {
                break;
            }
            c.A1 = 0u;
            c.RA = 2147549812u;
            Dispatcher.Call(c, m, 2147549412u);
            c.V1 = c.V0;
            if (c.V1 == 0u) {
                m.WriteU16(c.S0, (ushort)c.S3);
            } else {
                // The 65535 default is written first and then overwritten below once a record is
                // found.
                m.WriteU16(c.S0, (ushort)c.S3);
                c.V0 = m.ReadU8(c.V1 + 6u);
                c.V0 = c.V0 & 1u;
                // When bit 0 is set, the value comes from the record right after the one this
                // record's index points to. For example, index 5 gives V1 = S2 + 160 + 32 = S2 +
                // 192, and the stored value is the 16-bit field at S2 + 196.
                if (c.V0 != 0u) {
                    c.V0 = m.ReadU16(c.V1 + 4u);
                    c.V0 = c.V0 << 5;
                    c.V0 = c.V0 + c.S2;
                    c.V1 = c.V0 + 32u;
                }
                // When bit 0 is clear, the stored value is the found record's own field at offset
                // 4.
                c.V0 = m.ReadU16(c.V1 + 4u);
                m.WriteU16(c.S0, (ushort)c.V0);
            }
            // Both cursors advance together, 4 bytes per pointer and 2 bytes per output slot, so
            // slot k always belongs to pointer k.
            c.S1 = c.S1 + 4u;
            c.S0 = c.S0 + 2u;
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
    /// Same loop as gt2_ovr0_vol_build_file_indices_cache without the frame allocation and the
    /// first base load. It expects SP already lowered by 40 and V0 holding the base of the pointer
    /// table.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010230(CpuContext c, IMemory m)
    {
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.V0 + 4492u;
        c.V0 = 2149449728u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.V0 + 12016u;
        m.WriteU32(c.SP + 28u, c.S3);
        c.S3 = 65535u;
        c.V0 = 2148204544u;
        m.WriteU32(c.SP + 24u, c.S2);
        c.S2 = c.V0 - 26672u;
        m.WriteU32(c.SP + 32u, c.RA);
        while (true)
        {
            c.A0 = m.ReadU32(c.S1);
            if (c.A0 == 0u) {
                break;
            }
            c.A1 = 0u;
            c.RA = 2147549812u;
            Dispatcher.Call(c, m, 2147549412u);
            c.V1 = c.V0;
            if (c.V1 == 0u) {
                m.WriteU16(c.S0, (ushort)c.S3);
            } else {
                m.WriteU16(c.S0, (ushort)c.S3);
                c.V0 = m.ReadU8(c.V1 + 6u);
                c.V0 = c.V0 & 1u;
                if (c.V0 != 0u) {
                    c.V0 = m.ReadU16(c.V1 + 4u);
                    c.V0 = c.V0 << 5;
                    c.V0 = c.V0 + c.S2;
                    c.V1 = c.V0 + 32u;
                }
                c.V0 = m.ReadU16(c.V1 + 4u);
                m.WriteU16(c.S0, (ushort)c.V0);
            }
            c.S1 = c.S1 + 4u;
            c.S0 = c.S0 + 2u;
            Irq.Poll(c, m);
        }
        c.RA = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }
}
