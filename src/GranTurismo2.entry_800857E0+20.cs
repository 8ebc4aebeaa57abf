using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Expects SP to point at a 2664-byte frame and S0 at a record. It hands that record to the
    /// routine at 0x80084364, then either continues at 0x80084B5C or releases the frame.
    /// entry_80085800 and entry_80085818 below repeat the tail of this body: the first from the
    /// reload, the second from the flag test. A change to the tail has to be made in all three.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800857E0(CpuContext c, IMemory m)
    {
        // The record pointer becomes the callee's first argument. S0 is callee-saved, so it still
        // addresses the record after the call.
        c.A0 = c.S0;
        // Six saved-register values are parked in the record at offsets 36, 40, 12, 16, 20 and 24.
        // The reload after the call uses the same offsets, so the two lists must stay paired.
        m.WriteU32(c.S0 + 36u, c.S7);
        m.WriteU32(c.S0 + 40u, c.FP);
        m.WriteU32(c.S0 + 12u, c.S4);
        m.WriteU32(c.S0 + 16u, c.S5);
        m.WriteU32(c.S0 + 20u, c.S3);
        m.WriteU32(c.S0 + 24u, c.S1);
        // The return address is the entry point of entry_80085800, where this body resumes after
        // the call.
        c.RA = 0x80085800u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80084364u);
        // The registers are reloaded from the record rather than kept, so any update the callee
        // made to those record fields becomes the new register value.
        c.S7 = m.ReadU32(c.S0 + 36u);
        c.FP = m.ReadU32(c.S0 + 40u);
        c.S4 = m.ReadU32(c.S0 + 12u);
        c.S5 = m.ReadU32(c.S0 + 16u);
        c.S3 = m.ReadU32(c.S0 + 20u);
        c.S1 = m.ReadU32(c.S0 + 24u);
        // The word 2584 bytes into the frame selects the path: zero keeps the frame and continues
        // elsewhere, nonzero releases the frame.
        c.T1 = m.ReadU32(c.SP + 2584u);
        if (c.T1 == 0u)
        {
            // S6 carries bit 0 of S3 into the continuation: for S3 = 5 it becomes 1, for S3 = 4 it
            // becomes 0.
            c.S6 = c.S3 & 1u;
            // Interrupts are polled before the transfer. The method returns right after the
            // dispatch, leaving the 2664-byte frame allocated.
            Irq.Poll(c, m);
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80084B5Cu);
            return;
        }
        // On this path S6 is overwritten a few lines further on by the restore from offset 2648.
        c.S6 = c.S3 & 1u;
        // Ten registers are reloaded from offsets 2624 to 2660, and SP then moves up by the full
        // 2664 bytes, releasing the frame.
        c.RA = m.ReadU32(c.SP + 2660u);
        c.FP = m.ReadU32(c.SP + 2656u);
        c.S7 = m.ReadU32(c.SP + 2652u);
        c.S6 = m.ReadU32(c.SP + 2648u);
        c.S5 = m.ReadU32(c.SP + 2644u);
        c.S4 = m.ReadU32(c.SP + 2640u);
        c.S3 = m.ReadU32(c.SP + 2636u);
        c.S2 = m.ReadU32(c.SP + 2632u);
        c.S1 = m.ReadU32(c.SP + 2628u);
        c.S0 = m.ReadU32(c.SP + 2624u);
        c.SP = c.SP + 2664u;
    }

    /// <summary>
    /// This is the resume point named by the return address set before the call in entry_800857E0.
    /// It reloads the six parked registers from the record at S0, then runs the same flag test and
    /// exit as that method.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80085800(CpuContext c, IMemory m)
    {
        c.S7 = m.ReadU32(c.S0 + 36u);
        c.FP = m.ReadU32(c.S0 + 40u);
        c.S4 = m.ReadU32(c.S0 + 12u);
        c.S5 = m.ReadU32(c.S0 + 16u);
        c.S3 = m.ReadU32(c.S0 + 20u);
        c.S1 = m.ReadU32(c.S0 + 24u);
        c.T1 = m.ReadU32(c.SP + 2584u);
        if (c.T1 == 0u)
        {
            c.S6 = c.S3 & 1u;
            Irq.Poll(c, m);
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80084B5Cu);
            return;
        }
        c.S6 = c.S3 & 1u;
        c.RA = m.ReadU32(c.SP + 2660u);
        c.FP = m.ReadU32(c.SP + 2656u);
        c.S7 = m.ReadU32(c.SP + 2652u);
        c.S6 = m.ReadU32(c.SP + 2648u);
        c.S5 = m.ReadU32(c.SP + 2644u);
        c.S4 = m.ReadU32(c.SP + 2640u);
        c.S3 = m.ReadU32(c.SP + 2636u);
        c.S2 = m.ReadU32(c.SP + 2632u);
        c.S1 = m.ReadU32(c.SP + 2628u);
        c.S0 = m.ReadU32(c.SP + 2624u);
        c.SP = c.SP + 2664u;
    }

    /// <summary>
    /// This entry starts directly at the frame flag test. It relies on S3 and the frame already
    /// holding what the two methods above leave there.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80085818(CpuContext c, IMemory m)
    {
        c.T1 = m.ReadU32(c.SP + 2584u);
        if (c.T1 == 0u)
        {
            c.S6 = c.S3 & 1u;
            Irq.Poll(c, m);
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80084B5Cu);
            return;
        }
        c.S6 = c.S3 & 1u;
        c.RA = m.ReadU32(c.SP + 2660u);
        c.FP = m.ReadU32(c.SP + 2656u);
        c.S7 = m.ReadU32(c.SP + 2652u);
        c.S6 = m.ReadU32(c.SP + 2648u);
        c.S5 = m.ReadU32(c.SP + 2644u);
        c.S4 = m.ReadU32(c.SP + 2640u);
        c.S3 = m.ReadU32(c.SP + 2636u);
        c.S2 = m.ReadU32(c.SP + 2632u);
        c.S1 = m.ReadU32(c.SP + 2628u);
        c.S0 = m.ReadU32(c.SP + 2624u);
        c.SP = c.SP + 2664u;
    }

    /// <summary>
    /// Turns the 16-bit value in A0 into a result in V0. The high byte is offset and halved, XORed
    /// with a fixed pattern and corrected by a term chosen by bit 8; then the low byte is added
    /// back.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_func012(CpuContext c, IMemory m)
    {
        // The arithmetic shift never sees a sign bit here, because the sum is at most 0xFF00 +
        // 0x2100 = 0x12000.
        c.V0 = c.A0 & 65280u;
        c.V0 = c.V0 + 8448u;
        c.V0 = (uint)((int)c.V0 >> 1);
        c.A1 = c.A0 & 255u;
        // Bit 8 is tested on its own even though it is also part of the high-byte mask above, so
        // it affects the result twice.
        c.A0 = c.A0 & 256u;
        if (c.A0 != 0u)
        {
            // Example with bit 8 set, A0 = 0x0160: (0x0100 + 0x2100) >> 1 = 0x1100. XOR 0xA000
            // gives 0xB100, and plus 32 gives 0xB120. The low byte 0x60 is not below 96, so
            // nothing is subtracted, and adding 0x60 yields 0xB180.
            c.V0 = c.V0 ^ 40960u;
            c.V1 = c.V0 + 32u;
            // The comparison is signed, but A1 is a masked byte from 0 to 255, so it acts as a
            // plain range test: one is subtracted only for low bytes 0 to 95.
            c.V0 = (uint)((int)c.A1 < 96 ? 1 : 0);
            c.V0 = c.V1 - c.V0;
        }
        else
        {
            // Example with bit 8 clear, A0 = 0x0041: (0 + 0x2100) >> 1 = 0x1080. XOR 0xA000 gives
            // 0xB080, minus 2 gives 0xB07E, and adding 0x41 yields 0xB0BF.
            c.V0 = c.V0 ^ 40960u;
            c.V0 = c.V0 - 2u;
        }
        c.V0 = c.V0 + c.A1;
    }

    /// <summary>
    /// Maps a signed input in A0 to V0 in three bands. Below 91 it scales A0 by 128/91. From 91 to
    /// 164 it returns exactly 128. From 165 up it scales A0 - 165 by 128/91 and adds 128.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_pad_func40(CpuContext c, IMemory m)
    {
        c.V1 = 91u;
        // All comparisons are signed, so negative inputs take the first band. For A0 = -1 the
        // product is -128, and truncation toward zero gives -1, returned as 0xFFFFFFFF.
        c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
        if (c.V0 != 0u)
        {
            c.A1 = 0u;
        }
        else
        {
            c.A1 = 0u;
            c.V0 = (uint)((int)c.A0 < 165 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.A1 = 128u;
            }
            else
            {
                // Middle band: inputs from 91 to 164 return 128 at once, skipping the division.
                c.A1 = 128u;
                c.V0 = 128u;
                return;
            }
            // Upper band example, A0 = 200: (200 - 165) * 128 = 4480, divided by 91 is 49, plus
            // 128 gives 177.
            c.A0 = c.A0 - 165u;
        }
        // Lower band example, A0 = 45: 45 * 128 = 5760, divided by 91 is 63 with remainder 27, and
        // A1 = 0 leaves 63. Inputs large enough for the shift to pass bit 31 wrap before the
        // division.
        c.V0 = c.A0 << 7;
        // The divisor is the constant 91, so neither the zero test nor the MIN / -1 case changes
        // the result. HI receives the remainder, but only LO is used.
        if (c.V1 != 0u)
        {
            if (c.V0 == 0x80000000u && c.V1 == 0xFFFFFFFFu)
            {
                c.LO = 0x80000000u;
                c.HI = 0u;
            }
            else
            {
                c.LO = (uint)((int)c.V0 / (int)c.V1);
                c.HI = (uint)((int)c.V0 % (int)c.V1);
            }
        }
        c.V0 = c.LO;
        c.V0 = c.V0 + c.A1;
    }

    /// <summary>
    /// Fills a structure at A0 from two sources. First the routine at 0x80083A4C is called with the
    /// incoming A1, a fixed address and 16, and its result is passed with A0 + 12 to 0x800838B4.
    /// Then the four halfwords at A2 are each converted by the routine at 0x80085890 and stored at
    /// offsets 74 to 80.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_pad_func4(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 16u, c.S0);
        // The structure pointer, the A0 + 12 pointer and the input array pointer are kept in S0,
        // S1 and S2, which are callee-saved, so they survive the six calls. The caller's values of
        // those registers are saved in the frame first.
        c.S0 = c.A0;
        c.A0 = c.A1;
        c.A1 = 0x800A0000u;
        c.A1 = c.A1 + 28476u;
        m.WriteU32(c.SP + 24u, c.S2);
        c.S2 = c.A2;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.S0 + 12u;
        m.WriteU32(c.SP + 28u, c.RA);
        c.A2 = 16u;
        c.RA = 0x80085900u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80083A4Cu);
        c.A0 = c.S1;
        c.A1 = c.V0;
        c.RA = 0x8008590Cu;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800838B4u);
        c.V0 = (uint)m.ReadU16(c.S0 + 72u);
        // Sets the low four bits of the halfword at offset 72 and keeps the rest: for example,
        // 0x0120 becomes 0x012F.
        c.V0 = c.V0 | 15u;
        m.WriteU16(c.S0 + 72u, (ushort)c.V0);
        // Each input is read as an unsigned halfword, and each result is truncated to 16 bits on
        // store. Inputs at 0, 2, 4 and 6 land at offsets 74, 76, 78 and 80.
        c.A0 = (uint)m.ReadU16(c.S2);
        c.RA = 0x80085928u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80085890u);
        m.WriteU16(c.S0 + 74u, (ushort)c.V0);
        c.A0 = (uint)m.ReadU16(c.S2 + 2u);
        c.RA = 0x80085938u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80085890u);
        m.WriteU16(c.S0 + 76u, (ushort)c.V0);
        c.A0 = (uint)m.ReadU16(c.S2 + 4u);
        c.RA = 0x80085948u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80085890u);
        m.WriteU16(c.S0 + 78u, (ushort)c.V0);
        c.A0 = (uint)m.ReadU16(c.S2 + 6u);
        c.RA = 0x80085958u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80085890u);
        m.WriteU16(c.S0 + 80u, (ushort)c.V0);
        // The restore mirrors the saves made at the start of the 32-byte frame.
        c.RA = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Keeps its argument in S0 and calls the routine at 0x80085990 and then the one at 0x8008C988,
    /// each with that argument in A0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_exit(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.S0);
        m.WriteU32(c.SP + 20u, c.RA);
        c.S0 = c.A0;
        c.RA = 0x80085988u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80085990u);
        // A0 is reloaded from S0 because the first call may have changed it.
        c.A0 = c.S0;
        // The return address given for the second call is 0x80085990, the same address the first
        // call targets. No restore follows, so SP, RA and S0 are left as this method set them.
        c.RA = 0x80085990u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8008C988u);
    }

    /// <summary>
    /// Runs a zero-terminated list of routine addresses through a cursor stored at 0x800A0000 +
    /// 28944. The cursor is kept in memory rather than in a register, so routines in the list can
    /// see or move it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_exit_task0(CpuContext c, IMemory m)
    {
        c.V1 = 0x800A0000u;
        c.V0 = m.ReadU32(c.V1 + 28944u);
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 20u, c.RA);
        m.WriteU32(c.SP + 16u, c.S0);
        // A zero entry under the cursor means nothing is left to run, and the frame is simply
        // unwound.
        c.V0 = m.ReadU32(c.V0 + 0u);
        if (c.V0 == 0u)
        {
            c.S0 = c.V1;
        }
        else
        {
            c.S0 = c.V1;
            while (true)
            {
                // The cursor is advanced and written back before the call. Each entry is therefore
                // consumed before it runs, and a routine that re-enters this method does not run
                // itself again.
                c.V0 = m.ReadU32(c.S0 + 28944u);
                c.V0 = c.V0 + 4u;
                m.WriteU32(c.S0 + 28944u, c.V0);
                // The routine address is read from the slot the cursor pointed at before the step,
                // which is 4 bytes below its new value.
                c.V0 = m.ReadU32(c.V0 - 4u);
                c.RA = 0x800859D4u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                // The cursor is read again from memory after the call, so any change the called
                // routine made to it decides the next entry. The loop ends at the first zero slot.
                c.V0 = m.ReadU32(c.S0 + 28944u);
                c.V0 = m.ReadU32(c.V0 + 0u);
                if (c.V0 == 0u)
                {
                    break;
                }
                Irq.Poll(c, m);
            }
        }
        c.RA = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Calls, in reverse order, the routine addresses in a table at 0x801D0000 - 27632. Word 0 of
    /// the table is either the entry count or 0xFFFFFFFF, which means the count must be found by
    /// scanning. The entries start at word 1, and word 0 is never called.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_bool_func0(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 24u, c.RA);
        m.WriteU32(c.SP + 20u, c.S1);
        m.WriteU32(c.SP + 16u, c.S0);
        c.V0 = 0x801D0000u;
        c.A0 = c.V0 - 27632u;
        // A stored count is used as given, with no check against the entries.
        c.V1 = m.ReadU32(c.V0 - 27632u);
        c.V0 = 0xFFFFFFFFu;
        if (c.V1 != c.V0)
        {
            c.S1 = c.V1;
        }
        else
        {
            c.S1 = c.V1;
            // Scanning counts consecutive nonzero words from word 1. Example: with words 1 to 3
            // nonzero and word 4 zero, the loop reads words 2, 3 and 4 and adds 1 for each of the
            // first two. The increment after the loop then counts word 1, giving 3.
            c.V0 = m.ReadU32(c.A0 + 4u);
            if (c.V0 == 0u)
            {
                // If word 1 is already zero, the count is 0 and no routine is called.
                c.V1 = 0u;
            }
            else
            {
                c.V1 = 0u;
                c.A1 = c.A0;
                c.A0 = 4u;
                while (true)
                {
                    c.A0 = c.A0 + 4u;
                    c.V0 = c.A0 + c.A1;
                    c.V0 = m.ReadU32(c.V0 + 0u);
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    c.V1 = c.V1 + 1u;
                    Irq.Poll(c, m);
                }
                c.V1 = c.V1 + 1u;
            }
            c.S1 = c.V1;
        }
        if (c.S1 == 0u)
        {
            c.V0 = 0x801D0000u;
        }
        else
        {
            c.V0 = 0x801D0000u;
            c.V0 = c.V0 - 27632u;
            // S0 starts at the last entry, word S1, and moves down by 4 per call. With a count of
            // 3 the calls go to words 3, 2 and 1 in that order.
            c.V1 = c.S1 << 2;
            c.S0 = c.V1 + c.V0;
            while (true)
            {
                c.V0 = m.ReadU32(c.S0 + 0u);
                c.S0 = c.S0 - 4u;
                // S1 and S0 are callee-saved, so they survive the indirect call. The count is
                // decremented before the call, and the loop stops once it reaches zero.
                c.S1 = c.S1 - 1u;
                c.RA = 0x80085A7Cu;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                if (c.S1 == 0u)
                {
                    break;
                }
                Irq.Poll(c, m);
            }
        }
        c.RA = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Guards a one-time call. The flag word at 0x801D0000 - 27728 is checked, and only when it is
    /// zero is it set to 1 and the routine at 0x800859FC called.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_bool_flip(CpuContext c, IMemory m)
    {
        c.V1 = 0x801D0000u;
        c.V0 = m.ReadU32(c.V1 - 27728u);
        c.SP = c.SP - 24u;
        if (c.V0 != 0u)
        {
            m.WriteU32(c.SP + 16u, c.RA);
        }
        else
        {
            m.WriteU32(c.SP + 16u, c.RA);
            // The flag is set before the call, so a re-entry during that routine finds it nonzero
            // and returns without calling again.
            c.V0 = 1u;
            m.WriteU32(c.V1 - 27728u, c.V0);
            c.RA = 0x80085AB8u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800859FCu);
        }
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Stores the address 0x80090A7C into the word at A0 + 4. It then calls 0x80086060 with the
    /// same object, but only when bit 0 of A1 is set.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_sdk_builtin_vec_delete(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24u;
        c.V0 = 0x80090000u;
        c.V0 = c.V0 + 2684u;
        // A1 is cut to its lowest bit, so on the calling path the callee receives 1 in A1. For
        // example, A1 = 3 calls and A1 = 2 does not.
        c.A1 = c.A1 & 1u;
        m.WriteU32(c.SP + 16u, c.RA);
        if (c.A1 == 0u)
        {
            m.WriteU32(c.A0 + 4u, c.V0);
        }
        else
        {
            m.WriteU32(c.A0 + 4u, c.V0);
            c.RA = 0x80085AECu;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80086060u);
        }
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// When A0 is nonzero, initialises a 16-byte record at A0: word 0 from A1, word 4 set to
    /// 0x80090A34, and words 8 and 12 from A2 and A3. A zero A0 writes nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_unknown_task23(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24u;
        if (c.A0 == 0u)
        {
            m.WriteU32(c.SP + 16u, c.RA);
        }
        else
        {
            m.WriteU32(c.SP + 16u, c.RA);
            c.V0 = 0x80090000u;
            c.V0 = c.V0 + 2684u;
            // This first store to word 4 is replaced three stores later by 0x80090A34, which is
            // the value the record keeps.
            m.WriteU32(c.A0 + 4u, c.V0);
            c.V0 = 0x80090000u;
            c.V0 = c.V0 + 2612u;
            m.WriteU32(c.A0 + 0u, c.A1);
            m.WriteU32(c.A0 + 4u, c.V0);
            m.WriteU32(c.A0 + 8u, c.A2);
            m.WriteU32(c.A0 + 12u, c.A3);
        }
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Same pattern as the method above, for a 12-byte record. When A0 is nonzero, word 0 gets A1,
    /// word 4 ends up as 0x80090A4C and word 8 gets A2.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_flip_double_buffers(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24u;
        if (c.A0 == 0u)
        {
            m.WriteU32(c.SP + 16u, c.RA);
        }
        else
        {
            m.WriteU32(c.SP + 16u, c.RA);
            c.V0 = 0x80090000u;
            c.V0 = c.V0 + 2684u;
            m.WriteU32(c.A0 + 4u, c.V0);
            c.V0 = 0x80090000u;
            c.V0 = c.V0 + 2636u;
            m.WriteU32(c.A0 + 0u, c.A1);
            m.WriteU32(c.A0 + 4u, c.V0);
            m.WriteU32(c.A0 + 8u, c.A2);
        }
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Same pattern for an 8-byte record. When A0 is nonzero, word 0 gets A1 and word 4 ends up as
    /// 0x80090A64.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_pointer_flip(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24u;
        if (c.A0 == 0u)
        {
            m.WriteU32(c.SP + 16u, c.RA);
        }
        else
        {
            m.WriteU32(c.SP + 16u, c.RA);
            c.V0 = 0x80090000u;
            c.V0 = c.V0 + 2684u;
            m.WriteU32(c.A0 + 4u, c.V0);
            c.V0 = 0x80090000u;
            c.V0 = c.V0 + 2660u;
            m.WriteU32(c.A0 + 0u, c.A1);
            m.WriteU32(c.A0 + 4u, c.V0);
        }
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Returns A3 in V0 when A0 and A1 are equal, and 0 otherwise. It touches no memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_unknown_task24(CpuContext c, IMemory m)
    {
        if (c.A1 != c.A0)
        {
            c.V0 = 0u;
            return;
        }
        c.V0 = 0u;
        c.V0 = c.A3;
    }

    /// <summary>
    /// Returns A3 when A0 equals A1; otherwise it forwards the call to an object reached through
    /// A0. The word at A0 + 8 is that object, and its word 4 points to a table. The signed halfword
    /// at table + 16 adjusts the object pointer, and the word at table + 20 is the routine called.
    /// A1, A2 and A3 pass through unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_unknown_task25(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 24u, c.RA);
        if (c.A1 == c.A0)
        {
            c.T0 = c.A3;
            c.V0 = c.T0;
        }
        else
        {
            c.T0 = c.A3;
            c.A0 = m.ReadU32(c.A0 + 8u);
            c.A3 = m.ReadU32(c.A0 + 4u);
            // Offsets 48 and 52 in this 32-byte frame are the caller's outgoing stack argument
            // slots 16 and 20. They are copied to this frame's own slots 16 and 20, so the
            // forwarded call receives the same fifth and sixth arguments.
            c.V0 = m.ReadU32(c.SP + 48u);
            // The adjustment is sign-extended, so a halfword of 0xFFF8 moves the pointer back by
            // 8.
            c.V1 = (uint)(short)m.ReadU16(c.A3 + 16u);
            m.WriteU32(c.SP + 16u, c.V0);
            c.V0 = m.ReadU32(c.SP + 52u);
            c.A0 = c.A0 + c.V1;
            m.WriteU32(c.SP + 20u, c.V0);
            c.V0 = m.ReadU32(c.A3 + 20u);
            c.A3 = c.T0;
            c.RA = 0x80085C08u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
        }
        c.RA = m.ReadU32(c.SP + 24u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Returns A3 at once when A0 equals A1. Otherwise it searches the entries of the object in A0
    /// for one that yields a single nonzero result for A1, and returns that result, or 0, in V0.
    /// The entry count is the word at A0 + 12, and the entry array, 8 bytes per entry, is at the
    /// word at A0 + 8.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_unknown_task26(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 64u;
        m.WriteU32(c.SP + 48u, c.S6);
        // The fifth and sixth arguments sit in the caller's frame at offsets 16 and 20, which are
        // 80 and 84 from this 64-byte frame. They stay in S6 and FP for the whole search.
        c.S6 = m.ReadU32(c.SP + 80u);
        m.WriteU32(c.SP + 56u, c.FP);
        c.FP = m.ReadU32(c.SP + 84u);
        m.WriteU32(c.SP + 52u, c.S7);
        c.S7 = c.A0;
        m.WriteU32(c.SP + 40u, c.S4);
        c.S4 = c.A1;
        m.WriteU32(c.SP + 60u, c.RA);
        m.WriteU32(c.SP + 44u, c.S5);
        m.WriteU32(c.SP + 36u, c.S3);
        m.WriteU32(c.SP + 32u, c.S2);
        m.WriteU32(c.SP + 28u, c.S1);
        m.WriteU32(c.SP + 24u, c.S0);
        // A2 and A3 are spilled to their home slots at 72 and 76 and reloaded from there inside
        // the loop, since every argument register is reused for the calls.
        m.WriteU32(c.SP + 72u, c.A2);
        if (c.S4 == c.S7)
        {
            m.WriteU32(c.SP + 76u, c.A3);
            c.V0 = c.A3;
        }
        else
        {
            m.WriteU32(c.SP + 76u, c.A3);
            // S2 holds the result found so far (0 for none), S5 the entry index and S3 its byte
            // offset, which grows by 8 each step.
            c.S2 = 0u;
            c.S5 = c.S2;
            c.S3 = c.S2;
            while (true)
            {
                c.V0 = m.ReadU32(c.S7 + 12u);
                // The compare is unsigned, so a count of 0 ends the search at once with V0 = S2 =
                // 0.
                c.V0 = (uint)(c.S5 < c.V0 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.V0 = c.S2;
                    break;
                }
                c.V0 = c.S2;
                c.T0 = m.ReadU32(c.SP + 72u);
                bool matches;
                // A zero A2 considers every entry. Otherwise only entries whose word 4 has 1 in
                // its top two bits pass: 0x40000010 passes and 0xC0000010 does not.
                if (c.T0 == 0u)
                {
                    c.V1 = 1u;
                    matches = true;
                }
                else
                {
                    c.V1 = 1u;
                    c.V0 = m.ReadU32(c.S7 + 8u);
                    c.V0 = c.S3 + c.V0;
                    c.V0 = m.ReadU32(c.V0 + 4u);
                    c.V0 = c.V0 >> 30;
                    matches = c.V0 == c.V1;
                }
                if (matches)
                {
                    // The low 29 bits of word 4 are an offset added to A3. With bit 29 set, the
                    // word stored at that address is used instead of the address. Example: word 4
                    // = 0x20000008 and A3 = 0x1000 read the word at 0x1008.
                    c.V1 = 0x1FFF0000u;
                    c.V0 = m.ReadU32(c.S7 + 8u);
                    c.V1 = c.V1 | 65535u;
                    c.A0 = c.S3 + c.V0;
                    c.V0 = m.ReadU32(c.A0 + 4u);
                    c.T0 = m.ReadU32(c.SP + 76u);
                    c.V1 = c.V0 & c.V1;
                    c.V0 = c.V0 >> 29;
                    c.V0 = c.V0 & 1u;
                    if (c.V0 == 0u)
                    {
                        c.S1 = c.T0 + c.V1;
                    }
                    else
                    {
                        c.S1 = c.T0 + c.V1;
                        c.S1 = m.ReadU32(c.S1 + 0u);
                    }
                    // Word 0 of the entry is the object whose table is used, with the same
                    // adjust-and-call step as the method above. The routine at table + 20 is
                    // called with A1 = the incoming A1, A2 = the saved A2, A3 = the computed
                    // pointer, and S6 and FP as stack arguments.
                    c.V1 = m.ReadU32(c.A0 + 0u);
                    c.A1 = c.S4;
                    c.V0 = m.ReadU32(c.V1 + 4u);
                    c.A2 = m.ReadU32(c.SP + 72u);
                    c.A0 = (uint)(short)m.ReadU16(c.V0 + 16u);
                    c.A3 = c.S1;
                    m.WriteU32(c.SP + 16u, c.S6);
                    m.WriteU32(c.SP + 20u, c.FP);
                    c.V0 = m.ReadU32(c.V0 + 20u);
                    c.A0 = c.V1 + c.A0;
                    c.RA = 0x80085D24u;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                    c.S1 = c.V0;
                    // A zero result is ignored. The first nonzero result becomes S2, and a later
                    // result equal to S2 changes nothing.
                    if (c.S1 != 0u)
                    {
                        if (c.S2 == 0u)
                        {
                            c.S2 = c.S1;
                        }
                        else if (c.S2 != c.S1)
                        {
                            // A second, different result is ambiguous. With S6 zero the search
                            // stops with 0. Otherwise the table routine of the object in A1 is
                            // asked about both candidates, with A1 = S6, A2 = 1 and zero stack
                            // arguments.
                            c.A1 = c.S6;
                            if (c.S6 == 0u)
                            {
                                c.V0 = 0u;
                                break;
                            }
                            c.V0 = m.ReadU32(c.S4 + 4u);
                            c.A2 = 1u;
                            c.A0 = (uint)(short)m.ReadU16(c.V0 + 16u);
                            c.A3 = c.S2;
                            m.WriteU32(c.SP + 16u, 0u);
                            m.WriteU32(c.SP + 20u, 0u);
                            c.V0 = m.ReadU32(c.V0 + 20u);
                            c.A0 = c.S4 + c.A0;
                            c.RA = 0x80085D70u;
                            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                            c.A1 = c.S6;
                            c.A2 = 1u;
                            c.V1 = m.ReadU32(c.S4 + 4u);
                            c.A3 = c.S1;
                            c.A0 = (uint)(short)m.ReadU16(c.V1 + 16u);
                            c.S0 = c.V0;
                            m.WriteU32(c.SP + 16u, 0u);
                            m.WriteU32(c.SP + 20u, 0u);
                            c.V1 = m.ReadU32(c.V1 + 20u);
                            c.A0 = c.S4 + c.A0;
                            c.RA = 0x80085DA0u;
                            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V1);
                            // Equal answers for the two candidates end the search with 0. If the
                            // old candidate's answer equals FP, S2 is kept. If only the new one's
                            // does, the new result replaces S2. If neither does, the search ends
                            // with 0.
                            if (c.S0 == c.V0)
                            {
                                c.V0 = 0u;
                                break;
                            }
                            if (c.S0 != c.FP)
                            {
                                if (c.V0 != c.FP)
                                {
                                    c.V0 = 0u;
                                    break;
                                }
                                c.V0 = 0u;
                                c.S2 = c.S1;
                            }
                        }
                    }
                }
                c.S3 = c.S3 + 8u;
                c.S5 = c.S5 + 1u;
                Irq.Poll(c, m);
            }
        }
        // All ten saved registers are restored from the frame on every exit, including the returns
        // of 0 that break out of the loop.
        c.RA = m.ReadU32(c.SP + 60u);
        c.FP = m.ReadU32(c.SP + 56u);
        c.S7 = m.ReadU32(c.SP + 52u);
        c.S6 = m.ReadU32(c.SP + 48u);
        c.S5 = m.ReadU32(c.SP + 44u);
        c.S4 = m.ReadU32(c.SP + 40u);
        c.S3 = m.ReadU32(c.SP + 36u);
        c.S2 = m.ReadU32(c.SP + 32u);
        c.S1 = m.ReadU32(c.SP + 28u);
        c.S0 = m.ReadU32(c.SP + 24u);
        c.SP = c.SP + 64u;
    }

    /// <summary>
    /// Stores the same 16-byte record as gt2_unknown_task23 but without the zero check on A0, and
    /// returns A0 in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_unknown_task27(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 16u;
        c.V0 = c.A0;
        c.V1 = 0x80090000u;
        c.V1 = c.V1 + 2684u;
        // As in the checked version, the value written to word 4 here is replaced by 0x80090A34
        // two stores later.
        m.WriteU32(c.V0 + 4u, c.V1);
        c.V1 = 0x80090000u;
        c.V1 = c.V1 + 2612u;
        m.WriteU32(c.V0 + 0u, c.A1);
        m.WriteU32(c.V0 + 4u, c.V1);
        m.WriteU32(c.V0 + 8u, c.A2);
        m.WriteU32(c.V0 + 12u, c.A3);
        c.SP = c.SP + 16u;
    }

    /// <summary>
    /// Returns in V0 the address 0x801F0000 + 3392 of a static object. When the object's first word
    /// is zero, it first calls 0x80085F74. It then calls 0x80085B3C with the object, the address
    /// 0x80090A8C and the address 0x801F0D20 as arguments.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_flip_class_type_info(CpuContext c, IMemory m)
    {
        c.V0 = 0x801F0000u;
        c.V1 = m.ReadU32(c.V0 + 3392u);
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.S0);
        // The object address is kept in callee-saved S0, so it is still available after both calls
        // and can be returned on either path.
        c.S0 = c.V0 + 3392u;
        if (c.V1 != 0u)
        {
            m.WriteU32(c.SP + 20u, c.RA);
        }
        else
        {
            m.WriteU32(c.SP + 20u, c.RA);
            c.RA = 0x80085E5Cu;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80085F74u);
            c.A1 = 0x80090000u;
            c.A2 = 0x801F0000u;
            c.A0 = c.S0;
            c.A1 = c.A1 + 2700u;
            c.A2 = c.A2 + 3360u;
            c.RA = 0x80085E74u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80085B3Cu);
        }
        c.V0 = c.S0;
        c.RA = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Passes A0 to A3 unchanged to the routine at 0x80085AC8. The 24-byte frame exists only to
    /// keep RA across the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_sdk_builtin_vec_delete0(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.RA);
        c.RA = 0x80085E98u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80085AC8u);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Stores the same 12-byte record as gt2_main_flip_double_buffers but without the zero check on
    /// A0, and returns A0 in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_unknown_task28(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 16u;
        c.V0 = c.A0;
        c.V1 = 0x80090000u;
        c.V1 = c.V1 + 2684u;
        m.WriteU32(c.V0 + 4u, c.V1);
        c.V1 = 0x80090000u;
        c.V1 = c.V1 + 2636u;
        m.WriteU32(c.V0 + 0u, c.A1);
        m.WriteU32(c.V0 + 4u, c.V1);
        m.WriteU32(c.V0 + 8u, c.A2);
        c.SP = c.SP + 16u;
    }
}
