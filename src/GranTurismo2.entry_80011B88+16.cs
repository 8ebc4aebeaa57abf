/*
 * Rebuilds three routines as static methods over a shared CpuContext and IMemory, mirroring
 * MIPS-style register and stack traffic, calling other code only through Dispatcher.Call with
 * fixed target addresses, and calling Irq.Poll on every loop back-edge. The first routine finds a
 * 32-byte record through a field of a called routine's result and skips a leading run of records
 * whose low two flag bits equal 1. It then runs each following record's bytes through three calls,
 * storing one word per record in an array and the record count in a global. The second adds a
 * block's own address to one word of each 24-byte entry in that block, and the third makes two
 * calls on a buffer with fixed arguments. The entry_ methods start these same bodies partway
 * through, so each expects registers and stack slots to be set as the skipped instructions would
 * have left them.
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
    /// Expects SP to point at a 72-byte frame whose slots SP+64 and SP+60 already hold RA and S3,
    /// because only S0 to S2 are saved here while all five are restored at the end. The first
    /// call's result in V0 is used as a pointer whose halfword at +4 is a record index.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011B88(CpuContext c, IMemory m)
    {
        m.WriteU32(c.SP + 56U, c.S2);
        m.WriteU32(c.SP + 52U, c.S1);
        m.WriteU32(c.SP + 48U, c.S0);
        // RA is set to the return address before each dispatched call so the callee sees the same
        // link value the original jump would have left.
        c.RA = 2147556248U;
        Dispatcher.Call(c, m, 2147549412U);
        c.V1 = 2148204544U;
        c.V0 = m.ReadU16(c.V0 + 4U);
        c.V1 = c.V1 - 26672U;
        // Shifting by 5 scales the index by the 32-byte record size, so index 3 gives offset 96
        // from the table base in V1.
        c.V0 = c.V0 << 5;
        c.A0 = c.V0 + c.V1;
        // Byte 6 of a record carries a flag, and only its low two bits are compared against 1.
        c.V0 = m.ReadU8(c.A0 + 6U);
        c.V1 = 1U;
        c.V0 &= 3U;
        // If the first record's flag is not 1, processing starts at that record itself; otherwise
        // the run of flag-1 records is skipped first.
        if (c.V0 != c.V1)
        {
            c.S2 = 0U;
        }
        else
        {
            c.S2 = 0U;
            c.A0 = c.A0 + 32U;
            // Leaves A0 at the first following record whose flag is not 1; with flags 1, 1, 2 it
            // stops at the third record, 64 bytes past the start.
            while (true)
            {
                c.V0 = m.ReadU8(c.A0 + 6U);
                c.V0 &= 3U;
                if (c.V0 != c.V1)
                {
                    break;
                }

                c.A0 = c.A0 + 32U;
                Irq.Poll(c, m);
            }

            // The add and subtract cancel, so A0 stays at the record that ended the skip.
            c.A0 = c.A0 + 32U;
            c.A0 = c.A0 - 32U;
            c.S2 = 0U;
        }

        // S3 holds the flag value that ends the main loop, so the loop covers the records whose
        // flag is not 1 and stops at the next flag-1 record.
        c.S3 = 1U;
        c.V0 = 2149449728U;
        // S1 walks an output array of 32-bit words, one slot per processed record.
        c.S1 = c.V0 + 13296U;
        // S0 points at byte 7 of the current record, so S0-1 addresses its flag byte.
        c.S0 = c.A0 + 7U;
        c.V1 = m.ReadU16(c.A0 + 4U);
        c.V0 = 2149384192U;
        // The starting record's halfword at +4 is copied to a global before the loop, whatever the
        // number of records that follow.
        m.WriteU16(c.V0 - 27684U, (ushort)c.V1);
        // Coming through the code above, the starting record never has flag 1, so at least one
        // record is processed; the loop has no bound other than reaching a flag-1 record.
        while (true)
        {
            c.V0 = m.ReadU8(c.S0 - 1U);
            c.V0 &= 3U;
            if (c.V0 == c.S3)
            {
                c.A0 = c.SP + 16U;
                break;
            }

            // The bytes from record offset 7 are passed together with the stack buffer at SP+16,
            // and the two later calls work on that same buffer.
            c.A0 = c.SP + 16U;
            c.A1 = c.S0;
            c.RA = 2147556376U;
            Dispatcher.Call(c, m, 2148060892U);
            c.A0 = c.SP + 16U;
            c.A1 = 46U;
            c.RA = 2147556388U;
            // The second call receives the buffer and the constant 46; a nonzero result is used as
            // an address and a zero byte is stored there, while a zero result skips the write.
            Dispatcher.Call(c, m, 2147556156U);
            if (c.V0 != 0U)
            {
                m.WriteU8(c.V0, 0);
            }

            c.A0 = c.SP + 16U;
            c.RA = 2147556408U;
            // The third call's result for the buffer becomes this record's word in the output
            // array.
            Dispatcher.Call(c, m, 2148020228U);
            m.WriteU32(c.S1, c.V0);
            // All three cursors advance together: the next 32-byte record, the next 4-byte output
            // slot, and the count plus one.
            c.S0 = c.S0 + 32U;
            c.S1 = c.S1 + 4U;
            c.S2 = c.S2 + 1U;
            Irq.Poll(c, m);
        }

        // RA and S3 come from slots this method never wrote, which the frame must already hold.
        c.RA = m.ReadU32(c.SP + 64U);
        c.S3 = m.ReadU32(c.SP + 60U);
        c.V0 = 2149384192U;
        // Only the low 16 bits of the record count are stored.
        m.WriteU16(c.V0 - 27676U, (ushort)c.S2);
        c.S2 = m.ReadU32(c.SP + 56U);
        c.S1 = m.ReadU32(c.SP + 52U);
        c.S0 = m.ReadU32(c.SP + 48U);
        // Releases the whole 72-byte frame after restoring the saved registers.
        c.SP = c.SP + 72U;
    }

    /// <summary>
    /// Same body as entry_80011B88 but begins after the S2 and S1 saves, so SP+56 and SP+52 must
    /// already hold them along with RA at SP+64 and S3 at SP+60.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011B90(CpuContext c, IMemory m)
    {
        m.WriteU32(c.SP + 48U, c.S0);
        c.RA = 2147556248U;
        Dispatcher.Call(c, m, 2147549412U);
        c.V1 = 2148204544U;
        c.V0 = m.ReadU16(c.V0 + 4U);
        c.V1 = c.V1 - 26672U;
        c.V0 = c.V0 << 5;
        c.A0 = c.V0 + c.V1;
        c.V0 = m.ReadU8(c.A0 + 6U);
        c.V1 = 1U;
        c.V0 = c.V0 & 3U;
        if (c.V0 != c.V1)
        {
            c.S2 = 0U;
        }
        else
        {
            c.S2 = 0U;
            c.A0 = c.A0 + 32U;
            while (true)
            {
                c.V0 = m.ReadU8(c.A0 + 6U);
                c.V0 = c.V0 & 3U;
                if (c.V0 != c.V1)
                {
                    break;
                }

                c.A0 = c.A0 + 32U;
                Irq.Poll(c, m);
            }

            c.A0 = c.A0 + 32U;
            c.A0 = c.A0 - 32U;
            c.S2 = 0U;
        }

        c.S3 = 1U;
        c.V0 = 2149449728U;
        c.S1 = c.V0 + 13296U;
        c.S0 = c.A0 + 7U;
        c.V1 = m.ReadU16(c.A0 + 4U);
        c.V0 = 2149384192U;
        m.WriteU16(c.V0 - 27684U, (ushort)c.V1);
        while (true)
        {
            c.V0 = m.ReadU8(c.S0 - 1U);
            c.V0 = c.V0 & 3U;
            if (c.V0 == c.S3)
            {
                c.A0 = c.SP + 16U;
                break;
            }

            c.A0 = c.SP + 16U;
            c.A1 = c.S0;
            c.RA = 2147556376U;
            Dispatcher.Call(c, m, 2148060892U);
            c.A0 = c.SP + 16U;
            c.A1 = 46U;
            c.RA = 2147556388U;
            Dispatcher.Call(c, m, 2147556156U);
            if (c.V0 != 0U)
            {
                m.WriteU8(c.V0, (byte)0);
            }

            c.A0 = c.SP + 16U;
            c.RA = 2147556408U;
            Dispatcher.Call(c, m, 2148020228U);
            m.WriteU32(c.S1, c.V0);
            c.S0 = c.S0 + 32U;
            c.S1 = c.S1 + 4U;
            c.S2 = c.S2 + 1U;
            Irq.Poll(c, m);
        }

        c.RA = m.ReadU32(c.SP + 64U);
        c.S3 = m.ReadU32(c.SP + 60U);
        c.V0 = 2149384192U;
        m.WriteU16(c.V0 - 27676U, (ushort)c.S2);
        c.S2 = m.ReadU32(c.SP + 56U);
        c.S1 = m.ReadU32(c.SP + 52U);
        c.S0 = m.ReadU32(c.SP + 48U);
        c.SP = c.SP + 72U;
    }

    /// <summary>
    /// Resumes with V0 holding the starting record's raw flag byte and A0 the record address; the
    /// masking and everything after it match entry_80011B88.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011BB0(CpuContext c, IMemory m)
    {
        c.V1 = 1U;
        c.V0 = c.V0 & 3U;
        if (c.V0 != c.V1)
        {
            c.S2 = 0U;
        }
        else
        {
            c.S2 = 0U;
            c.A0 = c.A0 + 32U;
            while (true)
            {
                c.V0 = m.ReadU8(c.A0 + 6U);
                c.V0 = c.V0 & 3U;
                if (c.V0 != c.V1)
                {
                    break;
                }

                c.A0 = c.A0 + 32U;
                Irq.Poll(c, m);
            }

            c.A0 = c.A0 + 32U;
            c.A0 = c.A0 - 32U;
            c.S2 = 0U;
        }

        c.S3 = 1U;
        c.V0 = 2149449728U;
        c.S1 = c.V0 + 13296U;
        c.S0 = c.A0 + 7U;
        c.V1 = m.ReadU16(c.A0 + 4U);
        c.V0 = 2149384192U;
        m.WriteU16(c.V0 - 27684U, (ushort)c.V1);
        while (true)
        {
            c.V0 = m.ReadU8(c.S0 - 1U);
            c.V0 &= 3U;
            if (c.V0 == c.S3)
            {
                c.A0 = c.SP + 16U;
                break;
            }

            c.A0 = c.SP + 16U;
            c.A1 = c.S0;
            c.RA = 2147556376U;
            Dispatcher.Call(c, m, 2148060892U);
            c.A0 = c.SP + 16U;
            c.A1 = 46U;
            c.RA = 2147556388U;
            Dispatcher.Call(c, m, 2147556156U);
            if (c.V0 != 0U)
            {
                m.WriteU8(c.V0, 0);
            }

            c.A0 = c.SP + 16U;
            c.RA = 2147556408U;
            Dispatcher.Call(c, m, 2148020228U);
            m.WriteU32(c.S1, c.V0);
            c.S0 = c.S0 + 32U;
            c.S1 = c.S1 + 4U;
            c.S2 = c.S2 + 1U;
            Irq.Poll(c, m);
        }

        c.RA = m.ReadU32(c.SP + 64U);
        c.S3 = m.ReadU32(c.SP + 60U);
        c.V0 = 2149384192U;
        m.WriteU16(c.V0 - 27676U, (ushort)c.S2);
        c.S2 = m.ReadU32(c.SP + 56U);
        c.S1 = m.ReadU32(c.SP + 52U);
        c.S0 = m.ReadU32(c.SP + 48U);
        c.SP = c.SP + 72U;
    }

    /// <summary>
    /// Resumes at the flag comparison, so V0 must already be the masked flag and V1 must be 1, the
    /// value the skip loop also compares against.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011BB8(CpuContext c, IMemory m)
    {
        if (c.V0 != c.V1)
        {
            c.S2 = 0U;
        }
        else
        {
            c.S2 = 0U;
            c.A0 = c.A0 + 32U;
            while (true)
            {
                c.V0 = m.ReadU8(c.A0 + 6U);
                c.V0 = c.V0 & 3U;
                if (c.V0 != c.V1)
                {
                    break;
                }

                c.A0 = c.A0 + 32U;
                Irq.Poll(c, m);
            }

            c.A0 = c.A0 + 32U;
            c.A0 = c.A0 - 32U;
            c.S2 = 0U;
        }

        c.S3 = 1U;
        c.V0 = 2149449728U;
        c.S1 = c.V0 + 13296U;
        c.S0 = c.A0 + 7U;
        c.V1 = m.ReadU16(c.A0 + 4U);
        c.V0 = 2149384192U;
        m.WriteU16(c.V0 - 27684U, (ushort)c.V1);
        while (true)
        {
            c.V0 = m.ReadU8(c.S0 - 1U);
            c.V0 = c.V0 & 3U;
            if (c.V0 == c.S3)
            {
                c.A0 = c.SP + 16U;
                break;
            }

            c.A0 = c.SP + 16U;
            c.A1 = c.S0;
            c.RA = 2147556376U;
            Dispatcher.Call(c, m, 2148060892U);
            c.A0 = c.SP + 16U;
            c.A1 = 46U;
            c.RA = 2147556388U;
            Dispatcher.Call(c, m, 2147556156U);
            if (c.V0 != 0U)
            {
                m.WriteU8(c.V0, (byte)0);
            }

            c.A0 = c.SP + 16U;
            c.RA = 2147556408U;
            Dispatcher.Call(c, m, 2148020228U);
            m.WriteU32(c.S1, c.V0);
            c.S0 = c.S0 + 32U;
            c.S1 = c.S1 + 4U;
            c.S2 = c.S2 + 1U;
            Irq.Poll(c, m);
        }

        c.RA = m.ReadU32(c.SP + 64U);
        c.S3 = m.ReadU32(c.SP + 60U);
        c.V0 = 2149384192U;
        m.WriteU16(c.V0 - 27676U, (ushort)c.S2);
        c.S2 = m.ReadU32(c.SP + 56U);
        c.S1 = m.ReadU32(c.SP + 52U);
        c.S0 = m.ReadU32(c.SP + 48U);
        c.SP = c.SP + 72U;
    }

    /// <summary>
    /// Resumes after S3 is set, so S3 must hold the stop flag value and S2 the count so far; the
    /// stored count is S2 plus the records processed here.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011BE4(CpuContext c, IMemory m)
    {
        c.V0 = 2149449728U;
        c.S1 = c.V0 + 13296U;
        c.S0 = c.A0 + 7U;
        c.V1 = m.ReadU16(c.A0 + 4U);
        c.V0 = 2149384192U;
        m.WriteU16(c.V0 - 27684U, (ushort)c.V1);
        while (true)
        {
            c.V0 = m.ReadU8(c.S0 - 1U);
            c.V0 &= 3U;
            if (c.V0 == c.S3)
            {
                c.A0 = c.SP + 16U;
                break;
            }

            c.A0 = c.SP + 16U;
            c.A1 = c.S0;
            c.RA = 2147556376U;
            Dispatcher.Call(c, m, 2148060892U);
            c.A0 = c.SP + 16U;
            c.A1 = 46U;
            c.RA = 2147556388U;
            Dispatcher.Call(c, m, 2147556156U);
            if (c.V0 != 0U)
            {
                m.WriteU8(c.V0, 0);
            }

            c.A0 = c.SP + 16U;
            c.RA = 2147556408U;
            Dispatcher.Call(c, m, 2148020228U);
            m.WriteU32(c.S1, c.V0);
            c.S0 = c.S0 + 32U;
            c.S1 = c.S1 + 4U;
            c.S2 = c.S2 + 1U;
            Irq.Poll(c, m);
        }

        c.RA = m.ReadU32(c.SP + 64U);
        c.S3 = m.ReadU32(c.SP + 60U);
        c.V0 = 2149384192U;
        m.WriteU16(c.V0 - 27676U, (ushort)c.S2);
        c.S2 = m.ReadU32(c.SP + 56U);
        c.S1 = m.ReadU32(c.SP + 52U);
        c.S0 = m.ReadU32(c.SP + 48U);
        c.SP = c.SP + 72U;
    }

    /// <summary>
    /// Resumes with V0 already holding the upper part of the array address, since S1 is derived
    /// from it by adding 13296.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011BE8(CpuContext c, IMemory m)
    {
        c.S1 = c.V0 + 13296U;
        c.S0 = c.A0 + 7U;
        c.V1 = m.ReadU16(c.A0 + 4U);
        c.V0 = 2149384192U;
        m.WriteU16(c.V0 - 27684U, (ushort)c.V1);
        while (true)
        {
            c.V0 = m.ReadU8(c.S0 - 1U);
            c.V0 = c.V0 & 3U;
            if (c.V0 == c.S3)
            {
                c.A0 = c.SP + 16U;
                break;
            }

            c.A0 = c.SP + 16U;
            c.A1 = c.S0;
            c.RA = 2147556376U;
            Dispatcher.Call(c, m, 2148060892U);
            c.A0 = c.SP + 16U;
            c.A1 = 46U;
            c.RA = 2147556388U;
            Dispatcher.Call(c, m, 2147556156U);
            if (c.V0 != 0U)
            {
                m.WriteU8(c.V0, (byte)0);
            }

            c.A0 = c.SP + 16U;
            c.RA = 2147556408U;
            Dispatcher.Call(c, m, 2148020228U);
            m.WriteU32(c.S1, c.V0);
            c.S0 = c.S0 + 32U;
            c.S1 = c.S1 + 4U;
            c.S2 = c.S2 + 1U;
            Irq.Poll(c, m);
        }

        c.RA = m.ReadU32(c.SP + 64U);
        c.S3 = m.ReadU32(c.SP + 60U);
        c.V0 = 2149384192U;
        m.WriteU16(c.V0 - 27676U, (ushort)c.S2);
        c.S2 = m.ReadU32(c.SP + 56U);
        c.S1 = m.ReadU32(c.SP + 52U);
        c.S0 = m.ReadU32(c.SP + 48U);
        c.SP = c.SP + 72U;
    }

    /// <summary>
    /// Resumes at the loop's exit test with V0 the masked flag of the record at S0-1. On a
    /// non-matching flag it processes that one record, then dispatches to the loop's top so the
    /// remaining records are handled there.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011C08(CpuContext c, IMemory m)
    {
        if (c.V0 == c.S3)
        {
            c.A0 = c.SP + 16U;
        }
        else
        {
            c.A0 = c.SP + 16U;
            c.A1 = c.S0;
            c.RA = 2147556376U;
            Dispatcher.Call(c, m, 2148060892U);
            c.A0 = c.SP + 16U;
            c.A1 = 46U;
            c.RA = 2147556388U;
            Dispatcher.Call(c, m, 2147556156U);
            if (c.V0 != 0U)
            {
                m.WriteU8(c.V0, (byte)0);
            }

            c.A0 = c.SP + 16U;
            c.RA = 2147556408U;
            Dispatcher.Call(c, m, 2148020228U);
            m.WriteU32(c.S1, c.V0);
            c.S0 = c.S0 + 32U;
            c.S1 = c.S1 + 4U;
            c.S2 = c.S2 + 1U;
            Irq.Poll(c, m);
            // On this path the dispatched code carries on the record loop, and this method does no
            // epilogue of its own.
            Dispatcher.Call(c, m, 2147556348U);
            return;
        }

        c.RA = m.ReadU32(c.SP + 64U);
        c.S3 = m.ReadU32(c.SP + 60U);
        c.V0 = 2149384192U;
        m.WriteU16(c.V0 - 27676U, (ushort)c.S2);
        c.S2 = m.ReadU32(c.SP + 56U);
        c.S1 = m.ReadU32(c.SP + 52U);
        c.S0 = m.ReadU32(c.SP + 48U);
        c.SP = c.SP + 72U;
    }

    /// <summary>
    /// Finishes one record's store and cursor advance, then hands off to the loop top through the
    /// dispatcher; V0 must be the third call's result and S1 the current output slot.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011C38(CpuContext c, IMemory m)
    {
        m.WriteU32(c.S1, c.V0);
        c.S0 = c.S0 + 32U;
        c.S1 = c.S1 + 4U;
        c.S2 = c.S2 + 1U;
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 2147556348U);
    }

    /// <summary>
    /// Counts one more record before storing the count and releasing the frame, so S2 must be one
    /// less than the number of records already handled.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011C48(CpuContext c, IMemory m)
    {
        c.S2 = c.S2 + 1U;
        c.RA = m.ReadU32(c.SP + 64U);
        c.S3 = m.ReadU32(c.SP + 60U);
        c.V0 = 2149384192U;
        m.WriteU16(c.V0 - 27676U, (ushort)c.S2);
        c.S2 = m.ReadU32(c.SP + 56U);
        c.S1 = m.ReadU32(c.SP + 52U);
        c.S0 = m.ReadU32(c.SP + 48U);
        c.SP = c.SP + 72U;
    }

    /// <summary>
    /// Allocates a 32-byte frame, saving RA, S1 and S0. After a first call, S1 is set to a block
    /// address and a second call gets 6 and that address. The block's halfword at +6 is then read
    /// as an entry count, and for each entry i the word at block+8+24*i has the block address
    /// added, turning stored offsets into addresses. With a count of 2, the words at +8 and +32 are
    /// adjusted; a count of 0 changes nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_task0b1(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 32U;
        m.WriteU32(c.SP + 24U, c.RA);
        m.WriteU32(c.SP + 20U, c.S1);
        m.WriteU32(c.SP + 16U, c.S0);
        c.RA = 2147556484U;
        Dispatcher.Call(c, m, 2147556208U);
        c.V0 = 2149449728U;
        c.S1 = c.V0 + 6368U;
        c.S0 = c.S1;
        c.A0 = 6U;
        c.A1 = c.S1;
        c.RA = 2147556508U;
        Dispatcher.Call(c, m, 2147866784U);
        c.A1 = 0U;
        c.A0 = 8U;
        while (true)
        {
            c.V0 = m.ReadU16(c.S0 + 6U);
            // The count is re-read from memory on each pass and compared unsigned, so the loop
            // runs count times as long as that halfword is not changed.
            c.V0 = c.A1 < c.V0 ? 1U : 0U;
            if (c.V0 == 0)
            {
                c.V1 = c.S0 + c.A0;
                break;
            }

            // A0 holds the field's offset from the block start, beginning at 8 and stepping by the
            // 24-byte entry size.
            c.V1 = c.S0 + c.A0;
            c.A0 = c.A0 + 24U;
            c.V0 = m.ReadU32(c.V1);
            c.A1 = c.A1 + 1U;
            // Adds the block's own address to the stored value, so running this twice on the same
            // block adds it twice.
            c.V0 = c.V0 + c.S1;
            m.WriteU32(c.V1, c.V0);
            Irq.Poll(c, m);
        }

        c.RA = m.ReadU32(c.SP + 24U);
        c.S1 = m.ReadU32(c.SP + 20U);
        c.S0 = m.ReadU32(c.SP + 16U);
        c.SP = c.SP + 32U;
    }

    /// <summary>
    /// Resumes after the frame is made and RA saved, so SP must already be lowered by 32 and SP+24
    /// must hold RA.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011C78(CpuContext c, IMemory m)
    {
        m.WriteU32(c.SP + 20U, c.S1);
        m.WriteU32(c.SP + 16U, c.S0);
        c.RA = 2147556484U;
        Dispatcher.Call(c, m, 2147556208U);
        c.V0 = 2149449728U;
        c.S1 = c.V0 + 6368U;
        c.S0 = c.S1;
        c.A0 = 6U;
        c.A1 = c.S1;
        c.RA = 2147556508U;
        Dispatcher.Call(c, m, 2147866784U);
        c.A1 = 0U;
        c.A0 = 8U;
        while (true)
        {
            c.V0 = m.ReadU16(c.S0 + 6U);
            c.V0 = c.A1 < c.V0 ? 1U : 0U;
            if (c.V0 == 0)
            {
                c.V1 = c.S0 + c.A0;
                break;
            }

            c.V1 = c.S0 + c.A0;
            c.A0 = c.A0 + 24U;
            c.V0 = m.ReadU32(c.V1);
            c.A1 = c.A1 + 1U;
            c.V0 = c.V0 + c.S1;
            m.WriteU32(c.V1, c.V0);
            Irq.Poll(c, m);
        }

        c.RA = m.ReadU32(c.SP + 24U);
        c.S1 = m.ReadU32(c.SP + 20U);
        c.S0 = m.ReadU32(c.SP + 16U);
        c.SP = c.SP + 32U;
    }

    /// <summary>
    /// Resumes at the second call, so S1 and S0 must both hold the block address and the frame must
    /// already hold RA, S1 and S0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011C90(CpuContext c, IMemory m)
    {
        c.A0 = 6U;
        c.A1 = c.S1;
        c.RA = 2147556508U;
        Dispatcher.Call(c, m, 2147866784U);
        c.A1 = 0U;
        c.A0 = 8U;
        while (true)
        {
            c.V0 = m.ReadU16(c.S0 + 6U);
            c.V0 = c.A1 < c.V0 ? 1U : 0U;
            if (c.V0 == 0)
            {
                c.V1 = c.S0 + c.A0;
                break;
            }

            c.V1 = c.S0 + c.A0;
            c.A0 = c.A0 + 24U;
            c.V0 = m.ReadU32(c.V1);
            c.A1 = c.A1 + 1U;
            c.V0 = c.V0 + c.S1;
            m.WriteU32(c.V1, c.V0);
            Irq.Poll(c, m);
        }

        c.RA = m.ReadU32(c.SP + 24U);
        c.S1 = m.ReadU32(c.SP + 20U);
        c.S0 = m.ReadU32(c.SP + 16U);
        c.SP = c.SP + 32U;
    }

    /// <summary>
    /// Completes one pending write of V0 to address V1, then restores RA, S1 and S0 and releases
    /// the 32-byte frame without re-checking the count.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011CCC(CpuContext c, IMemory m)
    {
        m.WriteU32(c.V1, c.V0);
        c.RA = m.ReadU32(c.SP + 24U);
        c.S1 = m.ReadU32(c.SP + 20U);
        c.S0 = m.ReadU32(c.SP + 16U);
        c.SP = c.SP + 32U;
    }

    /// <summary>
    /// Restores S1 and S0 and releases the frame, leaving RA as it is.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011CD4(CpuContext c, IMemory m)
    {
        c.S1 = m.ReadU32(c.SP + 20U);
        c.S0 = m.ReadU32(c.SP + 16U);
        c.SP = c.SP + 32U;
    }

    /// <summary>
    /// Allocates a 24-byte frame, saving S0 and RA. S0 is set to a buffer address, and the first
    /// call gets that address, a second address 16 bytes past it, and 512. The second call gets S0
    /// again with 247, 0 and 1; A0 is reloaded from S0 because argument registers are not preserved
    /// across calls.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_task0b2(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24U;
        m.WriteU32(c.SP + 16U, c.S0);
        c.S0 = 2149449728U;
        c.S0 = c.S0 + 11488U;
        c.A0 = c.S0;
        c.A1 = 2149449728U;
        c.A1 = c.A1 + 11504U;
        // RA is saved after the argument setup but before the first call overwrites it.
        m.WriteU32(c.SP + 20U, c.RA);
        c.A2 = 512U;
        c.RA = 2147556620U;
        Dispatcher.Call(c, m, 2147977104U);
        c.A0 = c.S0;
        c.A1 = 247U;
        c.A2 = 0U;
        c.A3 = 1U;
        c.RA = 2147556640U;
        Dispatcher.Call(c, m, 2147977164U);
        c.RA = m.ReadU32(c.SP + 20U);
        c.S0 = m.ReadU32(c.SP + 16U);
        c.SP = c.SP + 24U;
    }

    /// <summary>
    /// Resumes with A1 holding the upper part of the second address, S0 the buffer address and S0
    /// already saved at SP+16; RA is saved here.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011CFC(CpuContext c, IMemory m)
    {
        c.A1 = c.A1 + 11504U;
        m.WriteU32(c.SP + 20U, c.RA);
        c.A2 = 512U;
        c.RA = 2147556620U;
        Dispatcher.Call(c, m, 2147977104U);
        c.A0 = c.S0;
        c.A1 = 247U;
        c.A2 = 0U;
        c.A3 = 1U;
        c.RA = 2147556640U;
        Dispatcher.Call(c, m, 2147977164U);
        c.RA = m.ReadU32(c.SP + 20U);
        c.S0 = m.ReadU32(c.SP + 16U);
        c.SP = c.SP + 24U;
    }

    /// <summary>
    /// Resumes at the last argument of the second call, so A0, A1 and A2 must already be set, and
    /// SP+20 must already hold RA for the restore.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80011D18(CpuContext c, IMemory m)
    {
        c.A3 = 1U;
        c.RA = 2147556640U;
        Dispatcher.Call(c, m, 2147977164U);
        c.RA = m.ReadU32(c.SP + 20U);
        c.S0 = m.ReadU32(c.SP + 16U);
        c.SP = c.SP + 24U;
    }
}
