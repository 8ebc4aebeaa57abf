/*
 * Moves blocks of data through two kinds of record: a ring of table slots that cdgetsector_task0
 * fills piece by piece after checking a header, and a context that works through a region one step
 * at a time, alternating between two buffers. cdgetsector_task0 fills slots and raises the count
 * at +8, DecDCT_inout_caller0200 hands out the next filled slot, DecDCT_inout_caller0201 releases
 * one, and callback_task1 resets the ring. DecDCT_inout_caller00 sizes a context, DecDCT_inout
 * starts it, and decdctout_user0 continues it after each step until its count runs out. Along the
 * way a state byte takes values 0 to 3, which fill_memory_task00 and main_task200110_caller0000
 * inspect. Routines that make calls keep RA and the callee-saved registers they use in a stack
 * frame and restore them before returning.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled {
public static partial class GranTurismo2 {
    // gt2/ovr6/main_task200110_caller0000
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_ovr6_main_task200110_caller0000(CpuContext c, IMemory m) {
        // Returns 0 or 2 in V0 depending on the byte at +44. When that byte is nonzero, the flags
        // word at +8 is left as is and its address goes to the routine that decdctout_user0 also
        // calls after clearing bit 3. Otherwise bit 3 is set and the result comes from the flags'
        // old bit 2.
        c.SP = c.SP - 24u;
        c.A1 = c.A0 + 8u;
        m.WriteU32(c.SP + 16u, c.RA);
        c.V0 = (uint)m.ReadU8(c.A0 + 44u);
        c.V1 = m.ReadU32(c.A0 + 8u);
        if (c.V0 != 0u) {
            c.V0 = c.V1 | 8u;
            c.A0 = c.A1;
            c.RA = 2147550340u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147550956u);
            // Turns the callee's result into 0 or 2: any nonzero value gives 1, which the shift
            // makes 2.
            c.V0 = (uint)(0u < c.V0 ? 1 : 0);
            c.V0 = c.V0 << 1;
        } else {
            c.V0 = c.V1 | 8u;
            // Sets bit 3, which decdctout_user0 tests and clears when a step completes.
            m.WriteU32(c.A0 + 8u, c.V0);
            // Moves the old bit 2 into bit 1. For example, flags 4 give (4 >> 1) & 2 = 2 and flags
            // 8 give 0. The bit 3 just set never affects the result, because V1 still holds the
            // old flags.
            c.V0 = c.V1 >> 1;
            c.V0 = c.V0 & 2u;
        }
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    // gt2/ovr6/decdctout_caller0
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_ovr6_decdctout_caller0(CpuContext c, IMemory m) {
        // Loads a pointer from a fixed global slot, the same slot fill_memory_task0 reads, and
        // passes it as A0 to the dispatched routine.
        c.V0 = 2148204544u;
        c.A0 = m.ReadU32(c.V0 - 29348u);
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.RA);
        c.RA = 2147550388u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147550404u);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    // gt2/ovr6/decdctout_user0
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_ovr6_decdctout_user0(CpuContext c, IMemory m) {
        // Continues a two-buffer sequence on the context at +36 of the record in A0. From +36 on,
        // the fields sit at the same relative offsets DecDCT_inout uses: position +36, step +40,
        // state +44, mode +45, length +46, remaining count +50, buffers +52 and +56.
        c.SP = c.SP - 40u;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A0;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.S1 + 36u;
        c.A0 = c.S0;
        m.WriteU32(c.SP + 32u, c.RA);
        m.WriteU32(c.SP + 28u, c.S3);
        m.WriteU32(c.SP + 24u, c.S2);
        // The parity of the remaining count picks the buffer: an odd count uses the pointer at
        // +56, an even one the pointer at +52.
        c.S2 = (uint)m.ReadU16(c.S1 + 50u);
        c.V0 = c.S2 & 1u;
        c.V0 = c.V0 << 2;
        c.V0 = c.S1 + c.V0;
        c.A1 = m.ReadU32(c.V0 + 52u);
        c.S3 = (uint)m.ReadU8(c.S1 + 45u);
        c.A2 = 0u;
        c.RA = 2147550476u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147990128u);
        // Advances the position at +36 by the step at +40, which is 16 or 24 as
        // DecDCT_inout_caller00 sets it. The sum is stored truncated to 16 bits.
        c.V0 = (uint)m.ReadU16(c.S1 + 36u);
        c.V1 = (uint)m.ReadU16(c.S0 + 4u);
        // The count is decremented before it is stored and tested, so a count of 1 ends the
        // sequence here. A stored count of 0 wraps to 65535 in memory while S2 holds 4294967295,
        // which is nonzero, so the sequence goes on.
        c.S2 = c.S2 - 1u;
        c.V0 = c.V0 + c.V1;
        c.V1 = m.ReadU32(c.S1 + 8u);
        m.WriteU16(c.S1 + 50u, (ushort)c.S2);
        m.WriteU16(c.S1 + 36u, (ushort)c.V0);
        c.V0 = c.V1 & 8u;
        // The call happens only when bit 3 was set, and the bit is already clear in memory by the
        // time the callee gets the flags word's address.
        if (c.V0 == 0u) {
            c.A0 = c.S1 + 8u;
        } else {
            c.A0 = c.S1 + 8u;
            c.V0 = 4294967287u;
            c.V0 = c.V1 & c.V0;
            m.WriteU32(c.S1 + 8u, c.V0);
            c.RA = 2147550532u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147550956u);
        }
        // When the count reaches zero, the state byte at +44 becomes 1, which fill_memory_task00
        // checks for, and no further step is started.
        if (c.S2 == 0u) {
            c.V0 = 1u;
            m.WriteU8(c.S1 + 44u, (byte)c.V0);
        } else {
            c.V0 = 1u;
            c.V0 = (uint)m.ReadU8(c.S1 + 44u);
            // A nonzero state byte also ends the sequence, and whatever value it held is
            // overwritten with 1. So a context put into state 2 or 3 elsewhere stops after the
            // current step.
            if (c.V0 != 0u) {
                c.V0 = 1u;
                m.WriteU8(c.S1 + 44u, (byte)c.V0);
            } else {
                c.V0 = 1u;
                // In mode zero (byte +45), an extra routine runs before the next step. It is the
                // same routine DecDCT_inout calls only in mode zero.
                if (c.S3 != 0u) {
                    c.V0 = c.S2 & 1u;
                } else {
                    c.V0 = c.S2 & 1u;
                    c.RA = 2147550580u;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147987248u);
                    c.V0 = c.S2 & 1u;
                }
                // The next step uses the buffer for the new parity, so the buffers alternate. With
                // a count of 3, the finished step used +56 and the next one starts on +52, with
                // the length at +46.
                c.V0 = c.V0 << 2;
                c.V0 = c.S1 + c.V0;
                c.A0 = m.ReadU32(c.V0 + 52u);
                c.A1 = (uint)m.ReadU16(c.S1 + 46u);
                c.RA = 2147550608u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148034604u);
            }
        }
        c.RA = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }

    // gt2/ovr6/fill_memory_task0
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_ovr6_fill_memory_task0(CpuContext c, IMemory m) {
        // Reads the same global slot as decdctout_caller0, but passes it as A0 to a different
        // dispatched routine.
        c.V0 = 2148204544u;
        c.A0 = m.ReadU32(c.V0 - 29348u);
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.RA);
        c.RA = 2147550660u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147550676u);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    // gt2/ovr6/fill_memory_task00
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_ovr6_fill_memory_task00(CpuContext c, IMemory m) {
        // Moves the state byte at +44 from 1 to 2; any other value is left alone. On that change
        // only, it dispatches to the address stored at +4, with the record still in A0 and the
        // address itself in A1. A zero address skips the call, but the state still becomes 2.
        c.SP = c.SP - 24u;
        c.V1 = 1u;
        m.WriteU32(c.SP + 16u, c.RA);
        c.V0 = (uint)m.ReadU8(c.A0 + 44u);
        c.A1 = m.ReadU32(c.A0 + 4u);
        if (c.V0 != c.V1) {
            c.V0 = 2u;
        } else {
            c.V0 = 2u;
            if (c.A1 == 0u) {
                m.WriteU8(c.A0 + 44u, (byte)c.V0);
            } else {
                m.WriteU8(c.A0 + 44u, (byte)c.V0);
                c.RA = 2147550720u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.A1);
            }
        }
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    // gt2/ovr6/memset_caller0
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_ovr6_memset_caller0(CpuContext c, IMemory m) {
        // Passes the caller's pointer in A0 unchanged, with 0 and 28 as the next two arguments, to
        // the routine memset_caller1 calls with 0 and 24.
        c.SP = c.SP - 24u;
        c.A1 = 0u;
        m.WriteU32(c.SP + 16u, c.RA);
        c.A2 = 28u;
        c.RA = 2147550756u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148060720u);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    // gt2/ovr6/callback_task1
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_ovr6_callback_task1(CpuContext c, IMemory m) {
        // Resets a ring record between two calls to the routine at 2148015352. The first call,
        // with 0, returns a value that S0 keeps and hands back to the second.
        // dctout_callback_task00, DecDCT_inout_caller0200 and DecDCT_inout_caller0201 use the same
        // pair of calls.
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 20u, c.RA);
        c.A0 = 0u;
        c.RA = 2147550796u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148015352u);
        c.V1 = m.ReadU32(c.S0);
        c.A0 = m.ReadU32(c.S0 + 12u);
        // Zeroes the 16-bit fields at +4, +6 and +8, which DecDCT_inout_caller0200,
        // DecDCT_inout_caller0201 and cdgetsector_task0 use as slot indices and as the filled
        // count. The flags keep only bit 0.
        m.WriteU16(c.S0 + 4u, (ushort)0u);
        m.WriteU16(c.S0 + 6u, (ushort)0u);
        m.WriteU16(c.S0 + 8u, (ushort)0u);
        c.V1 = c.V1 & 1u;
        m.WriteU32(c.S0, c.V1);
        c.V1 = m.ReadU32(c.A0);
        c.A0 = 5u;
        m.WriteU32(c.S0 + 20u, 0u);
        m.WriteU32(c.S0 + 24u, 0u);
        // The destination at +16 restarts at the first table entry, the word that the pointer at
        // +12 points to. The counters at +20 and +24 restart at zero.
        m.WriteU32(c.S0 + 16u, c.V1);
        c.S0 = c.V0;
        c.RA = 2147550852u;
        // V0 at return is this routine's result, not the value handed to the closing call.
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147992812u);
        c.A0 = c.S0;
        c.S0 = c.V0;
        c.RA = 2147550864u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148015352u);
        c.V0 = c.S0;
        c.RA = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    // gt2/ovr6/dctout_callback_task00
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_ovr6_dctout_callback_task00(CpuContext c, IMemory m) {
        // Sets bit 2 of the flags word and then calls another routine, inside the same pair of
        // calls as callback_task1. With bit 2 set, cdgetsector_task0 returns 1 without writing
        // anything once its header check passes.
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 20u, c.RA);
        c.A0 = 0u;
        c.RA = 2147550908u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148015352u);
        c.V1 = m.ReadU32(c.S0);
        c.V1 = c.V1 | 4u;
        m.WriteU32(c.S0, c.V1);
        c.S0 = c.V0;
        c.RA = 2147550932u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147992944u);
        c.A0 = c.S0;
        c.RA = 2147550940u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148015352u);
        c.RA = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    // gt2/ovr6/cdgetsector_task0
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_ovr6_cdgetsector_task0(CpuContext c, IMemory m) {
        // Reads an 8-unit header into the 32 bytes from SP+16 to SP+47. If the header matches, it
        // may read a 504-unit payload into the current ring slot. V0 is 1 when bit 2 of the flags
        // is set at the end, and 0 otherwise, including when the header does not match.
        c.SP = c.SP - 80u;
        m.WriteU32(c.SP + 52u, c.S1);
        c.S1 = c.A0;
        c.A0 = c.SP + 16u;
        c.A1 = 8u;
        m.WriteU32(c.SP + 76u, c.RA);
        m.WriteU32(c.SP + 72u, c.S6);
        m.WriteU32(c.SP + 68u, c.S5);
        m.WriteU32(c.SP + 64u, c.S4);
        m.WriteU32(c.SP + 60u, c.S3);
        m.WriteU32(c.SP + 56u, c.S2);
        m.WriteU32(c.SP + 48u, c.S0);
        c.RA = 2147551008u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147995604u);
        // Both 16-bit header values must match: 352 at SP+16 and 21321 at SP+18. Otherwise V0
        // stays 0 and the record is left unchanged.
        c.V1 = 352u;
        c.V0 = (uint)m.ReadU16(c.SP + 16u);
        c.A0 = (uint)m.ReadU16(c.SP + 18u);
        if (c.V0 != c.V1) {
            c.V0 = 0u;
        } else {
            c.V0 = 0u;
            c.V0 = 21321u;
            if (c.A0 != c.V0) {
                c.V0 = 0u;
            } else {
                c.V0 = 0u;
                // Takes working copies of the flags (+0), accepted-piece count (+24), recorded
                // header word (+20), destination (+16), write slot (+6), filled count (+8) and
                // table length (+10). All but the table length are written back together at the
                // end.
                c.S0 = m.ReadU32(c.S1);
                c.S4 = m.ReadU32(c.S1 + 24u);
                c.S6 = m.ReadU32(c.S1 + 20u);
                c.A0 = m.ReadU32(c.S1 + 16u);
                c.S2 = (uint)m.ReadU16(c.S1 + 6u);
                c.S5 = (uint)m.ReadU16(c.S1 + 8u);
                c.T0 = (uint)m.ReadU16(c.S1 + 10u);
                c.V0 = c.S0 & 4u;
                // With flag bit 2 set, the routine returns 1 at once and writes nothing back.
                if (c.V0 != 0u) {
                    c.S3 = c.A0;
                    c.V0 = 1u;
                } else {
                    c.S3 = c.A0;
                    // The mask is 1073741823, which keeps the low 30 bits of the header word at
                    // SP+32. A2 < T1 then decides whether the word at SP+24 is still below that
                    // limit.
                    c.V1 = 1073676288u;
                    c.V1 = c.V1 | 65535u;
                    c.V0 = m.ReadU32(c.SP + 32u);
                    c.A2 = m.ReadU32(c.SP + 24u);
                    c.A1 = (uint)m.ReadU16(c.SP + 20u);
                    c.A3 = (uint)m.ReadU16(c.SP + 22u);
                    bool advance;
                    // The 16-bit value at SP+20 is the piece's index within a group of A3 pieces
                    // (SP+22). A nonzero index is accepted only if bit 1 is clear, the SP+24 word
                    // equals the one recorded at +20, and exactly that many pieces have been
                    // accepted (+24).
                    if (c.A1 != 0u) {
                        c.T1 = c.V0 & c.V1;
                        c.V0 = c.S0 & 2u;
                        if (c.V0 != 0u) {
                            c.V0 = (uint)(c.A2 < c.T1 ? 1 : 0);
                            advance = false;
                        } else {
                            c.V0 = (uint)(c.A2 < c.T1 ? 1 : 0);
                            if (c.S6 != c.A2) {
                                advance = false;
                            } else if (c.S4 == c.A1) {
                                advance = true;
                            } else {
                                c.V0 = (uint)(c.A2 < c.T1 ? 1 : 0);
                                advance = false;
                            }
                        }
                    } else {
                        // Index 0 starts a group and clears bit 1. The group is accepted only if
                        // the filled count (+8) differs from the table length (+10) in its low 16
                        // bits. For example, with 4 slots all filled the piece is rejected.
                        c.T1 = c.V0 & c.V1;
                        c.V0 = 4294967293u;
                        c.S0 = c.S0 & c.V0;
                        c.V1 = c.S5 << 16;
                        c.V0 = c.T0 << 16;
                        if (c.V1 == c.V0) {
                            c.V0 = c.S2 << 16;
                            c.V0 = (uint)(c.A2 < c.T1 ? 1 : 0);
                            advance = false;
                        } else {
                            c.V0 = c.S2 << 16;
                            // A new group records its header word and restarts the accepted count
                            // at 0. It writes into the table entry for the write slot, whose index
                            // is sign-extended from 16 bits and scaled by 4, so slot 1 is the
                            // table's second word.
                            c.S6 = c.A2;
                            c.V1 = m.ReadU32(c.S1 + 12u);
                            c.V0 = (uint)((int)c.V0 >> 14);
                            c.V0 = c.V0 + c.V1;
                            c.A0 = m.ReadU32(c.V0);
                            c.S4 = 0u;
                            advance = true;
                        }
                    }
                    // A rejected piece sets bit 1, so later nonzero-index pieces are skipped until
                    // the next index 0. If the SP+24 word is not below the limit, bit 2 is set as
                    // well.
                    if (!advance) {
                        if (c.V0 != 0u) {
                            c.S0 = c.S0 | 2u;
                        } else {
                            c.S0 = c.S0 | 2u;
                            c.S0 = c.S0 | 4u;
                        }
                    } else {
                        // An accepted piece adds to +24, and the next destination lies 2016 bytes
                        // further on. 2016 is 504 × 4, the same ratio as the 8-unit header filling
                        // 32 bytes.
                        c.S4 = c.S4 + 1u;
                        c.V0 = c.A3 - 1u;
                        if (c.A1 != c.V0) {
                            c.S3 = c.A0 + 2016u;
                        } else {
                            // The last piece (index A3 - 1) completes a slot. The write slot
                            // advances and wraps to 0 at the table length, the filled count rises,
                            // and the destination moves to the new slot's entry. For example, with
                            // a table length of 3 and write slot 2, the slot becomes 0.
                            c.S3 = c.A0 + 2016u;
                            c.V0 = c.S2 + 1u;
                            c.S2 = c.V0;
                            c.V0 = c.V0 << 16;
                            c.V1 = c.T0 << 16;
                            if (c.V0 != c.V1) {
                                c.S5 = c.S5 + 1u;
                            } else {
                                c.S5 = c.S5 + 1u;
                                c.S2 = 0u;
                            }
                            c.V0 = c.S2 << 16;
                            c.V1 = m.ReadU32(c.S1 + 12u);
                            c.V0 = (uint)((int)c.V0 >> 14);
                            c.V0 = c.V0 + c.V1;
                            c.S3 = m.ReadU32(c.V0);
                            c.V0 = (uint)(c.A2 < c.T1 ? 1 : 0);
                            // After a completed slot, reaching the limit also sets bit 2.
                            if (c.V0 == 0u) {
                                c.S0 = c.S0 | 4u;
                            }
                        }
                        // The payload goes to A0, which still holds the destination before
                        // advancing; S3 already holds the next one.
                        c.A1 = 504u;
                        c.RA = 2147551308u;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147995604u);
                    }
                    // The return value comes from the updated flags, and every working copy is
                    // stored back, even when the piece was rejected.
                    c.V0 = c.S0 & 4u;
                    c.V0 = (uint)(0u < c.V0 ? 1 : 0);
                    m.WriteU32(c.S1, c.S0);
                    m.WriteU32(c.S1 + 24u, c.S4);
                    m.WriteU32(c.S1 + 20u, c.S6);
                    m.WriteU32(c.S1 + 16u, c.S3);
                    m.WriteU16(c.S1 + 6u, (ushort)c.S2);
                    m.WriteU16(c.S1 + 8u, (ushort)c.S5);
                }
            }
        }
        c.RA = m.ReadU32(c.SP + 76u);
        c.S6 = m.ReadU32(c.SP + 72u);
        c.S5 = m.ReadU32(c.SP + 68u);
        c.S4 = m.ReadU32(c.SP + 64u);
        c.S3 = m.ReadU32(c.SP + 60u);
        c.S2 = m.ReadU32(c.SP + 56u);
        c.S1 = m.ReadU32(c.SP + 52u);
        c.S0 = m.ReadU32(c.SP + 48u);
        c.SP = c.SP + 80u;
    }

    // gt2/ovr6/DecDCT_inout_caller0200
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_ovr6_DecDCT_inout_caller0200(CpuContext c, IMemory m) {
        // Returns the table entry at the read slot (+4) when the filled count at +8 is nonzero,
        // and advances the read slot, wrapping at +10. Returns 0 when the count is zero. The count
        // itself is left for DecDCT_inout_caller0201 to lower.
        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        c.A0 = 0u;
        m.WriteU32(c.SP + 24u, c.RA);
        m.WriteU32(c.SP + 20u, c.S1);
        c.RA = 2147551408u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148015352u);
        c.A0 = c.V0;
        // These three fields are read sign-extended, whereas cdgetsector_task0 reads the same
        // offsets zero-extended.
        c.A1 = (uint)(short)m.ReadU16(c.S0 + 4u);
        c.V0 = (uint)(short)m.ReadU16(c.S0 + 8u);
        c.A2 = (uint)(short)m.ReadU16(c.S0 + 10u);
        if (c.V0 == 0u) {
            c.S1 = 0u;
        } else {
            c.S1 = 0u;
            c.V0 = c.A1 << 2;
            c.V1 = m.ReadU32(c.S0 + 12u);
            c.A1 = c.A1 + 1u;
            c.V0 = c.V0 + c.V1;
            c.S1 = m.ReadU32(c.V0);
            // Wraps only on equality. For example, read slot 2 of a 3-entry table returns entry 2
            // and stores 0.
            if (c.A1 == c.A2) {
                c.A1 = 0u;
            }
            m.WriteU16(c.S0 + 4u, (ushort)c.A1);
        }
        c.RA = 2147551476u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148015352u);
        c.V0 = c.S1;
        c.RA = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    // gt2/ovr6/DecDCT_inout_caller0201
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_ovr6_DecDCT_inout_caller0201(CpuContext c, IMemory m) {
        // Releases one filled slot by lowering the count at +8 inside the pair of calls. A count
        // of 0 stays 0, since the unchanged value is written back.
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 20u, c.RA);
        c.A0 = 0u;
        c.RA = 2147551524u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148015352u);
        c.V1 = (uint)(short)m.ReadU16(c.S0 + 8u);
        if (c.V1 == 0u) {
            c.A0 = c.V0;
        } else {
            c.A0 = c.V0;
            c.V1 = c.V1 - 1u;
        }
        m.WriteU16(c.S0 + 8u, (ushort)c.V1);
        c.RA = 2147551552u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148015352u);
        c.RA = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    // gt2/ovr6/memset_caller1
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_ovr6_memset_caller1(CpuContext c, IMemory m) {
        // Passes the record with 0 and 24 to the routine memset_caller0 also uses. It then sets
        // the state byte at +8 to 2 and the mode byte at +9 to the low byte of the original A1,
        // which S1 holds because the call's arguments overwrite A1.
        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A1;
        c.A1 = 0u;
        m.WriteU32(c.SP + 24u, c.RA);
        c.A2 = 24u;
        c.RA = 2147551604u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148060720u);
        c.V0 = 2u;
        m.WriteU8(c.S0 + 8u, (byte)c.V0);
        m.WriteU8(c.S0 + 9u, (byte)c.S1);
        c.RA = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    // gt2/ovr6/DecDCT_inout_caller00
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_ovr6_DecDCT_inout_caller00(CpuContext c, IMemory m) {
        // Sizes a context from A1 and A2, both rounded up to multiples of 16. +12 gets the number
        // of 16-unit columns in A1 and +6 the unrounded A2. +4 gets the step, 24 in the nonzero
        // mode and 16 otherwise, and +10 gets the step times the rounded A2 divided by two.
        c.A3 = c.A0;
        // (A1 + 15) >> 4 is A1/16 rounded up for non-negative A1; for example, 100 gives 115 >> 4
        // = 7.
        c.A1 = c.A1 + 15u;
        c.A1 = (uint)((int)c.A1 >> 4);
        c.A0 = c.A2 + 15u;
        c.V0 = 4294967280u;
        c.V1 = (uint)m.ReadU8(c.A3 + 9u);
        // Rounds A2 up to a multiple of 16; for example, 100 gives 112.
        c.A0 = c.A0 & c.V0;
        if (c.V1 != 0u) {
            m.WriteU16(c.A3 + 12u, (ushort)c.A1);
            // In the nonzero mode, (rounded A2 × 3) << 2 is rounded A2 × 12, so A2 = 240 gives
            // 2880; the zero mode's × 8 gives 1920. Results above 65535 lose their high bits when
            // stored.
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 2;
            c.A1 = 24u;
        } else {
            m.WriteU16(c.A3 + 12u, (ushort)c.A1);
            c.V0 = c.A0 << 3;
            c.A1 = 16u;
        }
        m.WriteU16(c.A3 + 4u, (ushort)c.A1);
        m.WriteU16(c.A3 + 6u, (ushort)c.A2);
        m.WriteU16(c.A3 + 10u, (ushort)c.V0);
    }

    // gt2/ovr6/DecDCT_inout
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_ovr6_DecDCT_inout(CpuContext c, IMemory m) {
        // Starts a context: clears the state byte at +8, copies the column count from +12 to the
        // countdown at +14, and stores the start values at +0 and +2. It then runs the setup calls
        // and starts the first step on the buffer picked by the count's parity, with the length at
        // +10. decdctout_user0 continues from these same fields.
        c.SP = c.SP - 40u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 32u, c.RA);
        m.WriteU32(c.SP + 28u, c.S3);
        m.WriteU32(c.SP + 24u, c.S2);
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = (uint)m.ReadU8(c.S0 + 9u);
        c.S2 = (uint)m.ReadU16(c.S0 + 12u);
        // A3 is kept in S3 because it must outlive the first call and becomes A0 for the next
        // calls.
        c.S3 = c.A3;
        m.WriteU8(c.S0 + 8u, (byte)0u);
        if (c.S1 == 0u) {
            m.WriteU16(c.S0 + 14u, (ushort)c.S2);
            m.WriteU16(c.S0, (ushort)c.A1);
        } else {
            m.WriteU16(c.S0 + 14u, (ushort)c.S2);
            // The nonzero mode scales the first value by 3/2 using an arithmetic shift; for
            // example, 320 gives 960 >> 1 = 480. This matches its step of 24 against 16.
            c.V0 = c.A1 << 1;
            c.V0 = c.V0 + c.A1;
            c.V0 = (uint)((int)c.V0 >> 1);
            m.WriteU16(c.S0, (ushort)c.V0);
        }
        m.WriteU16(c.S0 + 2u, (ushort)c.A2);
        c.A0 = 1u;
        c.RA = 2147551804u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148034136u);
        // Only mode zero runs this extra routine, the same condition decdctout_user0 tests with
        // its mode byte.
        if (c.S1 != 0u) {
            c.A0 = c.S3;
        } else {
            c.A0 = c.S3;
            c.RA = 2147551820u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147987248u);
            c.A0 = c.S3;
        }
        c.A1 = c.S1;
        c.RA = 2147551832u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148034480u);
        c.V0 = c.S2 & 1u;
        c.V0 = c.V0 << 2;
        c.V0 = c.S0 + c.V0;
        c.A0 = m.ReadU32(c.V0 + 16u);
        c.A1 = (uint)m.ReadU16(c.S0 + 10u);
        c.RA = 2147551860u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148034604u);
        c.RA = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }

    // gt2/ovr6/dct_reset_handler
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_ovr6_dct_reset_handler(CpuContext c, IMemory m) {
        // Calls the same routine DecDCT_inout calls with 1, then sets the state byte at +8 to 3.
        // decdctout_user0 treats that value as a stop after the current step.
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 20u, c.RA);
        c.A0 = 1u;
        c.RA = 2147551912u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148034136u);
        c.V0 = 3u;
        m.WriteU8(c.S0 + 8u, (byte)c.V0);
        c.RA = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
}
}
