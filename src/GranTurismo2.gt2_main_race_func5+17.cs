/*
 * Routines of the GranTurismo2 partial class that act on a CpuContext register set and IMemory.
 * Arguments arrive in A0–A3, with a fifth read from the caller's stack, and results leave in V0.
 * Routines that need a frame carve it from SP and release it before returning. Routines that call
 * out save RA and the S registers they use into that frame, keep values needed after a call in S
 * registers, and reach other routines only through Dispatcher.Call with numeric targets. The work
 * covers a ten-slot record history with a best-record copy, a 164-byte-record list capped at 100,
 * a clamped counter, bit sets addressed by index, an insertion sort of six indices by byte key,
 * and stack buffers built up and passed down a chain of calls.
 */
namespace Recompiled
{
    using RecompOne.Runtime.Dispatch;
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Memory;
    using System.Runtime.CompilerServices;
    using static Recompiled.GranTurismo2;

    public static partial class GranTurismo2
    {
        /// <summary>
        /// Appends a record to a history of up to ten 20-byte entries at A0+8, unless the halfword
        /// at A0+2 equals A1. It also updates a best entry at A0+208 and a capped counter, then
        /// calls 2147868008u with A0+228. The record's first word is A2, or 0xFFFFFFFF when the
        /// fifth argument is nonzero; its halfword at 244 is the low 16 bits of A3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_race_func5(CpuContext c, IMemory m) {
            c.SP = c.SP - 24u;
            // After the 24-byte drop, SP+40 is the caller's SP+16, where the fifth argument lives.
            c.V0 = m.ReadU32(c.SP + 40u);
            if (c.V0 == 0u) {
                m.WriteU32(c.SP + 16u, c.RA);
            } else {
                m.WriteU32(c.SP + 16u, c.RA);
                // 0xFFFFFFFF marks a record with no value; the best-entry test below skips such
                // records.
                c.A2 = 4294967295u;
            }
            c.V0 = (uint)(short)m.ReadU16(c.A0 + 2u);
            // Equality with A1 skips every write and the final call; only RA is saved and
            // restored.
            if (c.V0 != c.A1) {
                c.V0 = (uint)m.ReadU16(c.A0 + 4u);
                // The record is staged at A0+228..A0+247: the value word here, the words at
                // 232–240 left as they were, and the halfword at 244.
                m.WriteU32(c.A0 + 228u, c.A2);
                m.WriteU16(c.A0 + 244u, (ushort)c.A3);
                c.V0 = c.V0 + 1u;
                m.WriteU16(c.A0 + 4u, (ushort)c.V0);
                c.V0 = c.V0 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                // The count is reread as signed 16-bit; after the increment, a value of 11 or more
                // means all ten slots were already in use.
                c.V0 = (uint)((int)c.V0 < 11 ? 1 : 0);
                if (c.V0 == 0u) {
                    c.A1 = 0u;
                    // With the history full, entries 1–9 shift down one slot. The loop moves
                    // eleven 16-byte blocks from A0+28..A0+203 to A0+8, and the trailing word
                    // completes 180 bytes, which is nine 20-byte entries. This frees slot 9 at
                    // A0+188.
                    c.V1 = c.A0 + 8u;
                    c.V0 = c.A0 + 28u;
                    c.A1 = c.A0 + 204u;
                    while (true) {
                        c.T0 = m.ReadU32(c.V0);
                        c.T1 = m.ReadU32(c.V0 + 4u);
                        c.T2 = m.ReadU32(c.V0 + 8u);
                        c.T3 = m.ReadU32(c.V0 + 12u);
                        m.WriteU32(c.V1, c.T0);
                        m.WriteU32(c.V1 + 4u, c.T1);
                        m.WriteU32(c.V1 + 8u, c.T2);
                        m.WriteU32(c.V1 + 12u, c.T3);
                        c.V0 = c.V0 + 16u;
                        if (c.V0 == c.A1) {
                            break;
                        }
                        c.V1 = c.V1 + 16u;
                        RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                    }
                    c.V1 = c.V1 + 16u;
                    c.T0 = m.ReadU32(c.V0);
                    m.WriteU32(c.V1, c.T0);
                    // The count is set back to 10 so the new record lands in the last slot.
                    c.V0 = 10u;
                    m.WriteU16(c.A0 + 4u, (ushort)c.V0);
                    c.A1 = 0u;
                } else {
                    c.A1 = 0u;
                }
                // The slot address is A0+8+20*(count-1), with the factor 20 built as (n*4+n)*4.
                // For example, count 4 gives A0+68 and count 10 gives A0+188.
                c.V1 = (uint)(short)m.ReadU16(c.A0 + 4u);
                c.V1 = c.V1 - 1u;
                c.V0 = c.V1 << 2;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 2;
                c.V0 = c.A0 + c.V0;
                c.T0 = m.ReadU32(c.A0 + 228u);
                c.T1 = m.ReadU32(c.A0 + 232u);
                c.T2 = m.ReadU32(c.A0 + 236u);
                c.T3 = m.ReadU32(c.A0 + 240u);
                m.WriteU32(c.V0 + 8u, c.T0);
                m.WriteU32(c.V0 + 12u, c.T1);
                m.WriteU32(c.V0 + 16u, c.T2);
                m.WriteU32(c.V0 + 20u, c.T3);
                c.T0 = m.ReadU32(c.A0 + 244u);
                m.WriteU32(c.V0 + 24u, c.T0);
                c.V1 = m.ReadU32(c.A0 + 228u);
                c.V0 = 4294967295u;
                // A record holding 0xFFFFFFFF never becomes best. Otherwise it wins only when its
                // value is below the best value at A0+208, compared unsigned, so a best of
                // 0xFFFFFFFF loses to any real value. Example: best 5000, new 4800 gives A1 = 1.
                if (c.V1 == c.V0) {
                    c.A2 = c.A0 + 228u;
                } else {
                    c.A2 = c.A0 + 228u;
                    c.V0 = m.ReadU32(c.A0 + 208u);
                    c.A1 = (uint)(c.V1 < c.V0 ? 1 : 0);
                }
                if (c.A1 != 0u) {
                    // A new best copies the current counter into A0+6 and the whole 20-byte record
                    // into A0+208..A0+227.
                    c.V0 = (uint)m.ReadU16(c.A0 + 2u);
                    m.WriteU16(c.A0 + 6u, (ushort)c.V0);
                    c.T0 = m.ReadU32(c.A0 + 228u);
                    c.T1 = m.ReadU32(c.A0 + 232u);
                    c.T2 = m.ReadU32(c.A0 + 236u);
                    c.T3 = m.ReadU32(c.A0 + 240u);
                    m.WriteU32(c.A0 + 208u, c.T0);
                    m.WriteU32(c.A0 + 212u, c.T1);
                    m.WriteU32(c.A0 + 216u, c.T2);
                    m.WriteU32(c.A0 + 220u, c.T3);
                    c.T0 = m.ReadU32(c.A0 + 244u);
                    m.WriteU32(c.A0 + 224u, c.T0);
                }
                // The counter at A0+2 advances once per appended record and is held at 999 once it
                // reaches 1000; the A1 guard above compares against its value before this step.
                c.V0 = (uint)m.ReadU16(c.A0 + 2u);
                c.V0 = c.V0 + 1u;
                m.WriteU16(c.A0 + 2u, (ushort)c.V0);
                c.V0 = c.V0 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = (uint)((int)c.V0 < 1000 ? 1 : 0);
                if (c.V0 == 0u) {
                    c.V0 = 999u;
                    m.WriteU16(c.A0 + 2u, (ushort)c.V0);
                } else {
                    c.V0 = 999u;
                }
                // A2 still holds A0+228, so the staged record is the argument of the final call.
                c.A0 = c.A2;
                c.RA = 2147870008u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147868008u);
            }
            c.RA = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Passes A0+16, 0 and 16 to 2148060720u, then passes A0+16 and the original A1 to
        /// 2148060892u. S0 and S1 carry these values across the first call and are restored from
        /// the frame afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_arcaderace_func6(CpuContext c, IMemory m) {
            c.SP = c.SP - 32u;
            m.WriteU32(c.SP + 20u, c.S1);
            c.S1 = c.A1;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0 + 16u;
            c.A0 = c.S0;
            c.A1 = 0u;
            m.WriteU32(c.SP + 24u, c.RA);
            c.A2 = 16u;
            c.RA = 2147870064u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148060720u);
            c.A0 = c.S0;
            c.A1 = c.S1;
            c.RA = 2147870076u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148060892u);
            c.RA = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Stores A1 at A0+64 and feeds it to 2147880628u, then feeds that result to 2147880596u.
        /// Next it passes A0+32, 0 and 32 to 2148060720u. Finally it passes A0+32, together with
        /// the word at the address returned by 2147880596u, to 2148060892u.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_arcaderace_func7(CpuContext c, IMemory m) {
            c.SP = c.SP - 32u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            c.A0 = c.A1;
            m.WriteU32(c.SP + 24u, c.RA);
            m.WriteU32(c.SP + 20u, c.S1);
            m.WriteU32(c.S0 + 64u, c.A0);
            c.RA = 2147870128u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147880628u);
            c.A0 = c.V0;
            c.RA = 2147870136u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147880596u);
            c.S0 = c.S0 + 32u;
            c.A0 = c.S0;
            c.A1 = 0u;
            // S1 keeps the returned address for use after the next call, where it is dereferenced.
            c.S1 = c.V0;
            c.A2 = 32u;
            c.RA = 2147870160u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148060720u);
            c.A1 = m.ReadU32(c.S1);
            c.A0 = c.S0;
            c.RA = 2147870172u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148060892u);
            c.RA = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Calls 2148020228u with A1, then calls 2147870096u with the original A0 and that result
        /// as the second argument; S0 holds A0 across the first call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_arcaderace_func8(CpuContext c, IMemory m) {
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            m.WriteU32(c.SP + 20u, c.RA);
            c.A0 = c.A1;
            c.RA = 2147870216u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148020228u);
            c.A0 = c.S0;
            c.A1 = c.V0;
            c.RA = 2147870228u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147870096u);
            c.RA = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Passes A0, 0 and 12 to 2148060720u, then sets the word at A0+4 to 0xFFFFFFFF. Because
        /// the store comes after the call, that word ends as 0xFFFFFFFF whatever the call left
        /// there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_race_func7(CpuContext c, IMemory m) {
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            c.A1 = 0u;
            m.WriteU32(c.SP + 20u, c.RA);
            c.A2 = 12u;
            c.RA = 2147870272u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148060720u);
            c.V0 = 4294967295u;
            m.WriteU32(c.S0 + 4u, c.V0);
            c.RA = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Passes A0 unchanged, with 0 and 148, to 2148060720u; only RA is saved.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_memset_caller_ovr5(CpuContext c, IMemory m) {
            c.SP = c.SP - 24u;
            c.A1 = 0u;
            m.WriteU32(c.SP + 16u, c.RA);
            c.A2 = 148u;
            c.RA = 2147870316u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148060720u);
            c.RA = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Adds each of the six bytes at A0+142..A0+147 to the byte six places earlier, at
        /// A0+136..A0+141. Sums wrap at 8 bits, so 250 plus 10 stores 4. The loop runs exactly six
        /// times.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_race_func8(CpuContext c, IMemory m) {
            c.A2 = c.A0;
            c.A1 = 0u;
            c.V1 = c.A2 + c.A1;
            while (true) {
                c.V0 = (uint)m.ReadU8(c.V1 + 136u);
                c.A0 = (uint)m.ReadU8(c.V1 + 142u);
                c.A1 = c.A1 + 1u;
                c.V0 = c.V0 + c.A0;
                m.WriteU8(c.V1 + 136u, (byte)c.V0);
                c.V0 = (uint)((int)c.A1 < 6 ? 1 : 0);
                if (c.V0 == 0u) {
                    break;
                }
                c.V1 = c.A2 + c.A1;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            c.V1 = c.A2 + c.A1;
        }

        /// <summary>
        /// Writes the indices 0–5 into the byte array at A1, ordered by the signed byte key at
        /// A0+136+index, largest key first, using insertion. Each index T0 is placed before the
        /// first listed index whose key is strictly smaller, so equal keys keep ascending index
        /// order. Only A1[0..5] are written, and their prior contents are never read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_race_func9(CpuContext c, IMemory m) {
            c.T0 = 0u;
            while (true) {
                c.V0 = (uint)((int)c.T0 < 6 ? 1 : 0);
                if (c.V0 == 0u) {
                    c.V0 = c.A0 + c.T0;
                    return;
                }
                c.V0 = c.A0 + c.T0;
                // This is the key of the index being inserted, sign-extended so bytes 0x80..0xFF
                // compare as negative.
                c.A2 = (uint)(sbyte)m.ReadU8(c.V0 + 136u);
                c.V1 = c.T0;
                c.A3 = 0u;
                while (true) {
                    c.V0 = (uint)((int)c.A3 < (int)c.T0 ? 1 : 0);
                    if (c.V0 == 0u) {
                        c.V0 = c.A1 + c.A3;
                        break;
                    }
                    c.V0 = c.A1 + c.A3;
                    c.V0 = (uint)(sbyte)m.ReadU8(c.V0);
                    c.V0 = c.A0 + c.V0;
                    c.V0 = (uint)(sbyte)m.ReadU8(c.V0 + 136u);
                    // The scan stops at the first slot whose key is strictly below the new key; a
                    // tie keeps scanning, which places the new index after it.
                    c.V0 = (uint)((int)c.V0 < (int)c.A2 ? 1 : 0);
                    if (c.V0 == 0u) {
                        c.V0 = c.A1 + c.T0;
                    } else {
                        // Shifts A1[A3..T0-1] up one byte, working down from A1[T0]. A2 is reused
                        // as the counter, which costs nothing because the scan ends right after.
                        c.V0 = c.A1 + c.T0;
                        c.A2 = c.T0;
                        while (true) {
                            c.V1 = (uint)m.ReadU8(c.V0 - 1u);
                            c.A2 = c.A2 - 1u;
                            m.WriteU8(c.V0, (byte)c.V1);
                            c.V0 = (uint)((int)c.A3 < (int)c.A2 ? 1 : 0);
                            if (c.V0 == 0u) {
                                break;
                            }
                            c.V0 = c.A1 + c.A2;
                            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                        }
                        c.V0 = c.A1 + c.A2;
                        c.V1 = c.A3;
                        break;
                    }
                    c.A3 = c.A3 + 1u;
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                }
                // V1 is the insertion slot: T0, the list end, when no smaller key was found,
                // otherwise A3. For example, keys 5, 9, 5 for indices 0–2 give [0], then [1,0],
                // then [1,0,2].
                c.V0 = c.A1 + c.V1;
                m.WriteU8(c.V0, (byte)c.T0);
                c.T0 = c.T0 + 1u;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
        }

        /// <summary>
        /// Passes A0, 0 and 88668 (65536 | 23132) to 2148060720u.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_memset_caller_15a5c(CpuContext c, IMemory m) {
            c.SP = c.SP - 24u;
            c.A2 = 65536u;
            c.A2 = c.A2 | 23132u;
            m.WriteU32(c.SP + 16u, c.RA);
            c.A1 = 0u;
            c.RA = 2147870548u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148060720u);
            c.RA = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Computes a base S0 = 2149384192 - 26400 = 2149357792 and passes the word at S0+49020+64
        /// to 2147880628u. It returns S0 + 536 + 36*result in V0, with 36n built as ((n*8)+n)*4; a
        /// result of 2 gives S0+608. The same target receives the word that
        /// gt2_main_shared_arcaderace_func7 stores at its A0+64.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_arcaderace_func9(CpuContext c, IMemory m) {
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = 2149384192u;
            c.S0 = c.S0 - 26400u;
            c.V0 = 49020u;
            c.V0 = c.S0 + c.V0;
            m.WriteU32(c.SP + 20u, c.RA);
            c.A0 = m.ReadU32(c.V0 + 64u);
            c.RA = 2147870604u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147880628u);
            c.V1 = c.V0 << 3;
            c.V1 = c.V1 + c.V0;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + 536u;
            c.V0 = c.V1 + c.S0;
            c.RA = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Adds A1 to the signed word at A0+16404 and clamps the result to 0..99999999 (99942400 |
        /// 57599). The sum is stored first and then overwritten if it is out of range. For example,
        /// 99999000 + 5000 ends as 99999999, and 300 + (-500) ends as 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_gt_race_func2(CpuContext c, IMemory m) {
            c.V1 = 99942400u;
            c.V0 = m.ReadU32(c.A0 + 16404u);
            c.V1 = c.V1 | 57599u;
            c.V0 = c.V0 + c.A1;
            m.WriteU32(c.A0 + 16404u, c.V0);
            c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
            if (c.V0 != 0u) {
                m.WriteU32(c.A0 + 16404u, c.V1);
            }
            c.V0 = m.ReadU32(c.A0 + 16404u);
            if ((int)c.V0 < 0) {
                m.WriteU32(c.A0 + 16404u, 0u);
            }
        }

        /// <summary>
        /// Appends a 164-byte record from A1 to a list whose signed 16-bit count sits at A0 and
        /// whose entries start at A0+4, then increments the count. When the count is already 100 or
        /// more, nothing is copied and V0 is 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_racemenu_func2(CpuContext c, IMemory m) {
            c.V1 = (uint)(short)m.ReadU16(c.A0);
            c.V0 = (uint)((int)c.V1 < 100 ? 1 : 0);
            if (c.V0 != 0u) {
                // The entry offset is count*164, built as ((n*4+n)*8+n)*4; a count of 3 puts the
                // entry at A0+496.
                c.V0 = c.V1 << 2;
            } else {
                c.V0 = c.V1 << 2;
                c.V0 = 0u;
                return;
            }
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.A0 + c.V0;
            c.V0 = c.V0 + 4u;
            // Ten 16-byte blocks copy bytes 0–159, then the word at A1+160 completes the 164
            // bytes.
            c.V1 = c.A1 + 160u;
            while (true) {
                c.A2 = m.ReadU32(c.A1);
                c.A3 = m.ReadU32(c.A1 + 4u);
                c.T0 = m.ReadU32(c.A1 + 8u);
                c.T1 = m.ReadU32(c.A1 + 12u);
                m.WriteU32(c.V0, c.A2);
                m.WriteU32(c.V0 + 4u, c.A3);
                m.WriteU32(c.V0 + 8u, c.T0);
                m.WriteU32(c.V0 + 12u, c.T1);
                c.A1 = c.A1 + 16u;
                if (c.A1 == c.V1) {
                    break;
                }
                c.V0 = c.V0 + 16u;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            c.V0 = c.V0 + 16u;
            c.A2 = m.ReadU32(c.A1);
            m.WriteU32(c.V0, c.A2);
            c.V1 = (uint)m.ReadU16(c.A0);
            c.V0 = 1u;
            c.V1 = c.V1 + c.V0;
            m.WriteU16(c.A0, (ushort)c.V1);
        }

        /// <summary>
        /// Returns 1 in V0 if bit A1 of the bit set at A0+154 is set, else 0. For a non-negative
        /// index the byte is A1&gt;&gt;3 and the bit is A1 mod 8; index 19 tests mask 8 in the byte
        /// at A0+156.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_racegtarcade_is_part_owned(CpuContext c, IMemory m) {
            c.A2 = c.A0;
            if ((int)c.A1 >= 0) {
                c.V1 = c.A1;
            } else {
                c.V1 = c.A1;
                c.V1 = c.A1 + 7u;
            }
            c.V1 = (uint)((int)c.V1 >> 3);
            c.V1 = c.V1 << 3;
            c.V1 = c.A1 - c.V1;
            c.A0 = 1u;
            c.V0 = (uint)((int)c.A1 >> 3);
            c.V0 = c.A2 + c.V0;
            c.V0 = (uint)m.ReadU8(c.V0 + 154u);
            c.A0 = c.A0 << ((int)c.V1 & 31);
            c.V0 = c.V0 & c.A0;
            c.V0 = (uint)(0u < c.V0 ? 1 : 0);
        }

        /// <summary>
        /// Sets bit A1 of the bit set at A0+154, splitting the index the same way as
        /// gt2_main_shared_racegtarcade_is_part_owned, then adds A2 to the word at A0+144. For
        /// example, A1 = 10 and A2 = 500 ORs mask 4 into the byte at A0+155 and grows the word by
        /// 500. A2 is added even when the bit was already set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_gtmode_set_part_owned(CpuContext c, IMemory m) {
            c.A3 = c.A0;
            c.V1 = c.A1;
            if ((int)c.V1 >= 0) {
                c.A0 = c.V1;
            } else {
                c.A0 = c.V1;
                c.A0 = c.V1 + 7u;
            }
            c.A0 = (uint)((int)c.A0 >> 3);
            c.A0 = c.A0 << 3;
            c.A0 = c.V1 - c.A0;
            c.A1 = 1u;
            c.V1 = (uint)((int)c.V1 >> 3);
            c.V1 = c.A3 + c.V1;
            c.V0 = (uint)m.ReadU8(c.V1 + 154u);
            c.A1 = c.A1 << ((int)c.A0 & 31);
            c.V0 = c.V0 | c.A1;
            m.WriteU8(c.V1 + 154u, (byte)c.V0);
            c.V0 = m.ReadU32(c.A3 + 144u);
            c.V0 = c.V0 + c.A2;
            m.WriteU32(c.A3 + 144u, c.V0);
        }

        /// <summary>
        /// Sets bit A0 in the byte array starting at A1 itself, with no offset: the byte is
        /// A1+(A0&gt;&gt;3) and the mask is 1&lt;&lt;(A0 mod 8). Index 10 ORs 4 into the byte at
        /// A1+1. Nothing is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_gtmode_task4(CpuContext c, IMemory m) {
            c.V1 = c.A0;
            if ((int)c.V1 >= 0) {
                c.V0 = c.A1;
            } else {
                c.V0 = c.A1;
                c.A0 = c.V1 + 7u;
            }
            c.A0 = (uint)((int)c.A0 >> 3);
            c.A0 = c.A0 << 3;
            c.A0 = c.V1 - c.A0;
            c.A1 = 1u;
            c.V1 = (uint)((int)c.V1 >> 3);
            c.V1 = c.V0 + c.V1;
            c.V0 = (uint)m.ReadU8(c.V1);
            c.A1 = c.A1 << ((int)c.A0 & 31);
            c.V0 = c.V0 | c.A1;
            m.WriteU8(c.V1, (byte)c.V0);
        }

        /// <summary>
        /// Uses a 680-byte frame. It hands the original A0 and a buffer at SP+16 to 2147873808u,
        /// then that buffer and a second buffer at SP+216 to 2147971604u. Finally it passes the
        /// SP+216 buffer, ten times the byte at SP+643, and the original A1 to 2147961656u.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_switch_func0(CpuContext c, IMemory m) {
            c.SP = c.SP - 680u;
            m.WriteU32(c.SP + 668u, c.S1);
            c.S1 = c.A1;
            c.A1 = c.SP + 16u;
            m.WriteU32(c.SP + 672u, c.RA);
            m.WriteU32(c.SP + 664u, c.S0);
            c.RA = 2147871064u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147873808u);
            c.A0 = c.SP + 16u;
            c.S0 = c.SP + 216u;
            c.A1 = c.S0;
            c.RA = 2147871080u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147971604u);
            c.A0 = c.S0;
            // The byte at SP+643 and the cleared byte at SP+642 lie at offsets 427 and 426 of the
            // SP+216 buffer, and the clear happens before the last call. A byte of 7 yields A1 =
            // 70, built as (7*4+7)*2.
            c.V0 = (uint)m.ReadU8(c.SP + 643u);
            c.A2 = c.S1;
            m.WriteU8(c.SP + 642u, (byte)0);
            c.A1 = c.V0 << 2;
            c.A1 = c.A1 + c.V0;
            c.A1 = c.A1 << 1;
            c.RA = 2147871112u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147961656u);
            c.RA = m.ReadU32(c.SP + 672u);
            c.S1 = m.ReadU32(c.SP + 668u);
            c.S0 = m.ReadU32(c.SP + 664u);
            c.SP = c.SP + 680u;
        }

        /// <summary>
        /// Follows the same call chain as gt2_main_switch_func0, reading A0 as a record whose
        /// halfwords at +126 and +128 select table slots. After the chain it calls 2147962372u with
        /// the byte at SP+258 (offset 42 of the SP+216 buffer) and the original A1, A2 and A3.
        /// S2–S5 hold A0–A3 across every call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_race_switch_func10(CpuContext c, IMemory m) {
            c.SP = c.SP - 696u;
            m.WriteU32(c.SP + 672u, c.S2);
            c.S2 = c.A0;
            m.WriteU32(c.SP + 676u, c.S3);
            c.S3 = c.A1;
            m.WriteU32(c.SP + 680u, c.S4);
            c.S4 = c.A2;
            m.WriteU32(c.SP + 684u, c.S5);
            c.S5 = c.A3;
            m.WriteU32(c.SP + 688u, c.RA);
            m.WriteU32(c.SP + 668u, c.S1);
            m.WriteU32(c.SP + 664u, c.S0);
            c.S0 = (uint)m.ReadU16(c.S2 + 126u);
            c.S1 = (uint)m.ReadU16(c.S2 + 128u);
            c.A1 = c.SP + 16u;
            c.RA = 2147871196u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147873808u);
            c.A0 = c.SP + 16u;
            // After the first call, five pointers into the record are written at SP+56..SP+72,
            // offsets 40–56 of the SP+16 buffer. With i from +126 they are A0+3032+4i, A0+3072+64i
            // and A0+3712+8i; with j from +128 they are A0+3952+4j and A0+3992+64j. For example, i
            // = 2 gives A0+3040, A0+3200 and A0+3728.
            c.V0 = c.S0 << 2;
            c.V0 = c.V0 + 3032u;
            c.V0 = c.S2 + c.V0;
            m.WriteU32(c.SP + 56u, c.V0);
            c.V0 = c.S0 << 6;
            c.V0 = c.V0 + 3072u;
            c.V0 = c.S2 + c.V0;
            c.S0 = c.S0 << 3;
            c.S0 = c.S0 + 3712u;
            c.S0 = c.S2 + c.S0;
            m.WriteU32(c.SP + 60u, c.V0);
            c.V0 = c.S1 << 2;
            c.V0 = c.V0 + 3952u;
            c.V0 = c.S2 + c.V0;
            c.S1 = c.S1 << 6;
            c.S1 = c.S1 + 3992u;
            c.S1 = c.S2 + c.S1;
            m.WriteU32(c.SP + 64u, c.S0);
            m.WriteU32(c.SP + 68u, c.V0);
            m.WriteU32(c.SP + 72u, c.S1);
            // The halfword at A0+124 and the byte at A0+123 are written to buffer offsets 140 and
            // 142 before the buffer is passed on.
            c.V0 = (uint)m.ReadU16(c.S2 + 124u);
            c.S0 = c.SP + 216u;
            m.WriteU16(c.SP + 156u, (ushort)c.V0);
            c.V0 = (uint)m.ReadU8(c.S2 + 123u);
            c.A1 = c.S0;
            m.WriteU8(c.SP + 158u, (byte)c.V0);
            c.RA = 2147871308u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147971604u);
            c.A0 = c.S0;
            c.V0 = (uint)m.ReadU8(c.SP + 643u);
            c.A2 = c.S3;
            m.WriteU8(c.SP + 642u, (byte)0);
            c.A1 = c.V0 << 2;
            c.A1 = c.A1 + c.V0;
            c.A1 = c.A1 << 1;
            c.RA = 2147871340u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147961656u);
            // S3–S5 still hold the caller's A1–A3, so the final call receives them unchanged.
            c.A1 = c.S3;
            c.A2 = c.S4;
            c.A0 = (uint)m.ReadU8(c.SP + 258u);
            c.A3 = c.S5;
            c.RA = 2147871360u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147962372u);
            c.RA = m.ReadU32(c.SP + 688u);
            c.S5 = m.ReadU32(c.SP + 684u);
            c.S4 = m.ReadU32(c.SP + 680u);
            c.S3 = m.ReadU32(c.SP + 676u);
            c.S2 = m.ReadU32(c.SP + 672u);
            c.S1 = m.ReadU32(c.SP + 668u);
            c.S0 = m.ReadU32(c.SP + 664u);
            c.SP = c.SP + 696u;
        }

        /// <summary>
        /// Returns 1 in V0 if the byte at A0 + 36*A1 + 4664 is nonzero, else 0; A1 = 3 tests
        /// A0+4772. A0 is left holding A0 + 36*A1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_race_switch_func12(CpuContext c, IMemory m) {
            c.V0 = c.A1 << 3;
            c.V0 = c.V0 + c.A1;
            c.V0 = c.V0 << 2;
            c.A0 = c.A0 + c.V0;
            c.V0 = (uint)m.ReadU8(c.A0 + 4664u);
            c.V0 = (uint)(0u < c.V0 ? 1 : 0);
        }
    }
}
