/*
 * Keeps a two-slot selection on an object whose first word points at a table of 16-byte entries,
 * each with a signed low bound at +2 and high bound at +4. gt2_main_race_func38 fills the object
 * from an 8-byte record and marks both slots empty. gt2_main_race_func37 then picks entries for a
 * value of at least 200 and re-issues sub-object calls for slots whose pick changed, while func39
 * and func3A run calls on each slot whose flag byte is not negative. gt2_main_task0b210201 rebases
 * the pointers of a tagged block after it moves, using the same 8-byte record and 16-byte entry
 * layout. The last two methods scan 24 records against the block at 0x1F801C00, and
 * gt2_main_invoke_spu_task calls 0x8007916C only when the word at 0x80092E88 is nonzero.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Takes the object in A0 and must run after gt2_main_race_func38 has set its table pointer,
    /// count and slots. It searches the table for the halfword at +8, stores the result as new
    /// picks, lines the picks up with the slots that already hold them, then per slot either
    /// refreshes, stops or restarts the slot's sub-object through dispatched calls.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func37(CpuContext c, IMemory m)
    {
        // The 0x40-byte frame saves callee registers at 0x20..0x38 and leaves 0x10..0x1F free for
        // the parameter block passed to 0x8007A59C further down.
        c.SP -= 0x40u;
        m.WriteU32(c.SP + 0x2Cu, c.S3);
        c.S3 = c.A0;
        m.WriteU32(c.SP + 0x38u, c.RA);
        m.WriteU32(c.SP + 0x34u, c.S5);
        m.WriteU32(c.SP + 0x30u, c.S4);
        m.WriteU32(c.SP + 0x28u, c.S2);
        m.WriteU32(c.SP + 0x24u, c.S1);
        m.WriteU32(c.SP + 0x20u, c.S0);
        c.S4 = (uint)m.ReadU16(c.S3 + 0x08u);
        // The halfword at +8 is raised to a floor of 200 and kept in S4 for the whole method: 150
        // becomes 200 and 350 stays 350. The compare is signed, but a zero-extended halfword is
        // never negative.
        c.V0 = ((int)c.S4 < 200) ? 1u : 0;
        if (c.V0 == 0)
        {
            c.A0 = 0u;
        }
        else
        {
            c.A0 = 0u;
            c.S4 = 200u;
        }
        // The count byte at +4 and the table pointer at +0 drive the search. With a zero count the
        // search is skipped, and slots +0x11 and +0x1D keep their previous picks.
        c.V0 = (uint)m.ReadU8(c.S3 + 0x04u);
        c.V1 = m.ReadU32(c.S3);
        if (c.V0 == 0)
        {
            c.S2 = c.A0;
        }
        else
        {
            c.S2 = c.A0;
            // A2 stays 0xFFFFFFFF through the loop, so a hit inside one entry's range stores 0xFF
            // (-1, empty) as the second slot's pick.
            c.A2 = 0xFFFFFFFFu;
            c.A1 = c.V0;
            bool matched = false;
            // Walks the entries 16 bytes apart, with A0 trailing as the previous entry. The first
            // entry whose bounds contain S4 goes alone into +0x11. Failing that, a value above the
            // previous high bound and below the current low bound picks both neighbours. Example
            // with [200,400], [600,800] and S4 = 500: entry 0 misses, then 400 < 500 < 600, so
            // +0x11 = 0 and +0x1D = 1.
            while (true)
            {
                c.V0 = (uint)((short)m.ReadU16(c.V1 + 0x2u));
                c.V0 = ((int)c.S4 < (int)c.V0) ? 1u : 0;
                if (c.V0 == 0)
                {
                    c.V0 = (uint)((short)m.ReadU16(c.V1 + 0x4u));
                    c.V0 = ((int)c.V0 < (int)c.S4) ? 1u : 0;
                    if (c.V0 == 0)
                    {
                        m.WriteU8(c.S3 + 0x11u, (byte)c.S2);
                        m.WriteU8(c.S3 + 0x1Du, (byte)c.A2);
                        matched = true;
                        break;
                    }
                }
                // A0 is zero only before the first entry, so the gap test runs only once a
                // previous entry exists.
                if (c.A0 != 0)
                {
                    c.V0 = (uint)((short)m.ReadU16(c.A0 + 0x4u));
                    c.V0 = ((int)c.V0 < (int)c.S4) ? 1u : 0;
                    if (c.V0 == 0)
                    {
                        c.A0 = c.V1;
                    }
                    else
                    {
                        c.A0 = c.V1;
                        c.V0 = (uint)((short)m.ReadU16(c.V1 + 0x2u));
                        c.V0 = ((int)c.S4 < (int)c.V0) ? 1u : 0;
                        if (c.V0 == 0)
                        {
                            c.V0 = c.S2 - 1;
                        }
                        else
                        {
                            c.V0 = c.S2 - 1;
                            m.WriteU8(c.S3 + 0x11u, (byte)c.V0);
                            m.WriteU8(c.S3 + 0x1Du, (byte)c.S2);
                            matched = true;
                            break;
                        }
                    }
                }
                else
                {
                    c.A0 = c.V1;
                }
                c.S2 += 1u;
                c.V0 = ((int)c.S2 < (int)c.A1) ? 1u : 0;
                // Without any hit the loop ends after count entries and leaves both picks as they
                // were.
                if (c.V0 == 0)
                {
                    break;
                }
                c.V1 += 0x10u;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            if (!matched)
            {
                c.V1 += 0x10u;
            }
        }
        // Each slot spans 12 bytes: slot 0 has its flag at +0x10, new pick at +0x11 and current
        // pick at +0x12, and slot 1 mirrors this at +0x1C..+0x1E. If either new pick equals the
        // other slot's current pick, the new picks are swapped. An entry already held by a slot
        // then stays in that slot, which is then treated as unchanged.
        c.A0 = (uint)((sbyte)m.ReadU8(c.S3 + 0x11u));
        c.V0 = (uint)((sbyte)m.ReadU8(c.S3 + 0x1Eu));
        bool swapSlots = true;
        if (c.A0 != c.V0)
        {
            c.V1 = (uint)((sbyte)m.ReadU8(c.S3 + 0x1Du));
            c.V0 = (uint)((sbyte)m.ReadU8(c.S3 + 0x12u));
            if (c.V1 != c.V0)
            {
                swapSlots = false;
            }
        }
        if (swapSlots)
        {
            c.V0 = m.ReadU8(c.S3 + 0x1Du);
            m.WriteU8(c.S3 + 0x1Du, (byte)c.A0);
            m.WriteU8(c.S3 + 0x11u, (byte)c.V0);
        }
        // S2 is the slot index 0..1 and S1 steps 12 bytes per slot. S3+S5 is the slot's sub-object
        // at object+0x10+12*index, which the dispatched routines receive.
        c.S2 = 0u;
        c.S5 = 16u;
        c.S1 = c.S3;
        while (true)
        {
            c.V1 = (uint)((sbyte)m.ReadU8(c.S1 + 0x11u));
            c.V0 = (uint)((sbyte)m.ReadU8(c.S1 + 0x12u));
            bool updateSlot = true;
            // If the pick is the same as before and the flag is non-negative, the slot is
            // refreshed with A3 = 1 calls rather than restarted, and a negative pick does nothing.
            // With a negative flag the slot falls through to the update path instead.
            if (c.V1 == c.V0)
            {
                c.V0 = (uint)((sbyte)m.ReadU8(c.S1 + 0x10u));
                if ((int)c.V0 >= 0)
                {
                    updateSlot = false;
                    if ((int)c.V1 < 0)
                    {
                        c.A0 = c.S3;
                    }
                    else
                    {
                        c.A0 = c.S3;
                        c.A1 = c.S2;
                        c.A2 = c.S4;
                        c.A3 = 1u;
                        c.RA = 0x80078DDCu;
                        // These two calls take the object, slot index and floored value.
                        // 0x8007A668 then gets the halfword at slot +0x18 and 0x8007A6C8 gets
                        // sub-object+4.
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80078A54u);
                        c.A0 = c.S3;
                        c.A1 = c.S2;
                        c.A2 = c.S4;
                        c.A3 = 1u;
                        c.RA = 0x80078DF0u;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80078B00u);
                        c.A1 = (uint)m.ReadU16(c.S1 + 0x18u);
                        c.S0 = c.S3 + c.S5;
                        c.A0 = c.S0;
                        c.RA = 0x80078E00u;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007A668u);
                        c.A0 = c.S0;
                        c.A1 = c.A0 + 0x4u;
                        c.RA = 0x80078E0Cu;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007A6C8u);
                    }
                }
            }
            else
            {
                // When the pick changed and the flag is not negative, the sub-object first gets
                // the same pair of calls that gt2_main_race_func39 makes for every live slot.
                c.V0 = (uint)((sbyte)m.ReadU8(c.S1 + 0x10u));
                if ((int)c.V0 >= 0)
                {
                    c.S0 = c.S3 + c.S5;
                    c.A0 = c.S0;
                    c.RA = 0x80078E30u;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007A728u);
                    c.A0 = c.S0;
                    c.RA = 0x80078E38u;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007A778u);
                }
            }
            if (updateSlot)
            {
                c.V0 = (uint)((sbyte)m.ReadU8(c.S1 + 0x11u));
                // On the update path only a non-negative pick issues calls; an empty pick (-1) is
                // just copied below.
                if ((int)c.V0 < 0)
                {
                    c.A0 = c.S3;
                }
                else
                {
                    c.A0 = c.S3;
                    c.A1 = c.S2;
                    c.A2 = c.S4;
                    c.A3 = 0u;
                    c.RA = 0x80078E58u;
                    // The same two routines as in the unchanged case, here with A3 = 0.
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80078A54u);
                    c.A0 = c.S3;
                    c.A1 = c.S2;
                    c.A2 = c.S4;
                    c.A3 = 0u;
                    c.RA = 0x80078E6Cu;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80078B00u);
                    c.A1 = 0x30000u;
                    // The pick indexes the 16-byte table, and the entry's word at +0xC shifted
                    // right by 3 is stored at slot +0x1A, truncated to 16 bits. For example,
                    // 0x4000 becomes 0x800.
                    c.V0 = (uint)((sbyte)m.ReadU8(c.S1 + 0x11u));
                    c.V1 = m.ReadU32(c.S3);
                    c.V0 <<= 4;
                    c.V0 += c.V1;
                    c.V0 = m.ReadU32(c.V0 + 0xCu);
                    c.V1 = m.ReadU32(c.S1 + 0x14u);
                    c.V0 >>= 3;
                    m.WriteU16(c.S1 + 0x1Au, (ushort)c.V0);
                    // Builds the block at SP+0x10 for 0x8007A59C. It holds the word from slot
                    // +0x14, halfwords from slot +0x18 and +0x1A, the constant 0x3000F, a zero
                    // halfword, the object's byte at +5 and a final byte of 1.
                    m.WriteU32(c.SP + 0x10u, c.V1);
                    c.V0 = (uint)m.ReadU16(c.S1 + 0x18u);
                    c.A1 = c.A1 | 0xFu;
                    m.WriteU16(c.SP + 0x14u, (ushort)c.V0);
                    c.V0 = (uint)m.ReadU16(c.S1 + 0x1Au);
                    c.A0 = c.S3 + c.S5;
                    m.WriteU32(c.SP + 0x18u, c.A1);
                    c.A1 = c.SP + 0x10u;
                    m.WriteU16(c.SP + 0x16u, (ushort)c.V0);
                    c.V1 = m.ReadU8(c.S3 + 0x05u);
                    c.V0 = 1u;
                    m.WriteU16(c.SP + 0x1Cu, (ushort)0);
                    m.WriteU8(c.SP + 0x1Fu, (byte)c.V0);
                    m.WriteU8(c.SP + 0x1Eu, (byte)c.V1);
                    c.RA = 0x80078ECCu;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007A59Cu);
                }
                // Copying the new pick into the current one makes the next call see this slot as
                // unchanged unless the search moves it again.
                c.V0 = m.ReadU8(c.S1 + 0x11u);
                m.WriteU8(c.S1 + 0x12u, (byte)c.V0);
            }
            c.S5 += 0xCu;
            c.S2 += 1u;
            // Exactly two slots are processed.
            c.V0 = ((int)c.S2 < 2) ? 1u : 0;
            if (c.V0 == 0)
            {
                break;
            }
            c.S1 += 0xCu;
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        }
        c.S1 += 0xCu;
        c.RA = m.ReadU32(c.SP + 0x38u);
        c.S5 = m.ReadU32(c.SP + 0x34u);
        c.S4 = m.ReadU32(c.SP + 0x30u);
        c.S3 = m.ReadU32(c.SP + 0x2Cu);
        c.S2 = m.ReadU32(c.SP + 0x28u);
        c.S1 = m.ReadU32(c.SP + 0x24u);
        c.S0 = m.ReadU32(c.SP + 0x20u);
        c.SP += 0x40u;
    }

    /// <summary>
    /// Initialises the object in A0 from the A2-th 8-byte record of the array at A1+0x18. The
    /// record's first byte becomes the count at +4, its second word the table pointer at +0, and
    /// A3's low byte goes to +5, with fixed halfwords at +6, +0x0A, +0x0C and +0x0E. Example: A2 =
    /// 2 reads the count at A1+0x28 and the pointer at A1+0x2C.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func38(CpuContext c, IMemory m)
    {
        c.T0 = 0u;
        c.A2 <<= 3;
        c.A1 = c.A1 + c.A2;
        m.WriteU8(c.A0 + 0x05u, (byte)c.A3);
        c.V0 = m.ReadU8(c.A1 + 0x18u);
        c.T1 = 0xFFFFFFFFu;
        m.WriteU8(c.A0 + 0x04u, (byte)c.V0);
        c.V1 = m.ReadU32(c.A1 + 0x1Cu);
        c.V0 = 4096u;
        m.WriteU16(c.A0 + 0x0Au, (ushort)c.V0);
        c.V0 = 16383u;
        m.WriteU16(c.A0 + 0x0Cu, (ushort)c.V0);
        m.WriteU16(c.A0 + 0x0Eu, (ushort)c.V0);
        c.V0 = 0x4000u;
        m.WriteU16(c.A0 + 0x06u, (ushort)c.V0);
        m.WriteU32(c.A0 + 0x00u, c.V1);
        // Two passes 12 bytes apart set the flag, new pick and current pick of both slots to 0xFF
        // (-1). gt2_main_race_func37 then treats both slots as empty, and func39 and func3A skip
        // them.
        while (true)
        {
            m.WriteU8(c.A0 + 0x10u, (byte)c.T1);
            m.WriteU8(c.A0 + 0x11u, (byte)c.T1);
            m.WriteU8(c.A0 + 0x12u, (byte)c.T1);
            c.T0 += 1u;
            c.V0 = ((int)c.T0 < 2) ? 1u : 0;
            if (c.V0 == 0)
            {
                break;
            }
            c.A0 += 0xCu;
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        }
        c.A0 += 0xCu;
    }

    /// <summary>
    /// For each of the two slots whose flag byte is not negative, calls 0x8007A728 and then
    /// 0x8007A778 on the sub-object at object+0x10+12*index. This is the same pair
    /// gt2_main_race_func37 issues before restarting a changed slot.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func39(CpuContext c, IMemory m)
    {
        c.SP -= 0x28u;
        m.WriteU32(c.SP + 0x20u, c.S4);
        c.S4 = c.A0;
        m.WriteU32(c.SP + 0x1Cu, c.S3);
        c.S3 = 0u;
        m.WriteU32(c.SP + 0x18u, c.S2);
        // S2 holds the sub-object offset: 16 for slot 0, 28 for slot 1.
        c.S2 = 16u;
        m.WriteU32(c.SP + 0x14u, c.S1);
        c.S1 = c.S4;
        m.WriteU32(c.SP + 0x24u, c.RA);
        m.WriteU32(c.SP + 0x10u, c.S0);
        while (true)
        {
            c.V0 = (uint)((sbyte)m.ReadU8(c.S1 + 0x10u));
            if ((int)c.V0 >= 0)
            {
                c.S0 = c.S4 + c.S2;
                c.A0 = c.S0;
                c.RA = 0x80078FBCu;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007A728u);
                c.A0 = c.S0;
                c.RA = 0x80078FC4u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007A778u);
            }
            c.S2 += 0xCu;
            c.S3 += 1u;
            c.V0 = ((int)c.S3 < 2) ? 1u : 0;
            if (c.V0 == 0)
            {
                break;
            }
            c.S1 += 0xCu;
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        }
        c.S1 += 0xCu;
        c.RA = m.ReadU32(c.SP + 0x24u);
        c.S4 = m.ReadU32(c.SP + 0x20u);
        c.S3 = m.ReadU32(c.SP + 0x1Cu);
        c.S2 = m.ReadU32(c.SP + 0x18u);
        c.S1 = m.ReadU32(c.SP + 0x14u);
        c.S0 = m.ReadU32(c.SP + 0x10u);
        c.SP += 0x28u;
    }

    /// <summary>
    /// Stores A1's low byte at object+5, where gt2_main_race_func37 later copies it into its
    /// parameter block. It then passes that byte with each live slot's sub-object to 0x8007A614,
    /// while slots with a negative flag only get the stored byte.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func3A(CpuContext c, IMemory m)
    {
        c.SP -= 0x28u;
        m.WriteU32(c.SP + 0x1Cu, c.S3);
        c.S3 = c.A0;
        m.WriteU32(c.SP + 0x20u, c.S4);
        c.S4 = c.A1;
        m.WriteU32(c.SP + 0x18u, c.S2);
        c.S2 = 0u;
        m.WriteU32(c.SP + 0x14u, c.S1);
        c.S1 = 16u;
        m.WriteU32(c.SP + 0x10u, c.S0);
        c.S0 = c.S3;
        m.WriteU32(c.SP + 0x24u, c.RA);
        m.WriteU8(c.S3 + 0x05u, (byte)c.A1);
        while (true)
        {
            c.V0 = (uint)((sbyte)m.ReadU8(c.S0 + 0x10u));
            if ((int)c.V0 < 0)
            {
                c.A0 = c.S3 + c.S1;
            }
            else
            {
                c.A0 = c.S3 + c.S1;
                c.A1 = c.S4 & 0xFFu;
                c.RA = 0x80079044u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007A614u);
            }
            c.S1 += 0xCu;
            c.S2 += 1u;
            c.V0 = ((int)c.S2 < 2) ? 1u : 0;
            if (c.V0 == 0)
            {
                break;
            }
            c.S0 += 0xCu;
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        }
        c.S0 += 0xCu;
        c.RA = m.ReadU32(c.SP + 0x24u);
        c.S4 = m.ReadU32(c.SP + 0x20u);
        c.S3 = m.ReadU32(c.SP + 0x1Cu);
        c.S2 = m.ReadU32(c.SP + 0x18u);
        c.S1 = m.ReadU32(c.SP + 0x14u);
        c.S0 = m.ReadU32(c.SP + 0x10u);
        c.SP += 0x28u;
    }

    /// <summary>
    /// Relocates a tagged block in place. It returns V0 = 0 when the first word is not 0x4E474E45;
    /// otherwise it returns the block address. The block keeps its last own address at +4 and a
    /// second base at +0xC. The differences from A0 and from A1 are added to the stored pointers,
    /// so a repeat call with the same arguments adds 0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_main_task0b210201(CpuContext c, IMemory m)
    {
        c.V1 = 0x4E470000u;
        c.V0 = m.ReadU32(c.A0);
        c.V1 = c.V1 | 0x4E45u;
        if (c.V0 == c.V1)
        {
            c.T0 = 0u;
        }
        else
        {
            c.T0 = 0u;
            c.V0 = 0u;
            return;
        }
        c.V1 = m.ReadU32(c.A0 + 0x4u);
        c.V0 = m.ReadU32(c.A0 + 0x14u);
        c.A2 = c.A0;
        m.WriteU32(c.A0 + 0x4u, c.A0);
        // The delta is computed in unsigned arithmetic, so a block moved to a lower address wraps
        // and still rebases correctly. For example, old 0x80100000 and new 0x80120000 give
        // 0x20000, turning 0x80100400 into 0x80120400.
        c.V1 = c.A0 - c.V1;
        c.V0 = c.V0 + c.V1;
        // The word at +0x14 is always rebased, even when zero.
        m.WriteU32(c.A0 + 0x14u, c.V0);
        // Two 8-byte records at +0x18 each hold a count word and a table pointer at +0x1C. A null
        // pointer stays null rather than becoming the delta.
        while (true)
        {
            c.V0 = m.ReadU32(c.A2 + 0x1Cu);
            if (c.V0 == 0)
            {
                c.V0 = c.V0 + c.V1;
            }
            else
            {
                c.V0 = c.V0 + c.V1;
                m.WriteU32(c.A2 + 0x1Cu, c.V0);
            }
            c.T0 = c.T0 + 1u;
            c.V0 = ((int)c.T0 < 2) ? 1u : 0;
            if (c.V0 == 0)
            {
                break;
            }
            c.A2 = c.A2 + 0x8u;
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        }
        c.A2 = c.A2 + 0x8u;
        // A zero A1 skips the second rebasing and leaves +0xC unchanged.
        if (c.A1 == 0)
        {
            c.T0 = 0u;
        }
        else
        {
            c.T0 = 0u;
            c.V0 = m.ReadU32(c.A0 + 0xCu);
            c.A3 = c.A0;
            m.WriteU32(c.A0 + 0xCu, c.A1);
            c.A1 = c.A1 - c.V0;
            // This runs after the first pass, so it walks the tables through their already rebased
            // pointers. It adds the second delta to the word at +0xC of each 16-byte entry, which
            // is the word gt2_main_race_func37 shifts into slot +0x1A. The count is re-read every
            // step and compared unsigned, and a zero count touches nothing.
            while (true)
            {
                c.V0 = m.ReadU32(c.A3 + 0x18u);
                c.V1 = m.ReadU32(c.A3 + 0x1Cu);
                if (c.V0 == 0)
                {
                    c.A2 = 0u;
                }
                else
                {
                    c.A2 = 0u;
                    c.T1 = c.A3;
                    c.V1 = c.V1 + 0xCu;
                    while (true)
                    {
                        c.V0 = m.ReadU32(c.V1);
                        c.A2 = c.A2 + 1u;
                        c.V0 = c.V0 + c.A1;
                        m.WriteU32(c.V1, c.V0);
                        c.V0 = m.ReadU32(c.T1 + 0x18u);
                        c.V0 = (c.A2 < c.V0) ? 1u : 0;
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        c.V1 = c.V1 + 0x10u;
                        RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                    }
                    c.V1 = c.V1 + 0x10u;
                }
                c.T0 = c.T0 + 1u;
                c.V0 = ((int)c.T0 < 2) ? 1u : 0;
                if (c.V0 == 0)
                {
                    break;
                }
                c.A3 = c.A3 + 0x8u;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            c.A3 = c.A3 + 0x8u;
        }
        c.V0 = c.A0;
    }

    /// <summary>
    /// Calls 0x8007916C only when the word at 0x80092E88 (0x80090000 + 11912) is nonzero; RA is
    /// saved in a 0x18-byte frame either way.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_main_invoke_spu_task(CpuContext c, IMemory m)
    {
        c.V0 = 0x80090000u;
        c.V0 = m.ReadU32(c.V0 + 11912u);
        c.SP -= 0x18u;
        if (c.V0 == 0)
        {
            m.WriteU32(c.SP + 0x10u, c.RA);
        }
        else
        {
            m.WriteU32(c.SP + 0x10u, c.RA);
            c.RA = 0x8007915Cu;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8007916Cu);
        }
        c.RA = m.ReadU32(c.SP + 0x10u);
        c.SP += 0x18u;
    }

    /// <summary>
    /// Makes one pass over 24 records of 0x28 bytes from 0x801EFE68, pairing record i with bit
    /// 1&lt;&lt;i and with the 16-byte block at 0x1F801C00 + 0x10*i. Flag bytes are cleared as they
    /// are consumed and collected into masks. T0 is written at 0x1F801D8C and cleared in the word
    /// at 0x80092E84, T2 selects records whose halfwords are copied out, and T3 is written at
    /// 0x1F801D88 and set in that same word.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_main_task2001_spu_task(CpuContext c, IMemory m)
    {
        c.T2 = 0u;
        c.T0 = c.T2;
        c.T3 = c.T2;
        c.V0 = 0x801F0000u;
        c.T5 = c.V0 - 0x1A0u;
        c.A2 = c.T5 + 8u;
        c.A1 = 1u;
        c.A3 = c.T2;
        c.T8 = 2u;
        c.T4 = c.A1;
        c.T7 = c.A1;
        c.T6 = 0xFFFFFFFFu;
        // A0 sits 0x20 bytes into the current record, while A2 is its start. So A0-31 is record
        // +1, A0-30 is +2, A0-28 is +4, A0-27 is +5, A0-26 is +6, A0-25 is +7, A0-12 is +0x14,
        // A0-8 is +0x18 and A0-4 is +0x1C.
        c.A0 = c.T5 + 40u;
        c.T1 = 0x1F800000u;
        c.V1 = 0x80090000u;
        c.V0 = m.ReadU32(c.V1 + 11904u);
        c.T1 = c.T1 | 0x1C00u;
        c.V0 = c.V0 + c.A1;
        // The word at 0x80092E80 counts calls.
        m.WriteU32(c.V1 + 11904u, c.V0);
        while (true)
        {
            c.V0 = m.ReadU8(c.A0 - 28u);
            // Records whose byte +4 equals 2 skip all flag handling but still get the counter step
            // below.
            if (c.V0 != c.T8)
            {
                c.V0 = m.ReadU8(c.A0 - 31u);
                if (c.V0 != 0)
                {
                    c.V0 = m.ReadU8(c.A0 - 26u);
                    if (c.V0 == 0)
                    {
                        c.V0 = m.ReadU16(c.T1 + 12u);
                        // With byte +1 set and +6 clear, keyOff holds when the block's halfword at
                        // +0xC is zero or the word at +0x1C is below the word at +0x20 (unsigned).
                        // It then clears +1 and sets +7. If byte +0 is 1, it also writes 0xFF
                        // through a non-null pointer at +0x14 and clears that pointer and byte +0.
                        bool keyOff = true;
                        if (c.V0 != 0)
                        {
                            c.V1 = m.ReadU32(c.A0);
                            c.V0 = m.ReadU32(c.A0 - 4u);
                            c.V0 = (c.V0 < c.V1) ? 1u : 0;
                            keyOff = c.V0 != 0;
                        }
                        if (keyOff)
                        {
                            m.WriteU8(c.A0 - 31u, (byte)0);
                            m.WriteU8(c.A0 - 25u, (byte)c.T4);
                            c.V0 = m.ReadU8(c.A2);
                            if (c.V0 == c.T7)
                            {
                                c.V0 = m.ReadU32(c.A0 - 12u);
                                if (c.V0 != 0)
                                {
                                    m.WriteU8(c.V0, (byte)c.T6);
                                }
                                m.WriteU32(c.A0 - 12u, 0u);
                                m.WriteU8(c.A2, (byte)0);
                            }
                        }
                    }
                }
                // Byte +7 is consumed here: a set byte +2 adds the bit to T0 and is cleared.
                c.V0 = m.ReadU8(c.A0 - 25u);
                if (c.V0 != 0)
                {
                    c.V0 = m.ReadU8(c.A0 - 30u);
                    if (c.V0 != 0)
                    {
                        c.T0 = c.T0 | c.A1;
                        m.WriteU8(c.A0 - 30u, (byte)0);
                    }
                    m.WriteU8(c.A0 - 25u, (byte)0);
                }
                c.V0 = m.ReadU8(c.A0 - 27u);
                if (c.V0 != 0)
                {
                    c.T2 = c.T2 | c.A1;
                }
                // Byte +6 sets the bit in T3, and also in T0 if +2 was set, then sets +1 and +2
                // and clears +6. Because T0 is applied to the word at 0x80092E84 before T3, such a
                // record ends with its bit set there.
                c.V0 = m.ReadU8(c.A0 - 26u);
                if (c.V0 != 0)
                {
                    c.V0 = m.ReadU8(c.A0 - 30u);
                    if (c.V0 != 0)
                    {
                        c.T0 = c.T0 | c.A1;
                    }
                    c.T3 = c.T3 | c.A1;
                    m.WriteU8(c.A0 - 30u, (byte)c.T4);
                    m.WriteU8(c.A0 - 31u, (byte)c.T4);
                    m.WriteU8(c.A0 - 26u, (byte)0);
                }
            }
            // While byte +1 is set, the word at +0x18 counts passes, and a nonzero +0x1C makes
            // +0x20 grow by the block's halfword at +4. This is the same +0x20 that the keyOff
            // test compares with +0x1C.
            c.V0 = m.ReadU8(c.A0 - 31u);
            if (c.V0 != 0)
            {
                c.V0 = m.ReadU32(c.A0 - 8u);
                c.V1 = m.ReadU32(c.A0 - 4u);
                c.V0 = c.V0 + 1u;
                if (c.V1 == 0)
                {
                    m.WriteU32(c.A0 - 8u, c.V0);
                }
                else
                {
                    m.WriteU32(c.A0 - 8u, c.V0);
                    c.V1 = m.ReadU16(c.T1 + 4u);
                    c.V0 = m.ReadU32(c.A0);
                    c.V0 = c.V0 + c.V1;
                    m.WriteU32(c.A0, c.V0);
                }
            }
            c.T1 = c.T1 + 0x10u;
            c.A3 = c.A3 + 1u;
            c.A0 = c.A0 + 0x28u;
            c.A2 = c.A2 + 0x28u;
            c.V0 = ((int)c.A3 < 24) ? 1u : 0;
            if (c.V0 == 0)
            {
                break;
            }
            // A1 doubles each step, reaching 1<<23 on the last record.
            c.A1 = c.A1 << 1;
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        }
        c.A1 = c.A1 << 1;
        if (c.T0 == 0)
        {
            c.V1 = 0x1F800000u;
        }
        else
        {
            c.V1 = 0x1F800000u;
            c.V1 = c.V1 | 0x1C00u;
            // Each 32-bit mask is written as two halfwords, low half first and high half at the
            // next address.
            c.V0 = c.T0 >> 16;
            c.A0 = 0x80090000u;
            m.WriteU16(c.V1 + 398u, (ushort)c.V0);
            c.V0 = m.ReadU32(c.A0 + 11908u);
            m.WriteU16(c.V1 + 396u, (ushort)c.T0);
            c.V1 = ~(0u | c.T0);
            c.V0 = c.V0 & c.V1;
            m.WriteU32(c.A0 + 11908u, c.V0);
        }
        c.A3 = 0x1F800000u;
        if (c.T2 == 0)
        {
            c.A3 = c.A3 | 0x1C00u;
        }
        else
        {
            // A1 starts at record +0xE, A2 at block +6 and A3 at block +0. Byte A1-9 is record +5,
            // the flag whose nonzero value put the record into T2.
            c.A3 = c.A3 | 0x1C00u;
            c.A1 = c.T5 + 22u;
            c.A2 = 0x1F800000u;
            c.A2 = c.A2 | 0x1C06u;
            while (true)
            {
                // T2 shifts right each step, so the walk stops after the highest set bit. For
                // example, T2 = 0b101 handles records 0 and 2 and ends after three steps.
                c.V0 = c.T2 & 1;
                if (c.V0 != 0)
                {
                    // Flag bit 0x1 copies record +0xC to block +4. Bit 0x2 copies record +8 and
                    // +0xA, masked to 15 bits, to block +0 and +2. Bit 0x4 copies record +0xE,
                    // +0x10 and +0x12 to block +6, +8 and +0xA. The flag byte is cleared whatever
                    // its value.
                    c.A0 = m.ReadU8(c.A1 - 9u);
                    c.V0 = c.A0 & 1u;
                    if (c.V0 == 0)
                    {
                        m.WriteU8(c.A1 - 9u, (byte)0);
                    }
                    else
                    {
                        m.WriteU8(c.A1 - 9u, (byte)0);
                        c.V0 = m.ReadU16(c.A1 - 2u);
                        m.WriteU16(c.A2 - 2u, (ushort)c.V0);
                    }
                    c.V0 = c.A0 & 2u;
                    if (c.V0 == 0)
                    {
                        c.V0 = c.A0 & 4u;
                    }
                    else
                    {
                        c.V0 = c.A0 & 4u;
                        c.V0 = m.ReadU16(c.A1 - 6u);
                        c.V1 = m.ReadU16(c.A1 - 4u);
                        c.V0 = c.V0 & 0x7FFFu;
                        c.V1 = c.V1 & 0x7FFFu;
                        m.WriteU16(c.A3, (ushort)c.V0);
                        m.WriteU16(c.A2 - 4u, (ushort)c.V1);
                        c.V0 = c.A0 & 4u;
                    }
                    if (c.V0 != 0)
                    {
                        c.V0 = m.ReadU16(c.A1 + 2u);
                        c.V1 = m.ReadU16(c.A1 + 4u);
                        c.A0 = m.ReadU16(c.A1);
                        m.WriteU16(c.A2 + 2u, (ushort)c.V0);
                        m.WriteU16(c.A2 + 4u, (ushort)c.V1);
                        m.WriteU16(c.A2, (ushort)c.A0);
                    }
                }
                c.A2 = c.A2 + 0x10u;
                c.A3 = c.A3 + 0x10u;
                c.T2 = c.T2 >> 1;
                if (c.T2 == 0)
                {
                    break;
                }
                c.A1 = c.A1 + 0x28u;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            c.A1 = c.A1 + 0x28u;
        }
        if (c.T3 == 0)
        {
            c.A1 = 0x1F800000u;
        }
        else
        {
            c.A1 = 0x1F800000u;
            c.A1 = c.A1 | 0x1C00u;
            c.A0 = 0x80090000u;
            c.V0 = m.ReadU32(c.A0 + 11908u);
            c.V1 = c.T3 >> 16;
            // T3 is ORed into the word at 0x80092E84 after T0 has been cleared from it above.
            m.WriteU16(c.A1 + 392u, (ushort)c.T3);
            m.WriteU16(c.A1 + 394u, (ushort)c.V1);
            c.V0 = c.V0 | c.T3;
            m.WriteU32(c.A0 + 11908u, c.V0);
        }
        // A zero byte at 0x801EFE62 ends the pass here; otherwise all 24 records are scanned
        // again, with A3 counting from 23 down to -1.
        c.V0 = m.ReadU8(c.T5 + 2u);
        if (c.V0 == 0)
        {
            c.A0 = 0u;
            return;
        }
        c.A0 = 0u;
        c.A2 = c.T5 + 8u;
        c.A1 = 1u;
        c.A3 = 23u;
        while (true)
        {
            // A2+36 is record +0x24; each nonzero byte adds the record's bit to the mask.
            c.V0 = m.ReadU8(c.A2 + 36u);
            if (c.V0 != 0)
            {
                c.A0 = c.A0 | c.A1;
            }
            c.A3 -= 1u;
            c.A2 = c.A2 + 0x28u;
            if ((int)c.A3 < 0)
            {
                break;
            }
            c.A1 = c.A1 << 1;
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        }
        c.A1 = c.A1 << 1;
        c.V1 = 0x1F800000u;
        c.V1 = c.V1 | 0x1C00u;
        c.V0 = c.A0 >> 16;
        // The mask goes to 0x1F801D98 and 0x1F801D9A, and clearing the request byte makes it go
        // out once per request.
        m.WriteU16(c.V1 + 408u, (ushort)c.A0);
        m.WriteU16(c.V1 + 410u, (ushort)c.V0);
        m.WriteU8(c.T5 + 2u, (byte)0);
    }
}
