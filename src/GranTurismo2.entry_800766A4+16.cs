/*
 * Routines that pass arguments in A0–A3, return results in V0, and save the S registers and RA
 * they change in a stack frame below SP, working on an emulated register set (CpuContext) and
 * address space (IMemory) and reaching other routines through Dispatcher.Call with RA set to the
 * resume address. Below, "slot N" is the word at 2148073472+N. The loaders gt2_main_menu_func0,
 * gt2_main_menu_func1, gt2_main_shared_menuarcade_func1 and gt2_main_gtmode_task8 pick a halfword
 * from a table of 10-byte rows indexed by a global byte, pass it with a buffer to the same
 * dispatched routine, and record the buffer pointer in slots 10348–10368. Two of the loaders also
 * set the mode word in slot 10360 to 2 or 1, and gt2_main_sharedovr_func4 and
 * gt2_main_shared_arcadegt_get_main_car_part branch on that mode to choose a stored buffer, so
 * those readers depend on a loader having run first. The other routines are index lookups and
 * walkers over length-prefixed records, and their loops call Irq.Poll on every repeat.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class GranTurismo2 {
        /// <summary>
        /// Continues a lookup inside a 48-byte frame it never allocates: it restores RA and S0–S5
        /// from SP+16..SP+40 and pops 48 bytes, so it must be entered with SP at such a frame and
        /// with S5 holding an output pointer or zero. V0 ends as the found value, or uint.MaxValue
        /// when there is none.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800766A4(CpuContext c, IMemory m) {
            c.S1 = 14u;
            // The key is A0-9 cut to a byte; A0=12 gives 3, while A0=5 wraps to 0xFFFFFFFC and
            // masks to 252.
            c.A1 = c.A0 - 9u;
            c.S0 = 8u;
            c.A0 = c.S1;
            c.S3 = c.A1 & 255u;
            c.A1 = c.S3;
            c.A2 = c.S0;
            // The first attempt passes A3 through unchanged from entry.
            c.RA = 2147968708u;
            Dispatcher.Call(c, m, 2147968840u);
            c.S2 = c.V0;
            c.S4 = uint.MaxValue;
            // uint.MaxValue, kept in S4, is the not-found result, and any other value skips the
            // retry.
            if (c.S2 != c.S4) {
                c.A0 = 2148073472u;
                goto L0;
            }
            // On a miss, a helper is called with 2148073472-944, and its V0 becomes A3 for a
            // second lookup with the same 14, key and 8.
            c.A0 = 2148073472u;
            c.A0 = c.A0 - 944u;
            c.RA = 2147968732u;
            Dispatcher.Call(c, m, 2147879204u);
            c.A0 = c.S1;
            c.A1 = c.S3;
            c.A2 = c.S0;
            c.A3 = c.V0;
            c.RA = 2147968752u;
            Dispatcher.Call(c, m, 2147968840u);
            c.S2 = c.V0;
            L0:
            if (c.S5 == 0u) {
                c.V0 = c.S2;
                goto L1;
            }
            c.V0 = c.S2;
            if (c.S2 != c.S4) {
                c.A0 = c.S1;
                goto L2;
            }
            c.A0 = c.S1;
            // A miss with an output slot stores zero there, and V0 stays uint.MaxValue.
            m.WriteU32(c.S5, 0u);

            goto L1;
            L2:
            c.A1 = c.S2;
            c.RA = 2147968788u;
            Dispatcher.Call(c, m, 2147970860u);
            c.V0 = m.ReadU32(c.V0 + 4u);
            m.WriteU32(c.S5, c.V0);
            c.V0 = c.S2;
            L1:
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
        /// Scans entries forward from a start index and returns the index of the first entry whose
        /// byte at offset A2 equals the low byte of A1 and whose byte at offset 4 is nonzero. It
        /// returns uint.MaxValue when the start index is uint.MaxValue or when an entry's first
        /// word differs from A3. Each entry is fetched by index through the routine at 2147974492,
        /// using slot 10348 as the table handle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_gtmode_get_part_number_for_upgrade_stage(CpuContext c, IMemory m) {
            c.SP = c.SP - 48u;
            m.WriteU32(c.SP + 28u, c.S3);
            c.S3 = c.A0;
            m.WriteU32(c.SP + 24u, c.S2);
            c.S2 = c.A3;
            m.WriteU32(c.SP + 20u, c.S1);
            c.S1 = c.A1;
            c.V0 = 2148073472u;
            m.WriteU32(c.SP + 32u, c.S4);
            // S4 is the handle that gt2_main_menu_func1 writes to slot 10348.
            c.S4 = m.ReadU32(c.V0 + 10348u);
            c.A1 = c.S2;
            m.WriteU32(c.SP + 40u, c.S6);
            c.S6 = c.A2;
            m.WriteU32(c.SP + 44u, c.RA);
            m.WriteU32(c.SP + 36u, c.S5);
            m.WriteU32(c.SP + 16u, c.S0);
            c.RA = 2147968908u;
            // The start-index call receives A0 and A2 exactly as passed in, with A1 set to A3, the
            // key word.
            Dispatcher.Call(c, m, 2147969048u);
            c.S0 = c.V0;
            c.V0 = uint.MaxValue;
            if (c.S0 != c.V0) {
                c.S5 = 4u;
                // Only the low byte of A1 is compared, because a single byte is read from each
                // entry.
                c.S1 = c.S1 & 255u;
                goto L0;
            }
            c.S5 = 4u;
            goto L1;
            L0:
            c.A0 = c.S4;
            c.A1 = c.S3;
            c.A2 = c.S0;
            c.RA = 2147968944u;
            Dispatcher.Call(c, m, 2147974492u);
            c.V1 = c.V0;
            c.V0 = m.ReadU32(c.V1);
            // A first-word mismatch ends the scan with uint.MaxValue.
            if (c.V0 != c.S2) {
                c.V0 = c.V1 + c.S6;
                c.V0 = uint.MaxValue;
                goto L1;
            }
            else {
                c.V0 = c.V1 + c.S6;
                c.V0 = (uint)m.ReadU8(c.V0);
                // A byte match also needs a nonzero byte at offset 4, held in S5; otherwise the
                // scan moves on. For example, with start 7, entry 7 zero at offset 4 and entry 8
                // fully matching, the result is 8.
                if (c.V0 != c.S1) {
                    c.V0 = c.V1 + c.S5;
                }
                else {
                    c.V0 = c.V1 + c.S5;
                    c.V0 = (uint)m.ReadU8(c.V0);
                    if (c.V0 != 0u) {
                        c.V0 = c.S0;
                        goto L1;
                    }
                    c.V0 = c.S0;
                }
            }
            // The loop exits only on a hit or a first-word mismatch, and no index limit is
            // checked.
            c.S0 = c.S0 + 1u;
            Irq.Poll(c, m);
            goto L0;
            L1:
            c.RA = m.ReadU32(c.SP + 44u);
            c.S6 = m.ReadU32(c.SP + 40u);
            c.S5 = m.ReadU32(c.SP + 36u);
            c.S4 = m.ReadU32(c.SP + 32u);
            c.S3 = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 48u;
        }
        /// <summary>
        /// Returns the lowest index in the contiguous run of entries whose first word is A1 and
        /// that holds the index found by the routine at 2147974784, called with the slot-10348
        /// handle, A0 and A1. It walks backward one index at a time and stops at 0 or at the first
        /// earlier entry that differs. For example, found index 5 with entries 4 and 3 matching and
        /// entry 2 not returns 3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_gtmode_get_first_part_number_for_car(CpuContext c, IMemory m) {
            c.SP = c.SP - 40u;
            m.WriteU32(c.SP + 28u, c.S3);
            c.S3 = c.A0;
            m.WriteU32(c.SP + 32u, c.S4);
            c.S4 = c.A1;
            c.A1 = c.S3;
            c.V0 = 2148073472u;
            m.WriteU32(c.SP + 24u, c.S2);
            c.S2 = m.ReadU32(c.V0 + 10348u);
            c.A2 = c.S4;
            m.WriteU32(c.SP + 36u, c.RA);
            m.WriteU32(c.SP + 20u, c.S1);
            m.WriteU32(c.SP + 16u, c.S0);
            c.A0 = c.S2;
            c.RA = 2147969108u;
            Dispatcher.Call(c, m, 2147974784u);
            c.S0 = c.V0;
            c.V0 = uint.MaxValue;
            if (c.S0 != c.V0) {
                // This is a signed test: uint.MaxValue was handled above, and zero or any other
                // negative index is returned without walking.
                if ((int)c.S0 <= (int)0u) {
                    c.V0 = c.S0;
                    goto L1;
                }
                c.V0 = c.S0;
                c.A0 = c.S2;
                L2:
                c.A1 = c.S3;
                // S1 is the candidate just below the current run start, and it is adopted only if
                // its first word equals A1.
                c.S1 = c.S0 - 1u;
                c.A2 = c.S1;
                c.RA = 2147969152u;
                Dispatcher.Call(c, m, 2147974492u);
                c.V0 = m.ReadU32(c.V0);
                if (c.S4 != c.V0) {
                    c.V0 = c.S0;
                    goto L1;
                }
                c.V0 = c.S0;
                c.S0 = c.S1;
                // Reaching index 0 ends the walk and returns 0.
                if ((int)c.S0 <= (int)0u) {
                    goto L0;
                }
                c.A0 = c.S2;
                Irq.Poll(c, m);
                goto L2;
                L0:
                c.A0 = c.S2;
                c.V0 = c.S0;
            }
            L1:
            c.RA = m.ReadU32(c.SP + 36u);
            c.S4 = m.ReadU32(c.SP + 32u);
            c.S3 = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 40u;
        }
        /// <summary>
        /// Chooses a handle by the mode word in slot 10360 and fetches entry A0-1 through the
        /// routine at 2147974492, returning whatever that call leaves in V0. Mode 2 uses slot 10352
        /// with 1 as the second argument, modes 1 and 3 use slot 10356 with 31, and any other mode
        /// passes handle 0 with 31.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_sharedovr_func4(CpuContext c, IMemory m) {
            c.SP = c.SP - 24u;
            // The mask built here keeps the low 26 bits of A0 as a 1-based index, so A0=1 fetches
            // entry 0 and a masked value of 0 wraps to uint.MaxValue.
            c.V0 = 67043328u;
            c.V0 = c.V0 | 65535u;
            c.A1 = 0u;
            c.A2 = c.A0 & c.V0;
            c.V0 = 2148073472u;
            c.V1 = m.ReadU32(c.V0 + 10360u);
            c.V0 = 2u;
            if (c.V1 == c.V0) {
                m.WriteU32(c.SP + 16u, c.RA);
                goto L0;
            }
            m.WriteU32(c.SP + 16u, c.RA);
            // The unsigned compare splits the remaining modes into below 3 and 3 upward, and only
            // exact matches of 1 or 3 reach the slot-10356 path.
            c.V0 = (uint)(c.V1 < 3u ? 1 : 0);
            if (c.V0 == 0u) {
                c.V0 = 1u;
                goto L1;
            }
            c.V0 = 1u;
            if (c.V1 == c.V0) {
                c.A0 = c.A1;
                goto L2;
            }
            // A1 is still 0 here, so the fallback handle is 0.
            c.A0 = c.A1;
            c.A1 = 31u;
            goto L3;
            L1:
            c.V0 = 3u;
            if (c.V1 == c.V0) {
                c.A0 = c.A1;
                goto L2;
            }
            c.A0 = c.A1;
            c.A1 = 31u;
            goto L3;
            L0:
            c.V0 = 2148073472u;
            c.A0 = m.ReadU32(c.V0 + 10352u);
            c.A1 = 1u;
            goto L3;
            L2:
            c.V0 = 2148073472u;
            c.A1 = m.ReadU32(c.V0 + 10356u);
            c.A0 = c.A1;
            c.A1 = 31u;
            L3:
            c.A2 = c.A2 - 1u;
            c.RA = 2147969348u;
            Dispatcher.Call(c, m, 2147974492u);
            c.RA = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
        /// <summary>
        /// Resolves a part for key A0, passes it with A1 to the routine at 2147975160, and returns
        /// 1 in V0 when the first lookup succeeded or 0 when it fell back. The base comes from the
        /// mode word: mode 2 uses slot 10348 plus 248, modes 1 and 3 use slot 10356 plus 264, and
        /// other modes use base 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_arcadegt_get_main_car_part(CpuContext c, IMemory m) {
            c.SP = c.SP - 32u;
            c.A2 = c.A0;
            m.WriteU32(c.SP + 24u, c.S2);
            c.S2 = c.A1;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = 0u;
            m.WriteU32(c.SP + 20u, c.S1);
            // S1 starts as the success flag and is cleared only on the fallback path.
            c.S1 = 1u;
            c.V0 = 2148073472u;
            c.V1 = m.ReadU32(c.V0 + 10360u);
            c.V0 = 2u;
            if (c.V1 == c.V0) {
                m.WriteU32(c.SP + 28u, c.RA);
                goto L0;
            }
            m.WriteU32(c.SP + 28u, c.RA);
            c.V0 = (uint)(c.V1 < 3u ? 1 : 0);
            if (c.V0 == 0u) {
                c.V0 = 3u;
                goto L1;
            }
            c.V0 = 3u;
            if (c.V1 == c.S1) {
                c.A0 = c.S0;
                goto L2;
            }
            c.A0 = c.S0;
            goto L3;
            L1:
            if (c.V1 == c.V0) {
                c.A0 = c.S0;
                goto L2;
            }
            c.A0 = c.S0;
            goto L3;
            L0:
            c.V0 = 2148073472u;
            c.A0 = m.ReadU32(c.V0 + 10348u);
            c.S0 = c.A0 + 248u;
            goto L3;
            L2:
            c.V0 = 2148073472u;
            c.A0 = m.ReadU32(c.V0 + 10356u);
            c.S0 = c.A0 + 264u;
            L3:
            c.A0 = c.S0;
            c.A1 = c.A2;
            c.RA = 2147969504u;
            Dispatcher.Call(c, m, 2147974996u);
            if (c.V0 != 0u) {
                c.A0 = c.V0;
                goto L4;
            }
            c.A0 = c.V0;
            // A zero result retries with the same base and key 0, and that call's result is used
            // even if it is also zero.
            c.A0 = c.S0;
            c.A1 = 0u;
            c.RA = 2147969524u;
            Dispatcher.Call(c, m, 2147974968u);
            c.S1 = 0u;
            c.A0 = c.V0;
            L4:
            c.A1 = c.S2;
            c.RA = 2147969540u;
            Dispatcher.Call(c, m, 2147975160u);
            c.V0 = c.S1;
            c.RA = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }
        /// <summary>
        /// Calls the routine at 2148060720 with the record pointer, 0 and 132, then sets the
        /// record's byte at offset 121 to 255. The pointer is kept in S0 because A0 may change
        /// across the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_arcadegt_func10(CpuContext c, IMemory m) {
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            c.A1 = 0u;
            m.WriteU32(c.SP + 20u, c.RA);
            c.A2 = 132u;
            c.RA = 2147969596u;
            Dispatcher.Call(c, m, 2148060720u);
            c.V0 = 255u;
            m.WriteU8(c.S0 + 121u, (byte)c.V0);
            c.RA = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
        /// <summary>
        /// Works like gt2_main_shared_arcadegt_func10, but passes 196 and sets the 255 byte at
        /// offset 185.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_sharedovr_func000(CpuContext c, IMemory m) {
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            c.A1 = 0u;
            m.WriteU32(c.SP + 20u, c.RA);
            c.A2 = 196u;
            c.RA = 2147969648u;
            Dispatcher.Call(c, m, 2148060720u);
            c.V0 = 255u;
            m.WriteU8(c.S0 + 185u, (byte)c.V0);
            c.RA = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
        /// <summary>
        /// Loads into buffer A0 using the halfword at offset 6 of the current 10-byte row, then
        /// records the row index in slot 10372 and the buffer in slot 10368, which
        /// gt2_main_gtmode_get_unicode_string reads. It returns the buffer's first word.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_gtmode_task8(CpuContext c, IMemory m) {
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            c.V0 = 2149384192u;
            c.A0 = (uint)m.ReadU8(c.V0 - 26400u);
            c.V0 = 2148073472u;
            c.V1 = 2148073472u;
            c.V1 = c.V1 + 9636u;
            m.WriteU32(c.SP + 20u, c.RA);
            m.WriteU32(c.V0 + 10372u, c.A0);
            // The row address is 2148073472+9636 plus index*10, computed as ((i<<2)+i)<<1, so
            // index 3 gives offset 30.
            c.V0 = c.A0 << 2;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 1;
            c.V0 = c.V0 + c.V1;
            c.A0 = (uint)m.ReadU16(c.V0 + 6u);
            c.A1 = c.S0;
            c.RA = 2147969740u;
            Dispatcher.Call(c, m, 2147866836u);
            c.V0 = 2148073472u;
            // The buffer pointer is stored only after the load call has returned.
            m.WriteU32(c.V0 + 10368u, c.S0);
            c.V0 = m.ReadU32(c.S0);
            c.RA = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
        /// <summary>
        /// Calls the routine at 2147969908 once per entry of the block at A0, passing the block,
        /// the entry index and the next word of the array at A1. It returns the sum of the results
        /// plus 8 per entry; a halfword of 6 gives 3 calls and their sum plus 24, while 0 or 1
        /// gives 0 with no calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_menu_func00(CpuContext c, IMemory m) {
            c.SP = c.SP - 40u;
            m.WriteU32(c.SP + 32u, c.S4);
            c.S4 = c.A0;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = 0u;
            m.WriteU32(c.SP + 36u, c.RA);
            m.WriteU32(c.SP + 28u, c.S3);
            m.WriteU32(c.SP + 24u, c.S2);
            m.WriteU32(c.SP + 20u, c.S1);
            c.V0 = (uint)m.ReadU16(c.S4 + 6u);
            // The entry count is the halfword at offset 6 halved, and odd values round down.
            c.S3 = c.V0 >> 1;
            if (c.S3 == 0u) {
                c.S1 = c.S0;
                goto L1;
            }
            c.S1 = c.S0;
            c.S2 = c.A1;
            L0:
            c.A2 = m.ReadU32(c.S2);
            // The array advances one word per entry, so A1 must hold at least count words.
            c.S2 = c.S2 + 4u;
            c.A1 = c.S0;
            c.S0 = c.S0 + 1u;
            c.A0 = c.S4;
            c.RA = 2147969852u;
            // S0 is copied to A1 before it is incremented, so the first call gets index 0.
            Dispatcher.Call(c, m, 2147969908u);
            c.S1 = c.S1 + c.V0;
            c.V0 = (uint)((int)c.S0 < (int)c.S3 ? 1 : 0);
            if (c.V0 == 0u) {
                goto L1;
            }
            Irq.Poll(c, m);
            goto L0;
            L1:
            c.V0 = c.S3 << 3;
            c.V0 = c.S1 + c.V0;
            c.RA = m.ReadU32(c.SP + 36u);
            c.S4 = m.ReadU32(c.SP + 32u);
            c.S3 = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 40u;
        }
        /// <summary>
        /// For slot A1 of the block at A0 (8-byte slots at A0+8*A1+8), divides the word at slot+12
        /// by A2, stores A2 and the quotient in the halfwords at +12 and +14, and turns the offset
        /// at slot+8 into an address by adding the block base. It relocates the paired slot, count
        /// slots later, the same way and returns the old +12 word plus that slot's +12 word, or
        /// plus 0 if its +8 word was zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_menu_func000(CpuContext c, IMemory m) {
            c.T1 = c.A0;
            c.V0 = c.A1 << 3;
            c.V0 = c.V0 + c.T1;
            c.T0 = m.ReadU32(c.V0 + 12u);
            if (c.A2 != 0u) {
                // When A2 is zero no division is done, and LO keeps its previous value, which is
                // then stored as the quotient.
                c.LO = c.T0 / c.A2;
                c.HI = c.T0 % c.A2;
            }
            // For example, word 1000 with A2=8 stores 8 at +12 and 125 at +14.
            c.A3 = c.LO;
            c.A0 = (uint)m.ReadU16(c.T1 + 6u);
            // T0 was read before these halfword writes, so the return value uses the old word.
            m.WriteU16(c.V0 + 12u, (ushort)c.A2);
            c.A0 = c.A0 >> 1;
            c.A1 = c.A1 + c.A0;
            c.V1 = m.ReadU32(c.V0 + 8u);
            c.A1 = c.A1 << 3;
            c.V1 = c.V1 + c.T1;
            // The base is added on every call, so calling twice for the same slot adds it twice.
            m.WriteU32(c.V0 + 8u, c.V1);
            m.WriteU16(c.V0 + 14u, (ushort)c.A3);
            // The paired slot is A1+count; with A1=2 and count 3 it is the slot at base+48.
            c.V0 = c.A1 + 8u;
            c.A0 = c.T1 + c.V0;
            c.V0 = m.ReadU32(c.A0);
            // A zero offset is left at zero and contributes 0 to the result.
            if (c.V0 == 0u) {
                c.V1 = 0u;
                goto L0;
            }
            c.V1 = 0u;
            c.V0 = c.V0 + c.T1;
            m.WriteU32(c.A0, c.V0);
            c.V0 = c.A1 + c.T1;
            c.V1 = m.ReadU32(c.V0 + 12u);

            L0:
            c.V0 = c.T0 + c.V1;
        }
        /// <summary>
        /// Skips A1 records starting 2 bytes past A0, each a signed length byte L followed by L+1
        /// more bytes, and returns one byte past the start of the next record. Lengths 3 and 5 with
        /// A1=2 return A0+15, and A1 of 0 or less returns A0+3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_arcaderace_func50(CpuContext c, IMemory m) {
            c.A0 = c.A0 + 2u;
            if ((int)c.A1 <= (int)0u) {
                c.V1 = 0u;
                goto L1;
            }
            c.V1 = 0u;
            L0:
            c.V0 = (uint)(sbyte)m.ReadU8(c.A0);
            c.V1 = c.V1 + 1u;
            c.V0 = c.V0 + 2u;
            c.A0 = c.A0 + c.V0;
            c.V0 = (uint)((int)c.V1 < (int)c.A1 ? 1 : 0);
            if (c.V0 == 0u) {
                goto L1;
            }
            Irq.Poll(c, m);
            goto L0;
            L1:
            c.V0 = c.A0 + 1u;
        }
        /// <summary>
        /// Passes the buffer held in slot 10368, which gt2_main_gtmode_task8 sets, as A0 and the
        /// caller's A0 as A1 to the routine at 2147970112, and returns its V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_gtmode_get_unicode_string(CpuContext c, IMemory m) {
            c.A1 = c.A0;
            c.V0 = 2148073472u;
            c.A0 = m.ReadU32(c.V0 + 10368u);
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.RA);
            c.RA = 2147970096u;
            Dispatcher.Call(c, m, 2147970112u);
            c.RA = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
        /// <summary>
        /// Walks A1 records starting 10 bytes past A0, each beginning with a signed halfword n and
        /// spanning 2n+4 bytes, and returns 2 bytes past the start of the next record. One record
        /// with n=3 returns A0+22, and A1 of 0 or less returns A0+12.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_gtmode_task90(CpuContext c, IMemory m) {
            c.A0 = c.A0 + 10u;
            if ((int)c.A1 <= (int)0u) {
                c.V1 = 0u;
                goto L1;
            }
            c.V1 = 0u;
            L0:
            c.V0 = (uint)(short)m.ReadU16(c.A0);
            c.V1 = c.V1 + 1u;
            c.V0 = c.V0 << 1;
            c.V0 = c.V0 + 4u;
            c.A0 = c.A0 + c.V0;
            c.V0 = (uint)((int)c.V1 < (int)c.A1 ? 1 : 0);
            if (c.V0 == 0u) {
                goto L1;
            }
            Irq.Poll(c, m);
            goto L0;
            L1:
            c.V0 = c.A0 + 2u;
        }
        /// <summary>
        /// The list at A0 is a halfword count followed by records of a length byte L and L+1 more
        /// bytes. Each record's data from its second byte is passed with key A1 to the routine at
        /// 2148060928. It returns the index of the first record for which that call yields 0, or
        /// uint.MaxValue when none does or the count is 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_racemenuarcade_func000(CpuContext c, IMemory m) {
            c.SP = c.SP - 40u;
            m.WriteU32(c.SP + 28u, c.S3);
            c.S3 = c.A1;
            m.WriteU32(c.SP + 20u, c.S1);
            c.S1 = c.A0 + 2u;
            m.WriteU32(c.SP + 32u, c.RA);
            m.WriteU32(c.SP + 24u, c.S2);
            m.WriteU32(c.SP + 16u, c.S0);
            c.V0 = (uint)m.ReadU16(c.A0);
            if (c.V0 == 0u) {
                c.S0 = 0u;
                goto L3;
            }
            c.S0 = 0u;
            c.S2 = c.V0;
            c.A0 = c.S3;
            L0:
            c.A1 = c.S1 + 1u;
            c.RA = 2147970228u;
            // A0 is reloaded from S3 before every call because the call may change it.
            Dispatcher.Call(c, m, 2148060928u);
            if (c.V0 == 0u) {
                c.V0 = c.S0;
                goto L2;
            }
            c.V0 = c.S0;
            c.V0 = (uint)m.ReadU8(c.S1);
            c.S0 = c.S0 + 1u;
            c.V0 = c.V0 + 2u;
            // A length byte of 4 moves the cursor 6 bytes to the next record.
            c.S1 = c.S1 + c.V0;
            c.V0 = (uint)((int)c.S0 < (int)c.S2 ? 1 : 0);
            if (c.V0 == 0u) {
                goto L1;
            }
            c.A0 = c.S3;
            Irq.Poll(c, m);
            goto L0;
            L1:
            c.A0 = c.S3;
            L3:
            c.V0 = uint.MaxValue;
            L2:
            c.RA = m.ReadU32(c.SP + 32u);
            c.S3 = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 40u;
        }
        /// <summary>
        /// Loads into buffer A0 using the row halfword at offset 8, stores the buffer in slot 10352
        /// (the mode-2 handle of gt2_main_sharedovr_func4), and runs the routine at 2147969768 over
        /// it with the table at 2148073472+9360. It leaves the mode word unchanged and returns the
        /// buffer pointer in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_menu_func0(CpuContext c, IMemory m) {
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            c.A1 = c.S0;
            c.V0 = 2149384192u;
            c.V1 = 2148073472u;
            c.A2 = (uint)m.ReadU8(c.V0 - 26400u);
            c.V1 = c.V1 + 9636u;
            m.WriteU32(c.SP + 20u, c.RA);
            c.V0 = c.A2 << 2;
            c.V0 = c.V0 + c.A2;
            c.V0 = c.V0 << 1;
            c.V0 = c.V0 + c.V1;
            c.A0 = (uint)m.ReadU16(c.V0 + 8u);
            c.V0 = 2148073472u;
            m.WriteU32(c.V0 + 10372u, c.A2);
            c.RA = 2147970364u;
            Dispatcher.Call(c, m, 2147866836u);
            c.A0 = c.S0;
            c.A1 = 2148073472u;
            c.A1 = c.A1 + 9360u;
            c.V0 = 2148073472u;
            m.WriteU32(c.V0 + 10352u, c.S0);
            c.RA = 2147970388u;
            Dispatcher.Call(c, m, 2147969768u);
            c.V0 = c.S0;
            // After the second call, the buffer's halfword at offset 4 is stored to the word at
            // 2149384192-27420.
            c.A0 = (uint)m.ReadU16(c.V0 + 4u);
            c.RA = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.V1 = 2149384192u;
            m.WriteU32(c.V1 - 27420u, c.A0);
            c.SP = c.SP + 24u;
        }
        /// <summary>
        /// Runs the gt2_main_menu_func0 sequence, but first sets the mode word to 2, uses the row
        /// halfword at offset 0, stores the buffer in slots 10348 and 10364, and passes the table
        /// at 2148073472+9236. Slot 10348 is the handle that the part-number lookups and mode-2
        /// part resolution read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_menu_func1(CpuContext c, IMemory m) {
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            c.A1 = c.S0;
            c.V1 = 2148073472u;
            c.V0 = 2u;
            m.WriteU32(c.V1 + 10360u, c.V0);
            c.V0 = 2149384192u;
            c.V1 = 2148073472u;
            c.A2 = (uint)m.ReadU8(c.V0 - 26400u);
            c.V1 = c.V1 + 9636u;
            m.WriteU32(c.SP + 20u, c.RA);
            c.V0 = c.A2 << 2;
            c.V0 = c.V0 + c.A2;
            c.V0 = c.V0 << 1;
            c.V0 = c.V0 + c.V1;
            c.A0 = (uint)m.ReadU16(c.V0);
            c.V0 = 2148073472u;
            m.WriteU32(c.V0 + 10372u, c.A2);
            c.RA = 2147970500u;
            Dispatcher.Call(c, m, 2147866836u);
            c.A0 = c.S0;
            c.A1 = 2148073472u;
            c.A1 = c.A1 + 9236u;
            c.V0 = 2148073472u;
            m.WriteU32(c.V0 + 10348u, c.S0);
            c.V0 = 2148073472u;
            m.WriteU32(c.V0 + 10364u, c.S0);
            c.RA = 2147970532u;
            Dispatcher.Call(c, m, 2147969768u);
            c.V0 = c.S0;
            c.A0 = (uint)m.ReadU16(c.V0 + 4u);
            c.RA = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.V1 = 2149384192u;
            m.WriteU32(c.V1 - 27420u, c.A0);
            c.SP = c.SP + 24u;
        }
        /// <summary>
        /// Runs the same sequence with the mode word set to 1, the row halfword at offset 2, the
        /// buffer stored in slots 10356 and 10364, and the table at 2148073472+9372. Unlike the
        /// other two loaders it does not store the buffer's offset-4 halfword, and it returns the
        /// buffer pointer in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_menuarcade_func1(CpuContext c, IMemory m) {
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            c.A1 = c.S0;
            c.V1 = 2148073472u;
            c.V0 = 1u;
            m.WriteU32(c.V1 + 10360u, c.V0);
            c.V0 = 2149384192u;
            c.V1 = 2148073472u;
            c.A2 = (uint)m.ReadU8(c.V0 - 26400u);
            c.V1 = c.V1 + 9636u;
            m.WriteU32(c.SP + 20u, c.RA);
            c.V0 = c.A2 << 2;
            c.V0 = c.V0 + c.A2;
            c.V0 = c.V0 << 1;
            c.V0 = c.V0 + c.V1;
            c.A0 = (uint)m.ReadU16(c.V0 + 2u);
            c.V0 = 2148073472u;
            m.WriteU32(c.V0 + 10372u, c.A2);
            c.RA = 2147970644u;
            Dispatcher.Call(c, m, 2147866836u);
            c.A0 = c.S0;
            c.A1 = 2148073472u;
            c.A1 = c.A1 + 9372u;
            c.V0 = 2148073472u;
            m.WriteU32(c.V0 + 10356u, c.S0);
            c.V0 = 2148073472u;
            m.WriteU32(c.V0 + 10364u, c.S0);
            c.RA = 2147970676u;
            Dispatcher.Call(c, m, 2147969768u);
            c.V0 = c.S0;
            c.RA = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
        
    }
}
