/*
 * Guest routines run against a CpuContext of MIPS-style registers and an IMemory address space,
 * using the GTE runtime for vector math and Dispatcher.Call to reach other guest functions. One
 * routine offsets two 3D points, scales them to a common range and projects them. When either
 * point is flagged, it clips the segment field by field against zero before handing both screen
 * points to a packet allocator. Another projects a counted array of points into 8-byte records,
 * three routines take packets from a shared free pointer and link them into a list entry, one
 * builds line or outline packets from a rectangle, and the last fills a state block from a table
 * through a fixed call sequence. Each keeps the guest convention: arguments in A0–A3, saved
 * registers on the emulated stack, and RA set before every nested call.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Interrupts;

namespace Recompiled;

#pragma warning disable IDE0007, IDE1006
using System.Runtime.CompilerServices;

public static partial class GranTurismo2 {
    /// <summary>
    /// A0 points to an object whose words at +32, +36 and +40 offset each point, and A1 points to
    /// two consecutive 12-byte points. A2 is kept in T8 and later passed as A1 to the allocator.
    /// Each point gets a 32-byte frame record at SP+16 and SP+48: scaled halfwords at +0..+4, GTE
    /// results at +8..+12 and +16, a flag halfword at +30, and on the clipping path five extra
    /// halfwords at +20..+28.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_gte_func1(CpuContext c, IMemory m)
    {
        // Prologue
        c.SP = (c.SP - 160);
        c.T7 = c.A0;
        c.T8 = c.A2;
        c.T3 = (0);
        c.T5 = (31);
        c.T0 = (c.SP + 16);
        // RA and S0–S2 are saved because the clipping path uses S0–S2 as scratch and makes a
        // nested call; the epilogue restores them in reverse.
        m.WriteU32((c.SP + 156), c.RA);
        m.WriteU32((c.SP + 152), c.S2);
        m.WriteU32((c.SP + 148), c.S1);
        m.WriteU32((c.SP + 144), c.S0);
        // Function body
        c.T4 = m.ReadU32(c.T7 + 32);
        c.T2 = m.ReadU32(c.T7 + 36);
        c.T1 = m.ReadU32(c.T7 + 40);
        // The double negation reduces to T3 < 2, so the body runs exactly twice, once per input
        // point.
        while (!(((c.T3 < 2)? 1U:0U) == 0))
        {
            c.A0 = m.ReadU32(c.A1);
            c.A2 = m.ReadU32(c.A1 + 4);
            c.A3 = m.ReadU32(c.A1 + 8);
            c.A0 = (c.A0 + c.T4);
            c.A2 = (c.A2 + c.T2);
            c.A3 = (c.A3 + c.T1);
            // The absolute values of the three offset coordinates are ORed, so a single
            // leading-bit count covers the largest of them.
            if (((int)c.A0) >= 0) { c.V0 = (c.A0); } else { c.V0 = (c.A0);c.V0 = (0 - c.A0); }
            if (((int)c.A2) >= 0) { c.V1 = (c.A2); } else { c.V1 = (c.A2);c.V1 = (0 - c.A2); }
            c.V0 = (c.V0 | c.V1);
            if (((int)c.A3) >= 0) { c.V1 = (c.A3); } else { c.V1 = (c.A3);c.V1 = (0 - c.A3); }
            c.V0 = (c.V0 | c.V1);
            // GTE data register 30 takes the combined value and register 31 returns its
            // leading-zero count, which locates the highest set bit.
            RecompOne.Runtime.Gte.Write(30, c.V0);
            c.V0 = RecompOne.Runtime.Gte.Read(31);
            // The shift is 31 - count - 12, which moves the highest set bit to bit 12. Example: OR
            // = 0x12345 has 15 leading zeros, giving shift 4 and a right shift by 4. OR = 0x100
            // has 23, giving shift -4 and a left shift by 4.
            c.V0 = (c.T5 - c.V0);
            c.V0 = (c.V0 - 12);
            // The right shift is arithmetic, so the signs survive. A negative shift is negated and
            // applied leftwards. An all-zero point counts 32 and shifts left by 13, which leaves
            // zeros.
            if (((int)c.V0) >= 0) { c.A0 = (uint)((int)c.A0 >> ((int)c.V0 & 31));c.A2 = (uint)((int)c.A2 >> ((int)c.V0 & 31));c.A3 = (uint)((int)c.A3 >> ((int)c.V0 & 31)); } else { c.V0 = (0 - c.V0);c.A0 = (c.A0 << ((int)c.V0 & 31));c.A2 = (c.A2 << ((int)c.V0 & 31));c.A3 = (c.A3 << ((int)c.V0 & 31)); }
            // x, y and z are stored as adjacent halfwords so that the words at T0 and T0+4 load
            // straight into GTE data registers 0 and 1.
            m.WriteU16(c.T0, (ushort)c.A0);
            m.WriteU16((c.T0 + 2), (ushort)c.A2);
            m.WriteU16((c.T0 + 4), (ushort)c.A3);
            RecompOne.Runtime.Gte.LoadWord(0, m.ReadU32(c.T0));
            RecompOne.Runtime.Gte.LoadWord(1, m.ReadU32((c.T0 + 4)));
            RecompOne.Runtime.Gte.Execute(0x4A180001u);
            c.V1 = RecompOne.Runtime.Gte.ReadControl(31);
            c.V0 = RecompOne.Runtime.Gte.Read(9);
            c.A0 = RecompOne.Runtime.Gte.Read(10);
            c.A2 = RecompOne.Runtime.Gte.Read(11);
            m.WriteU32((c.T0 + 16), RecompOne.Runtime.Gte.StoreWord(14));
            m.WriteU16((c.T0 + 8), (ushort)c.V0);
            c.V0 = (c.T0 + 8);
            c.V1 = (uint)((int)c.V1 >> 31);
            m.WriteU16((c.V0 + 2), (ushort)c.A0);
            m.WriteU16((c.V0 + 4), (ushort)c.A2);
            m.WriteU16((c.T0 + 30), (ushort)c.V1);
            // Records are 32 bytes apart and input points 12 bytes apart.
            c.T0 = (c.T0 + 32);
            c.A1 = (c.A1 + 12);
            c.T3 = (c.T3 + 1);
            Irq.Poll(c, m);
        }
        // SP+46 and SP+78 are the +30 flags of the two records. Shifting their OR left by 16 moves
        // bit 15 into the sign bit, so the clipping path runs when either point is flagged.
        c.V0 = (uint)m.ReadU16(c.SP + 46);
        c.V1 = (uint)m.ReadU16(c.SP + 78);
        c.V0 = (c.V0 | c.V1);
        c.V0 = (c.V0 << 16);
        if (((int)c.V0) < 0)
        {
            // For each record, the results at +8..+12 go back into the GTE for two more commands.
            // Field +20 gets the signed halfword at +12 minus the halfword at object +98. Fields
            // +22..+28 get registers 9 and 10 after each command. These five fields are the values
            // tested against zero below.
            c.T3 = (0);
            c.V1 = (c.SP + 16);
            while (((int)c.T3) < 2)
            {
                c.V0 = (c.V1 + 8);
                RecompOne.Runtime.Gte.LoadWord(0, m.ReadU32(c.V0));
                RecompOne.Runtime.Gte.LoadWord(1, m.ReadU32((c.V0 + 4)));
                RecompOne.Runtime.Gte.Execute(0x4A4A6012u);
                c.A2 = (uint)(short)m.ReadU16(c.V1 + 12);
                c.V0 = (uint)m.ReadU16(c.T7 + 98);
                c.V0 = (c.A2 - c.V0);
                m.WriteU16((c.V1 + 20), (ushort)c.V0);
                c.V0 = RecompOne.Runtime.Gte.Read(9);
                c.A0 = RecompOne.Runtime.Gte.Read(10);
                RecompOne.Runtime.Gte.Execute(0x4A4C6012u);
                m.WriteU16((c.V1 + 22), (ushort)c.V0);
                m.WriteU16((c.V1 + 24), (ushort)c.A0);
                c.V0 = RecompOne.Runtime.Gte.Read(9);
                c.A0 = RecompOne.Runtime.Gte.Read(10);
                m.WriteU16((c.V1 + 26), (ushort)c.V0);
                m.WriteU16((c.V1 + 28), (ushort)c.A0);
                c.V1 = (c.V1 + 32);
                c.T3 = (c.T3 + 1);
                Irq.Poll(c, m);
            }
            c.V0 = (c.V1 + 8);
            c.T3 = (0);
            // T5 advances by 2 bytes per field index, while T6 keeps SP+16 as the base of the
            // first original record.
            c.T5 = (c.SP + 16);
            c.T6 = (c.T5);
            // Both records are copied from SP+16..SP+79 to SP+80..SP+143. Interpolation reads the
            // originals, but tests and rewritten points use the copies, so a point replaced for
            // one field is what later field tests see.
            c.S0 = m.ReadU32(c.SP + 16);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S2 = m.ReadU32(c.SP + 24);
            c.T9 = m.ReadU32(c.SP + 28);
            m.WriteU32((c.SP + 80), c.S0);
            m.WriteU32((c.SP + 84), c.S1);
            m.WriteU32((c.SP + 88), c.S2);
            m.WriteU32((c.SP + 92), c.T9);
            c.S0 = m.ReadU32(c.SP + 32);
            c.S1 = m.ReadU32(c.SP + 36);
            c.S2 = m.ReadU32(c.SP + 40);
            c.T9 = m.ReadU32(c.SP + 44);
            m.WriteU32((c.SP + 96), c.S0);
            m.WriteU32((c.SP + 100), c.S1);
            m.WriteU32((c.SP + 104), c.S2);
            m.WriteU32((c.SP + 108), c.T9);
            c.S0 = m.ReadU32(c.SP + 48);
            c.S1 = m.ReadU32(c.SP + 52);
            c.S2 = m.ReadU32(c.SP + 56);
            c.T9 = m.ReadU32(c.SP + 60);
            m.WriteU32((c.SP + 112), c.S0);
            m.WriteU32((c.SP + 116), c.S1);
            m.WriteU32((c.SP + 120), c.S2);
            m.WriteU32((c.SP + 124), c.T9);
            c.S0 = m.ReadU32(c.SP + 64);
            c.S1 = m.ReadU32(c.SP + 68);
            c.S2 = m.ReadU32(c.SP + 72);
            c.T9 = m.ReadU32(c.SP + 76);
            m.WriteU32((c.SP + 128), c.S0);
            m.WriteU32((c.SP + 132), c.S1);
            m.WriteU32((c.SP + 136), c.S2);
            m.WriteU32((c.SP + 140), c.T9);
            bool finished = false;
            // Tests fields +20..+28 in turn; T5+84 and T5+116 are field i of the first and second
            // copy. If both are negative, the segment is dropped (finished = true, no packet). If
            // both are non-negative, the next field is tested. If the signs differ, the
            // negative-side copy is replaced by the point where the field reaches zero.
            while (((int)c.T3) < 5)
            {
                c.V1 = (uint)(short)m.ReadU16(c.T5 + 84);
                c.V0 = (uint)(short)m.ReadU16(c.T5 + 116);
                c.V0 = (c.V1 ^ c.V0);
                c.A0 = (c.T3 << 1);
                if (((int)c.V0) >= 0)
                {
                    c.T5 = (c.T5 + 2);
                    if (((int)c.V1) < 0) { finished = true; break; }
                    c.T3 = (c.T3 + 1);
                    Irq.Poll(c, m);
                    continue;
                }
                c.T1 = (c.T6);
                c.T0 = (c.SP + 48);
                c.A3 = (c.SP + 112);
                // T1 becomes the original whose copy is non-negative for this field, T0 the other
                // original, and A3 the copy to overwrite. By default the second copy is the one
                // overwritten.
                if (((int)c.V1) < 0) { c.T1 = (c.T0);c.T0 = (c.T6);c.A3 = (c.SP + 80); }
                c.V0 = (c.T1 + c.A0);
                c.V1 = (uint)(short)m.ReadU16(c.V0 + 20);
                c.V0 = (c.T0 + c.A0);
                c.V0 = (uint)(short)m.ReadU16(c.V0 + 20);
                // The ratio t = v1 * 4096 / (v1 - v0) is 12-bit fixed point. A zero divisor skips
                // the division and leaves LO unchanged. int.MinValue / -1 is set to 0x80000000
                // with remainder 0 instead of throwing.
                c.A1 = (c.V1 << 12);
                c.V0 = (c.V1 - c.V0);
                if (c.V0 != 0)
                {
                    if (c.A1 == 0x80000000u && c.V0 == uint.MaxValue) { c.LO = 0x80000000u;c.HI = (0); }
                    else { c.LO = (uint)((int)c.A1 / (int)c.V0);c.HI = (uint)((int)c.A1 % (int)c.V0); }
                }
                c.A1 = c.LO;
                c.A2 = (uint)(short)m.ReadU16(c.T1);
                c.V0 = (uint)(short)m.ReadU16(c.T0);
                c.V0 = (c.A2 - c.V0);
                // Each axis becomes T1 - ((T1 - T0) * t >> 12), keeping the low 32 bits of the
                // product. Example: v1 = 300 and v0 = -100 give t = 3072; then x1 = 1000 and x0 =
                // 200 give 1000 - (800 * 3072 >> 12) = 400.
                long productX = (long)(int)c.V0 * (int)c.A1;
                c.LO = (uint)productX;
                c.HI = (uint)(productX >> 32);
                c.A0 = (uint)m.ReadU16(c.T1 + 2);
                // The y and z halfwords are sign-extended by shifting left 16 and then
                // arithmetically right 16.
                c.A0 = (c.A0 << 16);
                c.V0 = (uint)m.ReadU16(c.T0 + 2);
                c.A0 = (uint)((int)c.A0 >> 16);
                c.V0 = (c.V0 << 16);
                c.T4 = c.LO;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = (c.A0 - c.V0);
                long productY = (long)(int)c.V0 * (int)c.A1;
                c.LO = (uint)productY;
                c.HI = (uint)(productY >> 32);
                c.V1 = (uint)m.ReadU16(c.T1 + 4);
                c.V1 = (c.V1 << 16);
                c.V0 = (uint)m.ReadU16(c.T0 + 4);
                c.V1 = (uint)((int)c.V1 >> 16);
                c.V0 = (c.V0 << 16);
                c.T2 = c.LO;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = (c.V1 - c.V0);
                long productZ = (long)(int)c.V0 * (int)c.A1;
                c.LO = (uint)productZ;
                c.HI = (uint)(productZ >> 32);
                c.V0 = (uint)((int)c.T4 >> 12);
                c.A2 = (c.A2 - c.V0);
                c.V0 = (uint)((int)c.T2 >> 12);
                c.A0 = (c.A0 - c.V0);
                m.WriteU16(c.A3, (ushort)c.A2);
                m.WriteU16((c.A3 + 2), (ushort)c.A0);
                c.T0 = c.LO;
                c.V0 = (uint)((int)c.T0 >> 12);
                c.V1 = (c.V1 - c.V0);
                m.WriteU16((c.A3 + 4), (ushort)c.V1);
                // The replaced point goes through the same projection and the same two follow-up
                // commands as the earlier loops. This refreshes +8..+28 of that copy, so later
                // fields and the output use the clipped point.
                RecompOne.Runtime.Gte.LoadWord(0, m.ReadU32(c.A3));
                RecompOne.Runtime.Gte.LoadWord(1, m.ReadU32((c.A3 + 4)));
                RecompOne.Runtime.Gte.Execute(0x4A180001u);
                m.WriteU32((c.A3 + 16), RecompOne.Runtime.Gte.StoreWord(14));
                c.V0 = RecompOne.Runtime.Gte.Read(9);
                c.A0 = RecompOne.Runtime.Gte.Read(10);
                c.A2 = RecompOne.Runtime.Gte.Read(11);
                m.WriteU16((c.A3 + 8), (ushort)c.V0);
                c.V0 = (c.A3 + 8);
                m.WriteU16((c.V0 + 2), (ushort)c.A0);
                m.WriteU16((c.V0 + 4), (ushort)c.A2);
                RecompOne.Runtime.Gte.LoadWord(0, m.ReadU32((c.A3 + 8)));
                RecompOne.Runtime.Gte.LoadWord(1, m.ReadU32((c.A3 + 12)));
                RecompOne.Runtime.Gte.Execute(0x4A4A6012u);
                c.V0 = (uint)m.ReadU16(c.T7 + 98);
                c.V0 = (c.A2 - c.V0);
                m.WriteU16((c.A3 + 20), (ushort)c.V0);
                c.V0 = RecompOne.Runtime.Gte.Read(9);
                c.A0 = RecompOne.Runtime.Gte.Read(10);
                RecompOne.Runtime.Gte.Execute(0x4A4C6012u);
                m.WriteU16((c.A3 + 22), (ushort)c.V0);
                m.WriteU16((c.A3 + 24), (ushort)c.A0);
                c.V0 = RecompOne.Runtime.Gte.Read(9);
                c.A0 = RecompOne.Runtime.Gte.Read(10);
                m.WriteU16((c.A3 + 26), (ushort)c.V0);
                m.WriteU16((c.A3 + 28), (ushort)c.A0);
                c.T5 = (c.T5 + 2);
                c.T3 = (c.T3 + 1);
                Irq.Poll(c, m);
            }
            // Reached when no field had both values negative. The allocator gets the word at
            // object +100 as A0 and the original A2 as A1. The returned V0 receives the +16 words
            // of both copies as four halfwords.
            if (!finished)
            {
                c.A0 = m.ReadU32(c.T7 + 100);
                c.A1 = (c.T8);
                // RA is set to the guest return address before each Dispatcher.Call so the callee
                // sees the link value it would in the guest.
                c.RA = 2148001176u;
                Dispatcher.Call(c, m, 0x8007F7F4u);
                c.V1 = (uint)m.ReadU16(c.SP + 96);
                m.WriteU16(c.V0, (ushort)c.V1);
                c.V1 = (uint)m.ReadU16(c.SP + 98);
                m.WriteU16((c.V0 + 2), (ushort)c.V1);
                c.V1 = (uint)m.ReadU16(c.SP + 128);
                m.WriteU16((c.V0 + 4), (ushort)c.V1);
                c.V1 = (uint)m.ReadU16(c.SP + 130);
                m.WriteU16((c.V0 + 6), (ushort)c.V1);
            }
        }
        else
        {
            // The unflagged path makes the same allocator call, filled from the unclipped records'
            // +16 words at SP+32 and SP+64.
            c.T3 = (0);c.A0 = m.ReadU32(c.T7 + 100);c.A1 = (c.T8);c.RA = 2148000496u;Dispatcher.Call(c, m, 0x8007F7F4u);
            c.V1 = (uint)m.ReadU16(c.SP + 32);
            m.WriteU16(c.V0, (ushort)c.V1);
            c.V1 = (uint)m.ReadU16(c.SP + 34);
            m.WriteU16((c.V0 + 2), (ushort)c.V1);
            c.V1 = (uint)m.ReadU16(c.SP + 64);
            m.WriteU16((c.V0 + 4), (ushort)c.V1);
            c.V1 = (uint)m.ReadU16(c.SP + 66);
            m.WriteU16((c.V0 + 6), (ushort)c.V1);
        }
        c.RA = m.ReadU32(c.SP + 156);
        c.S2 = m.ReadU32(c.SP + 152);
        c.S1 = m.ReadU32(c.SP + 148);
        c.S0 = m.ReadU32(c.SP + 144);
        c.SP = (c.SP + 160);
    }

    /// <summary>
    /// A0 points to a block whose first five words go to GTE control registers 0–4, with 5–7
    /// zeroed, and whose words at +32..+40 offset each point. A2 is the input array of 12-byte
    /// points, A1 the output array of 8-byte records, and A3 the count. A count of zero writes
    /// nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_gt_race_func90(CpuContext c, IMemory m)
    {
        c.T6 = m.ReadU32(c.A0 + 32);
        c.T5 = m.ReadU32(c.A0 + 36);
        c.T4 = m.ReadU32(c.A0 + 40);
        RecompOne.Runtime.Gte.WriteControl(5, 0);
        RecompOne.Runtime.Gte.WriteControl(6, 0);
        RecompOne.Runtime.Gte.WriteControl(7, 0);
        c.V0 = m.ReadU32(c.A0 + 0);
        c.V1 = m.ReadU32(c.A0 + 4);
        RecompOne.Runtime.Gte.WriteControl(0, c.V0);
        c.V0 = m.ReadU32(c.A0 + 8);
        RecompOne.Runtime.Gte.WriteControl(1, c.V1);
        c.V1 = m.ReadU32(c.A0 + 12);
        RecompOne.Runtime.Gte.WriteControl(2, c.V0);
        c.V0 = m.ReadU32(c.A0 + 16);
        RecompOne.Runtime.Gte.WriteControl(3, c.V1);
        RecompOne.Runtime.Gte.WriteControl(4, c.V0);
        c.T7 = 31;
        c.T3 = (c.A2 + 8);
        c.T2 = (c.A1 + 6);

        while (c.A3 != 0)
        {
            c.T1 = m.ReadU32(c.A2);
            c.V1 = m.ReadU32(c.T3 - 4);
            c.T0 = m.ReadU32(c.T3);
            c.T1 = (c.T1 + c.T6);
            c.V1 = (c.V1 + c.T5);
            c.T0 = (c.T0 + c.T4);
            if (((int)c.T1) >= 0) { c.V0 = (c.T1); } else { c.V0 = (c.T1);c.V0 = (0 - c.T1); }
            if (((int)c.V1) >= 0) { c.A0 = (c.V1); } else { c.A0 = (c.V1);c.A0 = (0 - c.V1); }
            c.V0 = (c.V0 | c.A0);
            if (((int)c.T0) >= 0) { c.A0 = (c.T0); } else { c.A0 = (c.T0);c.A0 = (0 - c.T0); }
            c.V0 = (c.V0 | c.A0);
            RecompOne.Runtime.Gte.Write(30, c.V0);
            c.V0 = RecompOne.Runtime.Gte.Read(31);
            c.V0 = (c.T7 - c.V0);
            c.V0 = (c.V0 - 12);
            // Only down-scaling happens here: when the shift is zero or less, the coordinates stay
            // as read and A0 = 0. A0 keeps the shift so it can be undone on register 11 below.
            if (((int)c.V0) <= 0) { c.A0 = (0); } else { c.A0 = (0);c.A0 = (c.V0);c.T1 = (uint)((int)c.T1 >> ((int)c.A0 & 31));c.V1 = (uint)((int)c.V1 >> ((int)c.A0 & 31));c.T0 = (uint)((int)c.T0 >> ((int)c.A0 & 31)); }
            // x in the low half and y in the high half form data register 0; z goes to register 1
            // as a whole word.
            c.V0 = (c.T1 & 65535);
            c.V1 = (c.V1 << 16);
            c.V0 = (c.V0 | c.V1);
            RecompOne.Runtime.Gte.Write(0, c.V0);
            RecompOne.Runtime.Gte.Write(1, c.T0);
            RecompOne.Runtime.Gte.Execute(0x4A180001u);
            // Output record layout: the word at +0 comes from register 14, the halfword at +4 from
            // register 11, and the halfword at +6 is the sign of control register 31 as 0 or
            // 0xFFFF.
            m.WriteU32(c.A1, RecompOne.Runtime.Gte.StoreWord(14));
            c.T0 = RecompOne.Runtime.Gte.Read(11);
            c.V1 = RecompOne.Runtime.Gte.ReadControl(31);
            c.A3 = (c.A3 - 1);
            // Register 11 is shifted left by the amount the input was shifted right, then
            // arithmetically right by 13. Example: 0x1000 with shift 3 gives 0x8000 >> 13 = 4.
            c.V0 = (c.T0 << ((int)c.A0 & 31));
            c.V0 = (uint)((int)c.V0 >> 13);
            c.V1 = (uint)((int)c.V1 >> 31);
            m.WriteU16((c.T2 - 2), (ushort)c.V0);
            m.WriteU16(c.T2, (ushort)c.V1);
            // T2 tracks A1+6 and T3 tracks A2+8, so each pair advances by its record size of 8 or
            // 12.
            c.T2 = (c.T2 + 8);
            c.A1 = (c.A1 + 8);
            c.T3 = (c.T3 + 12);
            c.A2 = (c.A2 + 12);

            Irq.Poll(c, m);
        }
    }

    /// <summary>
    /// Reserves a 28-byte packet from the free pointer held in the global word at A2 - 27668 and
    /// returns the packet address plus 4 in V0. For a word-aligned A0 and packet, the left-partial
    /// load and store at +2 move only the low 24 bits. The packet takes the entry's old low 24 bits
    /// and top byte 6, then the entry's low 24 bits take the packet address, so the packet heads
    /// the chain. The entry's top byte is left as is.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_gt_race_func91(CpuContext c, IMemory m)
    {
        c.A1 = m.ReadWordLeft(c.A1, c.A0 + 2);
        c.A2 = (2149384192);
        c.V0 = m.ReadU32(c.A2 - 27668);
        c.V1 = (6);
        m.WriteU8(c.V0 + 3, (byte)c.V1);
        m.WriteWordLeft(c.V0 + 2, c.A1);
        c.V1 = c.V0 << 8;
        m.WriteWordLeft(c.A0 + 2, c.V1);
        c.V1 = c.V0 + 28;
        c.V0 = c.V0 + 4;
        // The shared free pointer moves past the whole 28 bytes, header included.
        m.WriteU32(c.A2 - 27668, c.V1);
    }

    /// <summary>
    /// Links a packet the same way with top byte 7 and a 32-byte size. The word at +4 is A1 with
    /// the bits of 1207959552 toggled, and the word at +28 is 1342177280 | 20480.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_arcaderace_func12_00(CpuContext c, IMemory m)
    {
        c.A2 = m.ReadWordLeft(c.A2, c.A0 + 2);
        c.A3 = (2149384192);
        c.V0 = m.ReadU32(c.A3 - 27668);
        c.V1 = (7);
        m.WriteU8(c.V0 + 3, (byte)c.V1);
        m.WriteWordLeft(c.V0 + 2, c.A2);
        c.V1 = c.V0 << 8;
        m.WriteWordLeft(c.A0 + 2, c.V1);
        c.A0 = (1342177280);
        c.A0 = (c.A0 | 20480);
        c.V1 = (1207959552);
        c.A1 = (c.A1 ^ c.V1);
        c.V1 = c.V0 + 32;
        m.WriteU32(c.V0 + 4, c.A1);
        m.WriteU32(c.V0 + 28, c.A0);
        c.V0 = c.V0 + 4;
        m.WriteU32(c.A3 - 27668, c.V1);
    }

    /// <summary>
    /// A2 points to signed halfwords x, y, w, h. If w = 0, nothing is written. If h = 0, nothing is
    /// written and V0 is left at 1. If h = 1, 0x8007F7F4 supplies a packet holding the pair (x,
    /// y)–(x + w, y). Otherwise, if w = 1, the pair is (x, y)–(x, y + h). Any other size gets a
    /// packet from 0x8007E738 filled with a closed five-point outline. A0 and A1 reach the callee
    /// as the caller passed them.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_arcaderace_func12_0(CpuContext c, IMemory m)
    {
        // Prologue
        c.SP = (c.SP - 40);
        
        m.WriteU32((c.SP + 32), c.RA);
        m.WriteU32((c.SP + 28), c.S3);
        m.WriteU32((c.SP + 24), c.S2);
        m.WriteU32((c.SP + 20), c.S1);
        m.WriteU32((c.SP + 16), c.S0);
        c.S1 = (uint)(short)m.ReadU16(c.A2);
        c.S0 = (uint)(short)m.ReadU16(c.A2 + 2);

        // w and h are sign-extended with a shift pair, matching the (short) reads of x and y.
        c.S2 = (uint)m.ReadU16(c.A2 + 4);
        c.S3 = (uint)m.ReadU16(c.A2 + 6);
        c.S2 = (c.S2 << 16);
        c.S3 = (c.S3 << 16);
        c.S2 = (uint)((int)c.S2 >> 16);
        c.S3 = (uint)((int)c.S3 >> 16);

        if (c.S2 != 0)
        {
            if (c.S3 == 0) { c.V0 = (1); }
            else
            {
                c.V0 = (1);
                if (c.S3 == c.V0)
                {
                    c.RA = 2148001736u;
                    Dispatcher.Call(c, m, 0x8007F7F4u);
                    c.V1 = c.S1 + c.S2;
                    m.WriteU16(c.V0 + 0, (ushort)c.S1);
                    m.WriteU16(c.V0 + 2, (ushort)c.S0);
                    m.WriteU16(c.V0 + 4, (ushort)c.V1);
                    m.WriteU16(c.V0 + 6, (ushort)c.S0);
                }
                else if (c.S2 == c.V0)
                {
                    c.RA = 2148001776u;
                    Dispatcher.Call(c, m, 0x8007F7F4u);
                    c.V1 = c.S0 + c.S3;
                    m.WriteU16(c.V0 + 0, (ushort)c.S1);
                    m.WriteU16(c.V0 + 2, (ushort)c.S0);
                    m.WriteU16(c.V0 + 4, (ushort)c.S1);
                    m.WriteU16(c.V0 + 6, (ushort)c.V1);
                }
                else
                {
                    c.RA = 2148001808u;
                    Dispatcher.Call(c, m, 0x8007E738u);
                    // The far edges use w - 1 and h - 1. Example: x = 10, y = 20, w = 5, h = 3
                    // writes (10,20), (14,20), (14,22), (10,22) and back to (10,20) at +4..+22.
                    c.V1 = c.S1 + c.S2;
                    c.V1 = c.V1 - 1;
                    m.WriteU16(c.V0 + 8, (ushort)c.V1);
                    m.WriteU16(c.V0 + 12, (ushort)c.V1);
                    c.V1 = c.S0 + c.S3;
                    c.V1 = c.V1 - 1;
                    m.WriteU16(c.V0 + 20, (ushort)c.S1);
                    m.WriteU16(c.V0 + 22, (ushort)c.S0);
                    m.WriteU16(c.V0 + 4, (ushort)c.S1);
                    m.WriteU16(c.V0 + 6, (ushort)c.S0);
                    m.WriteU16(c.V0 + 10, (ushort)c.S0);
                    m.WriteU16(c.V0 + 14, (ushort)c.V1);
                    m.WriteU16(c.V0 + 16, (ushort)c.S1);
                    m.WriteU16(c.V0 + 18, (ushort)c.V1);
                }
            }
        }

        c.RA = m.ReadU32(c.SP + 32);
        c.S3 = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = (c.SP + 40);
        return;
    }

    /// <summary>
    /// Links a packet the same way with top byte 9 and a 40-byte size. Only the word at +4 is
    /// filled, as A1 with the bits of 738197504 toggled.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_arcaderace_func16(CpuContext c, IMemory m)
    {
        c.A2 = m.ReadWordLeft(c.A2, c.A0 + 2);
        c.A3 = (2149384192);
        c.V0 = m.ReadU32(c.A3 - 27668);
        c.V1 = (9);
        m.WriteU8(c.V0 + 3, (byte)c.V1);
        m.WriteWordLeft(c.V0 + 2, c.A2);
        c.V1 = c.V0 << 8;
        m.WriteWordLeft(c.A0 + 2, c.V1);
        c.V1 = (738197504);
        c.A1 = (c.A1 ^ c.V1);
        c.V1 = c.V0 + 40;
        m.WriteU32(c.V0 + 4, c.A1);
        c.V0 = c.V0 + 4;
        m.WriteU32(c.A3 - 27668, c.V1);
    }

    /// <summary>
    /// S3 holds the base of a state block. The routine copies a table from a fixed address onto the
    /// frame, calls 0x8008CE30 with S3, 0 and 1420, sets two words and four bytes in the block,
    /// calls 0x8008C918, then processes the table entries.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_task05_sdkevent(CpuContext c, IMemory m)
    {
        // Prologue
        c.A0 = (2149515264);
        c.A0 = (c.A0 + 1760);
        c.SP = (c.SP - 152);
        
        m.WriteU32((c.SP + 140), c.S3);
        c.S3 = (c.A0);
        c.V1 = (c.SP + 16);
        c.V0 = (2148073472);
        c.V0 = (c.V0 + 1328);
        c.A0 = (c.V0 + 96);
        
        m.WriteU32((c.SP + 148), c.RA);

        m.WriteU32((c.SP + 144), c.S4);
        m.WriteU32((c.SP + 136), c.S2);
        m.WriteU32((c.SP + 132), c.S1);
        m.WriteU32((c.SP + 128), c.S0);
        // Copies 16 bytes per pass until the source reaches start + 96, which takes six passes. V1
        // is not advanced on the last pass, hence the +16 after the loop before the trailing 12
        // bytes, for 108 bytes at SP+16..SP+123.
        while (true)
        {
            c.T0 = m.ReadU32(c.V0);
            c.T1 = m.ReadU32(c.V0 + 4);
            c.T2 = m.ReadU32(c.V0 + 8);
            c.T3 = m.ReadU32(c.V0 + 12);
            m.WriteU32(c.V1, c.T0);
            m.WriteU32(c.V1 + 4, c.T1);
            m.WriteU32(c.V1 + 8, c.T2);
            m.WriteU32(c.V1 + 12, c.T3);
            c.V0 = (c.V0 + 16);
            if (c.V0 == c.A0) break;
            c.V1 = (c.V1 + 16);
            Irq.Poll(c, m);
        }

        c.V1 = (c.V1 + 16);
        c.A0 = (c.S3);
        c.A1 = (0);
        c.A2 = (1420);
        c.T0 = m.ReadU32(c.V0);
        c.T1 = m.ReadU32(c.V0 + 4);
        c.T2 = m.ReadU32(c.V0 + 8);
        m.WriteU32(c.V1, c.T0);
        m.WriteU32(c.V1 + 4, c.T1);
        m.WriteU32(c.V1 + 8, c.T2);
        c.RA = 2148002092u;
        Dispatcher.Call(c, m, 0x8008CE30u);
        // S3+40 is the block later passed to 0x80083030; its words at +8 and +12 are set here.
        c.V1 = (c.S3 + 40);
        c.V0 = (2148007936);
        c.V0 = (c.V0 - 5428);
        m.WriteU32((c.V1 + 8), c.V0);
        c.V0 = (4294836224);
        m.WriteU32((c.V1 + 12), c.V0);
        c.V1 = (1);
        c.V0 = (16);
        m.WriteU8(c.S3 + 671, (byte)0);

        m.WriteU8(c.S3 + 673, (byte)c.V1);
        m.WriteU8(c.S3 + 1283, (byte)c.V0);
        m.WriteU8(c.S3 + 1285, (byte)c.V1);
        c.RA = 2148002144u;
        Dispatcher.Call(c, m, 0x8008C918u);
        c.S2 = (c.S3 + 4);
        c.S1 = (c.SP + 16);
        c.S4 = (c.SP + 124);
        c.S0 = (c.SP + 24);
        c.A2 = (4096);

        // Walks nine 12-byte table entries, from SP+16 up to SP+124. Each entry passes word 0 as
        // A0, word 4 as A1, word 8 as A3 and 4096 as A2 to 0x8008C928. The returned V0 is stored
        // at S3+4, S3+8, …, S3+36 and then passed to 0x8008C938. A2 is reloaded before each call
        // because the callees may change it.
        while (true)
        {
            c.A1 = m.ReadU32(c.S0 - 4);
            c.A3 = m.ReadU32(c.S0);
            c.S0 = (c.S0 + 12);
            c.A0 = m.ReadU32(c.S1);
            c.S1 = (c.S1 + 12);
            c.RA = 2148002188u;
            Dispatcher.Call(c, m, 0x8008C928u);
            m.WriteU32(c.S2, c.V0);
            c.S2 = (c.S2 + 4);
            c.A0 = (c.V0);
            c.RA = 2148002204u;
            Dispatcher.Call(c, m, 0x8008C938u);
            if (c.S1 == c.S4) break;
            c.A2 = (4096);
            Irq.Poll(c, m);
        }

        // After the table, 0x8008C948 is called with A2 = 4096, then 0x80083030 with a fixed
        // address and S3+40.
        c.A2 = (4096);
        c.RA = 2148002220u;
        Dispatcher.Call(c, m, 0x8008C948u);
        c.A0 = (2149515264);
        c.A0 = (c.A0 + 1672);
        c.A1 = (c.S3 + 40);
        c.RA = 2148002236u;
        Dispatcher.Call(c, m, 0x80083030u);

        // Restores RA and S0–S4 in reverse of the prologue and frees the 152-byte frame.
        c.RA = m.ReadU32(c.SP + 148);
        c.S4 = m.ReadU32(c.SP + 144);
        c.S3 = m.ReadU32(c.SP + 140);
        c.S2 = m.ReadU32(c.SP + 136);
        c.S1 = m.ReadU32(c.SP + 132);
        c.S0 = m.ReadU32(c.SP + 128);
        c.SP = (c.SP + 152);
        return;
    }
}
