/*
 * Runs a cursor-driven transfer state machine, sets up the record and stack buffer it works on,
 * builds mirrored lists of 16-bit points, and registers or unregisters an entry on a list. Every
 * method takes its arguments in A0–A3 and memory through IMemory, and returns its result in V0.
 * Each method saves the S registers, FP and RA it uses in its own SP frame and restores them
 * before it returns. gt2_main_task0b21020 keeps its progress in byte +34 of the record passed in
 * A0, so repeated calls resume where the last one stopped. gt2_main_task0b210 and entry_80068310
 * point the record at 0x801d0000-0x6b8c at a 2048-byte buffer inside their own frame before they
 * make their later calls.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using Dispatch = RecompOne.Runtime.Dispatch;
using Interrupts = RecompOne.Runtime.Interrupts;
namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Advances a transfer described by the record in A0 and returns 1 in V0 once it is
        /// complete, otherwise 0. Byte +34 holds the state: 0 initialises, 1 moves the first part,
        /// 2 moves the second part and 3 means finished. One call can go from 0 through 1 and 2 in
        /// sequence. Together the two parts never consume more than 2048 bytes per call, except for
        /// the carried tail of under 16 bytes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_task0b21020(CpuContext c, IMemory m)
        {
            // The 40-byte frame holds S0–S4 and RA, which are restored from the same offsets at
            // the end.
            c.SP -= 40;
            m.WriteU32(c.SP + 20, c.S1);
            c.S1 = c.A0;
            m.WriteU32(c.SP + 28, c.S3);
            // S3 is this call's byte budget. The first part takes its chunk from it, and the
            // second part uses what remains.
            c.S3 = 2048;
            c.V0 = 1;
            m.WriteU32(c.SP + 36, c.RA);
            m.WriteU32(c.SP + 32, c.S4);
            m.WriteU32(c.SP + 24, c.S2);
            m.WriteU32(c.SP + 16, c.S0);
            // S4 is the buffer pointer kept at +0 of the record. Both phases read and write
            // relative to it.
            c.S4 = m.ReadU32(c.S1 + 0);
            c.V1 = m.ReadU8(c.S1 + 34);
            c.A0 = 1;
            var load = false;
            var finish = false;
            var done = false;
            if (c.V1 == c.A0)
            {
                m.WriteU8(c.S1 + 35, (byte)(c.V0));
                load = true;
            }
            else
            {
                // Byte +35 is set to 1 on every call, whatever the state.
                m.WriteU8(c.S1 + 35, (byte)(c.V0));
                // V1 is an unsigned byte, so a value below 2 that is not 1 can only be 0 here.
                c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                var below = c.V0 != 0;
                c.V0 = 2;
                if (below)
                {
                    c.V0 = 0;
                    if (c.V1 == 0)
                    {
                        // State 0 copies the word at +20 of the +0 buffer into +16 and +12 as the
                        // first-part size. It copies the word at +16 of the buffer into +28 as the
                        // second-part size. It then clears the 16-bit tail count at +32 and moves
                        // to state 1 before loading.
                        c.V0 = m.ReadU32(c.S4 + 20);
                        m.WriteU32(c.S1 + 16, c.V0);
                        m.WriteU32(c.S1 + 12, c.V0);
                        c.V0 = m.ReadU32(c.S4 + 16);
                        m.WriteU16(c.S1 + 32, 0);
                        m.WriteU8(c.S1 + 34, (byte)(c.A0));
                        m.WriteU32(c.S1 + 28, c.V0);
                        load = true;
                    }
                }
                else if (c.V1 == c.V0)
                {
                    c.V0 = 3;
                    finish = true;
                }
                else
                {
                    // State 3 reports completion with V0 = 1. States above 3 return 0 and do
                    // nothing further.
                    c.V0 = 3;
                    done = c.V1 == c.V0;
                    c.V0 = 0;
                }
            }
            if (load)
            {
                // The chunk is min(+16, 2048). V1 keeps the full remaining count so that +16 can
                // be reduced by the chunk.
                c.S0 = m.ReadU32(c.S1 + 16);
                c.A1 = m.ReadU32(c.S1 + 8);
                c.V0 = (uint)(c.S3 < c.S0 ? 1 : 0);
                {
                    var cond = c.V0 != 0 ? 1 : 0;
                    c.V1 = c.S0;
                    if (cond != 0)
                    {
                        c.V1 = c.S0;
                        c.S0 = c.S3;
                    }
                }
                c.A0 = c.S4;
                c.A2 = c.S0;
                // A1 still holds the cursor at +8 from before this step, so the call receives the
                // old position while the record already points past the chunk.
                c.V0 = unchecked(c.A1 + c.S0);
                m.WriteU32(c.S1 + 8, c.V0);
                c.V0 = unchecked(c.V1 - c.S0);
                m.WriteU32(c.S1 + 16, c.V0);
                c.RA = 0x80068164;
                Dispatch.Dispatcher.Call(c, m, 0x8008dfc4);
                c.V0 = m.ReadU32(c.S1 + 16);
                // Bytes still left in the first part return 0 and stay in state 1. The next call
                // restarts from the start of the +0 buffer with a fresh 2048 budget.
                if (c.V0 != 0)
                {
                    c.V0 = 0;
                }
                else
                {
                    // Byte +36 selects which of the two routines receives the words at +4 and +24.
                    // The routine is only called once the first part is empty.
                    c.V0 = m.ReadU8(c.S1 + 36);
                    if (c.V0 == 0)
                    {
                        c.A0 = m.ReadU32(c.S1 + 4);
                        c.A1 = m.ReadU32(c.S1 + 24);
                        // After this step S4 points just past the chunk and S3 holds the budget
                        // left for the second part. Example: a chunk of 100 leaves S3 = 1948.
                        c.S4 = unchecked(c.S4 + c.S0);
                        c.RA = 0x80068194;
                        Dispatch.Dispatcher.Call(c, m, 0x80078974);
                        c.S3 = unchecked(c.S3 - c.S0);
                    }
                    else
                    {
                        c.A0 = m.ReadU32(c.S1 + 4);
                        c.A1 = m.ReadU32(c.S1 + 24);
                        c.S4 = unchecked(c.S4 + c.S0);
                        c.RA = 0x800681ac;
                        Dispatch.Dispatcher.Call(c, m, 0x80079078);
                        c.S3 = unchecked(c.S3 - c.S0);
                    }
                    // Sets state 2 and falls straight into the second part in the same call.
                    c.V0 = 2;
                    m.WriteU8(c.S1 + 34, (byte)(c.V0));
                    finish = true;
                }
            }
            if (finish)
            {
                // The second part reads the carried tail length at +32, the remaining count at +28
                // and the cursor at +24.
                c.S2 = m.ReadU16(c.S1 + 32);
                c.V1 = m.ReadU32(c.S1 + 28);
                c.A1 = m.ReadU32(c.S1 + 24);
                unchecked
                {
                    // The tail carried from the last call adds to the budget, and the amount is
                    // capped at +28.
                    c.S3 = c.S3 + c.S2;
                    c.V0 = (uint)(c.V1 < c.S3 ? 1 : 0);
                }
                {
                    var cond = c.V0 != 0 ? 1 : 0;
                    if (cond != 0)
                    {
                        unchecked
                        {
                            // S4 moves back by the tail length, because the previous call copied
                            // those bytes to just before the +0 buffer.
                            c.S4 = c.S4 - c.S2;
                        }
                        c.S3 = c.V1;
                    }
                    else
                    {
                        unchecked
                        {
                            c.S4 = c.S4 - c.S2;
                        }
                    }
                }
                // The amount is split into a multiple of 16 (S0) and a tail (S2). Example: with
                // +28 = 3000 and S3 = 1948, S2 = 12 and S0 = 1936. +24 then advances by 1936, +28
                // becomes 1064 and +32 becomes 12.
                c.S2 = c.S3 & 0xf;
                c.A0 = c.S4;
                c.A2 = c.S3;
                c.S0 = unchecked(c.A2 - c.S2);
                c.V0 = unchecked(c.A1 + c.S0);
                m.WriteU32(c.S1 + 24, c.V0);
                c.V0 = unchecked(c.V1 - c.S0);
                c.A3 = 0;
                m.WriteU16(c.S1 + 32, (ushort)(c.S2));
                m.WriteU32(c.S1 + 28, c.V0);
                c.RA = 0x80068204;
                // Both calls are made in this order, with A0 = S4, A1 = the old +24, A2 = the full
                // amount and A3 = 0.
                Dispatch.Dispatcher.Call(c, m, 0x8007c268);
                c.RA = 0x8006820c;
                Dispatch.Dispatcher.Call(c, m, 0x8007c320);
                // Copies the S2 tail bytes from S4+S0 to the S2 bytes just before the +0 buffer,
                // so the next call finds them ahead of its new data.
                c.A0 = unchecked(c.S4 + c.S0);
                c.A1 = m.ReadU32(c.S1 + 0);
                c.A2 = c.S2;
                unchecked
                {
                    c.A1 = c.A1 - c.A2;
                    c.RA = 0x80068220;
                    Dispatch.Dispatcher.Call(c, m, 0x8008dfc4);
                }
                c.V0 = m.ReadU32(c.S1 + 28);
                // A non-zero +28 returns 0. Zero sets state 3 and returns 1.
                if (c.V0 != 0)
                {
                    c.V0 = 0;
                }
                else
                {
                    c.V0 = 3;
                    m.WriteU8(c.S1 + 34, (byte)(c.V0));
                    done = true;
                }
            }
            if (done)
            {
                c.V0 = 1;
            }
            c.RA = m.ReadU32(c.SP + 36);
            c.S4 = m.ReadU32(c.SP + 32);
            c.S3 = m.ReadU32(c.SP + 28);
            c.S2 = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP += 40;
        }
        /// <summary>
        /// Compares its first argument with the counter at +68 of the block at 0x801f0510 and
        /// returns 8 in V0 when they differ. On a match it stores the argument plus 1 as the new
        /// counter and calls 0x80089f18 with the record's first word and 0x200. It then calls
        /// 0x800680a0 with the record at 0x801d0000-0x6b8c and returns 0, or 2 when that call
        /// returned non-zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_task0b2102(CpuContext c, IMemory m)
        {
            // The arguments shift up one register: the caller's A1 reaches 0x80089f18 as A2, and
            // the caller's A0 ends up in A1 for the comparison.
            c.A2 = c.A1;
            c.A1 = c.A0;
            c.A0 = 0x801f0000;
            c.A0 = unchecked(c.A0 + 0x510);
            c.SP -= 32;
            m.WriteU32(c.SP + 20, c.S1);
            c.S1 = c.A0;
            m.WriteU32(c.SP + 16, c.S0);
            c.S0 = 8;
            c.A0 = 0x801d0000;
            m.WriteU32(c.SP + 24, c.S2);
            c.S2 = unchecked(c.A0 - 0x6b8c);
            m.WriteU32(c.SP + 28, c.RA);
            c.V0 = m.ReadU32(c.S1 + 68);
            c.V1 = unchecked(c.A1 + 1);
            unchecked
            {
                // The old counter is copied to +96 whether or not the argument matches.
                var cond = c.A1 != c.V0 ? 1 : 0;
                m.WriteU32(c.S1 + 96, c.V0);
                if (cond == 0)
                {
                    c.S0 = 0;
                    m.WriteU32(c.S1 + 68, c.V1);
                    c.A0 = m.ReadU32(c.A0 - 0x6b8c);
                    c.A1 = 0x200;
                    c.RA = 0x800681b8;
                    Dispatch.Dispatcher.Call(c, m, 0x80089f18);
                    c.A0 = c.S2;
                    c.RA = 0x800681c0;
                    Dispatch.Dispatcher.Call(c, m, 0x800680a0);
                    if (c.V0 != 0)
                    {
                        // A non-zero result also clears byte +359 of the block.
                        m.WriteU8(c.S1 + 359, (byte)(0));
                        c.S0 = 2;
                    }
                }
            }
            c.V0 = c.S0;
            c.RA = m.ReadU32(c.SP + 28);
            c.S2 = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP += 32;
        }
        /// <summary>
        /// Rewinds the record at 0x801d0000-0x6b8c. It copies +4 into +8 and +20 into +24, and sets
        /// byte +34 to 0. These are the cursors and state byte that gt2_main_task0b21020 advances
        /// on the record it is given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_task0b2103(CpuContext c, IMemory m)
        {
            c.V0 = 0x801d0000;
            c.V0 = unchecked(c.V0 - 0x6b8c);
            c.V1 = m.ReadU32(c.V0 + 4);
            c.A0 = m.ReadU32(c.V0 + 20);
            m.WriteU8(c.V0 + 34, (byte)(0));
            m.WriteU32(c.V0 + 8, c.V1);
            m.WriteU32(c.V0 + 24, c.A0);
        }
        /// <summary>
        /// Negates A0 and then runs the same body as entry_80068310, so a call with x behaves like
        /// entry_80068310 with -x. It fills the record at 0x801d0000-0x6b8c and calls 0x8007cfdc
        /// and 0x8007ab14. It returns the record's word at +12 in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_task0b210(CpuContext c, IMemory m)
        {
            c.A0 = unchecked(0 - c.A0);
            c.SP -= 2112;
            m.WriteU32(c.SP + 2084, c.S1);
            c.S1 = c.A0;
            m.WriteU32(c.SP + 2096, c.S4);
            c.S4 = c.A1;
            m.WriteU32(c.SP + 2100, c.S5);
            c.S5 = c.A2;
            m.WriteU32(c.SP + 2104, c.S6);
            c.S6 = c.A3;
            m.WriteU32(c.SP + 2092, c.S3);
            c.S3 = 0x801d0000;
            m.WriteU32(c.SP + 2088, c.S2);
            c.S2 = unchecked(c.S3 - 0x6b8c);
            m.WriteU32(c.SP + 2108, c.RA);
            // A negated value that is negative, meaning the original argument was above 0, selects
            // a 16-bit entry from the table at 0x801e2ef0. Example: argument 3 gives S1 = -3 and
            // reads the entry at 0x801e2ef0 + 6. Argument -5 gives S1 = 5, which is used directly.
            if ((int)c.S1 >= 0)
            {
                m.WriteU32(c.SP + 2080, c.S0);
            }
            else
            {
                m.WriteU32(c.SP + 2080, c.S0);
                c.V0 = 0x801e0000;
                c.V0 = unchecked(c.V0 + 0x2ef0);
                c.V1 = c.S1 << 1;
                unchecked
                {
                    c.V0 = c.V0 - c.V1;
                    c.S1 = m.ReadU16(c.V0 + 0);
                }
            }
            c.A0 = c.S1;
            c.RA = 0x8006836c;
            // The resolved value is passed to two routines. The first result is added to the word
            // at 0x801d0000-0x6c18 to give A1. The second result becomes A2 for 0x8007cfdc.
            Dispatch.Dispatcher.Call(c, m, 0x8005d74c);
            c.V1 = 0x801d0000;
            c.S0 = m.ReadU32(c.V1 - 0x6c18);
            c.A0 = c.S1;
            unchecked
            {
                c.S0 = c.S0 + c.V0;
                c.RA = 0x80068380;
                Dispatch.Dispatcher.Call(c, m, 0x8005d79c);
            }
            c.A0 = 0;
            // The record's +0 becomes SP+32. The 2048 bytes from SP+32 up to the saved registers
            // at SP+2080 match the per-call limit in gt2_main_task0b21020. The buffer exists only
            // until this method returns.
            c.V1 = unchecked(c.SP + 32);
            c.A1 = c.S0;
            c.A2 = c.V0;
            c.A3 = c.A0;
            m.WriteU32(c.S3 - 0x6b8c, c.V1);
            // Both the start and the cursor of each part are set from A1 and A2. The state byte is
            // cleared, and the low byte of A3 becomes the selector at +36.
            m.WriteU32(c.S2 + 4, c.S4);
            m.WriteU32(c.S2 + 8, c.S4);
            m.WriteU32(c.S2 + 20, c.S5);
            m.WriteU32(c.S2 + 24, c.S5);
            m.WriteU8(c.S2 + 34, (byte)(0));
            {
                m.WriteU8(c.S2 + 36, (byte)(c.S6));
                c.RA = 0x800682b4;
                Dispatch.Dispatcher.Call(c, m, 0x8007cfdc);
            }
            c.A0 = 0x80070000;
            c.A0 = unchecked(c.A0 - 0x7d14);
            c.V1 = 0x801f0000;
            c.V0 = 0x80070000;
            c.V0 = unchecked(c.V0 - 0x7da0);
            // The word at 0x801f053c is set before 0x8007ab14 runs, and A0 for that call is a
            // second fixed address.
            m.WriteU32(c.V1 + 0x53c, c.V0);
            c.RA = 0x800682d0;
            Dispatch.Dispatcher.Call(c, m, 0x8007ab14);
            // V0 returns the word at +12, which is read after 0x8007ab14 returns.
            c.V0 = m.ReadU32(c.S2 + 12);
            c.RA = m.ReadU32(c.SP + 2108);
            c.S6 = m.ReadU32(c.SP + 2104);
            c.S5 = m.ReadU32(c.SP + 2100);
            c.S4 = m.ReadU32(c.SP + 2096);
            c.S3 = m.ReadU32(c.SP + 2092);
            c.S2 = m.ReadU32(c.SP + 2088);
            c.S1 = m.ReadU32(c.SP + 2084);
            c.S0 = m.ReadU32(c.SP + 2080);
            c.SP += 2112;
        }
        /// <summary>
        /// Does the same work as gt2_main_task0b210 without the initial negation: values of 0 and
        /// above are used as they are, and negative values index the table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80068310(CpuContext c, IMemory m)
        {
            c.SP -= 2112;
            m.WriteU32(c.SP + 2084, c.S1);
            c.S1 = c.A0;
            m.WriteU32(c.SP + 2096, c.S4);
            c.S4 = c.A1;
            m.WriteU32(c.SP + 2100, c.S5);
            c.S5 = c.A2;
            m.WriteU32(c.SP + 2104, c.S6);
            c.S6 = c.A3;
            m.WriteU32(c.SP + 2092, c.S3);
            c.S3 = 0x801d0000;
            m.WriteU32(c.SP + 2088, c.S2);
            c.S2 = unchecked(c.S3 - 0x6b8c);
            m.WriteU32(c.SP + 2108, c.RA);
            // Example: A0 = -3 gives V1 = -6, so the entry at 0x801e2ef0 + 6 is read. A0 = 7 is
            // passed on unchanged.
            if ((int)c.S1 >= 0)
            {
                m.WriteU32(c.SP + 2080, c.S0);
            }
            else
            {
                m.WriteU32(c.SP + 2080, c.S0);
                c.V0 = 0x801e0000;
                c.V0 = unchecked(c.V0 + 0x2ef0);
                c.V1 = c.S1 << 1;
                unchecked
                {
                    c.V0 = c.V0 - c.V1;
                    c.S1 = m.ReadU16(c.V0 + 0);
                }
            }
            c.A0 = c.S1;
            c.RA = 0x8006836c;
            Dispatch.Dispatcher.Call(c, m, 0x8005d74c);
            c.V1 = 0x801d0000;
            c.S0 = m.ReadU32(c.V1 - 0x6c18);
            c.A0 = c.S1;
            unchecked
            {
                c.S0 = c.S0 + c.V0;
                c.RA = 0x80068380;
                Dispatch.Dispatcher.Call(c, m, 0x8005d79c);
            }
            c.A0 = 0;
            c.V1 = unchecked(c.SP + 32);
            c.A1 = c.S0;
            c.A2 = c.V0;
            c.A3 = c.A0;
            m.WriteU32(c.S3 - 0x6b8c, c.V1);
            m.WriteU32(c.S2 + 4, c.S4);
            m.WriteU32(c.S2 + 8, c.S4);
            m.WriteU32(c.S2 + 20, c.S5);
            m.WriteU32(c.S2 + 24, c.S5);
            m.WriteU8(c.S2 + 34, (byte)(0));
            {
                m.WriteU8(c.S2 + 36, (byte)(c.S6));
                c.RA = 0x800682b4;
                Dispatch.Dispatcher.Call(c, m, 0x8007cfdc);
            }
            c.A0 = 0x80070000;
            c.A0 = unchecked(c.A0 - 0x7d14);
            c.V1 = 0x801f0000;
            c.V0 = 0x80070000;
            c.V0 = unchecked(c.V0 - 0x7da0);
            m.WriteU32(c.V1 + 0x53c, c.V0);
            c.RA = 0x800682d0;
            Dispatch.Dispatcher.Call(c, m, 0x8007ab14);
            c.V0 = m.ReadU32(c.S2 + 12);
            c.RA = m.ReadU32(c.SP + 2108);
            c.S6 = m.ReadU32(c.SP + 2104);
            c.S5 = m.ReadU32(c.SP + 2100);
            c.S4 = m.ReadU32(c.SP + 2096);
            c.S3 = m.ReadU32(c.SP + 2092);
            c.S2 = m.ReadU32(c.SP + 2088);
            c.S1 = m.ReadU32(c.SP + 2084);
            c.S0 = m.ReadU32(c.SP + 2080);
            c.SP += 2112;
        }
        /// <summary>
        /// Fills one rectangle header and six pairs of point lists from a descriptor of four 16-bit
        /// values at +4..+10 of A1 and a scale in A2. It places x, y, w and h at +0..+6 of the
        /// block returned by 0x8007d024. Each loop pass then takes a block from 0x8007d060 for
        /// points to the right of centre. It takes another block for the same points mirrored to
        /// the left.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_arcaderace_funcC(CpuContext c, IMemory m)
        {
            c.SP -= 56;
            // The A1 and A0 arguments are kept in the caller's slots at SP+60 and SP+56 and
            // reloaded after each call, because the calls may change the A registers.
            m.WriteU32(c.SP + 60, c.A1);
            c.A3 = m.ReadU32(c.SP + 60);
            m.WriteU32(c.SP + 52, c.RA);
            m.WriteU32(c.SP + 48, c.FP);
            m.WriteU32(c.SP + 44, c.S7);
            m.WriteU32(c.SP + 40, c.S6);
            m.WriteU32(c.SP + 36, c.S5);
            m.WriteU32(c.SP + 32, c.S4);
            m.WriteU32(c.SP + 28, c.S3);
            m.WriteU32(c.SP + 24, c.S2);
            m.WriteU32(c.SP + 20, c.S1);
            m.WriteU32(c.SP + 16, c.S0);
            m.WriteU32(c.SP + 56, c.A0);
            // The 16-bit value at +10 is sign-extended into S5. S6 = S5 * A2 keeps only the low 32
            // bits of the product.
            c.S0 = m.ReadU16(c.A3 + 10);
            c.S0 = c.S0 << 16;
            c.S5 = unchecked((uint)((int)c.S0 >> 16));
            {
                unchecked
                {
                    long __result = (long)((long)((int)c.S5) * (long)((int)c.A2));
                    c.LO = (uint)__result;
                    c.HI = (uint)((ulong)__result >> 32);
                }
            }
            c.V0 = m.ReadU16(c.A1 + 8);
            c.A1 = m.ReadU32(c.A1 + 0);
            c.V0 = c.V0 << 16;
            // Shifting left 16 and then arithmetically right 17 gives half of the signed 16-bit
            // value at +8, rounded toward minus infinity.
            c.V0 = unchecked((uint)((int)c.V0 >> 17));
            c.S1 = m.ReadU16(c.A3 + 4);
            c.S4 = m.ReadU16(c.A3 + 6);
            unchecked
            {
                // FP is the right edge, x + w/2, and S1 the left edge, x - w/2, taken around the
                // 16-bit x at +4.
                c.FP = c.S1 + c.V0;
                c.S6 = c.LO;
                c.S1 = c.S1 - c.V0;
                c.RA = 0x80068370;
                Dispatch.Dispatcher.Call(c, m, 0x8007d024);
                // S0 becomes the top, y - h/2. Example: x = 100, y = 50, w = 40 and h = 20 give a
                // header of 80, 40, 40 and 20.
                c.S0 = unchecked((uint)((int)c.S0 >> 17));
                c.S0 = c.S4 - c.S0;
                m.WriteU16(c.V0 + 0, (ushort)(c.S1));
                m.WriteU16(c.V0 + 2, (ushort)(c.S0));
                c.A3 = m.ReadU32(c.SP + 60);
            }
            c.S3 = 0;
            c.V1 = m.ReadU16(c.A3 + 8);
            unchecked
            {
                c.S7 = c.S1;
                m.WriteU16(c.V0 + 4, (ushort)(c.V1));
                c.A0 = m.ReadU16(c.A3 + 10);
                c.V1 = 0x80090000;
                m.WriteU16(c.V0 + 6, (ushort)(c.A0));
            }
            // S3 takes the values 0, 2, 4, 6, 8 and 10, giving six passes. Each pass reads table
            // entries S3, S3+1 and S3+2 from the table of signed 16-bit (x, y) pairs at
            // 0x80091a78, so entries 0 to 12 are used.
            while (true)
            {
                c.A3 = m.ReadU32(c.SP + 60);
                c.A0 = m.ReadU32(c.SP + 56);
                c.A1 = m.ReadU32(c.A3 + 0);
                c.S2 = c.S3 << 2;
                c.RA = 0x800683b4;
                Dispatch.Dispatcher.Call(c, m, 0x8007d060);
                c.A3 = 0x80090000;
                unchecked
                {
                    c.A3 = c.A3 + 0x1a78;
                    c.S2 = c.S2 + c.A3;
                    // An x offset is (tx * S6) >> 17 and a y offset is (ty * h) >> 12, both
                    // arithmetic. Example: with h = 20, A2 = 8 and entry (4096, 2048), the point
                    // is (FP + 5, y + 10).
                    c.V1 = (uint)(short)m.ReadU16(c.S2 + 0);
                    {
                        long __result = (long)((long)((int)c.V1) * (long)((int)c.S6));
                        c.LO = (uint)__result;
                        c.HI = (uint)((ulong)__result >> 32);
                    }
                    c.V1 = c.V0;
                    c.A3 = c.LO;
                    c.V0 = unchecked((uint)((int)c.A3 >> 17));
                    c.V0 = c.FP + c.V0;
                    m.WriteU16(c.V1 + 4, (ushort)(c.V0));
                    c.V0 = (uint)(short)m.ReadU16(c.S2 + 2);
                }
                {
                    long __result = (long)((long)((int)c.V0) * (long)((int)c.S5));
                    c.LO = (uint)__result;
                    c.HI = (uint)((ulong)__result >> 32);
                    unchecked
                    {
                        c.S0 = c.S3 + 1;
                        c.S0 = c.S0 << 2;
                    }
                    c.A3 = c.LO;
                    c.V0 = unchecked((uint)((int)c.A3 >> 12));
                    c.V0 = c.S4 + c.V0;
                    c.A3 = 0x80090000;
                    unchecked
                    {
                        c.A3 = c.A3 + 0x1a78;
                        c.S0 = c.S0 + c.A3;
                        m.WriteU16(c.V1 + 6, (ushort)(c.V0));
                        c.V0 = (uint)(short)m.ReadU16(c.S0 + 0);
                    }
                }
                {
                    long __result = (long)((long)((int)c.V0) * (long)((int)c.S6));
                    c.LO = (uint)__result;
                    c.HI = (uint)((ulong)__result >> 32);
                    unchecked
                    {
                        c.A3 = c.LO;
                        c.V0 = (uint)((int)c.A3 >> 17);
                        c.V0 = c.FP + c.V0;
                        m.WriteU16(c.V1 + 8, (ushort)(c.V0));
                        c.V0 = (uint)(short)m.ReadU16(c.S0 + 2);
                    }
                }
                {
                    long __result = (long)((long)((int)c.V0) * (long)((int)c.S5));
                    c.LO = (uint)__result;
                    c.HI = (uint)((ulong)__result >> 32);
                }
                {
                    unchecked
                    {
                        // S3 moves by 2 while three entries are read, so the last entry of one
                        // pass is the first entry of the next.
                        c.S3 = c.S3 + 2;
                        c.S1 = c.S3 << 2;
                    }
                    unchecked
                    {
                        c.A3 = c.LO;
                        c.V0 = (uint)((int)c.A3 >> 12);
                        c.V0 = c.S4 + c.V0;
                        c.A3 = 0x80090000;
                        c.A3 = unchecked(c.A3 + 0x1a78);
                        c.S1 = unchecked(c.S1 + c.A3);
                        m.WriteU16(c.V1 + 10, (ushort)(c.V0));
                        c.V0 = (uint)(short)m.ReadU16(c.S1 + 0);
                    }
                }
                {
                    long __result = (long)((long)((int)c.V0) * (long)((int)c.S6));
                    c.LO = (uint)__result;
                    c.HI = (uint)((ulong)__result >> 32);
                    c.A3 = c.LO;
                    c.V0 = unchecked((uint)((int)c.A3 >> 17));
                    c.V0 = c.FP + c.V0;
                    m.WriteU16(c.V1 + 16, (ushort)(c.V0));
                    c.V0 = (uint)(short)m.ReadU16(c.S1 + 2);
                }
                {
                    long __result = (long)((long)((int)c.V0) * (long)((int)c.S5));
                    c.LO = (uint)__result;
                    c.HI = (uint)((ulong)__result >> 32);
                    // The fourth pair at +12/+14 is the centre-right point (FP, y), and the third
                    // entry goes to +16/+18.
                    m.WriteU16(c.V1 + 12, (ushort)(c.FP));
                    m.WriteU16(c.V1 + 14, (ushort)(c.S4));
                    c.A3 = c.LO;
                    c.V0 = unchecked((uint)((int)c.A3 >> 12));
                    c.V0 = c.S4 + c.V0;
                    m.WriteU16(c.V1 + 18, (ushort)(c.V0));
                }
                c.A3 = m.ReadU32(c.SP + 60);
                c.A0 = m.ReadU32(c.SP + 56);
                c.A1 = m.ReadU32(c.A3 + 0);
                c.RA = 0x800684b0;
                // The second block takes the same entries subtracted from the left edge S7. They
                // are stored in reverse slot order: entry S3+2 goes to +4, entry S3+1 to +8 and
                // entry S3 to +16, with (S7, y) at +12.
                Dispatch.Dispatcher.Call(c, m, 0x8007d060);
                c.V1 = (uint)(short)m.ReadU16(c.S2 + 0);
                {
                    long __result = (long)((long)((int)c.V1) * (long)((int)c.S6));
                    c.LO = (uint)__result;
                    c.HI = (uint)((ulong)__result >> 32);
                }
                c.V1 = c.V0;
                unchecked
                {
                    c.A3 = c.LO;
                    c.V0 = (uint)((int)c.A3 >> 17);
                    c.V0 = c.S7 - c.V0;
                    m.WriteU16(c.V1 + 16, (ushort)(c.V0));
                    c.V0 = (uint)(short)m.ReadU16(c.S2 + 2);
                }
                {
                    long __result = (long)((long)((int)c.V0) * (long)((int)c.S5));
                    c.LO = (uint)__result;
                    c.HI = (uint)((ulong)__result >> 32);
                    c.A3 = c.LO;
                    c.V0 = unchecked((uint)((int)c.A3 >> 12));
                    c.V0 = c.S4 + c.V0;
                    m.WriteU16(c.V1 + 18, (ushort)(c.V0));
                    c.V0 = (uint)(short)m.ReadU16(c.S0 + 0);
                }
                {
                    long __result = (long)((long)((int)c.V0) * (long)((int)c.S6));
                    c.LO = (uint)__result;
                    c.HI = (uint)((ulong)__result >> 32);
                    c.A3 = c.LO;
                    c.V0 = unchecked((uint)((int)c.A3 >> 17));
                    c.V0 = c.S7 - c.V0;
                    m.WriteU16(c.V1 + 8, (ushort)(c.V0));
                    c.V0 = (uint)(short)m.ReadU16(c.S0 + 2);
                }
                {
                    long __result = (long)((long)((int)c.V0) * (long)((int)c.S5));
                    c.LO = (uint)__result;
                    c.HI = (uint)((ulong)__result >> 32);
                    c.A3 = c.LO;
                    c.V0 = unchecked((uint)((int)c.A3 >> 12));
                    c.V0 = c.S4 + c.V0;
                    m.WriteU16(c.V1 + 10, (ushort)(c.V0));
                    c.V0 = (uint)(short)m.ReadU16(c.S1 + 0);
                }
                {
                    long __result = (long)((long)((int)c.V0) * (long)((int)c.S6));
                    c.LO = (uint)__result;
                    c.HI = (uint)((ulong)__result >> 32);
                    c.A3 = c.LO;
                    c.V0 = unchecked((uint)((int)c.A3 >> 17));
                    c.V0 = c.S7 - c.V0;
                    m.WriteU16(c.V1 + 4, (ushort)(c.V0));
                    c.V0 = (uint)(short)m.ReadU16(c.S1 + 2);
                }
                {
                    long __result = (long)((long)((int)c.V0) * (long)((int)c.S5));
                    c.LO = (uint)__result;
                    c.HI = (uint)((ulong)__result >> 32);
                    unchecked
                    {
                        m.WriteU16(c.V1 + 12, (ushort)(c.S7));
                        m.WriteU16(c.V1 + 14, (ushort)(c.S4));
                        c.A3 = c.LO;
                        c.V0 = (uint)((int)c.A3 >> 12);
                        c.V0 = c.S4 + c.V0;
                        m.WriteU16(c.V1 + 6, (ushort)(c.V0));
                        // The loop ends once S3 reaches 12. Interrupts are polled only between
                        // passes, not after the last one.
                        c.V0 = (uint)((int)c.S3 < 12 ? 1 : 0);
                    }
                }
                if (c.V0 == 0)
                {
                    break;
                }
                Interrupts.Irq.Poll(c, m);
            }
            c.RA = m.ReadU32(c.SP + 52);
            c.FP = m.ReadU32(c.SP + 48);
            c.S7 = m.ReadU32(c.SP + 44);
            c.S6 = m.ReadU32(c.SP + 40);
            c.S5 = m.ReadU32(c.SP + 36);
            c.S4 = m.ReadU32(c.SP + 32);
            c.S3 = m.ReadU32(c.SP + 28);
            c.S2 = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP += 56;
        }
        /// <summary>
        /// Calls 0x80079140 and then 0x80079a38, without changing any argument registers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_task021(CpuContext c, IMemory m)
        {
            c.SP -= 24;
            m.WriteU32(c.SP + 16, c.RA);
            c.RA = 0x800685b0;
            Dispatch.Dispatcher.Call(c, m, 0x80079140);
            c.RA = 0x800685b8;
            Dispatch.Dispatcher.Call(c, m, 0x80079a38);
            c.RA = m.ReadU32(c.SP + 16);
            c.SP += 24;
        }
        /// <summary>
        /// The Impl body runs only when the PreHook for the Registered list event returns true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_vblank_register_task02_callback(CpuContext c, IMemory m)
        {
            if (!PreHook.Run(GT2Port.Multiplayer.VblankList.Registered, c, m)) { return; }
            gt2_main_vblank_register_task02_callback_Impl(c, m);
        }
        /// <summary>
        /// Fills words +8 and +12 of the entry at 0x801d0000-0x6b64, then passes the address
        /// 0x801f0688 and the entry to 0x80083030.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_vblank_register_task02_callback_Impl(CpuContext c, IMemory m)
        {
            c.SP -= 24;
            c.A1 = 0x801d0000;
            c.A1 = unchecked(c.A1 - 0x6b64);
            c.V0 = 0x80070000;
            unchecked
            {
                c.V0 = c.V0 - 0x7960;
                m.WriteU32(c.SP + 16, c.RA);
                m.WriteU32(c.A1 + 8, c.V0);
                c.V0 = 0x20000;
                c.A0 = 0x801f0000;
                c.A0 = c.A0 + 0x688;
                m.WriteU32(c.A1 + 12, c.V0);
                c.RA = 0x800685f8;
                Dispatch.Dispatcher.Call(c, m, 0x80083030);
                c.RA = m.ReadU32(c.SP + 16);
                c.SP += 24;
            }
        }
        /// <summary>
        /// The Impl body runs only when the PreHook for the Unregistered list event returns true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_vblank_unregister_task02_callback(CpuContext c, IMemory m)
        {
            if (!PreHook.Run(GT2Port.Multiplayer.VblankList.Unregistered, c, m)) { return; }
            gt2_main_vblank_unregister_task02_callback_Impl(c, m);
        }
        /// <summary>
        /// Passes the same two addresses that the register path uses to 0x800830cc, without writing
        /// the entry's fields.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_vblank_unregister_task02_callback_Impl(CpuContext c, IMemory m)
        {
            c.SP -= 24;
            c.A1 = 0x801d0000;
            c.A0 = 0x801f0000;
            c.A0 = c.A0 + 0x688;
            unchecked
            {
                m.WriteU32(c.SP + 16, c.RA);
                c.A1 = c.A1 - 0x6b64;
                c.RA = 0x80068624;
                Dispatch.Dispatcher.Call(c, m, 0x800830cc);
                c.RA = m.ReadU32(c.SP + 16);
                c.SP += 24;
            }
        }
    }
}
