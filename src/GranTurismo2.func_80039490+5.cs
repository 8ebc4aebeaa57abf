/*
 * Updates per-entry values for records spaced 2880 bytes apart and for matching 144-byte blocks of
 * the region at 0x1F800000. func_80039778 calls func_80039490 once per record, passing record + 44
 * and the record index. That method handles four entries, combining results from the routines at
 * 0x80075A5C, 0x80086084 and 0x8007596C into a clamped signed halfword that it stores in both the
 * region block and the record. func_800397D0 walks the same records and entries, calls 0x8003D940
 * for each entry and writes back the magnitude of a region halfword. The last three methods
 * maintain bytes +1560 and +1561 and the halfword +1708 of the structure passed in A0.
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
        /// Takes a base address in A0 (func_80039778 passes record + 44) and an index k in A1, then
        /// handles four entries. Region entry i is at 0x1F800004 + 144k + 28i and object entry i is
        /// at A0 + 1120 + 104i. Each entry's result halfword ends at region offset +20 and object
        /// offset +68. Region bytes +16 and +18 receive sign codes of -1, 0 or 1, depending on the
        /// branch taken.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80039490(CpuContext c, IMemory m)
        {
            // Opens a 56-byte frame. Every S-field, FP and RA stored below is reloaded in the
            // closing block. A0 is parked at SP+56 because A0 is reused for call arguments.
            c.SP = unchecked(c.SP - 56u);
            m.WriteU32(unchecked(c.SP + 44u), c.S7);
            c.S7 = 0u;
            c.V1 = unchecked(0x1F800000u);
            unchecked
            {
                c.V1 = (uint)(c.V1 | 4u);
            }
            m.WriteU32(unchecked(c.SP + 48u), c.FP);
            // FP, S4, S5 and S6 hold loop constants: 4096 is the clamp limit, -1 and 1 are the
            // byte codes, and 1120 is the running object offset, which grows by 104 per entry.
            c.FP = 4096u;
            m.WriteU32(unchecked(c.SP + 32u), c.S4);
            c.S4 = unchecked(0u - 1u);
            m.WriteU32(unchecked(c.SP + 36u), c.S5);
            c.S5 = 1u;
            // A1*144 is built as ((A1<<3)+A1)<<4. For example, A1 = 2 gives (16+2)*16 = 288, so S1
            // starts at 0x1F800004 + 288 for group 2.
            c.V0 = unchecked(c.A1 << 3);
            unchecked
            {
                c.V0 = c.V0 + c.A1;
            }
            c.V0 = unchecked(c.V0 << 4);
            m.WriteU32(unchecked(c.SP + 20u), c.S1);
            unchecked
            {
                c.S1 = c.V0 + c.V1;
            }
            m.WriteU32(unchecked(c.SP + 40u), c.S6);
            c.S6 = 1120u;
            m.WriteU32(unchecked(c.SP + 52u), c.RA);
            m.WriteU32(unchecked(c.SP + 28u), c.S3);
            m.WriteU32(unchecked(c.SP + 24u), c.S2);
            m.WriteU32(unchecked(c.SP + 16u), c.S0);
            m.WriteU32(unchecked(c.SP + 56u), c.A0);
            while (true)
            {
                // S7 counts the four entries. S1, S6 and S7 advance together at the bottom of the
                // loop.
                c.V0 = unchecked((uint)(c.S7 < 4u ? 1 : 0));
                if (c.V0 == 0u)
                    break;
                // The parked A0 is reloaded on each pass because A0 has been overwritten as the
                // first argument of the calls.
                c.T0 = m.ReadU32(unchecked(c.SP + 56u));
                // The first call gets the sign-extended halfword at region +26 and object word
                // +44. The second call gets region +24 and object word +48. S0 keeps the first
                // result, so after the second call S0 = first minus second.
                c.A0 = unchecked((uint)(short)m.ReadU16(unchecked(c.S1 + 26u)));
                unchecked
                {
                    c.S3 = c.T0 + c.S6;
                    c.A1 = m.ReadU32(unchecked(c.S3 + 44u));
                    c.RA = unchecked(0x80039510u);
                }
                Dispatcher.Call(c, m, unchecked(0x80075A5Cu));
                c.A0 = unchecked((uint)(short)m.ReadU16(unchecked(c.S1 + 24u)));
                unchecked
                {
                    c.A1 = m.ReadU32(unchecked(c.S3 + 48u));
                    c.S0 = c.V0;
                    c.RA = unchecked(0x80039520u);
                }
                Dispatcher.Call(c, m, unchecked(0x80075A5Cu));
                // S2 is the object word at +24. The test S2 + 70 < 141 (unsigned) holds only for
                // -70 <= S2 <= 70: S2 = -70 gives 0, while S2 = 71 gives 141, so one compare
                // checks both bounds.
                c.S2 = m.ReadU32(unchecked(c.S3 + 24u));
                unchecked
                {
                    c.S0 = c.S0 - c.V0;
                    c.V0 = c.S2 + 70u;
                    c.V0 = (uint)(c.V0 < 141u ? 1 : 0);
                }
                // Outside that band, byte +16 is zeroed and control drops to the sign tests below,
                // which always overwrite it.
                if (c.V0 == 0u)
                {
                    m.WriteU8(unchecked(c.S1 + 16u), (byte)0);
                }
                else
                {
                    // Inside the band, the result is 4096 when S0 differs from S2 and 0 when they
                    // are equal. Byte +18 gets -1 when S2 < S0, 1 when S0 < S2 (via label_0B0) and
                    // 0 when they are equal. Each path reaches label_0C8, which sets +16 to -1.
                    m.WriteU8(unchecked(c.S1 + 16u), (byte)0);
                    unchecked
                    {
                        c.V0 = (uint)((int)c.S2 < (int)c.S0 ? 1 : 0);
                    }
                    if (c.V0 == 0u)
                    {
                        unchecked
                        {
                            c.V0 = (uint)((int)c.S0 < (int)c.S2 ? 1 : 0);
                        }
                    }
                    else
                    {
                        unchecked
                        {
                            c.V0 = (uint)((int)c.S0 < (int)c.S2 ? 1 : 0);
                        }
                        m.WriteU16(unchecked(c.S1 + 20u), (ushort)c.FP);
                        m.WriteU8(unchecked(c.S1 + 18u), (byte)c.S4);
                        goto label_0C8;
                    }
                    if (c.V0 != 0u)
                    {
                        m.WriteU16(unchecked(c.S1 + 20u), (ushort)c.FP);
                        goto label_0B0;
                    }
                    else
                    {
                        m.WriteU16(unchecked(c.S1 + 20u), (ushort)0);
                        m.WriteU8(unchecked(c.S1 + 18u), (byte)0);
                        goto label_0C8;
                    }
                }
                // S2 is outside the band. Positive S2 is handled in this block and negative S2 in
                // the block after it. For positive S2 the calls use the larger of S0 and S2; for
                // negative S2 they use the smaller.
                if ((int)c.S2 <= 0)
                {
                    unchecked
                    {
                        c.V0 = (uint)((int)c.S2 < (int)c.S0 ? 1 : 0);
                    }
                }
                else
                {
                    unchecked
                    {
                        c.V0 = (uint)((int)c.S2 < (int)c.S0 ? 1 : 0);
                    }
                    if (c.V0 != 0u)
                    {
                        unchecked
                        {
                            c.V0 = c.S0 + 70u;
                        }
                    }
                    else
                    {
                        unchecked
                        {
                            // Case S0 <= S2 with S2 > 70. The routine at 0x80075A5C gets object
                            // halfword +42 and S0 - S2. Its result is sign-extended to 64 bits in
                            // A1:A0 and shifted left by 12 (a result of 3 gives 0:12288). S2 is
                            // sign-extended into A2:A3 as the second operand of 0x80086084, whose
                            // V0 becomes the region +20 halfword.
                            c.V0 = c.S0 + 70u;
                            c.A0 = (uint)(short)m.ReadU16(unchecked(c.S3 + 42u));
                            c.A1 = c.S0 - c.S2;
                            c.RA = unchecked(0x80039588u);
                        }
                        Dispatcher.Call(c, m, unchecked(0x80075A5Cu));
                        c.A0 = c.V0;
                        unchecked
                        {
                            c.A1 = (uint)((int)c.V0 >> 31);
                            c.A2 = c.S2;
                            c.A3 = (uint)((int)c.S2 >> 31);
                            c.A1 = c.A1 << 12;
                            c.V0 = c.A0 >> 20;
                            c.A1 = c.A1 | c.V0;
                            c.A0 = c.A0 << 12;
                            c.RA = unchecked(0x800395ACu);
                        }
                        Dispatcher.Call(c, m, unchecked(0x80086084u));
                        m.WriteU16(unchecked(c.S1 + 20u), (ushort)c.V0);
                        // This branch writes 1 to both +18 and +16, then jumps straight to the
                        // clamp, skipping label_0B0 and label_0C8.
                        m.WriteU8(unchecked(c.S1 + 18u), (byte)c.S5);
                        m.WriteU8(unchecked(c.S1 + 16u), (byte)c.S5);
                        goto label_17C;
                    }
                    // Here S2 < S0. The region halfword is set to 0 when S0 lies in [-70, 70];
                    // otherwise the same two calls run with S0 in A2:A3. Byte +18 is then set to
                    // -1, and label_0C8 sets +16 to -1.
                    unchecked
                    {
                        c.V0 = (uint)(c.V0 < 141u ? 1 : 0);
                    }
                    if (c.V0 != 0u)
                    {
                        m.WriteU16(unchecked(c.S1 + 20u), (ushort)0);
                    }
                    else
                    {
                        c.A0 = (uint)(short)m.ReadU16(unchecked(c.S3 + 42u));
                        unchecked
                        {
                            c.A1 = c.S0 - c.S2;
                            c.RA = unchecked(0x800395DCu);
                        }
                        Dispatcher.Call(c, m, unchecked(0x80075A5Cu));
                        c.A0 = c.V0;
                        unchecked
                        {
                            c.A1 = (uint)((int)c.V0 >> 31);
                            c.A2 = c.S0;
                            c.A3 = (uint)((int)c.S0 >> 31);
                            c.A1 = c.A1 << 12;
                            c.V0 = c.A0 >> 20;
                            c.A1 = c.A1 | c.V0;
                            c.A0 = c.A0 << 12;
                            c.RA = unchecked(0x80039600u);
                        }
                        Dispatcher.Call(c, m, unchecked(0x80086084u));
                        m.WriteU16(unchecked(c.S1 + 20u), (ushort)c.V0);
                    }
                    m.WriteU8(unchecked(c.S1 + 18u), (byte)c.S4);
                    goto label_0C8;
                }
                // Negative side (S2 < -70), mirroring the block above. When S2 <= S0, the calls
                // use S2, +18 becomes -1 and +16 becomes 1. When S0 < S2, they use S0 (or store 0
                // for S0 in [-70, 70]), and the fall-through into label_0B0 and label_0C8 sets +18
                // to 1 and +16 to -1.
                unchecked
                {
                    c.V0 = (uint)((int)c.S0 < (int)c.S2 ? 1 : 0);
                }
                if (c.V0 != 0u)
                {
                    unchecked
                    {
                        c.V0 = c.S0 + 70u;
                    }
                }
                else
                {
                    unchecked
                    {
                        c.V0 = c.S0 + 70u;
                        c.A0 = (uint)(short)m.ReadU16(unchecked(c.S3 + 42u));
                        c.A1 = c.S0 - c.S2;
                        c.RA = unchecked(0x80039624u);
                    }
                    Dispatcher.Call(c, m, unchecked(0x80075A5Cu));
                    c.A0 = c.V0;
                    unchecked
                    {
                        c.A1 = (uint)((int)c.V0 >> 31);
                        c.A2 = c.S2;
                        c.A3 = (uint)((int)c.S2 >> 31);
                        c.A1 = c.A1 << 12;
                        c.V0 = c.A0 >> 20;
                        c.A1 = c.A1 | c.V0;
                        c.A0 = c.A0 << 12;
                        c.RA = unchecked(0x80039648u);
                    }
                    Dispatcher.Call(c, m, unchecked(0x80086084u));
                    m.WriteU16(unchecked(c.S1 + 20u), (ushort)c.V0);
                    m.WriteU8(unchecked(c.S1 + 18u), (byte)c.S4);
                    m.WriteU8(unchecked(c.S1 + 16u), (byte)c.S5);
                    goto label_17C;
                }
                unchecked
                {
                    c.V0 = (uint)(c.V0 < 141u ? 1 : 0);
                }
                if (c.V0 != 0u)
                {
                    m.WriteU16(unchecked(c.S1 + 20u), (ushort)0);
                }
                else
                {
                    c.A0 = (uint)(short)m.ReadU16(unchecked(c.S3 + 42u));
                    unchecked
                    {
                        c.A1 = c.S0 - c.S2;
                        c.RA = unchecked(0x80039678u);
                    }
                    Dispatcher.Call(c, m, unchecked(0x80075A5Cu));
                    c.A0 = c.V0;
                    unchecked
                    {
                        c.A1 = (uint)((int)c.V0 >> 31);
                        c.A2 = c.S0;
                        c.A3 = (uint)((int)c.S0 >> 31);
                        c.A1 = c.A1 << 12;
                        c.V0 = c.A0 >> 20;
                        c.A1 = c.A1 | c.V0;
                        c.A0 = c.A0 << 12;
                        c.RA = unchecked(0x8003969Cu);
                    }
                    Dispatcher.Call(c, m, unchecked(0x80086084u));
                    m.WriteU16(unchecked(c.S1 + 20u), (ushort)c.V0);
                }
            // label_0B0 writes 1 to +18 and falls into label_0C8, which writes -1 to +16. Because
            // of this label order, one path can set both bytes.
            label_0B0:
                m.WriteU8(unchecked(c.S1 + 18u), (byte)c.S5);
            label_0C8:
                m.WriteU8(unchecked(c.S1 + 16u), (byte)c.S4);
            // Clamps the region +20 halfword to [-4096, 4096]. For example, 5000 is rewritten as
            // 4096 and -5000 as -4096; values already in range are left unchanged.
            label_17C:
                c.V1 = unchecked((uint)(short)m.ReadU16(unchecked(c.S1 + 20u)));
                unchecked
                {
                    c.V0 = (uint)((int)c.V1 < 4097 ? 1 : 0);
                }
                if (c.V0 != 0u)
                {
                    unchecked
                    {
                        c.V0 = (uint)((int)c.V1 < -4096 ? 1 : 0);
                    }
                }
                else
                {
                    unchecked
                    {
                        c.V0 = (uint)((int)c.V1 < -4096 ? 1 : 0);
                    }
                    m.WriteU16(unchecked(c.S1 + 20u), (ushort)c.FP);
                    goto label_1A4;
                }
                if (c.V0 == 0u)
                {
                    c.V0 = unchecked((uint)-4096);
                }
                else
                {
                    c.V0 = unchecked((uint)-4096);
                    m.WriteU16(unchecked(c.S1 + 20u), (ushort)c.V0);
                }
            // The signed +16 byte selects the value used to rescale the result: 0 clears it, a
            // positive code uses S2 and a negative code uses S0.
            label_1A4:
                c.V0 = unchecked((uint)(sbyte)m.ReadU8(unchecked(c.S1 + 16u)));
                if (c.V0 == 0u)
                {
                    m.WriteU16(unchecked(c.S1 + 20u), (ushort)0);
                }
                else
                {
                    if ((int)c.V0 <= 0)
                    {
                        c.A2 = c.S0;
                    }
                    else
                    {
                        c.A2 = c.S0;
                        c.A2 = c.S2;
                    }
                    // A2 is replaced by its magnitude. Only magnitudes below 22760 lead to the
                    // call; larger ones keep the clamped halfword as it is.
                    if ((int)c.A2 >= 0)
                    {
                        unchecked
                        {
                            c.V0 = (uint)((int)c.A2 < 22760 ? 1 : 0);
                        }
                    }
                    else
                    {
                        unchecked
                        {
                            c.V0 = (uint)((int)c.A2 < 22760 ? 1 : 0);
                            c.A2 = unchecked(0u - c.A2);
                            c.V0 = (uint)((int)c.A2 < 22760 ? 1 : 0);
                        }
                    }
                    if (c.V0 == 0u)
                    {
                        unchecked
                        {
                            c.A0 = c.A2 << 1;
                        }
                    }
                    else
                    {
                        // The shifts and adds form 737*A2 without a multiply (2A, 3A, 24A, 23A,
                        // 736A, 737A), then shift right by 12. For example, A2 = 4096 gives 737.
                        // That value and the sign-extended +20 halfword go to 0x8007596C, whose V0
                        // replaces the halfword.
                        unchecked
                        {
                            c.A0 = c.A2 << 1;
                            c.A0 = c.A0 + c.A2;
                            c.A0 = c.A0 << 3;
                            c.A0 = c.A0 - c.A2;
                            c.A0 = c.A0 << 5;
                            c.A0 = c.A0 + c.A2;
                            c.A1 = (uint)(short)m.ReadU16(unchecked(c.S1 + 20u));
                            c.A0 = (uint)((int)c.A0 >> 12);
                            c.RA = unchecked(0x8003972Cu);
                        }
                        Dispatcher.Call(c, m, unchecked(0x8007596Cu));
                        m.WriteU16(unchecked(c.S1 + 20u), (ushort)c.V0);
                    }
                }
                // The final halfword is also copied to object offset +68. S1 then moves 28 bytes,
                // S6 moves 104 bytes and the count advances.
                unchecked
                {
                    c.V0 = (uint)m.ReadU16(unchecked(c.S1 + 20u));
                    c.S1 = c.S1 + 28u;
                    c.S6 = c.S6 + 104u;
                    c.S7 = c.S7 + 1u;
                }
                m.WriteU16(unchecked(c.S3 + 68u), (ushort)c.V0);
                Irq.Poll(c, m);
            }
            // Reloads every saved field and releases the 56-byte frame.
            unchecked
            {
                c.RA = m.ReadU32(unchecked(c.SP + 52u));
                c.FP = m.ReadU32(unchecked(c.SP + 48u));
                c.S7 = m.ReadU32(unchecked(c.SP + 44u));
                c.S6 = m.ReadU32(unchecked(c.SP + 40u));
                c.S5 = m.ReadU32(unchecked(c.SP + 36u));
                c.S4 = m.ReadU32(unchecked(c.SP + 32u));
                c.S3 = m.ReadU32(unchecked(c.SP + 28u));
                c.S2 = m.ReadU32(unchecked(c.SP + 24u));
                c.S1 = m.ReadU32(unchecked(c.SP + 20u));
                c.S0 = m.ReadU32(unchecked(c.SP + 16u));
                c.SP = c.SP + 56u;
            }
        }

        /// <summary>
        /// Calls func_80039490 once for each of A1 records laid out 2880 bytes apart from A0,
        /// passing record + 44 and the record index, so record k is paired with region block k. The
        /// count is compared as signed, so an A1 of zero or below makes no calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80039778(CpuContext c, IMemory m)
        {
            c.SP = unchecked(c.SP - 32u);
            m.WriteU32(unchecked(c.SP + 24u), c.S2);
            c.S2 = c.A1;
            m.WriteU32(unchecked(c.SP + 16u), c.S0);
            c.S0 = 0u;
            m.WriteU32(unchecked(c.SP + 20u), c.S1);
            c.S1 = c.A0;
            m.WriteU32(unchecked(c.SP + 28u), c.RA);
            // S0 holds the index and S1 the current record. Both live in saved fields so they keep
            // their values across each call.
            while (true)
            {
                unchecked
                {
                    c.V0 = (uint)((int)c.S0 < (int)c.S2 ? 1 : 0);
                }
                if (c.V0 == 0u)
                {
                    unchecked
                    {
                        c.A0 = c.S1 + 44u;
                    }
                    break;
                }
                unchecked
                {
                    c.A0 = c.S1 + 44u;
                    c.A1 = c.S0;
                    c.RA = unchecked(0x800397ACu);
                }
                Dispatcher.Call(c, m, unchecked(0x80039490u));
                // For example, the call with k = 2 receives A0 + 5760 + 44 in A0 and 2 in A1.
                c.S1 = unchecked(c.S1 + 2880u);
                c.S0 = unchecked(c.S0 + 1u);
                Irq.Poll(c, m);
            }
            unchecked
            {
                c.RA = m.ReadU32(unchecked(c.SP + 28u));
                c.S2 = m.ReadU32(unchecked(c.SP + 24u));
                c.S1 = m.ReadU32(unchecked(c.SP + 20u));
                c.S0 = m.ReadU32(unchecked(c.SP + 16u));
                c.SP = c.SP + 32u;
            }
        }

        /// <summary>
        /// Walks the same record and entry layout as func_80039490: A1 records 2880 bytes apart
        /// from A0, with four entries each. For every entry it calls 0x8003D940 with addresses in
        /// the record and region, then stores the magnitude of region halfword +24 at record + 44 +
        /// 104i + 1178.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800397D0(CpuContext c, IMemory m)
        {
            c.SP = unchecked(c.SP - 80u);
            c.T0 = 0u;
            c.T2 = unchecked(0x1F800000u);
            c.V1 = 4u;
            // Saves every S-field, FP and RA. The record count A1 goes to SP+84 and is reread on
            // each outer pass, since A1 is reused as an argument.
            m.WriteU32(unchecked(c.SP + 72u), c.FP);
            c.FP = c.T0;
            m.WriteU32(unchecked(c.SP + 68u), c.S7);
            c.S7 = c.A0;
            m.WriteU32(unchecked(c.SP + 76u), c.RA);
            m.WriteU32(unchecked(c.SP + 64u), c.S6);
            m.WriteU32(unchecked(c.SP + 60u), c.S5);
            m.WriteU32(unchecked(c.SP + 56u), c.S4);
            m.WriteU32(unchecked(c.SP + 52u), c.S3);
            m.WriteU32(unchecked(c.SP + 48u), c.S2);
            m.WriteU32(unchecked(c.SP + 44u), c.S1);
            m.WriteU32(unchecked(c.SP + 40u), c.S0);
            m.WriteU32(unchecked(c.SP + 84u), c.A1);
            // Outer loop: T0 counts records, FP is the record's 144-byte region offset, V1 is that
            // offset plus 4 (the 0x1F800004 base of func_80039490), and S7 is the record.
            while (true)
            {
                c.T3 = m.ReadU32(unchecked(c.SP + 84u));
                unchecked
                {
                    c.V0 = (uint)((int)c.T0 < (int)c.T3 ? 1 : 0);
                }
                if (c.V0 == 0u)
                {
                    unchecked
                    {
                        c.S6 = c.S7 + 44u;
                    }
                    break;
                }
                // Per-record setup: S5 and S4 track the object entry (104-byte stride from offset
                // 1120), while S3 and S2 track the region entry (28-byte stride).
                unchecked
                {
                    c.S6 = c.S7 + 44u;
                    c.T1 = c.S6;
                    c.S1 = 0u;
                    c.S5 = c.S6;
                    c.S4 = 1120u;
                    c.S3 = c.V1 + c.T2;
                    c.S2 = c.FP;
                }
                while (true)
                {
                    unchecked
                    {
                        c.V0 = (uint)(c.S1 < 4u ? 1 : 0);
                    }
                    if (c.V0 == 0u)
                    {
                        unchecked
                        {
                            c.S0 = c.S2 + c.T2;
                        }
                        break;
                    }
                    unchecked
                    {
                        // The word at SP+16, beside the register arguments, is record + 44 + 1120
                        // + 104i + 70. A2 is region halfword +24, and A3 is the address 0x1F800000
                        // + 144k + 28i + 26.
                        c.S0 = c.S2 + c.T2;
                        c.V0 = c.S6 + c.S4;
                        c.A2 = (uint)(short)m.ReadU16(unchecked(c.S0 + 24u));
                        c.V0 = c.V0 + 70u;
                        m.WriteU32(unchecked(c.SP + 16u), c.V0);
                        // S1>>1 maps entries 0 and 1 to 0 and entries 2 and 3 to 1. The shifts
                        // then form 216 times that value, so the pair base is record + 44 + 404 or
                        // + 620. A0 is that base + 44 and A1 that base + 108. For entry 3: 3>>1 =
                        // 1, then 8-1 = 7, 28, 27, 216, +404 = 620.
                        c.V0 = c.S1 >> 1;
                        c.A1 = c.V0 << 3;
                    }
                    unchecked
                    {
                        c.A1 = c.A1 - c.V0;
                        c.A1 = c.A1 << 2;
                        c.A1 = c.A1 - c.V0;
                        c.A1 = c.A1 << 3;
                        c.A1 = c.A1 + 404u;
                        c.A1 = c.T1 + c.A1;
                        c.A0 = c.A1 + 44u;
                        c.A1 = c.A1 + 108u;
                        c.A3 = c.S3 + 22u;
                        // V1, T0, T1 and T2 carry outer-loop state. They are stored at SP+24..36
                        // and reloaded right after the call, so the outer loop resumes with the
                        // values it had before.
                        m.WriteU32(unchecked(c.SP + 24u), c.V1);
                        m.WriteU32(unchecked(c.SP + 28u), c.T0);
                        m.WriteU32(unchecked(c.SP + 32u), c.T1);
                        m.WriteU32(unchecked(c.SP + 36u), c.T2);
                        c.RA = unchecked(0x8003989Cu);
                    }
                    Dispatcher.Call(c, m, unchecked(0x8003D940u));
                    unchecked
                    {
                        c.V0 = (uint)(short)m.ReadU16(unchecked(c.S0 + 24u));
                        c.V1 = m.ReadU32(unchecked(c.SP + 24u));
                        c.T0 = m.ReadU32(unchecked(c.SP + 28u));
                        c.T1 = m.ReadU32(unchecked(c.SP + 32u));
                        c.T2 = m.ReadU32(unchecked(c.SP + 36u));
                        // Negative halfwords are negated; for example, -300 becomes 300. A
                        // halfword of -32768 becomes 32768, which is stored back as 0x8000.
                        if ((int)c.V0 < 0)
                        {
                            c.V0 = 0u - c.V0;
                        }
                    }
                    m.WriteU16(unchecked(c.S5 + 1178u), (ushort)c.V0);
                    unchecked
                    {
                        c.S5 = c.S5 + 104u;
                        c.S4 = c.S4 + 104u;
                        c.S3 = c.S3 + 28u;
                        c.S2 = c.S2 + 28u;
                        c.S1 = c.S1 + 1u;
                    }
                    Irq.Poll(c, m);
                }
                unchecked
                {
                    // Next record: the region offsets step 144 bytes and the record address steps
                    // 2880 bytes.
                    c.V1 = c.V1 + 144u;
                    c.FP = c.FP + 144u;
                    c.S7 = c.S7 + 2880u;
                    c.T0 = c.T0 + 1u;
                }
                Irq.Poll(c, m);
            }
            unchecked
            {
                c.RA = m.ReadU32(unchecked(c.SP + 76u));
                c.FP = m.ReadU32(unchecked(c.SP + 72u));
                c.S7 = m.ReadU32(unchecked(c.SP + 68u));
                c.S6 = m.ReadU32(unchecked(c.SP + 64u));
                c.S5 = m.ReadU32(unchecked(c.SP + 60u));
                c.S4 = m.ReadU32(unchecked(c.SP + 56u));
                c.S3 = m.ReadU32(unchecked(c.SP + 52u));
                c.S2 = m.ReadU32(unchecked(c.SP + 48u));
                c.S1 = m.ReadU32(unchecked(c.SP + 44u));
                c.S0 = m.ReadU32(unchecked(c.SP + 40u));
                c.SP = c.SP + 80u;
            }
        }

        /// <summary>
        /// Calls 0x800449C8 with the structure in A0 unchanged and A1 turned into the address
        /// 0x1F800364 + 4*A1, then records the result. A result of -1 changes nothing. Any other
        /// result goes into byte +1560, and byte +1561, only if already nonzero, becomes 2 or 3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003991C(CpuContext c, IMemory m)
        {
            c.SP = unchecked(c.SP - 24u);
            m.WriteU32(unchecked(c.SP + 16u), c.S0);
            c.S0 = c.A0;
            c.V0 = unchecked(0x1F800000u);
            unchecked
            {
                c.V0 = (uint)(c.V0 | 868u);
                // 0x1F800000 | 868 is 0x1F800364, so A1 = 5 gives 0x1F800378.
                c.A1 = c.A1 << 2;
                m.WriteU32(unchecked(c.SP + 20u), c.RA);
                c.A1 = c.A1 + c.V0;
                c.RA = unchecked(0x80039940u);
            }
            Dispatcher.Call(c, m, unchecked(0x800449C8u));
            c.V1 = c.V0;
            unchecked
            {
                c.V0 = 0u - 1u;
            }
            // The comparison with 0 - 1 rejects only a 0xFFFFFFFF result; other negative values
            // still pass.
            if (c.V1 != c.V0)
            {
                c.V0 = (uint)m.ReadU8(unchecked(c.S0 + 1561u));
                // Byte +1561 is left unchanged when it is zero. Otherwise it becomes 2 for a zero
                // result, 3 for a nonzero result when the old +1560 byte is nonzero, and 2 for a
                // nonzero result when the old byte is zero.
                if (c.V0 != 0u)
                {
                    if (c.V1 == 0u)
                    {
                        c.V0 = 2u;
                    }
                    else
                    {
                        c.V0 = 2u;
                        // The old +1560 byte must be read here, before the store after this block
                        // replaces it with the new result.
                        c.V0 = (uint)m.ReadU8(unchecked(c.S0 + 1560u));
                        if (c.V0 != 0u)
                        {
                            c.V0 = 3u;
                        }
                        else
                        {
                            c.V0 = 3u;
                            c.V0 = 2u;
                        }
                    }
                    m.WriteU8(unchecked(c.S0 + 1561u), (byte)c.V0);
                }
                // Only the low byte of the result is kept; for example, 0x102 is stored as 2.
                m.WriteU8(unchecked(c.S0 + 1560u), (byte)c.V1);
            }
            unchecked
            {
                c.RA = m.ReadU32(unchecked(c.SP + 20u));
                c.S0 = m.ReadU32(unchecked(c.SP + 16u));
                c.SP = c.SP + 24u;
            }
        }

        /// <summary>
        /// Reads the word at A0 + 1572, calls 0x80075BF4 with it and 60, and stores the low 16 bits
        /// of V0 at A0 + 1708. The structure pointer is held in S0 across the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_ovr1_fxpoint_multi12_caller0(CpuContext c, IMemory m)
        {
            c.SP = unchecked(c.SP - 24u);
            m.WriteU32(unchecked(c.SP + 16u), c.S0);
            c.S0 = c.A0;
            m.WriteU32(unchecked(c.SP + 20u), c.RA);
            c.A0 = m.ReadU32(unchecked(c.S0 + 1572u));
            c.A1 = 60u;
            unchecked
            {
                c.RA = unchecked(0x800399B0u);
            }
            Dispatcher.Call(c, m, unchecked(0x80075BF4u));
            m.WriteU16(unchecked(c.S0 + 1708u), (ushort)c.V0);
            unchecked
            {
                c.RA = m.ReadU32(unchecked(c.SP + 20u));
                c.S0 = m.ReadU32(unchecked(c.SP + 16u));
                c.SP = c.SP + 24u;
            }
        }

        /// <summary>
        /// Chooses a new value for byte +1560 of the structure at A0. The inputs are the signed
        /// byte at 0x1F800364 + 4*A1 (the same slot func_8003991C passes to 0x800449C8), the word
        /// at +1700, the halfword at +1800 and the current +1560. A2 starts at -1, meaning no
        /// store. It becomes 1 only when +1560 is 0, and 0 only when +1560 is nonzero, so any store
        /// flips whether the byte is zero. The method makes no calls, so it needs no frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800399C4(CpuContext c, IMemory m)
        {
            c.V0 = unchecked(0x1F800000u);
            unchecked
            {
                c.A1 = c.A1 << 2;
                c.A1 = c.A1 + c.V0;
                c.V0 = (uint)(sbyte)m.ReadU8(unchecked(c.A1 + 868u));
            }
            c.V1 = (uint)m.ReadU8(unchecked(c.A0 + 1560u));
            // A nonzero table byte goes straight to the clearing test below: if +1560 is nonzero,
            // A2 becomes 0; otherwise nothing is stored.
            if (c.V0 != 0u)
            {
                c.A2 = unchecked(0u - 1u);
            }
            else
            {
                c.A2 = unchecked(0u - 1u);
                unchecked
                {
                    // With a zero table byte, the word at +1700 is compared as signed against 1139
                    // and -1138. A word of 1139 or more, or a nonzero +1800 halfword, leads to the
                    // setting test. A zero halfword with the word below -1138 leads to the
                    // clearing test. A zero halfword with the word in [-1138, 1138] leaves A2 at
                    // -1.
                    c.A1 = m.ReadU32(unchecked(c.A0 + 1700u));
                    c.V0 = (uint)((int)c.A1 < 1139 ? 1 : 0);
                }
                if (c.V0 != 0u)
                {
                    c.V0 = (uint)(short)m.ReadU16(unchecked(c.A0 + 1800u));
                    unchecked
                    {
                        if (c.V0 == 0u)
                        {
                            c.V0 = (uint)((int)c.A1 < -1138 ? 1 : 0);
                            goto label_0C8;
                        }
                        c.V0 = (uint)((int)c.A1 < -1138 ? 1 : 0);
                    }
                }
                // Setting test: a nonzero +1560 keeps A2 at -1, and a zero one sets A2 to 1.
                if (c.V1 != 0u)
                {
                    c.V0 = unchecked(0u - 1u);
                    goto label_100;
                }
                else
                {
                    c.V0 = unchecked(0u - 1u);
                    c.A2 = 1u;
                    goto label_100;
                }
            label_0C8:
                if (c.V0 == 0u)
                {
                    c.V0 = unchecked(0u - 1u);
                    goto label_100;
                }
                else
                {
                    c.V0 = unchecked(0u - 1u);
                }
            }
            if (c.V1 == 0u)
            {
                c.V0 = unchecked(0u - 1u);
            }
            else
            {
                c.V0 = unchecked(0u - 1u);
                c.A2 = 0u;
            }
        // An A2 of -1 stores nothing. Otherwise A2 goes to +1560, and when byte +882 of the
        // structure equals 2, +1561 is also set to 2.
        label_100:
            if (c.A2 == c.V0)
            {
                c.V0 = 2u;
            }
            else
            {
                c.V0 = 2u;
                c.V1 = (uint)m.ReadU8(unchecked(c.A0 + 882u));
                if (c.V1 != c.V0)
                {
                    m.WriteU8(unchecked(c.A0 + 1560u), (byte)c.A2);
                }
                else
                {
                    m.WriteU8(unchecked(c.A0 + 1560u), (byte)c.A2);
                    m.WriteU8(unchecked(c.A0 + 1561u), (byte)c.V1);
                }
            }
        }
    }
}
