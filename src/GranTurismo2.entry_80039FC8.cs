/*
 * Runs a fixed series of update passes over an array of 2880-byte entries: the array base comes in
 * A0 and the signed entry count in A1. Each pass walks every entry in order and, inside each
 * entry, four 104-byte slots. A fixed area at 528482304 holds one shared word and one 144-byte
 * record per entry, split into four 28-byte slot records. The shared word is rewritten from each
 * entry's halfword at +1790 before the reads and calls that use it. Early passes fill fields that
 * later passes read, so the passes must run in this order, with calls out through Dispatcher.Call
 * between and inside them.
 */
namespace Recompiled;

using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80039FC8(CpuContext c, IMemory m)
    {
        // Opens a 112-byte frame. S0–S7, FP and RA are saved at SP+72 through SP+108. The two
        // arguments go just above the frame, the array base at SP+112 and the count at SP+116.
        // Later passes reread them from there because calls reuse the argument registers.
        c.SP = c.SP - 112;
        m.WriteU32(c.SP + 84, c.S3);
        c.S3 = 0;
        m.WriteU32(c.SP + 92, c.S5);
        // S5 stays at the fixed area's base for the whole first pass. S1 starts there too but
        // advances 144 bytes per entry. S2 tracks the same 144-byte offset starting from zero, so
        // a slot record's address can be formed as S2 plus S5.
        c.S5 = 528482304;
        m.WriteU32(c.SP + 100, c.S7);
        c.S7 = 1;
        m.WriteU32(c.SP + 80, c.S2);
        c.S2 = c.S3;
        m.WriteU32(c.SP + 76, c.S1);
        c.S1 = c.S5;
        m.WriteU32(c.SP + 96, c.S6);
        m.WriteU32(c.SP + 112, c.A0);
        c.S6 = c.A0;
        m.WriteU32(c.SP + 108, c.RA);
        m.WriteU32(c.SP + 104, c.FP);
        m.WriteU32(c.SP + 88, c.S4);
        m.WriteU32(c.SP + 72, c.S0);
        m.WriteU32(c.SP + 116, c.A1);
        while (true)
        {
            c.T8 = m.ReadU32(c.SP + 116);
            // Each pass's loop test is a signed compare of its index against the count at SP+116.
            // A count of zero or a negative count therefore runs no iterations in any pass.
            c.V0 = (int)c.S3 < (int)c.T8 ? 1u : 0u;
            if (c.V0 == 0)
            {
                c.S0 = c.S6 + 44;
                break;
            }
            // S0 is the entry base plus 44, and every field offset below is counted from it. Slot
            // k of the entry sits at +1120 + 104k.
            c.S0 = c.S6 + 44;
            c.V0 = m.ReadU16(c.S0 + 1790);
            c.V0 = (uint)(short)(ushort)c.V0;
            // Publishes the entry's signed halfword at +1790 to the shared word at the fixed base.
            // Later passes repeat this before the reads and calls that use the shared word, so
            // that word holds the current entry's value.
            m.WriteU32(c.S5, c.V0);
            // Clears this entry's record fields +124 and +128. The state logic below may refill
            // them, and the sixth pass compares them. An entry that takes the +882 == 1 branch
            // leaves both at zero.
            m.WriteU32(c.S1 + 128, 0);
            m.WriteU32(c.S1 + 124, 0);
            c.V1 = m.ReadU8(c.S0 + 882);
            c.V1 = c.V1 & 255u;
            // When the byte at +882 equals 1, the state logic is skipped. The routine at
            // 2147718256 receives the entry and its index, A0 is zeroed as the slot counter, and
            // control jumps straight to the slot loop at l4. S4 holds the entry base on both
            // branches for that loop.
            if (c.V1 != c.S7)
            {
                c.S4 = c.S0;
            } else
            {
                c.S4 = c.S0;
                c.A0 = c.S0;
                c.A1 = c.S3;
                // RA is loaded with a return point before each Dispatcher.Call. Arguments travel
                // in A0–A3, and results are read back from V0 after the call.
                c.RA = 2147721304;
                Dispatcher.Call(c, m, 2147718256);
                c.A0 = 0;
                goto l4;
            }
            // Dispatches on the state byte at +1561. State 0 runs the threshold checks below,
            // state 1 runs the release check after them, and any other value goes straight to l2.
            c.V0 = m.ReadU8(c.S0 + 1561);
            c.V0 = c.V0 & 255u;
            if (c.V0 != 0)
            {
                if (c.V0 != c.S7)
                {
                    goto l2;
                }
            } else
            {
                // In state 0 nothing changes unless the signed halfword at +1546 is nonzero.
                c.V0 = m.ReadU16(c.S0 + 1546);
                c.V0 = (uint)(short)(ushort)c.V0;
                if (c.V0 == 0)
                {
                    goto l2;
                }
                // With w being the word at +1700 and f the byte at +1560, the branches pick a
                // target. l0 is chosen when w >= 11381 with f set, or when w <= −11381 with f
                // clear. Every other combination, including any w with |w| <= 11380, goes to l1.
                // For example, w = 12000 with f = 0 fails both tests and lands in l1.
                c.V1 = m.ReadU32(c.S0 + 1700);
                c.V0 = (int)c.V1 < 11381 ? 1u : 0u;
                if (c.V0 != 0)
                {
                    c.V0 = (int)c.V1 < -11380 ? 1u : 0u;
                } else
                {
                    c.V0 = (int)c.V1 < -11380 ? 1u : 0u;
                    c.V0 = m.ReadU8(c.S0 + 1560);
                    c.V0 = c.V0 & 255u;
                    if (c.V0 != 0)
                    {
                        c.V0 = (int)c.V1 < -11380 ? 1u : 0u;
                        goto l0;
                    }
                    c.V0 = (int)c.V1 < -11380 ? 1u : 0u;
                }
                if (c.V0 == 0)
                {
                    goto l1;
                }
                c.V0 = m.ReadU8(c.S0 + 1560);
                c.V0 = c.V0 & 255u;
                if (c.V0 != 0)
                {
                    goto l1;
                }
l0:
                c.V0 = m.ReadU16(c.S0 + 1800);
                c.V0 = (uint)(short)(ushort)c.V0;
                c.V0 = (int)c.V0 < 1025 ? 1u : 0u;
                if (c.V0 != 0)
                {
                    c.V0 = 3;
                    goto l2;
                }
                c.V0 = 3;
                m.WriteU8(c.S0 + 1561, (byte)c.V0);
                goto l2;
l1:
                c.V1 = m.ReadU16(c.S0 + 1708);
                c.V1 = (uint)(short)(ushort)c.V1;
                c.V0 = m.ReadU16(c.S0 + 916);
                c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
                if (c.V0 == 0)
                {
                    c.V0 = 2;
                } else
                {
                    c.V0 = 2;
                    m.WriteU8(c.S0 + 1561, (byte)c.V0);
                    goto l2;
                }
                m.WriteU16(c.S0 + 1546, (ushort)0);
                goto l2;
            }
            // In state 1, a zero signed halfword at +1546 drops the state back to 0.
            c.V0 = m.ReadU16(c.S0 + 1546);
            c.V0 = (uint)(short)(ushort)c.V0;
            if (c.V0 != 0)
            {
                c.V0 = 2;
            } else
            {
                c.V0 = 2;
                m.WriteU8(c.S0 + 1561, (byte)0);
                goto l2;
            }
            // V1 still holds the +882 byte read at the top of the iteration. When that byte equals
            // 2, the result of 2147717932 on the entry is stored in record +128.
            if (c.V1 == c.V0)
            {
                c.A0 = c.S0;
                c.RA = 2147721528;
                Dispatcher.Call(c, m, 2147717932);
                m.WriteU32(c.S1 + 128, c.V0);
            }
l2:
            c.V0 = m.ReadU8(c.S0 + 1561);
            c.V0 = c.V0 & 255u;
            c.V0 = c.V0 - 2;
            c.V0 = (uint)(c.V0 < 2 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.A0 = c.S0;
            } else
            {
                c.A0 = c.S0;
                // Snapshots the word at +1572 into record +124 before calling 2147717932, then
                // stores the call's result in +128. The sixth pass then sees the pre-call value
                // and the result side by side.
                c.V0 = m.ReadU32(c.S0 + 1572);
                m.WriteU32(c.S1 + 124, c.V0);
                c.RA = 2147721568;
                Dispatcher.Call(c, m, 2147717932);
                c.A0 = c.V0;
                m.WriteU32(c.S1 + 128, c.A0);
                c.V1 = m.ReadU8(c.S0 + 1561);
                c.V1 = c.V1 & 255u;
                c.V0 = 3;
                // In state 3, the halfword at +1800 becomes 4096 when the result is not below the
                // snapshot and 0 when it is. For example, a snapshot of 500 with a result of 520
                // gives 4096.
                if (c.V1 == c.V0)
                {
                    c.V0 = m.ReadU32(c.S1 + 124);
                    c.V0 = (int)c.A0 < (int)c.V0 ? 1u : 0u;
                    if (c.V0 == 0)
                    {
                        c.V0 = 4096;
                    } else
                    {
                        c.V0 = 4096;
                        m.WriteU16(c.S0 + 1800, (ushort)0);
                        goto l3;
                    }
                    m.WriteU16(c.S0 + 1800, (ushort)c.V0);
                }
            }
l3:
            c.A0 = 0;
l4:
            c.A2 = c.S0;
            c.A1 = c.S2;
            while (true)
            {
                c.V0 = (uint)(c.A0 < 4 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.V0 = c.A0 >> 1;
                    break;
                }
                // The shifts select the word at +1044 + 4*(k >> 1), so slots 0 and 1 share +1044
                // and slots 2 and 3 share +1048. That word is multiplied by the slot's signed
                // halfword at +1216 as a 64-bit product. Only the low 32 bits are kept, then
                // shifted right by 12. For example, 2048 × 8192 = 16777216 becomes 4096, which
                // lands in the slot record's word +4.
                c.V0 = c.A0 >> 1;
                c.V0 = c.V0 << 2;
                c.V0 = c.S4 + c.V0;
                c.V1 = m.ReadU16(c.A2 + 1216);
                c.V1 = (uint)(short)(ushort)c.V1;
                c.V0 = m.ReadU32(c.V0 + 1044);
                var t13 = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)t13;
                c.HI = (uint)(t13 >> 32);
                c.A2 = c.A2 + 104;
                c.A0 = c.A0 + 1;
                // V1 is the slot record's address in the fixed area: the running offset in A1 plus
                // the base in S5.
                c.V1 = c.A1 + c.S5;
                c.A1 = c.A1 + 28;
                c.T8 = c.LO;
                c.V0 = (uint)((int)c.T8 >> 12);
                m.WriteU32(c.V1 + 4, c.V0);
                // Each iteration polls for interrupts, as the other loops here do, so long passes
                // do not hold off pending interrupts.
                Irq.Poll(c, m);
            }
            // Builds one offset from the signed halfword at +1556 times the word at +1052. The
            // step (x << 4) >> 16 keeps bits 12 to 27 of the product's low word as a sign-extended
            // 16-bit value. For example, 12288 becomes 196608 after the shift left, then 3 after
            // the shift right. HI is computed but not used.
            c.V1 = m.ReadU16(c.S0 + 1556);
            c.V1 = (uint)(short)(ushort)c.V1;
            c.V0 = m.ReadU32(c.S4 + 1052);
            var t20 = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)t20;
            c.HI = (uint)(t20 >> 32);
            c.A0 = 2;
            c.A1 = c.S2 + 56;
            c.T8 = c.LO;
            c.V0 = c.T8 << 4;
            c.A2 = (uint)((int)c.V0 >> 16);
            while (true)
            {
                // Only slots 2 and 3 receive that offset: A0 starts at 2 and A1 at 56, which is 2
                // × 28. The offset is added to the +4 word written by the loop before.
                c.V0 = (uint)(c.A0 < 4 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.V1 = c.A1 + c.S5;
                    break;
                }
                c.V1 = c.A1 + c.S5;
                c.A1 = c.A1 + 28;
                c.V0 = m.ReadU32(c.V1 + 4);
                c.A0 = c.A0 + 1;
                c.V0 = c.V0 + c.A2;
                m.WriteU32(c.V1 + 4, c.V0);
                Irq.Poll(c, m);
            }
            c.A3 = 0;
            c.A2 = c.S2;
            c.A1 = 1120;
            // Writes a two-bit flag byte at slot +99. Bit 1 is set when the slot record's word +4
            // is nonzero; the compare is unsigned, so negative values count as nonzero. Bit 0 is
            // set when the slot's word at +8 (absolute +1128 + 104k) is zero. The fifth pass masks
            // this byte with 13, and the eighth pass tests bit 1.
            while (true)
            {
                c.V0 = (uint)(c.A3 < 4 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.V0 = c.A2 + c.S5;
                    break;
                }
                c.V0 = c.A2 + c.S5;
                c.A0 = c.S0 + c.A1;
                c.V0 = m.ReadU32(c.V0 + 4);
                c.V1 = m.ReadU32(c.A0 + 8);
                c.V0 = (uint)(0 < c.V0 ? 1 : 0);
                if (c.V1 != 0)
                {
                    c.V0 = c.V0 & 255u;
                    c.V0 = c.V0 << 1;
                } else
                {
                    c.V0 = c.V0 & 255u;
                    c.V0 = c.V0 << 1;
                    c.V0 = c.V0 | 1;
                }
                m.WriteU8(c.A0 + 99, (byte)c.V0);
                c.A2 = c.A2 + 28;
                c.A1 = c.A1 + 104;
                c.A3 = c.A3 + 1;
                Irq.Poll(c, m);
            }
            // Moves to the next entry: 144 bytes on in the fixed area, 2880 on in the entry array,
            // and the index increments.
            c.S2 = c.S2 + 144;
            c.S1 = c.S1 + 144;
            c.S6 = c.S6 + 2880;
            c.S3 = c.S3 + 1;
            Irq.Poll(c, m);
        }
        c.S6 = 0;
        c.V0 = 2147745792;
        // S7 points at a table of 32-bit words at 2147745792 + 28160, indexed by a byte times 4.
        // S4 walks the 144-byte records from the fixed base and S5 walks the entries.
        c.S7 = c.V0 + 28160;
        c.S4 = 528482304;
        c.S5 = m.ReadU32(c.SP + 112);
        while (true)
        {
            c.T9 = m.ReadU32(c.SP + 116);
            c.V0 = (int)c.S6 < (int)c.T9 ? 1u : 0u;
            if (c.V0 == 0)
            {
                c.S3 = 0;
                break;
            }
            c.S3 = 0;
            c.S2 = c.S3;
            c.S1 = c.S5 + 44;
            c.S0 = c.S1;
            // Zeroes four words before they are built up. The fifth pass reads +1836 and adds to
            // +1828 and +1844. The seventh pass subtracts +1840.
            m.WriteU32(c.S1 + 1836, 0);
            m.WriteU32(c.S1 + 1844, 0);
            m.WriteU32(c.S1 + 1840, 0);
            m.WriteU32(c.S1 + 1828, 0);
            while (true)
            {
                // Sums, over the four slots, the result of 2147965940 on two values: the slot's
                // word at +8 and the table word picked by the slot's byte at +20. S0 moves to the
                // next slot before the call, since both reads are already done. S3 carries the
                // sum.
                c.A0 = m.ReadU32(c.S0 + 1128);
                c.V0 = m.ReadU8(c.S0 + 1140);
                c.S0 = c.S0 + 104;
                c.V0 = c.V0 & 255u;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.S7;
                c.A1 = m.ReadU32(c.V0);
                c.S2 = c.S2 + 1;
                c.RA = 2147721968;
                Dispatcher.Call(c, m, 2147965940);
                c.S3 = c.S3 + c.V0;
                // The exit test follows the body, so this loop runs exactly four times for every
                // entry.
                c.V0 = (int)c.S2 < 4 ? 1u : 0u;
                if (c.V0 == 0)
                {
                    break;
                }
                Irq.Poll(c, m);
            }
            // Fills record +136 from w, the word at +1700, and the slot sum. For w > 0, 2147966252
            // gets the address 2149384192 − 30928 and w; its result and the sum go to 2147965940,
            // and the outcome is negated. For w < 0 the same runs on −w, without the negation. For
            // w = 0 the record gets 0. So w = 200 and w = −200 give results that differ only by
            // that final negation.
            c.A1 = m.ReadU32(c.S1 + 1700);
            if ((int)c.A1 <= 0)
            {
                c.A0 = 2149384192;
            } else
            {
                c.A0 = 2149384192;
                c.A0 = c.A0 - 30928;
                c.RA = 2147722008;
                Dispatcher.Call(c, m, 2147966252);
                c.A0 = c.V0;
                c.A1 = c.S3;
                c.RA = 2147722020;
                Dispatcher.Call(c, m, 2147965940);
                c.V0 = 0 - c.V0;
                m.WriteU32(c.S4 + 136, c.V0);
                goto l5;
            }
            if ((int)c.A1 >= 0)
            {
                c.A0 = c.A0 - 30928;
            } else
            {
                c.A0 = c.A0 - 30928;
                c.A1 = 0 - c.A1;
                c.RA = 2147722048;
                Dispatcher.Call(c, m, 2147966252);
                c.A0 = c.V0;
                c.A1 = c.S3;
                c.RA = 2147722060;
                Dispatcher.Call(c, m, 2147965940);
                m.WriteU32(c.S4 + 136, c.V0);
                goto l5;
            }
            m.WriteU32(c.S4 + 136, 0);
l5:
            c.S4 = c.S4 + 144;
            c.S5 = c.S5 + 2880;
            c.S6 = c.S6 + 1;
            Irq.Poll(c, m);
        }
        c.A0 = m.ReadU32(c.SP + 112);
        c.A1 = m.ReadU32(c.SP + 116);
        // FP is set to 4, the starting fixed-area offset for the third pass, before calling
        // 2147719120 with the array base and count. FP is read after the call, so this code needs
        // the callee to leave FP as it found it.
        c.FP = 4;
        c.RA = 2147722104;
        Dispatcher.Call(c, m, 2147719120);
        c.S7 = m.ReadU32(c.SP + 112);
        // The third pass keeps its entry index in the stack slot SP+32, since all saved registers
        // are already in use.
        m.WriteU32(c.SP + 32, 0);
        while (true)
        {
            c.T8 = m.ReadU32(c.SP + 32);
            c.T9 = m.ReadU32(c.SP + 116);
            c.V0 = (int)c.T8 < (int)c.T9 ? 1u : 0u;
            if (c.V0 == 0)
            {
                c.S5 = 0;
                break;
            }
            c.S5 = 0;
            c.S6 = c.S7 + 44;
            c.S4 = c.S6;
            c.S3 = 1120;
            c.T8 = 528482304;
            // S1 is this entry's record plus 4 and moves 28 bytes per slot. So S1+16 and S1+18 are
            // slot record bytes +20 and +22, S1+22 is halfword +26, and S1+4 and S1+8 are words +8
            // and +12.
            c.S1 = c.FP + c.T8;
            while (true)
            {
                c.V0 = (uint)(c.S5 < 4 ? 1 : 0);
                if (c.V0 == 0)
                {
                    break;
                }
                // S0 is the result of 2147965940 on the slot record's signed halfword +26 and the
                // slot's word at +52 (absolute +1172). A negative signed byte at slot record +22
                // flips S0's sign.
                c.A0 = m.ReadU16(c.S1 + 22);
                c.A0 = (uint)(short)(ushort)c.A0;
                c.A1 = m.ReadU32(c.S4 + 1172);
                c.S2 = c.S6 + c.S3;
                c.RA = 2147722184;
                Dispatcher.Call(c, m, 2147965940);
                c.S0 = c.V0;
                c.V0 = m.ReadU8(c.S1 + 18);
                c.V0 = (uint)(sbyte)(byte)c.V0;
                if ((int)c.V0 < 0)
                {
                    c.S0 = 0 - c.S0;
                }
                // S2 is the slot base. V0 becomes the result of 2147965532 on the slot's signed
                // halfword at +42 and S0.
                c.A0 = m.ReadU16(c.S2 + 42);
                c.A0 = (uint)(short)(ushort)c.A0;
                c.A1 = c.S0;
                c.RA = 2147722220;
                Dispatcher.Call(c, m, 2147965532);
                // The signed byte at slot record +20 picks which half of each pair gets the
                // values. When it is not negative, record +8 gets V0 and slot +88 gets S0, while
                // record +12 and slot +92 get 0. When it is negative, the roles swap. Because the
                // other half is zero, the seventh pass can add +88 and +92 and obtain whichever
                // was written.
                c.V1 = m.ReadU8(c.S1 + 16);
                c.V1 = (uint)(sbyte)(byte)c.V1;
                if ((int)c.V1 < 0)
                {
                    c.A0 = c.S0;
                } else
                {
                    c.A0 = c.S0;
                    c.A1 = 0;
                    c.V1 = c.V0;
                    c.V0 = c.A1;
                    goto l6;
                }
                c.A0 = 0;
                c.A1 = c.S0;
                c.V1 = c.A0;
l6:
                c.S4 = c.S4 + 104;
                c.S3 = c.S3 + 104;
                m.WriteU32(c.S1 + 4, c.V1);
                m.WriteU32(c.S1 + 8, c.V0);
                c.S1 = c.S1 + 28;
                c.S5 = c.S5 + 1;
                m.WriteU32(c.S2 + 88, c.A0);
                m.WriteU32(c.S2 + 92, c.A1);
                Irq.Poll(c, m);
            }
            // Next entry. FP steps 144 through the fixed area, S7 steps 2880 through the array,
            // and the index goes back to SP+32.
            c.FP = c.FP + 144;
            c.T9 = m.ReadU32(c.SP + 32);
            c.S7 = c.S7 + 2880;
            c.T9 = c.T9 + 1;
            m.WriteU32(c.SP + 32, c.T9);
            Irq.Poll(c, m);
        }
        c.FP = m.ReadU32(c.SP + 112);
        m.WriteU32(c.SP + 36, 0);
        while (true)
        {
            c.T8 = m.ReadU32(c.SP + 36);
            c.T9 = m.ReadU32(c.SP + 116);
            c.V0 = (int)c.T8 < (int)c.T9 ? 1u : 0u;
            if (c.V0 == 0)
            {
                c.S4 = c.FP + 44;
                break;
            }
            // The fourth pass sets two outputs for each slot with a nonzero signed halfword at
            // +82: a clamped magnitude at +60 and a signed value at +84. It then may add a
            // correction to +84 under a range test. The index lives at SP+36; S7 holds the entry
            // base and S6 walks the slots.
            c.S4 = c.FP + 44;
            c.S7 = c.S4;
            c.S3 = 0;
            c.S6 = c.S4;
            c.S5 = 1120;
            while (true)
            {
                c.V0 = (uint)(c.S3 < 4 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.S1 = c.S4 + c.S5;
                    break;
                }
                c.S1 = c.S4 + c.S5;
                c.V0 = m.ReadU16(c.S1 + 82);
                c.V0 = (uint)(short)(ushort)c.V0;
                // A zero halfword at +82 zeroes both outputs, and the slot goes straight to the
                // range test.
                if (c.V0 == 0)
                {
                    m.WriteU32(c.S1 + 84, 0);
                    m.WriteU16(c.S1 + 60, (ushort)0);
                } else
                {
                    c.V0 = m.ReadU32(c.S1 + 24);
                    c.A1 = m.ReadU16(c.S1 + 80);
                    c.A1 = (uint)(short)(ushort)c.A1;
                    // The sign of the word at +24 picks the branch. For values above zero,
                    // 2147766496 gets the signed halfwords at +12 and +80. For zero or below, +12
                    // is first offset by 2048, and the final +84 value is negated. The two
                    // branches are otherwise the same.
                    if ((int)c.V0 > 0)
                    {
                        c.A0 = m.ReadU16(c.S1 + 12);
                        c.A0 = (uint)(short)(ushort)c.A0;
                        c.RA = 2147722440;
                        Dispatcher.Call(c, m, 2147766496);
                        // Computes A0 = S7 + 404 + 216v with v = k >> 1. The shifts give ((8v − v)
                        // × 4 − v) × 8 = 216v. So slots 0 and 1 pass +404 and slots 2 and 3 pass
                        // +620 to 2147721036, along with the previous result.
                        c.V1 = c.S3 >> 1;
                        c.A0 = c.V1 << 3;
                        c.A0 = c.A0 - c.V1;
                        c.A0 = c.A0 << 2;
                        c.A0 = c.A0 - c.V1;
                        c.A0 = c.A0 << 3;
                        c.A0 = c.A0 + 404;
                        c.A0 = c.S7 + c.A0;
                        c.A1 = c.V0;
                        c.RA = 2147722480;
                        Dispatcher.Call(c, m, 2147721036);
                        c.A0 = m.ReadU16(c.S1 + 82);
                        c.A0 = (uint)(short)(ushort)c.A0;
                        c.A1 = c.V0;
                        c.RA = 2147722492;
                        Dispatcher.Call(c, m, 2147965532);
                        // The result of 2147965532 on halfword +82 and the previous result is
                        // clamped to ±L, where L is the signed halfword at +70. With L = 100, 150
                        // becomes 100, −130 becomes −100, and 40 passes unchanged.
                        c.V1 = m.ReadU16(c.S1 + 70);
                        c.V1 = (uint)(short)(ushort)c.V1;
                        c.A1 = c.V0;
                        c.V0 = (uint)((int)c.V1 < (int)c.A1 ? 1u : 0u);
                        if (c.V0 == 0)
                        {
                            c.V1 = 0 - c.V1;
                            c.V0 = (uint)((int)c.A1 < (int)c.V1 ? 1u : 0u);
                            if (c.V0 == 0)
                            {
                                goto l7;
                            }
                        }
                        c.A1 = c.V1;
l7:
                        c.A0 = m.ReadU32(c.S1 + 52);
                        if ((int)c.A1 >= 0)
                        {
                            c.V0 = c.A1;
                        } else
                        {
                            c.V0 = c.A1;
                            c.V0 = 0 - c.V0;
                        }
                        m.WriteU16(c.S1 + 60, (ushort)c.V0);
                        c.RA = 2147722556;
                        Dispatcher.Call(c, m, 2147965292);
                        m.WriteU32(c.S1 + 84, c.V0);
                    } else
                    {
                        c.A0 = m.ReadU16(c.S1 + 12);
                        c.A0 = (uint)(short)(ushort)c.A0;
                        c.A0 = c.A0 + 2048;
                        c.RA = 2147722576;
                        Dispatcher.Call(c, m, 2147766496);
                        c.V1 = c.S3 >> 1;
                        c.A0 = c.V1 << 3;
                        c.A0 = c.A0 - c.V1;
                        c.A0 = c.A0 << 2;
                        c.A0 = c.A0 - c.V1;
                        c.A0 = c.A0 << 3;
                        c.A0 = c.A0 + 404;
                        c.A0 = c.S7 + c.A0;
                        c.A1 = c.V0;
                        c.RA = 2147722616;
                        Dispatcher.Call(c, m, 2147721036);
                        c.A0 = m.ReadU16(c.S1 + 82);
                        c.A0 = (uint)(short)(ushort)c.A0;
                        c.A1 = c.V0;
                        c.RA = 2147722628;
                        Dispatcher.Call(c, m, 2147965532);
                        c.V1 = m.ReadU16(c.S1 + 70);
                        c.V1 = (uint)(short)(ushort)c.V1;
                        c.A1 = c.V0;
                        c.V0 = (uint)((int)c.V1 < (int)c.A1 ? 1u : 0u);
                        if (c.V0 == 0)
                        {
                            c.V1 = 0 - c.V1;
                            c.V0 = (uint)((int)c.A1 < (int)c.V1 ? 1u : 0u);
                            if (c.V0 == 0)
                            {
                                goto l8;
                            }
                        }
                        c.A1 = c.V1;
l8:
                        c.A0 = m.ReadU32(c.S1 + 52);
                        if ((int)c.A1 >= 0)
                        {
                            c.V0 = c.A1;
                        } else
                        {
                            c.V0 = c.A1;
                            c.V0 = 0 - c.V0;
                        }
                        m.WriteU16(c.S1 + 60, (ushort)c.V0);
                        c.RA = 2147722692;
                        Dispatcher.Call(c, m, 2147965292);
                        c.V0 = 0 - c.V0;
                        m.WriteU32(c.S1 + 84, c.V0);
                    }
                }
                // Range test for the correction. S0 is the slot's word +24, and V1 is the entry's
                // word +1700 minus S0. Adding 5689 and comparing unsigned below 11379 accepts
                // exactly −5689..5689. The correction also needs −1137 <= V1 <= 1137; otherwise
                // +84 is left as it is.
                c.S0 = m.ReadU32(c.S1 + 24);
                c.V0 = m.ReadU32(c.S4 + 1700);
                c.V1 = c.V0 - c.S0;
                c.V0 = c.S0 + 5689;
                c.V0 = (uint)(c.V0 < 11379 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.V0 = (int)c.V1 < -1137 ? 1u : 0u;
                } else
                {
                    c.V0 = (int)c.V1 < -1137 ? 1u : 0u;
                    if (c.V0 != 0)
                    {
                        c.V0 = (int)c.V1 < 1138 ? 1u : 0u;
                    } else
                    {
                        c.V0 = (int)c.V1 < 1138 ? 1u : 0u;
                        if (c.V0 == 0)
                        {
                            c.T8 = 2148073472;
                        } else
                        {
                            // Two 4096-entry tables of signed halfwords sit at 2148073472 + 14672
                            // and + 12624. Both are indexed by the low 12 bits of halfword +12,
                            // doubled for the byte offset. Each looked-up value goes to
                            // 2147965532, the first with the slot's word +48 and the second with
                            // its word +44 (reached as S6 + 1164). The two results are summed into
                            // A1.
                            c.T8 = 2148073472;
                            c.T8 = c.T8 + 14672;
                            c.V0 = m.ReadU16(c.S1 + 12);
                            c.A1 = m.ReadU32(c.S1 + 48);
                            c.V0 = c.V0 & 4095;
                            c.V0 = c.V0 << 1;
                            c.V0 = c.V0 + c.T8;
                            c.A0 = m.ReadU16(c.V0);
                            c.A0 = (uint)(short)(ushort)c.A0;
                            // S2 keeps the +24 word for the scaling step at l10.
                            c.S2 = c.S0;
                            c.RA = 2147722784;
                            Dispatcher.Call(c, m, 2147965532);
                            c.T9 = 2148073472;
                            c.T9 = c.T9 + 12624;
                            c.V1 = m.ReadU16(c.S1 + 12);
                            c.A1 = m.ReadU32(c.S6 + 1164);
                            c.V1 = c.V1 & 4095;
                            c.V1 = c.V1 << 1;
                            c.V1 = c.V1 + c.T9;
                            c.A0 = m.ReadU16(c.V1);
                            c.A0 = (uint)(short)(ushort)c.A0;
                            c.S0 = c.V0;
                            c.RA = 2147722824;
                            Dispatcher.Call(c, m, 2147965532);
                            c.A1 = c.S0 + c.V0;
                            // Shapes the sum s. If s is 0, V0 = 0 jumps to l11 and adds nothing.
                            // If s >= 2276 it saturates to 8192, and if s <= −2276 to −8192.
                            // Values in between pass through 2147965292 with the constant 14742 at
                            // l9.
                            if ((int)c.A1 <= 0)
                            {
                                c.V0 = (int)c.A1 < 2276 ? 1u : 0u;
                            } else
                            {
                                c.V0 = (int)c.A1 < 2276 ? 1u : 0u;
                                if (c.V0 != 0)
                                {
                                    goto l9;
                                }
                                c.A1 = 8192;
                                goto l10;
                            }
                            if ((int)c.A1 >= 0)
                            {
                                c.V0 = 0;
                                goto l11;
                            }
                            c.V0 = 0;
                            c.V0 = (int)c.A1 < -2275 ? 1u : 0u;
                            if (c.V0 != 0)
                            {
                                // 4294959104 is −8192 as a 32-bit value.
                                c.A1 = 4294959104;
                                goto l10;
                            }
l9:
                            c.A0 = 14742;
                            c.RA = 2147722888;
                            Dispatcher.Call(c, m, 2147965292);
                            c.A1 = c.V0;
l10:
                            if ((int)c.S2 >= 0)
                            {
                                c.V0 = 5690;
                            } else
                            {
                                c.V0 = 5690;
                                c.S2 = 0 - c.S2;
                            }
                            c.V0 = c.V0 - c.S2;
                            c.A0 = c.V0 << 1;
                            c.A0 = c.A0 + c.V0;
                            c.A0 = c.A0 << 3;
                            c.A0 = c.A0 - c.V0;
                            c.A0 = c.A0 << 5;
                            c.A0 = c.A0 + c.V0;
                            c.A0 = c.A0 << 2;
                            c.A0 = (uint)((int)c.A0 >> 12);
                            c.RA = 2147722944;
                            Dispatcher.Call(c, m, 2147965292);
l11:
                            c.V0 = c.V0 << 16;
                            c.V1 = m.ReadU32(c.S1 + 84);
                            c.V0 = (uint)((int)c.V0 >> 16);
                            c.V1 = c.V1 + c.V0;
                            m.WriteU32(c.S1 + 84, c.V1);
                        }
                    }
                }
                c.S6 = c.S6 + 104;
                c.S5 = c.S5 + 104;
                c.S3 = c.S3 + 1;
                Irq.Poll(c, m);
            }
            c.T8 = m.ReadU32(c.SP + 36);
            // Next entry. The index is read back from SP+36, incremented and stored again.
            c.FP = c.FP + 2880;
            c.T8 = c.T8 + 1;
            m.WriteU32(c.SP + 36, c.T8);
            Irq.Poll(c, m);
        }
        c.FP = 528482304;
        c.S6 = c.FP;
        c.T9 = m.ReadU32(c.SP + 112);
        // The fifth pass keeps FP at the fixed base and S6 on the current 144-byte record. S7 is
        // the record offset used to form slot record addresses. SP+40 holds the index and SP+64
        // the entry pointer.
        c.S7 = 0;
        m.WriteU32(c.SP + 40, 0);
        m.WriteU32(c.SP + 64, c.T9);
        while (true)
        {
            c.T8 = m.ReadU32(c.SP + 40);
            c.T9 = m.ReadU32(c.SP + 116);
            c.V0 = (int)c.T8 < (int)c.T9 ? 1u : 0u;
            if (c.V0 == 0)
            {
                c.S4 = 0;
                break;
            }
            c.S4 = 0;
            c.S3 = c.S4;
            c.T8 = m.ReadU32(c.SP + 64);
            c.S0 = c.S7;
            c.S1 = c.T8 + 44;
            // Same publishing step as the first pass. The later reads of the shared word through
            // FP then see this entry's value.
            c.V0 = m.ReadU16(c.S1 + 1790);
            c.V0 = (uint)(short)(ushort)c.V0;
            c.S2 = c.S1;
            c.At = 528482304;
            m.WriteU32(c.At, c.V0);
            while (true)
            {
                c.V0 = (uint)(c.S3 < 4 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.V0 = c.S0 + c.FP;
                    break;
                }
                c.V0 = c.S0 + c.FP;
                // S4 sums the results of 2147965292 on two values per slot: the slot record's
                // signed halfword +30 and the slot's word at +88 (absolute +1208).
                c.A1 = m.ReadU32(c.S2 + 1208);
                c.S2 = c.S2 + 104;
                c.S0 = c.S0 + 28;
                c.A0 = m.ReadU16(c.V0 + 30);
                c.A0 = (uint)(short)(ushort)c.A0;
                c.S3 = c.S3 + 1;
                c.RA = 2147723116;
                Dispatcher.Call(c, m, 2147965292);
                c.S4 = c.S4 + c.V0;
                Irq.Poll(c, m);
            }
            c.A2 = 0;
            c.V0 = m.ReadU32(c.S1 + 1844);
            c.A0 = 0;
            // The slot sum and record +136 from the second pass are both added into +1844, which
            // the second pass cleared.
            c.V0 = c.V0 + c.S4;
            m.WriteU32(c.S1 + 1844, c.V0);
            c.V1 = m.ReadU32(c.S6 + 136);
            c.A1 = 1120;
            c.V0 = c.V0 + c.V1;
            m.WriteU32(c.S1 + 1844, c.V0);
            while (true)
            {
                c.V0 = (uint)(c.A0 < 4 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.V0 = c.S1 + c.A1;
                    break;
                }
                c.V0 = c.S1 + c.A1;
                // A2 sums halfwords read without sign extension. Slots 0 and 1 read +1040, slots 2
                // and 3 read +1042. Only slots whose flag byte +99 has none of bits 0, 2 and 3 set
                // (mask 13) contribute; bit 1 does not matter. Two slots sharing a halfword each
                // add it.
                c.V0 = m.ReadU8(c.V0 + 99);
                c.V0 = c.V0 & 255u;
                c.V0 = c.V0 & 13;
                if (c.V0 != 0)
                {
                    c.V0 = c.A0 >> 1;
                } else
                {
                    c.V0 = c.A0 >> 1;
                    c.V0 = c.V0 << 1;
                    c.V0 = c.S1 + c.V0;
                    c.V0 = m.ReadU16(c.V0 + 1040);
                    c.A2 = c.A2 + c.V0;
                }
                c.A1 = c.A1 + 104;
                c.A0 = c.A0 + 1;
                Irq.Poll(c, m);
            }
            // The sum is truncated to a signed 16-bit value. When nonzero, record +132 gets
            // 16777216 divided by the sum plus signed halfword +40, truncating toward zero; 2048 +
            // 2048 gives 4096. When the sum is zero, +132 gets the signed halfword at +42.
            c.V0 = c.A2 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            if (c.V0 != 0)
            {
                c.V1 = m.ReadU16(c.S1 + 40);
                c.V1 = (uint)(short)(ushort)c.V1;
                c.V1 = c.V0 + c.V1;
                c.V0 = 16777216;
                if (c.V1 != 0)
                {
                    if (c.V0 == 2147483648 && c.V1 == 4294967295)
                    {
                        c.LO = 2147483648;
                        c.HI = 0;
                    } else
                    {
                        c.LO = (uint)((int)c.V0 / (int)c.V1);
                        c.HI = (uint)((int)c.V0 % (int)c.V1);
                    }
                }
                c.V0 = c.LO;
                m.WriteU32(c.S6 + 132, c.V0);
            } else
            {
                c.V0 = m.ReadU16(c.S1 + 42);
                c.V0 = (uint)(short)(ushort)c.V0;
                m.WriteU32(c.S6 + 132, c.V0);
            }
            // The total of +1844, +1836 and signed halfword +1818 goes with record +132 to
            // 2147965532, and the result accumulates into +1828. The new +1828 and the shared word
            // then go to 2147965588, and that result is added to +1700.
            c.A1 = m.ReadU32(c.S6 + 132);
            c.A0 = m.ReadU32(c.S1 + 1844);
            c.V0 = m.ReadU32(c.S1 + 1836);
            c.V1 = m.ReadU16(c.S1 + 1818);
            c.V1 = (uint)(short)(ushort)c.V1;
            c.A0 = c.A0 + c.V0;
            c.A0 = c.A0 + c.V1;
            c.RA = 2147723312;
            Dispatcher.Call(c, m, 2147965532);
            c.A0 = m.ReadU32(c.S1 + 1828);
            c.A0 = c.A0 + c.V0;
            m.WriteU32(c.S1 + 1828, c.A0);
            c.A1 = m.ReadU32(c.FP);
            c.RA = 2147723340;
            Dispatcher.Call(c, m, 2147965588);
            c.V1 = m.ReadU32(c.S1 + 1700);
            c.V1 = c.V1 + c.V0;
            // Only a nonzero +1700 gets the correction that follows; zero is simply stored.
            if (c.V1 == 0)
            {
                m.WriteU32(c.S1 + 1700, c.V1);
            } else
            {
                m.WriteU32(c.S1 + 1700, c.V1);
                c.S2 = 0;
                c.S5 = c.S2;
                c.S4 = c.S1;
                c.S3 = c.S7;
                // S2 sums, over the slots, f(slot record halfword +30, slot word +92) − f(slot
                // record halfword +28, entry word +1204), with f = 2147965292. The second argument
                // stays at +1204 for every slot.
                while (true)
                {
                    c.V0 = (uint)(c.S5 < 4 ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        c.S0 = c.S3 + c.FP;
                        break;
                    }
                    c.S0 = c.S3 + c.FP;
                    c.A1 = m.ReadU32(c.S4 + 1212);
                    c.S4 = c.S4 + 104;
                    c.S3 = c.S3 + 28;
                    c.A0 = m.ReadU16(c.S0 + 30);
                    c.A0 = (uint)(short)(ushort)c.A0;
                    c.S5 = c.S5 + 1;
                    c.RA = 2147723412;
                    Dispatcher.Call(c, m, 2147965292);
                    c.A0 = m.ReadU16(c.S0 + 28);
                    c.A0 = (uint)(short)(ushort)c.A0;
                    c.A1 = m.ReadU32(c.S1 + 1204);
                    c.S2 = c.S2 + c.V0;
                    c.RA = 2147723428;
                    Dispatcher.Call(c, m, 2147965292);
                    c.S2 = c.S2 - c.V0;
                    Irq.Poll(c, m);
                }
                // S3 is f(record +132, S2). V0 is 2147965588 on S3 and the shared word, and S0
                // becomes the prospective new +1700.
                c.A0 = m.ReadU32(c.S6 + 132);
                c.A1 = c.S2;
                c.RA = 2147723448;
                Dispatcher.Call(c, m, 2147965292);
                c.S3 = c.V0;
                c.A1 = m.ReadU32(c.FP);
                c.A0 = c.S3;
                c.RA = 2147723464;
                Dispatcher.Call(c, m, 2147965588);
                c.A1 = m.ReadU32(c.S1 + 1700);
                c.S0 = c.A1 + c.V0;
                // The XOR of the old and new +1700 has its sign bit set only when the sign flips.
                // Without a flip, +1844 gains S2 and +1828 gains S3. With a flip, +1700 becomes 0
                // and +1828 instead gains 2147965532 on halfword +1790 and the negated old value.
                // Old 50 plus −80 would be −30, so it becomes 0. Old 50 plus −50 gives 0 with no
                // flip and takes the normal path.
                c.V0 = c.A1 ^ c.S0;
                if ((int)c.V0 >= 0)
                {
                    c.V0 = m.ReadU32(c.S1 + 1844);
                    c.V1 = m.ReadU32(c.S1 + 1828);
                    c.V0 = c.V0 + c.S2;
                    c.V1 = c.V1 + c.S3;
                    m.WriteU32(c.S1 + 1844, c.V0);
                } else
                {
                    c.A0 = m.ReadU16(c.S1 + 1790);
                    c.A0 = (uint)(short)(ushort)c.A0;
                    c.A1 = 0 - c.A1;
                    c.RA = 2147723524;
                    Dispatcher.Call(c, m, 2147965532);
                    c.V1 = m.ReadU32(c.S1 + 1828);
                    c.S0 = 0;
                    c.V1 = c.V1 + c.V0;
                }
                m.WriteU32(c.S1 + 1828, c.V1);
                m.WriteU32(c.S1 + 1700, c.S0);
            }
            // Next record, next slot record offset, next entry, with the entry pointer and index
            // kept in SP+64 and SP+40.
            c.S6 = c.S6 + 144;
            c.S7 = c.S7 + 144;
            c.T8 = m.ReadU32(c.SP + 64);
            c.T9 = m.ReadU32(c.SP + 40);
            c.T8 = c.T8 + 2880;
            c.T9 = c.T9 + 1;
            m.WriteU32(c.SP + 64, c.T8);
            m.WriteU32(c.SP + 40, c.T9);
            Irq.Poll(c, m);
        }
        c.A0 = m.ReadU32(c.SP + 112);
        c.A1 = m.ReadU32(c.SP + 116);
        c.S6 = 0;
        c.RA = 2147723596;
        // Before the sixth pass, 2147773272 gets the array base and count. FP = 1 and S7 = 2 then
        // serve as compare constants for the +882 and +1561 bytes. S3 walks the 144-byte records.
        Dispatcher.Call(c, m, 2147773272);
        c.FP = 1;
        c.S7 = 2;
        c.S4 = 2290614272;
        // 2290614272 | 34953 forms 0x88888889. The high word of (x << 12) times it, plus x << 12,
        // shifted right by 5 and minus the sign bit, divides x << 12 by 60 rounding toward zero.
        // For example, a halfword of 30 gives 122880 / 60 = 2048. Every limit in this pass uses
        // that form.
        c.S4 = c.S4 | 34953;
        c.S3 = 528482304;
        c.S5 = m.ReadU32(c.SP + 112);
        while (true)
        {
            c.T8 = m.ReadU32(c.SP + 116);
            c.V0 = (int)c.S6 < (int)c.T8 ? 1u : 0u;
            if (c.V0 == 0)
            {
                c.S0 = c.S5 + 44;
                break;
            }
            c.S0 = c.S5 + 44;
            c.V0 = m.ReadU16(c.S0 + 1790);
            c.V0 = (uint)(short)(ushort)c.V0;
            c.At = 528482304;
            m.WriteU32(c.At, c.V0);
            c.V0 = m.ReadU8(c.S0 + 882);
            c.V0 = c.V0 & 255u;
            // Byte +882 chooses the path. A value of 1 calls 2147719572 with the entry and index,
            // then joins l16. A value of 2 runs the state block that follows. Any other value runs
            // the matching block at l17. Both blocks first call 2147718172 with the entry, then
            // finish with 2147719620 or 2147719452 respectively.
            if (c.V0 != c.FP)
            {
                c.A0 = c.S0;
            } else
            {
                c.A0 = c.S0;
                c.A1 = c.S6;
                c.RA = 2147723676;
                Dispatcher.Call(c, m, 2147719572);
                c.A0 = c.S0;
                goto l16;
            }
            if (c.V0 != c.S7)
            {
                c.S1 = c.S0;
                goto l17;
            }
            c.S1 = c.S0;
            // S2 is S0 + 880, so S2 + 2 is the same byte as the +882 checked above, and S2 + 156
            // is +1036.
            c.S2 = c.S5 + 924;
            c.V0 = m.ReadU8(c.S0 + 1561);
            c.V0 = c.V0 & 255u;
            if (c.V0 != 0)
            {
                c.V1 = c.S5 + 168;
            } else
            {
                c.V1 = c.S5 + 168;
                // In state 0, +1572 gets a chained update. 2147701724 runs on the entry and signed
                // halfword +1800, then 2147965532 with the word at +1036, then 2147965588 with the
                // shared word. The result is added to +1572, which is then raised to at least
                // (halfword +266 << 12) / 60. S1 holds that floor.
                c.V0 = m.ReadU16(c.V1 + 142);
                c.V0 = c.V0 << 12;
                var t250 = (long)(int)c.V0 * (long)(int)c.S4;
                c.LO = (uint)t250;
                c.HI = (uint)(t250 >> 32);
                c.A0 = c.S0;
                c.A1 = m.ReadU16(c.S0 + 1800);
                c.A1 = (uint)(short)(ushort)c.A1;
                c.T8 = c.HI;
                c.V1 = c.T8 + c.V0;
                c.V1 = (uint)((int)c.V1 >> 5);
                c.V0 = (uint)((int)c.V0 >> 31);
                c.S1 = c.V1 - c.V0;
                c.RA = 2147723760;
                Dispatcher.Call(c, m, 2147701724);
                c.A1 = m.ReadU32(c.S2 + 156);
                c.A0 = c.V0;
                c.RA = 2147723772;
                Dispatcher.Call(c, m, 2147965532);
                c.A1 = 528482304;
                c.A1 = m.ReadU32(c.A1);
                c.A0 = c.V0;
                c.RA = 2147723788;
                Dispatcher.Call(c, m, 2147965588);
                c.V1 = m.ReadU32(c.S0 + 1572);
                c.V1 = c.V1 + c.V0;
                m.WriteU32(c.S0 + 1572, c.V1);
                c.V1 = (int)c.V1 < (int)c.S1 ? 1u : 0u;
                if (c.V1 == 0)
                {
                    goto l15;
                }
                m.WriteU32(c.S0 + 1572, c.S1);
                goto l15;
            }
            c.A0 = c.S0;
            c.RA = 2147723832;
            // In any nonzero state, 2147717932 on the entry yields a value r in A1. This is the
            // routine the first pass used to fill record +128.
            Dispatcher.Call(c, m, 2147717932);
            c.V1 = m.ReadU8(c.S0 + 1561);
            c.V1 = c.V1 & 255u;
            if (c.V1 != c.FP)
            {
                c.A1 = c.V0;
            } else
            {
                c.A1 = c.V0;
                c.V0 = m.ReadU8(c.S2 + 2);
                c.V0 = c.V0 & 255u;
                // State 1 sets +1572 to r, or, when the +882 byte equals 2, to (record +140 × r)
                // >> 12 using the product's low word. It then goes to the clamp at l14.
                if (c.V0 == c.S7)
                {
                    c.V0 = m.ReadU32(c.S3 + 140);
                    var t282 = (long)(int)c.V0 * (long)(int)c.A1;
                    c.LO = (uint)t282;
                    c.HI = (uint)(t282 >> 32);
                    c.T8 = c.LO;
                    c.V0 = (uint)((int)c.T8 >> 12);
                    m.WriteU32(c.S0 + 1572, c.V0);
                    goto l14;
                }
                m.WriteU32(c.S0 + 1572, c.A1);
                goto l14;
            }
            // States 2 and 3 decide whether to fall back to state 1. Let a be record +128, b be
            // record +124, and p be word +1572. The flag A2 ends at 0 only when a < b and r < p,
            // or when a > b and r > p; a == b always sets it.
            c.V0 = c.V1 - 2;
            c.V0 = c.V0 & 255u;
            c.V0 = (uint)(c.V0 < 2 ? 1 : 0);
            if (c.V0 != 0)
            {
                c.A0 = m.ReadU32(c.S3 + 128);
                c.V1 = m.ReadU32(c.S3 + 124);
                c.V0 = (int)c.A0 < (int)c.V1 ? 1u : 0u;
                if (c.V0 != 0)
                {
                    c.A2 = 0;
                } else
                {
                    c.A2 = 0;
                    c.V0 = m.ReadU32(c.S0 + 1572);
                    c.V0 = (int)c.V0 < (int)c.A1 ? 1u : 0u;
                    if (c.V0 == 0)
                    {
                        goto l12;
                    }
                }
                c.V0 = (int)c.V1 < (int)c.A0 ? 1u : 0u;
                if (c.V0 != 0)
                {
                    goto l13;
                }
                c.V0 = m.ReadU32(c.S0 + 1572);
                c.V0 = (int)c.A1 < (int)c.V0 ? 1u : 0u;
                if (c.V0 != 0)
                {
                    goto l13;
                }
l12:
                c.A2 = 1;
l13:
                if (c.A2 == 0)
                {
                    c.A0 = 1717960704;
                } else
                {
                    c.A0 = 1717960704;
                    c.V0 = 2149384192;
                    m.WriteU8(c.S0 + 1561, (byte)c.FP);
                    c.V1 = m.ReadU32(c.V0 - 31376);
                    c.A0 = c.A0 | 26215;
                    var t326 = (long)(int)c.V1 * (long)(int)c.A0;
                    c.LO = (uint)t326;
                    c.HI = (uint)(t326 >> 32);
                    m.WriteU32(c.S0 + 1572, c.A1);
                    c.V1 = (uint)((int)c.V1 >> 31);
                    c.T8 = c.HI;
                    c.V0 = (uint)((int)c.T8 >> 1);
                    c.V0 = c.V0 - c.V1;
                    m.WriteU8(c.S0 + 1564, (byte)c.V0);
                }
                c.V1 = m.ReadU8(c.S0 + 1561);
                c.V1 = c.V1 & 255u;
                c.V0 = 3;
                // State 3 ends, returning to 0, when (halfword +266 << 12) / 60 is not below
                // record +128.
                if (c.V1 == c.V0)
                {
                    c.V1 = m.ReadU16(c.S1 + 266);
                    c.V1 = c.V1 << 12;
                    var t359 = (long)(int)c.V1 * (long)(int)c.S4;
                    c.LO = (uint)t359;
                    c.HI = (uint)(t359 >> 32);
                    c.A0 = m.ReadU32(c.S3 + 128);
                    c.T8 = c.HI;
                    c.V0 = c.T8 + c.V1;
                    c.V0 = (uint)((int)c.V0 >> 5);
                    c.V1 = (uint)((int)c.V1 >> 31);
                    c.V0 = c.V0 - c.V1;
                    c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        m.WriteU8(c.S0 + 1561, (byte)0);
                    }
                }
                c.V0 = m.ReadU8(c.S0 + 1561);
                c.V0 = c.V0 & 255u;
                // State 2 ends when the signed halfword at +1554 equals 4096 and +1572 is below
                // ((halfword +266 + 500) << 12) / 60.
                if (c.V0 != c.S7)
                {
                    c.V0 = 4096;
                } else
                {
                    c.V0 = 4096;
                    c.V1 = m.ReadU16(c.S0 + 1554);
                    c.V1 = (uint)(short)(ushort)c.V1;
                    if (c.V1 == c.V0)
                    {
                        c.V0 = m.ReadU16(c.S1 + 266);
                        c.V0 = c.V0 + 500;
                        c.V0 = c.V0 << 12;
                        var t390 = (long)(int)c.V0 * (long)(int)c.S4;
                        c.LO = (uint)t390;
                        c.HI = (uint)(t390 >> 32);
                        c.V1 = m.ReadU32(c.S0 + 1572);
                        c.T8 = c.HI;
                        c.A0 = c.T8 + c.V0;
                        c.A0 = (uint)((int)c.A0 >> 5);
                        c.V0 = (uint)((int)c.V0 >> 31);
                        c.A0 = c.A0 - c.V0;
                        c.V1 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
                        if (c.V1 != 0)
                        {
                            m.WriteU8(c.S0 + 1561, (byte)0);
                        }
                    }
                }
            }
l14:
            c.A0 = m.ReadU32(c.S0 + 1572);
            if ((int)c.A0 < 0)
            {
                m.WriteU32(c.S0 + 1572, 0);
            } else
            {
                c.V0 = m.ReadU16(c.S1 + 264);
                c.V0 = c.V0 + 10;
                c.V0 = c.V0 << 12;
                var t419 = (long)(int)c.V0 * (long)(int)c.S4;
                c.LO = (uint)t419;
                c.HI = (uint)(t419 >> 32);
                c.T8 = c.HI;
                c.V1 = c.T8 + c.V0;
                c.V1 = (uint)((int)c.V1 >> 5);
                c.V0 = (uint)((int)c.V0 >> 31);
                c.V1 = c.V1 - c.V0;
                c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
                if (c.V0 == 0)
                {
                    m.WriteU32(c.S0 + 1572, c.V1);
                }
            }
l15:
            c.A0 = c.S0;
            c.RA = 2147724304;
            Dispatcher.Call(c, m, 2147718172);
            c.A0 = c.S0;
l16:
            c.A1 = c.S6;
            c.RA = 2147724316;
            Dispatcher.Call(c, m, 2147719620);
            c.S3 = c.S3 + 144;
            goto l22;
l17:
            c.S2 = c.S5 + 924;
            c.V0 = m.ReadU8(c.S0 + 1561);
            c.V0 = c.V0 & 255u;
            if (c.V0 != 0)
            {
                c.V1 = c.S5 + 168;
            } else
            {
                c.V1 = c.S5 + 168;
                c.V0 = m.ReadU16(c.V1 + 142);
                c.V0 = c.V0 << 12;
                var t447 = (long)(int)c.V0 * (long)(int)c.S4;
                c.LO = (uint)t447;
                c.HI = (uint)(t447 >> 32);
                c.A0 = c.S0;
                c.A1 = m.ReadU16(c.S0 + 1800);
                c.A1 = (uint)(short)(ushort)c.A1;
                c.T8 = c.HI;
                c.V1 = c.T8 + c.V0;
                c.V1 = (uint)((int)c.V1 >> 5);
                c.V0 = (uint)((int)c.V0 >> 31);
                c.S1 = c.V1 - c.V0;
                c.RA = 2147724392;
                Dispatcher.Call(c, m, 2147701724);
                c.A1 = m.ReadU32(c.S2 + 156);
                c.A0 = c.V0;
                c.RA = 2147724404;
                Dispatcher.Call(c, m, 2147965532);
                c.A1 = 528482304;
                c.A1 = m.ReadU32(c.A1);
                c.A0 = c.V0;
                c.RA = 2147724420;
                Dispatcher.Call(c, m, 2147965588);
                c.V1 = m.ReadU32(c.S0 + 1572);
                c.V1 = c.V1 + c.V0;
                m.WriteU32(c.S0 + 1572, c.V1);
                c.V1 = (int)c.V1 < (int)c.S1 ? 1u : 0u;
                if (c.V1 == 0)
                {
                    goto l21;
                }
                m.WriteU32(c.S0 + 1572, c.S1);
                goto l21;
            }
            c.A0 = c.S0;
            c.RA = 2147724464;
            Dispatcher.Call(c, m, 2147717932);
            c.V1 = m.ReadU8(c.S0 + 1561);
            c.V1 = c.V1 & 255u;
            if (c.V1 != c.FP)
            {
                c.A1 = c.V0;
            } else
            {
                c.A1 = c.V0;
                c.V0 = m.ReadU8(c.S2 + 2);
                c.V0 = c.V0 & 255u;
                if (c.V0 == c.S7)
                {
                    c.V0 = m.ReadU32(c.S3 + 140);
                    var t479 = (long)(int)c.V0 * (long)(int)c.A1;
                    c.LO = (uint)t479;
                    c.HI = (uint)(t479 >> 32);
                    c.T8 = c.LO;
                    c.V0 = (uint)((int)c.T8 >> 12);
                    m.WriteU32(c.S0 + 1572, c.V0);
                    goto l20;
                }
                m.WriteU32(c.S0 + 1572, c.A1);
                goto l20;
            }
            c.V0 = c.V1 - 2;
            c.V0 = c.V0 & 255u;
            c.V0 = (uint)(c.V0 < 2 ? 1 : 0);
            if (c.V0 != 0)
            {
                c.A0 = m.ReadU32(c.S3 + 128);
                c.V1 = m.ReadU32(c.S3 + 124);
                c.V0 = (int)c.A0 < (int)c.V1 ? 1u : 0u;
                if (c.V0 != 0)
                {
                    c.A2 = 0;
                } else
                {
                    c.A2 = 0;
                    c.V0 = m.ReadU32(c.S0 + 1572);
                    c.V0 = (int)c.V0 < (int)c.A1 ? 1u : 0u;
                    if (c.V0 == 0)
                    {
                        goto l18;
                    }
                }
                c.V0 = (int)c.V1 < (int)c.A0 ? 1u : 0u;
                if (c.V0 != 0)
                {
                    goto l19;
                }
                c.V0 = m.ReadU32(c.S0 + 1572);
                c.V0 = (int)c.A1 < (int)c.V0 ? 1u : 0u;
                if (c.V0 != 0)
                {
                    goto l19;
                }
l18:
                c.A2 = 1;
l19:
                if (c.A2 == 0)
                {
                    c.A0 = 1717960704;
                } else
                {
                    c.A0 = 1717960704;
                    c.V0 = 2149384192;
                    m.WriteU8(c.S0 + 1561, (byte)c.FP);
                    c.V1 = m.ReadU32(c.V0 - 31376);
                    c.A0 = c.A0 | 26215;
                    var t515 = (long)(int)c.V1 * (long)(int)c.A0;
                    c.LO = (uint)t515;
                    c.HI = (uint)(t515 >> 32);
                    m.WriteU32(c.S0 + 1572, c.A1);
                    c.V1 = (uint)((int)c.V1 >> 31);
                    c.T8 = c.HI;
                    c.V0 = (uint)((int)c.T8 >> 1);
                    c.V0 = c.V0 - c.V1;
                    m.WriteU8(c.S0 + 1564, (byte)c.V0);
                }
                c.V1 = m.ReadU8(c.S0 + 1561);
                c.V1 = c.V1 & 255u;
                c.V0 = 3;
                if (c.V1 == c.V0)
                {
                    c.V1 = m.ReadU16(c.S1 + 266);
                    c.V1 = c.V1 << 12;
                    var t548 = (long)(int)c.V1 * (long)(int)c.S4;
                    c.LO = (uint)t548;
                    c.HI = (uint)(t548 >> 32);
                    c.A0 = m.ReadU32(c.S3 + 128);
                    c.T8 = c.HI;
                    c.V0 = c.T8 + c.V1;
                    c.V0 = (uint)((int)c.V0 >> 5);
                    c.V1 = (uint)((int)c.V1 >> 31);
                    c.V0 = c.V0 - c.V1;
                    c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        m.WriteU8(c.S0 + 1561, (byte)0);
                    }
                }
                c.V0 = m.ReadU8(c.S0 + 1561);
                c.V0 = c.V0 & 255u;
                if (c.V0 != c.S7)
                {
                    c.V0 = 4096;
                } else
                {
                    c.V0 = 4096;
                    c.V1 = m.ReadU16(c.S0 + 1554);
                    c.V1 = (uint)(short)(ushort)c.V1;
                    if (c.V1 == c.V0)
                    {
                        c.V0 = m.ReadU16(c.S1 + 266);
                        c.V0 = c.V0 + 500;
                        c.V0 = c.V0 << 12;
                        var t579 = (long)(int)c.V0 * (long)(int)c.S4;
                        c.LO = (uint)t579;
                        c.HI = (uint)(t579 >> 32);
                        c.V1 = m.ReadU32(c.S0 + 1572);
                        c.T8 = c.HI;
                        c.A0 = c.T8 + c.V0;
                        c.A0 = (uint)((int)c.A0 >> 5);
                        c.V0 = (uint)((int)c.V0 >> 31);
                        c.A0 = c.A0 - c.V0;
                        c.V1 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
                        if (c.V1 != 0)
                        {
                            m.WriteU8(c.S0 + 1561, (byte)0);
                        }
                    }
                }
            }
l20:
            c.A0 = m.ReadU32(c.S0 + 1572);
            if ((int)c.A0 < 0)
            {
                m.WriteU32(c.S0 + 1572, 0);
            } else
            {
                c.V0 = m.ReadU16(c.S1 + 264);
                c.V0 = c.V0 + 10;
                c.V0 = c.V0 << 12;
                var t608 = (long)(int)c.V0 * (long)(int)c.S4;
                c.LO = (uint)t608;
                c.HI = (uint)(t608 >> 32);
                c.T8 = c.HI;
                c.V1 = c.T8 + c.V0;
                c.V1 = (uint)((int)c.V1 >> 5);
                c.V0 = (uint)((int)c.V0 >> 31);
                c.V1 = c.V1 - c.V0;
                c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
                if (c.V0 == 0)
                {
                    m.WriteU32(c.S0 + 1572, c.V1);
                }
            }
l21:
            c.A0 = c.S0;
            // The closing calls for the l17 path are 2147718172 on the entry, then 2147719452 with
            // the index.
            c.RA = 2147724936;
            Dispatcher.Call(c, m, 2147718172);
            c.A0 = c.S0;
            c.A1 = c.S6;
            c.RA = 2147724948;
            Dispatcher.Call(c, m, 2147719452);
            // S3 advances on each path before l22 rather than at l22 itself.
            c.S3 = c.S3 + 144;
l22:
            c.S5 = c.S5 + 2880;
            c.S6 = c.S6 + 1;
            Irq.Poll(c, m);
        }
        c.T8 = m.ReadU32(c.SP + 112);
        c.T9 = 4;
        m.WriteU32(c.SP + 44, 0);
        m.WriteU32(c.SP + 56, c.T9);
        // The seventh pass uses SP+44 as the index and SP+56 as the fixed-area record offset,
        // starting at 4. SP+60 holds the entry pointer, and SP+48 keeps the entry's +44 base
        // across calls.
        m.WriteU32(c.SP + 60, c.T8);
        while (true)
        {
            c.T9 = m.ReadU32(c.SP + 44);
            c.T8 = m.ReadU32(c.SP + 116);
            c.V0 = (int)c.T9 < (int)c.T8 ? 1u : 0u;
            if (c.V0 == 0)
            {
                c.FP = 0;
                break;
            }
            c.FP = 0;
            c.T9 = m.ReadU32(c.SP + 60);
            c.S4 = c.T9 + 44;
            c.V0 = m.ReadU16(c.S4 + 1790);
            c.V0 = (uint)(short)(ushort)c.V0;
            c.At = 528482304;
            m.WriteU32(c.At, c.V0);
            c.V0 = m.ReadU8(c.S4 + 1713);
            c.V0 = (uint)(sbyte)(byte)c.V0;
            // A nonzero signed byte at +1713 clears +1832 and halfword +1610, and the entry is
            // skipped.
            if (c.V0 == 0)
            {
                m.WriteU32(c.SP + 48, c.S4);
            } else
            {
                m.WriteU32(c.SP + 48, c.S4);
                m.WriteU32(c.S4 + 1832, 0);
                m.WriteU16(c.S4 + 1610, (ushort)0);
                goto l24;
            }
            c.V0 = m.ReadU16(c.S4 + 24);
            c.V0 = 0 - c.V0;
            // Builds eight signed halfwords on the stack as per-slot coefficient pairs. SP+16..22
            // hold −h24, h24, −h26 and h26. SP+24..30 hold h12, h12, −h14 and −h14, where hN is
            // the halfword at +N. Slot k uses SP+16+2k together with SP+24+2k.
            m.WriteU16(c.SP + 16, (ushort)c.V0);
            c.V0 = m.ReadU16(c.S4 + 12);
            m.WriteU16(c.SP + 24, (ushort)c.V0);
            c.V0 = m.ReadU16(c.S4 + 24);
            c.FP = 0;
            m.WriteU16(c.SP + 18, (ushort)c.V0);
            c.V0 = m.ReadU16(c.S4 + 12);
            c.S6 = c.FP;
            m.WriteU32(c.SP + 52, 0);
            m.WriteU16(c.SP + 26, (ushort)c.V0);
            c.V0 = m.ReadU16(c.S4 + 26);
            c.T9 = 528482304;
            c.V0 = 0 - c.V0;
            m.WriteU16(c.SP + 20, (ushort)c.V0);
            c.V0 = m.ReadU16(c.S4 + 14);
            c.T8 = m.ReadU32(c.SP + 56);
            c.V0 = 0 - c.V0;
            m.WriteU16(c.SP + 28, (ushort)c.V0);
            c.V0 = m.ReadU16(c.S4 + 26);
            c.S7 = 1120;
            m.WriteU16(c.SP + 22, (ushort)c.V0);
            c.V0 = m.ReadU16(c.S4 + 14);
            c.S5 = c.T8 + c.T9;
            c.V0 = 0 - c.V0;
            m.WriteU16(c.SP + 30, (ushort)c.V0);
            while (true)
            {
                // For slot k, let P be +84 from the fourth pass, Q be +88 plus +92 from the third,
                // and c30 and c28 be the slot record halfwords. With f = 2147965532, S0 = −f(c30,
                // P) − f(c28, Q), and that value is added to SP+52. Next S1 = f(c30, Q) − f(c28,
                // P), and FP accumulates f(first coefficient, S1) − f(second coefficient, S0).
                c.V0 = (uint)(c.S6 < 4 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.V0 = c.S4 + c.S7;
                    break;
                }
                c.V0 = c.S4 + c.S7;
                c.S7 = c.S7 + 104;
                c.S3 = c.S6 << 1;
                c.S6 = c.S6 + 1;
                c.A0 = m.ReadU16(c.S5 + 26);
                c.A0 = (uint)(short)(ushort)c.A0;
                c.S1 = m.ReadU32(c.V0 + 88);
                c.S2 = m.ReadU32(c.V0 + 84);
                c.V0 = m.ReadU32(c.V0 + 92);
                c.A1 = c.S2;
                c.S1 = c.S1 + c.V0;
                c.RA = 2147725228;
                Dispatcher.Call(c, m, 2147965532);
                c.A1 = c.S1;
                c.A0 = m.ReadU16(c.S5 + 24);
                c.A0 = (uint)(short)(ushort)c.A0;
                c.S0 = c.V0;
                c.RA = 2147725244;
                Dispatcher.Call(c, m, 2147965532);
                c.A1 = c.S1;
                c.S0 = 0 - c.S0;
                c.S0 = c.S0 - c.V0;
                c.T8 = m.ReadU32(c.SP + 52);
                c.A0 = m.ReadU16(c.S5 + 26);
                c.A0 = (uint)(short)(ushort)c.A0;
                c.T8 = c.T8 + c.S0;
                m.WriteU32(c.SP + 52, c.T8);
                c.RA = 2147725276;
                Dispatcher.Call(c, m, 2147965532);
                c.A1 = c.S2;
                c.A0 = m.ReadU16(c.S5 + 24);
                c.A0 = (uint)(short)(ushort)c.A0;
                c.S5 = c.S5 + 28;
                c.S1 = c.V0;
                c.RA = 2147725296;
                Dispatcher.Call(c, m, 2147965532);
                c.V1 = c.SP + c.S3;
                c.A0 = m.ReadU16(c.V1 + 16);
                c.A0 = (uint)(short)(ushort)c.A0;
                c.A1 = c.S1 - c.V0;
                c.RA = 2147725312;
                Dispatcher.Call(c, m, 2147965532);
                c.A1 = c.S0;
                c.V1 = c.SP + c.S3;
                c.A0 = m.ReadU16(c.V1 + 24);
                c.A0 = (uint)(short)(ushort)c.A0;
                c.S0 = c.V0;
                c.RA = 2147725332;
                Dispatcher.Call(c, m, 2147965532);
                c.S0 = c.S0 - c.V0;
                c.FP = c.FP + c.S0;
                Irq.Poll(c, m);
            }
            // After the slots, 2147965532 runs on the entry word +104 and FP. 2147965588 then runs
            // on the shared word and that result, with the argument order reversed from the other
            // calls. The outcome is added to +1612, which is clamped to −524288..524288;
            // 4294443008 is −524288.
            c.T9 = m.ReadU32(c.SP + 48);
            c.A0 = m.ReadU32(c.T9 + 104);
            c.A1 = c.FP;
            c.RA = 2147725364;
            Dispatcher.Call(c, m, 2147965532);
            c.A0 = 528482304;
            c.A0 = m.ReadU32(c.A0);
            c.A1 = c.V0;
            c.RA = 2147725380;
            Dispatcher.Call(c, m, 2147965588);
            c.V1 = m.ReadU32(c.S4 + 1612);
            c.A0 = 524288;
            c.V1 = c.V1 + c.V0;
            c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1u : 0u);
            if (c.V0 != 0)
            {
                m.WriteU32(c.S4 + 1612, c.V1);
            } else
            {
                m.WriteU32(c.S4 + 1612, c.V1);
                c.A0 = 4294443008;
                c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1u : 0u);
                if (c.V0 == 0)
                {
                    goto l23;
                }
            }
            m.WriteU32(c.S4 + 1612, c.A0);
l23:
            c.A0 = m.ReadU32(c.S4 + 1840);
            c.T8 = m.ReadU32(c.SP + 48);
            c.T9 = m.ReadU32(c.SP + 52);
            c.A1 = m.ReadU16(c.T8 + 42);
            c.A1 = (uint)(short)(ushort)c.A1;
            c.A0 = c.T9 - c.A0;
            c.RA = 2147725448;
            Dispatcher.Call(c, m, 2147965532);
            m.WriteU32(c.S4 + 1832, c.V0);
            c.T8 = m.ReadU32(c.SP + 48);
            c.A1 = m.ReadU16(c.T8 + 52);
            c.A1 = (uint)(short)(ushort)c.A1;
            c.A0 = c.V0;
            c.RA = 2147725472;
            Dispatcher.Call(c, m, 2147965532);
            m.WriteU16(c.S4 + 1610, (ushort)c.V0);
l24:
            c.T9 = m.ReadU32(c.SP + 56);
            c.T8 = m.ReadU32(c.SP + 60);
            c.T9 = c.T9 + 144;
            m.WriteU32(c.SP + 56, c.T9);
            c.T9 = m.ReadU32(c.SP + 44);
            c.T8 = c.T8 + 2880;
            m.WriteU32(c.SP + 60, c.T8);
            c.T9 = c.T9 + 1;
            m.WriteU32(c.SP + 44, c.T9);
            Irq.Poll(c, m);
        }
        // FP, zeroed when the seventh pass ended, serves as the eighth pass's index.
        c.S7 = m.ReadU32(c.SP + 112);
        while (true)
        {
            c.T8 = m.ReadU32(c.SP + 116);
            c.V0 = (int)c.FP < (int)c.T8 ? 1u : 0u;
            if (c.V0 == 0)
            {
                c.S1 = c.S7 + 44;
                break;
            }
            c.S1 = c.S7 + 44;
            c.V0 = m.ReadU16(c.S1 + 1790);
            c.V0 = (uint)(short)(ushort)c.V0;
            c.At = 528482304;
            m.WriteU32(c.At, c.V0);
            // The entry is reset when byte +1816 is nonzero, the halfword at +1934 is nonzero, or
            // byte +1926 equals 7. Words +1844, +1612, +1576 and +1580 are cleared. When +1934 is
            // zero, halfwords +1616 and +1618 and word +1584 are cleared too. Such entries skip
            // the rest of the pass.
            c.V0 = m.ReadU8(c.S1 + 1816);
            c.V0 = c.V0 & 255u;
            if (c.V0 == 0)
            {
                c.V0 = m.ReadU16(c.S1 + 1934);
                if (c.V0 != 0)
                {
                    goto l25;
                }
                c.V1 = m.ReadU8(c.S1 + 1926);
                c.V1 = c.V1 & 255u;
                c.V0 = 7;
                if (c.V1 != c.V0)
                {
                    goto l26;
                }
            }
            c.V0 = m.ReadU16(c.S1 + 1934);
l25:
            m.WriteU32(c.S1 + 1844, 0);
            m.WriteU32(c.S1 + 1612, 0);
            m.WriteU32(c.S1 + 1576, 0);
            if (c.V0 != 0)
            {
                m.WriteU32(c.S1 + 1580, 0);
                goto l29;
            }
            m.WriteU32(c.S1 + 1580, 0);
            m.WriteU16(c.S1 + 1616, (ushort)0);
            m.WriteU16(c.S1 + 1618, (ushort)0);
            m.WriteU32(c.S1 + 1584, 0);
            goto l29;
l26:
            c.V0 = m.ReadU8(c.S1 + 1713);
            c.V0 = (uint)(sbyte)(byte)c.V0;
            if (c.V0 == 0)
            {
                c.V0 = m.ReadU32(c.S1 + 1700);
                c.V0 = c.V0 + 1137;
                c.V0 = (uint)(c.V0 < 2275 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.S4 = 0;
                } else
                {
                    c.S4 = 0;
                    // Inside that band, any slot with a nonzero halfword at +82 (offsets 1202 to
                    // 1514) still leads to l27. So does any slot with bit 1 of its flag byte +99
                    // set (offsets 1219 to 1531). With all eight clear, the entry's accumulators,
                    // +1610, +1700 and +1704 are zeroed, and the pass moves on to l28.
                    c.V0 = m.ReadU16(c.S1 + 1202);
                    c.V0 = (uint)(short)(ushort)c.V0;
                    if (c.V0 != 0)
                    {
                        c.S3 = c.S1;
                        goto l27;
                    }
                    c.S3 = c.S1;
                    c.V0 = m.ReadU16(c.S1 + 1306);
                    c.V0 = (uint)(short)(ushort)c.V0;
                    if (c.V0 != 0)
                    {
                        goto l27;
                    }
                    c.V0 = m.ReadU16(c.S1 + 1410);
                    c.V0 = (uint)(short)(ushort)c.V0;
                    if (c.V0 != 0)
                    {
                        goto l27;
                    }
                    c.V0 = m.ReadU16(c.S1 + 1514);
                    c.V0 = (uint)(short)(ushort)c.V0;
                    if (c.V0 != 0)
                    {
                        goto l27;
                    }
                    c.V0 = m.ReadU8(c.S1 + 1219);
                    c.V0 = c.V0 & 255u;
                    c.V0 = c.V0 & 2;
                    if (c.V0 != 0)
                    {
                        goto l27;
                    }
                    c.V0 = m.ReadU8(c.S1 + 1323);
                    c.V0 = c.V0 & 255u;
                    c.V0 = c.V0 & 2;
                    if (c.V0 != 0)
                    {
                        goto l27;
                    }
                    c.V0 = m.ReadU8(c.S1 + 1427);
                    c.V0 = c.V0 & 255u;
                    c.V0 = c.V0 & 2;
                    if (c.V0 != 0)
                    {
                        goto l27;
                    }
                    c.V0 = m.ReadU8(c.S1 + 1531);
                    c.V0 = c.V0 & 255u;
                    c.V0 = c.V0 & 2;
                    if (c.V0 != 0)
                    {
                        goto l27;
                    }
                    m.WriteU32(c.S1 + 1612, 0);
                    m.WriteU32(c.S1 + 1576, 0);
                    m.WriteU32(c.S1 + 1580, 0);
                    m.WriteU32(c.S1 + 1844, 0);
                    m.WriteU32(c.S1 + 1828, 0);
                    m.WriteU32(c.S1 + 1832, 0);
                    m.WriteU16(c.S1 + 1610, (ushort)0);
                    m.WriteU32(c.S1 + 1700, 0);
                    m.WriteU32(c.S1 + 1704, 0);
                    goto l28;
                }
                c.S3 = c.S1;
l27:
                c.A0 = m.ReadU32(c.S1 + 1828);
                c.A1 = 528482304;
                c.A1 = m.ReadU32(c.A1);
                c.S2 = c.S1;
                c.RA = 2147725888;
                Dispatcher.Call(c, m, 2147965588);
                c.A0 = m.ReadU32(c.S1 + 1832);
                c.A1 = 528482304;
                c.A1 = m.ReadU32(c.A1);
                c.S6 = c.V0;
                c.RA = 2147725908;
                Dispatcher.Call(c, m, 2147965588);
                c.S5 = c.V0;
                while (true)
                {
                    c.A0 = c.S6;
                    c.A1 = m.ReadU16(c.S2 + 1640);
                    c.A1 = (uint)(short)(ushort)c.A1;
                    c.S4 = c.S4 + 1;
                    c.RA = 2147725928;
                    Dispatcher.Call(c, m, 2147965292);
                    c.A0 = c.S5;
                    c.A1 = m.ReadU16(c.S2 + 1648);
                    c.A1 = (uint)(short)(ushort)c.A1;
                    c.S2 = c.S2 + 2;
                    c.S0 = c.V0;
                    c.RA = 2147725948;
                    Dispatcher.Call(c, m, 2147965292);
                    c.S0 = c.S0 + c.V0;
                    c.V1 = m.ReadU32(c.S3 + 1576);
                    c.V0 = (uint)((int)c.S4 < 2 ? 1u : 0u);
                    c.V1 = c.V1 + c.S0;
                    m.WriteU32(c.S3 + 1576, c.V1);
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    c.S3 = c.S3 + 4;
                    Irq.Poll(c, m);
                }
                c.S3 = c.S3 + 4;
            }
l28:
            c.V0 = m.ReadU32(c.S1 + 1912);
            if (c.V0 == 0)
            {
                c.V0 = m.ReadU32(c.S1 + 1916);
                if (c.V0 == 0)
                {
                    goto l29;
                }
            }
            c.S2 = 0;
            c.S0 = c.S1;
            while (true)
            {
                c.V0 = (uint)((int)c.S2 < 2 ? 1u : 0u);
                if (c.V0 == 0)
                {
                    break;
                }
                c.A0 = m.ReadU32(c.S0 + 1912);
                c.A1 = m.ReadU16(c.S1 + 42);
                c.A1 = (uint)(short)(ushort)c.A1;
                c.S2 = c.S2 + 1;
                c.RA = 2147726044;
                Dispatcher.Call(c, m, 2147965532);
                c.A1 = 528482304;
                c.A1 = m.ReadU32(c.A1);
                c.A0 = c.V0;
                c.RA = 2147726060;
                Dispatcher.Call(c, m, 2147965588);
                c.V1 = m.ReadU32(c.S0 + 1576);
                c.V1 = c.V1 + c.V0;
                m.WriteU32(c.S0 + 1576, c.V1);
                c.S0 = c.S0 + 4;
                Irq.Poll(c, m);
            }
l29:
            c.S7 = c.S7 + 2880;
            c.FP = c.FP + 1;
            Irq.Poll(c, m);
        }
        c.V0 = 2147745792;
        c.V0 = m.ReadU32(c.V0 + 28488);
        // The ninth pass runs only when the word at 2147745792 + 28488 is nonzero. The same word
        // gates the slot scan in the tenth pass.
        if (c.V0 == 0)
        {
            c.T6 = 0;
        } else
        {
            c.T6 = 0;
            c.S0 = 528482304;
            // 1431633920 | 21846 is 0x55555556. Taking the high word of x times it and subtracting
            // x's sign bit divides by 3 toward zero, so 9 gives 3 and −9 gives −3.
            c.T7 = 1431633920;
            c.T7 = c.T7 | 21846;
            c.T5 = m.ReadU32(c.SP + 112);
            while (true)
            {
                c.T9 = m.ReadU32(c.SP + 116);
                c.V0 = (int)c.T6 < (int)c.T9 ? 1u : 0u;
                if (c.V0 == 0)
                {
                    c.T3 = c.T5 + 44;
                    break;
                }
                c.T3 = c.T5 + 44;
                // Entries with bit 4 of byte +1933 set are skipped. The tenth pass may set bits 2
                // and 3 of that same byte.
                c.V0 = m.ReadU8(c.T3 + 1933);
                c.V0 = c.V0 & 255u;
                c.V0 = c.V0 & 16;
                if (c.V0 != 0)
                {
                    c.T4 = c.T3;
                } else
                {
                    c.T4 = c.T3;
                    c.T1 = 0;
                    c.V0 = m.ReadU16(c.T3 + 1790);
                    c.V0 = (uint)(short)(ushort)c.V0;
                    c.T2 = 1120;
                    m.WriteU32(c.S0, c.V0);
                    while (true)
                    {
                        c.V0 = (uint)((int)c.T1 < 4 ? 1 : 0);
                        if (c.V0 == 0)
                        {
                            c.A3 = c.T3 + c.T2;
                            break;
                        }
                        c.A3 = c.T3 + c.T2;
                        // Each slot's byte +62 is cleared first. It is recomputed only when byte
                        // +20 is zero and the word at +8 is nonzero.
                        c.V0 = m.ReadU8(c.A3 + 20);
                        c.V0 = c.V0 & 255u;
                        c.V1 = (uint)((int)c.T1 >> 1);
                        if (c.V0 != 0)
                        {
                            m.WriteU8(c.A3 + 62, (byte)0);
                        } else
                        {
                            m.WriteU8(c.A3 + 62, (byte)0);
                            c.A2 = m.ReadU32(c.A3 + 8);
                            if (c.A2 == 0)
                            {
                                c.V0 = c.V1 << 2;
                            } else
                            {
                                // For such a slot, with v = k >> 1, A2 = (word +8 + entry word
                                // +1076 + 4v) / 3. A1 = (h58 × entry halfword +1100 + 2v) >> 12
                                // plus (h60 × entry halfword +1096 + 2v) >> 12. Then ((A1 × A2) >>
                                // 12) × shared word >> 16, each product using its low 32 bits, is
                                // added to slot word +100 and stored in byte +62.
                                c.V0 = c.V1 << 2;
                                c.V0 = c.T4 + c.V0;
                                c.A0 = m.ReadU32(c.V0 + 1076);
                                c.A0 = c.A2 + c.A0;
                                var t286 = (long)(int)c.A0 * (long)(int)c.T7;
                                c.LO = (uint)t286;
                                c.HI = (uint)(t286 >> 32);
                                c.V1 = c.V1 << 1;
                                c.V1 = c.T4 + c.V1;
                                c.A1 = m.ReadU16(c.A3 + 58);
                                c.A1 = (uint)(short)(ushort)c.A1;
                                c.A2 = c.HI;
                                c.V0 = m.ReadU16(c.V1 + 1100);
                                c.V0 = (uint)(short)(ushort)c.V0;
                                var t296 = (long)(int)c.A1 * (long)(int)c.V0;
                                c.LO = (uint)t296;
                                c.HI = (uint)(t296 >> 32);
                                c.A1 = m.ReadU16(c.A3 + 60);
                                c.A1 = (uint)(short)(ushort)c.A1;
                                c.T0 = c.LO;
                                c.V0 = m.ReadU16(c.V1 + 1096);
                                c.V0 = (uint)(short)(ushort)c.V0;
                                var t302 = (long)(int)c.A1 * (long)(int)c.V0;
                                c.LO = (uint)t302;
                                c.HI = (uint)(t302 >> 32);
                                c.A0 = (uint)((int)c.A0 >> 31);
                                c.A2 = c.A2 - c.A0;
                                c.A1 = (uint)((int)c.T0 >> 12);
                                c.V1 = c.LO;
                                c.V0 = (uint)((int)c.V1 >> 12);
                                c.A1 = c.A1 + c.V0;
                                var t312 = (long)(int)c.A1 * (long)(int)c.A2;
                                c.LO = (uint)t312;
                                c.HI = (uint)(t312 >> 32);
                                c.A2 = c.LO;
                                c.V1 = m.ReadU32(c.S0);
                                c.V0 = (uint)((int)c.A2 >> 12);
                                var t318 = (long)(int)c.V0 * (long)(int)c.V1;
                                c.LO = (uint)t318;
                                c.HI = (uint)(t318 >> 32);
                                c.V0 = m.ReadU32(c.A3 + 100);
                                c.V1 = c.LO;
                                c.A1 = (uint)((int)c.V1 >> 16);
                                c.V0 = c.V0 + c.A1;
                                m.WriteU32(c.A3 + 100, c.V0);
                                // Results of 256 or more are stored as 255. Smaller ones, negative
                                // ones included, keep only their low byte.
                                c.V0 = (uint)((int)c.A1 < 256 ? 1 : 0);
                                if (c.V0 == 0)
                                {
                                    c.A1 = 255;
                                }
                                m.WriteU8(c.A3 + 62, (byte)c.A1);
                            }
                        }
                        c.T2 = c.T2 + 104;
                        c.T1 = c.T1 + 1;
                        Irq.Poll(c, m);
                    }
                }
                c.T5 = c.T5 + 2880;
                c.T6 = c.T6 + 1;
                Irq.Poll(c, m);
            }
        }
        c.RA = 2147726416;
        Dispatcher.Call(c, m, 2147752632);
        // The tenth pass runs only if 2147752632 returns nonzero. It may set bits 2 and 3 of byte
        // +1933 in each entry.
        if (c.V0 == 0)
        {
            c.S3 = 0;
        } else
        {
            c.S3 = 0;
            c.S4 = 2147745792;
            c.S2 = m.ReadU32(c.SP + 112);
            while (true)
            {
                c.T8 = m.ReadU32(c.SP + 116);
                c.V0 = (int)c.S3 < (int)c.T8 ? 1u : 0u;
                if (c.V0 == 0)
                {
                    c.S0 = c.S2 + 44;
                } else
                {
                    c.S0 = c.S2 + 44;
                    // Entries with bit 10 or bit 11 set in the word at +1932 (mask 3072) are
                    // skipped.
                    c.V0 = m.ReadU32(c.S0 + 1932);
                    c.V0 = c.V0 & 3072;
                    if (c.V0 != 0)
                    {
                        c.S1 = 0;
                        goto l32;
                    }
                    c.S1 = 0;
                    c.V0 = 2147745792;
                    c.V0 = m.ReadU32(c.V0 + 28488);
                    if (c.V0 == 0)
                    {
                        c.A1 = c.S1;
                    } else
                    {
                        c.A1 = c.S1;
                        // When the gate word is nonzero, a slot marks the entry if its word +100
                        // is not negative and its signed halfword +56 is below the word at
                        // 2147745792 + 28496. The first such slot jumps to l33, which sets S1 = 1.
                        c.A2 = m.ReadU32(c.S4 + 28496);
                        c.A0 = 1120;
                        while (true)
                        {
                            c.V0 = (uint)((int)c.A1 < 4 ? 1 : 0);
                            if (c.V0 == 0)
                            {
                                c.V1 = c.S0 + c.A0;
                                break;
                            }
                            c.V1 = c.S0 + c.A0;
                            c.V0 = m.ReadU32(c.V1 + 100);
                            if ((int)c.V0 >= 0)
                            {
                                c.V0 = m.ReadU16(c.V1 + 56);
                                c.V0 = (uint)(short)(ushort)c.V0;
                                c.V0 = (int)c.V0 < (int)c.A2 ? 1u : 0u;
                                if (c.V0 != 0)
                                {
                                    goto l33;
                                }
                            }
                            c.A0 = c.A0 + 104;
                            c.A1 = c.A1 + 1;
                            Irq.Poll(c, m);
                        }
                    }
l30:
                    if (c.S1 != 0)
                    {
                        c.V0 = 1;
                    } else
                    {
                        c.V0 = 1;
                        c.A0 = c.S0;
                        c.RA = 2147726576;
                        Dispatcher.Call(c, m, 2147752424);
                        c.V1 = 2;
                        if (c.V0 != c.V1)
                        {
                            c.V0 = 1;
                        } else
                        {
                            c.V0 = 1;
                            c.A0 = 0;
                            c.V1 = 1120;
                            while (true)
                            {
                                c.V0 = (uint)((int)c.A0 < 4 ? 1 : 0);
                                if (c.V0 == 0)
                                {
                                    c.V0 = c.S0 + c.V1;
                                    goto l31;
                                }
                                c.V0 = c.S0 + c.V1;
                                c.V0 = m.ReadU8(c.V0 + 34);
                                c.V0 = c.V0 & 255u;
                                if (c.V0 != 0)
                                {
                                    c.V1 = c.V1 + 104;
                                    break;
                                }
                                c.V1 = c.V1 + 104;
                                c.A0 = c.A0 + 1;
                                Irq.Poll(c, m);
                            }
                            c.S1 = 1;
l31:
                            c.V0 = 1;
                        }
                    }
                    // A marked entry gets bit 2 of byte +1933 set, or bits 2 and 3 when the signed
                    // byte at +1117 is nonzero. Both writes start from the byte value read before
                    // either, so the second write replaces the first.
                    if (c.S1 == c.V0)
                    {
                        c.A0 = m.ReadU8(c.S0 + 1933);
                        c.A0 = c.A0 & 255u;
                        c.V1 = m.ReadU8(c.S0 + 1117);
                        c.V1 = (uint)(sbyte)(byte)c.V1;
                        c.V0 = c.A0 | 4;
                        if (c.V1 == 0)
                        {
                            m.WriteU8(c.S0 + 1933, (byte)c.V0);
                        } else
                        {
                            m.WriteU8(c.S0 + 1933, (byte)c.V0);
                            c.V0 = c.A0 | 12;
                            m.WriteU8(c.S0 + 1933, (byte)c.V0);
                        }
                    }
l32:
                    c.S2 = c.S2 + 2880;
                    c.S3 = c.S3 + 1;
                    Irq.Poll(c, m);
                    continue;
// l33 is reached from inside the slot scan. It polls, then re-enters at l30 with S1 = 1, so the
// call there is skipped.
l33:
                    c.S1 = 1;
                    Irq.Poll(c, m);
                    goto l30;
                }
                // The outer loop leaves here once the index reaches the count. The continue above
                // is the normal per-entry path.
                break;
            }
        }
        // Restores RA, FP and S0–S7 from the frame and releases the 112 bytes, so the caller gets
        // back the register values it passed in.
        c.RA = m.ReadU32(c.SP + 108);
        c.FP = m.ReadU32(c.SP + 104);
        c.S7 = m.ReadU32(c.SP + 100);
        c.S6 = m.ReadU32(c.SP + 96);
        c.S5 = m.ReadU32(c.SP + 92);
        c.S4 = m.ReadU32(c.SP + 88);
        c.S3 = m.ReadU32(c.SP + 84);
        c.S2 = m.ReadU32(c.SP + 80);
        c.S1 = m.ReadU32(c.SP + 76);
        c.S0 = m.ReadU32(c.SP + 72);
        c.SP = c.SP + 112;
        return;
    }
}
