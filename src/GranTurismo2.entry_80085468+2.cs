/*
 * Reads a 16-bit byte count and a second 16-bit field from a stream of 16-bit halfwords, then
 * copies that many bytes from the same stream into an output buffer. The three methods are one
 * routine entered at three points, and all of them work on the CpuContext registers and IMemory.
 * S3 is the bit buffer, S1 its fill count, S4 the input pointer and S5 the input end. When S4
 * reaches S5, live registers are spilled into the block at S0 and the callback stored at S0+4 is
 * called; when the output pointer S7 reaches FP, the callback at S0+28 is called the same way. The
 * count sits in the stack slot at SP+2592 so it survives those calls.
 */
using RecompOne.Runtime.Context;
using static RecompOne.Runtime.Dispatch.Dispatcher;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;


namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Full entry, taken with S1 equal to the raw number of valid bits in S3: it appends one
        /// halfword, reads the count and the second field, copies the bytes, then either tail-calls
        /// or pops the frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80085468(CpuContext c, IMemory m)
        {
            // The new halfword goes directly above the S1 bits already held, but S1 is not raised,
            // so from here on S3 holds S1+16 valid bits. Every later read keeps that rule: S1
            // means valid bits minus 16.
            c.V0 = (uint)m.ReadU16(c.S4);
            c.S4 = c.S4 + 2u;
            c.V0 <<= (int)(c.S1 & 0x1F);
            c.S3 |= c.V0;
            // The low 16 bits are the byte count, held in S6 until it is stored to the stack.
            c.S6 = c.S3 & 0xFFFFu;
            c.S1 = c.S1 - 16u;
            // After taking 16 bits, S1 is negative exactly when fewer than 16 valid bits remain.
            // Example: S1=4 (20 bits) gives -12, so a refill follows; S1=20 gives 4, so no refill
            // is needed.
            if ((int)c.S1 >= 0) {
                c.S3 >>= 16;
            } else {
                c.S3 >>= 16;
                // A refill loads a halfword directly unless the input pointer has reached the
                // input end.
                if (c.S4 != c.S5) {
                    c.S1 = c.S1 + 16u;
                } else {
                    // Adding 16 back turns S1 into the plain count of bits left in S3; that count
                    // is the shift for the next halfword. Example: -12 becomes 4.
                    c.S1 = c.S1 + 16u;
                    // Before the input callback, the cached registers are spilled into the block
                    // at S0; both +12 and +16 receive S5, and S6 is kept at +72 so the count just
                    // read survives the call.
                    c.V0 = m.ReadU32(c.S0 + 4u);
                    c.A0 = c.S0;
                    m.WriteU32(c.A0 + 12u, c.S5);
                    m.WriteU32(c.A0 + 16u, c.S5);
                    m.WriteU32(c.A0 + 20u, c.S3);
                    m.WriteU32(c.A0 + 24u, c.S1);
                    m.WriteU32(c.A0 + 36u, c.S7);
                    m.WriteU32(c.A0 + 40u, c.FP);
                    m.WriteU32(c.A0 + 72u, c.S6);
                    // 0x800854B8 is the resume address that entry_800854B8 below starts from.
                    c.RA = 0x800854B8;
                    Call(c, m, c.V0);
                    // The callback returns a block pointer in V0. Every cached register, including
                    // S6, is reloaded from that block, so the old S0 must not be reused.
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 12u);
                    c.S5 = m.ReadU32(c.S0 + 16u);
                    c.S3 = m.ReadU32(c.S0 + 20u);
                    c.S1 = m.ReadU32(c.S0 + 24u);
                    c.S7 = m.ReadU32(c.S0 + 36u);
                    c.FP = m.ReadU32(c.S0 + 40u);
                    c.S6 = m.ReadU32(c.S0 + 72u);
                }
                // This restores the rule that S3 holds S1+16 valid bits, now with the refilled
                // input pointer.
                c.V0 = (uint)m.ReadU16(c.S4);
                c.S4 = c.S4 + 2u;
                c.V0 <<= (int)(c.S1 & 0x1F);
                c.S3 |= c.V0;
            }
            // The count moves to the stack slot because S6 and T0 are reused by the loop and by
            // the callbacks.
            m.WriteU32(c.SP + 2592u, c.S6);
            // The second 16-bit field is consumed from the stream; S6 holds it only until the copy
            // loop overwrites S6 with the first byte, or, for a zero count, until the S3 & 1 step
            // at the end.
            c.S6 = c.S3 & 0xFFFFu;
            c.S1 = c.S1 - 16u;
            if ((int)c.S1 >= 0) {
                c.S3 >>= 16;
            } else {
                c.S3 >>= 16;
                if (c.S4 != c.S5) {
                    c.S1 = c.S1 + 16u;
                } else {
                    c.S1 = c.S1 + 16u;
                    c.V0 = m.ReadU32(c.S0 + 4u);
                    c.A0 = c.S0;
                    m.WriteU32(c.A0 + 12u, c.S5);
                    m.WriteU32(c.A0 + 16u, c.S5);
                    m.WriteU32(c.A0 + 20u, c.S3);
                    m.WriteU32(c.A0 + 24u, c.S1);
                    m.WriteU32(c.A0 + 36u, c.S7);
                    m.WriteU32(c.A0 + 40u, c.FP);
                    m.WriteU32(c.A0 + 72u, c.S6);
                    // Resume address for a refill during the second field read, where
                    // entry_800854B8 itself calls back.
                    c.RA = 0x8008552C;
                    Call(c, m, c.V0);
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 12u);
                    c.S5 = m.ReadU32(c.S0 + 16u);
                    c.S3 = m.ReadU32(c.S0 + 20u);
                    c.S1 = m.ReadU32(c.S0 + 24u);
                    c.S7 = m.ReadU32(c.S0 + 36u);
                    c.FP = m.ReadU32(c.S0 + 40u);
                    c.S6 = m.ReadU32(c.S0 + 72u);
                }
                c.V0 = (uint)m.ReadU16(c.S4);
                c.S4 = c.S4 + 2u;
                c.V0 <<= (int)(c.S1 & 0x1F);
                c.S3 |= c.V0;
            }
            // The count is decremented once before the loop. A count of zero wraps to 0xFFFFFFFF
            // and skips copying, leaving 0xFFFFFFFF in the slot.
            c.T0 = m.ReadU32(c.SP + 2592u);
            c.T1 = 0xFFFFFFFFu;
            c.T0 = c.T0 - 1u;
            if (c.T0 == c.T1) {
                m.WriteU32(c.SP + 2592u, c.T0);
            } else {
                m.WriteU32(c.SP + 2592u, c.T0);
                // S2 holds the 0xFFFFFFFF sentinel that ends the loop. Example: a count of 3
                // stores 2, and iterations leave 1, 0, then hit the sentinel, so 3 bytes are
                // written.
                c.S2 = c.T1;
                while (true) {
                    // Each byte first checks whether the output pointer has reached the output
                    // limit in FP.
                    if (c.S7 != c.FP) {
                        c.A0 = c.S0;
                    } else {
                        // The output callback at S0+28 receives the live input pointer S4 at +12,
                        // unlike the refill, which stores S5 there. FP is stored at both +36 and
                        // +40.
                        c.A0 = c.S0;
                        c.V0 = m.ReadU32(c.S0 + 28u);
                        m.WriteU32(c.A0 + 12u, c.S4);
                        m.WriteU32(c.A0 + 16u, c.S5);
                        m.WriteU32(c.A0 + 20u, c.S3);
                        m.WriteU32(c.A0 + 24u, c.S1);
                        m.WriteU32(c.A0 + 36u, c.FP);
                        m.WriteU32(c.A0 + 40u, c.FP);
                        m.WriteU32(c.A0 + 72u, c.S6);
                        // Resume address after the output callback; S6 is not reloaded here
                        // because the next step overwrites it.
                        c.RA = 0x800855A0;
                        Call(c, m, c.V0);
                        c.S0 = c.V0;
                        c.S4 = m.ReadU32(c.S0 + 12u);
                        c.S5 = m.ReadU32(c.S0 + 16u);
                        c.S3 = m.ReadU32(c.S0 + 20u);
                        c.S1 = m.ReadU32(c.S0 + 24u);
                        c.S7 = m.ReadU32(c.S0 + 36u);
                        c.FP = m.ReadU32(c.S0 + 40u);
                    }
                    // Bytes take 8 bits at a time; S1 goes negative when fewer than 16 valid bits
                    // would remain. Example: S1=3 (19 bits) minus 8 gives -5; adding 16 gives 11
                    // bits left, and the new halfword is shifted by 11.
                    c.S6 = c.S3 & 0xFFu;
                    c.S1 = c.S1 - 8u;
                    if ((int)c.S1 >= 0) {
                        c.S3 >>= 8;
                    } else {
                        c.S3 >>= 8;
                        if (c.S4 != c.S5) {
                            c.S1 = c.S1 + 16u;
                        } else {
                            c.S1 = c.S1 + 16u;
                            c.V0 = m.ReadU32(c.S0 + 4u);
                            c.A0 = c.S0;
                            m.WriteU32(c.A0 + 12u, c.S5);
                            m.WriteU32(c.A0 + 16u, c.S5);
                            m.WriteU32(c.A0 + 20u, c.S3);
                            m.WriteU32(c.A0 + 24u, c.S1);
                            m.WriteU32(c.A0 + 36u, c.S7);
                            m.WriteU32(c.A0 + 40u, c.FP);
                            m.WriteU32(c.A0 + 72u, c.S6);
                            // Resume address for an input refill met while copying bytes.
                            c.RA = 0x800855FC;
                            Call(c, m, c.V0);
                            c.S0 = c.V0;
                            c.S4 = m.ReadU32(c.S0 + 12u);
                            c.S5 = m.ReadU32(c.S0 + 16u);
                            c.S3 = m.ReadU32(c.S0 + 20u);
                            c.S1 = m.ReadU32(c.S0 + 24u);
                            c.S7 = m.ReadU32(c.S0 + 36u);
                            c.FP = m.ReadU32(c.S0 + 40u);
                            c.S6 = m.ReadU32(c.S0 + 72u);
                        }
                        c.V0 = (uint)m.ReadU16(c.S4);
                        c.S4 = c.S4 + 2u;
                        c.V0 <<= (int)(c.S1 & 0x1F);
                        c.S3 |= c.V0;
                    }
                    // The low byte of the buffer is stored and the output pointer advances by one.
                    m.WriteU8(c.S7, (byte)c.S6);
                    // The remaining count is re-read from the stack slot on every pass instead of
                    // being kept in a register across the callbacks.
                    c.T0 = m.ReadU32(c.SP + 2592u);
                    c.S7 = c.S7 + 1u;
                    c.T0 = c.T0 - 1u;
                    if (c.T0 == c.S2) {
                        break;
                    }
                    m.WriteU32(c.SP + 2592u, c.T0);
                    // Irq.Poll runs after every byte except the last, so a long copy reaches it
                    // once per byte.
                    Irq.Poll(c, m);
                }
                // On exit, the slot holds the 0xFFFFFFFF sentinel.
                m.WriteU32(c.SP + 2592u, c.T0);
            }
            // The word at SP+2584 chooses the exit: zero leads to a tail call, and any other value
            // leads to a normal return.
            c.T1 = m.ReadU32(c.SP + 2584u);
            if (c.T1 == 0u) {
                // The lowest buffer bit is left in S6, and the live bit-reader registers are
                // handed on to 0x80084B5C. The return after Call ensures nothing here runs once
                // that callee is done.
                c.S6 = c.S3 & 0x1u;
                Irq.Poll(c, m);
                Call(c, m, 0x80084B5C);
                return;
            }
            c.S6 = c.S3 & 0x1u;
            // Ten saved registers are restored from SP+2624..2660, and the 2664-byte frame is
            // popped; none of these methods pushes that frame.
            c.RA = m.ReadU32(c.SP + 2660u);
            c.FP = m.ReadU32(c.SP + 2656u);
            c.S7 = m.ReadU32(c.SP + 2652u);
            c.S6 = m.ReadU32(c.SP + 2648u);
            c.S5 = m.ReadU32(c.SP + 2644u);
            c.S4 = m.ReadU32(c.SP + 2640u);
            c.S3 = m.ReadU32(c.SP + 2636u);
            c.S2 = m.ReadU32(c.SP + 2632u);
            c.S1 = m.ReadU32(c.SP + 2628u);
            c.S0 = m.ReadU32(c.SP + 2624u);
            c.SP = c.SP + 2664u;
        }

        /// <summary>
        /// Entry that begins at the count extraction, with S3 already holding S1+16 valid bits, so
        /// no halfword is appended first; from that point the steps match entry_80085468.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80085478(CpuContext c, IMemory m)
        {
            c.S6 = c.S3 & 0xFFFFu;
            c.S1 = c.S1 - 16u;
            if ((int)c.S1 >= 0) {
                c.S3 >>= 16;
            } else {
                c.S3 >>= 16;
                if (c.S4 != c.S5) {
                    c.S1 = c.S1 + 16u;
                } else {
                    c.S1 = c.S1 + 16u;
                    c.V0 = m.ReadU32(c.S0 + 4u);
                    c.A0 = c.S0;
                    m.WriteU32(c.A0 + 12u, c.S5);
                    m.WriteU32(c.A0 + 16u, c.S5);
                    m.WriteU32(c.A0 + 20u, c.S3);
                    m.WriteU32(c.A0 + 24u, c.S1);
                    m.WriteU32(c.A0 + 36u, c.S7);
                    m.WriteU32(c.A0 + 40u, c.FP);
                    m.WriteU32(c.A0 + 72u, c.S6);
                    // The same resume address as in entry_80085468, so the callback path continues
                    // in entry_800854B8 either way.
                    c.RA = 0x800854B8;
                    Call(c, m, c.V0);
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 12u);
                    c.S5 = m.ReadU32(c.S0 + 16u);
                    c.S3 = m.ReadU32(c.S0 + 20u);
                    c.S1 = m.ReadU32(c.S0 + 24u);
                    c.S7 = m.ReadU32(c.S0 + 36u);
                    c.FP = m.ReadU32(c.S0 + 40u);
                    c.S6 = m.ReadU32(c.S0 + 72u);
                }
                c.V0 = (uint)m.ReadU16(c.S4);
                c.S4 = c.S4 + 2u;
                c.V0 <<= (int)(c.S1 & 0x1F);
                c.S3 |= c.V0;
            }
            // The stack slot receives the count here before S6 is reused for the second field.
            m.WriteU32(c.SP + 2592u, c.S6);
            c.S6 = c.S3 & 0xFFFFu;
            c.S1 = c.S1 - 16u;
            if ((int)c.S1 >= 0) {
                c.S3 >>= 16;
            } else {
                c.S3 >>= 16;
                if (c.S4 != c.S5) {
                    c.S1 = c.S1 + 16u;
                } else {
                    c.S1 = c.S1 + 16u;
                    c.V0 = m.ReadU32(c.S0 + 4u);
                    c.A0 = c.S0;
                    m.WriteU32(c.A0 + 12u, c.S5);
                    m.WriteU32(c.A0 + 16u, c.S5);
                    m.WriteU32(c.A0 + 20u, c.S3);
                    m.WriteU32(c.A0 + 24u, c.S1);
                    m.WriteU32(c.A0 + 36u, c.S7);
                    m.WriteU32(c.A0 + 40u, c.FP);
                    m.WriteU32(c.A0 + 72u, c.S6);
                    c.RA = 0x8008552C;
                    Call(c, m, c.V0);
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 12u);
                    c.S5 = m.ReadU32(c.S0 + 16u);
                    c.S3 = m.ReadU32(c.S0 + 20u);
                    c.S1 = m.ReadU32(c.S0 + 24u);
                    c.S7 = m.ReadU32(c.S0 + 36u);
                    c.FP = m.ReadU32(c.S0 + 40u);
                    c.S6 = m.ReadU32(c.S0 + 72u);
                }
                c.V0 = (uint)m.ReadU16(c.S4);
                c.S4 = c.S4 + 2u;
                c.V0 <<= (int)(c.S1 & 0x1F);
                c.S3 |= c.V0;
            }
            // Zero-count check as before: a stored value of 0 wraps to 0xFFFFFFFF and bypasses the
            // copy loop.
            c.T0 = m.ReadU32(c.SP + 2592u);
            c.T1 = 0xFFFFFFFFu;
            c.T0 = c.T0 - 1u;
            if (c.T0 == c.T1) {
                m.WriteU32(c.SP + 2592u, c.T0);
            } else {
                m.WriteU32(c.SP + 2592u, c.T0);
                c.S2 = c.T1;
                while (true) {
                    if (c.S7 != c.FP) {
                        c.A0 = c.S0;
                    } else {
                        c.A0 = c.S0;
                        // Same output-callback spill as above: +12 holds the live S4, and +36 and
                        // +40 both hold FP.
                        c.V0 = m.ReadU32(c.S0 + 28u);
                        m.WriteU32(c.A0 + 12u, c.S4);
                        m.WriteU32(c.A0 + 16u, c.S5);
                        m.WriteU32(c.A0 + 20u, c.S3);
                        m.WriteU32(c.A0 + 24u, c.S1);
                        m.WriteU32(c.A0 + 36u, c.FP);
                        m.WriteU32(c.A0 + 40u, c.FP);
                        m.WriteU32(c.A0 + 72u, c.S6);
                        c.RA = 0x800855A0;
                        Call(c, m, c.V0);
                        c.S0 = c.V0;
                        c.S4 = m.ReadU32(c.S0 + 12u);
                        c.S5 = m.ReadU32(c.S0 + 16u);
                        c.S3 = m.ReadU32(c.S0 + 20u);
                        c.S1 = m.ReadU32(c.S0 + 24u);
                        c.S7 = m.ReadU32(c.S0 + 36u);
                        c.FP = m.ReadU32(c.S0 + 40u);
                    }
                    c.S6 = c.S3 & 0xFFu;
                    // Same 8-bit read rule: a negative S1 plus 16 is the shift for the appended
                    // halfword.
                    c.S1 = c.S1 - 8u;
                    if ((int)c.S1 >= 0) {
                        c.S3 >>= 8;
                    } else {
                        c.S3 >>= 8;
                        if (c.S4 != c.S5) {
                            c.S1 = c.S1 + 16u;
                        } else {
                            c.S1 = c.S1 + 16u;
                            c.V0 = m.ReadU32(c.S0 + 4u);
                            c.A0 = c.S0;
                            m.WriteU32(c.A0 + 12u, c.S5);
                            m.WriteU32(c.A0 + 16u, c.S5);
                            m.WriteU32(c.A0 + 20u, c.S3);
                            m.WriteU32(c.A0 + 24u, c.S1);
                            m.WriteU32(c.A0 + 36u, c.S7);
                            m.WriteU32(c.A0 + 40u, c.FP);
                            m.WriteU32(c.A0 + 72u, c.S6);
                            c.RA = 0x800855FC;
                            Call(c, m, c.V0);
                            c.S0 = c.V0;
                            c.S4 = m.ReadU32(c.S0 + 12u);
                            c.S5 = m.ReadU32(c.S0 + 16u);
                            c.S3 = m.ReadU32(c.S0 + 20u);
                            c.S1 = m.ReadU32(c.S0 + 24u);
                            c.S7 = m.ReadU32(c.S0 + 36u);
                            c.FP = m.ReadU32(c.S0 + 40u);
                            c.S6 = m.ReadU32(c.S0 + 72u);
                        }
                        c.V0 = (uint)m.ReadU16(c.S4);
                        c.S4 = c.S4 + 2u;
                        c.V0 <<= (int)(c.S1 & 0x1F);
                        c.S3 |= c.V0;
                    }
                    m.WriteU8(c.S7, (byte)c.S6);
                    c.T0 = m.ReadU32(c.SP + 2592u);
                    c.S7 = c.S7 + 1u;
                    c.T0 = c.T0 - 1u;
                    // The loop ends when the decremented count reaches the 0xFFFFFFFF sentinel
                    // held in S2.
                    if (c.T0 == c.S2) {
                        break;
                    }
                    m.WriteU32(c.SP + 2592u, c.T0);
                    Irq.Poll(c, m);
                }
                m.WriteU32(c.SP + 2592u, c.T0);
            }
            // The same exit choice between the tail call and restoring the frame.
            c.T1 = m.ReadU32(c.SP + 2584u);
            if (c.T1 == 0u) {
                c.S6 = c.S3 & 0x1u;
                Irq.Poll(c, m);
                Call(c, m, 0x80084B5C);
                return;
            }
            c.S6 = c.S3 & 0x1u;
            c.RA = m.ReadU32(c.SP + 2660u);
            c.FP = m.ReadU32(c.SP + 2656u);
            c.S7 = m.ReadU32(c.SP + 2652u);
            c.S6 = m.ReadU32(c.SP + 2648u);
            c.S5 = m.ReadU32(c.SP + 2644u);
            c.S4 = m.ReadU32(c.SP + 2640u);
            c.S3 = m.ReadU32(c.SP + 2636u);
            c.S2 = m.ReadU32(c.SP + 2632u);
            c.S1 = m.ReadU32(c.SP + 2628u);
            c.S0 = m.ReadU32(c.SP + 2624u);
            c.SP = c.SP + 2664u;
        }

        /// <summary>
        /// Resume point for the refill made while reading the count. V0 is the state block returned
        /// by the callback, and the count extracted before the call comes back from +72.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800854B8(CpuContext c, IMemory m)
        {
            c.S0 = c.V0;
            // The input pointer, end, buffer, bit count, output pointer, output limit and S6 come
            // back from the offsets the spill wrote.
            c.S4 = m.ReadU32(c.S0 + 12u);
            c.S5 = m.ReadU32(c.S0 + 16u);
            c.S3 = m.ReadU32(c.S0 + 20u);
            c.S1 = m.ReadU32(c.S0 + 24u);
            c.S7 = m.ReadU32(c.S0 + 36u);
            c.FP = m.ReadU32(c.S0 + 40u);
            c.S6 = m.ReadU32(c.S0 + 72u);
            // S1 was stored after the +16 adjustment, so it is the shift that places the new
            // halfword above the bits already held.
            c.V0 = (uint)m.ReadU16(c.S4);
            c.S4 = c.S4 + 2u;
            c.V0 <<= (int)(c.S1 & 0x1F);
            c.S3 |= c.V0;
            // S6 here is the count reloaded from +72, not a fresh read from the stream.
            m.WriteU32(c.SP + 2592u, c.S6);
            // Only the second 16-bit field remains to be read before copying.
            c.S6 = c.S3 & 0xFFFFu;
            c.S1 = c.S1 - 16u;
            if ((int)c.S1 >= 0) {
                c.S3 >>= 16;
            } else {
                c.S3 >>= 16;
                if (c.S4 != c.S5) {
                    c.S1 = c.S1 + 16u;
                } else {
                    c.S1 = c.S1 + 16u;
                    c.V0 = m.ReadU32(c.S0 + 4u);
                    c.A0 = c.S0;
                    m.WriteU32(c.A0 + 12u, c.S5);
                    m.WriteU32(c.A0 + 16u, c.S5);
                    m.WriteU32(c.A0 + 20u, c.S3);
                    m.WriteU32(c.A0 + 24u, c.S1);
                    m.WriteU32(c.A0 + 36u, c.S7);
                    m.WriteU32(c.A0 + 40u, c.FP);
                    m.WriteU32(c.A0 + 72u, c.S6);
                    // A refill here resumes at 0x8008552C, the second-field continuation, not at
                    // this method's own start.
                    c.RA = 0x8008552C;
                    Call(c, m, c.V0);
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 12u);
                    c.S5 = m.ReadU32(c.S0 + 16u);
                    c.S3 = m.ReadU32(c.S0 + 20u);
                    c.S1 = m.ReadU32(c.S0 + 24u);
                    c.S7 = m.ReadU32(c.S0 + 36u);
                    c.FP = m.ReadU32(c.S0 + 40u);
                    c.S6 = m.ReadU32(c.S0 + 72u);
                }
                c.V0 = (uint)m.ReadU16(c.S4);
                c.S4 = c.S4 + 2u;
                c.V0 <<= (int)(c.S1 & 0x1F);
                c.S3 |= c.V0;
            }
            // Zero-count check: a count of 0 becomes 0xFFFFFFFF and the copy loop is skipped.
            c.T0 = m.ReadU32(c.SP + 2592u);
            c.T1 = 0xFFFFFFFFu;
            c.T0 = c.T0 - 1u;
            if (c.T0 == c.T1) {
                m.WriteU32(c.SP + 2592u, c.T0);
            } else {
                m.WriteU32(c.SP + 2592u, c.T0);
                c.S2 = c.T1;
                while (true) {
                    if (c.S7 != c.FP) {
                        c.A0 = c.S0;
                    } else {
                        c.A0 = c.S0;
                        // The output callback at S0+28 is called when S7 reaches FP, with the live
                        // input pointer stored at +12.
                        c.V0 = m.ReadU32(c.S0 + 28u);
                        m.WriteU32(c.A0 + 12u, c.S4);
                        m.WriteU32(c.A0 + 16u, c.S5);
                        m.WriteU32(c.A0 + 20u, c.S3);
                        m.WriteU32(c.A0 + 24u, c.S1);
                        m.WriteU32(c.A0 + 36u, c.FP);
                        m.WriteU32(c.A0 + 40u, c.FP);
                        m.WriteU32(c.A0 + 72u, c.S6);
                        c.RA = 0x800855A0;
                        Call(c, m, c.V0);
                        c.S0 = c.V0;
                        c.S4 = m.ReadU32(c.S0 + 12u);
                        c.S5 = m.ReadU32(c.S0 + 16u);
                        c.S3 = m.ReadU32(c.S0 + 20u);
                        c.S1 = m.ReadU32(c.S0 + 24u);
                        c.S7 = m.ReadU32(c.S0 + 36u);
                        c.FP = m.ReadU32(c.S0 + 40u);
                    }
                    // Each copied byte comes from the low 8 bits of S3, refilling when fewer than
                    // 16 valid bits would remain.
                    c.S6 = c.S3 & 0xFFu;
                    c.S1 = c.S1 - 8u;
                    if ((int)c.S1 >= 0) {
                        c.S3 >>= 8;
                    } else {
                        c.S3 >>= 8;
                        if (c.S4 != c.S5) {
                            c.S1 = c.S1 + 16u;
                        } else {
                            c.S1 = c.S1 + 16u;
                            c.V0 = m.ReadU32(c.S0 + 4u);
                            c.A0 = c.S0;
                            m.WriteU32(c.A0 + 12u, c.S5);
                            m.WriteU32(c.A0 + 16u, c.S5);
                            m.WriteU32(c.A0 + 20u, c.S3);
                            m.WriteU32(c.A0 + 24u, c.S1);
                            m.WriteU32(c.A0 + 36u, c.S7);
                            m.WriteU32(c.A0 + 40u, c.FP);
                            m.WriteU32(c.A0 + 72u, c.S6);
                            c.RA = 0x800855FC;
                            Call(c, m, c.V0);
                            c.S0 = c.V0;
                            c.S4 = m.ReadU32(c.S0 + 12u);
                            c.S5 = m.ReadU32(c.S0 + 16u);
                            c.S3 = m.ReadU32(c.S0 + 20u);
                            c.S1 = m.ReadU32(c.S0 + 24u);
                            c.S7 = m.ReadU32(c.S0 + 36u);
                            c.FP = m.ReadU32(c.S0 + 40u);
                            c.S6 = m.ReadU32(c.S0 + 72u);
                        }
                        c.V0 = (uint)m.ReadU16(c.S4);
                        c.S4 = c.S4 + 2u;
                        c.V0 <<= (int)(c.S1 & 0x1F);
                        c.S3 |= c.V0;
                    }
                    // One byte is written per pass; the count slot is then re-read and decremented
                    // until it reaches the 0xFFFFFFFF sentinel in S2.
                    m.WriteU8(c.S7, (byte)c.S6);
                    c.T0 = m.ReadU32(c.SP + 2592u);
                    c.S7 = c.S7 + 1u;
                    c.T0 = c.T0 - 1u;
                    if (c.T0 == c.S2) {
                        break;
                    }
                    m.WriteU32(c.SP + 2592u, c.T0);
                    Irq.Poll(c, m);
                }
                m.WriteU32(c.SP + 2592u, c.T0);
            }
            // The flag at SP+2584 selects between the tail call to 0x80084B5C and popping the
            // 2664-byte frame.
            c.T1 = m.ReadU32(c.SP + 2584u);
            if (c.T1 == 0u) {
                c.S6 = c.S3 & 0x1u;
                Irq.Poll(c, m);
                Call(c, m, 0x80084B5C);
                return;
            }
            c.S6 = c.S3 & 0x1u;
            // The ten saved registers come back from the frame slots, and SP then moves past the
            // frame.
            c.RA = m.ReadU32(c.SP + 2660u);
            c.FP = m.ReadU32(c.SP + 2656u);
            c.S7 = m.ReadU32(c.SP + 2652u);
            c.S6 = m.ReadU32(c.SP + 2648u);
            c.S5 = m.ReadU32(c.SP + 2644u);
            c.S4 = m.ReadU32(c.SP + 2640u);
            c.S3 = m.ReadU32(c.SP + 2636u);
            c.S2 = m.ReadU32(c.SP + 2632u);
            c.S1 = m.ReadU32(c.SP + 2628u);
            c.S0 = m.ReadU32(c.SP + 2624u);
            c.SP = c.SP + 2664u;
        }
    }
}
