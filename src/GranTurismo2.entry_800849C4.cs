/*
 * Decodes a DEFLATE stream whose state block address is in S0, working directly on CPU-context
 * registers: S3 is the bit buffer, S1 the bit count, S4/S5 the input cursor and end, and S7/FP the
 * output cursor and end. It first skips a short byte header, keeping one flag byte and optionally
 * skipping a zero-terminated string. It then loops over blocks, reading a final-block bit and a
 * 2-bit block type for each. Stored blocks are copied here byte by byte; fixed and dynamic blocks
 * get code-length arrays built on the stack, turned into lookup tables by InflateTableBuilder, and
 * decoded by InflateCodeDecoder. Whenever working registers must survive a call, they are spilled
 * to fixed offsets of the state block and reloaded from whatever block address the callee returns,
 * so callbacks stored at offsets 0, 4 and 28 can refill input, flush output or swap the block.
 */
namespace Recompiled;

public static partial class GranTurismo2 {
    /// <summary>
    /// Runs inside a 2664-byte stack frame whose saved registers sit at SP+2624 to SP+2660. On
    /// entry, S0 must point at the state block, S3 must hold S1 valid bits, S4/S5 must bound the
    /// input and S7/FP must bound the output. Stack words from SP+16 to SP+32 are the extra
    /// argument slots for the table builder, SP+40 onward holds length arrays, and SP+2576 to
    /// SP+2620 hold locals and spill slots.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800849C4(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        // Entry refill ORs the next 16-bit input unit into S3 directly above the S1 bits already
        // there, so S3 now holds S1+16 valid bits. Every consume step below keeps this S1+16
        // relation, which guarantees at least 16 readable bits before each field is taken.
        c.V0 = (uint)m.ReadU16(c.S4);
        c.S4 = c.S4 + 2u;
        c.V0 = c.V0 << ((int)c.S1 & 31);
        c.S3 = c.S3 | c.V0;
        // First header byte. It is kept at SP+2576 as a flag byte; its bit with value 8 decides
        // further down whether a zero-terminated string must be skipped.
        c.S6 = c.S3 & 255u;
        // Consume pattern used throughout: subtract the width from S1 and shift S3 by it. If S1
        // goes negative, fewer than 16 bits remain, so 16 is added and a new unit is ORed in at
        // bit S1. Example: S1=3 means 19 valid bits; consuming 8 gives S1=-5, leaving 11 valid
        // bits; adding 16 gives S1=11, the new unit is shifted left 11, and 27 = S1+16 bits are
        // valid.
        c.S1 = c.S1 - 8u;
        if ((int)c.S1 >= 0) {
            c.S3 = c.S3 >> 8;
        } else {
            c.S3 = c.S3 >> 8;
            // S4 equal to S5 means the input range is used up. The function pointer at state
            // offset 4 is called to supply more, and the halfword read afterwards comes from the
            // reloaded S4.
            if (c.S4 != c.S5) {
                c.S1 = c.S1 + 16u;
            } else {
                c.S1 = c.S1 + 16u;
                // Spills the working registers before the call: +12 input cursor (S5 here, which
                // equals S4), +16 input end, +20 bit buffer, +24 bit count, +36/+40 output cursor
                // and end, and +72 the scratch value in S6.
                c.V0 = m.ReadU32(c.S0 + 4u);
                c.A0 = c.S0;
                m.WriteU32(c.A0 + 12u, c.S5);
                m.WriteU32(c.A0 + 16u, c.S5);
                m.WriteU32(c.A0 + 20u, c.S3);
                m.WriteU32(c.A0 + 24u, c.S1);
                m.WriteU32(c.A0 + 36u, c.S7);
                m.WriteU32(c.A0 + 40u, c.FP);
                m.WriteU32(c.A0 + 72u, c.S6);
                // RA is loaded with this call site's fixed return address before each dispatched
                // call, as the callee expects.
                c.RA = 2148026900u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                // The callee's V0 becomes the new state block address, and all working registers
                // are reloaded from it. This lets the callback change the input range, the bit
                // state or the block itself; the later halfword read uses the reloaded S4.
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
            c.V0 = c.V0 << ((int)c.S1 & 31);
            c.S3 = c.S3 | c.V0;
        }
        // S6 is reused as scratch for every later field, so the flag byte is parked in a stack
        // slot until it is tested.
        m.WriteU32(c.SP + 2576u, c.S6);
        // S2 counts down from 5 and the loop exits when it wraps to uint.MaxValue. The loop
        // therefore runs six times and discards six bytes, one per pass.
        c.S2 = 5u;
        c.S6 = c.S3 & 255u;
        while (true) {
            c.S1 = c.S1 - 8u;
            if ((int)c.S1 >= 0) {
                c.S3 = c.S3 >> 8;
            } else {
                c.S3 = c.S3 >> 8;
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
                    c.RA = 2148027020u;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 12u);
                    c.S5 = m.ReadU32(c.S0 + 16u);
                    c.S3 = m.ReadU32(c.S0 + 20u);
                    c.S1 = m.ReadU32(c.S0 + 24u);
                    c.S7 = m.ReadU32(c.S0 + 36u);
                    c.FP = m.ReadU32(c.S0 + 40u);
                }
                c.V0 = (uint)m.ReadU16(c.S4);
                c.S4 = c.S4 + 2u;
                c.V0 = c.V0 << ((int)c.S1 & 31);
                c.S3 = c.S3 | c.V0;
            }
            c.S2 = c.S2 - 1u;
            c.T0 = uint.MaxValue;
            if (c.S2 == c.T0) {
                break;
            }
            c.S6 = c.S3 & 255u;
            // Gives the runtime a chance to service pending interrupts before another pass. Every
            // loop in this method polls like this at its back edge, so long header skips, table
            // fills and byte copies stay interruptible.
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        }
        c.S6 = c.S3 & 255u;
        c.T1 = m.ReadU32(c.SP + 2576u);
        // Bit value 8 of the saved flag byte selects skipping bytes up to and including the next
        // zero byte.
        c.V0 = c.T1 & 8u;
        if (c.V0 != 0u) {
            while (true) {
                c.S1 = c.S1 - 8u;
                if ((int)c.S1 >= 0) {
                    c.S3 = c.S3 >> 8;
                } else {
                    c.S3 = c.S3 >> 8;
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
                        c.RA = 2148027160u;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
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
                    c.V0 = c.V0 << ((int)c.S1 & 31);
                    c.S3 = c.S3 | c.V0;
                }
                // S6 still holds the byte that was just consumed, so a zero byte ends the skip
                // only after that byte has itself been consumed.
                if (c.S6 == 0u) {
                    break;
                }
                c.S6 = c.S3 & 255u;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            // The loop exits with S6 already cleared by the zero test, so the low byte is re-read
            // only to keep S6 in step with S3.
            c.S6 = c.S3 & 255u;
        }
        // SP+2604 stores the address of the length array at SP+40. Loops reload it from there
        // because the callbacks may clobber temporaries.
        c.T0 = c.SP + 40u;
        m.WriteU32(c.SP + 2604u, c.T0);
        // Block loop. Each pass reads a 1-bit final flag and a 2-bit type, handles one block, and
        // exits at the block-end check once the flag was 1. S6 is primed here with the bit about
        // to be consumed.
        c.S6 = c.S3 & 1u;
        while (true) {
            // Single-bit consume, using the same refill rule with a width of 1.
            c.S1 = c.S1 - 1u;
            if ((int)c.S1 >= 0) {
                c.S3 = c.S3 >> 1;
            } else {
                c.S3 = c.S3 >> 1;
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
                    c.RA = 2148027288u;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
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
                c.V0 = c.V0 << ((int)c.S1 & 31);
                c.S3 = c.S3 | c.V0;
            }
            // The final-block flag is parked at SP+2584 because S6 is reused at once for the 2-bit
            // block type.
            m.WriteU32(c.SP + 2584u, c.S6);
            c.S6 = c.S3 & 3u;
            c.S1 = c.S1 - 2u;
            if ((int)c.S1 >= 0) {
                c.S3 = c.S3 >> 2;
            } else {
                c.S3 = c.S3 >> 2;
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
                    c.RA = 2148027404u;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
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
                c.V0 = c.V0 << ((int)c.S1 & 31);
                c.S3 = c.S3 | c.V0;
            }
            // The optional callback at state offset 0 runs between reading the block type and
            // decoding the block. Unlike the refill path, it receives the real cursor S4 at +12.
            // The block type in S6 survives the call through offset 72.
            c.V0 = m.ReadU32(c.S0);
            if (c.V0 == 0u) {
                // S2 holds the block type. A value of 2 takes the dynamic-table path, 0 the stored
                // path and 1 the fixed-table path; any other value decodes nothing.
                c.S2 = c.S6;
            } else {
                c.S2 = c.S6;
                c.A0 = c.S0;
                m.WriteU32(c.A0 + 12u, c.S4);
                m.WriteU32(c.A0 + 16u, c.S5);
                m.WriteU32(c.A0 + 20u, c.S3);
                m.WriteU32(c.A0 + 24u, c.S1);
                m.WriteU32(c.A0 + 36u, c.S7);
                m.WriteU32(c.A0 + 40u, c.FP);
                m.WriteU32(c.A0 + 72u, c.S6);
                c.RA = 2148027504u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                c.S0 = c.V0;
                c.S4 = m.ReadU32(c.S0 + 12u);
                c.S5 = m.ReadU32(c.S0 + 16u);
                c.S3 = m.ReadU32(c.S0 + 20u);
                c.S1 = m.ReadU32(c.S0 + 24u);
                c.S7 = m.ReadU32(c.S0 + 36u);
                c.FP = m.ReadU32(c.S0 + 40u);
                c.S6 = m.ReadU32(c.S0 + 72u);
            }
            c.V0 = 2u;
            if (c.S2 == c.V0) {
                // Dynamic header: 5 bits plus 257 give the literal/length length count. It is
                // saved at SP+2600 and ranges from 257 to 288 for raw values 0 to 31.
                c.S6 = c.S3 & 31u;
                c.S1 = c.S1 - 5u;
                if ((int)c.S1 >= 0) {
                    c.S3 = c.S3 >> 5;
                } else {
                    c.S3 = c.S3 >> 5;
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
                        c.RA = 2148027612u;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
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
                    c.V0 = c.V0 << ((int)c.S1 & 31);
                    c.S3 = c.S3 | c.V0;
                }
                c.S6 = c.S6 + 257u;
                m.WriteU32(c.SP + 2600u, c.S6);
                // The next 5 bits plus 1 give the distance length count, from 1 to 32. It is saved
                // at SP+2596 and used both for the run total and for the distance table build.
                c.S6 = c.S3 & 31u;
                c.S1 = c.S1 - 5u;
                if ((int)c.S1 >= 0) {
                    c.S3 = c.S3 >> 5;
                } else {
                    c.S3 = c.S3 >> 5;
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
                        c.RA = 2148027732u;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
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
                    c.V0 = c.V0 << ((int)c.S1 & 31);
                    c.S3 = c.S3 | c.V0;
                }
                c.S6 = c.S6 + 1u;
                m.WriteU32(c.SP + 2596u, c.S6);
                // The next 4 bits stay in S6; adding 4 gives how many 3-bit code-length entries
                // follow, from 4 to 19.
                c.S6 = c.S3 & 15u;
                c.S1 = c.S1 - 4u;
                if ((int)c.S1 >= 0) {
                    c.S3 = c.S3 >> 4;
                } else {
                    c.S3 = c.S3 >> 4;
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
                        c.RA = 2148027852u;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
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
                    c.V0 = c.V0 << ((int)c.S1 & 31);
                    c.S3 = c.S3 | c.V0;
                }
                // S2 counts the 3-bit entries read so far. The word at state offset 44 is copied
                // to offset 52 before this first table build, and the same copy is repeated before
                // the literal/length build.
                c.S2 = 0u;
                c.V0 = m.ReadU32(c.S0 + 44u);
                c.A1 = c.S6 + 4u;
                // S6 is 0 to 15, so A1 is 4 to 19 and this skip branch is not taken for values the
                // 4-bit read can produce.
                if ((int)c.A1 <= 0) {
                    m.WriteU32(c.S0 + 52u, c.V0);
                    goto L1;
                }
                m.WriteU32(c.S0 + 52u, c.V0);
                while (true) {
                    // Each pass reads one 3-bit length. It stores it in the SP+40 slot whose index
                    // is the byte at position S2 of a fixed table at 2148139008+28856, so slots
                    // are filled in that table's order rather than sequentially.
                    c.S6 = c.S3 & 7u;
                    c.S1 = c.S1 - 3u;
                    c.T1 = 2148139008u;
                    c.T1 = c.T1 + 28856u;
                    c.V0 = c.S2 + c.T1;
                    c.S3 = c.S3 >> 3;
                    c.V0 = (uint)m.ReadU8(c.V0);
                    // The array base is reloaded from SP+2604 on each pass, and the slot address
                    // is base + 4 × table byte.
                    c.T0 = m.ReadU32(c.SP + 2604u);
                    c.V0 = c.V0 << 2;
                    if ((int)c.S1 >= 0) {
                        c.V1 = c.T0 + c.V0;
                    } else {
                        c.V1 = c.T0 + c.V0;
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
                            // V1 (the target slot address) and A1 (the entry count) are live
                            // across the refill callback, so they are spilled to SP+2608/2612 and
                            // reloaded afterwards.
                            m.WriteU32(c.SP + 2608u, c.V1);
                            m.WriteU32(c.SP + 2612u, c.A1);
                            c.RA = 2148028020u;
                            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                            c.S0 = c.V0;
                            c.S4 = m.ReadU32(c.S0 + 12u);
                            c.S5 = m.ReadU32(c.S0 + 16u);
                            c.S3 = m.ReadU32(c.S0 + 20u);
                            c.S1 = m.ReadU32(c.S0 + 24u);
                            c.S7 = m.ReadU32(c.S0 + 36u);
                            c.FP = m.ReadU32(c.S0 + 40u);
                            c.S6 = m.ReadU32(c.S0 + 72u);
                            c.A1 = m.ReadU32(c.SP + 2612u);
                            c.V1 = m.ReadU32(c.SP + 2608u);
                        }
                        c.V0 = (uint)m.ReadU16(c.S4);
                        c.S4 = c.S4 + 2u;
                        c.V0 = c.V0 << ((int)c.S1 & 31);
                        c.S3 = c.S3 | c.V0;
                    }
                    // The loop stores the previous pass's entry only when it continues, and the
                    // last entry is stored after the break. Exactly A1 lengths are written; for
                    // A1=4 there are four stores.
                    c.S2 = c.S2 + 1u;
                    c.V0 = (uint)((int)c.S2 < (int)c.A1 ? 1 : 0);
                    if (c.V0 == 0u) {
                        break;
                    }
                    m.WriteU32(c.V1, c.S6);
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                }
                m.WriteU32(c.V1, c.S6);
                // Positions S2 to 18 of the same order table then get length 0 through the
                // L0/L1/L2 loop, so all 19 slots are defined. Example: raw 4-bit value 10 means 14
                // lengths are read and positions 14 to 18 are zeroed.
                c.V0 = (uint)((int)c.S2 < 19 ? 1 : 0);
                goto L2;
                L0:
                c.T1 = c.T1 + 28856u;
                c.V0 = c.S2 + c.T1;
                c.S2 = c.S2 + 1u;
                c.V0 = (uint)m.ReadU8(c.V0);
                c.T0 = m.ReadU32(c.SP + 2604u);
                c.V0 = c.V0 << 2;
                c.V0 = c.T0 + c.V0;
                m.WriteU32(c.V0, 0u);
                L1:
                c.V0 = (uint)((int)c.S2 < 19 ? 1 : 0);
                L2:
                if (c.V0 != 0u) {
                    c.T1 = 2148139008u;
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                    goto L0;
                }
                // First table build. It passes the lengths at SP+40 with 19 in both A2 and A3,
                // zero for the SP+16 and SP+20 arguments, and state +56 and +64 as result slots.
                // The SP+32 argument is 7; the code reads those result slots right after the call.
                c.T1 = 2148139008u;
                c.A0 = c.S0;
                c.A1 = c.SP + 40u;
                c.A2 = 19u;
                c.A3 = c.A2;
                c.V0 = c.S0 + 56u;
                m.WriteU32(c.SP + 24u, c.V0);
                c.V0 = c.S0 + 64u;
                m.WriteU32(c.SP + 28u, c.V0);
                c.V0 = 7u;
                m.WriteU32(c.SP + 16u, 0u);
                m.WriteU32(c.SP + 20u, 0u);
                m.WriteU32(c.SP + 32u, c.V0);
                c.RA = 2148028196u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, InflateTableBuilder);
                // The state-offset-0 callback is checked again after the build, with the full
                // register spill and reload.
                c.V0 = m.ReadU32(c.S0);
                if (c.V0 == 0u) {
                    c.A0 = c.S0;
                } else {
                    c.A0 = c.S0;
                    m.WriteU32(c.A0 + 12u, c.S4);
                    m.WriteU32(c.A0 + 16u, c.S5);
                    m.WriteU32(c.A0 + 20u, c.S3);
                    m.WriteU32(c.A0 + 24u, c.S1);
                    m.WriteU32(c.A0 + 36u, c.S7);
                    m.WriteU32(c.A0 + 40u, c.FP);
                    m.WriteU32(c.A0 + 72u, c.S6);
                    c.RA = 2148028244u;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 12u);
                    c.S5 = m.ReadU32(c.S0 + 16u);
                    c.S3 = m.ReadU32(c.S0 + 20u);
                    c.S1 = m.ReadU32(c.S0 + 24u);
                    c.S7 = m.ReadU32(c.S0 + 36u);
                    c.FP = m.ReadU32(c.S0 + 40u);
                    c.S6 = m.ReadU32(c.S0 + 72u);
                }
                c.A3 = 0u;
                // SP+2592 gets the literal/length count plus the distance count. Both length sets
                // are read as one run; for example 257 + 1 gives 258 entries.
                c.T1 = m.ReadU32(c.SP + 2600u);
                c.T0 = m.ReadU32(c.SP + 2596u);
                c.V0 = 1u;
                c.T1 = c.T1 + c.T0;
                m.WriteU32(c.SP + 2592u, c.T1);
                c.V1 = m.ReadU32(c.S0 + 64u);
                c.T0 = m.ReadU32(c.SP + 2592u);
                // Index mask = (1 << value at state+64) − 1, applied to the low bits of S3.
                // Example: if the builder leaves 7 at +64, the mask is 127. The table address from
                // +56 is parked at SP+2580.
                c.V0 = c.V0 << ((int)c.V1 & 31);
                c.V0 = c.V0 - 1u;
                m.WriteU32(c.SP + 2588u, c.V0);
                c.T1 = m.ReadU32(c.S0 + 56u);
                c.S2 = c.A3;
                if ((int)c.T0 <= 0) {
                    m.WriteU32(c.SP + 2580u, c.T1);
                } else {
                    m.WriteU32(c.SP + 2580u, c.T1);
                    // A1 is the write pointer and starts again at SP+40. The 19 code-length
                    // entries given to the first build are overwritten by the main length run.
                    c.A1 = m.ReadU32(c.SP + 2604u);
                    while (true) {
                        c.T1 = m.ReadU32(c.SP + 2588u);
                        c.T0 = m.ReadU32(c.SP + 2580u);
                        // Each table entry is 8 bytes and is indexed by the masked bits. The byte
                        // at +6 is how many bits the code used and is consumed immediately; the
                        // halfword at +4 is the decoded value handled below.
                        c.V0 = c.S3 & c.T1;
                        c.V0 = c.V0 << 3;
                        c.A2 = c.T0 + c.V0;
                        c.V1 = (uint)m.ReadU8(c.A2 + 6u);
                        c.S1 = c.S1 - c.V1;
                        if ((int)c.S1 >= 0) {
                            c.S3 = c.S3 >> ((int)c.V1 & 31);
                        } else {
                            c.S3 = c.S3 >> ((int)c.V1 & 31);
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
                                // A1, A2 and A3 are live across the refill callback, so they are
                                // spilled to SP+2612 to SP+2620 and reloaded afterwards.
                                m.WriteU32(c.SP + 2612u, c.A1);
                                m.WriteU32(c.SP + 2616u, c.A2);
                                m.WriteU32(c.SP + 2620u, c.A3);
                                c.RA = 2148028440u;
                                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                                c.S0 = c.V0;
                                c.S4 = m.ReadU32(c.S0 + 12u);
                                c.S5 = m.ReadU32(c.S0 + 16u);
                                c.S3 = m.ReadU32(c.S0 + 20u);
                                c.S1 = m.ReadU32(c.S0 + 24u);
                                c.S7 = m.ReadU32(c.S0 + 36u);
                                c.FP = m.ReadU32(c.S0 + 40u);
                                c.S6 = m.ReadU32(c.S0 + 72u);
                                c.A3 = m.ReadU32(c.SP + 2620u);
                                c.A2 = m.ReadU32(c.SP + 2616u);
                                c.A1 = m.ReadU32(c.SP + 2612u);
                            }
                            c.V0 = (uint)m.ReadU16(c.S4);
                            c.S4 = c.S4 + 2u;
                            c.V0 = c.V0 << ((int)c.S1 & 31);
                            c.S3 = c.S3 | c.V0;
                        }
                        c.V1 = (uint)m.ReadU16(c.A2 + 4u);
                        // Values below 16 are lengths in their own right. Each is written at A1
                        // and remembered in A3 as the previous length, and S2 advances by one.
                        c.V0 = (uint)((int)c.V1 < 16 ? 1 : 0);
                        if (c.V0 == 0u) {
                            c.V0 = 16u;
                        } else {
                            c.V0 = 16u;
                            c.A3 = c.V1;
                            m.WriteU32(c.A1, c.V1);
                            c.A1 = c.A1 + 4u;
                            c.S2 = c.S2 + 1u;
                            goto L4;
                        }
                        // A value of 16 repeats the previous length A3: 2 more bits plus 3 give
                        // the count, from 3 to 6. Example: bits 01 write four copies.
                        if (c.V1 != c.V0) {
                            c.S6 = c.S3 & 3u;
                        } else {
                            c.S6 = c.S3 & 3u;
                            c.S1 = c.S1 - 2u;
                            if ((int)c.S1 >= 0) {
                                c.S3 = c.S3 >> 2;
                            } else {
                                c.S3 = c.S3 >> 2;
                                if (c.S4 != c.S5) {
                                    c.S1 = c.S1 + c.V0;
                                } else {
                                    c.S1 = c.S1 + c.V0;
                                    c.V0 = m.ReadU32(c.S0 + 4u);
                                    c.A0 = c.S0;
                                    m.WriteU32(c.A0 + 12u, c.S5);
                                    m.WriteU32(c.A0 + 16u, c.S5);
                                    m.WriteU32(c.A0 + 20u, c.S3);
                                    m.WriteU32(c.A0 + 24u, c.S1);
                                    m.WriteU32(c.A0 + 36u, c.S7);
                                    m.WriteU32(c.A0 + 40u, c.FP);
                                    m.WriteU32(c.A0 + 72u, c.S6);
                                    m.WriteU32(c.SP + 2612u, c.A1);
                                    m.WriteU32(c.SP + 2620u, c.A3);
                                    c.RA = 2148028616u;
                                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                                    c.S0 = c.V0;
                                    c.S4 = m.ReadU32(c.S0 + 12u);
                                    c.S5 = m.ReadU32(c.S0 + 16u);
                                    c.S3 = m.ReadU32(c.S0 + 20u);
                                    c.S1 = m.ReadU32(c.S0 + 24u);
                                    c.S7 = m.ReadU32(c.S0 + 36u);
                                    c.FP = m.ReadU32(c.S0 + 40u);
                                    c.S6 = m.ReadU32(c.S0 + 72u);
                                    c.A3 = m.ReadU32(c.SP + 2620u);
                                    c.A1 = m.ReadU32(c.SP + 2612u);
                                }
                                c.V0 = (uint)m.ReadU16(c.S4);
                                c.S4 = c.S4 + 2u;
                                c.V0 = c.V0 << ((int)c.S1 & 31);
                                c.S3 = c.S3 | c.V0;
                            }
                            // V1 = S6 + 2, and the loop writes V1 + 1 = S6 + 3 entries starting at
                            // slot S2, stepping A1 along so it stays on the next free slot. V1 is
                            // at least 2, so the early-exit test does not fire.
                            c.V1 = c.S6 + 2u;
                            c.T1 = uint.MaxValue;
                            if (c.V1 == c.T1) {
                                c.V0 = c.S2 << 2;
                                goto L4;
                            }
                            c.V0 = c.S2 << 2;
                            c.A0 = c.T1;
                            c.T0 = m.ReadU32(c.SP + 2604u);
                            c.V0 = c.V0 + c.T0;
                            while (true) {
                                m.WriteU32(c.V0, c.A3);
                                c.V0 = c.V0 + 4u;
                                c.A1 = c.A1 + 4u;
                                c.V1 = c.V1 - 1u;
                                if (c.V1 == c.A0) {
                                    break;
                                }
                                c.S2 = c.S2 + 1u;
                                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                            }
                            c.S2 = c.S2 + 1u;
                            goto L4;
                        }
                        // A value of 17 gives a zero run: 3 bits plus 3 give 3 to 10 zero lengths.
                        // A3 is then reset to 0 at L3, so a following 16 repeats zero.
                        c.V0 = 17u;
                        if (c.V1 != c.V0) {
                            // S6 is first set from 7 bits. For 17 that value is replaced by a
                            // 3-bit read; other values keep the 7-bit read.
                            c.S6 = c.S3 & 127u;
                        } else {
                            c.S6 = c.S3 & 127u;
                            c.S6 = c.S3 & 7u;
                            c.S1 = c.S1 - 3u;
                            if ((int)c.S1 >= 0) {
                                c.S3 = c.S3 >> 3;
                            } else {
                                c.S3 = c.S3 >> 3;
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
                                    m.WriteU32(c.SP + 2612u, c.A1);
                                    c.RA = 2148028816u;
                                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                                    c.S0 = c.V0;
                                    c.S4 = m.ReadU32(c.S0 + 12u);
                                    c.S5 = m.ReadU32(c.S0 + 16u);
                                    c.S3 = m.ReadU32(c.S0 + 20u);
                                    c.S1 = m.ReadU32(c.S0 + 24u);
                                    c.S7 = m.ReadU32(c.S0 + 36u);
                                    c.FP = m.ReadU32(c.S0 + 40u);
                                    c.S6 = m.ReadU32(c.S0 + 72u);
                                    c.A1 = m.ReadU32(c.SP + 2612u);
                                }
                                c.V0 = (uint)m.ReadU16(c.S4);
                                c.S4 = c.S4 + 2u;
                                c.V0 = c.V0 << ((int)c.S1 & 31);
                                c.S3 = c.S3 | c.V0;
                            }
                            c.V1 = c.S6 + 2u;
                            c.T1 = uint.MaxValue;
                            if (c.V1 == c.T1) {
                                c.V0 = c.S2 << 2;
                                goto L3;
                            }
                            c.V0 = c.S2 << 2;
                            c.A0 = c.T1;
                            c.T0 = m.ReadU32(c.SP + 2604u);
                            c.V0 = c.V0 + c.T0;
                            while (true) {
                                m.WriteU32(c.V0, 0u);
                                c.V0 = c.V0 + 4u;
                                c.A1 = c.A1 + 4u;
                                c.V1 = c.V1 - 1u;
                                if (c.V1 == c.A0) {
                                    break;
                                }
                                c.S2 = c.S2 + 1u;
                                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                            }
                            c.S2 = c.S2 + 1u;
                            c.A3 = 0u;
                            goto L4;
                        }
                        // Values above 17 give a longer zero run: 7 bits plus 11 give 11 to 138
                        // zero lengths. Example: raw value 127 writes 138 zeros.
                        c.S1 = c.S1 - 7u;
                        if ((int)c.S1 >= 0) {
                            c.S3 = c.S3 >> 7;
                        } else {
                            c.S3 = c.S3 >> 7;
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
                                m.WriteU32(c.SP + 2612u, c.A1);
                                c.RA = 2148028996u;
                                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                                c.S0 = c.V0;
                                c.S4 = m.ReadU32(c.S0 + 12u);
                                c.S5 = m.ReadU32(c.S0 + 16u);
                                c.S3 = m.ReadU32(c.S0 + 20u);
                                c.S1 = m.ReadU32(c.S0 + 24u);
                                c.S7 = m.ReadU32(c.S0 + 36u);
                                c.FP = m.ReadU32(c.S0 + 40u);
                                c.S6 = m.ReadU32(c.S0 + 72u);
                                c.A1 = m.ReadU32(c.SP + 2612u);
                            }
                            c.V0 = (uint)m.ReadU16(c.S4);
                            c.S4 = c.S4 + 2u;
                            c.V0 = c.V0 << ((int)c.S1 & 31);
                            c.S3 = c.S3 | c.V0;
                        }
                        // V1 = S6 + 10 and the loop writes S6 + 11 zeros, counting V1 down until
                        // it wraps to uint.MaxValue.
                        c.V1 = c.S6 + 10u;
                        c.T1 = uint.MaxValue;
                        if (c.V1 == c.T1) {
                            c.V0 = c.S2 << 2;
                        } else {
                            c.V0 = c.S2 << 2;
                            c.A0 = c.T1;
                            c.T0 = m.ReadU32(c.SP + 2604u);
                            c.V0 = c.V0 + c.T0;
                            while (true) {
                                m.WriteU32(c.V0, 0u);
                                c.V0 = c.V0 + 4u;
                                c.A1 = c.A1 + 4u;
                                c.V1 = c.V1 - 1u;
                                if (c.V1 == c.A0) {
                                    break;
                                }
                                c.S2 = c.S2 + 1u;
                                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                            }
                            c.S2 = c.S2 + 1u;
                        }
                        // L3 clears the previous length after any zero run, so a later 16 copies
                        // zero.
                        L3:
                        c.A3 = 0u;
                        L4:
                        c.T1 = m.ReadU32(c.SP + 2592u);
                        c.V0 = (uint)((int)c.S2 < (int)c.T1 ? 1 : 0);
                        if (c.V0 == 0u) {
                            break;
                        }
                        RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                    }
                }
                // Callback check at state offset 0, made between the code-length decoding and the
                // literal/length table build.
                c.V0 = m.ReadU32(c.S0);
                if (c.V0 == 0u) {
                    c.A0 = c.S0;
                } else {
                    c.A0 = c.S0;
                    m.WriteU32(c.A0 + 12u, c.S4);
                    m.WriteU32(c.A0 + 16u, c.S5);
                    m.WriteU32(c.A0 + 20u, c.S3);
                    m.WriteU32(c.A0 + 24u, c.S1);
                    m.WriteU32(c.A0 + 36u, c.S7);
                    m.WriteU32(c.A0 + 40u, c.FP);
                    m.WriteU32(c.A0 + 72u, c.S6);
                    c.RA = 2148029176u;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 12u);
                    c.S5 = m.ReadU32(c.S0 + 16u);
                    c.S3 = m.ReadU32(c.S0 + 20u);
                    c.S1 = m.ReadU32(c.S0 + 24u);
                    c.S7 = m.ReadU32(c.S0 + 36u);
                    c.FP = m.ReadU32(c.S0 + 40u);
                    c.S6 = m.ReadU32(c.S0 + 72u);
                }
                // Literal/length build from the first SP+2600 entries at SP+40, with 257 in A3. It
                // also passes two fixed tables at 2148139008+28608 and +28672, result slots state
                // +56/+64, and 9 as the SP+32 argument. The +44 to +52 copy is repeated first.
                c.A0 = c.S0;
                c.A1 = c.SP + 40u;
                c.A2 = m.ReadU32(c.SP + 2600u);
                c.V0 = m.ReadU32(c.S0 + 44u);
                c.A3 = 257u;
                m.WriteU32(c.S0 + 52u, c.V0);
                c.V0 = 2148139008u;
                c.V0 = c.V0 + 28608u;
                m.WriteU32(c.SP + 16u, c.V0);
                c.V0 = 2148139008u;
                c.V0 = c.V0 + 28672u;
                m.WriteU32(c.SP + 20u, c.V0);
                c.V0 = c.S0 + 56u;
                m.WriteU32(c.SP + 24u, c.V0);
                c.V0 = c.S0 + 64u;
                m.WriteU32(c.SP + 28u, c.V0);
                c.V0 = 9u;
                m.WriteU32(c.SP + 32u, c.V0);
                c.RA = 2148029284u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, InflateTableBuilder);
                // Callback check again before the distance table arguments are set up.
                c.V0 = m.ReadU32(c.S0);
                if (c.V0 == 0u) {
                    c.A0 = c.S0;
                } else {
                    c.A0 = c.S0;
                    m.WriteU32(c.A0 + 12u, c.S4);
                    m.WriteU32(c.A0 + 16u, c.S5);
                    m.WriteU32(c.A0 + 20u, c.S3);
                    m.WriteU32(c.A0 + 24u, c.S1);
                    m.WriteU32(c.A0 + 36u, c.S7);
                    m.WriteU32(c.A0 + 40u, c.FP);
                    m.WriteU32(c.A0 + 72u, c.S6);
                    c.RA = 2148029332u;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 12u);
                    c.S5 = m.ReadU32(c.S0 + 16u);
                    c.S3 = m.ReadU32(c.S0 + 20u);
                    c.S1 = m.ReadU32(c.S0 + 24u);
                    c.S7 = m.ReadU32(c.S0 + 36u);
                    c.FP = m.ReadU32(c.S0 + 40u);
                    c.S6 = m.ReadU32(c.S0 + 72u);
                }
                // Distance build arguments: lengths start right after the literal/length ones, at
                // SP+40 + 4 × SP+2600, with the count from SP+2596 and A3 = 0. It passes tables at
                // +28736/+28796, result slots state +60/+68, and 6 as the SP+32 argument. The call
                // itself comes after the if/else and is shared with the fixed-block path.
                c.A0 = c.S0;
                c.A3 = 0u;
                c.V0 = 2148139008u;
                c.V0 = c.V0 + 28736u;
                m.WriteU32(c.SP + 16u, c.V0);
                c.V0 = 2148139008u;
                c.T0 = m.ReadU32(c.SP + 2600u);
                c.T1 = m.ReadU32(c.SP + 2604u);
                c.A2 = m.ReadU32(c.SP + 2596u);
                c.V0 = c.V0 + 28796u;
                m.WriteU32(c.SP + 20u, c.V0);
                c.V0 = c.S0 + 60u;
                m.WriteU32(c.SP + 24u, c.V0);
                c.V0 = c.S0 + 68u;
                m.WriteU32(c.SP + 28u, c.V0);
                c.V0 = 6u;
                m.WriteU32(c.SP + 32u, c.V0);
                c.A1 = c.T0 << 2;
                c.A1 = c.T1 + c.A1;
            } else {
                if (c.S2 != 0u) {
                    c.V0 = 1u;
                } else {
                    c.V0 = 1u;
                    // Stored block: S1 & 7 equals (S1+16) & 7, so dropping that many bits leaves a
                    // whole number of bytes in S3. Example: S1=11 means 27 valid bits; dropping 3
                    // leaves 24. S6 is not reloaded on this refill path.
                    c.V0 = c.S1 & 7u;
                    c.S1 = c.S1 - c.V0;
                    if ((int)c.S1 >= 0) {
                        c.S3 = c.S3 >> ((int)c.V0 & 31);
                    } else {
                        c.S3 = c.S3 >> ((int)c.V0 & 31);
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
                            c.RA = 2148029516u;
                            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                            c.S0 = c.V0;
                            c.S4 = m.ReadU32(c.S0 + 12u);
                            c.S5 = m.ReadU32(c.S0 + 16u);
                            c.S3 = m.ReadU32(c.S0 + 20u);
                            c.S1 = m.ReadU32(c.S0 + 24u);
                            c.S7 = m.ReadU32(c.S0 + 36u);
                            c.FP = m.ReadU32(c.S0 + 40u);
                        }
                        c.V0 = (uint)m.ReadU16(c.S4);
                        c.S4 = c.S4 + 2u;
                        c.V0 = c.V0 << ((int)c.S1 & 31);
                        c.S3 = c.S3 | c.V0;
                    }
                    // The first 16 bits after alignment are the byte count to copy and are parked
                    // at SP+2592.
                    c.S6 = c.S3 & 65535u;
                    c.S1 = c.S1 - 16u;
                    if ((int)c.S1 >= 0) {
                        c.S3 = c.S3 >> 16;
                    } else {
                        c.S3 = c.S3 >> 16;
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
                            c.RA = 2148029624u;
                            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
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
                        c.V0 = c.V0 << ((int)c.S1 & 31);
                        c.S3 = c.S3 | c.V0;
                    }
                    m.WriteU32(c.SP + 2592u, c.S6);
                    // The next 16 bits are consumed and left in S6 without being tested.
                    c.S6 = c.S3 & 65535u;
                    c.S1 = c.S1 - 16u;
                    if ((int)c.S1 >= 0) {
                        c.S3 = c.S3 >> 16;
                    } else {
                        c.S3 = c.S3 >> 16;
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
                            c.RA = 2148029740u;
                            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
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
                        c.V0 = c.V0 << ((int)c.S1 & 31);
                        c.S3 = c.S3 | c.V0;
                    }
                    // Count minus one is compared with uint.MaxValue, so a count of 0 copies
                    // nothing. Otherwise S2 = uint.MaxValue becomes the loop end marker and T0
                    // counts down from count − 1.
                    c.T0 = m.ReadU32(c.SP + 2592u);
                    c.T1 = uint.MaxValue;
                    c.T0 = c.T0 - 1u;
                    if (c.T0 == c.T1) {
                        m.WriteU32(c.SP + 2592u, c.T0);
                        goto L5;
                    }
                    m.WriteU32(c.SP + 2592u, c.T0);
                    c.S2 = c.T1;
                    while (true) {
                        // When the output cursor S7 reaches FP, the callback at state offset 28 is
                        // called with FP stored as both cursor and end. S7 and FP are then
                        // reloaded, so writing continues in whatever range the callback returns.
                        if (c.S7 != c.FP) {
                            c.A0 = c.S0;
                        } else {
                            c.A0 = c.S0;
                            c.V0 = m.ReadU32(c.S0 + 28u);
                            m.WriteU32(c.A0 + 12u, c.S4);
                            m.WriteU32(c.A0 + 16u, c.S5);
                            m.WriteU32(c.A0 + 20u, c.S3);
                            m.WriteU32(c.A0 + 24u, c.S1);
                            m.WriteU32(c.A0 + 36u, c.FP);
                            m.WriteU32(c.A0 + 40u, c.FP);
                            m.WriteU32(c.A0 + 72u, c.S6);
                            c.RA = 2148029856u;
                            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                            c.S0 = c.V0;
                            c.S4 = m.ReadU32(c.S0 + 12u);
                            c.S5 = m.ReadU32(c.S0 + 16u);
                            c.S3 = m.ReadU32(c.S0 + 20u);
                            c.S1 = m.ReadU32(c.S0 + 24u);
                            c.S7 = m.ReadU32(c.S0 + 36u);
                            c.FP = m.ReadU32(c.S0 + 40u);
                        }
                        // Each stored byte is taken 8 bits at a time from the bit buffer, and the
                        // usual refill keeps pulling 16-bit units as needed.
                        c.S6 = c.S3 & 255u;
                        c.S1 = c.S1 - 8u;
                        if ((int)c.S1 >= 0) {
                            c.S3 = c.S3 >> 8;
                        } else {
                            c.S3 = c.S3 >> 8;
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
                                c.RA = 2148029948u;
                                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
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
                            c.V0 = c.V0 << ((int)c.S1 & 31);
                            c.S3 = c.S3 | c.V0;
                        }
                        // The byte is written at S7 and S7 is advanced. The loop stops when the
                        // decremented count wraps; for a count of 3, T0 goes 2, 1, 0, −1, giving
                        // three bytes.
                        m.WriteU8(c.S7, (byte)c.S6);
                        c.T0 = m.ReadU32(c.SP + 2592u);
                        c.S7 = c.S7 + 1u;
                        c.T0 = c.T0 - 1u;
                        if (c.T0 == c.S2) {
                            break;
                        }
                        m.WriteU32(c.SP + 2592u, c.T0);
                        RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                    }
                    // The final count value is written back before leaving, so SP+2592 matches on
                    // both exits of the copy loop.
                    m.WriteU32(c.SP + 2592u, c.T0);
                    goto L5;
                }
                // A block type other than 0, 1 or 2 arrives here and jumps to the block-end check
                // with no body decoded.
                if (c.S2 != c.V0) {
                    c.A0 = 8u;
                    goto L5;
                }
                // Fixed block: the 288-entry literal/length array at SP+1304 gets length 8 for
                // entries 0 to 143. This loop walks down from SP+1876, which is entry 143, and
                // stops after entry 0. The +44 to +52 copy is done first, as on the dynamic path.
                c.A0 = 8u;
                c.S2 = 143u;
                c.V0 = m.ReadU32(c.S0 + 44u);
                c.V1 = c.SP + 1876u;
                m.WriteU32(c.S0 + 52u, c.V0);
                while (true) {
                    m.WriteU32(c.V1, c.A0);
                    c.S2 = c.S2 - 1u;
                    if ((int)c.S2 < 0) {
                        break;
                    }
                    c.V1 = c.V1 - 4u;
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                }
                c.V1 = c.V1 - 4u;
                // Length 9 for entries 144 to 255, walking up from SP+1880, which is entry 144,
                // until S2 reaches 256.
                c.S2 = 144u;
                c.A0 = 9u;
                c.V1 = c.SP + 1880u;
                while (true) {
                    m.WriteU32(c.V1, c.A0);
                    c.S2 = c.S2 + 1u;
                    c.V0 = (uint)((int)c.S2 < 256 ? 1 : 0);
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.V1 = c.V1 + 4u;
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                }
                c.V1 = c.V1 + 4u;
                // S2 is 256 here, so this test passes and entries 256 to 279 get length 7. The
                // address is SP+1304 + 4 × S2.
                c.V0 = (uint)((int)c.S2 < 280 ? 1 : 0);
                if (c.V0 == 0u) {
                    c.V0 = c.S2 << 2;
                } else {
                    c.V0 = c.S2 << 2;
                    c.A0 = 7u;
                    c.V1 = c.SP + 1304u;
                    c.V1 = c.V0 + c.V1;
                    while (true) {
                        m.WriteU32(c.V1, c.A0);
                        c.S2 = c.S2 + 1u;
                        c.V0 = (uint)((int)c.S2 < 280 ? 1 : 0);
                        if (c.V0 == 0u) {
                            break;
                        }
                        c.V1 = c.V1 + 4u;
                        RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                    }
                    c.V1 = c.V1 + 4u;
                }
                // Entries 280 to 287 get length 8, completing all 288 entries.
                c.V0 = (uint)((int)c.S2 < 288 ? 1 : 0);
                if (c.V0 == 0u) {
                    c.V1 = c.SP + 1304u;
                } else {
                    c.V1 = c.SP + 1304u;
                    c.A0 = 8u;
                    c.V0 = c.S2 << 2;
                    c.V1 = c.V0 + c.V1;
                    while (true) {
                        m.WriteU32(c.V1, c.A0);
                        c.S2 = c.S2 + 1u;
                        c.V0 = (uint)((int)c.S2 < 288 ? 1 : 0);
                        if (c.V0 == 0u) {
                            break;
                        }
                        c.V1 = c.V1 + 4u;
                        RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                    }
                    c.V1 = c.V1 + 4u;
                }
                // Thirty distance lengths of 5 are written downward from SP+2572 (entry 29) to
                // SP+2456 (entry 0).
                c.V1 = 5u;
                c.S2 = 29u;
                c.V0 = c.SP + 2572u;
                while (true) {
                    m.WriteU32(c.V0, c.V1);
                    c.S2 = c.S2 - 1u;
                    if ((int)c.S2 < 0) {
                        break;
                    }
                    c.V0 = c.V0 - 4u;
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                }
                c.V0 = c.V0 - 4u;
                // Fixed literal/length build: 288 entries at SP+1304 with A3 = 257, using the same
                // fixed tables and result slots as the dynamic path. The SP+32 argument here is 7
                // rather than 9.
                c.A0 = c.S0;
                c.A1 = c.SP + 1304u;
                c.A2 = 288u;
                c.A3 = 257u;
                c.V0 = 2148139008u;
                c.V0 = c.V0 + 28608u;
                m.WriteU32(c.SP + 16u, c.V0);
                c.V0 = 2148139008u;
                c.V0 = c.V0 + 28672u;
                m.WriteU32(c.SP + 20u, c.V0);
                c.V0 = c.S0 + 56u;
                m.WriteU32(c.SP + 24u, c.V0);
                c.V0 = c.S0 + 64u;
                m.WriteU32(c.SP + 28u, c.V0);
                c.V0 = 7u;
                m.WriteU32(c.SP + 32u, c.V0);
                c.RA = 2148030284u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, InflateTableBuilder);
                // Fixed distance build arguments: 30 entries at SP+2456, A3 = 0, tables
                // +28736/+28796, result slots +60/+68, and 5 as the SP+32 argument. No
                // state-offset-0 callback check is made between the two fixed builds.
                c.A0 = c.S0;
                c.A1 = c.SP + 2456u;
                c.A2 = 30u;
                c.A3 = 0u;
                c.V0 = 2148139008u;
                c.V0 = c.V0 + 28736u;
                m.WriteU32(c.SP + 16u, c.V0);
                c.V0 = 2148139008u;
                c.V0 = c.V0 + 28796u;
                m.WriteU32(c.SP + 20u, c.V0);
                c.V0 = c.S0 + 60u;
                m.WriteU32(c.SP + 24u, c.V0);
                c.V0 = c.S0 + 68u;
                m.WriteU32(c.SP + 28u, c.V0);
                c.V0 = 5u;
                m.WriteU32(c.SP + 32u, c.V0);
            }
            c.RA = 2148030356u;
            // Shared distance-table build for the dynamic and fixed paths, using the argument
            // setup left by whichever branch ran.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, InflateTableBuilder);
            // Callback check before decoding; S6 is not reloaded on this path.
            c.V0 = m.ReadU32(c.S0);
            if (c.V0 == 0u) {
                c.A0 = c.S0;
            } else {
                c.A0 = c.S0;
                m.WriteU32(c.A0 + 12u, c.S4);
                m.WriteU32(c.A0 + 16u, c.S5);
                m.WriteU32(c.A0 + 20u, c.S3);
                m.WriteU32(c.A0 + 24u, c.S1);
                m.WriteU32(c.A0 + 36u, c.S7);
                m.WriteU32(c.A0 + 40u, c.FP);
                m.WriteU32(c.A0 + 72u, c.S6);
                c.RA = 2148030404u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                c.S0 = c.V0;
                c.S4 = m.ReadU32(c.S0 + 12u);
                c.S5 = m.ReadU32(c.S0 + 16u);
                c.S3 = m.ReadU32(c.S0 + 20u);
                c.S1 = m.ReadU32(c.S0 + 24u);
                c.S7 = m.ReadU32(c.S0 + 36u);
                c.FP = m.ReadU32(c.S0 + 40u);
            }
            c.A0 = c.S0;
            // InflateCodeDecoder receives only A0 = S0, so the output cursor and end, input cursor
            // and end, bit buffer and bit count are written to their state offsets first. They are
            // read back afterwards, so whatever the decoder leaves there carries into the next
            // block header. S0 is not replaced from V0 here.
            m.WriteU32(c.S0 + 36u, c.S7);
            m.WriteU32(c.S0 + 40u, c.FP);
            m.WriteU32(c.S0 + 12u, c.S4);
            m.WriteU32(c.S0 + 16u, c.S5);
            m.WriteU32(c.S0 + 20u, c.S3);
            m.WriteU32(c.S0 + 24u, c.S1);
            c.RA = 2148030464u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, InflateCodeDecoder);
            c.S7 = m.ReadU32(c.S0 + 36u);
            c.FP = m.ReadU32(c.S0 + 40u);
            c.S4 = m.ReadU32(c.S0 + 12u);
            c.S5 = m.ReadU32(c.S0 + 16u);
            c.S3 = m.ReadU32(c.S0 + 20u);
            c.S1 = m.ReadU32(c.S0 + 24u);
            L5:
            c.T1 = m.ReadU32(c.SP + 2584u);
            if (c.T1 != 0u) {
                break;
            }
            c.S6 = c.S3 & 1u;
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        }
        // Exit restores RA, FP and S0 to S7 from their frame slots and releases the 2664-byte
        // frame. The decoder's bit state and cursors in the state block are the only results left
        // behind.
        c.S6 = c.S3 & 1u;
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
