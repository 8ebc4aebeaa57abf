/*
 * Three entry points run one search routine from different starting steps, working on the
 * CpuContext registers and the IMemory address space: entry_80010F74 sets S3 to 2 and V0 to all
 * ones and saves RA and S0, entry_80010F80 begins at saving S0, and entry_80010F84 begins at the
 * store of V0 into the record at S2. Each then loops over index S1. On each pass it calls a
 * routine through Dispatcher.Call with S2 and S1 to get an entry pointer in S0, then calls a
 * second routine with S0+1, a fixed address and 5. A null pointer ends the search. A nonzero
 * second result, or a tag byte of 255 at S0, stores S3's low byte at S2+68 and ends it. A tag of 1
 * copies 34 bytes from S0+156 to S2+34, then copies those 34 bytes on to S2, and ends it; any
 * other tag moves on to the next index. Every exit restores RA and S0 through S3 from a 40-byte
 * stack frame and returns with V0 all ones.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled {
    public static partial class GranTurismo2 {
        /// <summary>
        /// Full entry: sets S3 and V0 itself, so the caller only needs to supply S1 (the first
        /// index), S2 (the record base) and SP (already lowered by 40, with S1, S2 and S3 stored at
        /// SP+20, SP+24 and SP+28). The epilogue reloads those three slots, and this method never
        /// writes them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80010F74(CpuContext c, IMemory m) {
            // S3 is the byte later written to S2+68 on the stop path, so this entry always leaves
            // 2 there when that path is taken.
            c.S3 = 2;
            c.V0 = uint.MaxValue;
            // Only RA and S0 are saved here. The epilogue reloads all five slots from SP+16 to
            // SP+32, so the other three must already hold the caller's S1, S2 and S3.
            m.WriteU32(c.SP + 32, c.RA);
            m.WriteU32(c.SP + 16, c.S0);
            // The entry value of V0 goes into the word at S2+360. The byte at S2+68 is cleared
            // first, so it stays 0 unless the stop path at L0 overwrites it.
            m.WriteU32(c.S2 + 360, c.V0);
            m.WriteU8(c.S2 + 68, unchecked((byte)(uint)(sbyte)0));
            // Each pass tries one index in S1. Every way out of this loop is a break that lands on
            // the shared epilogue.
            while (true) {
                c.A0 = c.S2;
                c.A1 = c.S1;
                // RA holds the return address that the called routine sees. Dispatcher.Call runs
                // the routine at the given address with this context, and its result comes back in
                // V0.
                c.RA = 2147553176;
                Dispatcher.Call(c, m, 2147553052);
                c.S0 = c.V0;
                // A zero pointer means no further entry, so the search ends. The A0 value set here
                // plays no part in the result.
                if (c.S0 == c.Zero) {
                    c.A0 = c.S0 + 1;
                    break;
                }
                // Second call: A0 points one byte past the tag at S0, A1 is a fixed address built
                // from a base plus 7576, and A2 is 5. Only whether V0 comes back zero matters
                // below.
                c.A0 = c.S0 + 1;
                c.A1 = 2147549184;
                c.A1 = c.A1 + 7576;
                c.A2 = 5;
                c.RA = 2147553204;
                Dispatcher.Call(c, m, 2148065236);
                // Zero goes on to the tag check at L1, and any other result falls into L0 and
                // stops. V0 is set to 255 on both paths because L1 compares the tag against it.
                if (c.V0 == c.Zero) {
                    c.V0 = 255;
                    goto L1;
                }
                c.V0 = 255;
                // Stop path: stores the low byte of S3 at S2+68 and leaves the outer loop. The
                // break skips the S1 increment.
                L0: ;
                m.WriteU8(c.S2 + 68, unchecked((byte)(uint)(sbyte)c.S3));
                break;
                L1: ;
                // The tag is read as an unsigned byte, so 255 matches V0 exactly. Interrupts are
                // polled before the jump back to L0.
                c.V1 = (uint)m.ReadU8(c.S0);
                if (c.V1 == c.V0) {
                    c.V0 = 1;
                    Irq.Poll(c,m);
                    goto L0;
                }
                c.V0 = 1;
                // A tag other than 1 (and not 255) skips the copy and falls through to the next
                // index.
                if (c.V1 != c.V0) {
                    c.A1 = c.S2 + 34;
                } else {
                    c.A1 = c.S2 + 34;
                    // The source runs from S0+156 up to the end mark S0+188, which is 32 bytes in
                    // 16-byte blocks; 2 more bytes follow after the loops. The destination starts
                    // at S2+34, so 34 bytes land in S2+34..S2+67.
                    c.V1 = c.S0 + 156;
                    c.V0 = c.V1 | c.A1;
                    // Both pointers must be multiples of 4 to take the whole-word loop. Example:
                    // source 1000 and destination 1002 give 1000|1002 = 1002, and 1002&3 = 2, so
                    // the byte-merging loop below is used.
                    c.V0 = c.V0 & 3;
                    if (c.V0 == c.Zero) {
                        c.V0 = c.S0 + 188;
                    } else {
                        c.V0 = c.S0 + 188;
                        // Each ReadWordLeft/ReadWordRight pair assembles one 32-bit word from an
                        // address that may not be word-aligned, and each
                        // WriteWordLeft/WriteWordRight pair stores one. Four words, or 16 bytes,
                        // move per pass.
                        while (true) {
                            c.A3 = m.ReadWordLeft(c.A3, c.V1 + 3);
                            c.A3 = m.ReadWordRight(c.A3, c.V1);
                            c.T0 = m.ReadWordLeft(c.T0, c.V1 + 7);
                            c.T0 = m.ReadWordRight(c.T0, c.V1 + 4);
                            c.T1 = m.ReadWordLeft(c.T1, c.V1 + 11);
                            c.T1 = m.ReadWordRight(c.T1, c.V1 + 8);
                            c.T2 = m.ReadWordLeft(c.T2, c.V1 + 15);
                            c.T2 = m.ReadWordRight(c.T2, c.V1 + 12);
                            m.WriteWordLeft(c.A1 + 3, c.A3);
                            m.WriteWordRight(c.A1, c.A3);
                            m.WriteWordLeft(c.A1 + 7, c.T0);
                            m.WriteWordRight(c.A1 + 4, c.T0);
                            m.WriteWordLeft(c.A1 + 11, c.T1);
                            m.WriteWordRight(c.A1 + 8, c.T1);
                            m.WriteWordLeft(c.A1 + 15, c.T2);
                            m.WriteWordRight(c.A1 + 12, c.T2);
                            c.V1 = c.V1 + 16;
                            // The end test uses equality, so the distance to the end mark must be
                            // a multiple of 16. Here 32 gives exactly two passes: S0+156, then
                            // S0+172, then stop at S0+188.
                            if (c.V1 == c.V0) {
                                break;
                            }
                            c.A1 = c.A1 + 16;
                            Irq.Poll(c,m);
                        }
                        // The final pass breaks before advancing the destination, so it is
                        // advanced here. Trace: S2+34, moved to S2+50 after the first pass, and
                        // now S2+66, which is where the 2-byte tail goes.
                        c.A1 = c.A1 + 16;
                        goto L2;
                    }
                    // Word-aligned variant with the same 16-byte step, end test and destination
                    // handling as the loop above.
                    while (true) {
                        c.A3 = m.ReadU32(c.V1);
                        c.T0 = m.ReadU32(c.V1 + 4);
                        c.T1 = m.ReadU32(c.V1 + 8);
                        c.T2 = m.ReadU32(c.V1 + 12);
                        m.WriteU32(c.A1, c.A3);
                        m.WriteU32(c.A1 + 4, c.T0);
                        m.WriteU32(c.A1 + 8, c.T1);
                        m.WriteU32(c.A1 + 12, c.T2);
                        c.V1 = c.V1 + 16;
                        if (c.V1 == c.V0) {
                            break;
                        }
                        c.A1 = c.A1 + 16;
                        Irq.Poll(c,m);
                    }
                    c.A1 = c.A1 + 16;
                    L2: ;
                    // Copies the 2 bytes left after the 32-byte blocks. Sign-extending and then
                    // truncating back to a byte leaves each byte value unchanged.
                    c.A3 = (uint)(sbyte)m.ReadU8(c.V1);
                    c.T0 = (uint)(sbyte)m.ReadU8(c.V1 + 1);
                    m.WriteU8(c.A1, unchecked((byte)(uint)(sbyte)c.A3));
                    m.WriteU8(c.A1 + 1, unchecked((byte)(uint)(sbyte)c.T0));
                    // Second copy: the 34 bytes just written at S2+34..S2+67 are copied to
                    // S2..S2+33. The ranges touch but do not overlap, so the forward order is
                    // enough.
                    c.A0 = c.S2;
                    c.V1 = c.A0 + 34;
                    c.V0 = c.V1 | c.A0;
                    // Here the alignment depends on S2 alone. Example: S2 = 1000 gives 1034|1000 =
                    // 1034, and 1034&3 = 2, so the byte-merging loop runs.
                    c.V0 = c.V0 & 3;
                    if (c.V0 == c.Zero) {
                        c.V0 = c.A0 + 66;
                    } else {
                        c.V0 = c.A0 + 66;
                        while (true) {
                            c.A3 = m.ReadWordLeft(c.A3, c.V1 + 3);
                            c.A3 = m.ReadWordRight(c.A3, c.V1);
                            c.T0 = m.ReadWordLeft(c.T0, c.V1 + 7);
                            c.T0 = m.ReadWordRight(c.T0, c.V1 + 4);
                            c.T1 = m.ReadWordLeft(c.T1, c.V1 + 11);
                            c.T1 = m.ReadWordRight(c.T1, c.V1 + 8);
                            c.T2 = m.ReadWordLeft(c.T2, c.V1 + 15);
                            c.T2 = m.ReadWordRight(c.T2, c.V1 + 12);
                            m.WriteWordLeft(c.A0 + 3, c.A3);
                            m.WriteWordRight(c.A0, c.A3);
                            m.WriteWordLeft(c.A0 + 7, c.T0);
                            m.WriteWordRight(c.A0 + 4, c.T0);
                            m.WriteWordLeft(c.A0 + 11, c.T1);
                            m.WriteWordRight(c.A0 + 8, c.T1);
                            m.WriteWordLeft(c.A0 + 15, c.T2);
                            m.WriteWordRight(c.A0 + 12, c.T2);
                            c.V1 = c.V1 + 16;
                            if (c.V1 == c.V0) {
                                break;
                            }
                            c.A0 = c.A0 + 16;
                            Irq.Poll(c,m);
                        }
                        // Same catch-up as after the first copy: it leaves A0 at S2+32, where the
                        // last 2 bytes go.
                        c.A0 = c.A0 + 16;
                        goto L3;
                    }
                    while (true) {
                        c.A3 = m.ReadU32(c.V1);
                        c.T0 = m.ReadU32(c.V1 + 4);
                        c.T1 = m.ReadU32(c.V1 + 8);
                        c.T2 = m.ReadU32(c.V1 + 12);
                        m.WriteU32(c.A0, c.A3);
                        m.WriteU32(c.A0 + 4, c.T0);
                        m.WriteU32(c.A0 + 8, c.T1);
                        m.WriteU32(c.A0 + 12, c.T2);
                        c.V1 = c.V1 + 16;
                        if (c.V1 == c.V0) {
                            break;
                        }
                        c.A0 = c.A0 + 16;
                        Irq.Poll(c,m);
                    }
                    c.A0 = c.A0 + 16;
                    L3: ;
                    c.A3 = (uint)(sbyte)m.ReadU8(c.V1);
                    c.T0 = (uint)(sbyte)m.ReadU8(c.V1 + 1);
                    m.WriteU8(c.A0, unchecked((byte)(uint)(sbyte)c.A3));
                    m.WriteU8(c.A0 + 1, unchecked((byte)(uint)(sbyte)c.T0));
                    // A successful copy leaves the outer loop with S2+68 still 0.
                    break;
                }
                // Advances to the next index. Interrupts are polled before each new pass.
                c.S1 = c.S1 + 1;
                Irq.Poll(c,m);
            }
            // All exits return all ones in V0, whichever path ended the search.
            c.V0 = uint.MaxValue;
            // Restores the registers in the order they sit in the frame. S0 is read last from
            // SP+16, so the pointer found by the search does not reach the caller.
            c.RA = m.ReadU32(c.SP + 32);
            c.S3 = m.ReadU32(c.SP + 28);
            c.S2 = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            // Releases the 40-byte frame that the entries expect to find already reserved.
            c.SP = c.SP + 40;
            return;
        }
        /// <summary>
        /// Enters the same routine after the S3, V0 and RA setup. S3's low byte is what the stop
        /// path writes, V0 is what lands at S2+360, and SP+32 must already hold the return address
        /// because the epilogue reloads RA from it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80010F80(CpuContext c, IMemory m) {
            m.WriteU32(c.SP + 16, c.S0);
            // Whatever V0 holds on entry is stored at S2+360, unlike the fixed all-ones value of
            // entry_80010F74.
            m.WriteU32(c.S2 + 360, c.V0);
            m.WriteU8(c.S2 + 68, unchecked((byte)(uint)(sbyte)0));
            while (true) {
                c.A0 = c.S2;
                c.A1 = c.S1;
                c.RA = 2147553176;
                // Same lookup as in entry_80010F74: A0 is the record, A1 is the index, and the
                // pointer comes back in V0.
                Dispatcher.Call(c, m, 2147553052);
                c.S0 = c.V0;
                if (c.S0 == c.Zero) {
                    c.A0 = c.S0 + 1;
                    break;
                }
                c.A0 = c.S0 + 1;
                c.A1 = 2147549184;
                c.A1 = c.A1 + 7576;
                c.A2 = 5;
                c.RA = 2147553204;
                Dispatcher.Call(c, m, 2148065236);
                if (c.V0 == c.Zero) {
                    c.V0 = 255;
                    goto L1;
                }
                c.V0 = 255;
                L0: ;
                // The byte stored here is the caller's S3, not the constant 2.
                m.WriteU8(c.S2 + 68, unchecked((byte)(uint)(sbyte)c.S3));
                break;
                L1: ;
                c.V1 = (uint)m.ReadU8(c.S0);
                if (c.V1 == c.V0) {
                    c.V0 = 1;
                    Irq.Poll(c,m);
                    goto L0;
                }
                c.V0 = 1;
                if (c.V1 != c.V0) {
                    c.A1 = c.S2 + 34;
                } else {
                    c.A1 = c.S2 + 34;
                    c.V1 = c.S0 + 156;
                    // The same alignment test picks either the byte-merging loop or the whole-word
                    // loop for the 32-byte block copy from S0+156.
                    c.V0 = c.V1 | c.A1;
                    c.V0 = c.V0 & 3;
                    if (c.V0 == c.Zero) {
                        c.V0 = c.S0 + 188;
                    } else {
                        c.V0 = c.S0 + 188;
                        while (true) {
                            c.A3 = m.ReadWordLeft(c.A3, c.V1 + 3);
                            c.A3 = m.ReadWordRight(c.A3, c.V1);
                            c.T0 = m.ReadWordLeft(c.T0, c.V1 + 7);
                            c.T0 = m.ReadWordRight(c.T0, c.V1 + 4);
                            c.T1 = m.ReadWordLeft(c.T1, c.V1 + 11);
                            c.T1 = m.ReadWordRight(c.T1, c.V1 + 8);
                            c.T2 = m.ReadWordLeft(c.T2, c.V1 + 15);
                            c.T2 = m.ReadWordRight(c.T2, c.V1 + 12);
                            m.WriteWordLeft(c.A1 + 3, c.A3);
                            m.WriteWordRight(c.A1, c.A3);
                            m.WriteWordLeft(c.A1 + 7, c.T0);
                            m.WriteWordRight(c.A1 + 4, c.T0);
                            m.WriteWordLeft(c.A1 + 11, c.T1);
                            m.WriteWordRight(c.A1 + 8, c.T1);
                            m.WriteWordLeft(c.A1 + 15, c.T2);
                            m.WriteWordRight(c.A1 + 12, c.T2);
                            c.V1 = c.V1 + 16;
                            if (c.V1 == c.V0) {
                                break;
                            }
                            c.A1 = c.A1 + 16;
                            Irq.Poll(c,m);
                        }
                        c.A1 = c.A1 + 16;
                        goto L2;
                    }
                    while (true) {
                        c.A3 = m.ReadU32(c.V1);
                        c.T0 = m.ReadU32(c.V1 + 4);
                        c.T1 = m.ReadU32(c.V1 + 8);
                        c.T2 = m.ReadU32(c.V1 + 12);
                        m.WriteU32(c.A1, c.A3);
                        m.WriteU32(c.A1 + 4, c.T0);
                        m.WriteU32(c.A1 + 8, c.T1);
                        m.WriteU32(c.A1 + 12, c.T2);
                        c.V1 = c.V1 + 16;
                        if (c.V1 == c.V0) {
                            break;
                        }
                        c.A1 = c.A1 + 16;
                        Irq.Poll(c,m);
                    }
                    c.A1 = c.A1 + 16;
                    L2: ;
                    c.A3 = (uint)(sbyte)m.ReadU8(c.V1);
                    c.T0 = (uint)(sbyte)m.ReadU8(c.V1 + 1);
                    m.WriteU8(c.A1, unchecked((byte)(uint)(sbyte)c.A3));
                    m.WriteU8(c.A1 + 1, unchecked((byte)(uint)(sbyte)c.T0));
                    // Second copy, from S2+34 to S2, with the same block, catch-up and 2-byte tail
                    // steps.
                    c.A0 = c.S2;
                    c.V1 = c.A0 + 34;
                    c.V0 = c.V1 | c.A0;
                    c.V0 = c.V0 & 3;
                    if (c.V0 == c.Zero) {
                        c.V0 = c.A0 + 66;
                    } else {
                        c.V0 = c.A0 + 66;
                        while (true) {
                            c.A3 = m.ReadWordLeft(c.A3, c.V1 + 3);
                            c.A3 = m.ReadWordRight(c.A3, c.V1);
                            c.T0 = m.ReadWordLeft(c.T0, c.V1 + 7);
                            c.T0 = m.ReadWordRight(c.T0, c.V1 + 4);
                            c.T1 = m.ReadWordLeft(c.T1, c.V1 + 11);
                            c.T1 = m.ReadWordRight(c.T1, c.V1 + 8);
                            c.T2 = m.ReadWordLeft(c.T2, c.V1 + 15);
                            c.T2 = m.ReadWordRight(c.T2, c.V1 + 12);
                            m.WriteWordLeft(c.A0 + 3, c.A3);
                            m.WriteWordRight(c.A0, c.A3);
                            m.WriteWordLeft(c.A0 + 7, c.T0);
                            m.WriteWordRight(c.A0 + 4, c.T0);
                            m.WriteWordLeft(c.A0 + 11, c.T1);
                            m.WriteWordRight(c.A0 + 8, c.T1);
                            m.WriteWordLeft(c.A0 + 15, c.T2);
                            m.WriteWordRight(c.A0 + 12, c.T2);
                            c.V1 = c.V1 + 16;
                            if (c.V1 == c.V0) {
                                break;
                            }
                            c.A0 = c.A0 + 16;
                            Irq.Poll(c,m);
                        }
                        c.A0 = c.A0 + 16;
                        goto L3;
                    }
                    while (true) {
                        c.A3 = m.ReadU32(c.V1);
                        c.T0 = m.ReadU32(c.V1 + 4);
                        c.T1 = m.ReadU32(c.V1 + 8);
                        c.T2 = m.ReadU32(c.V1 + 12);
                        m.WriteU32(c.A0, c.A3);
                        m.WriteU32(c.A0 + 4, c.T0);
                        m.WriteU32(c.A0 + 8, c.T1);
                        m.WriteU32(c.A0 + 12, c.T2);
                        c.V1 = c.V1 + 16;
                        if (c.V1 == c.V0) {
                            break;
                        }
                        c.A0 = c.A0 + 16;
                        Irq.Poll(c,m);
                    }
                    c.A0 = c.A0 + 16;
                    L3: ;
                    c.A3 = (uint)(sbyte)m.ReadU8(c.V1);
                    c.T0 = (uint)(sbyte)m.ReadU8(c.V1 + 1);
                    m.WriteU8(c.A0, unchecked((byte)(uint)(sbyte)c.A3));
                    m.WriteU8(c.A0 + 1, unchecked((byte)(uint)(sbyte)c.T0));
                    // A finished copy ends the search with the byte at S2+68 still 0.
                    break;
                }
                c.S1 = c.S1 + 1;
                Irq.Poll(c,m);
            }
            // The return value is all ones here as well, even though V0 came from the caller.
            c.V0 = uint.MaxValue;
            c.RA = m.ReadU32(c.SP + 32);
            c.S3 = m.ReadU32(c.SP + 28);
            c.S2 = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 40;
            return;
        }
        /// <summary>
        /// Latest entry point: it also skips saving S0, so all five frame slots from SP+16 to SP+32
        /// must already be filled before the call, and SP must already point at the 40-byte frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80010F84(CpuContext c, IMemory m) {
            // V0, S1, S2 and S3 are all taken as they stand in the context at entry.
            m.WriteU32(c.S2 + 360, c.V0);
            m.WriteU8(c.S2 + 68, unchecked((byte)(uint)(sbyte)0));
            while (true) {
                c.A0 = c.S2;
                c.A1 = c.S1;
                c.RA = 2147553176;
                Dispatcher.Call(c, m, 2147553052);
                c.S0 = c.V0;
                if (c.S0 == c.Zero) {
                    c.A0 = c.S0 + 1;
                    break;
                }
                c.A0 = c.S0 + 1;
                c.A1 = 2147549184;
                c.A1 = c.A1 + 7576;
                c.A2 = 5;
                c.RA = 2147553204;
                Dispatcher.Call(c, m, 2148065236);
                if (c.V0 == c.Zero) {
                    c.V0 = 255;
                    goto L1;
                }
                c.V0 = 255;
                L0: ;
                // Stop path, storing the caller's S3 byte at S2+68 and then leaving the loop.
                m.WriteU8(c.S2 + 68, unchecked((byte)(uint)(sbyte)c.S3));
                break;
                L1: ;
                c.V1 = (uint)m.ReadU8(c.S0);
                if (c.V1 == c.V0) {
                    c.V0 = 1;
                    Irq.Poll(c,m);
                    goto L0;
                }
                c.V0 = 1;
                if (c.V1 != c.V0) {
                    c.A1 = c.S2 + 34;
                } else {
                    c.A1 = c.S2 + 34;
                    c.V1 = c.S0 + 156;
                    c.V0 = c.V1 | c.A1;
                    // Alignment test for the block copy, as in the other two entries.
                    c.V0 = c.V0 & 3;
                    if (c.V0 == c.Zero) {
                        c.V0 = c.S0 + 188;
                    } else {
                        c.V0 = c.S0 + 188;
                        while (true) {
                            c.A3 = m.ReadWordLeft(c.A3, c.V1 + 3);
                            c.A3 = m.ReadWordRight(c.A3, c.V1);
                            c.T0 = m.ReadWordLeft(c.T0, c.V1 + 7);
                            c.T0 = m.ReadWordRight(c.T0, c.V1 + 4);
                            c.T1 = m.ReadWordLeft(c.T1, c.V1 + 11);
                            c.T1 = m.ReadWordRight(c.T1, c.V1 + 8);
                            c.T2 = m.ReadWordLeft(c.T2, c.V1 + 15);
                            c.T2 = m.ReadWordRight(c.T2, c.V1 + 12);
                            m.WriteWordLeft(c.A1 + 3, c.A3);
                            m.WriteWordRight(c.A1, c.A3);
                            m.WriteWordLeft(c.A1 + 7, c.T0);
                            m.WriteWordRight(c.A1 + 4, c.T0);
                            m.WriteWordLeft(c.A1 + 11, c.T1);
                            m.WriteWordRight(c.A1 + 8, c.T1);
                            m.WriteWordLeft(c.A1 + 15, c.T2);
                            m.WriteWordRight(c.A1 + 12, c.T2);
                            c.V1 = c.V1 + 16;
                            if (c.V1 == c.V0) {
                                break;
                            }
                            c.A1 = c.A1 + 16;
                            Irq.Poll(c,m);
                        }
                        c.A1 = c.A1 + 16;
                        goto L2;
                    }
                    while (true) {
                        c.A3 = m.ReadU32(c.V1);
                        c.T0 = m.ReadU32(c.V1 + 4);
                        c.T1 = m.ReadU32(c.V1 + 8);
                        c.T2 = m.ReadU32(c.V1 + 12);
                        m.WriteU32(c.A1, c.A3);
                        m.WriteU32(c.A1 + 4, c.T0);
                        m.WriteU32(c.A1 + 8, c.T1);
                        m.WriteU32(c.A1 + 12, c.T2);
                        c.V1 = c.V1 + 16;
                        if (c.V1 == c.V0) {
                            break;
                        }
                        c.A1 = c.A1 + 16;
                        Irq.Poll(c,m);
                    }
                    c.A1 = c.A1 + 16;
                    L2: ;
                    c.A3 = (uint)(sbyte)m.ReadU8(c.V1);
                    c.T0 = (uint)(sbyte)m.ReadU8(c.V1 + 1);
                    m.WriteU8(c.A1, unchecked((byte)(uint)(sbyte)c.A3));
                    m.WriteU8(c.A1 + 1, unchecked((byte)(uint)(sbyte)c.T0));
                    // Copies the refreshed 34 bytes down to the start of the record at S2.
                    c.A0 = c.S2;
                    c.V1 = c.A0 + 34;
                    c.V0 = c.V1 | c.A0;
                    c.V0 = c.V0 & 3;
                    if (c.V0 == c.Zero) {
                        c.V0 = c.A0 + 66;
                    } else {
                        c.V0 = c.A0 + 66;
                        while (true) {
                            c.A3 = m.ReadWordLeft(c.A3, c.V1 + 3);
                            c.A3 = m.ReadWordRight(c.A3, c.V1);
                            c.T0 = m.ReadWordLeft(c.T0, c.V1 + 7);
                            c.T0 = m.ReadWordRight(c.T0, c.V1 + 4);
                            c.T1 = m.ReadWordLeft(c.T1, c.V1 + 11);
                            c.T1 = m.ReadWordRight(c.T1, c.V1 + 8);
                            c.T2 = m.ReadWordLeft(c.T2, c.V1 + 15);
                            c.T2 = m.ReadWordRight(c.T2, c.V1 + 12);
                            m.WriteWordLeft(c.A0 + 3, c.A3);
                            m.WriteWordRight(c.A0, c.A3);
                            m.WriteWordLeft(c.A0 + 7, c.T0);
                            m.WriteWordRight(c.A0 + 4, c.T0);
                            m.WriteWordLeft(c.A0 + 11, c.T1);
                            m.WriteWordRight(c.A0 + 8, c.T1);
                            m.WriteWordLeft(c.A0 + 15, c.T2);
                            m.WriteWordRight(c.A0 + 12, c.T2);
                            c.V1 = c.V1 + 16;
                            if (c.V1 == c.V0) {
                                break;
                            }
                            c.A0 = c.A0 + 16;
                            Irq.Poll(c,m);
                        }
                        c.A0 = c.A0 + 16;
                        goto L3;
                    }
                    while (true) {
                        c.A3 = m.ReadU32(c.V1);
                        c.T0 = m.ReadU32(c.V1 + 4);
                        c.T1 = m.ReadU32(c.V1 + 8);
                        c.T2 = m.ReadU32(c.V1 + 12);
                        m.WriteU32(c.A0, c.A3);
                        m.WriteU32(c.A0 + 4, c.T0);
                        m.WriteU32(c.A0 + 8, c.T1);
                        m.WriteU32(c.A0 + 12, c.T2);
                        c.V1 = c.V1 + 16;
                        if (c.V1 == c.V0) {
                            break;
                        }
                        c.A0 = c.A0 + 16;
                        Irq.Poll(c,m);
                    }
                    c.A0 = c.A0 + 16;
                    L3: ;
                    c.A3 = (uint)(sbyte)m.ReadU8(c.V1);
                    c.T0 = (uint)(sbyte)m.ReadU8(c.V1 + 1);
                    m.WriteU8(c.A0, unchecked((byte)(uint)(sbyte)c.A3));
                    m.WriteU8(c.A0 + 1, unchecked((byte)(uint)(sbyte)c.T0));
                    break;
                }
                // Next index, with interrupts polled before the lookup repeats.
                c.S1 = c.S1 + 1;
                Irq.Poll(c,m);
            }
            c.V0 = uint.MaxValue;
            c.RA = m.ReadU32(c.SP + 32);
            c.S3 = m.ReadU32(c.SP + 28);
            c.S2 = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            // S0 is restored from a slot this entry never wrote, so the caller's stored value
            // comes back unchanged.
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 40;
            return;
        }
    }
}
