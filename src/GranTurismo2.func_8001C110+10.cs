/*
 * Builds and reads small per-index records, with each function taking arguments in A0–A2,
 * returning in V0, and keeping RA and any S registers it uses in a stack frame carved from SP and
 * restored before it leaves. func_8001C2A0 asks three predicates, one of them func_8001C110, and
 * fills an 8-byte entry table at 0x800b0000+5136, with a count at +5264 and per-group flags at
 * +5268, +5272 and +5276. func_8001C690 runs it and, on success, picks a starting pointer into
 * +5128. func_8001C48C and func_8001C690 fill an object from an 82-byte-stride record through
 * func_8001C170 and func_8001C1C8, and func_8001C210 and func_8001C270 move values the opposite
 * way.
 */
#pragma warning disable CS0162
#pragma warning disable CS0219

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Returns 1 in V0 only when the byte at +222 of the 100-byte entry selected by A0 equals 2 and
    /// func_8001BF58 then returns a signed value of at least 128. Any other byte value returns 0
    /// without making the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001C110(CpuContext c, IMemory m)
    {
        c.SP -= 24;
        c.V1 = 0x800b_0000;
        // Multiplies A0 by 100 with shifts and adds: 3*A0, then 24*A0, then 25*A0, and 100*A0
        // after the later shift. For A0 = 3 the entry starts 300 bytes past the table pointer.
        c.V0 = c.A0 << 1;
        c.V0 += c.A0;
        c.V0 <<= 3;
        c.V0 += c.A0;
        // The table base is a pointer loaded from memory, not a fixed address, so the entry moves
        // if that word changes.
        c.V1 = m.ReadU32(c.V1 - 29336);
        c.V0 <<= 2;
        // RA is saved before the dispatched call overwrites it and is restored at the end, so the
        // caller's return address survives.
        m.WriteU32(c.SP + 16, c.RA);
        c.V0 += c.V1;
        c.V1 = m.ReadU8(c.V0 + 222);
        c.V0 = 2;
        if (c.V1 == c.V0)
        {
            c.RA = 0x8001_c150;
            Dispatcher.Call(c, m, 0x8001_bf58);
            // The signed compare and XOR turn the callee result into a boolean: 127 gives 0, 128
            // gives 1, and -1 gives 0.
            c.V0 = (uint)((int)c.V0 < 128 ? 1 : 0);
            c.V0 = c.V0 ^ 1;
        }
        else
        {
            c.V0 = 0;
        }

        c.RA = m.ReadU32(c.SP + 16);
        c.SP += 24;
    }

    /// <summary>
    /// When A2 is zero, reads the halfwords at +2, +4 and +6 of the record at A0 and stores them at
    /// A1 as three words relative to the midpoint of the first two. It then calls func_8001ADFC on
    /// that output with A1 = 255 and A2 = 0. A nonzero A2 writes nothing and makes no call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001C170(CpuContext c, IMemory m)
    {
        c.SP -= 24;
        m.WriteU32(c.SP + 16, c.RA);
        if (c.A2 != 0)
        {
            c.V1 = c.A0;
        }
        else
        {
            c.V1 = c.A0;
            c.A2 = 0;
            c.V0 = m.ReadU16(c.V1 + 2);
            c.A0 = m.ReadU16(c.V1 + 4);
            c.V1 = m.ReadU16(c.V1 + 6);
            c.V0 += c.A0;
            // The arithmetic shift halves the sum, rounding toward negative infinity. With +2 = 10
            // and +4 = 30, the midpoint is 20.
            c.V0 = (uint)((int)c.V0 >> 1);
            // Continuing the example with +6 = 50, the output becomes 20 at +0, 30 at +4 (50 - 20)
            // and 10 at +8 (30 - 20).
            c.V1 -= c.V0;
            c.A0 -= c.V0;
            m.WriteU32(c.A1 + 8, c.A0);
            // The output pointer becomes the callee's first argument, so func_8001ADFC works on
            // the three words just written.
            c.A0 = c.A1;
            m.WriteU32(c.A1, c.V0);
            m.WriteU32(c.A1 + 4, c.V1);
            c.A1 = 255;
            c.RA = 0x8001_c1b8;
            Dispatcher.Call(c, m, 0x8001_adfc);
        }

        c.RA = m.ReadU32(c.SP + 16);
        c.SP += 24;
    }

    /// <summary>
    /// Copies one of three halfword pairs from the record at A0 into two words at A1 and passes
    /// them to func_8001B7F8. A2 picks the pair and must be 1, 2 or 3.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001C1C8(CpuContext c, IMemory m)
    {
        c.SP -= 24;
        m.WriteU32(c.SP + 16, c.RA);
        c.V1 = c.A0;
        // Decrementing and then comparing unsigned rejects 0 as well as values above 3, because 0
        // wraps to 0xFFFFFFFF.
        c.A2 -= 1;
        c.V0 = (uint)(c.A2 < 3 ? 1 : 0);
        if (c.V0 == 0)
        {
            c.A0 = c.A1;
        }
        else
        {
            c.A0 = c.A1;
            // Pairs are 4 bytes apart starting at +8, so A2 = 2 reads +12 and +14. The halfword at
            // the higher address goes to the first output word.
            c.V0 = c.A2 << 2;
            c.V0 = c.V1 + c.V0;
            c.V1 = m.ReadU16(c.V0 + 10);
            c.V0 = m.ReadU16(c.V0 + 8);
            m.WriteU32(c.A0, c.V1);
            m.WriteU32(c.A0 + 4, c.V0);
            // A1 still holds the output pointer and A2 the zero-based pair index when
            // func_8001B7F8 runs.
            c.RA = 0x8001_c200;
            Dispatcher.Call(c, m, 0x8001_b7f8);
        }

        c.RA = m.ReadU32(c.SP + 16);
        c.SP += 24;
    }

    /// <summary>
    /// When A2 is zero, rebuilds four halfwords at A0 from the centre word at A1 and the offsets at
    /// A1+4 and A1+8, as centre minus and plus each offset, truncated to 16 bits. A nonzero A2
    /// writes nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001C210(CpuContext c, IMemory m)
    {
        if (c.A2 == 0)
        {
            c.V0 = m.ReadU32(c.A1);
            c.V1 = m.ReadU32(c.A1 + 4);
            c.V0 -= c.V1;
            // For example, centre 20, A1+4 = 30 and A1+8 = 10 give -10 (stored as 0xFFF6), 10, 30
            // and 50 at +0, +2, +4 and +6. So +2 to +6 match the halfwords func_8001C170 started
            // from.
            m.WriteU16(c.A0, (ushort)c.V0);
            c.V0 = m.ReadU32(c.A1);
            c.V1 = m.ReadU32(c.A1 + 8);
            c.V0 -= c.V1;
            m.WriteU16(c.A0 + 2, (ushort)c.V0);
            c.V0 = m.ReadU32(c.A1);
            c.V1 = m.ReadU32(c.A1 + 8);
            c.V0 += c.V1;
            m.WriteU16(c.A0 + 4, (ushort)c.V0);
            c.V0 = m.ReadU32(c.A1);
            c.V1 = m.ReadU32(c.A1 + 4);
            c.V0 += c.V1;
            m.WriteU16(c.A0 + 6, (ushort)c.V0);
        }
    }

    /// <summary>
    /// Stores the two words at A1 into halfword pair A2 (1 to 3) of the record at A0, word +4 to
    /// the lower address and word +0 to the higher one, the reverse of func_8001C1C8's read. An
    /// out-of-range A2 writes nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001C270(CpuContext c, IMemory m)
    {
        c.A2 -= 1;
        c.V0 = (uint)(c.A2 < 3 ? 1 : 0);
        if (c.V0 == 0)
        {
            c.V0 = c.A2 << 2;
            return;
        }

        c.V0 = c.A2 << 2;
        c.V1 = m.ReadU32(c.A1 + 4);
        c.V0 = c.A0 + c.V0;
        m.WriteU16(c.V0 + 8, (ushort)c.V1);
        c.V1 = m.ReadU32(c.A1);
        m.WriteU16(c.V0 + 10, (ushort)c.V1);
    }

    /// <summary>
    /// Builds the entry table for index A0 and returns in V0 whether it holds at least two entries.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001C2A0(CpuContext c, IMemory m)
    {
        // The 48-byte frame holds RA and S0 to S5, because the index, group byte and entry count
        // stay in S registers across three dispatched calls.
        c.SP -= 48;
        m.WriteU32(c.SP + 24, c.S2);
        c.S2 = c.A0;
        m.WriteU32(c.SP + 16, c.S0);
        m.WriteU32(c.SP + 28, c.S3);
        c.S3 = 0x800b_0000;
        m.WriteU32(c.SP + 32, c.S4);
        c.S4 = 0x800b_0000;
        m.WriteU32(c.SP + 36, c.S5);
        c.S5 = 0x800b_0000;
        c.V1 = 0x800b_0000;
        c.V0 = c.S2 << 1;
        c.V0 += c.S2;
        c.V0 <<= 3;
        c.V0 += c.S2;
        c.V1 = m.ReadU32(c.V1 - 29336);
        c.V0 <<= 2;
        m.WriteU32(c.SP + 40, c.RA);
        m.WriteU32(c.SP + 20, c.S1);
        // The three group flags are cleared first, so each ends as 1 only for a group added on
        // this call.
        m.WriteU32(c.S3 + 5268, 0);
        m.WriteU32(c.S4 + 5272, 0);
        m.WriteU32(c.S5 + 5276, 0);
        c.V0 += c.V1;
        // Only a group byte of 2 builds a table. S1 keeps that byte and later writes it as the
        // first halfword of the func_8001C110 group's entries.
        c.S1 = m.ReadU8(c.V0 + 222);
        c.V0 = 2;
        if (c.S1 == c.V0)
        {
            // S0 counts 8-byte entries, each a halfword group number, a halfword sub-index and a
            // word pointer.
            c.S0 = 0;

            c.A0 = c.S2;
            c.RA = 0x8001_c324;
            Dispatcher.Call(c, m, 0x8001_c050);
            if (c.V0 == 0)
            {
                c.V1 = 0x800b_0000;
            }
            else
            {
                // The first group fills entries 0 to 2 with group 0, sub-indices 0, 1 and 2, and
                // pointers at offsets 0, 33 and 80 from one base. It then sets the flag at +5268.
                c.V1 = 0x800b_0000;
                c.S0 = 1;
                c.A0 = c.V1 + 5136;
                c.A1 = c.A0 + 8;
                m.WriteU16(c.A1 + 2, (ushort)c.S0);
                c.S0 = 2;
                c.A2 = c.A0 + 16;
                m.WriteU16(c.A2 + 2, (ushort)c.S0);
                c.S0 = 3;
                c.V0 = 1;
                m.WriteU32(c.S3 + 5268, c.V0);
                c.V0 = 0x801c_0000;
                c.V0 = c.V0 - 23905;
                m.WriteU16(c.V1 + 5136, 0);
                c.V1 = c.V0 + 33;
                m.WriteU32(c.A0 + 4, c.V0);
                c.V0 = c.V0 + 80;
                m.WriteU16(c.A0 + 2, 0);
                m.WriteU16(c.A0 + 8, 0);
                m.WriteU32(c.A1 + 4, c.V1);
                m.WriteU16(c.A0 + 16, 0);
                m.WriteU32(c.A2 + 4, c.V0);
            }

            c.A0 = c.S2;
            c.RA = 0x8001_c388;
            Dispatcher.Call(c, m, 0x8001_c0b0);
            if (c.V0 == 0)
            {
                c.A0 = c.S0 << 3;
            }
            else
            {
                // Entries go at S0*8 past the table, so this group lands at entries 0 and 1 if the
                // first group was skipped, or at 3 and 4 if it was added. It writes group 1,
                // sub-indices 0 and 1, and pointers 49 bytes apart, then sets the flag at +5272.
                c.A0 = c.S0 << 3;
                c.S0 = c.S0 + 1;
                c.A2 = c.S0 << 3;
                c.S0 = c.S0 + 1;
                c.A1 = 1;
                c.V1 = 0x800b_0000;
                c.V1 = c.V1 + 5136;
                c.A0 = c.A0 + c.V1;
                c.V0 = 0x801c_0000;
                c.V0 = c.V0 - 23793;
                c.A2 = c.A2 + c.V1;
                m.WriteU32(c.A0 + 4, c.V0);
                c.V0 = c.V0 + 49;
                m.WriteU32(c.S4 + 5272, c.A1);
                m.WriteU16(c.A0, (ushort)c.A1);
                m.WriteU16(c.A0 + 2, 0);
                m.WriteU16(c.A2, (ushort)c.A1);
                m.WriteU16(c.A2 + 2, (ushort)c.A1);
                m.WriteU32(c.A2 + 4, c.V0);
            }

            c.A0 = c.S2;
            c.RA = 0x8001_c3e0;
            Dispatcher.Call(c, m, 0x8001_c110);
            if (c.V0 == 0)
            {
                c.A0 = c.S0 << 3;
            }
            else
            {
                // The func_8001C110 group adds two entries: the group byte (2), sub-indices 0 and
                // 1, and pointers 43 bytes apart. It flags +5276.
                c.A0 = c.S0 << 3;
                c.S0 = c.S0 + 1;
                c.A1 = c.S0 << 3;
                c.S0 = c.S0 + 1;
                c.A2 = 1;
                c.V1 = 0x800b_0000;
                c.V1 = c.V1 + 5136;
                c.A0 = c.A0 + c.V1;
                c.V0 = 0x801c_0000;
                c.V0 = c.V0 - 23708;
                c.A1 = c.A1 + c.V1;
                m.WriteU32(c.A0 + 4, c.V0);
                c.V0 = c.V0 + 43;
                m.WriteU32(c.S5 + 5276, c.A2);
                m.WriteU16(c.A0, (ushort)c.S1);
                m.WriteU16(c.A0 + 2, 0);
                m.WriteU16(c.A1, (ushort)c.S1);
                m.WriteU16(c.A1 + 2, (ushort)c.A2);
                m.WriteU32(c.A1 + 4, c.V0);
            }

            // A closing entry with group number 3 is always appended, so the count ends between 1
            // and 8 (3 + 2 + 2 + 1).
            c.A0 = c.S0 << 3;
            c.S0 = c.S0 + 1;
            // V0 is 1 when the count is 2 or more, that is when any predicate added entries. With
            // only func_8001C0B0 true the count is 3 and V0 is 1; with none true the count is 1
            // and V0 is 0.
            c.V0 = (uint)((int)c.S0 < 2 ? 1 : 0);
            c.V0 = c.V0 ^ 1;
            c.V1 = 0x800b_0000;
            c.V1 = c.V1 + 5136;
            c.A0 = c.A0 + c.V1;
            c.V1 = 3;
            m.WriteU16(c.A0, (ushort)c.V1);
            c.V1 = 0x801c_0000;
            c.V1 = c.V1 - 23918;
            m.WriteU32(c.A0 + 4, c.V1);
            c.V1 = 0x800b_0000;
            m.WriteU32(c.V1 + 5264, c.S0);
        }
        else
        {
            // Any other group byte stores a count of 0 and returns 0.
            c.S0 = 0;
            c.V0 = 0x800b_0000;
            m.WriteU32(c.V0 + 5264, 0);
            c.V0 = c.S0;
        }

        c.RA = m.ReadU32(c.SP + 40);
        c.S5 = m.ReadU32(c.SP + 36);
        c.S4 = m.ReadU32(c.SP + 32);
        c.S3 = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP += 48;
    }

    /// <summary>
    /// Initialises the object at A0 for index A1: it sets +4 to 3 and +2 to the index, and fills
    /// +8, +28 and +36 from the index's record. It then copies three 28-byte blocks into +44, +72
    /// and +100.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001C48C(CpuContext c, IMemory m)
    {
        c.SP -= 32;
        m.WriteU32(c.SP + 24, c.S2);
        c.S2 = c.A0;
        m.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A1;
        c.A0 = c.S1;
        c.V0 = 3;
        m.WriteU32(c.SP + 28, c.RA);
        m.WriteU32(c.SP + 16, c.S0);
        m.WriteU16(c.S2 + 4, (ushort)c.V0);
        c.V0 = 0x801d_0000;
        c.V0 = c.V0 - 26400;
        // The record address is 0x801d0000 - 26400 + index*82 + 72, built as 5, 40, 41 and then 82
        // times the index. Index 2 gives 164 bytes past the base before adding 72.
        c.S0 = c.S1 << 2;
        c.S0 = c.S0 + c.S1;
        c.S0 = c.S0 << 3;
        c.S0 = c.S0 + c.S1;
        c.S0 <<= 1;
        c.S0 = c.S0 + c.V0;
        c.S0 = c.S0 + 72;
        m.WriteU16(c.S2 + 2, (ushort)c.S1);
        c.RA = 0x8001_c4e0;
        // A0 still holds the index. The V0 from each of func_8001BF84, func_8001BFC8 and
        // func_8001C00C becomes A2 for the converter that follows: the zero test for func_8001C170
        // and the pair number for func_8001C1C8.
        Dispatcher.Call(c, m, 0x8001_bf84);
        c.A0 = c.S0;
        c.A1 = c.S2 + 8;
        c.A2 = c.V0;
        c.RA = 0x8001_c4f0;
        Dispatcher.Call(c, m, 0x8001_c170);
        c.A0 = c.S1;
        c.RA = 0x8001_c4f8;
        Dispatcher.Call(c, m, 0x8001_bfc8);
        c.A0 = c.S0;
        c.A1 = c.S2 + 28;
        c.A2 = c.V0;
        c.RA = 0x8001_c508;
        Dispatcher.Call(c, m, 0x8001_c1c8);
        c.A0 = c.S1;
        c.RA = 0x8001_c510;
        Dispatcher.Call(c, m, 0x8001_c00c);
        c.A0 = c.S0;
        c.A1 = c.S2 + 36;
        c.A2 = c.V0;
        c.RA = 0x8001_c520;
        Dispatcher.Call(c, m, 0x8001_c1c8);
        // The three source blocks sit back to back, 28 bytes apart, and each is copied as seven
        // words.
        c.V0 = 0x8005_0000;
        c.T1 = c.V0 - 15536;
        c.V1 = m.ReadU32(c.T1);
        c.A3 = m.ReadU32(c.T1 + 4);
        c.T0 = m.ReadU32(c.T1 + 8);
        m.WriteU32(c.S2 + 44, c.V1);
        m.WriteU32(c.S2 + 48, c.A3);
        m.WriteU32(c.S2 + 52, c.T0);
        c.V1 = m.ReadU32(c.T1 + 12);
        c.A3 = m.ReadU32(c.T1 + 16);
        c.T0 = m.ReadU32(c.T1 + 20);
        m.WriteU32(c.S2 + 56, c.V1);
        m.WriteU32(c.S2 + 60, c.A3);
        m.WriteU32(c.S2 + 64, c.T0);
        c.V1 = m.ReadU32(c.T1 + 24);
        m.WriteU32(c.S2 + 68, c.V1);
        c.V0 = 0x8005_0000;
        // After each copy, the halfword at the start of the block's last word is zeroed, so +68,
        // +96 and +124 begin at 0.
        m.WriteU16(c.S2 + 68, 0);
        c.T1 = c.V0 - 15508;
        c.V1 = m.ReadU32(c.T1);
        c.A3 = m.ReadU32(c.T1 + 4);
        c.T0 = m.ReadU32(c.T1 + 8);
        m.WriteU32(c.S2 + 72, c.V1);
        m.WriteU32(c.S2 + 76, c.A3);
        m.WriteU32(c.S2 + 80, c.T0);
        c.V1 = m.ReadU32(c.T1 + 12);
        c.A3 = m.ReadU32(c.T1 + 16);
        c.T0 = m.ReadU32(c.T1 + 20);
        m.WriteU32(c.S2 + 84, c.V1);
        m.WriteU32(c.S2 + 88, c.A3);
        m.WriteU32(c.S2 + 92, c.T0);
        c.V1 = m.ReadU32(c.T1 + 24);
        m.WriteU32(c.S2 + 96, c.V1);
        c.V0 = 0x8005_0000;
        m.WriteU16(c.S2 + 96, 0);
        c.T1 = c.V0 - 15480;
        c.V1 = m.ReadU32(c.T1);
        c.A3 = m.ReadU32(c.T1 + 4);
        c.T0 = m.ReadU32(c.T1 + 8);
        m.WriteU32(c.S2 + 100, c.V1);
        m.WriteU32(c.S2 + 104, c.A3);
        m.WriteU32(c.S2 + 108, c.T0);
        c.V1 = m.ReadU32(c.T1 + 12);
        c.A3 = m.ReadU32(c.T1 + 16);
        c.T0 = m.ReadU32(c.T1 + 20);
        m.WriteU32(c.S2 + 112, c.V1);
        m.WriteU32(c.S2 + 116, c.A3);
        m.WriteU32(c.S2 + 120, c.T0);
        c.V1 = m.ReadU32(c.T1 + 24);
        m.WriteU32(c.S2 + 124, c.V1);
        m.WriteU16(c.S2 + 124, 0);
        c.RA = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP += 32;
    }

    /// <summary>
    /// Re-runs func_8001C48C on the object at A0, using the sign-extended index stored at its +2.
    /// It then zeroes the halfwords at +68, +96 and +124 again after that call returns.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001C610(CpuContext c, IMemory m)
    {
        c.SP -= 24;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 20, c.RA);
        c.A1 = (uint)(short)m.ReadU16(c.S0 + 2);
        c.RA = 0x8001_c62c;
        Dispatcher.Call(c, m, 0x8001_c48c);
        m.WriteU16(c.S0 + 68, 0);
        m.WriteU16(c.S0 + 96, 0);
        m.WriteU16(c.S0 + 124, 0);
        c.RA = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP += 24;
    }

    /// <summary>
    /// For each 28-byte block at +44, +72 and +100, stores the bitwise complement of the block's
    /// halfword at +4 into its halfword at +24. For example, 0x0005 becomes 0xFFFA.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001C648(CpuContext c, IMemory m)
    {
        c.V1 = c.A0 + 44;
        c.V0 = m.ReadU16(c.V1 + 4);
        c.V0 = ~(0u | c.V0);
        m.WriteU16(c.V1 + 24, (ushort)c.V0);
        c.V1 = c.A0 + 72;
        c.V0 = m.ReadU16(c.V1 + 4);
        c.A0 = c.A0 + 100;
        c.V0 = ~(0u | c.V0);
        m.WriteU16(c.V1 + 24, (ushort)c.V0);
        c.V0 = m.ReadU16(c.A0 + 4);
        c.V0 = ~(0u | c.V0);
        m.WriteU16(c.A0 + 24, (ushort)c.V0);
    }

    /// <summary>
    /// Sets the halfword at A0+4 to 3, the same value func_8001C48C stores there.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001C684(CpuContext c, IMemory m)
    {
        c.V0 = 3;
        m.WriteU16(c.A0 + 4, (ushort)c.V0);
    }

    /// <summary>
    /// Builds the entry table for the object's index with func_8001C2A0 and returns 0 if that
    /// reports fewer than two entries. Otherwise it resets shared state, chooses the pointer at
    /// +5128, calls func_8001AC78, refreshes +8, +28 and +36 as func_8001C48C does, and returns 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001C690(CpuContext c, IMemory m)
    {
        c.SP -= 32;
        m.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A0;
        m.WriteU32(c.SP + 24, c.RA);
        m.WriteU32(c.SP + 16, c.S0);
        c.A0 = (uint)(short)m.ReadU16(c.S1 + 2);
        c.RA = 0x8001_c6b0;
        Dispatcher.Call(c, m, 0x8001_c2a0);
        // Flipping the result makes failure the branch that skips all work. Both branches start
        // with V0 = 0, and only the success path ends with V0 = 1.
        c.V0 = c.V0 ^ 1;
        if (c.V0 != 0)
        {
            c.V0 = 0;
        }
        else
        {
            c.V0 = 0;
            c.V0 = 0x800b_0000;
            m.WriteU16(c.V0 + 5280, 0);
            c.V0 = 0x800b_0000;
            m.WriteU16(c.V0 + 5282, 0);
            c.V0 = 0x800b_0000;
            // This reads the first group's flag from the table build, and the object's +0 halfword
            // is cleared before the choice is made.
            c.V1 = m.ReadU32(c.V0 + 5268);
            c.V0 = 0x800b_0000;
            m.WriteU16(c.S1, 0);
            if (c.V1 == 0)
            {
                m.WriteU16(c.V0 + 5284, 0);

                c.V0 = 2;
                c.V1 = 0x800b_0000;
                m.WriteU16(c.S1 + 4, (ushort)c.V0);
                // With +0 just cleared, this selects entry 0, so +5128 gets entry 0's pointer and
                // the object's +4 becomes 2.
                c.V0 = (uint)(short)m.ReadU16(c.S1);
                c.V1 = c.V1 + 5136;
                c.V0 <<= 3;
                c.V0 = c.V0 + c.V1;
                c.V1 = m.ReadU32(c.V0 + 4);
                c.V0 = 0x800b_0000;
                m.WriteU32(c.V0 + 5128, c.V1);
            }
            else
            {
                // When the first group exists, +4 becomes 0 and +5128 gets a fixed pointer instead
                // of an entry's.
                m.WriteU16(c.V0 + 5284, 0);
                c.V1 = 0x800b_0000;
                c.V0 = 0x801c_0000;
                c.V0 = c.V0 - 24030;
                m.WriteU16(c.S1 + 4, 0);
                m.WriteU32(c.V1 + 5128, c.V0);
            }

            c.RA = 0x8001_c72c;
            Dispatcher.Call(c, m, 0x8001_ac78);
            // The record address uses the same 82-byte stride as func_8001C48C, but the 28-byte
            // blocks at +44, +72 and +100 are not copied on this path.
            c.V0 = 0x801d_0000;
            c.A0 = (uint)(short)m.ReadU16(c.S1 + 2);
            c.V0 = c.V0 - 26400;
            c.S0 = c.A0 << 2;
            c.S0 = c.S0 + c.A0;
            c.S0 = c.S0 << 3;
            c.S0 = c.S0 + c.A0;
            c.S0 <<= 1;
            c.S0 = c.S0 + c.V0;
            c.S0 = c.S0 + 72;
            c.RA = 0x8001_c758;
            Dispatcher.Call(c, m, 0x8001_bf84);
            c.A0 = c.S0;
            c.A1 = c.S1 + 8;
            c.A2 = c.V0;
            c.RA = 0x8001_c768;
            Dispatcher.Call(c, m, 0x8001_c170);
            c.A0 = (uint)(short)m.ReadU16(c.S1 + 2);
            c.RA = 0x8001_c774;
            Dispatcher.Call(c, m, 0x8001_bfc8);
            c.A0 = c.S0;
            c.A1 = c.S1 + 28;
            c.A2 = c.V0;
            c.RA = 0x8001_c784;
            Dispatcher.Call(c, m, 0x8001_c1c8);
            c.A0 = (uint)(short)m.ReadU16(c.S1 + 2);
            c.RA = 0x8001_c790;
            Dispatcher.Call(c, m, 0x8001_c00c);
            c.A0 = c.S0;
            c.A1 = c.S1 + 36;
            c.A2 = c.V0;
            c.RA = 0x8001_c7a0;
            Dispatcher.Call(c, m, 0x8001_c1c8);
            c.V0 = 1;
        }

        c.RA = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP += 32;
    }
}
