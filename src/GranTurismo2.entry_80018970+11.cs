/*
 * Builds name-derived lookup records and event setup data, operating on MIPS register state in
 * CpuContext and on emulated memory through IMemory. Dispatcher.Call reaches other routines by
 * address, and Irq.Poll runs on every loop iteration that continues. entry_80018970 and
 * entry_80018A00 split a name into a prefix and a trailing two-character number. entry_80018A84
 * and gt2_ovr5_load_event_data use that number to build numbered variants of a name before looking
 * each one up. entry_80018F6C, entry_80018FA4, entry_80018FF0 and entry_80019028 share a word and
 * two halfwords at 2148204544 + 24192 that form a delayed trigger, while the license and
 * random-course lookups read fixed pointer tables near 2147811328.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Copies the string at A1 into the buffer at A0, leaving off its last two characters, then
    /// writes a zero terminator. The byte count is the value returned by 2148061124 for the source,
    /// minus 2. A result of 5 copies 3 bytes and writes 0 at dest+3. A result of 2 or less writes
    /// only the terminator at dest[0].
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80018970(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 20u, c.S1);
        // The destination and source move into S1 and S0 so they survive the call below, which can
        // overwrite argument registers; the caller's S0 and S1 are spilled first and restored on
        // exit.
        c.S1 = c.A0;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A1;
        m.WriteU32(c.SP + 24u, c.RA);
        c.A0 = c.S0;
        // RA is loaded with the address this call returns to before every Dispatcher.Call, as the
        // emulated code expects.
        c.RA = 2147584400u;
        Dispatcher.Call(c, m, 2148061124u);
        c.A0 = c.V0 - 2u;
        // The comparison is signed, so a result below 2 gives a zero or negative count and skips
        // the copy.
        if ((int)c.A0 <= 0)
        {
            c.V1 = 0u;
        }
        else
        {
            c.V1 = 0u;
            while (true)
            {
                c.V0 = (uint)m.ReadU8(c.S0);
                c.S0 = c.S0 + 1u;
                c.V1 = c.V1 + 1u;
                m.WriteU8(c.S1, (byte)c.V0);
                c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    break;
                }

                // The destination advances only when another byte follows. The increment after the
                // loop covers the final byte, so S1 ends at dest + count, where the terminator
                // goes.
                c.S1 = c.S1 + 1u;
                Irq.Poll(c, m);
            }

            c.S1 = c.S1 + 1u;
        }

        m.WriteU8(c.S1, 0);
        c.RA = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Shifts its two arguments up one register (A1 into A2, A2 into A3) and puts the fixed address
    /// 2147811328 + 3092 in A1. It then calls 2148060980 with the A0 buffer unchanged, and whatever
    /// that routine leaves in V0 is passed back. gt2_ovr5_load_event_data calls 2148060980 the same
    /// way, with a buffer in A0 and a table string in A1.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_ovr5_sprintf_caller0(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24u;
        // A1 is staged in V0 because A1 is overwritten before its value can move into A2.
        c.V0 = c.A1;
        c.A3 = c.A2;
        c.A1 = 2147811328u;
        c.A1 = c.A1 + 3092u;
        m.WriteU32(c.SP + 16u, c.RA);
        c.A2 = c.V0;
        c.RA = 2147584496u;
        Dispatcher.Call(c, m, 2148060980u);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Reads the last two characters of the string at A0 as a base-10 number. The value from
    /// 2148061124 locates them, each character goes through 2147584340, and the two results combine
    /// as 10 × first + second. If that value is below 2, the function returns 0. Example:
    /// characters mapping to 4 and 7 take S0 from 0 to 4, then to 10×4 + 7 = 47, which is returned
    /// in V0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80018A00(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 28u, c.RA);
        m.WriteU32(c.SP + 24u, c.S2);
        m.WriteU32(c.SP + 20u, c.S1);
        c.RA = 2147584540u;
        Dispatcher.Call(c, m, 2148061124u);
        c.V1 = c.V0;
        c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
        if (c.V0 != 0)
        {
            c.V0 = 0u;
        }
        else
        {
            c.V0 = 0u;
            c.V0 = c.S0 + c.V1;
            c.S2 = c.V0 - 2u;
            c.S0 = 0u;
            c.S1 = c.S0;
            c.V0 = (uint)((int)c.S0 << 2);
            while (true)
            {
                c.V0 = c.V0 + c.S0;
                // S0 << 2 plus S0 gives 5·S0, and shifting left by 1 doubles that, so S0 becomes
                // 10·S0 before the new digit is added.
                c.S0 = (uint)((int)c.V0 << 1);
                // The byte is sign-extended to 32 bits and passed in A0.
                c.A0 = (uint)(sbyte)m.ReadU8(c.S2);
                c.S2 = c.S2 + 1u;
                c.S1 = c.S1 + 1u;
                c.RA = 2147584600u;
                Dispatcher.Call(c, m, 2147584340u);
                c.S0 = c.S0 + c.V0;
                // S1 counts characters, so the loop stops after exactly two.
                c.V0 = (uint)((int)c.S1 < 2 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    break;
                }

                c.V0 = (uint)((int)c.S0 << 2);
                Irq.Poll(c, m);
            }

            c.V0 = (uint)((int)c.S0 << 2);
            c.V0 = c.S0;
        }

        c.RA = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Fills the record at A0 with one slot per numbered variant of the name at A1. The name minus
    /// its last two characters is copied to SP+16, and the trailing two characters of that copy
    /// give the count, stored as a halfword at A0+2. Each variant name built in SP+80 is looked up
    /// through FP. Slot i then receives a halfword at A0+28+2i, a word at A0+4+4i and the name at
    /// A0+40+16i.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80018A84(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 192u;
        m.WriteU32(c.SP + 188u, c.RA);
        m.WriteU32(c.SP + 184u, c.FP);
        m.WriteU32(c.SP + 180u, c.S7);
        m.WriteU32(c.SP + 176u, c.S6);
        m.WriteU32(c.SP + 172u, c.S5);
        m.WriteU32(c.SP + 168u, c.S4);
        m.WriteU32(c.SP + 164u, c.S3);
        m.WriteU32(c.SP + 160u, c.S2);
        m.WriteU32(c.SP + 156u, c.S1);
        m.WriteU32(c.SP + 152u, c.S0);
        // A0 and A1 are parked in the caller's argument area above this frame and reloaded after
        // calls clobber them.
        m.WriteU32(c.SP + 192u, c.A0);
        m.WriteU32(c.SP + 196u, c.A1);
        c.RA = 2147584700u;
        Dispatcher.Call(c, m, 2147870296u);
        c.V0 = 2148073472u;
        // FP holds the word at 2148073472 + 11888 for the whole loop and is the first argument of
        // both lookups.
        c.FP = m.ReadU32(c.V0 + 11888u);
        c.A0 = 0u;
        c.RA = 2147584716u;
        Dispatcher.Call(c, m, 2147996220u);
        c.A1 = m.ReadU32(c.SP + 196u);
        c.A0 = c.SP + 16u;
        // The value returned by 2147996220 with A0 = 0 is saved at SP+144, and its address is
        // later handed to 2147586172.
        m.WriteU32(c.SP + 144u, c.V0);
        c.RA = 2147584732u;
        // 2147584368 and 2147584512 are the addresses in the names entry_80018970 and
        // entry_80018A00. The prefix is copied to SP+16, and then that copy's own last two
        // characters are parsed.
        Dispatcher.Call(c, m, 2147584368u);
        c.A0 = c.SP + 16u;
        c.RA = 2147584740u;
        Dispatcher.Call(c, m, 2147584512u);
        c.S2 = 0u;
        c.V1 = m.ReadU32(c.SP + 192u);
        c.S6 = c.V0;
        // A count of zero or below still writes the count halfword but builds no slots.
        if ((int)c.S6 <= 0)
        {
            m.WriteU16(c.V1 + 2u, (ushort)c.S6);
        }
        else
        {
            m.WriteU16(c.V1 + 2u, (ushort)c.S6);
            c.V1 = (uint)((int)c.S6 < 2 ? 1 : 0);
            c.S7 = c.SP + 80u;
            c.S3 = m.ReadU32(c.SP + 192u);
            c.S5 = 40u;
            // The flag for a count below 2 is stored once at SP+148 and reread on each pass,
            // because V1 is reused inside the loop.
            m.WriteU32(c.SP + 148u, c.V1);
            c.S4 = c.S3;
            while (true)
            {
                c.V1 = m.ReadU32(c.SP + 148u);
                if (c.V1 == 0u)
                {
                    c.A0 = c.SP + 80u;
                    c.A1 = c.SP + 16u;
                    // For counts of 2 or more, 2147584464 formats the prefix with index S2+1, so
                    // variants are numbered from 1; a count of 3 yields indices 1, 2 and 3. A
                    // count of 1 takes the else branch, which copies the whole name instead.
                    c.A2 = c.S2 + 1u;
                    c.RA = 2147584816u;
                    Dispatcher.Call(c, m, 2147584464u);
                    c.A0 = c.FP;
                }
                else
                {
                    c.A1 = m.ReadU32(c.SP + 196u);
                    c.A0 = c.SP + 80u;
                    c.RA = 2147584836u;
                    Dispatcher.Call(c, m, 2148060892u);
                    c.A0 = c.FP;
                }

                c.A1 = c.S7;
                c.RA = 2147584848u;
                Dispatcher.Call(c, m, 2147975948u);
                c.S1 = c.V0;
                // The halfword at offset 2 of the record returned by 2147975948 is the key for the
                // second lookup through FP.
                c.A1 = m.ReadU16(c.S1 + 2u);
                c.A0 = c.FP;
                c.RA = 2147584864u;
                Dispatcher.Call(c, m, 2147975532u);
                c.S0 = c.V0;
                c.A0 = c.S0;
                c.V1 = 2147614720u;
                c.A1 = c.V1 + 12148u;
                c.RA = 2147584884u;
                Dispatcher.Call(c, m, 2148060928u);
                // When 2148060928 returns 0 for the lookup result and the fixed string at
                // 2147614720 + 12148, S0 is replaced by the result of 2147586172.
                if (c.V0 == 0u)
                {
                    c.A0 = c.SP + 144u;
                    c.RA = 2147584900u;
                    Dispatcher.Call(c, m, 2147586172u);
                    c.S0 = c.V0;
                }

                c.A0 = c.S0;
                c.V0 = m.ReadU8(c.S1 + 69u);
                c.S2 = c.S2 + 1u;
                // Byte 69 of the first lookup's record becomes this slot's halfword, and S3 steps
                // by 2 per slot.
                m.WriteU16(c.S3 + 28u, (ushort)c.V0);
                c.RA = 2147584924u;
                Dispatcher.Call(c, m, 2148020228u);
                c.V1 = m.ReadU32(c.SP + 192u);
                c.A1 = c.S7;
                // The word that 2148020228 returns for S0 fills the 4-byte-spaced slot, and S4
                // steps by 4.
                m.WriteU32(c.S4 + 4u, c.V0);
                // S5 starts at 40 and grows by 16, so slot 0's name lands at A0+40 and slot 1's at
                // A0+56.
                c.A0 = c.V1 + c.S5;
                c.RA = 2147584944u;
                Dispatcher.Call(c, m, 2148060892u);
                c.S5 = c.S5 + 16u;
                c.S4 = c.S4 + 4u;
                c.V0 = (uint)((int)c.S2 < (int)c.S6 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    break;
                }

                c.S3 = c.S3 + 2u;
                Irq.Poll(c, m);
            }

            c.S3 = c.S3 + 2u;
        }

        c.RA = m.ReadU32(c.SP + 188u);
        c.FP = m.ReadU32(c.SP + 184u);
        c.S7 = m.ReadU32(c.SP + 180u);
        c.S6 = m.ReadU32(c.SP + 176u);
        c.S5 = m.ReadU32(c.SP + 172u);
        c.S4 = m.ReadU32(c.SP + 168u);
        c.S3 = m.ReadU32(c.SP + 164u);
        c.S2 = m.ReadU32(c.SP + 160u);
        c.S1 = m.ReadU32(c.SP + 156u);
        c.S0 = m.ReadU32(c.SP + 152u);
        c.SP = c.SP + 192u;
    }

    /// <summary>
    /// Clears the record at A0 before gt2_ovr5_load_event_data fills it. Six words, A0+24 down to
    /// A0+4, are zeroed first, followed by the byte at A0+28 that the loader uses as its entry
    /// counter. The word at A0+0 is left untouched.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80018BF4(CpuContext c, IMemory m)
    {
        c.V1 = 5u;
        c.V0 = c.A0 + 20u;
        while (true)
        {
            // Storing at V0+4 with V0 starting at A0+20 makes the first store hit A0+24; V1 runs
            // from 5 to 0, so the last store hits A0+4.
            m.WriteU32(c.V0 + 4u, 0);
            c.V1 = c.V1 - 1u;
            if ((int)c.V1 < 0)
            {
                break;
            }

            c.V0 = c.V0 - 4u;
            Irq.Poll(c, m);
        }

        c.V0 = c.V0 - 4u;
        m.WriteU8(c.A0 + 28u, 0);
    }

    /// <summary>
    /// Returns in V0 the index (0 to 5) of the entry in the six-pointer table at 2147811328 + 3124
    /// whose string makes 2148060928 return 0 against the first three characters of the string at
    /// A0. If several entries qualify, the last index wins. If none does, the result is 0, the same
    /// as a match at index 0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_ovr5_get_license_number_for_event_id(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 48u;
        c.A1 = c.A0;
        m.WriteU32(c.SP + 40u, c.S2);
        c.S2 = 0u;
        c.A0 = c.SP + 16u;
        m.WriteU32(c.SP + 44u, c.RA);
        m.WriteU32(c.SP + 36u, c.S1);
        m.WriteU32(c.SP + 32u, c.S0);
        c.RA = 2147585080u;
        Dispatcher.Call(c, m, 2148060892u);
        c.S0 = c.S2;
        c.V0 = 2147811328u;
        c.S1 = c.V0 + 3124u;
        // A zero at offset 3 of the copy keeps only the first three characters for the comparison.
        m.WriteU8(c.SP + 19u, 0);
        while (true)
        {
            c.A0 = m.ReadU32(c.S1);
            c.A1 = c.SP + 16u;
            c.RA = 2147585108u;
            Dispatcher.Call(c, m, 2148060928u);
            if (c.V0 == 0u)
            {
                c.S2 = c.S0;
            }

            c.S0 = c.S0 + 1u;
            // Exactly six table entries are checked.
            c.V0 = (uint)((int)c.S0 < 6 ? 1 : 0);
            if (c.V0 == 0u)
            {
                break;
            }

            c.S1 = c.S1 + 4u;
            Irq.Poll(c, m);
        }

        c.S1 = c.S1 + 4u;
        c.V0 = c.S2;
        c.RA = m.ReadU32(c.SP + 44u);
        c.S2 = m.ReadU32(c.SP + 40u);
        c.S1 = m.ReadU32(c.SP + 36u);
        c.S0 = m.ReadU32(c.SP + 32u);
        c.SP = c.SP + 48u;
    }

    /// <summary>
    /// Builds the event record at A0 from the name at A1. If 2147583496 returns nonzero, the name
    /// in SP+104 is formatted from the table at 2147811328 + 3100, indexed by the result of
    /// 2147585044. Otherwise a variant with index 1 is built, or the name is copied when its
    /// trailing number is below 2. The record found for that name supplies seven scaled values for
    /// A0+0 to A0+24 and up to four 164-byte entries starting at A0+32.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_ovr5_load_event_data(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 368u;
        m.WriteU32(c.SP + 328u, c.S0);
        c.S0 = c.A1;
        // A0 is kept in the caller's argument slot at SP+368 and reloaded into T0 whenever the
        // record is written.
        m.WriteU32(c.SP + 368u, c.A0);
        c.A0 = 0u;
        m.WriteU32(c.SP + 364u, c.RA);
        m.WriteU32(c.SP + 360u, c.FP);
        m.WriteU32(c.SP + 356u, c.S7);
        m.WriteU32(c.SP + 352u, c.S6);
        m.WriteU32(c.SP + 348u, c.S5);
        m.WriteU32(c.SP + 344u, c.S4);
        m.WriteU32(c.SP + 340u, c.S3);
        m.WriteU32(c.SP + 336u, c.S2);
        m.WriteU32(c.SP + 332u, c.S1);
        c.RA = 2147585224u;
        Dispatcher.Call(c, m, 2147996220u);
        c.A0 = m.ReadU32(c.SP + 368u);
        // The result of 2147996220 with A0 = 0 is saved at SP+312, and its address is the argument
        // of each later call to 2148023008.
        m.WriteU32(c.SP + 312u, c.V0);
        c.RA = 2147585236u;
        // 2147585012 is the address in entry_80018BF4's name, so the counter at A0+28 starts at
        // zero before the entry loop increments it.
        Dispatcher.Call(c, m, 2147585012u);
        c.A0 = c.S0;
        c.RA = 2147585244u;
        Dispatcher.Call(c, m, 2147583496u);
        if (c.V0 == 0u)
        {
            c.A0 = c.SP + 40u;
            c.A1 = c.S0;
            c.RA = 2147585308u;
            Dispatcher.Call(c, m, 2147584368u);
            c.A0 = c.SP + 40u;
            c.RA = 2147585316u;
            Dispatcher.Call(c, m, 2147584512u);
            c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
            if (c.V0 != 0)
            {
                c.A0 = c.SP + 104u;
                c.A1 = c.S0;
                c.RA = 2147585356u;
                Dispatcher.Call(c, m, 2148060892u);
            }
            else
            {
                c.A0 = c.SP + 104u;
                c.A1 = c.SP + 40u;
                c.A2 = 1u;
                c.RA = 2147585340u;
                // Index 1 here matches the first variant produced by entry_80018A84.
                Dispatcher.Call(c, m, 2147584464u);
            }
        }
        else
        {
            c.A0 = c.SP + 40u;
            c.A0 = c.S0;
            c.RA = 2147585260u;
            Dispatcher.Call(c, m, 2147585044u);
            c.A0 = c.SP + 104u;
            c.V1 = 2147811328u;
            c.V1 = c.V1 + 3100u;
            // The index is scaled by 4 to select a word in the table at 2147811328 + 3100; index 2
            // reads the pointer at +3108.
            c.V0 = (uint)((int)c.V0 << 2);
            c.V0 = c.V0 + c.V1;
            c.A1 = m.ReadU32(c.V0);
            c.A2 = 0u;
            c.RA = 2147585292u;
            Dispatcher.Call(c, m, 2148060980u);
        }

        c.A0 = c.SP + 104u;
        c.RA = 2147585364u;
        Dispatcher.Call(c, m, 2147621484u);
        // A1 holds the record returned for the built name, and every field read below is relative
        // to it.
        c.A1 = c.V0;
        c.V1 = m.ReadU16(c.A1 + 152u);
        c.T0 = m.ReadU32(c.SP + 368u);
        // Each halfword v becomes 100·v: 2v, plus v gives 3v, shifting by 3 gives 24v, plus v
        // gives 25v, and shifting by 2 gives 100v. A field of 7 stores 700.
        c.V0 = (uint)((int)c.V1 << 1);
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)((int)c.V0 << 3);
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)((int)c.V0 << 2);
        // The field at +152 goes to A0+0, and the fields at +120 through +130 follow into A0+4
        // through A0+24.
        m.WriteU32(c.T0, c.V0);
        c.V1 = m.ReadU16(c.A1 + 120u);
        c.V0 = (uint)((int)c.V1 << 1);
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)((int)c.V0 << 3);
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)((int)c.V0 << 2);
        m.WriteU32(c.T0 + 4u, c.V0);
        c.V1 = m.ReadU16(c.A1 + 122u);
        c.V0 = (uint)((int)c.V1 << 1);
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)((int)c.V0 << 3);
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)((int)c.V0 << 2);
        m.WriteU32(c.T0 + 8u, c.V0);
        c.V1 = m.ReadU16(c.A1 + 124u);
        c.V0 = (uint)((int)c.V1 << 1);
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)((int)c.V0 << 3);
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)((int)c.V0 << 2);
        m.WriteU32(c.T0 + 12u, c.V0);
        c.V1 = m.ReadU16(c.A1 + 126u);
        c.V0 = (uint)((int)c.V1 << 1);
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)((int)c.V0 << 3);
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)((int)c.V0 << 2);
        m.WriteU32(c.T0 + 16u, c.V0);
        c.V1 = m.ReadU16(c.A1 + 128u);
        c.V0 = (uint)((int)c.V1 << 1);
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)((int)c.V0 << 3);
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)((int)c.V0 << 2);
        m.WriteU32(c.T0 + 20u, c.V0);
        c.V1 = m.ReadU16(c.A1 + 130u);
        c.A0 = 5u;
        c.V0 = (uint)((int)c.V1 << 1);
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)((int)c.V0 << 3);
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)((int)c.V0 << 2);
        m.WriteU32(c.T0 + 24u, c.V0);
        // A0 drops to 4 here, the loop below decrements it five more times with an Irq.Poll each,
        // and the step after the loop leaves A0 at 0xFFFFFFFE when 2147970828 is called.
        c.A0 = c.A0 - 1u;
        while (true)
        {
            if ((int)c.A0 < 0)
            {
                break;
            }

            c.A0 = c.A0 - 1u;
            Irq.Poll(c, m);
        }

        c.A0 = c.A0 - 1u;
        // FP walks the pointer list at offset 132 of the record, and a zero word ends the list
        // early.
        c.FP = c.A1 + 132u;
        c.RA = 2147585612u;
        Dispatcher.Call(c, m, 2147970828u);
        m.WriteU32(c.SP + 324u, c.V0);
        c.S7 = 0u;
        c.S6 = c.SP + 168u;
        c.S5 = 32u;
        while (true)
        {
            // At most four entries are built, even if the list holds more.
            c.V0 = (uint)((int)c.S7 < 4 ? 1 : 0);
            if (c.V0 == 0u)
            {
                break;
            }

            c.S4 = m.ReadU32(c.FP);
            if (c.S4 == 0u)
            {
                c.FP = c.FP + 4u;
                break;
            }

            c.FP = c.FP + 4u;
            c.A0 = c.S4;
            c.A1 = c.SP + 316u;
            c.A2 = c.SP + 320u;
            c.RA = 2147585672u;
            // 2147879916 receives the item plus two out-slots at SP+316 and SP+320. Its return
            // value becomes the divisor for the random pick, and the word at SP+320 is the base of
            // the byte list read below.
            Dispatcher.Call(c, m, 2147879916u);
            c.A0 = c.SP + 312u;
            c.S0 = c.V0;
            c.RA = 2147585684u;
            Dispatcher.Call(c, m, 2148023008u);
            if (c.S0 != 0u)
            {
                // The remainder of the random value divided by S0 lands in HI, as a MIPS divide
                // leaves it.
                c.LO = c.V0 / c.S0;
                c.HI = c.V0 % c.S0;
            }

            c.V1 = c.HI;
            c.A0 = c.S4;
            c.V0 = m.ReadU32(c.SP + 320u);
            c.V0 = c.V0 + c.V1;
            // The remainder indexes the byte list, and the chosen byte is sign-extended into S3,
            // which becomes A3 of the entry call.
            c.S3 = (uint)(sbyte)m.ReadU8(c.V0);
            c.A1 = c.S6;
            c.RA = 2147585720u;
            Dispatcher.Call(c, m, 2147969364u);
            // 2147974596 is called with the value saved at SP+324, the constant 30 and the item,
            // and the word at offset 68 of its result goes into S2.
            c.A1 = 30u;
            c.A0 = m.ReadU32(c.SP + 324u);
            c.A2 = c.S4;
            c.RA = 2147585736u;
            Dispatcher.Call(c, m, 2147974596u);
            c.A0 = c.S4;
            c.S2 = m.ReadU32(c.V0 + 68u);
            c.A1 = c.S6;
            c.RA = 2147585752u;
            Dispatcher.Call(c, m, 2147579728u);
            c.A0 = c.S4;
            c.S1 = c.V0;
            c.RA = 2147585764u;
            Dispatcher.Call(c, m, 2147580132u);
            c.A0 = c.S4;
            c.A1 = c.SP + 304u;
            c.S0 = c.V0;
            c.RA = 2147585780u;
            Dispatcher.Call(c, m, 2147579932u);
            c.A1 = c.S4;
            c.A2 = c.A1;
            c.T0 = m.ReadU32(c.SP + 368u);
            c.A3 = c.S3;
            // Arguments beyond A0–A3 are placed on the stack at SP+16 through SP+32: the SP+168
            // buffer, S2, S1, S0 and the last call's result.
            m.WriteU32(c.SP + 16u, c.S6);
            m.WriteU32(c.SP + 24u, c.S1);
            m.WriteU32(c.SP + 28u, c.S0);
            m.WriteU32(c.SP + 32u, c.V0);
            // The destination is A0 + S5, with S5 starting at 32 and stepping by 164, so entry 1
            // starts at A0+196.
            c.A0 = c.T0 + c.S5;
            m.WriteU32(c.SP + 20u, c.S2);
            c.RA = 2147585824u;
            Dispatcher.Call(c, m, 2147609612u);
            c.T0 = m.ReadU32(c.SP + 368u);
            c.S7 = c.S7 + 1u;
            // The byte at A0+28 counts the entries written so far.
            c.V0 = m.ReadU8(c.T0 + 28u);
            c.S5 = c.S5 + 164u;
            c.V0 = c.V0 + 1u;
            m.WriteU8(c.T0 + 28u, (byte)c.V0);
            Irq.Poll(c, m);
        }

        c.RA = m.ReadU32(c.SP + 364u);
        c.FP = m.ReadU32(c.SP + 360u);
        c.S7 = m.ReadU32(c.SP + 356u);
        c.S6 = m.ReadU32(c.SP + 352u);
        c.S5 = m.ReadU32(c.SP + 348u);
        c.S4 = m.ReadU32(c.SP + 344u);
        c.S3 = m.ReadU32(c.SP + 340u);
        c.S2 = m.ReadU32(c.SP + 336u);
        c.S1 = m.ReadU32(c.SP + 332u);
        c.S0 = m.ReadU32(c.SP + 328u);
        c.SP = c.SP + 368u;
    }

    /// <summary>
    /// Resets the shared trigger state. The stored id at 2148204544 + 24192 becomes 0xFFFFFFFF, so
    /// any other id given to entry_80018FA4 counts as new. The countdown at +24196 and the pending
    /// halfword at +24198 are set to 0, and then 2147625076 is called.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80018F6C(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24u;
        c.V1 = 2148204544u;
        c.V0 = 4294967295u;
        m.WriteU32(c.V1 + 24192u, c.V0);
        c.V0 = 2148204544u;
        m.WriteU16(c.V0 + 24196u, 0);
        c.V0 = 2148204544u;
        m.WriteU32(c.SP + 16u, c.RA);
        m.WriteU16(c.V0 + 24198u, 0);
        c.RA = 2147585940u;
        Dispatcher.Call(c, m, 2147625076u);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Takes an id in A0 and does nothing if it equals the stored word. Otherwise it calls
    /// 2147625268 with that id still in A0, stores the id, and sets the countdown at +24196 to 2
    /// for entry_80019028 to count down.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80018FA4(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = 2148204544u;
        c.V0 = m.ReadU32(c.S1 + 24192u);
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        if (c.V0 == c.S0)
        {
            m.WriteU32(c.SP + 24u, c.RA);
        }
        else
        {
            m.WriteU32(c.SP + 24u, c.RA);
            c.RA = 2147585996u;
            Dispatcher.Call(c, m, 2147625268u);
            c.V1 = 2148204544u;
            c.V0 = 2u;
            m.WriteU32(c.S1 + 24192u, c.S0);
            m.WriteU16(c.V1 + 24196u, (ushort)c.V0);
        }

        c.RA = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// When the pending halfword at +24198 is nonzero, calls 2147625268 with A0 as the caller left
    /// it and then clears the halfword; entry_80019028 is what sets it.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80018FF0(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = 2148204544u;
        c.V0 = (uint)(short)m.ReadU16(c.S0 + 24198u);
        if (c.V0 == 0u)
        {
            m.WriteU32(c.SP + 20u, c.RA);
        }
        else
        {
            m.WriteU32(c.SP + 20u, c.RA);
            c.RA = 2147586068u;
            Dispatcher.Call(c, m, 2147625268u);
            m.WriteU16(c.S0 + 24198u, 0);
        }

        c.RA = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Steps the countdown set by entry_80018FA4. A positive value is decremented, and on reaching
    /// zero 2147625172 is called with the stored id and the pending halfword becomes 1. After
    /// entry_80018FA4 sets 2, the first call leaves 1 and the second one fires.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80019028(CpuContext c, IMemory m)
    {
        c.A0 = 2148204544u;
        // The halfword is read twice: sign-extended to test for a positive count, and
        // zero-extended for the decrement.
        c.V0 = (uint)(short)m.ReadU16(c.A0 + 24196u);
        c.V1 = m.ReadU16(c.A0 + 24196u);
        c.SP = c.SP - 24u;
        if ((int)c.V0 <= 0)
        {
            m.WriteU32(c.SP + 16u, c.RA);
        }
        else
        {
            m.WriteU32(c.SP + 16u, c.RA);
            c.V0 = c.V1 - 1u;
            m.WriteU16(c.A0 + 24196u, (ushort)c.V0);
            // Shifting left by 16 keeps only the low halfword, so the zero test matches the value
            // just stored.
            c.V0 = (uint)((int)c.V0 << 16);
            if (c.V0 != 0u)
            {
                c.V0 = 2148204544u;
            }
            else
            {
                c.V0 = 2148204544u;
                c.A0 = m.ReadU32(c.V0 + 24192u);
                c.RA = 2147586144u;
                Dispatcher.Call(c, m, 2147625172u);
                c.V1 = 2148204544u;
                c.V0 = 1u;
                m.WriteU16(c.V1 + 24198u, (ushort)c.V0);
            }
        }

        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Returns in V0 a random pointer from the zero-terminated table at 2147811328 + 3148. It
    /// counts the nonzero leading entries, calls 2148023008 with the caller's A0, and indexes the
    /// table by the result modulo that count. With entries a, b, 0 the count is 2, and a remainder
    /// of 0 or 1 picks a or b. If the first entry is zero, no division is performed.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_ovr5_get_random_course(CpuContext c, IMemory m)
    {
        c.V1 = 2147811328u;
        c.V0 = m.ReadU32(c.V1 + 3148u);
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = 0u;
        if (c.V0 == 0u)
        {
            m.WriteU32(c.SP + 20u, c.RA);
        }
        else
        {
            m.WriteU32(c.SP + 20u, c.RA);
            c.V1 = c.V1 + 3148u;
            while (true)
            {
                // The pointer advances before each read, so the first entry is tested outside the
                // loop, and the increment after the loop counts the last nonzero entry.
                c.V1 = c.V1 + 4u;
                c.V0 = m.ReadU32(c.V1);
                if (c.V0 == 0u)
                {
                    break;
                }

                c.S0 = c.S0 + 1u;
                Irq.Poll(c, m);
            }

            c.S0 = c.S0 + 1u;
        }

        c.RA = 2147586232u;
        Dispatcher.Call(c, m, 2148023008u);
        if (c.S0 != 0u)
        {
            c.LO = c.V0 / c.S0;
            c.HI = c.V0 % c.S0;
        }

        c.V1 = c.HI;
        c.V0 = 2147811328u;
        c.V0 = c.V0 + 3148u;
        c.RA = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        // The remainder times 4 is the byte offset of the chosen entry.
        c.V1 = (uint)((int)c.V1 << 2);
        c.V1 = c.V1 + c.V0;
        c.V0 = m.ReadU32(c.V1);
        c.SP = c.SP + 24u;
    }
}
