/*
 * Runs a group of step routines over one shared state record, plus a 16-bit-pair check value and a
 * routine that compares that value with a stored word. Each routine reads its arguments from the
 * A0–A3 fields of CpuContext and memory through IMemory, and leaves its result in V0. Calls to
 * other routines go only through Dispatcher.Call, with RA loaded first. Seven routines load the
 * record pointer from the word at 2148204544+5512 and treat A0 as a phase: 0 prepares the record,
 * 1 inspects a status and returns a small code, and two of them also handle 2; any phase they do
 * not handle yields uint.MaxValue (-1). Every setup path stores a word pair at record+40 and +44
 * just before calling 2147612396, and each call to 2147612476 is preceded by a store at record+36.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2 {
    /// <summary>
    /// Phase routine whose status is the signed halfword at record+988. Phase 0 calls 2147878976
    /// with A0=0, prepares the sub-block at record+840 through 2147935112, and returns -1. In phase
    /// 1 the status is mapped: 0 calls 2147878976 with A0=1 and returns 2, 1 or -1 return 13, and
    /// anything else returns -1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001FB20(CpuContext c, IMemory m) {
        // A 40-byte frame: S0–S3 and RA are spilled at SP+16..SP+32 and reloaded at the single
        // exit, so the caller gets them back unchanged on every path.
        c.SP = c.SP - 40u;
        c.V0 = 2148204544u;
        m.WriteU32(c.SP + 20u, c.S1);
        // S1 keeps the record pointer for the whole routine, across all dispatched calls.
        c.S1 = m.ReadU32(c.V0 + 5512u);
        m.WriteU32(c.SP + 24u, c.S2);
        m.WriteU32(c.SP + 28u, c.S3);
        c.S3 = 1u;
        m.WriteU32(c.SP + 32u, c.RA);
        m.WriteU32(c.SP + 16u, c.S0);
        // The status is read before the phase test; the phase 0 path overwrites V0 without using
        // it.
        c.V0 = (uint)(short)m.ReadU16(c.S1 + 988u);
        if (c.A0 == c.S3) {
            // S2 starts as -1 and carries the result to the exit; later paths replace it only when
            // they produce a real code.
            c.S2 = uint.MaxValue;
        } else {
            c.S2 = uint.MaxValue;
            // Signed compare: phases 2 and up return -1 here, and negative phases return -1 at the
            // zero test just below.
            c.V0 = (int)c.A0 < 2 ? 1u : 0u;
            if (c.V0 == 0) {
                c.V0 = c.S2;
                goto L_8001FBE8;
            }
            c.V0 = c.S2;
            if (c.A0 != 0) {
                goto L_8001FBE8;
            }
            c.A0 = 0u;
            // RA is loaded with the address execution resumes at, so the callee receives the
            // return address it expects.
            c.RA = 2147613548u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147878976u);
            c.S0 = c.S1 + 840u;
            c.A0 = c.S0;
            c.RA = 2147613560u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147935112u);
            c.V0 = 2149318656u;
            c.V0 = c.V0 - 25098u;
            // Byte 125 of the sub-block gets 1 from S3. Another phase routine writes 0 at the same
            // offset of its own sub-block.
            m.WriteU8(c.S0 + 125u, (byte)c.S3);
            // The pair at +40 and +44 is written just before 2147612396 runs; the second word is
            // the same 2147614720+15768 used by several setup paths below.
            m.WriteU32(c.S1 + 40u, c.V0);
            c.V0 = 2147614720u;
            c.V0 = c.V0 + 15768u;
            m.WriteU32(c.S1 + 44u, c.V0);
            c.RA = 2147613592u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147612396u);
            c.V0 = c.S2;
            goto L_8001FBE8;
        }
        if (c.V0 != 0u) {
            // For a non-zero status, negatives reach 13 only when they equal -1. Positives reach
            // 13 only when they equal A0, which is 1 in this phase, so status 3 returns -1.
            if ((int)c.V0 <= 0) {
                if (c.V0 == c.S2) {
                    c.V0 = c.S2;
                    goto L_8001FBCC;
                }
                c.V0 = c.S2;
                goto L_8001FBE8;
            }
            if (c.V0 != c.A0) {
                c.V0 = c.S2;
                goto L_8001FBE8;
            }
            c.V0 = c.S2;
        L_8001FBCC:
            c.S2 = 13u;
        } else {
            // Status 0: the helper runs with A0=1 and the phase returns 2.
            c.A0 = 1u;
            c.RA = 2147613656u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147878976u);
            c.S2 = 2u;
        }
        c.V0 = c.S2;
    L_8001FBE8:
        c.RA = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
        return;
    }

    /// <summary>
    /// Computes a 32-bit check value over A1 bytes starting at A0. The low half is a shift register
    /// seeded with 14192 and reduced by the 17-bit generator 65536|4129, with message bits fed in
    /// most significant first. The high half is the low 16 bits of a sum-and-XOR accumulator seeded
    /// with 43690. With A1=0 no byte is read and V0 is (43690&lt;&lt;16)|14192.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001FBFC(CpuContext c, IMemory m) {
        // T1 is the accumulator and V1 the shift register; both seeds are used even when the
        // length is zero.
        c.T1 = 43690u;
        c.V1 = 14192u;
        if (c.A1 != 0u) {
            // T0 indexes bytes, T3 isolates bit 16 pushed out by the shift, and T2 is the
            // generator that is XORed in when that bit is set.
            c.T0 = 0u;
            c.T3 = 65536u;
            c.T2 = c.T3;
            c.T2 = c.T2 | 4129u;
            do {
                c.V0 = c.A0 + c.T0;
                c.A2 = (byte)m.ReadU8(c.V0);
                c.A3 = 0u;
                // Accumulator step: add the byte, then XOR the byte shifted into bits 8–15. For
                // byte 1 from the seed, 43690+1 = 43691, then 43691^256 = 43947. T1 is never
                // masked, so only its low 16 bits reach the result.
                c.T1 = c.T1 + c.A2;
                c.V0 = c.A2 << 8;
                c.T1 = c.T1 ^ c.V0;
                do {
                    // Shift left; if a 1 lands in bit 16, XOR with the generator, which also
                    // clears that bit. This keeps V1 below 65536 at the start of each step.
                    c.V1 = c.V1 << 1;
                    c.V0 = c.V1 & c.T3;
                    if (c.V0 == 0) {
                        // The next message bit is bit 7 of A2. A2 shifts left after each step, so
                        // the byte's bits enter from high to low.
                        c.V0 = c.A2 >> 7;
                    } else {
                        c.V0 = c.A2 >> 7;
                        c.V1 = c.V1 ^ c.T2;
                    }
                    c.V0 = c.V0 & 1u;
                    c.V1 = c.V1 | c.V0;
                    c.A3 = c.A3 + 1u;
                    // Eight steps per byte. The loop exits before the shift on the eighth step,
                    // and the extra shift after it does nothing because A2 is reloaded for the
                    // next byte.
                    c.V0 = c.A3 < 8u ? 1u : 0u;
                    if (c.V0 == 0) {
                        break;
                    }
                    c.A2 = c.A2 << 1;
                    // Irq.Poll lets pending interrupts run while the bit loops spin; it is called
                    // inside both loops.
                    Irq.Poll(c, m);
                } while (true);
                c.A2 = c.A2 << 1;
                c.T0 = c.T0 + 1u;
                c.V0 = c.T0 < c.A1 ? 1u : 0u;
            if (c.V0 == 0) {
                break;
            }
                Irq.Poll(c, m);
            } while (true);
        } else {
            c.T0 = 0u;
        }
        // Packs the register into the low half and the accumulator's low 16 bits into the high
        // half.
        c.V1 = c.V1 & 65535u;
        c.V0 = c.T1 << 16;
        c.V0 = c.V1 | c.V0;
    }

    /// <summary>
    /// Verifies a block at A0. It computes the check value over the first 27556 bytes by
    /// dispatching to 2147613692 (hex 8001FBFC, the address func_8001FBFC is named after), then
    /// compares it with the 32-bit word stored right after those bytes. V0 is 1 on a match and 0
    /// otherwise.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001FC7C(CpuContext c, IMemory m) {
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.S0);
        // A0 is copied to callee-saved S0 because the dispatched call may change A0, and the
        // stored word is read after the call.
        c.S0 = c.A0;
        m.WriteU32(c.SP + 20u, c.RA);
        c.A1 = 27556u;
        c.RA = 2147613844u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147613692u);
        c.V1 = m.ReadU32(c.S0 + 27556u);
        c.RA = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        // The XOR is 0 only on an exact match; the unsigned test V1 < 1 turns that into 1 and any
        // other value into 0.
        c.V1 = c.V1 ^ c.V0;
        c.V0 = c.V1 < 1u ? 1u : 0u;
        c.SP = c.SP + 24u;
        return;
    }

    /// <summary>
    /// Phase routine driven by a halfword table: the entry sits at the word pointer record+12 plus
    /// twice the signed index at record+16. Phase 0 prepares the sub-block at record+688 through
    /// 2147935112 and returns -1. In phase 1 a non-zero entry calls 2147935228 on that sub-block
    /// and returns 3. A zero entry falls back to the status at record+836: 0 calls 2147878976 with
    /// A0=1 and returns 11, -1 and 1 call it with A0=2 and A0=1 and return 2, and other values
    /// return -1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001FCB0(CpuContext c, IMemory m) {
        c.SP = c.SP - 40u;
        c.V0 = 2148204544u;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = m.ReadU32(c.V0 + 5512u);
        m.WriteU32(c.SP + 24u, c.S2);
        m.WriteU32(c.SP + 28u, c.S3);
        c.S3 = 1u;
        m.WriteU32(c.SP + 32u, c.RA);
        m.WriteU32(c.SP + 16u, c.S0);
        // The status is parked in A1 and examined only when the table entry is zero.
        c.A1 = (uint)(short)m.ReadU16(c.S1 + 836u);
        if (c.A0 == c.S3) {
            c.S2 = uint.MaxValue;
        } else {
            c.S2 = uint.MaxValue;
            c.V0 = (int)c.A0 < 2 ? 1u : 0u;
            if (c.V0 == 0) {
                c.V0 = c.S2;
                goto L_8001FDAC;
            }
            c.V0 = c.S2;
            if (c.A0 != 0) {
                // S0 is set on this path too, but the exit reloads S0 from the stack, so the value
                // has no effect.
                c.S0 = c.S1 + 688u;
                goto L_8001FDAC;
            }
            c.S0 = c.S1 + 688u;
            c.A0 = c.S0;
            c.RA = 2147613948u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147935112u);
            c.V0 = 2149515264u;
            c.V0 = c.V0 - 1920u;
            m.WriteU8(c.S0 + 125u, (byte)c.S3);
            m.WriteU32(c.S1 + 40u, c.V0);
            c.V0 = 2147614720u;
            c.V0 = c.V0 + 15768u;
            m.WriteU32(c.S1 + 44u, c.V0);
            c.RA = 2147613980u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147612396u);
            c.V0 = c.S2;
            goto L_8001FDAC;
        }
        c.V0 = (uint)(short)m.ReadU16(c.S1 + 16u);
        c.V1 = m.ReadU32(c.S1 + 12u);
        // The index is doubled because entries are halfwords; index 3 reads the entry 6 bytes past
        // the table start.
        c.V0 = c.V0 << 1;
        c.V1 = c.V1 + c.V0;
        c.V0 = (uint)(short)m.ReadU16(c.V1);
        if (c.V0 != 0u) {
            c.A0 = c.S1 + 688u;
            c.RA = 2147614028u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147935228u);
            c.S2 = 3u;
        } else {
            if (c.A1 != 0u) {
                // Negative status: only -1 continues, and it passes A0=2 to the helper.
                if ((int)c.A1 <= 0) {
                    if (c.A1 == c.S2) {
                        c.V0 = c.S2;
                        goto L_8001FD1C;
                    }
                    c.V0 = c.S2;
                    goto L_8001FDAC;
                }
                // A positive status must equal A0, which is 1 here. Status 1 reaches the helper
                // with A0=1, while status 5 returns -1.
                if (c.A1 == c.A0) {
                    c.V0 = c.S2;
                    goto L_8001FD24;
                }
                c.V0 = c.S2;
                goto L_8001FDAC;
            L_8001FD1C:
                c.A0 = 2u;
                goto L_8001FD28;
            }
            c.A0 = 1u;
            c.RA = 2147614100u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147878976u);
            c.S2 = 11u;
            goto L_8001FD98;
        L_8001FD24:
            c.A0 = 1u;
        L_8001FD28:
            c.S2 = 2u;
            c.RA = 2147614120u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147878976u);
        }
    L_8001FD98:
        c.V0 = c.S2;
    L_8001FDAC:
        c.RA = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
        return;
    }

    /// <summary>
    /// Phase routine for a longer operation on the record. Phase 0 starts it through 2147997272 and
    /// on success configures the block at record+992. Phase 1 polls 2147997644 and acts on the
    /// result, and phase 2 calls 2147926388 on the same block and returns -1. Failure outcomes
    /// share one tail that stores a word at record+36, calls 2147612476, and returns 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001FDC8(CpuContext c, IMemory m) {
        c.SP = c.SP - 48u;
        m.WriteU32(c.SP + 36u, c.S1);
        // The phase is held in S1 because A0 is reused for arguments; phase 0 later reuses S1 for
        // 40960 once the phase is no longer needed.
        c.S1 = c.A0;
        m.WriteU32(c.SP + 40u, c.S2);
        c.S2 = uint.MaxValue;
        c.V0 = 2148204544u;
        m.WriteU32(c.SP + 32u, c.S0);
        c.S0 = m.ReadU32(c.V0 + 5512u);
        c.V0 = 1u;
        if (c.S1 == c.V0) {
            m.WriteU32(c.SP + 44u, c.RA);
        } else {
            m.WriteU32(c.SP + 44u, c.RA);
            // For phases 2 and up, V0 becomes 2 so the next test can pick phase 2. Below 2, only 0
            // continues and negatives return -1.
            c.V0 = (int)c.S1 < 2 ? 1u : 0u;
            if (c.V0 == 0) {
                c.V0 = 2u;
            } else {
                c.V0 = 2u;
                if (c.S1 == 0u) {
                    c.V0 = c.S2;
                    goto L_8001FE34;
                }
                c.V0 = c.S2;
                goto L_8001FF08;
            }
            if (c.S1 == c.V0) {
                c.V0 = c.S2;
                goto L_8001FEE8;
            }
            c.V0 = c.S2;
            goto L_8001FF08;
        // Arguments for 2147997272: A0=6, A1 is the signed halfword at record+16, A2 is the fixed
        // address 2147811328-14612, and A3 is record+1052. The words 0, 40960 and 0 are written at
        // SP+16, SP+20 and SP+24 just before the call.
        L_8001FE34:
            c.A0 = 6u;
            c.S1 = 40960u;
            c.A2 = 2147811328u;
            c.A2 = c.A2 - 14612u;
            c.A1 = (uint)(short)m.ReadU16(c.S0 + 16u);
            c.A3 = c.S0 + 1052u;
            m.WriteU32(c.SP + 16u, 0u);
            m.WriteU32(c.SP + 20u, c.S1);
            m.WriteU32(c.SP + 24u, 0u);
            c.RA = 2147614280u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147997272u);
            // A zero result continues the setup. A non-zero result goes to the shared tail with
            // 2149515264-1857 as the word for record+36, so the phase returns 1.
            if (c.V0 == 0u) {
                c.V0 = 2149515264u;
            } else {
                c.V0 = 2149515264u;
                c.V0 = c.V0 - 1857u;
                goto L_8001FF78;
            }
            c.V0 = 9437184u;
            c.V0 = c.V0 | 20492u;
            c.A0 = c.S0 + 992u;
            // 40960, still in S1, goes to block+16 and 9437184|20492 goes to block+12 before
            // 2147926092 receives the block.
            m.WriteU32(c.A0 + 16u, c.S1);
            m.WriteU32(c.A0 + 12u, c.V0);
            c.RA = 2147614320u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147926092u);
            c.V0 = 2149515264u;
            c.V0 = c.V0 - 1899u;
            m.WriteU32(c.S0 + 40u, c.V0);
            // The second word of the pair is derived from the first: (2149515264-1899)-337.
            c.V0 = c.V0 - 337u;
            m.WriteU32(c.S0 + 44u, c.V0);
            c.RA = 2147614344u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147612396u);
            c.V0 = c.S2;
            goto L_8001FF08;
        }
        c.RA = 2147614360u;
        // A0 still holds the phase value 1 when 2147997644 is called.
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147997644u);
        if (c.V0 != 0u) {
            // Results other than 0 and 1 set record+1044 to 0xFFFF and take the shared tail with
            // 2149515264-1857, returning 1.
            if (c.V0 != c.S1) {
                c.V0 = 2149515264u;
                goto L_8001FF3C;
            }
            c.V0 = 2149515264u;
            c.V0 = 2149515264u;
            // Result 1 calls 2147926132 with the block at record+992 and the word at
            // 2149515264+1752, then returns -1.
            c.A1 = m.ReadU32(c.V0 + 1752u);
            c.A0 = c.S0 + 992u;
            c.RA = 2147614392u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147926132u);
            c.V0 = c.S2;
            goto L_8001FF08;
        }
        // S2 still holds -1, so this writes 0xFFFF into the halfword at record+1044.
        m.WriteU16(c.S0 + 1044u, (ushort)c.S2);
        c.A0 = c.S0 + 1564u;
        c.RA = 2147614412u;
        // Dispatches to 2147613820 (hex 8001FC7C, the address func_8001FC7C is named after) to
        // check the 27556-byte block at record+1564 against its stored word.
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147613820u);
        // A match returns 8. A mismatch takes the shared tail with 2149318656-23583 as the word
        // for record+36, and the phase returns 1, not 8.
        if (c.V0 != 0u) {
            c.S2 = 8u;
            goto L_8001FF04;
        }
        c.S2 = 8u;
        c.V0 = 2149318656u;
        c.V0 = c.V0 - 23583u;
        goto L_8001FF78;
    L_8001FF3C:
        c.V0 = c.V0 - 1857u;
        m.WriteU16(c.S0 + 1044u, (ushort)c.S2);
    // Shared failure tail: the chosen word goes to record+36, 2147612476 is called, and the result
    // becomes 1.
    L_8001FF78:
        m.WriteU32(c.S0 + 36u, c.V0);
        c.RA = 2147614448u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147612476u);
        c.S2 = 1u;
        goto L_8001FF04;
    // Phase 2 arrives here with S2 still -1, so it returns -1 after the call.
    L_8001FEE8:
        c.A0 = c.S0 + 992u;
        c.RA = 2147614464u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147926388u);
    L_8001FF04:
        c.V0 = c.S2;
    L_8001FF08:
        c.RA = m.ReadU32(c.SP + 44u);
        c.S2 = m.ReadU32(c.SP + 40u);
        c.S1 = m.ReadU32(c.SP + 36u);
        c.S0 = m.ReadU32(c.SP + 32u);
        c.SP = c.SP + 48u;
        return;
    }

    /// <summary>
    /// A countdown phase routine with no frame of its own. Phase 0 writes 24 to the halfword at
    /// record+50 and returns -1. Phase 1 decrements that halfword and returns 2 once the value has
    /// gone below zero as a signed 16-bit number, and -1 otherwise. From 24, calls 1 to 24 return
    /// -1, and the 25th call takes 0 to 0xFFFF and returns 2.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001FF1C(CpuContext c, IMemory m) {
        c.V0 = 2148204544u;
        c.V1 = m.ReadU32(c.V0 + 5512u);
        c.V0 = 1u;
        if (c.A0 == c.V0) {
            c.A1 = uint.MaxValue;
        } else {
            c.A1 = uint.MaxValue;
            c.V0 = (int)c.A0 < 2 ? 1u : 0u;
            if (c.V0 == 0) {
                goto L_8001FF70;
            }
            if (c.A0 != 0) {
                c.V0 = 24u;
                goto L_8001FF70;
            }
            c.V0 = 24u;
            m.WriteU16(c.V1 + 50u, (ushort)c.V0);
            goto L_8001FF70;
        }
        // The read is unsigned, so 0 minus 1 gives 0xFFFFFFFF in V0; only the low 16 bits are
        // stored.
        c.V0 = m.ReadU16(c.V1 + 50u);
        c.V0 = c.V0 - 1u;
        m.WriteU16(c.V1 + 50u, (ushort)c.V0);
        // Shifting left 16 moves bit 15 into the sign bit, so the test applies to the stored
        // 16-bit value. 0xFFFF gives 0xFFFF0000, which is negative; 32768 becomes 32767, giving
        // 0x7FFF0000, which is not.
        c.V0 = c.V0 << 16;
        if ((int)c.V0 < 0) {
            c.A1 = 2u;
        }
    L_8001FF70:
        c.V0 = c.A1;
        return;
    }

    /// <summary>
    /// Phase routine with its status at record+228 and a second argument taken from A1. Phase 0
    /// calls 2147878976 with A0=0, prepares the sub-block at record+80, clears its byte 125, writes
    /// one word to both +40 and +44, then calls 2147612396. Phase 1 maps the status the same way as
    /// func_8001FB20. Phase 2 fills a buffer in the frame and passes it, or the A1 value, to one of
    /// two routines chosen by a flag byte. Every phase 0 or 2 path returns -1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001FF74(CpuContext c, IMemory m) {
        c.SP = c.SP - 80u;
        c.V0 = 2148204544u;
        m.WriteU32(c.SP + 60u, c.S1);
        c.S1 = m.ReadU32(c.V0 + 5512u);
        m.WriteU32(c.SP + 68u, c.S3);
        // The caller's A1 is kept in S3 for phase 2. There it is written at buffer+16 and, when
        // the flag is clear, passed as A0.
        c.S3 = c.A1;
        m.WriteU32(c.SP + 64u, c.S2);
        m.WriteU32(c.SP + 56u, c.S0);
        // S0 doubles as the constant 1: phase 1 compares the status with it, and phase 2 writes it
        // as the buffer byte and the stack word. Phase 0 overwrites it.
        c.S0 = 1u;
        m.WriteU32(c.SP + 72u, c.RA);
        c.V0 = (uint)(short)m.ReadU16(c.S1 + 228u);
        if (c.A0 == c.S0) {
            c.S2 = uint.MaxValue;
        } else {
            c.S2 = uint.MaxValue;
            c.V0 = (int)c.A0 < 2 ? 1u : 0u;
            if (c.V0 == 0) {
                c.V0 = 2u;
            } else {
                c.V0 = 2u;
                if (c.A0 == 0u) {
                    c.V0 = c.S2;
                    goto L_8001FFC8;
                }
                c.V0 = c.S2;
                goto L_80020230;
            }
            if (c.A0 == c.V0) {
                c.V0 = c.S2;
                goto L_80020134;
            }
            c.V0 = c.S2;
            goto L_80020230;
        L_8001FFC8:
            c.A0 = 0u;
            c.RA = 2147614684u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147878976u);
            c.S0 = c.S1 + 80u;
            c.A0 = c.S0;
            c.RA = 2147614696u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147935112u);
            c.V0 = 2147614720u;
            c.V0 = c.V0 + 15768u;
            m.WriteU8(c.S0 + 125u, (byte)0);
            m.WriteU32(c.S1 + 40u, c.V0);
            m.WriteU32(c.S1 + 44u, c.V0);
            c.RA = 2147614720u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147612396u);
            c.V0 = c.S2;
            goto L_80020230;
        }
        if (c.V0 != 0u) {
            if ((int)c.V0 <= 0) {
                if (c.V0 == c.S2) {
                    c.V0 = c.S2;
                    goto L_80020100;
                }
                c.V0 = c.S2;
                goto L_80020230;
            }
            if (c.V0 != c.S0) {
                c.V0 = c.S2;
                goto L_80020230;
            }
            c.V0 = c.S2;
        L_80020100:
            c.S2 = 13u;
            goto L_8002022C;
        }
        c.A0 = 1u;
        c.RA = 2147614784u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147878976u);
        c.S2 = 2u;
        goto L_8002022C;
    L_80020134:
        c.A1 = (uint)(short)m.ReadU16(c.S1 + 48u);
        // SP+24 is a local buffer inside the 80-byte frame. 2147921000 fills it using the signed
        // halfword at record+48, then 2147998336 receives it along with the address
        // 2148204544+5536.
        c.A0 = c.SP + 24u;
        c.RA = 2147614804u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147921000u);
        c.A0 = c.SP + 24u;
        c.A1 = 2148204544u;
        c.A1 = c.A1 + 5536u;
        c.RA = 2147614820u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147998336u);
        c.V1 = 7274496u;
        c.V1 = c.V1 | 28527u;
        c.V0 = 2149384192u;
        // The byte at 2149384192-26400 selects which routine receives the result.
        c.V0 = (byte)m.ReadU8(c.V0 - 26400u);
        c.A0 = c.SP + 24u;
        m.WriteU8(c.A0 + 28u, (byte)c.S0);
        m.WriteU32(c.A0 + 16u, c.S3);
        if (c.V0 != 0u) {
            // Flag set: the buffer goes to 2147921332 with A1 = the word at record+36, A2=176,
            // A3=250, and the stack word 1.
            m.WriteU32(c.A0 + 20u, c.V1);
        } else {
            m.WriteU32(c.A0 + 20u, c.V1);
            c.V0 = 7602176u;
            c.V0 = c.V0 | 29812u;
            // Flag clear: 2147612080 gets S3 as A0, the same A1, A2=176, A3=234, and stack words 1
            // and 7602176|29812.
            c.A0 = c.S3;
            c.A2 = 176u;
            m.WriteU32(c.SP + 16u, c.S0);
            m.WriteU32(c.SP + 20u, c.V0);
            c.A1 = m.ReadU32(c.S1 + 36u);
            c.A3 = 234u;
            c.RA = 2147614892u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147612080u);
            c.V0 = c.S2;
            goto L_80020230;
        }
        c.A2 = 176u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.A1 = m.ReadU32(c.S1 + 36u);
        c.A3 = 250u;
        c.RA = 2147614920u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147921332u);
    L_8002022C:
        c.V0 = c.S2;
    L_80020230:
        c.RA = m.ReadU32(c.SP + 72u);
        c.S3 = m.ReadU32(c.SP + 68u);
        c.S2 = m.ReadU32(c.SP + 64u);
        c.S1 = m.ReadU32(c.SP + 60u);
        c.S0 = m.ReadU32(c.SP + 56u);
        c.SP = c.SP + 80u;
        return;
    }

    /// <summary>
    /// Phase routine with its status at record+380. Phase 0 adjusts a halfword, prepares the
    /// sub-block at record+232, picks the +40/+44 pair from the mode halfword at record+0, calls
    /// 2147612396, and returns -1. Phase 1 returns 13 for status -1. Status 0 or 1 calls 2147878976
    /// with A0=1, copies the status to record+16, and returns 3. Any other status returns -1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800200E8(CpuContext c, IMemory m) {
        c.SP = c.SP - 40u;
        c.V0 = 2148204544u;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = m.ReadU32(c.V0 + 5512u);
        m.WriteU32(c.SP + 24u, c.S2);
        m.WriteU32(c.SP + 28u, c.S3);
        c.S3 = 1u;
        m.WriteU32(c.SP + 32u, c.RA);
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = (uint)(short)m.ReadU16(c.S1 + 380u);
        if (c.A0 == c.S3) {
            c.S2 = uint.MaxValue;
        } else {
            c.S2 = uint.MaxValue;
            c.V0 = (int)c.A0 < 2 ? 1u : 0u;
            if (c.V0 == 0) {
                c.V0 = c.S2;
                goto L_8002035C;
            }
            c.V0 = c.S2;
            if (c.A0 != 0) {
                c.V1 = c.S1 + 52u;
                goto L_8002035C;
            }
            c.V1 = c.S1 + 52u;
            c.V0 = (uint)(short)m.ReadU16(c.V1 + 24u);
            // When the halfword at record+76 is non-negative, it is replaced by the bitwise NOT of
            // the halfword at record+56. For example 5 becomes 65530, which reads back as -6. A
            // negative value is left alone.
            if ((int)c.V0 >= 0) {
                c.V0 = m.ReadU16(c.V1 + 4u);
                c.V0 = ~(0u | c.V0);
                m.WriteU16(c.V1 + 24u, (ushort)c.V0);
            }
            c.A0 = c.S1 + 232u;
            c.RA = 2147615060u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147935112u);
            // Modes 0, 1 and 2 each store their own 2149318656-based word at +40 and share
            // 2149515264-2295 at +44. Any other mode stores 2149515264-2295 at +40 and
            // 2147614720+15768 at +44.
            c.V1 = (uint)(short)m.ReadU16(c.S1);
            if (c.V1 == c.S3) {
                c.V0 = 2149318656u;
            } else {
                c.V0 = 2149318656u;
                c.V0 = (int)c.V1 < 2 ? 1u : 0u;
                if (c.V0 != 0) {
                    if (c.V1 == 0u) {
                        c.V0 = 2149318656u;
                        goto L_8002026C;
                    }
                    c.V0 = 2149318656u;
                    c.V0 = 2149515264u;
                    goto L_80020294;
                }
                c.V0 = 2u;
                if (c.V1 == c.V0) {
                    goto L_80020288;
                }
                c.V0 = 2149515264u;
                goto L_80020294;
            L_8002026C:
                c.V0 = c.V0 - 25336u;
                m.WriteU32(c.S1 + 40u, c.V0);
                c.V0 = 2149515264u;
                c.V0 = c.V0 - 2295u;
                goto L_800202D0;
            }
            c.V0 = c.V0 - 25300u;
            m.WriteU32(c.S1 + 40u, c.V0);
            c.V0 = 2149515264u;
            c.V0 = c.V0 - 2295u;
            goto L_800202D0;
        L_80020288:
            c.V0 = 2149318656u;
            c.V0 = c.V0 - 25194u;
            m.WriteU32(c.S1 + 40u, c.V0);
            c.V0 = 2149515264u;
            c.V0 = c.V0 - 2295u;
            goto L_800202D0;
        L_80020294:
            c.V0 = c.V0 - 2295u;
            m.WriteU32(c.S1 + 40u, c.V0);
            c.V0 = 2147614720u;
            c.V0 = c.V0 + 15768u;
        L_800202D0:
            m.WriteU32(c.S1 + 44u, c.V0);
            c.RA = 2147615212u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147612396u);
            c.V0 = c.S2;
            goto L_8002035C;
        }
        // S0 was loaded at entry. -1 returns 13, and values below -1 or above 1 return -1.
        if (c.S0 != c.S2) {
            c.V0 = (int)c.S0 < -1 ? 1u : 0u;
        } else {
            c.V0 = (int)c.S0 < -1 ? 1u : 0u;
            c.S2 = 13u;
            goto L_80020334;
        }
        if (c.V0 != 0) {
            c.V0 = c.S2;
            goto L_8002035C;
        }
        c.V0 = c.S2;
        c.V0 = (int)c.S0 < 2 ? 1u : 0u;
        if (c.V0 == 0) {
            c.V0 = c.S2;
            goto L_8002035C;
        }
        c.V0 = c.S2;
        c.A0 = 1u;
        c.RA = 2147615264u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147878976u);
        // The status, 0 or 1, becomes the halfword at record+16. That is the field func_8001FCB0
        // and func_80020278 use as their table index.
        m.WriteU16(c.S1 + 16u, (ushort)c.S0);
        c.S2 = 3u;
    L_80020334:
        c.V0 = c.S2;
    L_8002035C:
        c.RA = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
        return;
    }

    /// <summary>
    /// Passes the signed halfword at record+16 in A0 and the address 2147811328-14612 in A1 to
    /// 2147996648, and keeps that call's V0 as its own result. Phase 0 of func_8001FDC8 passes the
    /// same field and address as A1 and A2.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80020248(CpuContext c, IMemory m) {
        c.SP = c.SP - 24u;
        c.V0 = 2148204544u;
        c.V0 = m.ReadU32(c.V0 + 5512u);
        c.A1 = 2147811328u;
        m.WriteU32(c.SP + 16u, c.RA);
        c.A0 = (uint)(short)m.ReadU16(c.V0 + 16u);
        c.A1 = c.A1 - 14612u;
        c.RA = 2147615336u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147996648u);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
        return;
    }

    /// <summary>
    /// Phase routine driven by the halfword table at record+12, indexed by record+16. Phase 0
    /// stores its +40/+44 pair, clears the halfword at record+76, calls 2147612396, and then
    /// continues into the phase 1 work, so setup also performs the first check. In phase 1, entry 1
    /// returns -1, entry 2 returns 4, and entry 4 stores a word at record+36, calls 2147612476, and
    /// returns 1. Negative entries, 3, and values above 4 return 5, while entry 0 defers to the
    /// mode at record+0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80020278(CpuContext c, IMemory m) {
        c.SP = c.SP - 32u;
        c.V0 = 2148204544u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = m.ReadU32(c.V0 + 5512u);
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = uint.MaxValue;
        m.WriteU32(c.SP + 24u, c.S2);
        c.S2 = 1u;
        if (c.A0 == c.S2) {
            m.WriteU32(c.SP + 28u, c.RA);
        } else {
            m.WriteU32(c.SP + 28u, c.RA);
            c.V0 = (int)c.A0 < 2 ? 1u : 0u;
            if (c.V0 == 0) {
                c.V0 = c.S1;
                goto L_8002044C;
            }
            c.V0 = c.S1;
            if (c.A0 != 0) {
                goto L_8002044C;
            }
            c.V0 = 2149515264u;
            c.V0 = c.V0 - 2266u;
            m.WriteU32(c.S0 + 40u, c.V0);
            c.V0 = 2147614720u;
            c.V0 = c.V0 + 15768u;
            m.WriteU16(c.S0 + 76u, (ushort)0);
            m.WriteU32(c.S0 + 44u, c.V0);
            c.RA = 2147615444u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147612396u);
        }
        // Setup does not return early: control reaches this shared table lookup after phase 0 as
        // well.
        c.A1 = (uint)(short)m.ReadU16(c.S0 + 16u);
        c.V0 = m.ReadU32(c.S0 + 12u);
        // The index is doubled because entries are halfwords.
        c.V1 = c.A1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V1 = (uint)(short)m.ReadU16(c.V0);
        if (c.V1 == c.S2) {
            c.V0 = (int)c.V1 < 2 ? 1u : 0u;
        } else {
            c.V0 = (int)c.V1 < 2 ? 1u : 0u;
            if (c.V0 == 0) {
                c.V0 = 2u;
            } else {
                c.V0 = 2u;
                if (c.V1 == 0u) {
                    goto L_8002041C;
                }
                // Negative entries return 5.
                c.S1 = 5u;
                goto L_80020438;
            }
            if (c.V1 == c.V0) {
                c.V0 = 4u;
            } else {
                c.V0 = 4u;
                if (c.V1 == c.V0) {
                    c.S1 = 5u;
                    goto L_800203F8;
                }
                c.S1 = 5u;
                c.V0 = c.S1;
                goto L_8002044C;
            }
            // Entry 2 returns 4.
            c.S1 = 4u;
            goto L_80020438;
        L_800203F8:
            c.V0 = 2149515264u;
            c.V0 = c.V0 - 2164u;
            m.WriteU32(c.S0 + 36u, c.V0);
            c.RA = 2147615548u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147612476u);
            c.S1 = 1u;
            goto L_80020438;
        // Entry 0, by mode: modes 0 and 1 run 2147918036 on the word at record+1048 and return 6
        // if it is non-zero. Mode 2 runs 2147615304 (hex 80020248, the address func_80020248 is
        // named after) and returns 10 if it is non-zero. A zero result returns 5, and a negative
        // mode or one above 2 returns -1.
        L_8002041C:
            c.V1 = (uint)(short)m.ReadU16(c.S0);
            if ((int)c.V1 < 0) {
                c.V0 = (int)c.V1 < 2 ? 1u : 0u;
            } else {
                c.V0 = (int)c.V1 < 2 ? 1u : 0u;
                if (c.V0 != 0) {
                    c.V0 = 2u;
                } else {
                    c.V0 = 2u;
                    if (c.V1 == c.V0) {
                        c.V0 = c.S1;
                        goto L_80020484;
                    }
                    c.V0 = c.S1;
                    goto L_8002044C;
                }
                c.A0 = m.ReadU32(c.S0 + 1048u);
                // S1 takes the success code before the call; the test after the call chooses
                // between that code and 5.
                c.S1 = 6u;
                c.RA = 2147615608u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147918036u);
                goto L_80020488;
            L_80020484:
                c.S1 = 10u;
                c.RA = 2147615624u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147615304u);
            L_80020488:
                if (c.V0 != 0u) {
                    c.V0 = c.S1;
                    goto L_8002044C;
                }
                c.V0 = c.S1;
                c.S1 = 5u;
            }
        }
    L_80020438:
        c.V0 = c.S1;
    L_8002044C:
        c.RA = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
        return;
    }
}
