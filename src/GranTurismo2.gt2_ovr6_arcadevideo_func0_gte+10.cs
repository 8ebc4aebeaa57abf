/*
 * Routines that run on an emulated register set (CpuContext) and memory (IMemory). Each saves the
 * callee-saved registers it uses into a stack frame in memory, reaches other routines through
 * Dispatcher.Call with RA preset to the return address, returns results in V0, and calls Irq.Poll
 * on loop back edges so interrupts are serviced during long loops. gt2_ovr6_arcadevideo_func0_gte
 * expands a packed variable-length bit stream into 16-bit words. The task routines share one
 * object laid out by field offset: gt2_ovr6_task07100_caller0 fills its table pointer at 0, count
 * byte 30 and entry table at 332, and gt2_ovr6_large_task0 resets its counters and configures the
 * sub-object at +232. gt2_ovr6_task7 and gt2_ovr6_task5 then walk that entry table, using separate
 * indices at word 324 and byte 29.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Decodes the header-led stream at A0 into the output at A1. Header halfwords 0 and 2 are
        /// copied through. Halfwords 4 and 6 are each rounded up to a multiple of 16 and divided by
        /// 16, and their product n sets the work: 6n groups, each a 16-bit lead word followed by
        /// decoded codes. Halfword 8 is the byte offset from A0+10 to the bit stream. The output is
        /// padded to 4 + 4*halfword0 bytes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_ovr6_arcadevideo_func0_gte(CpuContext c, IMemory m)
        {
            // RA, FP and S0–S2 are saved here and reloaded from these same slots at the end.
            c.SP = c.SP - 40u;
            m.WriteU32(c.SP + 32u, c.RA);
            m.WriteU32(c.SP + 28u, c.FP);
            m.WriteU32(c.SP + 24u, c.S2);
            m.WriteU32(c.SP + 20u, c.S1);
            m.WriteU32(c.SP + 16u, c.S0);

            // S2 keeps the output base, which is needed again for the final padding bound.
            c.V0 = (uint)m.ReadU16(c.A0);
            c.S2 = c.A1;
            m.WriteU16(c.S2, (ushort)c.V0);
            c.V0 = (uint)m.ReadU16(c.A0 + 2u);
            m.WriteU16(c.S2 + 2u, (ushort)c.V0);
            c.V1 = (uint)m.ReadU16(c.A0 + 4u);
            c.V0 = (uint)m.ReadU16(c.A0 + 6u);
            // (x + 15) >> 4 counts 16-unit tiles, rounding up: 17 gives 2, 16 gives 1 and 0 gives
            // 0. The inputs are 16-bit, so the arithmetic shift sees only non-negative values.
            c.V1 = c.V1 + 15u;
            c.V1 = (uint)((int)c.V1 >> 4);
            c.V0 = c.V0 + 15u;
            c.V0 = (uint)((int)c.V0 >> 4);

            { var _mflo_a = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)_mflo_a; c.HI = (uint)(_mflo_a >> 32); }

            // FP snapshots SP before the variable-size allocation below, so the epilogue can drop
            // that space in one step.
            c.FP = c.SP;
            // S0 becomes the bit-stream pointer: A0+10 plus the offset in halfword 8. A1 keeps
            // A0+10 as the source for the call below.
            c.S0 = c.A0 + 10u;
            c.V0 = (uint)m.ReadU16(c.A0 + 8u);
            c.A1 = c.S0;
            c.S0 = c.S0 + c.V0;
            // From n in LO: A2 = 3n, S1 = 6n (the group count and the size of each half of the
            // unpacked buffer), and then A2 = 12n bytes. Example: n = 20 gives S1 = 120 and A2 =
            // 240.
            c.V1 = c.LO;
            c.A2 = c.V1 << 1;
            c.A2 = c.A2 + c.V1;
            c.S1 = c.A2 << 1;
            c.A2 = c.A2 << 2;
            // Rounds 12n up to a multiple of 8 before lowering SP, which keeps the stack 8-byte
            // aligned; 12n = 36 reserves 40. The buffer starts at SP+16.
            c.V0 = c.A2 + 7u;
            c.V0 = c.V0 >> 3;
            c.V0 = c.V0 << 3;
            c.SP = c.SP - c.V0;
            c.A0 = c.SP + 16u;

            // Called with A0 = the stack buffer, A1 = header+10 and A2 = 12n. Its V0 result is
            // used as the base of the 12n unpacked bytes.
            c.RA = 2147552076u;
            Dispatcher.Call(c, m, 2148023564u);

            // Primes the 32-bit bit buffer A0 with the first two stream halfwords, the first one
            // shifted into the top 16 bits. A1 = 16 counts how many bits can be consumed before
            // another halfword must be merged in.
            c.V1 = (uint)m.ReadU16(c.S0);
            c.A0 = (uint)m.ReadU16(c.S0 + 2u);
            c.S0 = c.S0 + 4u;
            c.A1 = 16u;
            // T1 walks the first 6n unpacked bytes and T3 the second 6n. Output writes start at A3
            // = output+4, after the two copied halfwords.
            c.T1 = c.V0;
            c.T3 = c.T1 + c.S1;
            c.A3 = c.S2 + 4u;
            // Loop constants: T9 = -1 ends the group countdown, T8 is the word written to close
            // each group and to pad, and T2 = 16 is the refill width. T7, T6 and T5 hold 6, 5 and
            // 23 for the comparisons below, and T4 is the base of the 4-byte decode table.
            c.T9 = 4294967295u;
            c.T8 = 65024u;
            c.T2 = c.A1;
            c.T7 = 6u;
            c.T6 = 5u;
            c.T5 = 23u;
            c.V0 = 2147549184u;
            c.T4 = c.V0 + 5324u;
            c.V1 = c.V1 << ((int)c.A1 & 31);

        Refill: ;
            while (true)
            {
                // Refill path: ORs the halfword already positioned in V1 into the bit buffer, then
                // moves on to the next group.
                c.A0 = c.V1 | c.A0;

            NextPixel: ;
                while (true)
                {
                    // S1 counts down from 6n. Reaching -1 after 6n groups leaves both loops.
                    c.S1 = c.S1 - 1u;
                    if (c.S1 != c.T9)
                    {
                        // Each group's lead word takes its high byte from the first half of the
                        // unpacked buffer and its low byte from the second half; bytes 0x12 and
                        // 0x34 give 0x1234.
                        c.V1 = (uint)m.ReadU8(c.T3);
                        c.T3 = c.T3 + 1u;
                        c.V0 = (uint)m.ReadU8(c.T1);
                        c.T1 = c.T1 + 1u;
                        c.V0 = c.V0 << 8;
                        c.V1 = c.V1 | c.V0;
                        m.WriteU16(c.A3, (ushort)c.V1);
                        c.A3 = c.A3 + 2u;

                        while (true)
                        {
                            // On this hardware, register 31 returns the count of leading bits
                            // equal to the sign bit of the value written to register 30. It is
                            // read only when the top bit is clear, where it is the leading-zero
                            // count.
                            RecompOne.Runtime.Gte.Write(30, c.A0);

                            if ((int)c.A0 >= 0)
                            {
                                c.V1 = c.A0 >> 29;
                            }
                            else
                            {
                                // Top bit set: the top three bits pick the code. Patterns 100 and
                                // 101 (values 4 and 5) close the group, while 110 and 111 are
                                // complete 3-bit codes.
                                c.V1 = c.A0 >> 29;
                                c.V0 = ((int)c.V1 < 6 ? 1u : 0u);

                                if (c.V0 == 0u)
                                {
                                    c.A2 = 3u;
                                }
                                else
                                {
                                    // Group end: writes the T8 word and drops 2 bits. If bits
                                    // remain (A1 > 0), the next group starts directly; otherwise a
                                    // new halfword is loaded and merged through Refill.
                                    c.A2 = 3u;
                                    m.WriteU16(c.A3, (ushort)c.T8);
                                    c.A3 = c.A3 + 2u;
                                    c.A1 = c.A1 - 2u;

                                    if ((int)c.A1 > 0)
                                    {
                                        c.A0 = c.A0 << 2;
                                        Irq.Poll(c, m);
                                        goto NextPixel;
                                    }

                                    c.A0 = c.A0 << 2;
                                    c.A1 = c.A1 + 16u;
                                    c.V1 = (uint)m.ReadU16(c.S0);
                                    c.S0 = c.S0 + 2u;
                                    c.V0 = c.T2 - c.A1;
                                    c.V1 = c.V1 << ((int)c.V0 & 31);
                                    Irq.Poll(c, m);
                                    goto Refill;
                                }

                                // Code 110 writes 1 and 111 writes 1023; both then consume A2 = 3
                                // bits.
                                if (c.V1 != c.T7)
                                {
                                    c.V0 = 1023u;
                                }
                                else
                                {
                                    c.V0 = 1023u;
                                    c.V0 = 1u;
                                }

                                m.WriteU16(c.A3, (ushort)c.V0);
                                c.A3 = c.A3 + 2u;
                                goto Consume;
                            }

                            // Top bit clear: A2 is the leading-zero count. A0 >> 23 is zero
                            // exactly when at least nine leading bits are zero.
                            c.A2 = RecompOne.Runtime.Gte.Read(31);
                            c.V0 = c.A0 >> 23;

                            if (c.V0 != 0u)
                            {
                                c.T0 = c.A2 << 8;
                            }
                            else
                            {
                                // Nine or more zeros: T0 = count*256 still uses the full count,
                                // but 9 bits are consumed first (refilling if needed). A2 drops by
                                // 9 so the lookup shift is measured from the new top of the
                                // buffer.
                                c.T0 = c.A2 << 8;
                                c.A1 = c.A1 - 9u;

                                if ((int)c.A1 > 0)
                                {
                                    c.A0 = c.A0 << 9;
                                }
                                else
                                {
                                    c.A0 = c.A0 << 9;
                                    c.A1 = c.A1 + 16u;
                                    c.V1 = (uint)m.ReadU16(c.S0);
                                    c.S0 = c.S0 + 2u;
                                    c.V0 = c.T2 - c.A1;
                                    c.V1 = c.V1 << ((int)c.V0 & 31);
                                    c.A0 = c.A0 | c.V1;
                                }

                                c.A2 = c.A2 - 9u;
                                goto LookupIndex;
                            }

                            // Fewer than nine zeros: a count of exactly five is an escape, and any
                            // other count goes straight to the lookup with shift 23 - count.
                            if (c.A2 != c.T6)
                            {
                                c.V0 = c.T5 - c.A2;
                                goto LookupShift;
                            }

                            c.V0 = c.T5 - c.A2;
                            // Escape: drops the 6-bit prefix, copies the next 16 stream bits
                            // unchanged as the output word, and then consumes those 16 bits.
                            c.A1 = c.A1 - 6u;

                            if ((int)c.A1 > 0)
                            {
                                c.A0 = c.A0 << 6;
                            }
                            else
                            {
                                c.A0 = c.A0 << 6;
                                c.A1 = c.A1 + 16u;
                                c.V1 = (uint)m.ReadU16(c.S0);
                                c.S0 = c.S0 + 2u;
                                c.V0 = c.T2 - c.A1;
                                c.V1 = c.V1 << ((int)c.V0 & 31);
                                c.A0 = c.A0 | c.V1;
                            }

                            c.V0 = c.A0 >> 16;
                            m.WriteU16(c.A3, (ushort)c.V0);
                            c.A3 = c.A3 + 2u;
                            c.A2 = 16u;
                            goto Consume;

                        LookupIndex: ;
                            // Table byte offset T0 = zeros*256 + ((A0 >> (23 - A2)) & 0xFC). Each
                            // zero count owns 64 four-byte entries, chosen by the six bits after
                            // the first 1 bit. Example: A2 = 2 shifts by 21, so bits 3–8 counted
                            // from the top select the entry.
                            c.V0 = c.T5 - c.A2;

                        LookupShift: ;
                            c.V0 = c.A0 >> ((int)c.V0 & 31);
                            c.V0 = c.V0 & 252u;
                            c.T0 = c.T0 + c.V0;
                            c.V0 = c.T0 + c.T4;
                            // An entry holds the output word in its low 16 bits and, in its top 6
                            // bits, the number of stream bits the code occupies; that number
                            // becomes A2 for Consume.
                            c.V0 = m.ReadU32(c.V0);
                            c.A3 = c.A3 + 2u;
                            c.A2 = c.V0 >> 26;
                            m.WriteU16(c.A3 - 2u, (ushort)c.V0);

                        Consume: ;
                            // Drops A2 bits. When no bits would remain, the next halfword is read
                            // and shifted left by 16 - A1 (after A1 gains 16), so it sits directly
                            // under the bits still held. Example: A1 = 3 and A2 = 5 give -2, then
                            // 14, so the halfword is shifted by 2.
                            c.A1 = c.A1 - c.A2;

                            if ((int)c.A1 > 0)
                            {
                                c.A0 = c.A0 << ((int)c.A2 & 31);
                                Irq.Poll(c, m);
                            }
                            else
                            {
                                c.A0 = c.A0 << ((int)c.A2 & 31);
                                c.A1 = c.A1 + 16u;
                                c.V1 = (uint)m.ReadU16(c.S0);
                                c.S0 = c.S0 + 2u;
                                c.V0 = c.T2 - c.A1;
                                c.V1 = c.V1 << ((int)c.V0 & 31);
                                c.A0 = c.A0 | c.V1;
                                Irq.Poll(c, m);
                            }
                        }
                    }

                    // Reached only after S1 has counted past zero to -1.
                    break;
                }

                break;
            }

            // Pads with the T8 word until A3 reaches output + 4 + 4*halfword0; halfword0 = 100
            // ends at output+404. If decoding has already passed that point, the unsigned test
            // writes nothing.
            c.V0 = (uint)m.ReadU16(c.S2);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + 4u;
            c.A1 = c.S2 + c.V0;
            c.V0 = (uint)(c.A3 < c.A1 ? 1 : 0);

            if (c.V0 != 0u)
            {
                c.V1 = 65024u;

                while (true)
                {
                    m.WriteU16(c.A3, (ushort)c.V1);
                    c.A3 = c.A3 + 2u;
                    c.V0 = (uint)(c.A3 < c.A1 ? 1 : 0);

                    if (c.V0 == 0u)
                    {
                        break;
                    }

                    Irq.Poll(c, m);
                }
            }

            // SP is restored from FP, which discards the buffer whatever its size, before the
            // saved registers are reloaded.
            c.SP = c.FP;
            c.RA = m.ReadU32(c.SP + 32u);
            c.FP = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 40u;
        }

        /// <summary>
        /// Fills 32 words, from base+124 down to the base, with addresses spaced 18144 apart. Since
        /// 31*18144 = 562464 = 524288 | 38176, word i (0–31) ends up holding (2148204544 - 29344) +
        /// i*18144. V0 finishes one step below the last value stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_ovr6_vol_buffer_user0(CpuContext c, IMemory m)
        {
            c.A1 = 31u;
            c.V0 = 2149056512u;
            c.V0 = c.V0 - 13984u;
            c.A0 = c.V0 + 124u;
            c.V1 = 524288u;
            c.V1 = c.V1 | 38176u;
            c.V0 = 2148204544u;
            c.V0 = c.V0 - 29344u;
            c.V0 = c.V0 + c.V1;

            // A1 runs 31 down to -1, so 32 words are stored before the signed test ends the loop.
            while (true)
            {
                m.WriteU32(c.A0, c.V0);
                c.A0 = c.A0 - 4u;
                c.A1 = c.A1 - 1u;

                if ((int)c.A1 < 0)
                {
                    break;
                }

                c.V0 = c.V0 - 18144u;
                Irq.Poll(c, m);
            }

            c.V0 = c.V0 - 18144u;
        }

        /// <summary>
        /// Makes three calls in a fixed order: one routine with A0 = -1, a second with A0 = 1, then
        /// the first again with A0 = 3. V0 is whatever the last call returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_ovr6_gpu_task0(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.RA);

            c.A0 = 4294967295u;
            c.RA = 2147552648u;
            Dispatcher.Call(c, m, 2147996220u);

            c.A0 = 1u;
            c.RA = 2147552656u;
            Dispatcher.Call(c, m, 2148005936u);

            c.A0 = 3u;
            c.RA = 2147552664u;
            Dispatcher.Call(c, m, 2147996220u);

            c.RA = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Uses a 15360-byte frame buffer at SP+16, first passed with 0 and 15360 to one routine.
        /// For S0 = 0, 8, …, 504 (64 passes), a four-halfword record {0, S0, 960, 8} at SP+15376 is
        /// passed with the buffer to one routine, followed by a call to another. 960*8 halfwords
        /// equals the 15360-byte buffer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_ovr6_gpu_task0_caller0(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 15400u;
            m.WriteU32(c.SP + 15396u, c.RA);
            m.WriteU32(c.SP + 15392u, c.S2);
            m.WriteU32(c.SP + 15388u, c.S1);
            m.WriteU32(c.SP + 15384u, c.S0);

            c.RA = 2147552704u;
            Dispatcher.Call(c, m, 2147552632u);

            c.A0 = c.SP + 16u;
            c.A1 = 0u;
            c.A2 = 15360u;
            c.RA = 2147552720u;
            Dispatcher.Call(c, m, 2148060720u);

            c.S0 = 0u;
            c.S2 = 960u;
            c.S1 = 8u;
            c.V0 = ((int)c.S0 < 512 ? 1u : 0u);

            while (true)
            {
                if (c.V0 == 0u)
                {
                    c.A0 = c.SP + 15376u;
                    break;
                }

                c.A0 = c.SP + 15376u;
                c.A1 = c.SP + 16u;
                c.A2 = 0u;
                m.WriteU16(c.SP + 15376u, (ushort)0u);
                m.WriteU16(c.SP + 15378u, (ushort)c.S0);
                m.WriteU16(c.SP + 15380u, (ushort)c.S2);
                m.WriteU16(c.SP + 15382u, (ushort)c.S1);

                c.RA = 2147552772u;
                Dispatcher.Call(c, m, 2147990128u);

                c.S0 = c.S0 + 8u;
                c.RA = 2147552780u;
                Dispatcher.Call(c, m, 2147987248u);

                c.V0 = ((int)c.S0 < 512 ? 1u : 0u);
                Irq.Poll(c, m);
            }

            c.RA = m.ReadU32(c.SP + 15396u);
            c.S2 = m.ReadU32(c.SP + 15392u);
            c.S1 = m.ReadU32(c.SP + 15388u);
            c.S0 = m.ReadU32(c.SP + 15384u);
            c.SP = c.SP + 15400u;
        }

        /// <summary>
        /// Loads an object pointer from a global word and reads the object's first word as a table
        /// of routine addresses. It then calls the entry at byte 76 with A0 still holding the
        /// object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_ovr6_large_task04(CpuContext c, IMemory m)
        {
            c.V0 = 2148073472u;
            c.A0 = m.ReadU32(c.V0 + 22960u);
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.RA);
            c.V0 = m.ReadU32(c.A0);
            c.V0 = m.ReadU32(c.V0 + 76u);

            c.RA = 2147552852u;
            Dispatcher.Call(c, m, c.V0);

            c.RA = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Initializes the object at A0 using A1 and the flag A2. It first calls a routine with the
        /// original arguments, then sets word 0 to a fixed table address and initializes the part
        /// at +108. Word 224 becomes 0, word 228 becomes 1 and word 312 receives A1, while words
        /// 328, 336 and 340 and a global byte are cleared. Returns the object in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_ovr6_task07100_caller0(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 32u;
            m.WriteU32(c.SP + 20u, c.S1);
            c.S1 = c.A0;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A1;
            m.WriteU32(c.SP + 24u, c.S2);
            m.WriteU32(c.SP + 28u, c.RA);
            c.S2 = c.A2;

            c.RA = 2147552904u;
            Dispatcher.Call(c, m, 2148010072u);

            c.A0 = c.S1 + 108u;
            c.V0 = 2147549184u;
            c.V0 = c.V0 + 5484u;
            c.A2 = 2148139008u;
            c.A1 = 0u;
            c.A2 = c.A2 + 28508u;
            m.WriteU32(c.S1, c.V0);

            c.RA = 2147552936u;
            Dispatcher.Call(c, m, 2148006584u);

            c.V0 = 1u;
            m.WriteU32(c.S1 + 224u, 0u);
            m.WriteU32(c.S1 + 228u, c.V0);

            // A2 is tested three times, once per flag-dependent field. A nonzero flag gives
            // threshold 2 at +316, byte 30 = 3 and the table at base+8404; a zero flag gives 0, 2
            // and base+8396.
            if (c.S2 == 0u)
            {
                m.WriteU32(c.S1 + 312u, c.S0);
            }
            else
            {
                m.WriteU32(c.S1 + 312u, c.S0);
                c.V0 = 2u;
                m.WriteU32(c.S1 + 316u, c.V0);
                goto AfterDelay;
            }

            m.WriteU32(c.S1 + 316u, 0u);

        AfterDelay: ;
            c.V0 = 2148073472u;

            if (c.S2 == 0u)
            {
                m.WriteU8(c.V0 + 22956u, (byte)0);
            }
            else
            {
                m.WriteU8(c.V0 + 22956u, (byte)0);
                c.V0 = 3u;
                goto StoreMode;
            }

            c.V0 = 2u;

        StoreMode: ;
            m.WriteU8(c.S1 + 30u, (byte)c.V0);

            if (c.S2 == 0u)
            {
                m.WriteU32(c.S1 + 328u, 0u);
            }
            else
            {
                m.WriteU32(c.S1 + 328u, 0u);
                c.V0 = 2147549184u;
                c.V0 = c.V0 + 8404u;
                goto StoreTable;
            }

            c.V0 = 2147549184u;
            c.V0 = c.V0 + 8396u;

        // The table at +332 holds byte-30 pairs of signed halfwords, indexed by gt2_ovr6_task7 and
        // gt2_ovr6_task5.
        StoreTable: ;
            m.WriteU32(c.S1 + 332u, c.V0);
            c.V0 = c.S1;
            m.WriteU32(c.V0 + 336u, 0u);
            m.WriteU32(c.V0 + 340u, 0u);

            c.RA = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Stores the same word-0 table address as gt2_ovr6_task07100_caller0 before any call. It
        /// then calls one routine on the part at +108 and another with the object and A1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_ovr6_sharedovr_funcE_caller0(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 32u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            m.WriteU32(c.SP + 20u, c.S1);
            c.S1 = c.A1;
            c.V0 = 2147549184u;
            c.V0 = c.V0 + 5484u;
            c.A0 = c.S0 + 108u;
            m.WriteU32(c.SP + 24u, c.RA);
            m.WriteU32(c.S0, c.V0);

            c.RA = 2147553112u;
            Dispatcher.Call(c, m, 2148006712u);

            c.A0 = c.S0;
            c.A1 = c.S1;
            c.RA = 2147553124u;
            Dispatcher.Call(c, m, 2148010180u);

            c.RA = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// After a first call, resets the stepping state of the object at A0: words 320 and 324
        /// become 0, byte 29 becomes 0 and byte 31 becomes 1. A chain of calls, each taking the
        /// sub-object at +232 in A0, then configures it. The arguments are word 228; then 32 and
        /// the table base that gt2_ovr6_vol_buffer_user0 fills; then two addresses 131072 apart;
        /// then an address and that address plus 12288; then word 312; and finally the sub-object
        /// alone.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_ovr6_large_task0(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 32u;
            m.WriteU32(c.SP + 20u, c.S1);
            c.S1 = c.A0;
            m.WriteU32(c.SP + 24u, c.RA);
            m.WriteU32(c.SP + 16u, c.S0);

            c.RA = 2147553168u;
            Dispatcher.Call(c, m, 2148010416u);

            // With word 320 = 0, gt2_ovr6_task5 does no real step until word 320 is positive. Byte
            // 31 = 1 makes its first real step fire a one-time extra call.
            c.V0 = 1u;
            m.WriteU32(c.S1 + 320u, 0u);
            m.WriteU8(c.S1 + 31u, (byte)c.V0);
            m.WriteU8(c.S1 + 29u, (byte)0u);
            m.WriteU32(c.S1 + 324u, 0u);

            c.RA = 2147553192u;
            Dispatcher.Call(c, m, 2147552568u);

            c.S0 = c.S1 + 232u;
            c.A1 = m.ReadU32(c.S1 + 228u);
            c.A0 = c.S0;
            c.RA = 2147553208u;
            Dispatcher.Call(c, m, 2147549184u);

            c.A0 = c.S0;
            c.A1 = 32u;
            c.A2 = 2149056512u;
            c.A2 = c.A2 - 13984u;
            c.V0 = 2147549184u;
            c.V0 = c.V0 + 3628u;
            // Sub-object word 4 receives a fixed routine address before the remaining setup calls.
            m.WriteU32(c.S0 + 4u, c.V0);
            c.RA = 2147553240u;
            Dispatcher.Call(c, m, 2147549304u);

            c.A0 = c.S0;
            c.A1 = 2148728832u;
            c.A1 = c.A1 + 26976u;
            c.A2 = 2148859904u;
            c.A2 = c.A2 + 26976u;
            c.RA = 2147553264u;
            Dispatcher.Call(c, m, 2147549320u);

            c.A0 = c.S0;
            c.A1 = 2148990976u;
            c.A1 = c.A1 + 26976u;
            c.A2 = c.A1 + 12288u;
            c.RA = 2147553284u;
            Dispatcher.Call(c, m, 2147549332u);

            c.A1 = m.ReadU32(c.S1 + 312u);
            c.A0 = c.S0;
            c.RA = 2147553296u;
            Dispatcher.Call(c, m, 2147549348u);

            c.A0 = c.S0;
            c.RA = 2147553304u;
            Dispatcher.Call(c, m, 2147549556u);

            c.RA = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Returns 1 after advancing one table entry, or 0 when it stops waiting. S2 holds a
        /// reference value from a routine called with A0 = 0 (the same routine gt2_ovr6_gpu_task0
        /// calls with -1 and 3). Each pass rereads that value into S1, makes an update call on
        /// +120/+208, and queries the status of the sub-object at +232.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_ovr6_task7(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 40u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            c.A0 = 0u;
            m.WriteU32(c.SP + 32u, c.RA);
            m.WriteU32(c.SP + 28u, c.S3);
            m.WriteU32(c.SP + 24u, c.S2);
            m.WriteU32(c.SP + 20u, c.S1);

            c.RA = 2147553360u;
            Dispatcher.Call(c, m, 2147996220u);

            c.S2 = c.V0;
            c.S3 = 1u;

            while (true)
            {
                c.A0 = 0u;
                c.RA = 2147553376u;
                Dispatcher.Call(c, m, 2147996220u);

                c.A0 = c.S0 + 120u;
                c.A1 = c.S0 + 208u;
                c.S1 = c.V0;
                c.RA = 2147553392u;
                Dispatcher.Call(c, m, 2148022680u);

                // If word 224 is zero and bit 16 of word 212 is set, it polls the status until it
                // is no longer 1, then returns 0.
                c.V0 = m.ReadU32(c.S0 + 224u);

                if (c.V0 != 0u)
                {
                    c.V1 = 65536u;
                    goto CheckState;
                }

                c.V1 = 65536u;
                c.V0 = m.ReadU32(c.S0 + 212u);
                c.V0 = c.V0 & c.V1;

                if (c.V0 == 0u)
                {
                    goto CheckState;
                }

                while (true)
                {
                    c.A0 = c.S0 + 232u;
                    c.RA = 2147553436u;
                    Dispatcher.Call(c, m, 2147549620u);

                    if (c.V0 != c.S3)
                    {
                        break;
                    }

                    Irq.Poll(c, m);
                }

            ReturnZero: ;
                c.V0 = 0u;
                goto Epilogue;

            CheckState: ;
                c.A0 = c.S0 + 232u;
                c.RA = 2147553460u;
                Dispatcher.Call(c, m, 2147549620u);

                c.A0 = c.V0;

                // Status 1 counts as 3 once S1 - S2 reaches 900 (signed), and S2 then restarts
                // from S1. Example: S2 = 100 and S1 = 1000 give 900, which switches.
                if (c.A0 != c.S3)
                {
                    c.V0 = c.S1 - c.S2;
                }
                else
                {
                    c.V0 = c.S1 - c.S2;
                    c.V0 = ((int)c.V0 < 900 ? 1u : 0u);

                    if (c.V0 == 0u)
                    {
                        c.S2 = c.S1;
                        c.A0 = 3u;
                    }
                }

                if (c.A0 != 0u)
                {
                    c.V0 = 2u;
                }
                else
                {
                    // Status 0: while threshold word 316 is set and the signed halfword at +248 is
                    // below it, the loop continues; after that, word 316 is cleared. If word 320 <
                    // byte 30 - 1 (for example 0 < 1 when byte 30 = 2), it advances and returns 1.
                    c.V0 = 2u;
                    c.V1 = m.ReadU32(c.S0 + 316u);

                    if (c.V1 != 0u)
                    {
                        c.V0 = (uint)m.ReadU16(c.S0 + 248u);
                        c.V0 = c.V0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.V0 = ((int)c.V0 < (int)c.V1 ? 1u : 0u);

                        if (c.V0 != 0u)
                        {
                            Irq.Poll(c, m);
                            continue;
                        }

                        m.WriteU32(c.S0 + 316u, 0u);
                    }

                    c.V0 = (uint)m.ReadU8(c.S0 + 30u);
                    c.V1 = m.ReadU32(c.S0 + 320u);
                    c.V0 = c.V0 - 1u;
                    c.V1 = ((int)c.V1 < (int)c.V0 ? 1u : 0u);

                    if (c.V1 != 0u)
                    {
                        c.V0 = 2u;
                        goto Advance;
                    }

                    c.V0 = 2u;
                }

                // Status 2 returns 0.
                if (c.A0 == c.V0)
                {
                    c.V0 = 3u;
                    Irq.Poll(c, m);
                    goto ReturnZero;
                }

                c.V0 = 3u;

                // Status 3 calls entry 72 of the word-0 table with the object; a result of 1 keeps
                // looping, and anything else returns 0. Any other status loops again.
                if (c.A0 != c.V0)
                {
                    Irq.Poll(c, m);
                }
                else
                {
                    c.V0 = m.ReadU32(c.S0);
                    c.V0 = m.ReadU32(c.V0 + 72u);
                    c.A0 = c.S0;
                    c.RA = 2147553612u;
                    Dispatcher.Call(c, m, c.V0);

                    c.V0 = c.V0 ^ 1u;

                    if (c.V0 != 0u)
                    {
                        break;
                    }

                    c.V0 = 0u;
                    Irq.Poll(c, m);
                }
            }

            c.V0 = 0u;
            goto Epilogue;

        // Adds the signed halfword pair at entry[word 324] of the +332 table to words 336 and 340,
        // and passes both sums with the sub-object to a routine. Word 324 then wraps at byte 30:
        // with byte 30 = 3 it runs 0, 1, 2, 0.
        Advance: ;
            c.A0 = c.S0 + 232u;
            c.V0 = m.ReadU32(c.S0 + 324u);
            c.V1 = m.ReadU32(c.S0 + 332u);
            c.A1 = m.ReadU32(c.S0 + 336u);
            c.A2 = m.ReadU32(c.S0 + 340u);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.V1 = (uint)(short)m.ReadU16(c.V0);
            c.V0 = (uint)(short)m.ReadU16(c.V0 + 2u);
            c.A1 = c.V1 + c.A1;
            c.A2 = c.V0 + c.A2;

            c.RA = 2147553680u;
            Dispatcher.Call(c, m, 2147550120u);

            c.V0 = m.ReadU32(c.S0 + 324u);
            c.V1 = (uint)m.ReadU8(c.S0 + 30u);
            c.V0 = c.V0 + 1u;
            m.WriteU32(c.S0 + 324u, c.V0);
            c.V0 = ((int)c.V0 < (int)c.V1 ? 1u : 0u);

            if (c.V0 != 0u)
            {
                c.V0 = 1u;
            }
            else
            {
                c.V0 = 1u;
                m.WriteU32(c.S0 + 324u, 0u);
            }

        Epilogue: ;
            c.RA = m.ReadU32(c.SP + 32u);
            c.S3 = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 40u;
        }

        /// <summary>
        /// Returns immediately without touching any register or memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_ovr6_nop4(CpuContext c, IMemory m)
        {
        }

        /// <summary>
        /// Steps the object at A0 once per call, but word 328 counts calls and real work happens
        /// only when it reaches word 24 (signed); word 24 = 4 acts on every fourth call. Word 328
        /// resets to 0 whether or not word 320 allows the work. The work decrements word 320 and
        /// reads entry[byte 29] of the +332 table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_ovr6_task5(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            m.WriteU32(c.SP + 20u, c.RA);

            c.V0 = m.ReadU32(c.S0 + 328u);
            c.V1 = m.ReadU32(c.S0 + 24u);
            c.V0 = c.V0 + 1u;
            m.WriteU32(c.S0 + 328u, c.V0);
            c.V0 = ((int)c.V0 < (int)c.V1 ? 1u : 0u);

            if (c.V0 == 0u)
            {
                c.V0 = m.ReadU32(c.S0 + 320u);

                if ((int)c.V0 <= 0)
                {
                    m.WriteU32(c.S0 + 328u, 0u);
                }
                else
                {
                    m.WriteU32(c.S0 + 328u, 0u);
                    c.V1 = (uint)m.ReadU8(c.S0 + 29u);
                    c.V0 = c.V0 - 1u;
                    m.WriteU32(c.S0 + 320u, c.V0);
                    c.V0 = m.ReadU32(c.S0 + 332u);
                    c.V1 = c.V1 << 2;
                    c.V1 = c.V1 + c.V0;
                    c.V0 = (uint)(short)m.ReadU16(c.V1);
                    c.A1 = (uint)(short)m.ReadU16(c.V1 + 2u);
                    // x*3 shifted right arithmetically: x = 10 gives 15 and x = -3 gives -5,
                    // rounding down. This value goes out as A0, with y as A1.
                    c.A0 = c.V0 << 1;
                    c.A0 = c.A0 + c.V0;
                    c.A0 = (uint)((int)c.A0 >> 1);

                    c.RA = 2147553856u;
                    Dispatcher.Call(c, m, 2148015916u);

                    c.V0 = (uint)m.ReadU8(c.S0 + 29u);
                    c.V1 = (uint)m.ReadU8(c.S0 + 30u);
                    c.V0 = c.V0 + 1u;
                    m.WriteU8(c.S0 + 29u, (byte)c.V0);
                    c.V0 = c.V0 & 255u;
                    // Byte 29 is masked to 8 bits and compared unsigned, so it wraps to 0 on
                    // reaching byte 30.
                    c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);

                    if (c.V0 == 0u)
                    {
                        m.WriteU8(c.S0 + 29u, (byte)0);
                    }

                    c.V0 = (uint)m.ReadU8(c.S0 + 31u);

                    // Byte 31 is a one-shot flag set by gt2_ovr6_large_task0. The first real step
                    // clears it and calls, with A0 = 0, the routine that gt2_ovr6_gpu_task0 calls
                    // with A0 = 1.
                    if (c.V0 != 0u)
                    {
                        m.WriteU8(c.S0 + 31u, (byte)0u);
                        c.A0 = 0u;
                        c.RA = 2147553920u;
                        Dispatcher.Call(c, m, 2148005936u);
                    }
                }
            }

            c.RA = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
    }
}
