/*
 * Reads and rewrites data in memory m through the register set in c: arguments arrive in A0 to A3,
 * results come back in V0, and methods that change S registers or RA save them in a stack frame
 * below SP and restore them before returning. Five methods are lookups: two binary searches over
 * sorted tables and three linear scans, two of them over an array of 24-byte records whose 16-bit
 * count sits six bytes into a structure that gt2_main_shared_race_func1 also indexes. Other
 * methods rewrite memory in place. gt2_main_shared_racegtarcade_func2 lays out a chain of
 * variable-size blocks and patches their elements. gt2_main_shared_arcadegtrace_func00 scales a
 * zero-terminated stream of halfwords by fixed-point factors where 4096 is 1.0.
 * gt2_main_shared_arcadegtrace_func0 fills an object with packed factor pairs before six calls to
 * one routine. Every Dispatcher.Call is preceded by loading RA, and loops call Irq.Poll on each
 * repeated pass.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Returns in V0 an unsigned 16-bit array entry. The first call gets the caller's A0
        /// unchanged plus two out-slots: SP+16, whose word becomes the array base, and SP+20. The
        /// second call receives the caller's A1, the word left at SP+20 and the first call's V0,
        /// and returns the index. S0 carries the caller's A1 past the first call. Example: base
        /// 0x1000 and index 5 read the halfword at 0x100A.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_menuarcadegt_func0(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 32u;
            m.WriteU32(c.SP + 24u, c.S0);
            c.S0 = c.A1;
            c.A1 = c.SP + 16u;
            m.WriteU32(c.SP + 28u, c.RA);
            c.A2 = c.SP + 20u;
            c.RA = 2147880260u;
            Dispatcher.Call(c, m, 2147879916u);
            c.A0 = c.S0;
            c.A1 = m.ReadU32(c.SP + 20u);
            c.A2 = c.V0;
            c.RA = 2147880276u;
            Dispatcher.Call(c, m, 2147880080u);
            // Entries are two bytes wide, so the index is doubled before the base is added.
            c.V0 = c.V0 << 1;
            c.V1 = m.ReadU32(c.SP + 16u);
            c.RA = m.ReadU32(c.SP + 28u);
            c.S0 = m.ReadU32(c.SP + 24u);
            c.V0 = c.V0 + c.V1;
            // No (short) cast here, unlike the signed 16-bit loads in other methods of this class.
            c.V0 = m.ReadU16(c.V0);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Binary search of a table of 32-bit words for the key in A0. On a hit, V0 is the 16-bit
        /// value in T0 plus the found index; on a miss it is T0 alone. The table must be sorted
        /// ascending as unsigned values. Example: table {10, 20, 30}, count 3, key 20: mid =
        /// (0+3)&gt;&gt;1 = 1 matches, giving T0+1. Key 25 moves low to 2, then high to 2, then
        /// stops with T0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_arcade_func0(CpuContext c, IMemory m)
        {
            c.A3 = 0u;
            c.V0 = 2149449728u;
            c.T1 = c.V0 + 12528u;
            c.V0 = 2149384192u;
            // Upper bound, the entry count sign-extended from 16 bits; A3 is the lower bound.
            c.A2 = (uint)(short)m.ReadU16(c.V0 - 27724u);
            c.V0 = 2149449728u;
            c.T0 = m.ReadU16(c.V0 + 12230u);
            while (true)
            {
                c.V0 = c.A3 + c.A2;
                // Midpoint by arithmetic shift, so the sum is treated as signed.
                c.V1 = (uint)(((int)c.V0) >> 1);
                c.V0 = c.V1 << 2;
                c.V0 = c.V0 + c.T1;
                c.A1 = m.ReadU32(c.V0);
                if (c.A0 != c.A1)
                {
                    c.V0 = (int)c.A3 < (int)c.A2 ? (1u) : (0u);
                }
                else
                {
                    c.V0 = (int)c.A3 < (int)c.A2 ? (1u) : (0u);
                    c.V0 = c.T0 + c.V1;
                    return;
                }
                if (c.V0 != 0u)
                {
                    // Unsigned comparison of the probed entry against the key picks which half to
                    // keep.
                    c.V0 = c.A1 < c.A0 ? (1u) : (0u);
                }
                else
                {
                    // Bounds have met without a match.
                    c.V0 = c.A1 < c.A0 ? (1u) : (0u);
                    c.V0 = c.T0;
                    return;
                }
                if (c.V0 != 0u)
                {
                    // Entry below the key: search above mid.
                    c.A3 = c.V1 + 1u;
                    Irq.Poll(c, m);
                }
                else
                {
                    // Entry above the key: mid becomes the exclusive upper bound.
                    c.A2 = c.V1;
                    Irq.Poll(c, m);
                }
            }
        }

        /// <summary>
        /// Same binary search as gt2_main_shared_arcade_func0, but over unsigned 16-bit entries,
        /// returning the bare index in V0 on a hit and 0 on a miss. Example: entries {4, 9, 15},
        /// key 15: mid 1 holds 9, which is below 15, so low becomes 2. Then mid 2 matches and V0 is
        /// 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_race_funcC(CpuContext c, IMemory m)
        {
            c.A3 = 0u;
            c.V0 = 2149384192u;
            // Entry count, sign-extended from 16 bits.
            c.A2 = (uint)(short)m.ReadU16(c.V0 - 27716u);
            c.V0 = 2149449728u;
            c.T0 = c.V0 - 3264u;
            while (true)
            {
                c.V0 = c.A3 + c.A2;
                c.V1 = (uint)(((int)c.V0) >> 1);
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.T0;
                c.A1 = m.ReadU16(c.V0);
                if (c.A0 != c.A1)
                {
                    c.V0 = (int)c.A3 < (int)c.A2 ? (1u) : (0u);
                }
                else
                {
                    c.V0 = (int)c.A3 < (int)c.A2 ? (1u) : (0u);
                    c.V0 = c.V1;
                    return;
                }
                if (c.V0 != 0u)
                {
                    c.V0 = c.A1 < c.A0 ? (1u) : (0u);
                }
                else
                {
                    c.V0 = c.A1 < c.A0 ? (1u) : (0u);
                    c.V0 = 0u;
                    return;
                }
                if (c.V0 != 0u)
                {
                    c.A3 = c.V1 + 1u;
                    Irq.Poll(c, m);
                }
                else
                {
                    c.A2 = c.V1;
                    Irq.Poll(c, m);
                }
            }
        }

        /// <summary>
        /// Takes the signed remainder of A0 divided by a word read from a fixed address, adds it
        /// plus 1 to a 16-bit base value, and passes that sum in A0, with a fixed address in A1, to
        /// an external call. Example: A0 = 17, divisor 5, base 40 gives 40 + 2 + 1 = 43. A0 = -7
        /// gives remainder -2 and 39.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_task0b110_caller0(CpuContext c, IMemory m)
        {
            c.V0 = 2149384192u;
            c.V0 = m.ReadU32(c.V0 - 27708u);
            if (c.V0 != 0u)
            {
                // int.MinValue / -1 overflows in C#, so this case sets quotient int.MinValue and
                // remainder 0 directly.
                if (c.A0 == 2147483648u && c.V0 == 4294967295u)
                {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                }
                else
                {
                    // Signed division: the remainder takes the sign of A0.
                    c.LO = (uint)(((int)c.A0) / ((int)c.V0));
                    c.HI = (uint)(((int)c.A0) % ((int)c.V0));
                }
            }
            c.V1 = c.HI;
            c.SP = c.SP - 24u;
            c.A1 = 2149384192u;
            c.A1 = c.A1 - 26400u;
            m.WriteU32(c.SP + 16u, c.RA);
            c.V0 = 2149449728u;
            c.A0 = m.ReadU16(c.V0 + 12472u);
            c.V0 = 49020u;
            c.A1 = c.A1 + c.V0;
            c.A0 = c.A0 + c.V1;
            // For non-negative A0 the remainder 0..divisor-1 becomes 1..divisor.
            c.A0 = c.A0 + 1u;
            c.RA = 2147880580u;
            Dispatcher.Call(c, m, 2147866888u);
            c.RA = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Returns in V0 the address of 24-byte record A0 in the array that starts 8 bytes into the
        /// structure at base+6368, the same array the scans below walk. (A0*2 + A0)*8 is 24*A0.
        /// Example: A0 = 2 gives base+6368+56.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_race_func1(CpuContext c, IMemory m)
        {
            c.V0 = 2149449728u;
            c.V0 = c.V0 + 6368u;
            c.V1 = c.A0 << 1;
            c.V1 = c.V1 + c.A0;
            c.V1 = c.V1 << 3;
            c.V1 = c.V1 + 8u;
            c.V0 = c.V1 + c.V0;
        }

        /// <summary>
        /// Linear scan of the same 24-byte records for one whose word at offset 4 equals A0.
        /// Returns its index in V0, or 0 when none matches or the count is 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_arcaderace_func70(CpuContext c, IMemory m)
        {
            c.V1 = 0u;
            c.V0 = 2149449728u;
            c.A2 = c.V0 + 6368u;
            // Record count, a 16-bit value at structure offset 6, read once before the loop.
            c.A3 = m.ReadU16(c.A2 + 6u);
            c.A1 = 8u;
            while (true)
            {
                c.V0 = c.V1 < c.A3 ? (1u) : (0u);
                if (c.V0 == 0u)
                {
                    c.V0 = c.A2 + c.A1;
                    break;
                }
                c.V0 = c.A2 + c.A1;
                c.V0 = m.ReadU32(c.V0 + 4u);
                if (c.V0 != c.A0)
                {
                    // A1 is the byte offset of the current record and steps by the record size.
                    c.A1 = c.A1 + 24u;
                }
                else
                {
                    c.A1 = c.A1 + 24u;
                    c.V0 = c.V1;
                    return;
                }
                c.V1 = c.V1 + 1u;
                Irq.Poll(c, m);
            }
            c.V0 = 0u;
        }

        /// <summary>
        /// Finds the first 24-byte record whose flag bits match A1 and for which an external call
        /// on A0 and the record's pointer returns 0. Returns that record's word at offset 4 in V0,
        /// or 0 if none qualifies. A0 and A1 are kept in S4 and S5, and base, index and offset in
        /// S3, S2 and S1, so they outlast each call. All six S registers and RA are saved in the
        /// frame and restored at the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_strcmp_caller0(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 48u;
            m.WriteU32(c.SP + 32u, c.S4);
            c.S4 = c.A0;
            m.WriteU32(c.SP + 36u, c.S5);
            c.S5 = c.A1;
            c.V0 = 2149449728u;
            m.WriteU32(c.SP + 28u, c.S3);
            c.S3 = c.V0 + 6368u;
            m.WriteU32(c.SP + 24u, c.S2);
            c.S2 = 0u;
            m.WriteU32(c.SP + 20u, c.S1);
            c.S1 = 8u;
            m.WriteU32(c.SP + 40u, c.RA);
            m.WriteU32(c.SP + 16u, c.S0);
            while (true)
            {
                // The count is reread on every pass rather than held across the loop.
                c.V0 = m.ReadU16(c.S3 + 6u);
                c.V0 = c.S2 < c.V0 ? (1u) : (0u);
                if (c.V0 == 0u)
                {
                    c.S0 = c.S3 + c.S1;
                    c.V0 = 0u;
                    break;
                }
                c.S0 = c.S3 + c.S1;
                c.V0 = m.ReadU16(c.S0 + 8u);
                // Only bits 3 and 4 of the halfword at record offset 8 are compared, so A1 can
                // match only when it is 0, 8, 16 or 24.
                c.V0 = c.V0 & 24u;
                if (c.V0 != c.S5)
                {
                    c.V1 = 0u;
                }
                else
                {
                    c.V1 = 0u;
                    // The word at record offset 0 is the call's second argument; the caller's A0
                    // is the first.
                    c.A1 = m.ReadU32(c.S0);
                    c.A0 = c.S4;
                    c.RA = 2147880808u;
                    Dispatcher.Call(c, m, 2148060928u);
                    // V1 becomes 1 only when the call returned 0.
                    c.V1 = c.V0 < 1u ? (1u) : (0u);
                }
                if (c.V1 == 0u)
                {
                    c.S1 = c.S1 + 24u;
                }
                else
                {
                    c.S1 = c.S1 + 24u;
                    // gt2_main_shared_arcaderace_func70 matches on this offset-4 word, so passing
                    // it there yields this record's index if no earlier record holds the same
                    // word.
                    c.V0 = m.ReadU32(c.S0 + 4u);
                    break;
                }
                c.S2 = c.S2 + 1u;
                Irq.Poll(c, m);
            }
            c.RA = m.ReadU32(c.SP + 40u);
            c.S5 = m.ReadU32(c.SP + 36u);
            c.S4 = m.ReadU32(c.SP + 32u);
            c.S3 = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 48u;
        }

        /// <summary>
        /// Linear scan of a word table for A0. Returns in V0 a 16-bit base value plus the matching
        /// index, or the base value alone on a miss or an empty table. Example: base 100, table {7,
        /// 9, 4}, key 4 matches at byte offset 8, index 2, result 102; key 5 gives 100.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_race_funcD(CpuContext c, IMemory m)
        {
            c.V0 = 2149449728u;
            c.A3 = c.V0 + 13296u;
            c.V0 = 2149384192u;
            c.V0 = m.ReadU16(c.V0 - 27676u);
            c.V1 = c.A3;
            c.V0 = c.V0 << 2;
            // End pointer is start + count*4. An end equal to the start means no entries, and the
            // scan is skipped.
            c.A1 = c.V0 + c.A3;
            if (c.A1 == c.V1)
            {
                c.V0 = 2149384192u;
            }
            else
            {
                c.V0 = 2149384192u;
                c.A2 = m.ReadU16(c.V0 - 27684u);
                while (true)
                {
                    c.V0 = m.ReadU32(c.V1);
                    if (c.V0 != c.A0)
                    {
                        c.V0 = c.V1 - c.A3;
                    }
                    else
                    {
                        c.V0 = c.V1 - c.A3;
                        // Byte offset divided by 4 gives the entry index.
                        c.V0 = (uint)(((int)c.V0) >> 2);
                        c.V0 = c.A2 + c.V0;
                        return;
                    }
                    c.V1 = c.V1 + 4u;
                    // Stops after the last entry; matching is by equality only, so the table needs
                    // no order.
                    if (c.V1 == c.A1)
                    {
                        break;
                    }
                    Irq.Poll(c, m);
                }
            }
            c.V0 = 2149384192u;
            c.V0 = m.ReadU16(c.V0 - 27684u);
        }

        /// <summary>
        /// Allocates a 16-byte frame and releases it at once, leaving every register, SP included,
        /// and memory as they were.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_race_func2_nop(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 16u;
            c.SP = c.SP + 16u;
        }

        /// <summary>
        /// Lays out a chain of blocks after a header at A0+2152, patches elements in four of each
        /// block's eight sub-arrays using A1, then makes two external calls. The header's first
        /// word is the block count. In a block, halfwords 0 and 2 size two areas after its 80-byte
        /// head, and halfwords 4..18 count elements of eight sub-arrays sized by a fixed byte
        /// table. Words 28..56 receive each sub-array's start.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_racegtarcade_func2(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 56u;
            m.WriteU32(c.SP + 32u, c.S4);
            c.S4 = c.A1;
            c.T9 = 0u;
            c.V0 = 2148073472u;
            m.WriteU32(c.SP + 28u, c.S3);
            c.S3 = c.V0 + 5728u;
            // S2 = (A1 & 15) * 4 and S1 = (((A1 & 16) << 4) + 224) << 6. Example: A1 = 19 gives S2
            // = 12 and S1 = 480 * 64 = 30720; A1 = 3 gives S1 = 224 * 64 = 14336.
            c.V0 = c.S4 & 15u;
            c.V0 = c.V0 << 2;
            m.WriteU32(c.SP + 24u, c.S2);
            c.S2 = c.V0;
            c.V0 = c.S4 & 16u;
            c.V0 = c.V0 << 4;
            c.V0 = c.V0 + 224u;
            c.V0 = c.V0 << 6;
            m.WriteU32(c.SP + 20u, c.S1);
            c.S1 = c.V0;
            c.V0 = 2148073472u;
            m.WriteU32(c.SP + 40u, c.S6);
            // S6 is S3 + 8, the table's upper eight bytes, each added to a sub-array's start
            // before its first element.
            c.S6 = c.V0 + 5736u;
            m.WriteU32(c.SP + 36u, c.S5);
            // All-ones sentinel: the element countdown stops when the decrement wraps below zero.
            c.S5 = 4294967295u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            c.A1 = c.S0 + 2152u;
            c.T8 = c.A1;
            c.V0 = c.S2 + c.S1;
            c.V0 = c.V0 << 16;
            m.WriteU32(c.SP + 48u, c.RA);
            m.WriteU32(c.SP + 44u, c.S7);
            c.A0 = m.ReadU32(c.S0 + 2152u);
            c.V0 = c.V0 | c.S4;
            // Offset-64 word packs S2+S1 in its high half and A1 in its low half; with A1 = 19
            // that is (30732 << 16) | 19.
            m.WriteU32(c.S0 + 64u, c.V0);
            c.V0 = c.A0 << 3;
            c.V0 = c.V0 + 4u;
            // The first block starts 4 bytes past count 8-byte header entries.
            c.V1 = c.A1 + c.V0;
            while (true)
            {
                c.V0 = (int)c.T9 < (int)c.A0 ? (1u) : (0u);
                if (c.V0 == 0u)
                {
                    c.A2 = c.V1;
                    break;
                }
                c.A2 = c.V1;
                // Block data begins 80 bytes in; T1 walks forward as each area and sub-array is
                // placed.
                c.T1 = c.A2 + 80u;
                c.A3 = 0u;
                c.T2 = c.A2;
                // Block i's start goes to header offset 8 + 8*i, since T8 advances 8 per block.
                m.WriteU32(c.T8 + 8u, c.A2);
                c.V1 = m.ReadU16(c.A2);
                c.V0 = m.ReadU16(c.A2 + 2u);
                c.T0 = c.A2;
                m.WriteU32(c.A2 + 20u, c.T1);
                // Areas of halfword[0]*8 and halfword[2]*4 bytes follow the head; their starts go
                // to block offsets 20 and 24.
                c.V1 = c.V1 << 3;
                c.T1 = c.T1 + c.V1;
                c.V0 = c.V0 << 2;
                m.WriteU32(c.A2 + 24u, c.T1);
                c.T1 = c.T1 + c.V0;
                while (true)
                {
                    c.V0 = c.A3 + c.S3;
                    m.WriteU32(c.T0 + 28u, c.T1);
                    c.V1 = m.ReadU8(c.V0);
                    c.V0 = m.ReadU16(c.T2 + 4u);
                    // Sub-array k takes table byte k times the halfword at block offset 4 + 2k.
                    // Example: element size 12 and count 5 reserve 60 bytes.
                    long product = (long)(int)c.V1 * (long)(int)c.V0;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.T2 = c.T2 + 2u;
                    c.T0 = c.T0 + 4u;
                    c.A3 = c.A3 + 1u;
                    c.V0 = (int)c.A3 < 8 ? (1u) : (0u);
                    c.S7 = c.LO;
                    // The loop exits before adding the eighth product, and the add after the loop
                    // supplies it, so T1 ends past all eight sub-arrays.
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    c.T1 = c.T1 + c.S7;
                    Irq.Poll(c, m);
                }
                c.T1 = c.T1 + c.S7;
                // T7 is added to a halfword of each patched element. T6 = (A1 & 31) << 16 fills
                // bits 16..20 of a word, after T5 = 0xFFE0FFFF clears them.
                c.T7 = c.S2 + c.S1;
                c.T0 = 4u;
                c.V0 = c.S4 & 31u;
                c.T6 = c.V0 << 16;
                c.T5 = 4292870144u;
                c.T5 = c.T5 | 65535u;
                // Pointers to sub-array 4's count and start slot come from A2 now, because A2 is
                // reused below as the element cursor.
                c.T3 = c.A2 + 8u;
                c.T2 = c.A2 + 16u;
                while (true)
                {
                    // Only sub-arrays 4 through 7 are patched.
                    c.V0 = (int)c.T0 < 8 ? (1u) : (0u);
                    if (c.V0 == 0u)
                    {
                        c.T4 = c.T0 + c.S3;
                        break;
                    }
                    c.T4 = c.T0 + c.S3;
                    c.V0 = c.T0 + c.S6;
                    c.V1 = m.ReadU8(c.V0);
                    c.V0 = m.ReadU32(c.T2 + 28u);
                    c.A3 = m.ReadU16(c.T3 + 4u);
                    c.A2 = c.V0 + c.V1;
                    while (true)
                    {
                        c.A3 = c.A3 - 1u;
                        // Runs count times; a count of 0 makes no pass.
                        if (c.A3 == c.S5)
                        {
                            break;
                        }
                        c.V1 = m.ReadU32(c.A2 + 4u);
                        c.V0 = m.ReadU16(c.A2 + 2u);
                        // Each element's word at offset 4 gets A1's low five bits in bits 16..20,
                        // and its halfword at offset 2 gains T7, wrapping at 16 bits.
                        c.V1 = c.V1 & c.T5;
                        c.V1 = c.V1 | c.T6;
                        c.V0 = c.V0 + c.T7;
                        m.WriteU16(c.A2 + 2u, (ushort)c.V0);
                        m.WriteU32(c.A2 + 4u, c.V1);
                        c.V0 = m.ReadU8(c.T4);
                        // Steps by the element size from the table's first eight bytes.
                        c.A2 = c.A2 + c.V0;
                        Irq.Poll(c, m);
                    }
                    c.T3 = c.T3 + 2u;
                    c.T2 = c.T2 + 4u;
                    c.T0 = c.T0 + 1u;
                    Irq.Poll(c, m);
                }
                // The next block starts where this block's sub-arrays end.
                c.V1 = c.T1;
                c.T8 = c.T8 + 8u;
                c.T9 = c.T9 + 1u;
                Irq.Poll(c, m);
            }
            c.A0 = c.A1;
            // S0+4 gets the end of the last block, or header+4 when the count is 0.
            m.WriteU32(c.S0 + 4u, c.V1);
            c.RA = 2147881408u;
            // The header address is the first call's argument; the second call gets the object and
            // 0.
            Dispatcher.Call(c, m, 2147986888u);
            c.A0 = c.S0;
            c.A1 = 0u;
            c.RA = 2147881420u;
            Dispatcher.Call(c, m, 2147880976u);
            c.RA = m.ReadU32(c.SP + 48u);
            c.S7 = m.ReadU32(c.SP + 44u);
            c.S6 = m.ReadU32(c.SP + 40u);
            c.S5 = m.ReadU32(c.SP + 36u);
            c.S4 = m.ReadU32(c.SP + 32u);
            c.S3 = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 56u;
        }

        /// <summary>
        /// Copies a stream of count-prefixed groups from A1 to A0, scaling each signed halfword by
        /// a factor and shifting right 12. Each group is a 32-bit count followed by that many units
        /// of six halfwords; a zero count ends the stream and is copied too. Factors by position in
        /// a unit are F0, F0, F1, F1, P, P, where F0, F1, F2 are halfwords at A2, A2+2, A2+4. P is
        /// (F0*F2)&gt;&gt;12 for the first group and F0 afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_arcadegtrace_func00(CpuContext c, IMemory m)
        {
            c.T0 = (uint)(short)m.ReadU16(c.A2 + 4u);
            c.T1 = (uint)(short)m.ReadU16(c.A2);
            long product = (long)(int)c.T1 * (long)(int)c.T0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.A3 = m.ReadU32(c.A1);
            c.T2 = (uint)(short)m.ReadU16(c.A2 + 2u);
            c.A1 = c.A1 + 4u;
            m.WriteU32(c.A0, c.A3);
            c.A0 = c.A0 + 4u;
            c.T3 = c.LO;
            // A zero first count returns right after copying it.
            if (c.A3 == 0u)
            {
                c.T0 = (uint)((int)c.T3 >> 12);
                return;
            }
            c.T0 = (uint)((int)c.T3 >> 12);
            while (true)
            {
                c.A2 = c.A0 + 4u;
                c.V1 = c.A1 + 4u;
                while (true)
                {
                    c.V0 = (uint)(short)m.ReadU16(c.A1);
                    long product1 = (long)(int)c.V0 * (long)(int)c.T1;
                    c.LO = (uint)product1;
                    c.HI = (uint)(product1 >> 32);
                    c.T3 = c.LO;
                    // Example: 1000 times factor 2048 is 2048000, and >> 12 gives 500.
                    c.V0 = (uint)((int)c.T3 >> 12);
                    m.WriteU16(c.A0, (ushort)c.V0);
                    c.V0 = (uint)(short)m.ReadU16(c.V1 - 2u);
                    long product2 = (long)(int)c.V0 * (long)(int)c.T1;
                    c.LO = (uint)product2;
                    c.HI = (uint)(product2 >> 32);
                    c.T3 = c.LO;
                    c.V0 = (uint)((int)c.T3 >> 12);
                    m.WriteU16(c.A2 - 2u, (ushort)c.V0);
                    c.V0 = (uint)(short)m.ReadU16(c.V1);
                    long product3 = (long)(int)c.V0 * (long)(int)c.T2;
                    c.LO = (uint)product3;
                    c.HI = (uint)(product3 >> 32);
                    c.V1 = c.V1 + 6u;
                    c.T3 = c.LO;
                    c.V0 = (uint)((int)c.T3 >> 12);
                    m.WriteU16(c.A2, (ushort)c.V0);
                    c.V0 = (uint)(short)m.ReadU16(c.V1 - 2u);
                    long product4 = (long)(int)c.V0 * (long)(int)c.T0;
                    c.LO = (uint)product4;
                    c.HI = (uint)(product4 >> 32);
                    c.A2 = c.A2 + 6u;
                    c.T3 = c.LO;
                    c.V0 = (uint)((int)c.T3 >> 12);
                    m.WriteU16(c.A2 - 2u, (ushort)c.V0);
                    c.V0 = (uint)(short)m.ReadU16(c.V1);
                    long product5 = (long)(int)c.V0 * (long)(int)c.T0;
                    c.LO = (uint)product5;
                    c.HI = (uint)(product5 >> 32);
                    c.A1 = c.A1 + 6u;
                    c.T3 = c.LO;
                    c.V0 = (uint)((int)c.T3 >> 12);
                    m.WriteU16(c.A2, (ushort)c.V0);
                    c.V0 = (uint)(short)m.ReadU16(c.A1);
                    long product6 = (long)(int)c.V0 * (long)(int)c.T2;
                    c.LO = (uint)product6;
                    c.HI = (uint)(product6 >> 32);
                    c.A3 = c.A3 - 1u;
                    c.A0 = c.A0 + 6u;
                    c.V1 = c.V1 + 6u;
                    c.A1 = c.A1 + 6u;
                    c.A2 = c.A2 + 6u;
                    c.T3 = c.LO;
                    c.V0 = (uint)((int)c.T3 >> 12);
                    m.WriteU16(c.A0, (ushort)c.V0);
                    // The unit count drops once per 12-byte unit, and each unit moves both cursors
                    // 12 bytes.
                    if (c.A3 == 0u)
                    {
                        break;
                    }
                    c.A0 = c.A0 + 6u;
                    Irq.Poll(c, m);
                }
                c.A0 = c.A0 + 6u;
                // Later groups use F0 where the first group used P.
                c.T0 = c.T1;
                // The next group's count is copied through before it is tested.
                c.A3 = m.ReadU32(c.A1);
                c.A1 = c.A1 + 4u;
                m.WriteU32(c.A0, c.A3);
                if (c.A3 == 0u)
                {
                    break;
                }
                c.A0 = c.A0 + 4u;
                Irq.Poll(c, m);
            }
            c.A0 = c.A0 + 4u;
        }

        /// <summary>
        /// Fills an object at A0 from two four-halfword records at A1 and A2, then calls one
        /// routine six times to fill further areas. Each record yields a halfword, its halved
        /// signed offset-2 value minus its offset-6 value, and a product v = (offset 0 * offset 4)
        /// &gt;&gt; 12, stored as four packed sign pairs. Destinations 48, 1088 and 1648 use the A1
        /// record; 568, 1368 and 1868 use the A2 record, each trio taking the same three fixed
        /// sources in order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_arcadegtrace_func0(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 48u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            m.WriteU32(c.SP + 28u, c.S3);
            c.S3 = c.A1;
            m.WriteU32(c.SP + 32u, c.S4);
            c.S4 = c.A2;
            // A0 and A1 for the first call are set here and stay untouched until it; A2 is set to
            // the A1 record just before the call.
            c.A0 = c.S0 + 48u;
            m.WriteU32(c.SP + 36u, c.S5);
            c.S5 = 2148073472u;
            c.S5 = c.S5 + 5744u;
            c.A1 = c.S5;
            m.WriteU32(c.SP + 40u, c.RA);
            m.WriteU32(c.SP + 24u, c.S2);
            m.WriteU32(c.SP + 20u, c.S1);
            c.V0 = m.ReadU16(c.S3 + 2u);
            c.A2 = (uint)(short)m.ReadU16(c.S3);
            c.V1 = (uint)(short)m.ReadU16(c.S3 + 4u);
            c.T1 = (uint)(short)m.ReadU16(c.S4);
            c.A3 = (uint)(short)m.ReadU16(c.S4 + 4u);
            c.V0 = c.V0 << 16;
            long product1 = (long)(int)c.A2 * (long)(int)c.V1;
            c.LO = (uint)product1;
            c.HI = (uint)(product1 >> 32);
            // << 16 then arithmetic >> 17 sign-extends the halfword and halves it, rounding toward
            // minus infinity; example: 0xFFFB (-5) becomes -3.
            c.V0 = (uint)((int)c.V0 >> 17);
            c.V1 = m.ReadU16(c.S3 + 6u);
            c.A2 = c.S3;
            c.V0 = c.V0 - c.V1;
            m.WriteU16(c.S0 + 4u, (ushort)c.V0);
            c.V0 = m.ReadU16(c.S4 + 2u);
            c.V1 = m.ReadU16(c.S4 + 6u);
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 17);
            c.V0 = c.V0 - c.V1;
            m.WriteU16(c.S0 + 6u, (ushort)c.V0);
            c.T2 = c.LO;
            // v = product >> 12. Example: 100 * 8192 = 819200 gives v = 200, and -v is kept as its
            // low 16 bits, 0xFF38.
            c.V1 = (uint)((int)c.T2 >> 12);
            c.T0 = c.V1 & 65535u;
            c.V1 = 0u - c.V1;
            long product2 = (long)(int)c.T1 * (long)(int)c.A3;
            c.LO = (uint)product2;
            c.HI = (uint)(product2 >> 32);
            c.V1 = c.V1 & 65535u;
            c.V0 = c.T0 << 16;
            // Low half first: offset 8 holds (-v, v), 12 holds (v, v), 16 holds (v, -v), 20 holds
            // (-v, -v). Offsets 28 to 40 repeat this pattern for the A2 record's product.
            c.A3 = c.V1 | c.V0;
            c.V0 = c.T0 | c.V0;
            m.WriteU32(c.S0 + 12u, c.V0);
            c.V0 = c.V1 << 16;
            c.T0 = c.T0 | c.V0;
            c.V1 = c.V1 | c.V0;
            m.WriteU32(c.S0 + 8u, c.A3);
            m.WriteU32(c.S0 + 16u, c.T0);
            m.WriteU32(c.S0 + 20u, c.V1);
            c.T2 = c.LO;
            c.V0 = (uint)((int)c.T2 >> 12);
            c.T0 = c.V0 & 65535u;
            c.V0 = 0u - c.V0;
            c.V0 = c.V0 & 65535u;
            c.V1 = c.T0 << 16;
            c.A3 = c.V0 | c.V1;
            c.V1 = c.T0 | c.V1;
            m.WriteU32(c.S0 + 32u, c.V1);
            c.V1 = c.V0 << 16;
            c.T0 = c.T0 | c.V1;
            c.V0 = c.V0 | c.V1;
            m.WriteU32(c.S0 + 28u, c.A3);
            m.WriteU32(c.S0 + 36u, c.T0);
            m.WriteU32(c.S0 + 40u, c.V0);
            c.RA = 2147881996u;
            Dispatcher.Call(c, m, 2147881464u);
            c.A0 = c.S0 + 1088u;
            // The three source addresses are kept in S5, S2 and S1, which the frame saves, so the
            // later calls can reuse them.
            c.S2 = 2148073472u;
            c.S2 = c.S2 + 6264u;
            c.A1 = c.S2;
            c.A2 = c.S3;
            c.RA = 2147882020u;
            Dispatcher.Call(c, m, 2147881464u);
            c.A0 = c.S0 + 1648u;
            c.S1 = 2148073472u;
            c.S1 = c.S1 + 6544u;
            c.A1 = c.S1;
            c.A2 = c.S3;
            c.RA = 2147882044u;
            Dispatcher.Call(c, m, 2147881464u);
            c.A0 = c.S0 + 568u;
            c.A1 = c.S5;
            c.A2 = c.S4;
            c.RA = 2147882060u;
            Dispatcher.Call(c, m, 2147881464u);
            c.A0 = c.S0 + 1368u;
            c.A1 = c.S2;
            c.A2 = c.S4;
            c.RA = 2147882076u;
            Dispatcher.Call(c, m, 2147881464u);
            c.A0 = c.S0 + 1868u;
            c.A1 = c.S1;
            c.A2 = c.S4;
            c.RA = 2147882092u;
            Dispatcher.Call(c, m, 2147881464u);
            c.RA = m.ReadU32(c.SP + 40u);
            c.S5 = m.ReadU32(c.SP + 36u);
            c.S4 = m.ReadU32(c.SP + 32u);
            c.S3 = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 48u;
        }

        /// <summary>
        /// Writes four 16-byte entries starting at A0+48 from the array whose pointer is at A0+12,
        /// reading at 8-byte steps. Each entry gets source halfwords at offsets 38, 34 and 36, then
        /// -1024 for entries 0 and 2 or 1024 for entries 1 and 3, then two zeros. Offsets 6 and 14
        /// of each entry are left as they were.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_arcadegtrace_func1(CpuContext c, IMemory m)
        {
            c.A1 = 0u;
            // The low 16 bits of this constant are 0xFC00, which is -1024 as a signed halfword.
            c.A3 = 4294966272u;
            c.A2 = 1024u;
            c.V1 = m.ReadU32(c.A0 + 12u);
            while (true)
            {
                c.V0 = m.ReadU16(c.V1 + 38u);
                m.WriteU16(c.A0 + 48u, (ushort)c.V0);
                c.V0 = m.ReadU16(c.V1 + 34u);
                m.WriteU16(c.A0 + 50u, (ushort)c.V0);
                c.V0 = m.ReadU16(c.V1 + 36u);
                m.WriteU16(c.A0 + 52u, (ushort)c.V0);
                c.V0 = c.A1 & 1u;
                if (c.V0 == 0u)
                {
                    m.WriteU16(c.A0 + 56u, (ushort)c.A3);
                }
                else
                {
                    m.WriteU16(c.A0 + 56u, (ushort)c.A2);
                }
                m.WriteU16(c.A0 + 58u, (ushort)0);
                m.WriteU16(c.A0 + 60u, (ushort)0);
                c.A0 = c.A0 + 16u;
                c.A1 = c.A1 + 1u;
                c.V0 = (int)c.A1 < 4 ? (1u) : (0u);
                if (c.V0 == 0u)
                {
                    break;
                }
                // The source steps 8 bytes per entry while the destination steps 16.
                c.V1 = c.V1 + 8u;
                Irq.Poll(c, m);
            }
            c.V1 = c.V1 + 8u;
        }
    }
}
