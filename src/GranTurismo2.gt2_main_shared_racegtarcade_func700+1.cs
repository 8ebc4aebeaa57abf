/*
 * Both methods run vertex data through the Gte unit, fill fixed-size records at an output cursor,
 * and link each accepted record into a table of slots picked from a depth value.
 * gt2_main_shared_racegtarcade_func700 walks a list of counted strips and emits 24-byte records.
 * gt2_main_shared_racegtarcade_func70 copies a 104-byte block into the fixed area at 528482304,
 * runs several dispatched calls on it, then emits a pair of 40-byte records. Both read their base
 * structure the same way: cursor word at +104, table base at +100, shift at +152, signed byte at
 * +920. Each writes the advanced cursor back to +104 so later calls continue after its records.
 */
using System.Net.Http;
using System.Numerics;
using System.Text.Json;
using System.Text.Json.Serialization;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
using Recompiled;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// A0 is the base structure and A1 points at a list of strips, each a count word followed
        /// by vertex data, ended by a zero count; each inner step writes a 24-byte record at the
        /// cursor and keeps it only if its Gte flags stay non-negative.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_racegtarcade_func700(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 32u;
            m.WriteU32(c.SP + 20u, c.S5);
            c.S5 = c.A0;
            c.T2 = c.A1;
            m.WriteU32(c.SP + 28u, c.S7);
            m.WriteU32(c.SP + 24u, c.S6);
            m.WriteU32(c.SP + 16u, c.S4);
            m.WriteU32(c.SP + 12u, c.S3);
            m.WriteU32(c.SP + 8u, c.S2);
            m.WriteU32(c.SP + 4u, c.S1);
            m.WriteU32(c.SP, c.S0);
            // The inner loop exits only when T2 lands exactly on S0, so this count is taken as at
            // least one.
            c.A2 = m.ReadU32(c.T2);
            c.T2 = c.T2 + 4u;
            // T3 is the output cursor; it is stored back to +104 after every strip.
            c.T3 = m.ReadU32(c.S5 + 104u);
            // S7 is the left shift applied to the depth value before 13 bits are dropped from it.
            c.S7 = (uint)m.ReadU16(c.S5 + 152u);
            c.V0 = m.ReadU32(c.S5 + 100u);
            // S1 is the sign-extended byte at +920; its sign picks how T1 is combined below, and
            // it is XORed into T1 between steps.
            c.S1 = (uint)(sbyte)m.ReadU8(c.S5 + 920u);
            // S6 is the table base plus 4; a slot address is this plus four times the clamped
            // depth index.
            c.S6 = c.V0 + 4u;
            while (true)
            {
                c.A1 = m.ReadU32(c.T2);
                c.T4 = m.ReadU32(c.T2 + 4u);
                // The strip's first two vertices are run before the inner loop, so its first
                // stores find results already in data registers 12 and 14.
                RecompOne.Runtime.Gte.Write(0, c.A1);
                RecompOne.Runtime.Gte.Write(1, c.T4);
                // T9 carries the previous step's data register 13 value into the record's +8 word;
                // it is 0 at the start of a strip.
                c.T9 = 0u;
                RecompOne.Runtime.Gte.Execute(1243086849u);
                c.V1 = c.T4 >> 16;
                c.V0 = m.ReadU32(c.T2 + 8u);
                c.A1 = m.ReadU32(c.T2 + 12u);
                c.T4 = m.ReadU32(c.T2 + 16u);
                c.A0 = RecompOne.Runtime.Gte.ReadControl(31);
                RecompOne.Runtime.Gte.Write(0, c.V0);
                RecompOne.Runtime.Gte.Write(1, c.V1);
                c.T1 = 0u;
                RecompOne.Runtime.Gte.Execute(1243086849u);
                c.T2 = c.T2 + 12u;
                // S0 = T2 + 12 * count is the end address; a count of 5 puts it 60 bytes past T2.
                c.V0 = c.A2 << 1;
                c.V0 = c.V0 + c.A2;
                c.V0 = c.V0 << 2;
                c.S0 = c.T2 + c.V0;
                // S4 masks the record's +4 word, S3 is ORed into it, and S2 = 5 is written to the
                // record's byte at +3.
                c.S4 = m.ReadU32(c.S5 + 944u);
                c.S3 = 671088640u;
                c.S2 = 5u;
                RecompOne.Runtime.Gte.Write(0, c.A1);
                RecompOne.Runtime.Gte.Write(1, c.T4);
                c.V0 = RecompOne.Runtime.Gte.ReadControl(31);
                // T5 starts at all ones so the first record, whose +8 word is still the 0 from T9,
                // is never linked; T6 already holds the flags of the first two vertices.
                c.T5 = 4294967295u;
                c.T6 = c.A0 | c.V0;
                while (true)
                {
                    // The record's +12 and +20 take data registers 12 and 14, +16 takes register
                    // 13, and +8 repeats the previous step's +16 through T9.
                    m.WriteU32(c.T3 + 12u, RecompOne.Runtime.Gte.StoreWord(12));
                    m.WriteU32(c.T3 + 20u, RecompOne.Runtime.Gte.StoreWord(14));
                    c.V0 = RecompOne.Runtime.Gte.Read(13);
                    c.V1 = RecompOne.Runtime.Gte.Read(16);
                    c.A0 = RecompOne.Runtime.Gte.Read(17);
                    c.A1 = RecompOne.Runtime.Gte.Read(18);
                    c.A3 = RecompOne.Runtime.Gte.Read(19);
                    RecompOne.Runtime.Gte.Execute(1243086849u);
                    c.T0 = m.ReadU32(c.T2 + 8u);
                    m.WriteU32(c.T3 + 8u, c.T9);
                    m.WriteU32(c.T3 + 16u, c.V0);
                    c.T9 = c.V0;
                    // A2 is T1's top bit as 0 or 1. When 0, each comparison keeps the smaller
                    // value, when 1 the larger, so V1 ends as the minimum or maximum of data
                    // registers 16 to 19. The shifts of T1 turn it into 0 or 0x00FFFFFF.
                    c.A2 = (uint)((int)(c.T1 >> 31));
                    c.At = (uint)(((int)c.V1 < (int)c.A0) ? 1 : 0);
                    if (c.At != c.A2)
                    {
                        c.T1 = (uint)((int)c.T1 >> 31);
                    }
                    else
                    {
                        c.T1 = (uint)((int)c.T1 >> 31);
                        c.V1 = c.A0;
                    }

                    c.At = (uint)(((int)c.V1 < (int)c.A1) ? 1 : 0);
                    if (c.At != c.A2)
                    {
                        c.T1 = c.T1 >> 8;
                    }
                    else
                    {
                        c.T1 = c.T1 >> 8;
                        c.V1 = c.A1;
                    }

                    c.T7 = RecompOne.Runtime.Gte.ReadControl(31);
                    RecompOne.Runtime.Gte.Execute(1262485510u);
                    c.T8 = m.ReadU32(c.T2 + 12u);
                    // The +4 word is S3 alone when T1 was non-negative, or S3 ORed with the low 24
                    // bits of S4 when its top bit was set.
                    c.T1 = c.T1 & c.S4;
                    c.T1 = c.T1 | c.S3;
                    c.V0 = c.T4 >> 16;
                    RecompOne.Runtime.Gte.Write(0, c.T0);
                    RecompOne.Runtime.Gte.Write(1, c.V0);
                    // Data register 24 from the previous execute is kept in T0 for the test that
                    // sets T1.
                    c.T0 = RecompOne.Runtime.Gte.Read(24);
                    RecompOne.Runtime.Gte.Execute(1243086849u);
                    c.T4 = m.ReadU32(c.T2 + 16u);
                    c.At = (uint)(((int)c.V1 < (int)c.A3) ? 1 : 0);
                    if (c.At != c.A2)
                    {
                        c.V1 = c.V1;
                    }
                    else
                    {
                        c.V1 = c.V1;
                        c.V1 = c.A3;
                    }

                    // Shift the chosen depth by S7, drop 13 bits, then multiply by 4, or use 16380
                    // (4095 * 4) for 4096 and above. With S7 = 2 and depth 8192: 32768 >> 13 = 4,
                    // offset 16. Negative results are not raised to zero.
                    c.V1 = (uint)((c.V1 << ((int)c.S7 & 31)) & 0xFFFFFFFF);
                    c.V1 = (uint)((int)c.V1 >> 13);
                    c.At = (uint)(((int)c.V1 < 4096) ? 1 : 0);
                    if (c.At != 0u)
                    {
                        c.V1 = c.V1 << 2;
                    }
                    else
                    {
                        c.V1 = c.V1 << 2;
                        c.V1 = 16380u;
                    }

                    c.V1 = c.V1 + c.S6;
                    // A0 takes the slot's current contents so they can be chained behind the new
                    // record.
                    c.A0 = m.ReadWordLeft(c.A0, c.V1 + 2u);
                    m.WriteU32(c.T3 + 4u, c.T1);
                    m.WriteU8(c.T3 + 3u, (byte)c.S2);
                    c.A1 = RecompOne.Runtime.Gte.ReadControl(31);
                    RecompOne.Runtime.Gte.Execute(1262485510u);
                    // A negative T5 drops the record: T3 stays and the next step overwrites it.
                    // Otherwise the old slot contents go into the record, the record address
                    // shifted left by 8 goes into the slot, and the cursor moves 24 bytes.
                    if ((int)c.T5 < 0)
                    {
                        c.T2 = c.T2 + 12u;
                    }
                    else
                    {
                        c.T2 = c.T2 + 12u;
                        c.V0 = c.T3 << 8;
                        m.WriteWordLeft(c.T3 + 2u, c.A0);
                        m.WriteWordLeft(c.V1 + 2u, c.V0);
                        c.T3 = c.T3 + 24u;
                    }

                    // T5 becomes the previous step's two flag samples ORed with this step's two,
                    // so each test covers four samples.
                    c.T5 = c.T6;
                    c.T6 = c.T7 | c.A1;
                    c.T5 = c.T5 | c.T6;
                    RecompOne.Runtime.Gte.Write(0, c.T8);
                    RecompOne.Runtime.Gte.Write(1, c.T4);
                    c.V0 = RecompOne.Runtime.Gte.Read(24);
                    // T1 is ~previous AND current data register 24 when S1 is non-negative,
                    // ~previous OR current when it is negative; its top bit then picks minimum or
                    // maximum depth for the next step.
                    c.T0 = ~(c.T0 | 0u);
                    if ((int)c.S1 >= 0)
                    {
                        c.T1 = c.T0 & c.V0;
                    }
                    else
                    {
                        c.T1 = c.T0 & c.V0;
                        c.T1 = c.T0 | c.V0;
                    }

                    if (c.T2 == c.S0)
                    {
                        break;
                    }

                    // When S1 is -1 this inverts T1, flipping the test; when S1 is 0 T1 is
                    // unchanged.
                    c.T1 = c.T1 ^ c.S1;
                    // Pending interrupts are polled once per step.
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                }

                c.T1 = c.T1 ^ c.S1;
                // With T2 equal to S0, the next strip's count sits at T2 - 12 and its vertex data
                // at T2 - 8.
                c.A2 = m.ReadU32(c.T2 - 12u);
                c.T2 = c.T2 - 8u;
                if (c.A2 == 0u)
                {
                    break;
                }

                // The cursor is saved after every strip, not only at the end.
                m.WriteU32(c.S5 + 104u, c.T3);
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }

            m.WriteU32(c.S5 + 104u, c.T3);
            c.S7 = m.ReadU32(c.SP + 28u);
            c.S6 = m.ReadU32(c.SP + 24u);
            c.S5 = m.ReadU32(c.SP + 20u);
            c.S4 = m.ReadU32(c.SP + 16u);
            c.S3 = m.ReadU32(c.SP + 12u);
            c.S2 = m.ReadU32(c.SP + 8u);
            c.S1 = m.ReadU32(c.SP + 4u);
            c.S0 = m.ReadU32(c.SP);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// A0 + 8 holds a 104-byte block, A2 points at signed halfwords, A3 is a structure of
        /// record templates, and the words at SP + 72 and SP + 76 (16 and 20 above the caller's
        /// stack pointer) pick the variant.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_racegtarcade_func70(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 56u;
            m.WriteU32(c.SP + 40u, c.S6);
            c.S6 = c.A0;
            m.WriteU32(c.SP + 44u, c.S7);
            c.S7 = c.A1;
            m.WriteU32(c.SP + 24u, c.S2);
            c.S2 = c.A2;
            m.WriteU32(c.SP + 36u, c.S5);
            m.WriteU32(c.SP + 20u, c.S1);
            c.S1 = 528482304u;
            m.WriteU32(c.SP + 48u, c.RA);
            m.WriteU32(c.SP + 32u, c.S4);
            m.WriteU32(c.SP + 28u, c.S3);
            m.WriteU32(c.SP + 16u, c.S0);
            c.V1 = m.ReadU32(c.S1 + 104u);
            c.V0 = m.ReadU32(c.S1 + 108u);
            c.A0 = m.ReadU32(c.SP + 72u);
            // Unsigned compare: when the word at +108 is below the cursor at +104, the whole body
            // is skipped and only registers are restored.
            c.V0 = (uint)((c.V0 < c.V1) ? 1 : 0);
            c.V1 = m.ReadU32(c.SP + 76u);
            if (c.V0 != 0u)
            {
                c.S5 = c.A3;
            }
            else
            {
                c.S5 = c.A3;
                // S0 is bit 1 of the second stack word and S4 bit 0. S3 is S5 + 112 + 520 * S0, or
                // 1152 + 280 * S0 when the first stack word is 1, or 1712 + 220 * S0 when it is 2;
                // S0 = 1 with a first word of 2 gives S5 + 1932.
                c.V0 = (uint)((int)c.V1 >> 1);
                c.S0 = c.V0 & 1u;
                c.V0 = c.S0 << 6;
                c.V0 = c.V0 + c.S0;
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + 112u;
                c.S3 = c.S5 + c.V0;
                c.V0 = 1u;
                if (c.A0 != c.V0)
                {
                    c.S4 = c.V1 & 1u;
                }
                else
                {
                    c.S4 = c.V1 & 1u;
                    c.V0 = c.S0 << 3;
                    c.V0 = c.V0 + c.S0;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 - c.S0;
                    c.V0 = c.V0 << 3;
                    c.V0 = c.V0 + 1152u;
                    c.S3 = c.S5 + c.V0;
                }

                c.V0 = 2u;
                if (c.A0 != c.V0)
                {
                    c.V0 = c.S0 << 3;
                }
                else
                {
                    c.V0 = c.S0 << 3;
                    c.V0 = c.V0 - c.S0;
                    c.V0 = c.V0 << 3;
                    c.V0 = c.V0 - c.S0;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + 1712u;
                    c.S3 = c.S5 + c.V0;
                }

                // The signed halves at S2 + 8, + 10 and + 12 go to the call with A0 = S1 + 156;
                // when S4 is set, 2048 is added to the first.
                c.A1 = (uint)(short)m.ReadU16(c.S2 + 8u);
                if (c.S4 != 0u)
                {
                    c.A1 = c.A1 + 2048u;
                }

                c.A0 = 528482304u;
                c.A2 = (uint)(short)m.ReadU16(c.S2 + 10u);
                c.A3 = (uint)(short)m.ReadU16(c.S2 + 12u);
                c.A0 = c.A0 | 156u;
                c.RA = 2147906000u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147987340u);
                // The signed halves at S2, S2 + 2 and S2 + 4 are scaled by 16 into words at S1 +
                // 176, + 180 and + 184; -3 becomes -48.
                c.V0 = (uint)(short)m.ReadU16(c.S2);
                c.A1 = 528482304u;
                c.V0 = c.V0 << 4;
                m.WriteU32(c.S1 + 176u, c.V0);
                c.V0 = (uint)(short)m.ReadU16(c.S2 + 2u);
                c.V1 = c.S6 + 8u;
                c.V0 = c.V0 << 4;
                m.WriteU32(c.S1 + 180u, c.V0);
                c.V0 = (uint)(short)m.ReadU16(c.S2 + 4u);
                c.A0 = c.S6 + 104u;
                c.V0 = c.V0 << 4;
                m.WriteU32(c.S1 + 184u, c.V0);
                // Six 16-byte passes copy until V1 reaches S6 + 104, then 8 more bytes follow,
                // filling S1 up to S1 + 103, just below the cursor word at + 104.
                while (true)
                {
                    c.T4 = m.ReadU32(c.V1);
                    c.T5 = m.ReadU32(c.V1 + 4u);
                    c.T6 = m.ReadU32(c.V1 + 8u);
                    c.T7 = m.ReadU32(c.V1 + 12u);
                    m.WriteU32(c.A1, c.T4);
                    m.WriteU32(c.A1 + 4u, c.T5);
                    m.WriteU32(c.A1 + 8u, c.T6);
                    m.WriteU32(c.A1 + 12u, c.T7);
                    c.V1 = c.V1 + 16u;
                    if (c.V1 == c.A0)
                    {
                        break;
                    }

                    c.A1 = c.A1 + 16u;
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                }

                c.A1 = c.A1 + 16u;
                c.T4 = m.ReadU32(c.V1);
                c.T5 = m.ReadU32(c.V1 + 4u);
                m.WriteU32(c.A1, c.T4);
                m.WriteU32(c.A1 + 4u, c.T5);
                // Both calls take S1 first, then S7, then S1 + 156, the area passed to the earlier
                // call.
                c.A0 = c.S1;
                c.A1 = c.S7;
                c.RA = 2147906120u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147987464u);
                c.A0 = c.S1;
                c.A1 = c.S1 | 156u;
                c.RA = 2147906132u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147987464u);
                // When S4 is set the halfwords at S1 + 4, + 10 and + 16 are negated.
                if (c.S4 == 0u)
                {
                    c.A0 = c.S1;
                }
                else
                {
                    c.A0 = c.S1;
                    c.V0 = (uint)m.ReadU16(c.S1 + 4u);
                    c.V1 = (uint)m.ReadU16(c.S1 + 16u);
                    c.V0 = (uint)(0 - c.V0);
                    m.WriteU16(c.S1 + 4u, (ushort)c.V0);
                    c.V0 = (uint)m.ReadU16(c.S1 + 10u);
                    c.V1 = (uint)(0 - c.V1);
                    m.WriteU16(c.S1 + 16u, (ushort)c.V1);
                    c.V0 = (uint)(0 - c.V0);
                    m.WriteU16(c.S1 + 10u, (ushort)c.V0);
                }

                c.A1 = 4096u;
                c.A2 = 16u;
                c.A3 = 12u;
                c.RA = 2147906192u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147989664u);
                // The byte at +920 is kept in S2; with S4 set it is replaced for the next call by
                // 0 if nonzero or 0xFF if zero, and the original is restored right after the call
                // on both paths.
                c.V0 = (uint)m.ReadU8(c.S1 + 920u);
                c.V0 = (uint)((c.V0 << 24) & 0xFFFFFFFF);
                if (c.S4 == 0u)
                {
                    c.S2 = (uint)((int)c.V0 >> 24);
                }
                else
                {
                    c.S2 = (uint)((int)c.V0 >> 24);
                    if (c.S2 != 0u)
                    {
                        c.V0 = 4294967295u;
                        m.WriteU8(c.S1 + 920u, 0);
                    }
                    else
                    {
                        c.V0 = 4294967295u;
                        m.WriteU8(c.S1 + 920u, (byte)c.V0);
                    }
                }

                c.A0 = c.S1;
                c.A1 = c.S3;
                c.RA = 2147906244u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147905272u);
                if (c.S0 == 0u)
                {
                    m.WriteU8(c.S1 + 920u, (byte)c.S2);
                    // A2 picks the 16 bytes at S5 + 72 or S5 + 92, and V0 is the halfword at S5 +
                    // 68 + 2 * S0; three words go to Gte with V0, then the fourth word and 0
                    // replace the first two for a second run.
                    c.A2 = c.S5 + 72u;
                }
                else
                {
                    m.WriteU8(c.S1 + 920u, (byte)c.S2);
                    c.A2 = c.S5 + 92u;
                }

                c.V0 = c.S0 << 1;
                c.V0 = c.S5 + c.V0;
                c.T3 = m.ReadU32(c.S1 + 104u);
                c.V0 = (uint)m.ReadU16(c.V0 + 68u);
                c.V1 = m.ReadU32(c.A2);
                c.A0 = m.ReadU32(c.A2 + 4u);
                c.A1 = m.ReadU32(c.A2 + 8u);
                c.T2 = m.ReadU32(c.A2 + 12u);
                RecompOne.Runtime.Gte.Write(1, c.V0);
                RecompOne.Runtime.Gte.Write(3, c.V0);
                RecompOne.Runtime.Gte.Write(5, c.V0);
                RecompOne.Runtime.Gte.Write(0, c.V1);
                RecompOne.Runtime.Gte.Write(2, c.A0);
                RecompOne.Runtime.Gte.Write(4, c.A1);
                RecompOne.Runtime.Gte.Execute(1244135472u);
                // Both 40-byte records get header A0, +4 word T1 and halfwords 47, 5911 and 12032
                // at +12, +28 and +36; the sum of the words at S5 + 64 and S1 + 924 is split, high
                // half at +14, low at +22. +20 of the first is 0, +20 of the second (T3 + 60) is
                // 12079.
                c.T1 = 746586112u;
                c.T1 = c.T1 | 32896u;
                c.A3 = 47u;
                c.T0 = 5911u;
                c.A2 = 12032u;
                c.V0 = m.ReadU32(c.S5 + 64u);
                c.V1 = m.ReadU32(c.S1 + 924u);
                c.A0 = 150994944u;
                m.WriteU32(c.T3 + 4u, c.T1);
                m.WriteU16(c.T3 + 12u, (ushort)c.A3);
                m.WriteU16(c.T3 + 20u, 0);
                m.WriteU16(c.T3 + 28u, (ushort)c.T0);
                m.WriteU16(c.T3 + 36u, (ushort)c.A2);
                c.V0 = c.V0 + c.V1;
                c.A1 = c.V0 >> 16;
                m.WriteU32(c.T3, c.A0);
                m.WriteU16(c.T3 + 14u, (ushort)c.A1);
                m.WriteU16(c.T3 + 22u, (ushort)c.V0);
                // First-run results 12, 13, 13, 14 go to +16, +8, +48, +56, and second-run results
                // 12, 12, 13, 13 to +32, +72, +24, +64.
                c.V1 = RecompOne.Runtime.Gte.ReadControl(31);
                m.WriteU32(c.T3 + 16u, RecompOne.Runtime.Gte.StoreWord(12));
                m.WriteU32(c.T3 + 8u, RecompOne.Runtime.Gte.StoreWord(13));
                m.WriteU32(c.T3 + 48u, RecompOne.Runtime.Gte.StoreWord(13));
                m.WriteU32(c.T3 + 56u, RecompOne.Runtime.Gte.StoreWord(14));
                RecompOne.Runtime.Gte.Write(0, c.T2);
                c.T4 = 0u;
                RecompOne.Runtime.Gte.Write(2, c.T4);
                RecompOne.Runtime.Gte.Execute(1244135472u);
                c.T2 = (uint)m.ReadU16(c.S1 + 152u);
                m.WriteU16(c.T3 + 62u, (ushort)c.V0);
                c.V0 = 12079u;
                m.WriteU32(c.T3 + 40u, c.A0);
                m.WriteU32(c.T3 + 44u, c.T1);
                m.WriteU16(c.T3 + 54u, (ushort)c.A1);
                m.WriteU16(c.T3 + 52u, (ushort)c.A3);
                m.WriteU16(c.T3 + 60u, (ushort)c.V0);
                m.WriteU16(c.T3 + 68u, (ushort)c.T0);
                m.WriteU16(c.T3 + 76u, (ushort)c.A2);
                m.WriteU32(c.T3 + 32u, RecompOne.Runtime.Gte.StoreWord(12));
                m.WriteU32(c.T3 + 72u, RecompOne.Runtime.Gte.StoreWord(12));
                m.WriteU32(c.T3 + 24u, RecompOne.Runtime.Gte.StoreWord(13));
                m.WriteU32(c.T3 + 64u, RecompOne.Runtime.Gte.StoreWord(13));
                c.V0 = RecompOne.Runtime.Gte.ReadControl(31);
                c.A0 = RecompOne.Runtime.Gte.Read(18);
                c.V1 = c.V1 | c.V0;
                // A negative OR of both flag samples skips linking and leaves the cursor, so both
                // records are dropped.
                if ((int)c.V1 < 0)
                {
                    // Data register 18 is shifted by the halfword at S1 + 152, reduced by 13 bits
                    // and clamped to 4095; with shift 0, a value of 40960 gives index 5, slot at
                    // the table base + 20.
                    c.A0 = (uint)((c.A0 << ((int)c.T2 & 31)) & 0xFFFFFFFF);
                }
                else
                {
                    c.A0 = (uint)((c.A0 << ((int)c.T2 & 31)) & 0xFFFFFFFF);
                    c.A0 = (uint)((int)c.A0 >> 13);
                    c.V0 = (uint)(((int)c.A0 < 4096) ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        c.A0 = 4095u;
                    }

                    c.V1 = m.ReadU32(c.S1 + 100u);
                    c.V0 = c.A0 << 2;
                    c.V1 = c.V1 + c.V0;
                    c.V0 = c.T3 << 8;
                    // The slot is read again before the second push, so it ends pointing at T3 +
                    // 40, which points at T3, which holds the old slot value.
                    c.A0 = m.ReadWordLeft(c.A0, c.V1 - 2u);
                    m.WriteWordLeft(c.V1 - 2u, c.V0);
                    m.WriteWordLeft(c.T3 + 2u, c.A0);
                    c.V0 = c.T3 + 40u;
                    c.V0 = c.V0 << 8;
                    c.A0 = m.ReadWordLeft(c.A0, c.V1 - 2u);
                    m.WriteWordLeft(c.V1 - 2u, c.V0);
                    m.WriteWordLeft(c.T3 + 42u, c.A0);
                    c.V0 = c.T3 + 80u;
                    // The cursor advances 80 bytes, the size of both records.
                    m.WriteU32(c.S1 + 104u, c.V0);
                }
            }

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
    }
}
