/*
 * Small routines that work on a shared CpuContext register file and an IMemory address space. Each
 * takes its arguments in A0–A3 and returns its result in V0. Routines that call others first move
 * SP down to open a frame, save RA and any S registers they use there, and restore them before
 * they return. Calls go through Dispatcher.Call to a numeric target, with RA set to the return
 * address beforehand. The routines fall into three groups: binary searches over tables sorted by
 * key, with each element address coming from an element-address routine; wrappers that choose a
 * table by reading a global mode word; and loops over fixed record arrays that are gated by a
 * global flag word. Every loop iteration calls Irq.Poll, which gives the interrupt layer a chance
 * to run.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled {
    public static partial class GranTurismo2 {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_arcade_func50_caller0(CpuContext c, IMemory m) {
            // A 24-byte frame is opened, but only RA is kept in it, at SP+16, so the dispatched
            // call can overwrite RA and this routine can still return.
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.RA);
            // The halfword at A0+6 is halved and added to the index in A1, and the sum is scaled
            // by 8 to pick an 8-byte slot. For example, a halfword of 6 and an A1 of 2 give
            // (2+3)*8 = 40, so the word is read from A0+48.
            c.V0 = (uint)m.ReadU16(c.A0 + 6u);
            c.V0 = c.V0 >> 1;
            c.A1 = c.A1 + c.V0;
            c.A1 = c.A1 << 3;
            c.A0 = c.A0 + c.A1;
            c.A0 = m.ReadU32(c.A0 + 8u);
            // The incoming A2 moves up to become the second argument, and the loaded word becomes
            // the first argument of the dispatched call.
            c.A1 = c.A2;
            c.RA = 2147974580u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147970020u);
            c.RA = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_gtmode_get_main_car_part_binary_chop(CpuContext c, IMemory m) {
            // Binary search that calls back into an element-address routine, passing it (A0 table,
            // A1 index, probe). It returns a pointer to the element whose 32-bit key equals A2, or
            // 0 if there is none. The key order is unsigned and must be ascending.
            c.SP = c.SP - 48u;
            m.WriteU32(c.SP + 32u, c.S4);
            c.S4 = c.A0;
            m.WriteU32(c.SP + 36u, c.S5);
            c.S5 = c.A1;
            m.WriteU32(c.SP + 28u, c.S3);
            c.S3 = c.A2;
            m.WriteU32(c.SP + 24u, c.S2);
            // The low bound starts at -1, one below the first element. The search keeps this rule:
            // indices at or below the low bound hold keys smaller than the target, and indices at
            // or above the high bound hold keys greater than or equal to it.
            c.S2 = uint.MaxValue;
            c.V0 = c.S5 << 3;
            c.V0 = c.S4 + c.V0;
            m.WriteU32(c.SP + 40u, c.RA);
            m.WriteU32(c.SP + 20u, c.S1);
            m.WriteU32(c.SP + 16u, c.S0);
            // The high bound is the element count: the halfword at A0 + A1*8 + 14.
            c.S1 = (uint)m.ReadU16(c.V0 + 14u);
            // Adding -1 in unsigned arithmetic wraps, so the sum is count-1. With a count of 4 the
            // first midpoint is (−1+4)>>1 = 1.
            c.V0 = c.S2 + c.S1;
            bool found = false;
            while (true) {
                // The shift is arithmetic on a signed value, so the midpoint rounds toward
                // negative infinity.
                c.S0 = (uint)((int)c.V0 >> 1);
                c.A0 = c.S4;
                c.A1 = c.S5;
                c.A2 = c.S0;
                c.RA = 2147974684u;
                // The routine returns the element address in V0, and the element's first word is
                // its key.
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147974492u);
                c.V1 = c.V0;
                c.V0 = m.ReadU32(c.V1);
                // On a match, V1 still holds the element pointer, and that pointer becomes the
                // result.
                if (c.V0 != c.S3) {
                    c.V0 = (uint)(c.V0 < c.S3 ? 1 : 0);
                } else {
                    c.V0 = (uint)(c.V0 < c.S3 ? 1 : 0);
                    c.V0 = c.V1;
                    found = true;
                    break;
                }
                // If the probed key is below the target, the low bound moves up. Otherwise the
                // high bound moves down. The midpoint itself is never kept inside the range.
                if (c.V0 != 0u) {
                    c.S2 = c.S0;
                } else {
                    c.S1 = c.S0;
                }
                c.V0 = c.S2 + 1u;
                // The search stops when the bounds are next to each other, with no index left
                // between them. Example: low 1 and high 2 leave nothing to probe.
                if (c.V0 == c.S1) {
                    break;
                }
                c.V0 = c.S2 + c.S1;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            // When nothing matched, the result is a null pointer (0).
            if (!found) {
                c.V0 = c.S2 + c.S1;
                c.V0 = 0u;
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

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_gtmode_get_part_number_binary_chop(CpuContext c, IMemory m) {
            // Same search as the routine above, with the same bounds and callee. The difference is
            // that it returns the matching index instead of a pointer, and -1 when there is no
            // match.
            c.SP = c.SP - 48u;
            m.WriteU32(c.SP + 32u, c.S4);
            c.S4 = c.A0;
            m.WriteU32(c.SP + 36u, c.S5);
            c.S5 = c.A1;
            m.WriteU32(c.SP + 28u, c.S3);
            c.S3 = c.A2;
            m.WriteU32(c.SP + 24u, c.S2);
            c.S2 = uint.MaxValue;
            c.V0 = c.S5 << 3;
            c.V0 = c.S4 + c.V0;
            m.WriteU32(c.SP + 40u, c.RA);
            m.WriteU32(c.SP + 20u, c.S1);
            m.WriteU32(c.SP + 16u, c.S0);
            c.S1 = (uint)m.ReadU16(c.V0 + 14u);
            c.V0 = c.S2 + c.S1;
            bool found = false;
            while (true) {
                c.S0 = (uint)((int)c.V0 >> 1);
                c.A0 = c.S4;
                c.A1 = c.S5;
                c.A2 = c.S0;
                c.RA = 2147974872u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147974492u);
                c.V0 = m.ReadU32(c.V0);
                if (c.V0 != c.S3) {
                    c.V0 = (uint)(c.V0 < c.S3 ? 1 : 0);
                } else {
                    c.V0 = (uint)(c.V0 < c.S3 ? 1 : 0);
                    // The midpoint S0 is the result, so the caller gets a position it can pass
                    // back to the element-address routine.
                    c.V0 = c.S0;
                    found = true;
                    break;
                }
                if (c.V0 != 0u) {
                    c.S2 = c.S0;
                } else {
                    c.S1 = c.S0;
                }
                c.V0 = c.S2 + 1u;
                if (c.V0 == c.S1) {
                    break;
                }
                c.V0 = c.S2 + c.S1;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            if (!found) {
                c.V0 = c.S2 + c.S1;
                // uint.MaxValue reads as -1 to signed callers, and that value marks "not found".
                c.V0 = uint.MaxValue;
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

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_gtmode_get_part_from_table(CpuContext c, IMemory m) {
            // Element address = word at A0 (base pointer) + halfword at A0+4 (stride) × A1
            // (index). For example, base 1000, stride 12 and index 3 give 1036.
            c.V0 = (uint)m.ReadU16(c.A0 + 4u);
            // The multiply is signed and 64-bit, and both halves go into LO and HI as a hardware
            // multiply would. Only LO is used for the address.
            long a = (long)(int)c.V0 * (long)(int)c.A1;
            c.LO = (uint)a;
            c.HI = (uint)(a >> 32);
            c.V0 = m.ReadU32(c.A0);
            c.V1 = c.LO;
            c.V0 = c.V0 + c.V1;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_arcadegt_get_main_car_part_binary_chop(CpuContext c, IMemory m) {
            // A variant of the pointer-returning search in which the table needs no separate slot
            // index. The count is at A0+6, and the callee receives only (table, probe).
            c.SP = c.SP - 40u;
            m.WriteU32(c.SP + 32u, c.S4);
            c.S4 = c.A0;
            m.WriteU32(c.SP + 28u, c.S3);
            c.S3 = c.A1;
            m.WriteU32(c.SP + 24u, c.S2);
            c.S2 = uint.MaxValue;
            m.WriteU32(c.SP + 36u, c.RA);
            m.WriteU32(c.SP + 20u, c.S1);
            m.WriteU32(c.SP + 16u, c.S0);
            // The table header gives the high bound. The low bound again starts at -1, so a table
            // of 5 elements starts with a midpoint of 1.
            c.S1 = (uint)m.ReadU16(c.S4 + 6u);
            c.V0 = c.S2 + c.S1;
            bool found = false;
            while (true) {
                c.S0 = (uint)((int)c.V0 >> 1);
                c.A0 = c.S4;
                c.A1 = c.S0;
                c.RA = 2147975064u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147974968u);
                c.V1 = c.V0;
                c.V0 = m.ReadU32(c.V1);
                if (c.V0 != c.S3) {
                    c.V0 = (uint)(c.V0 < c.S3 ? 1 : 0);
                } else {
                    c.V0 = (uint)(c.V0 < c.S3 ? 1 : 0);
                    c.V0 = c.V1;
                    found = true;
                    break;
                }
                if (c.V0 != 0u) {
                    c.S2 = c.S0;
                } else {
                    c.S1 = c.S0;
                }
                c.V0 = c.S2 + 1u;
                if (c.V0 == c.S1) {
                    break;
                }
                c.V0 = c.S2 + c.S1;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            if (!found) {
                c.V0 = c.S2 + c.S1;
                c.V0 = 0u;
            }
            c.RA = m.ReadU32(c.SP + 36u);
            c.S4 = m.ReadU32(c.SP + 32u);
            c.S3 = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 40u;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_sdk_builtin_vec_new1(CpuContext c, IMemory m) {
            // A pure forwarder. A0–A3 pass through unchanged, and V0 comes back from the target.
            // The frame exists only to keep RA.
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.RA);
            c.RA = 2147975176u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147971008u);
            c.RA = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_sdk_builtin_vec_new0(CpuContext c, IMemory m) {
            // A pure forwarder to a different target. It keeps RA the same way its sibling above
            // does.
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.RA);
            c.RA = 2147975208u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147970908u);
            c.RA = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_arcaderace_func4(CpuContext c, IMemory m) {
            // Computes the same address formula as gt2_main_gtmode_get_part_from_table: base word
            // + stride halfword × index.
            c.V0 = (uint)m.ReadU16(c.A0 + 4u);
            long a = (long)(int)c.V0 * (long)(int)c.A1;
            c.LO = (uint)a;
            c.HI = (uint)(a >> 32);
            c.V0 = m.ReadU32(c.A0);
            c.V1 = c.LO;
            c.V0 = c.V0 + c.V1;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_arcade_func10(CpuContext c, IMemory m) {
            // Returns the index of the element whose 32-bit key at the element address equals A1,
            // or -1. Its bounds and stop test differ from the searches above.
            c.SP = c.SP - 40u;
            m.WriteU32(c.SP + 32u, c.S4);
            c.S4 = c.A0;
            m.WriteU32(c.SP + 28u, c.S3);
            c.S3 = c.A1;
            m.WriteU32(c.SP + 24u, c.S2);
            // The low bound starts at 0 rather than -1, and the high bound is the count at A0+6.
            c.S2 = 0u;
            m.WriteU32(c.SP + 36u, c.RA);
            m.WriteU32(c.SP + 20u, c.S1);
            m.WriteU32(c.SP + 16u, c.S0);
            c.S1 = (uint)m.ReadU16(c.S4 + 6u);
            while (true) {
                c.V0 = c.S2 + c.S1;
                // With low 0 and high 4, the first probe is index 2.
                c.S0 = (uint)((int)c.V0 >> 1);
                c.A0 = c.S4;
                c.A1 = c.S0;
                c.RA = 2147975320u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147975224u);
                c.V0 = m.ReadU32(c.V0);
                // The key is tested for equality before any bound test, so a match on the last
                // possible probe is still found.
                if (c.S3 == c.V0) {
                    c.V0 = c.S0;
                    break;
                }
                // The search reports "not found" only when a probe has already missed and the low
                // and high bounds are equal.
                if (c.S2 != c.S1) {
                    c.V0 = (uint)(c.V0 < c.S3 ? 1 : 0);
                } else {
                    c.V0 = (uint)(c.V0 < c.S3 ? 1 : 0);
                    c.V0 = uint.MaxValue;
                    break;
                }
                // The compare is unsigned. If the probed key is smaller than the target, the low
                // bound takes the midpoint, and otherwise the high bound does.
                if (c.V0 != 0u) {
                    c.S2 = c.S0;
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                } else {
                    c.S1 = c.S0;
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                }
            }
            c.RA = m.ReadU32(c.SP + 36u);
            c.S4 = m.ReadU32(c.SP + 32u);
            c.S3 = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 40u;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_arcade_func1(CpuContext c, IMemory m) {
            // Looks up an index through one routine. If the index is negative it returns 0.
            // Otherwise it passes (the original A0, index) to the element-address routine and
            // returns that element's address.
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.S0);
            m.WriteU32(c.SP + 20u, c.RA);
            c.S0 = c.A0;
            c.RA = 2147975436u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147975252u);
            // A negative index means the first call found nothing, and then the result is 0
            // instead of an address.
            if ((int)c.V0 < 0) {
                c.A0 = c.S0;
                c.V0 = 0u;
            } else {
                c.A0 = c.S0;
                c.A1 = c.V0;
                c.RA = 2147975452u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147975224u);
            }
            c.RA = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_arcade_func2(CpuContext c, IMemory m) {
            // Counts the non-zero 32-bit words that start at A0+4, stopping at the first zero. For
            // example, the words 5, 7, 0 give 2.
            c.V1 = 0u;
            c.A0 = c.A0 + 4u;
            while (true) {
                // The count is capped at 16, so a list with no zero word never reads past 16
                // entries.
                c.V0 = (uint)((int)c.V1 < 16 ? 1 : 0);
                if (c.V0 == 0u) {
                    break;
                }
                c.V0 = m.ReadU32(c.A0);
                // A zero word ends the list and is not counted.
                if (c.V0 == 0u) {
                    c.A0 = c.A0 + 4u;
                    break;
                }
                c.A0 = c.A0 + 4u;
                c.V1 = c.V1 + 1u;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            c.V0 = c.V1;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_arcaderace_func5(CpuContext c, IMemory m) {
            c.SP = c.SP - 24u;
            // The word at the fixed base plus 10360 chooses between two tables, and its value 2
            // selects the second one.
            c.V0 = 2148073472u;
            c.V1 = m.ReadU32(c.V0 + 10360u);
            c.V0 = 2u;
            if (c.V1 != c.V0) {
                m.WriteU32(c.SP + 16u, c.RA);
                c.V0 = (uint)m.ReadU16(c.A0 + 6u);
                // Shifting right and then left by 3 gives (halfword/2)*8. A halfword of 7 gives
                // 24, so the read is at A0+24+248.
                c.V0 = c.V0 >> 1;
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.A0;
                c.A0 = m.ReadU32(c.V0 + 248u);
            } else {
                m.WriteU32(c.SP + 16u, c.RA);
                c.V0 = 2148073472u;
                c.V1 = m.ReadU32(c.V0 + 10352u);
                c.V0 = (uint)m.ReadU16(c.V1 + 6u);
                c.V0 = c.V0 >> 1;
                c.V0 = c.V0 << 3;
                c.V1 = c.V1 + c.V0;
                c.A0 = m.ReadU32(c.V1 + 8u);
            }
            c.RA = 2147975632u;
            // The chosen word goes to the same target that gt2_main_shared_arcade_func50_caller0
            // calls.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147970020u);
            c.RA = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_racemenuarcade_func00(CpuContext c, IMemory m) {
            // Picks a word by mode exactly as gt2_main_shared_arcaderace_func5 does and turns it
            // into a key through a dispatched call. It then binary-searches the matching table for
            // an element whose 16-bit key equals that key. It returns the index, or -1.
            c.SP = c.SP - 40u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            c.V0 = 2148073472u;
            c.V1 = m.ReadU32(c.V0 + 10360u);
            c.V0 = 2u;
            m.WriteU32(c.SP + 36u, c.RA);
            m.WriteU32(c.SP + 32u, c.S4);
            m.WriteU32(c.SP + 28u, c.S3);
            m.WriteU32(c.SP + 24u, c.S2);
            // S1 is saved on both paths, before the branch's own work. Only the table source
            // differs between them.
            if (c.V1 != c.V0) {
                m.WriteU32(c.SP + 20u, c.S1);
                c.V0 = (uint)m.ReadU16(c.S0 + 6u);
                c.V0 = c.V0 >> 1;
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.S0;
                c.A0 = m.ReadU32(c.V0 + 248u);
            } else {
                m.WriteU32(c.SP + 20u, c.S1);
                c.V0 = 2148073472u;
                c.V1 = m.ReadU32(c.V0 + 10352u);
                c.V0 = (uint)m.ReadU16(c.V1 + 6u);
                c.V0 = c.V0 >> 1;
                c.V0 = c.V0 << 3;
                c.V1 = c.V1 + c.V0;
                c.A0 = m.ReadU32(c.V1 + 8u);
            }
            c.RA = 2147975772u;
            // V0 from this call is the search key. It is held in S4 so that it survives the calls
            // made inside the loop.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147970164u);
            c.S4 = c.V0;
            // A negative key skips the search and returns -1.
            if ((int)c.S4 < 0) {
                c.V0 = uint.MaxValue;
            } else {
                c.V0 = uint.MaxValue;
                c.V0 = 2148073472u;
                c.V1 = m.ReadU32(c.V0 + 10360u);
                c.V0 = 2u;
                // The search table is A0+248 when the mode is not 2, and the pointer at the fixed
                // base plus 10352, plus 8, when it is.
                if (c.V1 != c.V0) {
                    c.A0 = c.S0 + 248u;
                } else {
                    c.A0 = c.S0 + 248u;
                    c.V0 = 2148073472u;
                    c.V0 = m.ReadU32(c.V0 + 10352u);
                    c.A0 = c.V0 + 8u;
                }
                c.S2 = 0u;
                c.S3 = c.A0;
                // The count is read from the chosen table's +6. Together with the low bound of 0,
                // this gives the range.
                c.S1 = (uint)m.ReadU16(c.S3 + 6u);
                while (true) {
                    c.A0 = c.S3;
                    c.V0 = c.S2 + c.S1;
                    c.S0 = (uint)((int)c.V0 >> 1);
                    c.A1 = c.S0;
                    c.RA = 2147975852u;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147975224u);
                    // Unlike the other searches, this one compares only the first halfword of each
                    // element.
                    c.V0 = (uint)m.ReadU16(c.V0);
                    if (c.S4 == c.V0) {
                        c.V0 = c.S0;
                        break;
                    }
                    if (c.S2 != c.S1) {
                        // The compare is signed, so halfword keys at or above 32768 count as
                        // large, because ReadU16 zero-extends.
                        c.V0 = (uint)((int)c.V0 < (int)c.S4 ? 1 : 0);
                    } else {
                        c.V0 = (uint)((int)c.V0 < (int)c.S4 ? 1 : 0);
                        // When the bounds meet without a match, the result is -1.
                        c.V0 = uint.MaxValue;
                        break;
                    }
                    if (c.V0 != 0u) {
                        c.S2 = c.S0;
                        RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                    } else {
                        c.S1 = c.S0;
                        RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                    }
                }
            }
            c.RA = m.ReadU32(c.SP + 36u);
            c.S4 = m.ReadU32(c.SP + 32u);
            c.S3 = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 40u;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_racemenuarcade_func0(CpuContext c, IMemory m) {
            // Gets an index from a dispatched call. If the index is negative it returns 0.
            // Otherwise it returns the element address for that index in the table chosen by mode,
            // the same table that gt2_main_shared_racemenuarcade_func00 searches.
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.S0);
            m.WriteU32(c.SP + 20u, c.RA);
            c.S0 = c.A0;
            c.RA = 2147975968u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147975648u);
            c.A1 = c.V0;
            // A negative index gives a result of 0 (null).
            if ((int)c.A1 < 0) {
                c.V0 = 2148073472u;
                c.V0 = 0u;
            } else {
                c.V0 = 2148073472u;
                c.V1 = m.ReadU32(c.V0 + 10360u);
                c.V0 = 2u;
                // The table is chosen as in the search: A0+248 when the mode is not 2, and the
                // pointer at base+10352 plus 8 in mode 2.
                if (c.V1 != c.V0) {
                    c.A0 = c.S0 + 248u;
                } else {
                    c.A0 = c.S0 + 248u;
                    c.V0 = 2148073472u;
                    c.V0 = m.ReadU32(c.V0 + 10352u);
                    c.A0 = c.V0 + 8u;
                }
                c.RA = 2147976020u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147975224u);
            }
            c.RA = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_task200_spu_voice00_vol(CpuContext c, IMemory m) {
            // The flag word at the fixed base plus 11912 gates this routine. When it is zero,
            // nothing is scanned.
            c.V0 = 2148073472u;
            c.V0 = m.ReadU32(c.V0 + 11912u);
            if (c.V0 == 0u) {
                c.A2 = 0u;
                return;
            }
            c.A2 = 0u;
            // T0 holds a fixed pass limit. The outer loop ends once the pass counter in A2 goes
            // past it.
            c.T0 = 6750208u;
            c.T0 = c.T0 | 23551u;
            // A3 is the start of 24 entries of 16 bytes each. Every pass rescans them from this
            // address.
            c.A3 = 528482304u;
            c.A3 = c.A3 | 7168u;
            while (true) {
                c.V0 = (uint)((int)c.T0 < (int)c.A2 ? 1 : 0);
                if (c.V0 != 0u) {
                    c.A1 = 0u;
                    return;
                }
                c.A1 = 0u;
                c.A0 = c.A1;
                c.V1 = c.A3;
                // A1 is set to 1 if any of the 24 entries has a non-zero halfword at +12.
                while (true) {
                    c.V0 = (uint)m.ReadU16(c.V1 + 12u);
                    if (c.V0 != 0u) {
                        c.A1 = 1u;
                    }
                    c.A0 = c.A0 + 1u;
                    c.V0 = (uint)((int)c.A0 < 24 ? 1 : 0);
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.V1 = c.V1 + 16u;
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                }
                c.V1 = c.V1 + 16u;
                // A pass in which every halfword is zero ends the wait. Otherwise A2 counts the
                // pass and the scan repeats.
                if (c.A1 == 0u) {
                    break;
                }
                c.A2 = c.A2 + 1u;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            c.A2 = c.A2 + 1u;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_task202(CpuContext c, IMemory m) {
            // Makes the dispatched call only when the flag word at the fixed base plus 11912 is
            // non-zero. Both paths save RA, because the frame is restored after the branch either
            // way.
            c.V0 = 2148073472u;
            c.V0 = m.ReadU32(c.V0 + 11912u);
            c.SP = c.SP - 24u;
            if (c.V0 == 0u) {
                m.WriteU32(c.SP + 16u, c.RA);
            } else {
                m.WriteU32(c.SP + 16u, c.RA);
                c.RA = 2147976184u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147976200u);
            }
            c.RA = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_task2020(CpuContext c, IMemory m) {
            c.SP = c.SP - 24u;
            c.A1 = 0u;
            c.V0 = 2149515264u;
            c.A0 = c.V0 - 408u;
            c.T0 = 2u;
            c.A3 = 1u;
            c.A2 = uint.MaxValue;
            c.V0 = 2148073472u;
            m.WriteU32(c.SP + 16u, c.S0);
            // The current flag value is kept in S0 and the flag is cleared while the records are
            // reset. While the flag is zero, gt2_main_task200_spu_voice00_vol and gt2_main_task202
            // skip their work.
            c.S0 = m.ReadU32(c.V0 + 11912u);
            c.V1 = c.A0 + 20u;
            m.WriteU32(c.SP + 20u, c.RA);
            m.WriteU32(c.V0 + 11912u, 0u);
            while (true) {
                // Each of the 24 records is 40 bytes. V1 points at the record's +20, so these
                // writes set byte +5 to 2, word +8 to 0, byte +7 to 1, and bytes +6, +4 and +0 to
                // 0.
                m.WriteU8(c.V1 - 15u, (byte)c.T0);
                m.WriteU32(c.V1 - 12u, 0u);
                m.WriteU8(c.V1 - 13u, (byte)c.A3);
                m.WriteU8(c.V1 - 14u, (byte)0);
                m.WriteU8(c.V1 - 16u, (byte)0);
                m.WriteU8(c.A0, (byte)0);
                c.V0 = m.ReadU32(c.V1);
                // If the word at +20 is non-zero, it is treated as an address: a 255 byte (the low
                // byte of uint.MaxValue) is stored there, and then the word is cleared so that
                // later passes skip it.
                if (c.V0 != 0u) {
                    m.WriteU8(c.V0, (byte)c.A2);
                    m.WriteU32(c.V1, 0u);
                }
                c.A1 = c.A1 + 1u;
                c.V1 = c.V1 + 40u;
                c.V0 = (uint)((int)c.A1 < 24 ? 1 : 0);
                if (c.V0 == 0u) {
                    break;
                }
                c.A0 = c.A0 + 40u;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            c.A0 = c.A0 + 40u;
            c.RA = 2147976328u;
            // The follow-up call runs after every record is reset and while the flag is still
            // zero.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147979628u);
            c.RA = m.ReadU32(c.SP + 20u);
            c.V0 = 2148073472u;
            // The saved flag value is written back. This restores whatever the flag held on entry
            // instead of forcing it on.
            m.WriteU32(c.V0 + 11912u, c.S0);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_race_func30(CpuContext c, IMemory m) {
            // Builds a 16-byte parameter block at SP+16 from the record in A0 and passes it to a
            // final call. A1 goes into the first call, A2 scales a level, and A3 (when it is not
            // negative) overrides one byte. When A2 is zero, nothing is done.
            c.SP = c.SP - 48u;
            m.WriteU32(c.SP + 32u, c.S0);
            c.S0 = c.A0;
            c.T0 = c.A1;
            c.A1 = c.A2;
            m.WriteU32(c.SP + 36u, c.S1);
            c.S1 = c.A3;
            if (c.A1 == 0u) {
                m.WriteU32(c.SP + 40u, c.RA);
            } else {
                m.WriteU32(c.SP + 40u, c.RA);
                c.V0 = 2149384192u;
                // A byte from a fixed address is multiplied by the A2 scale.
                c.V0 = (uint)m.ReadU8(c.V0 - 26220u);
                long a = (long)(int)c.V0 * (long)(int)c.A1;
                c.LO = (uint)a;
                c.HI = (uint)(a >> 32);
                c.V0 = c.LO;
                // The high-word multiply, add and shift make up a fixed-point reciprocal division
                // of that product.
                c.V1 = 2155872256u;
                c.V1 = c.V1 | 32897u;
                long b = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)b;
                c.HI = (uint)(b >> 32);
                c.A0 = (uint)(short)m.ReadU16(c.S0 + 2u);
                c.V1 = c.HI;
                c.V1 = c.V1 + c.V0;
                c.V1 = (uint)((int)c.V1 >> 7);
                // Subtracting the sign bit makes a negative quotient round toward zero, not toward
                // negative infinity.
                c.V0 = (uint)((int)c.V0 >> 31);
                c.A1 = c.V1 - c.V0;
                long e = (long)(int)c.A1 * (long)(int)c.A0;
                c.LO = (uint)e;
                c.HI = (uint)(e >> 32);
                c.V1 = c.LO;
                // The quotient times the signed halfword at record+2, shifted right by 14, gives
                // the level. For example, 100 × 8192 = 819200, and 819200 >> 14 = 50.
                c.A1 = (uint)((int)c.V1 >> 14);
                c.V0 = (uint)((int)c.A1 < 16384 ? 1 : 0);
                // Results of 16384 or more are clamped to 16383. The signed compare leaves
                // negative results unclamped.
                if (c.V0 == 0u) {
                    c.A1 = 16383u;
                }
                // The first call gets the block address, the clamped level and the original A1.
                c.A0 = c.SP + 16u;
                c.A2 = c.T0;
                c.RA = 2147976484u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147983728u);
                c.A0 = (uint)m.ReadU8(c.S0 + 12u);
                c.A1 = (uint)m.ReadU16(c.S0 + 4u);
                // The byte at record+12, shifted left by 8, and the halfword at record+4 go to a
                // second call, and its 16-bit result is stored at block+4.
                c.A0 = c.A0 << 8;
                c.RA = 2147976500u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147984684u);
                // Block layout: +4 is the call result, +6 is the halfword at record+0, +8 is the
                // word at record+16, +12 is the halfword at record+6, +14 is the override byte and
                // +15 is the byte at record+10.
                m.WriteU16(c.SP + 20u, (ushort)c.V0);
                c.V0 = (uint)m.ReadU16(c.S0 + 6u);
                m.WriteU16(c.SP + 28u, (ushort)c.V0);
                c.V0 = m.ReadU32(c.S0 + 16u);
                m.WriteU32(c.SP + 24u, c.V0);
                c.V0 = (uint)m.ReadU16(c.S0);
                // A negative A3 means "no override", and then block+14 takes the byte at record+8
                // instead.
                if ((int)c.S1 < 0) {
                    m.WriteU16(c.SP + 22u, (ushort)c.V0);
                    c.V0 = (uint)m.ReadU8(c.S0 + 8u);
                    m.WriteU8(c.SP + 30u, (byte)c.V0);
                } else {
                    m.WriteU16(c.SP + 22u, (ushort)c.V0);
                    m.WriteU8(c.SP + 30u, (byte)c.S1);
                }
                c.A0 = 0u;
                c.V0 = (uint)m.ReadU8(c.S0 + 10u);
                c.A1 = c.SP + 16u;
                m.WriteU8(c.SP + 31u, (byte)c.V0);
                c.RA = 2147976580u;
                // The final call receives 0 and the block's address. The block lives in this
                // frame, so it is only valid until this routine returns.
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147984796u);
            }
            c.RA = m.ReadU32(c.SP + 40u);
            c.S1 = m.ReadU32(c.SP + 36u);
            c.S0 = m.ReadU32(c.SP + 32u);
            c.SP = c.SP + 48u;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_race_func34(CpuContext c, IMemory m) {
            // Stores A1 as the word at A0 and sets the byte at A0+4 to 255 (the low byte of
            // uint.MaxValue). It uses no frame and makes no call.
            c.V0 = uint.MaxValue;
            m.WriteU32(c.A0, c.A1);
            m.WriteU8(c.A0 + 4u, (byte)c.V0);
        }
    }
}
