/*
 * Manages two handler tables on a CpuContext and IMemory: the table at 0x800A7B80, whose entries
 * run for pending bits 0 to 10, and an 8-slot table at 0x800A8C44, whose entries all run on each
 * call of INTR_VB_OBJ_58, which also bumps a tick counter. INTR_OBJ_194 clears and prepares the
 * first table once, guarded by the halfword flag at 0x800A7B7C. INTR_OBJ_584 and INTR_OBJ_624 save
 * and restore the control words behind the pointers at 0x800A8C0C and 0x800A8C10 while clearing
 * and setting that flag, and INTR_OBJ_43C adds or removes a handler and its mask bit.
 * VSYNC_OBJ_178 waits on the tick counter with a timeout. Several methods are only tails that pop
 * a stack frame pushed by another method, so they must run on that frame.
 */
#nullable disable annotations
namespace Recompiled;

using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Sdk;
using System.Runtime.CompilerServices;

public static partial class GranTurismo2
{
    /// <summary>
    /// Sets up the dispatcher once. If the flag halfword at 0x800A7B7C is already non-zero it
    /// returns 0 in V0. Otherwise it clears the state block, seeds the control words, runs the
    /// setup calls and returns 0x800A7B7C. It sets the flag to 1 first, so a second call takes the
    /// early exit.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void INTR_OBJ_194(CpuContext c, IMemory m)
    {
        // The 0x18-byte frame holds S0 at +0x10 and RA at +0x14. The final restore and
        // setjmp_resume_8008BE74 read these slots back.
        c.SP -= 0x18;
        m.WriteU32(c.SP + 0x10, c.S0);
        c.S0 = 0x800A0000;
        c.S0 += 0x7B7C;
        m.WriteU32(c.SP + 0x14, c.RA);
        c.V0 = m.ReadU16(c.S0);
        if (c.V0 != 0)
        {
            c.V0 = 0;
        }
        else
        {
            c.V0 = 0;
            c.V1 = 0x800B0000;
            c.V1 = m.ReadU32(c.V1 - 0x73F8);
            c.V0 = 0x800B0000;
            c.V0 = m.ReadU32(c.V0 - 0x73F4);
            c.A1 = 0x33330000;
            // Writes 0 through the pointer at 0x800A8C0C, reads that halfword back and copies it
            // to the one pointed to by 0x800A8C08. Because of the read-back, the copied value is
            // whatever the location holds after the write.
            m.WriteU16(c.V0, 0);
            c.V0 = m.ReadU16(c.V0);
            c.A1 |= 0x3333;
            m.WriteU16(c.V1, (ushort)c.V0);
            c.V0 = 0x800B0000;
            c.V0 = m.ReadU32(c.V0 - 0x73F0);
            c.A0 = c.S0;
            // A1 was built as 0x33330000 | 0x3333, so 0x33333333 is stored through the pointer at
            // 0x800A8C10.
            m.WriteU32(c.V0, c.A1);
            // entry_8008C314 clears 0x41A words (4200 bytes) from 0x800A7B7C up to 0x800A8BE4.
            // This zeroes the flag, the handler table at 0x800A7B80 and the mask at 0x800A7BAC.
            c.A1 = 0x41A;
            c.RA = 0x8008BE6C;
            Dispatcher.Call(c, m, 0x8008C314);
            // A0 points at 0x800A7BB4. When the call at 0x8007AD58 yields non-zero, 0x8008BEE4
            // runs before setup continues. Control can also arrive at 0x8008BE74 through
            // setjmp_resume_8008BE74, which repeats the rest of this method.
            c.A0 = c.S0 + 0x38;
            c.RA = 0x8008BE74;
            Dispatcher.Call(c, m, 0x8007AD58);
            if (c.V0 != 0)
            {
                c.RA = 0x8008BE84;
                Dispatcher.Call(c, m, 0x8008BEE4);
            }
            c.S0 = 0x800A0000;
            c.S0 += 0x7BB8;
            c.A0 = c.S0 - 4;
            // Stores 0x800A8B94 (0x800A7BB8 + 0xFDC), an address inside the range just cleared,
            // into the word at 0x800A7BB8. Then 0x8008CC78 is called with 0x800A7BB4.
            c.V0 = c.S0 + 0xFDC;
            m.WriteU32(c.S0, c.V0);
            c.RA = 0x8008BE9C;
            Dispatcher.Call(c, m, 0x8008CC78);
            // Setting the flag only after the clear makes later calls here return 0. INTR_OBJ_584
            // and INTR_OBJ_624 also test this flag.
            c.V0 = 1;
            m.WriteU16(c.S0 - 0x3C, (ushort)c.V0);
            c.RA = 0x8008BEA8;
            Dispatcher.Call(c, m, 0x8008C548);
            // The results of 0x8008C548 and 0x8008C668 go to offsets 0x14 and 0x4 of the block
            // whose address is stored at 0x800A8C04.
            c.V1 = 0x800B0000;
            c.V1 = m.ReadU32(c.V1 - 0x73FC);
            m.WriteU32(c.V1 + 0x14, c.V0);
            c.RA = 0x8008BEB8;
            Dispatcher.Call(c, m, 0x8008C668);
            c.A0 = 0x800B0000;
            c.A0 = m.ReadU32(c.A0 - 0x73FC);
            m.WriteU32(c.A0 + 0x4, c.V0);
            c.RA = 0x8008BEC8;
            Dispatcher.Call(c, m, 0x8008CC90);
            // S0 goes back to 0x800A7B7C, so V0 returns the state block's address as the success
            // value.
            c.S0 -= 0x3C;
            c.RA = 0x8008BED0;
            Dispatcher.Call(c, m, 0x8008C948);
            c.V0 = c.S0;
        }
        c.RA = m.ReadU32(c.SP + 0x14);
        c.S0 = m.ReadU32(c.SP + 0x10);
        c.SP += 0x18;
    }

    /// <summary>
    /// Continues INTR_OBJ_194 from 0x8008BE74, with V0 holding the value tested after the
    /// 0x8007AD58 call. It pushes no frame of its own. It relies on INTR_OBJ_194's 0x18-byte frame
    /// still being at SP, with S0 and RA saved. Its steps and return value are those of that
    /// method's tail.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void setjmp_resume_8008BE74(
        CpuContext c, IMemory m)
    {
        if (c.V0 != 0)
        {
            c.RA = 0x8008BE84;
            Dispatcher.Call(c, m, 0x8008BEE4);
        }
        c.S0 = 0x800A0000;
        c.S0 += 0x7BB8;
        c.A0 = c.S0 - 4;
        c.V0 = c.S0 + 0xFDC;
        m.WriteU32(c.S0, c.V0);
        c.RA = 0x8008BE9C;
        Dispatcher.Call(c, m, 0x8008CC78);
        c.V0 = 1;
        m.WriteU16(c.S0 - 0x3C, (ushort)c.V0);
        c.RA = 0x8008BEA8;
        Dispatcher.Call(c, m, 0x8008C548);
        c.V1 = 0x800B0000;
        c.V1 = m.ReadU32(c.V1 - 0x73FC);
        m.WriteU32(c.V1 + 0x14, c.V0);
        c.RA = 0x8008BEB8;
        Dispatcher.Call(c, m, 0x8008C668);
        c.A0 = 0x800B0000;
        c.A0 = m.ReadU32(c.A0 - 0x73FC);
        m.WriteU32(c.A0 + 0x4, c.V0);
        c.RA = 0x8008BEC8;
        Dispatcher.Call(c, m, 0x8008CC90);
        c.S0 -= 0x3C;
        c.RA = 0x8008BED0;
        Dispatcher.Call(c, m, 0x8008C948);
        c.V0 = c.S0;
        c.RA = m.ReadU32(c.SP + 0x14);
        c.S0 = m.ReadU32(c.SP + 0x10);
        c.SP += 0x18;
    }

    /// <summary>
    /// Dispatches pending sources: the pending bits are the AND of the halfwords behind 0x800A8C08
    /// and 0x800A8C0C and the mask at 0x800A7BAC. For each set bit it calls the table entry at
    /// 0x800A7B80 + 4 * index when that entry is non-null. It then recomputes the bits and repeats
    /// until none remain. The 0x28-byte frame is popped by INTR_OBJ_410 or by the code at
    /// 0x8008C088.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void INTR_OBJ_26C(CpuContext c, IMemory m)
    {
        c.SP -= 0x28;
        m.WriteU32(c.SP + 0x14, c.S1);
        c.S1 = 0x800A0000;
        c.S1 += 0x7B7C;
        m.WriteU32(c.SP + 0x24, c.RA);
        m.WriteU32(c.SP + 0x20, c.S4);
        m.WriteU32(c.SP + 0x1C, c.S3);
        m.WriteU32(c.SP + 0x18, c.S2);
        m.WriteU32(c.SP + 0x10, c.S0);
        c.V0 = m.ReadU16(c.S1);
        // With the flag at 0x800A7B7C clear, it calls 0x8008DFF4 with A0 = 0x80090EF8 and the
        // current halfword, then 0x8008CCA8, and still goes on to dispatch.
        if (c.V0 == 0)
        {
            c.V0 = 0x800B0000;
            c.V0 = m.ReadU32(c.V0 - 0x73F8);
            c.A1 = m.ReadU16(c.V0);
            c.A0 = 0x80090000;
            c.A0 += 0xEF8;
            c.RA = 0x8008BF34;
            Dispatcher.Call(c, m, 0x8008DFF4);
            c.RA = 0x8008BF3C;
            Dispatcher.Call(c, m, 0x8008CCA8);
        }
        c.A0 = 0x800B0000;
        c.A0 = m.ReadU32(c.A0 - 0x73F8);
        c.V1 = m.ReadU16(c.S1 + 0x30);
        c.V0 = 1;
        // The halfword at 0x800A7B7E stays 1 while dispatching; INTR_OBJ_410 sets it back to 0.
        m.WriteU16(c.S1 + 0x2, (ushort)c.V0);
        c.V0 = 0x800B0000;
        c.V0 = m.ReadU32(c.V0 - 0x73F4);
        c.A0 = m.ReadU16(c.A0);
        c.V0 = m.ReadU16(c.V0);
        c.V1 &= c.A0;
        c.V0 &= c.V1;
        if (c.V0 == 0)
        {
            c.S0 = c.V0;
        }
        else
        {
            c.S0 = c.V0;
            c.S3 = 1;
            // S4 walks the handler table, and S3 is the constant 1 used to build bit masks.
            c.S4 = c.S1 + 4;
            while (true)
            {
                if (c.S0 == 0)
                {
                    c.S1 = 0;
                }
                else
                {
                    c.S1 = 0;
                    c.S2 = c.S4;
                    bool outOfSlots = false;
                    while (true)
                    {
                        // The scan covers bit indexes 0 to 10. When S1 reaches 11, the scan stops
                        // and the outer loop rereads the pending bits.
                        c.V0 = (int)c.S1 < 0xB ? 1u : 0u;
                        if (c.V0 == 0)
                        {
                            c.V0 = c.S0 & 1;
                            outOfSlots = true;
                            break;
                        }
                        c.V0 = c.S0 & 1;
                        if (c.V0 == 0)
                        {
                            c.V0 = c.S3 << ((int)c.S1 & 31);
                        }
                        else
                        {
                            c.V0 = c.S3 << ((int)c.S1 & 31);
                            c.V1 = 0x800B0000;
                            c.V1 = m.ReadU32(c.V1 - 0x73F8);
                            // Before calling the handler, writes ~(1 << index) as a halfword
                            // through the pointer at 0x800A8C08; for example, index 2 writes
                            // 0xFFFB.
                            c.V0 = ~(0 | c.V0);
                            m.WriteU16(c.V1, (ushort)c.V0);
                            c.V0 = m.ReadU32(c.S2);
                            if (c.V0 != 0)
                            {
                                c.RA = 0x8008BFC0;
                                Dispatcher.Call(c, m, c.V0);
                            }
                        }
                        c.S2 += 0x4;
                        // Example: pending 0x0005 calls slot 0, skips slot 1 and calls slot 2. The
                        // value then shifts to 0, and the scan ends.
                        c.S0 >>= 1;
                        c.V0 = c.S0 & 0xFFFF;
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        c.S1 += 0x1;
                        Irq.Poll(c, m);
                    }
                    if (!outOfSlots)
                    {
                        c.S1 += 0x1;
                    }
                }

                // The rescan reads the same three words, so bits raised while handlers ran are
                // served before leaving.
                c.A0 = 0x800B0000;
                c.A0 = m.ReadU32(c.A0 - 0x73F8);
                c.V1 = 0x800A0000;
                c.V1 = m.ReadU16(c.V1 + 0x7BAC);
                c.V0 = 0x800B0000;
                c.V0 = m.ReadU32(c.V0 - 0x73F4);
                c.A0 = m.ReadU16(c.A0);
                c.V0 = m.ReadU16(c.V0);
                c.V1 &= c.A0;
                c.V0 &= c.V1;
                if (c.V0 == 0)
                {
                    break;
                }
                c.S0 = c.V0;
                Irq.Poll(c, m);
            }
            c.S0 = c.V0;
        }

        c.A1 = 0x800B0000;
        c.A1 = m.ReadU32(c.A1 - 0x73F8);
        c.A2 = 0x800B0000;
        c.A2 = m.ReadU32(c.A2 - 0x73F4);
        c.V0 = m.ReadU16(c.A1);
        c.V1 = m.ReadU16(c.A2);
        c.V0 &= c.V1;
        // Bits left here are set in both words but not in the mask, so no handler is called for
        // them. The counter at 0x800A8C14 counts consecutive passes that end this way.
        if (c.V0 != 0)
        {
            c.V0 = 0x800B0000;
            c.V0 -= 0x73EC;
            c.V1 = m.ReadU32(c.V0);
            c.A0 = c.V1;
            c.V1 += 0x1;
            // Old counts 0 to 0x800 are only incremented. When the old count is 0x801 (the 2050th
            // such pass in a row), 0x8008DFF4 is called with 0x80090F14 and both halfwords. The
            // counter and the halfword behind 0x800A8C08 are then cleared.
            c.A0 = (int)c.A0 < 0x801 ? 1u : 0u;
            if (c.A0 != 0)
            {
                m.WriteU32(c.V0, c.V1);
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x8008C088);
                return;
            }
            m.WriteU32(c.V0, c.V1);
            c.A0 = 0x80090000;
            c.A0 += 0xF14;
            c.A1 = m.ReadU16(c.A1);
            c.A2 = m.ReadU16(c.A2);
            c.RA = 0x8008C068;
            Dispatcher.Call(c, m, 0x8008DFF4);
            c.V0 = 0x800B0000;
            c.V0 = m.ReadU32(c.V0 - 0x73F8);
            c.At = 0x800B0000;
            m.WriteU32(c.At - 0x73EC, 0);
            m.WriteU16(c.V0, 0);
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x8008C088);
            return;
        }

        // No bits are left over, so the counter restarts at 0.
        c.At = 0x800B0000;
        m.WriteU32(c.At - 0x73EC, 0);
        INTR_OBJ_410(c, m);
    }

    /// <summary>
    /// Shared exit of INTR_OBJ_26C. It clears the halfword at 0x800A7B7E, calls 0x8008CCA8, then
    /// restores S0–S4 and RA and pops the 0x28-byte frame INTR_OBJ_26C pushed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void INTR_OBJ_410(CpuContext c, IMemory m)
    {
        c.At = 0x800A0000;
        m.WriteU16(c.At + 0x7B7E, 0);
        c.RA = 0x8008C094;
        Dispatcher.Call(c, m, 0x8008CCA8);
        c.RA = m.ReadU32(c.SP + 0x24);
        c.S4 = m.ReadU32(c.SP + 0x20);
        c.S3 = m.ReadU32(c.SP + 0x1C);
        c.S2 = m.ReadU32(c.SP + 0x18);
        c.S1 = m.ReadU32(c.SP + 0x14);
        c.S0 = m.ReadU32(c.SP + 0x10);
        c.SP += 0x28;
    }

    /// <summary>
    /// Installs (A1 non-zero) or removes (A1 = 0) the handler for index A0 and returns the previous
    /// entry in V0. If the new entry equals the old one, or the flag at 0x800A7B7C is 0, it changes
    /// nothing. Otherwise INTR_OBJ_4EC finishes the update.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void INTR_OBJ_43C(CpuContext c, IMemory m)
    {
        c.SP -= 0x28;
        m.WriteU32(c.SP + 0x14, c.S1);
        c.S1 = c.A0;
        m.WriteU32(c.SP + 0x18, c.S2);
        c.S2 = c.A1;
        c.A1 = 0x800A0000;
        c.A1 += 0x7B80;
        // Example: A0 = 2 addresses the entry at 0x800A7B88 and uses bit 0x0004.
        c.V0 = c.S1 << 2;
        c.A0 = c.V0 + c.A1;
        m.WriteU32(c.SP + 0x24, c.RA);
        m.WriteU32(c.SP + 0x20, c.S4);
        m.WriteU32(c.SP + 0x1C, c.S3);
        m.WriteU32(c.SP + 0x10, c.S0);
        c.S4 = m.ReadU32(c.A0);

        if (c.S2 == c.S4)
        {
            c.V0 = c.S4;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x8008C1DC);
            return;
        }

        c.V0 = c.S4;
        c.V0 = m.ReadU16(c.A1 - 0x4);
        if (c.V0 == 0)
        {
            c.A2 = c.A1 - 4;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x8008C1D8);
            return;
        }
        c.A2 = c.A1 - 4;

        c.V0 = 0x800B0000;
        c.V0 = m.ReadU32(c.V0 - 0x73F4);
        c.V1 = m.ReadU16(c.V0);
        // The old halfword is kept in S3, and this location stays 0 until INTR_OBJ_4EC writes S3
        // back.
        m.WriteU16(c.V0, 0);
        if (c.S2 == 0)
        {
            c.S3 = c.V1 & 0xFFFF;
        }
        else
        {
            c.S3 = c.V1 & 0xFFFF;
            c.V1 = 1;
            c.V1 <<= ((int)c.S1 & 31);
            // Installing sets the bit both in S3 and in the mask at 0x800A7BAC (A2 + 0x30), which
            // INTR_OBJ_26C uses to select sources.
            m.WriteU32(c.A0, c.S2);
            c.V0 = m.ReadU16(c.A2 + 0x30);
            c.S3 |= c.V1;
            c.V0 |= c.V1;
            m.WriteU16(c.A2 + 0x30, (ushort)c.V0);
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x8008C164);
            return;
        }

        c.V0 = 1;
        c.V0 <<= ((int)c.S1 & 31);
        c.V0 = ~(0 | c.V0);
        // Removing clears the table entry and the bit in S3 and in the mask; A1 + 0x2C is the same
        // 0x800A7BAC.
        m.WriteU32(c.A0, 0);
        c.V1 = m.ReadU16(c.A1 + 0x2C);
        c.S3 &= c.V0;
        c.V1 &= c.V0;
        m.WriteU16(c.A1 + 0x2C, (ushort)c.V1);
        INTR_OBJ_4EC(c, m);
    }

    /// <summary>
    /// Tail of INTR_OBJ_43C on its 0x28-byte frame, with S1 = index, S2 = new handler, S3 =
    /// halfword to restore and S4 = old handler. Indexes 0, 4, 5 and 6 get extra calls whose last
    /// argument is 1 when removing and 0 when installing. S3 is then written back through the
    /// pointer at 0x800A8C0C, and V0 returns the old handler.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void INTR_OBJ_4EC(CpuContext c, IMemory m)
    {
        if (c.S1 != 0)
        {
            c.V0 = 4;
        }
        else
        {
            c.V0 = 4;
            // Index 0 also calls 0x8008C998 with that value, then 0x8008CC58 with A0 = 3.
            c.S0 = c.S2 < 1 ? 1u : 0u;
            c.A0 = c.S0;
            c.RA = 0x8008C178;
            Dispatcher.Call(c, m, 0x8008C998);
            c.A0 = 3;
            c.A1 = c.S0;
            c.RA = 0x8008C184;
            Dispatcher.Call(c, m, 0x8008CC58);
            c.V0 = 4;
        }

        // Each test reloads V0 with the next index to compare, so at most one branch runs. Indexes
        // 4, 5 and 6 pass A0 = 0, 1 and 2 to 0x8008CC58.
        if (c.S1 != c.V0)
        {
            c.V0 = 5;
        }
        else
        {
            c.V0 = 5;
            c.A0 = 0;
            c.A1 = c.S2 < 1 ? 1u : 0u;
            c.RA = 0x8008C19C;
            Dispatcher.Call(c, m, 0x8008CC58);
            c.V0 = 5;
        }

        if (c.S1 != c.V0)
        {
            c.V0 = 6;
        }
        else
        {
            c.V0 = 6;
            c.A0 = 1;
            c.A1 = c.S2 < 1 ? 1u : 0u;
            c.RA = 0x8008C1B4;
            Dispatcher.Call(c, m, 0x8008CC58);
            c.V0 = 6;
        }

        if (c.S1 != c.V0)
        {
            c.A0 = 2;
        }
        else
        {
            c.A0 = 2;
            c.A1 = c.S2 < 1 ? 1u : 0u;
            c.RA = 0x8008C1C8;
            Dispatcher.Call(c, m, 0x8008CC58);
        }

        c.V0 = 0x800B0000;
        c.V0 = m.ReadU32(c.V0 - 0x73F4);
        m.WriteU16(c.V0, (ushort)c.S3);
        c.V0 = c.S4;
        c.RA = m.ReadU32(c.SP + 0x24);
        c.S4 = m.ReadU32(c.SP + 0x20);
        c.S3 = m.ReadU32(c.SP + 0x1C);
        c.S2 = m.ReadU32(c.SP + 0x18);
        c.S1 = m.ReadU32(c.SP + 0x14);
        c.S0 = m.ReadU32(c.SP + 0x10);
        c.SP += 0x28;
    }


    /// <summary>
    /// Exit taken when the flag at 0x800A7B7C is 0. It returns the old handler from S4 and pops
    /// INTR_OBJ_43C's frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8008C1D8(CpuContext c, IMemory m) // 0x8008C1D8
    {
        c.V0 = c.S4;
        c.RA = m.ReadU32(c.SP + 0x24);
        c.S4 = m.ReadU32(c.SP + 0x20);
        c.S3 = m.ReadU32(c.SP + 0x1C);
        c.S2 = m.ReadU32(c.SP + 0x18);
        c.S1 = m.ReadU32(c.SP + 0x14);
        c.S0 = m.ReadU32(c.SP + 0x10);
        c.SP += 0x28;
    }


    /// <summary>
    /// Exit for an unchanged handler. V0 already holds the old entry, so it only restores registers
    /// and pops the 0x28-byte frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8008C1DC(CpuContext c, IMemory m) // 0x8008C1DC
    {
        c.RA = m.ReadU32(c.SP + 0x24);
        c.S4 = m.ReadU32(c.SP + 0x20);
        c.S3 = m.ReadU32(c.SP + 0x1C);
        c.S2 = m.ReadU32(c.SP + 0x18);
        c.S1 = m.ReadU32(c.SP + 0x14);
        c.S0 = m.ReadU32(c.SP + 0x10);
        c.SP += 0x28;
    }


    /// <summary>
    /// Acts only when the flag at 0x800A7B7C is set. After calling 0x8008C918, it saves the
    /// halfword behind 0x800A8C0C to 0x800A7BAE and the word behind 0x800A8C10 to 0x800A7BB0. It
    /// then zeroes that halfword, copies its read-back value through 0x800A8C08 and ANDs the word
    /// with 0x77777777. Finally it calls 0x8008CCB8, clears the flag and returns 0x800A7B7C, or
    /// returns 0 if the flag was already clear.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void INTR_OBJ_584(CpuContext c, IMemory m)
    {
        c.SP -= 0x18;
        m.WriteU32(c.SP + 0x10, c.S0);
        c.S0 = 0x800A0000;
        c.S0 += 0x7B7C;
        m.WriteU32(c.SP + 0x14, c.RA);
        c.V0 = m.ReadU16(c.S0);
        if (c.V0 == 0)
        {
            c.V0 = 0;
        }
        else
        {
            c.V0 = 0;
            c.RA = 0x8008C228;
            Dispatcher.Call(c, m, 0x8008C918);
            c.V0 = 0x800B0000;
            c.V0 = m.ReadU32(c.V0 - 0x73F4);
            c.A0 = 0x800B0000;
            c.A0 = m.ReadU32(c.A0 - 0x73F0);
            c.V1 = m.ReadU16(c.V0);
            m.WriteU16(c.S0 + 0x32, (ushort)c.V1);
            c.V1 = m.ReadU32(c.A0);
            c.A0 = 0x800B0000;
            c.A0 = m.ReadU32(c.A0 - 0x73F8);
            m.WriteU32(c.S0 + 0x34, c.V1);
            m.WriteU16(c.V0, 0);
            c.V0 = m.ReadU16(c.V0);
            m.WriteU16(c.A0, (ushort)c.V0);
            c.A0 = 0x800B0000;
            c.A0 = m.ReadU32(c.A0 - 0x73F0);
            c.V1 = 0x77770000;
            c.V0 = m.ReadU32(c.A0);
            c.V1 |= 0x7777;
            c.V0 &= c.V1;
            m.WriteU32(c.A0, c.V0);
            c.RA = 0x8008C284;
            Dispatcher.Call(c, m, 0x8008CCB8);
            c.V0 = c.S0;
            m.WriteU16(c.V0, 0);
        }
        c.RA = m.ReadU32(c.SP + 0x14);
        c.S0 = m.ReadU32(c.SP + 0x10);
        c.SP += 0x18;
    }

    /// <summary>
    /// Counterpart of INTR_OBJ_584, acting only while the flag is 0. It calls 0x8008CC78 with
    /// 0x800A7BB4 and sets the flag. It writes the values saved at 0x800A7BAE and 0x800A7BB0 back
    /// through 0x800A8C0C and 0x800A8C10, calls 0x8008C948 and returns 0x800A7B7C. With the flag
    /// set, it returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void INTR_OBJ_624(CpuContext c, IMemory m)
    {
        c.SP -= 0x18;
        m.WriteU32(c.SP + 0x10, c.S0);
        c.S0 = 0x800A0000;
        c.S0 += 0x7B7C;
        m.WriteU32(c.SP + 0x14, c.RA);
        c.V0 = m.ReadU16(c.S0);
        if (c.V0 == 0)
        {
            c.A0 = c.S0 + 0x38;
            c.RA = 0x8008C2C8;
            Dispatcher.Call(c, m, 0x8008CC78);
            c.A0 = 0x800B0000;
            c.A0 = m.ReadU32(c.A0 - 0x73F4);
            c.V1 = m.ReadU16(c.S0 + 0x32);
            c.V0 = 1;
            m.WriteU16(c.S0, (ushort)c.V0);
            m.WriteU16(c.A0, (ushort)c.V1);
            c.V1 = 0x800B0000;
            c.V1 = m.ReadU32(c.V1 - 0x73F0);
            c.V0 = m.ReadU32(c.S0 + 0x34);
            m.WriteU32(c.V1, c.V0);
            c.RA = 0x8008C2F8;
            Dispatcher.Call(c, m, 0x8008C948);
            c.V0 = c.S0;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x8008C304);
            return;
        }

        c.V0 = 0;
        INTR_OBJ_68C(c, m);
    }

    /// <summary>
    /// Pops INTR_OBJ_624's 0x18-byte frame; the same tail is reached at 0x8008C304.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void INTR_OBJ_68C(CpuContext c, IMemory m)
    {
        c.RA = m.ReadU32(c.SP + 0x14);
        c.S0 = m.ReadU32(c.SP + 0x10);
        c.SP += 0x18;
    }

    /// <summary>
    /// Zeroes A1 consecutive words starting at A0. V0 counts down from A1 - 1, and the loop stops
    /// when it wraps to 0xFFFFFFFF, so A1 = 3 writes three words and leaves A0 advanced by 12. A1 =
    /// 0 writes nothing and leaves V0 = 0xFFFFFFFF.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8008C314(CpuContext c, IMemory m)
    {
        if (c.A1 == 0)
        {
            c.V0 = c.A1 - 1;
            return;
        }
        c.V0 = c.A1 - 1;
        c.V1 = 0xFFFFFFFF;
        while (true)
        {
            m.WriteU32(c.A0, 0);
            c.V0 = c.V0 - 1;
            if (c.V0 == c.V1)
            {
                break;
            }
            c.A0 = c.A0 + 4;
            Irq.Poll(c, m);
        }
        c.A0 = c.A0 + 4;
    }

    /// <summary>
    /// Passes the context and memory straight to LibEtc.VSync.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void VSync(CpuContext c, IMemory m)
    {
        LibEtc.VSync(c, m);
    }

    /// <summary>
    /// Restores RA, S1 and S0 from offsets 0x20, 0x1C and 0x18 and pops a 0x28-byte frame it did
    /// not push.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void VSYNC_OBJ_164(CpuContext c, IMemory m)
    {
        c.RA = m.ReadU32(c.SP + 0x20);
        c.S1 = m.ReadU32(c.SP + 0x1C);
        c.S0 = m.ReadU32(c.SP + 0x18);
        c.SP += 0x28;
    }

    /// <summary>
    /// Waits until the tick counter at 0x800A8C64 reaches A0, using a signed compare. The allowance
    /// A1 &lt;&lt; 15 is kept in the stack slot at SP + 0x10 and decremented through memory on
    /// every pass. If it wraps to 0xFFFFFFFF first, the method calls 0x8008E00C with 0x80090F34,
    /// then 0x8008C998(0) and 0x8008CC58(3, 0), before leaving.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void VSYNC_OBJ_178(CpuContext c, IMemory m)
    {
        c.SP -= 0x20;
        // Example: A1 = 1 gives 0x8000, so the wait gives up on the 32769th decrement. A1 = 0
        // times out on the first pass if the counter is still short.
        c.A1 = c.A1 << 15;
        m.WriteU32(c.SP + 0x10, c.A1);
        c.V0 = 0x800B0000;
        c.V0 = m.ReadU32(c.V0 - 0x739C);
        // A counter already at or past A0 leaves at once through 0x8008C538, without touching the
        // allowance.
        c.V0 = (int)c.V0 < (int)c.A0 ? 1u : 0u;
        if (c.V0 == 0)
        {
            m.WriteU32(c.SP + 0x18, c.RA);
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x8008C538);
            return;
        }

        m.WriteU32(c.SP + 0x18, c.RA);
        c.V1 = 0xFFFFFFFF;
        while (true)
        {
            c.V0 = m.ReadU32(c.SP + 0x10);
            c.V0 = c.V0 - 1;
            m.WriteU32(c.SP + 0x10, c.V0);
            c.V0 = m.ReadU32(c.SP + 0x10);
            if (c.V0 == c.V1)
            {
                c.A0 = 0x80090000;
                c.A0 += 0xF34;
                c.RA = 0x8008C504;
                Dispatcher.Call(c, m, 0x8008E00C);
                c.A0 = 0;
                c.RA = 0x8008C50C;
                Dispatcher.Call(c, m, 0x8008C998);
                c.A0 = 3;
                c.A1 = 0;
                c.RA = 0x8008C518;
                Dispatcher.Call(c, m, 0x8008CC58);
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x8008C538);
                return;
            }
            c.V0 = 0x800B0000;
            c.V0 = m.ReadU32(c.V0 - 0x739C);
            c.V0 = (int)c.V0 < (int)c.A0 ? 1u : 0u;
            if (c.V0 == 0)
            {
                break;
            }
            Irq.Poll(c, m);
        }
        VSYNC_OBJ_200(c, m);
    }

    /// <summary>
    /// Pops VSYNC_OBJ_178's 0x20-byte frame, reloading RA from SP + 0x18.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void VSYNC_OBJ_200(CpuContext c, IMemory m)
    {
        c.RA = m.ReadU32(c.SP + 0x18);
        c.SP += 0x20;
    }

    /// <summary>
    /// Writes 0x100 through the pointer stored at 0x800A8C68 and zeroes the tick counter at
    /// 0x800A8C64. It then calls 0x8008C638 with the table address 0x800A8C44 and A1 = 8, and
    /// passes 0x8008C5A0 with A0 = 0 to 0x8008BCA8. V0 returns 0x8008C60C.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void startIntrVSync(CpuContext c, IMemory m)
    {
        c.SP -= 0x18;
        c.A0 = 0x800B0000;
        c.A0 -= 0x73BC;
        c.V1 = 0x800B0000;
        c.V1 = m.ReadU32(c.V1 - 0x7398);
        c.V0 = 0x100;
        m.WriteU32(c.SP + 0x10, c.RA);
        m.WriteU32(c.V1, c.V0);
        c.At = 0x800B0000;
        m.WriteU32(c.At - 0x739C, 0);
        c.A1 = 8;
        c.RA = 0x8008C578;
        Dispatcher.Call(c, m, 0x8008C638);
        c.A1 = 0x80090000;
        c.A1 -= 0x3A60;
        c.A0 = 0;
        c.RA = 0x8008C588;
        Dispatcher.Call(c, m, 0x8008BCA8);
        c.V0 = 0x80090000;
        c.V0 -= 0x39F4;
        c.RA = m.ReadU32(c.SP + 0x10);
        c.SP += 0x18;
    }

    /// <summary>
    /// Increments the tick counter at 0x800A8C64 that VSYNC_OBJ_178 polls, then calls each non-null
    /// entry of the 8 words at 0x800A8C44 in slot order 0 to 7. The counter is bumped before any
    /// handler runs, so handlers see the new value.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void INTR_VB_OBJ_58(CpuContext c, IMemory m)
    {
        c.V0 = 0x800B0000;
        c.V0 = m.ReadU32(c.V0 - 0x739C);
        c.SP -= 0x20;
        m.WriteU32(c.SP + 0x14, c.S1);
        c.S1 = 0;
        m.WriteU32(c.SP + 0x10, c.S0);
        c.S0 = 0x800B0000;
        c.S0 -= 0x73BC;
        m.WriteU32(c.SP + 0x18, c.RA);
        c.V0 = c.V0 + 1;
        c.At = 0x800B0000;
        m.WriteU32(c.At - 0x739C, c.V0);
        while (true)
        {
            c.V0 = m.ReadU32(c.S0 + 0x0);
            if (c.V0 != 0)
            {
                c.RA = 0x8008C5E8;
                Dispatcher.Call(c, m, c.V0);
            }
            c.S1 = c.S1 + 0x1;
            c.V0 = (int)c.S1 < 8 ? 1u : 0u;
            if (c.V0 == 0)
            {
                break;
            }
            c.S0 = c.S0 + 0x4;
            Irq.Poll(c, m);
        }
        c.S0 = c.S0 + 0x4;
        c.RA = m.ReadU32(c.SP + 0x18);
        c.S1 = m.ReadU32(c.SP + 0x14);
        c.S0 = m.ReadU32(c.SP + 0x10);
        c.SP += 0x20;
    }

    /// <summary>
    /// Stores A1 into slot A0 of the 8-entry table at 0x800A8C44 only when it differs from the
    /// current entry. V0 keeps the entry read before the store, so the caller gets the previous
    /// handler. For example, A0 = 3 addresses 0x800A8C50.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void INTR_VB_OBJ_C4(CpuContext c, IMemory m)
    {
        c.V0 = 0x800B0000;
        c.V0 -= 0x73BC;
        c.A0 = c.A0 << 2;
        c.A0 = c.A0 + c.V0;
        c.V0 = m.ReadU32(c.A0);
        if (c.A1 != c.V0)
        {
            m.WriteU32(c.A0, c.A1);
        }
    }
}
