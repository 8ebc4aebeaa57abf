/*
 * Inflates a DEFLATE stream into an output area after skipping a short byte header. The stream is
 * read through a bit buffer fed with halfwords. Working state lives in registers and in a state
 * block at S0; before every hook call that state is written back to the block, and afterwards it
 * is reloaded from whatever block the hook returns. The outer loop reads each block's final bit
 * and two-bit type. Stored blocks are copied here, while fixed and dynamic blocks fill code-length
 * arrays in the frame, have 0x80083E00 build tables from them, and are decoded by 0x80084364.
 * After the final block, the saved registers are restored and the 2664-byte frame is released.
 */
#pragma warning disable CS0649
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled {
public static partial class GranTurismo2 {
[MethodImpl(MethodImplOptions.NoInlining)]
public static void entry_80084958(CpuContext c, IMemory m) {
    // Primes the buffer: the new halfword is placed just above the S1 bits already held, giving
    // the S1+16 valid bits that every later refill restores.
    c.V0 = m.ReadU16(c.S4);
    c.S4 += 2u;
    c.V0 = c.V0 << (int)c.S1;
    c.S3 = c.S3 | c.V0;
    // The first header byte is only peeked. The next peek replaces it, and it survives only as the
    // offset-72 value handed to a refill hook.
    c.S6 = c.S3 & 255u;
    // Consuming n bits subtracts n from S1 and shifts S3 right. A negative S1 means fewer than 16
    // bits remain, so 16 is added back and a halfword is ORed in at bit S1. Example: S1=5 holds 21
    // bits; taking 8 gives -3, then 13, and the halfword lands at bit 13, leaving 29 bits.
    c.S1 -= 8u;
    c.S3 = c.S3 >> 8;
    if ((int)c.S1 < 0) {
        c.S1 += 16u;
        // Input is exhausted when S4 reaches S5. The routine whose address is at offset 4 is
        // called with the state saved. Offset 12 receives S5, which equals S4 on this path.
        if (c.S4 == c.S5) {
            c.V0 = m.ReadU32(c.S0 + 4u);
            c.A0 = c.S0;
            m.WriteU32(c.A0 + 12u, c.S5);
            m.WriteU32(c.A0 + 16u, c.S5);
            m.WriteU32(c.A0 + 20u, c.S3);
            m.WriteU32(c.A0 + 24u, c.S1);
            m.WriteU32(c.A0 + 36u, c.S7);
            m.WriteU32(c.A0 + 40u, c.FP);
            m.WriteU32(c.A0 + 72u, c.S6);
            c.RA = 0x800849A8;
            Dispatcher.Call(c, m, c.V0);
            // The hook returns the state block to continue with, which may be a different address.
            // S0 and every register-held field are therefore reloaded from it before the halfword
            // read below uses the new S4.
            c.S0 = c.V0;
            c.S4 = m.ReadU32(c.S0 + 12u);
            c.S5 = m.ReadU32(c.S0 + 16u);
            c.S3 = m.ReadU32(c.S0 + 20u);
            c.S1 = m.ReadU32(c.S0 + 24u);
            c.S7 = m.ReadU32(c.S0 + 36u);
            c.FP = m.ReadU32(c.S0 + 40u);
        }
        c.V0 = m.ReadU16(c.S4);
        c.S4 += 2u;
        c.V0 = c.V0 << (int)c.S1;
        c.S3 = c.S3 | c.V0;
    }
    // Second header byte: it is peeked and consumed like the first, but this one is kept for the
    // bit-3 test further down.
    c.S6 = c.S3 & 255u;
    c.S1 -= 8u;
    c.S3 = c.S3 >> 8;
    if ((int)c.S1 < 0) {
        c.S1 += 16u;
        if (c.S4 == c.S5) {
            c.V0 = m.ReadU32(c.S0 + 4u);
            c.A0 = c.S0;
            m.WriteU32(c.A0 + 12u, c.S5);
            m.WriteU32(c.A0 + 16u, c.S5);
            m.WriteU32(c.A0 + 20u, c.S3);
            m.WriteU32(c.A0 + 24u, c.S1);
            m.WriteU32(c.A0 + 36u, c.S7);
            m.WriteU32(c.A0 + 40u, c.FP);
            m.WriteU32(c.A0 + 72u, c.S6);
            c.RA = 0x80084A14;
            Dispatcher.Call(c, m, c.V0);
            c.S0 = c.V0;
            c.S4 = m.ReadU32(c.S0 + 12u);
            c.S5 = m.ReadU32(c.S0 + 16u);
            c.S3 = m.ReadU32(c.S0 + 20u);
            c.S1 = m.ReadU32(c.S0 + 24u);
            c.S7 = m.ReadU32(c.S0 + 36u);
            c.FP = m.ReadU32(c.S0 + 40u);
            // This refill path also reloads S6 from offset 72, because the byte peeked before the
            // consume is the one stored at SP+2576 next.
            c.S6 = m.ReadU32(c.S0 + 72u);
        }
        c.V0 = m.ReadU16(c.S4);
        c.S4 += 2u;
        c.V0 = c.V0 << (int)c.S1;
        c.S3 = c.S3 | c.V0;
    }
    // Parks the second header byte in the frame as a flag word; only its bit 3 is tested later.
    m.WriteU32(c.SP + 2576u, c.S6);
    // S2 counts down from 5 and the loop exits when it wraps to 0xFFFFFFFF, so six more bytes are
    // consumed, eight header bytes in all.
    c.S2 = 5u;
    c.S6 = c.S3 & 255u;
    while (true) {
        c.S1 -= 8u;
        c.S3 = c.S3 >> 8;
        if ((int)c.S1 < 0) {
            c.S1 += 16u;
            if (c.S4 == c.S5) {
                c.V0 = m.ReadU32(c.S0 + 4u);
                c.A0 = c.S0;
                m.WriteU32(c.A0 + 12u, c.S5);
                m.WriteU32(c.A0 + 16u, c.S5);
                m.WriteU32(c.A0 + 20u, c.S3);
                m.WriteU32(c.A0 + 24u, c.S1);
                m.WriteU32(c.A0 + 36u, c.S7);
                m.WriteU32(c.A0 + 40u, c.FP);
                m.WriteU32(c.A0 + 72u, c.S6);
                c.RA = 0x80084A8C;
                Dispatcher.Call(c, m, c.V0);
                c.S0 = c.V0;
                c.S4 = m.ReadU32(c.S0 + 12u);
                c.S5 = m.ReadU32(c.S0 + 16u);
                c.S3 = m.ReadU32(c.S0 + 20u);
                c.S1 = m.ReadU32(c.S0 + 24u);
                c.S7 = m.ReadU32(c.S0 + 36u);
                c.FP = m.ReadU32(c.S0 + 40u);
            }
            c.V0 = m.ReadU16(c.S4);
            c.S4 += 2u;
            c.V0 = c.V0 << (int)c.S1;
            c.S3 = c.S3 | c.V0;
        }
        // The test is against 0xFFFFFFFF because S2 is unsigned; the pass that takes it from 0 to
        // -1 is the sixth.
        c.S2 -= 1u;
        c.T0 = 4294967295u;
        if (c.S2 == c.T0) break;
        c.S6 = c.S3 & 255u;
        // Irq.Poll is called once per repeated pass here and in the other loops below.
        Irq.Poll(c, m);
    }
    c.S6 = c.S3 & 255u;
    // When bit 3 of the saved flag byte is set, bytes are consumed up to and including the first
    // zero byte.
    c.T1 = m.ReadU32(c.SP + 2576u);
    c.V0 = c.T1 & 8u;
    if (c.V0 != 0u) {
        // Each pass consumes the byte peeked into S6 and stops if that byte was zero; otherwise it
        // peeks the next one. A field of two nonzero bytes and a zero takes three passes.
        while (true) {
            c.S1 -= 8u;
            c.S3 = c.S3 >> 8;
            if ((int)c.S1 < 0) {
                c.S1 += 16u;
                if (c.S4 == c.S5) {
                    c.V0 = m.ReadU32(c.S0 + 4u);
                    c.A0 = c.S0;
                    m.WriteU32(c.A0 + 12u, c.S5);
                    m.WriteU32(c.A0 + 16u, c.S5);
                    m.WriteU32(c.A0 + 20u, c.S3);
                    m.WriteU32(c.A0 + 24u, c.S1);
                    m.WriteU32(c.A0 + 36u, c.S7);
                    m.WriteU32(c.A0 + 40u, c.FP);
                    m.WriteU32(c.A0 + 72u, c.S6);
                    c.RA = 0x80084B18;
                    Dispatcher.Call(c, m, c.V0);
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 12u);
                    c.S5 = m.ReadU32(c.S0 + 16u);
                    c.S3 = m.ReadU32(c.S0 + 20u);
                    c.S1 = m.ReadU32(c.S0 + 24u);
                    c.S7 = m.ReadU32(c.S0 + 36u);
                    c.FP = m.ReadU32(c.S0 + 40u);
                    // S6 is reloaded here because it carries the byte that the zero test right
                    // after checks.
                    c.S6 = m.ReadU32(c.S0 + 72u);
                }
                c.V0 = m.ReadU16(c.S4);
                c.S4 += 2u;
                c.V0 = c.V0 << (int)c.S1;
                c.S3 = c.S3 | c.V0;
            }
            if (c.S6 == 0u) break;
            c.S6 = c.S3 & 255u;
            Irq.Poll(c, m);
        }
        c.S6 = c.S3 & 255u;
    }
    // SP+40 is the code-length array for dynamic blocks. Its address is parked at SP+2604 so it
    // can be reloaded wherever the registers were reused.
    c.T0 = c.SP + 40u;
    m.WriteU32(c.SP + 2604u, c.T0);
    // Peeks the final-block bit of the first block; later passes peek it at the bottom of the
    // loop.
    c.S6 = c.S3 & 1u;
    // One pass per block: read the final bit and the type, decode the block, then stop if the
    // final bit was 1.
    while (true) {
        c.S1 -= 1u;
        c.S3 = c.S3 >> 1;
        if ((int)c.S1 < 0) {
            c.S1 += 16u;
            if (c.S4 == c.S5) {
                c.V0 = m.ReadU32(c.S0 + 4u);
                c.A0 = c.S0;
                m.WriteU32(c.A0 + 12u, c.S5);
                m.WriteU32(c.A0 + 16u, c.S5);
                m.WriteU32(c.A0 + 20u, c.S3);
                m.WriteU32(c.A0 + 24u, c.S1);
                m.WriteU32(c.A0 + 36u, c.S7);
                m.WriteU32(c.A0 + 40u, c.FP);
                m.WriteU32(c.A0 + 72u, c.S6);
                c.RA = 0x80084B98;
                Dispatcher.Call(c, m, c.V0);
                c.S0 = c.V0;
                c.S4 = m.ReadU32(c.S0 + 12u);
                c.S5 = m.ReadU32(c.S0 + 16u);
                c.S3 = m.ReadU32(c.S0 + 20u);
                c.S1 = m.ReadU32(c.S0 + 24u);
                c.S7 = m.ReadU32(c.S0 + 36u);
                c.FP = m.ReadU32(c.S0 + 40u);
                c.S6 = m.ReadU32(c.S0 + 72u);
            }
            c.V0 = m.ReadU16(c.S4);
            c.S4 += 2u;
            c.V0 = c.V0 << (int)c.S1;
            c.S3 = c.S3 | c.V0;
        }
        // The final bit is parked at SP+2584 because S6 is reused for every field that follows;
        // the loop's exit test reads it back.
        m.WriteU32(c.SP + 2584u, c.S6);
        // Two-bit block type: 0 is stored, 1 is fixed codes and 2 is dynamic codes. The value 3
        // matches no branch below, so it decodes nothing and goes straight to the final-bit test.
        c.S6 = c.S3 & 3u;
        c.S1 -= 2u;
        c.S3 = c.S3 >> 2;
        if ((int)c.S1 < 0) {
            c.S1 += 16u;
            if (c.S4 == c.S5) {
                c.V0 = m.ReadU32(c.S0 + 4u);
                c.A0 = c.S0;
                m.WriteU32(c.A0 + 12u, c.S5);
                m.WriteU32(c.A0 + 16u, c.S5);
                m.WriteU32(c.A0 + 20u, c.S3);
                m.WriteU32(c.A0 + 24u, c.S1);
                m.WriteU32(c.A0 + 36u, c.S7);
                m.WriteU32(c.A0 + 40u, c.FP);
                m.WriteU32(c.A0 + 72u, c.S6);
                c.RA = 0x80084C0C;
                Dispatcher.Call(c, m, c.V0);
                c.S0 = c.V0;
                c.S4 = m.ReadU32(c.S0 + 12u);
                c.S5 = m.ReadU32(c.S0 + 16u);
                c.S3 = m.ReadU32(c.S0 + 20u);
                c.S1 = m.ReadU32(c.S0 + 24u);
                c.S7 = m.ReadU32(c.S0 + 36u);
                c.FP = m.ReadU32(c.S0 + 40u);
                c.S6 = m.ReadU32(c.S0 + 72u);
            }
            c.V0 = m.ReadU16(c.S4);
            c.S4 += 2u;
            c.V0 = c.V0 << (int)c.S1;
            c.S3 = c.S3 | c.V0;
        }
        // When the word at offset 0 of the state block is nonzero, it is called here as a hook
        // with the full state saved. Unlike the refill path, this path stores the live S4 at
        // offset 12, because input is not exhausted.
        c.V0 = m.ReadU32(c.S0);
        // The type is kept in S2 for the branch tests, since S6 serves as scratch from here on.
        c.S2 = c.S6;
        if (c.V0 != 0u) {
            c.A0 = c.S0;
            m.WriteU32(c.A0 + 12u, c.S4);
            m.WriteU32(c.A0 + 16u, c.S5);
            m.WriteU32(c.A0 + 20u, c.S3);
            m.WriteU32(c.A0 + 24u, c.S1);
            m.WriteU32(c.A0 + 36u, c.S7);
            m.WriteU32(c.A0 + 40u, c.FP);
            m.WriteU32(c.A0 + 72u, c.S6);
            c.RA = 0x80084C70;
            Dispatcher.Call(c, m, c.V0);
            c.S0 = c.V0;
            c.S4 = m.ReadU32(c.S0 + 12u);
            c.S5 = m.ReadU32(c.S0 + 16u);
            c.S3 = m.ReadU32(c.S0 + 20u);
            c.S1 = m.ReadU32(c.S0 + 24u);
            c.S7 = m.ReadU32(c.S0 + 36u);
            c.FP = m.ReadU32(c.S0 + 40u);
            c.S6 = m.ReadU32(c.S0 + 72u);
        }
        // Set by the fixed and dynamic branches so that the shared tail, which builds the distance
        // table and decodes the block, runs once for either. Stored blocks and type 3 leave it
        // false.
        bool decodeBlock = false;
        c.V0 = 2u;
        if (c.S2 == c.V0) {
            // HLIT: 5 bits plus 257 gives the literal/length length count, 257 to 288. It is kept
            // at SP+2600.
            c.S6 = c.S3 & 31u;
            c.S1 -= 5u;
            c.S3 = c.S3 >> 5;
            if ((int)c.S1 < 0) {
                c.S1 += 16u;
                if (c.S4 == c.S5) {
                    c.V0 = m.ReadU32(c.S0 + 4u);
                    c.A0 = c.S0;
                    m.WriteU32(c.A0 + 12u, c.S5);
                    m.WriteU32(c.A0 + 16u, c.S5);
                    m.WriteU32(c.A0 + 20u, c.S3);
                    m.WriteU32(c.A0 + 24u, c.S1);
                    m.WriteU32(c.A0 + 36u, c.S7);
                    m.WriteU32(c.A0 + 40u, c.FP);
                    m.WriteU32(c.A0 + 72u, c.S6);
                    c.RA = 0x80084CDC;
                    Dispatcher.Call(c, m, c.V0);
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 12u);
                    c.S5 = m.ReadU32(c.S0 + 16u);
                    c.S3 = m.ReadU32(c.S0 + 20u);
                    c.S1 = m.ReadU32(c.S0 + 24u);
                    c.S7 = m.ReadU32(c.S0 + 36u);
                    c.FP = m.ReadU32(c.S0 + 40u);
                    c.S6 = m.ReadU32(c.S0 + 72u);
                }
                c.V0 = m.ReadU16(c.S4);
                c.S4 += 2u;
                c.V0 = c.V0 << (int)c.S1;
                c.S3 = c.S3 | c.V0;
            }
            c.S6 += 257u;
            m.WriteU32(c.SP + 2600u, c.S6);
            // HDIST: 5 bits plus 1 gives 1 to 32 distance lengths. It is kept at SP+2596.
            c.S6 = c.S3 & 31u;
            c.S1 -= 5u;
            c.S3 = c.S3 >> 5;
            if ((int)c.S1 < 0) {
                c.S1 += 16u;
                if (c.S4 == c.S5) {
                    c.V0 = m.ReadU32(c.S0 + 4u);
                    c.A0 = c.S0;
                    m.WriteU32(c.A0 + 12u, c.S5);
                    m.WriteU32(c.A0 + 16u, c.S5);
                    m.WriteU32(c.A0 + 20u, c.S3);
                    m.WriteU32(c.A0 + 24u, c.S1);
                    m.WriteU32(c.A0 + 36u, c.S7);
                    m.WriteU32(c.A0 + 40u, c.FP);
                    m.WriteU32(c.A0 + 72u, c.S6);
                    c.RA = 0x80084D54;
                    Dispatcher.Call(c, m, c.V0);
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 12u);
                    c.S5 = m.ReadU32(c.S0 + 16u);
                    c.S3 = m.ReadU32(c.S0 + 20u);
                    c.S1 = m.ReadU32(c.S0 + 24u);
                    c.S7 = m.ReadU32(c.S0 + 36u);
                    c.FP = m.ReadU32(c.S0 + 40u);
                    c.S6 = m.ReadU32(c.S0 + 72u);
                }
                c.V0 = m.ReadU16(c.S4);
                c.S4 += 2u;
                c.V0 = c.V0 << (int)c.S1;
                c.S3 = c.S3 | c.V0;
            }
            c.S6 += 1u;
            m.WriteU32(c.SP + 2596u, c.S6);
            // HCLEN: 4 bits. A1 = value + 4 is how many 3-bit code-length-code lengths follow,
            // from 4 to 19.
            c.S6 = c.S3 & 15u;
            c.S1 -= 4u;
            c.S3 = c.S3 >> 4;
            if ((int)c.S1 < 0) {
                c.S1 += 16u;
                if (c.S4 == c.S5) {
                    c.V0 = m.ReadU32(c.S0 + 4u);
                    c.A0 = c.S0;
                    m.WriteU32(c.A0 + 12u, c.S5);
                    m.WriteU32(c.A0 + 16u, c.S5);
                    m.WriteU32(c.A0 + 20u, c.S3);
                    m.WriteU32(c.A0 + 24u, c.S1);
                    m.WriteU32(c.A0 + 36u, c.S7);
                    m.WriteU32(c.A0 + 40u, c.FP);
                    m.WriteU32(c.A0 + 72u, c.S6);
                    c.RA = 0x80084DCC;
                    Dispatcher.Call(c, m, c.V0);
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 12u);
                    c.S5 = m.ReadU32(c.S0 + 16u);
                    c.S3 = m.ReadU32(c.S0 + 20u);
                    c.S1 = m.ReadU32(c.S0 + 24u);
                    c.S7 = m.ReadU32(c.S0 + 36u);
                    c.FP = m.ReadU32(c.S0 + 40u);
                    c.S6 = m.ReadU32(c.S0 + 72u);
                }
                c.V0 = m.ReadU16(c.S4);
                c.S4 += 2u;
                c.V0 = c.V0 << (int)c.S1;
                c.S3 = c.S3 | c.V0;
            }
            // S2 counts the code-length-code entries read so far.
            c.S2 = 0u;
            // The word at offset 44 is copied to offset 52 before the code-length build, the
            // literal/length build and the fixed build, but not before the distance build.
            c.V0 = m.ReadU32(c.S0 + 44u);
            c.A1 = c.S6 + 4u;
            m.WriteU32(c.S0 + 52u, c.V0);
            // A1 is at least 4, so this loop always runs; it stores exactly A1 entries.
            if ((int)c.A1 > 0) {
                while (true) {
                    // Each entry is 3 bits. Its slot comes from the byte table at
                    // 0x800A0000+28856, indexed by S2, scaled by 4 and added to the array base
                    // from SP+2604, so entries land out of read order.
                    c.S6 = c.S3 & 7u;
                    c.S1 -= 3u;
                    c.T1 = 0x800A0000u;
                    c.T1 += 28856u;
                    c.V0 = c.S2 + c.T1;
                    c.S3 = c.S3 >> 3;
                    c.V0 = m.ReadU8(c.V0);
                    c.T0 = m.ReadU32(c.SP + 2604u);
                    c.V0 = c.V0 << 2;
                    c.V1 = c.T0 + c.V0;
                    if ((int)c.S1 < 0) {
                        c.S1 += 16u;
                        if (c.S4 == c.S5) {
                            c.V0 = m.ReadU32(c.S0 + 4u);
                            c.A0 = c.S0;
                            m.WriteU32(c.A0 + 12u, c.S5);
                            m.WriteU32(c.A0 + 16u, c.S5);
                            m.WriteU32(c.A0 + 20u, c.S3);
                            m.WriteU32(c.A0 + 24u, c.S1);
                            m.WriteU32(c.A0 + 36u, c.S7);
                            m.WriteU32(c.A0 + 40u, c.FP);
                            m.WriteU32(c.A0 + 72u, c.S6);
                            // V1 holds the slot address computed before the refill, and A1 the
                            // entry count. Both are spilled because the store happens after the
                            // callback and the reload covers only state-block fields.
                            m.WriteU32(c.SP + 2608u, c.V1);
                            m.WriteU32(c.SP + 2612u, c.A1);
                            c.RA = 0x80084E74;
                            Dispatcher.Call(c, m, c.V0);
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
                        c.V0 = m.ReadU16(c.S4);
                        c.S4 += 2u;
                        c.V0 = c.V0 << (int)c.S1;
                        c.S3 = c.S3 | c.V0;
                    }
                    // The store for the current entry comes after the continue test, so the last
                    // entry is written after the loop ends. With A1 = 4, entries 0 to 2 are
                    // written inside the loop and entry 3 after the break.
                    c.S2 += 1u;
                    c.V0 = (int)c.S2 < (int)c.A1 ? 1u : 0u;
                    if (c.V0 == 0u) break;
                    m.WriteU32(c.V1, c.S6);
                    Irq.Poll(c, m);
                }
                m.WriteU32(c.V1, c.S6);
            }
            // Positions the stream did not send, S2 up to 18, get length 0 in their mapped slots,
            // so all 19 slots are defined before the build.
            c.V0 = (int)c.S2 < 19 ? 1u : 0u;
            while (c.V0 != 0u) {
                c.T1 = 0x800A0000u;
                Irq.Poll(c, m);
                c.T1 += 28856u;
                c.V0 = c.S2 + c.T1;
                c.S2 += 1u;
                c.V0 = m.ReadU8(c.V0);
                c.T0 = m.ReadU32(c.SP + 2604u);
                c.V0 = c.V0 << 2;
                c.V0 = c.T0 + c.V0;
                m.WriteU32(c.V0, 0u);
                c.V0 = (int)c.S2 < 19 ? 1u : 0u;
            }
            // Build call for the 19-entry code-length code. A1 points at the lengths, A2 and A3
            // are both 19, and the stack arguments are 0 at SP+16 and SP+20, pointers to offsets
            // 56 and 64 at SP+24 and SP+28, and 7 at SP+32. The decode loop below reads a table
            // pointer from offset 56 and a bit width from offset 64.
            c.T1 = 0x800A0000u;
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
            c.RA = 0x80084F24;
            Dispatcher.Call(c, m, 0x80083E00u);
            c.V0 = m.ReadU32(c.S0);
            c.A0 = c.S0;
            if (c.V0 != 0u) {
                m.WriteU32(c.A0 + 12u, c.S4);
                m.WriteU32(c.A0 + 16u, c.S5);
                m.WriteU32(c.A0 + 20u, c.S3);
                m.WriteU32(c.A0 + 24u, c.S1);
                m.WriteU32(c.A0 + 36u, c.S7);
                m.WriteU32(c.A0 + 40u, c.FP);
                m.WriteU32(c.A0 + 72u, c.S6);
                c.RA = 0x80084F54;
                Dispatcher.Call(c, m, c.V0);
                c.S0 = c.V0;
                c.S4 = m.ReadU32(c.S0 + 12u);
                c.S5 = m.ReadU32(c.S0 + 16u);
                c.S3 = m.ReadU32(c.S0 + 20u);
                c.S1 = m.ReadU32(c.S0 + 24u);
                c.S7 = m.ReadU32(c.S0 + 36u);
                c.FP = m.ReadU32(c.S0 + 40u);
                c.S6 = m.ReadU32(c.S0 + 72u);
            }
            // A3 is the previous length that code 16 repeats; it starts at 0.
            c.A3 = 0u;
            c.T1 = m.ReadU32(c.SP + 2600u);
            c.T0 = m.ReadU32(c.SP + 2596u);
            c.V0 = 1u;
            // The total number of lengths to decode is HLIT + HDIST, from 258 to 320. It is kept
            // at SP+2592 as the loop bound.
            c.T1 += c.T0;
            m.WriteU32(c.SP + 2592u, c.T1);
            c.V1 = m.ReadU32(c.S0 + 64u);
            c.T0 = m.ReadU32(c.SP + 2592u);
            // Lookup mask: width w from offset 64 gives (1<<w)-1, so w=7 gives 127.
            c.V0 = c.V0 << (int)c.V1;
            c.V0 -= 1u;
            m.WriteU32(c.SP + 2588u, c.V0);
            c.T1 = m.ReadU32(c.S0 + 56u);
            c.S2 = c.A3;
            // The table base from offset 56 is cached at SP+2580 because A2 and T1 are overwritten
            // on every pass.
            m.WriteU32(c.SP + 2580u, c.T1);
            if ((int)c.T0 > 0) {
                c.A1 = m.ReadU32(c.SP + 2604u);
                while (true) {
                    // The low bits of S3 under the mask select an 8-byte entry. The byte at +6 is
                    // how many bits the code actually takes, and those bits are consumed before
                    // the halfword at +4 is read as the symbol.
                    c.T1 = m.ReadU32(c.SP + 2588u);
                    c.T0 = m.ReadU32(c.SP + 2580u);
                    c.V0 = c.S3 & c.T1;
                    c.V0 = c.V0 << 3;
                    c.A2 = c.T0 + c.V0;
                    c.V1 = m.ReadU8(c.A2 + 6u);
                    c.S1 -= c.V1;
                    c.S3 = c.S3 >> (int)c.V1;
                    if ((int)c.S1 < 0) {
                        c.S1 += 16u;
                        if (c.S4 == c.S5) {
                            c.V0 = m.ReadU32(c.S0 + 4u);
                            c.A0 = c.S0;
                            m.WriteU32(c.A0 + 12u, c.S5);
                            m.WriteU32(c.A0 + 16u, c.S5);
                            m.WriteU32(c.A0 + 20u, c.S3);
                            m.WriteU32(c.A0 + 24u, c.S1);
                            m.WriteU32(c.A0 + 36u, c.S7);
                            m.WriteU32(c.A0 + 40u, c.FP);
                            m.WriteU32(c.A0 + 72u, c.S6);
                            // A1, A2 and A3 are spilled because A2 is read again after the refill,
                            // and A1 and A3 carry the write pointer and the previous length.
                            m.WriteU32(c.SP + 2612u, c.A1);
                            m.WriteU32(c.SP + 2616u, c.A2);
                            m.WriteU32(c.SP + 2620u, c.A3);
                            c.RA = 0x80085018;
                            Dispatcher.Call(c, m, c.V0);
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
                        c.V0 = m.ReadU16(c.S4);
                        c.S4 += 2u;
                        c.V0 = c.V0 << (int)c.S1;
                        c.S3 = c.S3 | c.V0;
                    }
                    c.V1 = m.ReadU16(c.A2 + 4u);
                    c.V0 = (int)c.V1 < 16 ? 1u : 0u;
                    // Symbols 0 to 15 are lengths. Each is written at A1, remembered in A3 and
                    // counted in S2; A1 stays equal to the array base plus S2*4.
                    if (c.V0 != 0u) {
                        c.V0 = 16u;
                        c.A3 = c.V1;
                        m.WriteU32(c.A1, c.V1);
                        c.A1 += 4u;
                        c.S2 += 1u;
                    } else {
                        c.V0 = 16u;
                        // Symbol 16 repeats the previous length: 2 extra bits plus 3 gives 3 to 6
                        // copies.
                        if (c.V1 == c.V0) {
                            c.S6 = c.S3 & 3u;
                            c.S1 -= 2u;
                            c.S3 = c.S3 >> 2;
                            if ((int)c.S1 < 0) {
                                c.S1 += c.V0;
                                if (c.S4 == c.S5) {
                                    c.V0 = m.ReadU32(c.S0 + 4u);
                                    c.A0 = c.S0;
                                    m.WriteU32(c.A0 + 12u, c.S5);
                                    m.WriteU32(c.A0 + 16u, c.S5);
                                    m.WriteU32(c.A0 + 20u, c.S3);
                                    m.WriteU32(c.A0 + 24u, c.S1);
                                    m.WriteU32(c.A0 + 36u, c.S7);
                                    m.WriteU32(c.A0 + 40u, c.FP);
                                    m.WriteU32(c.A0 + 72u, c.S6);
                                    // Only A1 and A3 are spilled on this path, since A2 is not
                                    // read again once the symbol is known.
                                    m.WriteU32(c.SP + 2612u, c.A1);
                                    m.WriteU32(c.SP + 2620u, c.A3);
                                    c.RA = 0x800850C8;
                                    Dispatcher.Call(c, m, c.V0);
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
                                c.V0 = m.ReadU16(c.S4);
                                c.S4 += 2u;
                                c.V0 = c.V0 << (int)c.S1;
                                c.S3 = c.S3 | c.V0;
                            }
                            // V1 = extra + 2, and the loop stops when V1 wraps to 0xFFFFFFFF, so
                            // it writes V1+1 entries. Example: extra = 1 gives V1 = 3 and 4
                            // copies. S2 gains one per copy, including the increment after the
                            // loop.
                            c.V1 = c.S6 + 2u;
                            c.T1 = 4294967295u;
                            c.V0 = c.S2 << 2;
                            if (c.V1 != c.T1) {
                                c.A0 = c.T1;
                                c.T0 = m.ReadU32(c.SP + 2604u);
                                c.V0 += c.T0;
                                while (true) {
                                    m.WriteU32(c.V0, c.A3);
                                    c.V0 += 4u;
                                    c.A1 += 4u;
                                    c.V1 -= 1u;
                                    if (c.V1 == c.A0) break;
                                    c.S2 += 1u;
                                    Irq.Poll(c, m);
                                }
                                c.S2 += 1u;
                            }
                        } else {
                            // Symbols 17 and 18 both write zeros. The 7-bit field taken here is
                            // the one used for 18; for 17 it is replaced by a 3-bit field.
                            c.S6 = c.S3 & 3u;
                            c.V0 = 17u;
                            c.S6 = c.S3 & 127u;
                            // Symbol 17: 3 extra bits, V1 = extra + 2, giving 3 to 10 zeros.
                            if (c.V1 == c.V0) {
                                c.S6 = c.S3 & 7u;
                                c.S1 -= 3u;
                                c.S3 = c.S3 >> 3;
                                if ((int)c.S1 < 0) {
                                    c.S1 += 16u;
                                    if (c.S4 == c.S5) {
                                        c.V0 = m.ReadU32(c.S0 + 4u);
                                        c.A0 = c.S0;
                                        m.WriteU32(c.A0 + 12u, c.S5);
                                        m.WriteU32(c.A0 + 16u, c.S5);
                                        m.WriteU32(c.A0 + 20u, c.S3);
                                        m.WriteU32(c.A0 + 24u, c.S1);
                                        m.WriteU32(c.A0 + 36u, c.S7);
                                        m.WriteU32(c.A0 + 40u, c.FP);
                                        m.WriteU32(c.A0 + 72u, c.S6);
                                        // Only A1 is live across this callback, because A3 is set
                                        // to 0 after the zero run anyway.
                                        m.WriteU32(c.SP + 2612u, c.A1);
                                        c.RA = 0x80085190;
                                        Dispatcher.Call(c, m, c.V0);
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
                                    c.V0 = m.ReadU16(c.S4);
                                    c.S4 += 2u;
                                    c.V0 = c.V0 << (int)c.S1;
                                    c.S3 = c.S3 | c.V0;
                                }
                                c.V1 = c.S6 + 2u;
                            } else {
                                // Any symbol above 17 is handled as 18: 7 extra bits, V1 = extra +
                                // 10, giving 11 to 138 zeros.
                                c.S1 -= 7u;
                                c.S3 = c.S3 >> 7;
                                if ((int)c.S1 < 0) {
                                    c.S1 += 16u;
                                    if (c.S4 == c.S5) {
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
                                        c.RA = 0x80085244;
                                        Dispatcher.Call(c, m, c.V0);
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
                                    c.V0 = m.ReadU16(c.S4);
                                    c.S4 += 2u;
                                    c.V0 = c.V0 << (int)c.S1;
                                    c.S3 = c.S3 | c.V0;
                                }
                                c.V1 = c.S6 + 10u;
                            }
                            // The same counted-down write as the repeat case, with zeros, starting
                            // at the array base plus S2*4.
                            c.T1 = 4294967295u;
                            c.V0 = c.S2 << 2;
                            if (c.V1 != c.T1) {
                                c.A0 = c.T1;
                                c.T0 = m.ReadU32(c.SP + 2604u);
                                c.V0 += c.T0;
                                while (true) {
                                    m.WriteU32(c.V0, 0u);
                                    c.V0 += 4u;
                                    c.A1 += 4u;
                                    c.V1 -= 1u;
                                    if (c.V1 == c.A0) break;
                                    c.S2 += 1u;
                                    Irq.Poll(c, m);
                                }
                                c.S2 += 1u;
                            }
                            // After a run of zeros the previous length becomes 0, so a following
                            // 16 repeats zeros.
                            c.A3 = 0u;
                        }
                    }
                    // The loop continues while S2 is below the HLIT + HDIST total reloaded from
                    // SP+2592.
                    c.T1 = m.ReadU32(c.SP + 2592u);
                    c.V0 = (int)c.S2 < (int)c.T1 ? 1u : 0u;
                    if (c.V0 == 0u) break;
                    Irq.Poll(c, m);
                }
            }
            c.V0 = m.ReadU32(c.S0);
            c.A0 = c.S0;
            if (c.V0 != 0u) {
                m.WriteU32(c.A0 + 12u, c.S4);
                m.WriteU32(c.A0 + 16u, c.S5);
                m.WriteU32(c.A0 + 20u, c.S3);
                m.WriteU32(c.A0 + 24u, c.S1);
                m.WriteU32(c.A0 + 36u, c.S7);
                m.WriteU32(c.A0 + 40u, c.FP);
                m.WriteU32(c.A0 + 72u, c.S6);
                c.RA = 0x800852F8;
                Dispatcher.Call(c, m, c.V0);
                c.S0 = c.V0;
                c.S4 = m.ReadU32(c.S0 + 12u);
                c.S5 = m.ReadU32(c.S0 + 16u);
                c.S3 = m.ReadU32(c.S0 + 20u);
                c.S1 = m.ReadU32(c.S0 + 24u);
                c.S7 = m.ReadU32(c.S0 + 36u);
                c.FP = m.ReadU32(c.S0 + 40u);
                c.S6 = m.ReadU32(c.S0 + 72u);
            }
            // Build call for literal/length codes. It uses the lengths at SP+40, count HLIT, A3 =
            // 257, tables at 0x800A0000+28608 and +28672, result slots at offsets 56 and 64, and
            // 9.
            c.A0 = c.S0;
            c.A1 = c.SP + 40u;
            c.A2 = m.ReadU32(c.SP + 2600u);
            c.V0 = m.ReadU32(c.S0 + 44u);
            c.A3 = 257u;
            m.WriteU32(c.S0 + 52u, c.V0);
            c.V0 = 0x800A0000u;
            c.V0 += 28608u;
            m.WriteU32(c.SP + 16u, c.V0);
            c.V0 = 0x800A0000u;
            c.V0 += 28672u;
            m.WriteU32(c.SP + 20u, c.V0);
            c.V0 = c.S0 + 56u;
            m.WriteU32(c.SP + 24u, c.V0);
            c.V0 = c.S0 + 64u;
            m.WriteU32(c.SP + 28u, c.V0);
            c.V0 = 9u;
            m.WriteU32(c.SP + 32u, c.V0);
            c.RA = 0x80085364;
            Dispatcher.Call(c, m, 0x80083E00u);
            c.V0 = m.ReadU32(c.S0);
            c.A0 = c.S0;
            if (c.V0 != 0u) {
                m.WriteU32(c.A0 + 12u, c.S4);
                m.WriteU32(c.A0 + 16u, c.S5);
                m.WriteU32(c.A0 + 20u, c.S3);
                m.WriteU32(c.A0 + 24u, c.S1);
                m.WriteU32(c.A0 + 36u, c.S7);
                m.WriteU32(c.A0 + 40u, c.FP);
                m.WriteU32(c.A0 + 72u, c.S6);
                c.RA = 0x80085394;
                Dispatcher.Call(c, m, c.V0);
                c.S0 = c.V0;
                c.S4 = m.ReadU32(c.S0 + 12u);
                c.S5 = m.ReadU32(c.S0 + 16u);
                c.S3 = m.ReadU32(c.S0 + 20u);
                c.S1 = m.ReadU32(c.S0 + 24u);
                c.S7 = m.ReadU32(c.S0 + 36u);
                c.FP = m.ReadU32(c.S0 + 40u);
                c.S6 = m.ReadU32(c.S0 + 72u);
            }
            // Arguments for the distance build made by the shared tail. The lengths start right
            // after the HLIT literal/length entries (base + HLIT*4); the call also gets count
            // HDIST, A3 = 0, tables at 0x800A0000+28736 and +28796, result slots at offsets 60 and
            // 68, and 6.
            c.A0 = c.S0;
            c.A3 = 0u;
            c.V0 = 0x800A0000u;
            c.V0 += 28736u;
            m.WriteU32(c.SP + 16u, c.V0);
            c.V0 = 0x800A0000u;
            c.T0 = m.ReadU32(c.SP + 2600u);
            c.T1 = m.ReadU32(c.SP + 2604u);
            c.A2 = m.ReadU32(c.SP + 2596u);
            c.V0 += 28796u;
            m.WriteU32(c.SP + 20u, c.V0);
            c.V0 = c.S0 + 60u;
            m.WriteU32(c.SP + 24u, c.V0);
            c.V0 = c.S0 + 68u;
            m.WriteU32(c.SP + 28u, c.V0);
            c.V0 = 6u;
            m.WriteU32(c.SP + 32u, c.V0);
            c.A1 = c.T0 << 2;
            c.A1 = c.T1 + c.A1;
            decodeBlock = true;
        } else if (c.S2 == 0u) {
            c.V0 = 1u;
            // Stored block: S1 & 7 bits are dropped to reach a byte boundary. S3 holds S1+16 bits,
            // so removing S1 mod 8 leaves whole bytes; with S1 = 13, 5 bits go and S1 becomes 8.
            c.V0 = c.S1 & 7u;
            c.S1 -= c.V0;
            c.S3 = c.S3 >> (int)c.V0;
            if ((int)c.S1 < 0) {
                c.S1 += 16u;
                if (c.S4 == c.S5) {
                    c.V0 = m.ReadU32(c.S0 + 4u);
                    c.A0 = c.S0;
                    m.WriteU32(c.A0 + 12u, c.S5);
                    m.WriteU32(c.A0 + 16u, c.S5);
                    m.WriteU32(c.A0 + 20u, c.S3);
                    m.WriteU32(c.A0 + 24u, c.S1);
                    m.WriteU32(c.A0 + 36u, c.S7);
                    m.WriteU32(c.A0 + 40u, c.FP);
                    m.WriteU32(c.A0 + 72u, c.S6);
                    c.RA = 0x8008544C;
                    Dispatcher.Call(c, m, c.V0);
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 12u);
                    c.S5 = m.ReadU32(c.S0 + 16u);
                    c.S3 = m.ReadU32(c.S0 + 20u);
                    c.S1 = m.ReadU32(c.S0 + 24u);
                    c.S7 = m.ReadU32(c.S0 + 36u);
                    c.FP = m.ReadU32(c.S0 + 40u);
                }
                c.V0 = m.ReadU16(c.S4);
                c.S4 += 2u;
                c.V0 = c.V0 << (int)c.S1;
                c.S3 = c.S3 | c.V0;
            }
            // 16-bit byte count of the stored data, kept at SP+2592.
            c.S6 = c.S3 & 65535u;
            c.S1 -= 16u;
            c.S3 = c.S3 >> 16;
            if ((int)c.S1 < 0) {
                c.S1 += 16u;
                if (c.S4 == c.S5) {
                    c.V0 = m.ReadU32(c.S0 + 4u);
                    c.A0 = c.S0;
                    m.WriteU32(c.A0 + 12u, c.S5);
                    m.WriteU32(c.A0 + 16u, c.S5);
                    m.WriteU32(c.A0 + 20u, c.S3);
                    m.WriteU32(c.A0 + 24u, c.S1);
                    m.WriteU32(c.A0 + 36u, c.S7);
                    m.WriteU32(c.A0 + 40u, c.FP);
                    m.WriteU32(c.A0 + 72u, c.S6);
                    c.RA = 0x800854B8;
                    Dispatcher.Call(c, m, c.V0);
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 12u);
                    c.S5 = m.ReadU32(c.S0 + 16u);
                    c.S3 = m.ReadU32(c.S0 + 20u);
                    c.S1 = m.ReadU32(c.S0 + 24u);
                    c.S7 = m.ReadU32(c.S0 + 36u);
                    c.FP = m.ReadU32(c.S0 + 40u);
                    c.S6 = m.ReadU32(c.S0 + 72u);
                }
                c.V0 = m.ReadU16(c.S4);
                c.S4 += 2u;
                c.V0 = c.V0 << (int)c.S1;
                c.S3 = c.S3 | c.V0;
            }
            m.WriteU32(c.SP + 2592u, c.S6);
            // The next 16 bits are consumed; only the count read before them drives the copy.
            c.S6 = c.S3 & 65535u;
            c.S1 -= 16u;
            c.S3 = c.S3 >> 16;
            if ((int)c.S1 < 0) {
                c.S1 += 16u;
                if (c.S4 == c.S5) {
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
                    Dispatcher.Call(c, m, c.V0);
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 12u);
                    c.S5 = m.ReadU32(c.S0 + 16u);
                    c.S3 = m.ReadU32(c.S0 + 20u);
                    c.S1 = m.ReadU32(c.S0 + 24u);
                    c.S7 = m.ReadU32(c.S0 + 36u);
                    c.FP = m.ReadU32(c.S0 + 40u);
                    c.S6 = m.ReadU32(c.S0 + 72u);
                }
                c.V0 = m.ReadU16(c.S4);
                c.S4 += 2u;
                c.V0 = c.V0 << (int)c.S1;
                c.S3 = c.S3 | c.V0;
            }
            // Copies exactly as many bytes as the count says: the counter starts at count-1 and
            // the loop stops once it wraps to 0xFFFFFFFF. A count of 3 copies three bytes; a count
            // of 0 skips the loop and leaves 0xFFFFFFFF at SP+2592.
            c.T0 = m.ReadU32(c.SP + 2592u);
            c.T1 = 4294967295u;
            c.T0 -= 1u;
            if (c.T0 != c.T1) {
                m.WriteU32(c.SP + 2592u, c.T0);
                c.S2 = c.T1;
                while (true) {
                    c.A0 = c.S0;
                    // Before each byte, an output pointer equal to FP means the output area is
                    // full. The routine at offset 28 is then called with the state saved, and the
                    // block it returns supplies the new S7 and FP.
                    if (c.S7 == c.FP) {
                        c.V0 = m.ReadU32(c.S0 + 28u);
                        m.WriteU32(c.A0 + 12u, c.S4);
                        m.WriteU32(c.A0 + 16u, c.S5);
                        m.WriteU32(c.A0 + 20u, c.S3);
                        m.WriteU32(c.A0 + 24u, c.S1);
                        m.WriteU32(c.A0 + 36u, c.S7);
                        m.WriteU32(c.A0 + 40u, c.FP);
                        m.WriteU32(c.A0 + 72u, c.S6);
                        c.RA = 0x800855A0;
                        Dispatcher.Call(c, m, c.V0);
                        c.S0 = c.V0;
                        c.S4 = m.ReadU32(c.S0 + 12u);
                        c.S5 = m.ReadU32(c.S0 + 16u);
                        c.S3 = m.ReadU32(c.S0 + 20u);
                        c.S1 = m.ReadU32(c.S0 + 24u);
                        c.S7 = m.ReadU32(c.S0 + 36u);
                        c.FP = m.ReadU32(c.S0 + 40u);
                    }
                    // Each stored byte is taken through the bit buffer 8 bits at a time, because
                    // input arrives in halfwords.
                    c.S6 = c.S3 & 255u;
                    c.S1 -= 8u;
                    c.S3 = c.S3 >> 8;
                    if ((int)c.S1 < 0) {
                        c.S1 += 16u;
                        if (c.S4 == c.S5) {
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
                            Dispatcher.Call(c, m, c.V0);
                            c.S0 = c.V0;
                            c.S4 = m.ReadU32(c.S0 + 12u);
                            c.S5 = m.ReadU32(c.S0 + 16u);
                            c.S3 = m.ReadU32(c.S0 + 20u);
                            c.S1 = m.ReadU32(c.S0 + 24u);
                            c.S7 = m.ReadU32(c.S0 + 36u);
                            c.FP = m.ReadU32(c.S0 + 40u);
                            c.S6 = m.ReadU32(c.S0 + 72u);
                        }
                        c.V0 = m.ReadU16(c.S4);
                        c.S4 += 2u;
                        c.V0 = c.V0 << (int)c.S1;
                        c.S3 = c.S3 | c.V0;
                    }
                    m.WriteU8(c.S7, (byte)c.S6);
                    c.T0 = m.ReadU32(c.SP + 2592u);
                    c.S7 += 1u;
                    c.T0 -= 1u;
                    if (c.T0 == c.S2) break;
                    m.WriteU32(c.SP + 2592u, c.T0);
                    Irq.Poll(c, m);
                }
            }
            m.WriteU32(c.SP + 2592u, c.T0);
        } else {
            c.V0 = 1u;
            c.A0 = 8u;
            // Fixed codes: lengths are built at SP+1304 as 144 eights (symbols 0 to 143), 112
            // nines (144 to 255), 24 sevens (256 to 279) and 8 eights (280 to 287), followed by 30
            // distance lengths of 5 at SP+2456.
            if (c.S2 == c.V0) {
                // S2 counts from 143 down to -1, so 144 entries are written from SP+1876 downward,
                // ending at SP+1304 = 1876 - 143*4.
                c.S2 = 143u;
                c.V0 = m.ReadU32(c.S0 + 44u);
                c.V1 = c.SP + 1876u;
                m.WriteU32(c.S0 + 52u, c.V0);
                while (true) {
                    m.WriteU32(c.V1, c.A0);
                    c.S2 -= 1u;
                    if ((int)c.S2 < 0) break;
                    c.V1 -= 4u;
                    Irq.Poll(c, m);
                }
                c.V1 -= 4u;
                // Symbols 144 to 255 start at SP+1880, the slot just after symbol 143; writing
                // stops when S2 reaches 256.
                c.S2 = 144u;
                c.A0 = 9u;
                c.V1 = c.SP + 1880u;
                while (true) {
                    m.WriteU32(c.V1, c.A0);
                    c.S2 += 1u;
                    c.V0 = (int)c.S2 < 256 ? 1u : 0u;
                    if (c.V0 == 0u) break;
                    c.V1 += 4u;
                    Irq.Poll(c, m);
                }
                c.V1 += 4u;
                c.V0 = (int)c.S2 < 280 ? 1u : 0u;
                if (c.V0 != 0u) {
                    // S2 scaled by 4 indexes from SP+1304, continuing the same array for the run
                    // of sevens up to symbol 279.
                    c.V0 = c.S2 << 2;
                    c.A0 = 7u;
                    c.V1 = c.SP + 1304u;
                    c.V1 = c.V0 + c.V1;
                    while (true) {
                        m.WriteU32(c.V1, c.A0);
                        c.S2 += 1u;
                        c.V0 = (int)c.S2 < 280 ? 1u : 0u;
                        if (c.V0 == 0u) break;
                        c.V1 += 4u;
                        Irq.Poll(c, m);
                    }
                    c.V1 += 4u;
                } else {
                    c.V0 = c.S2 << 2;
                }
                // Symbols from S2 up to 287 get length 8.
                c.V0 = (int)c.S2 < 288 ? 1u : 0u;
                c.V1 = c.SP + 1304u;
                if (c.V0 != 0u) {
                    c.A0 = 8u;
                    c.V0 = c.S2 << 2;
                    c.V1 = c.V0 + c.V1;
                    while (true) {
                        m.WriteU32(c.V1, c.A0);
                        c.S2 += 1u;
                        c.V0 = (int)c.S2 < 288 ? 1u : 0u;
                        if (c.V0 == 0u) break;
                        c.V1 += 4u;
                        Irq.Poll(c, m);
                    }
                    c.V1 += 4u;
                }
                // 30 distance lengths of 5 are written downward from SP+2572 to SP+2456 = 2572 -
                // 29*4.
                c.V1 = 5u;
                c.S2 = 29u;
                c.V0 = c.SP + 2572u;
                while (true) {
                    m.WriteU32(c.V0, c.V1);
                    c.S2 -= 1u;
                    if ((int)c.S2 < 0) break;
                    c.V0 -= 4u;
                    Irq.Poll(c, m);
                }
                c.V0 -= 4u;
                // Build call for the 288 fixed literal/length lengths. It uses the same tables and
                // result slots as the dynamic literal/length build, but 7 where that build passes
                // 9.
                c.A0 = c.S0;
                c.A1 = c.SP + 1304u;
                c.A2 = 288u;
                c.A3 = 257u;
                c.V0 = 0x800A0000u;
                c.V0 += 28608u;
                m.WriteU32(c.SP + 16u, c.V0);
                c.V0 = 0x800A0000u;
                c.V0 += 28672u;
                m.WriteU32(c.SP + 20u, c.V0);
                c.V0 = c.S0 + 56u;
                m.WriteU32(c.SP + 24u, c.V0);
                c.V0 = c.S0 + 64u;
                m.WriteU32(c.SP + 28u, c.V0);
                c.V0 = 7u;
                m.WriteU32(c.SP + 32u, c.V0);
                c.RA = 0x8008574C;
                Dispatcher.Call(c, m, 0x80083E00u);
                // Distance arguments for the shared tail: SP+2456, 30 entries, A3 = 0, result
                // slots at offsets 60 and 68, and 5.
                c.A0 = c.S0;
                c.A1 = c.SP + 2456u;
                c.A2 = 30u;
                c.A3 = 0u;
                c.V0 = 0x800A0000u;
                c.V0 += 28736u;
                m.WriteU32(c.SP + 16u, c.V0);
                c.V0 = 0x800A0000u;
                c.V0 += 28796u;
                m.WriteU32(c.SP + 20u, c.V0);
                c.V0 = c.S0 + 60u;
                m.WriteU32(c.SP + 24u, c.V0);
                c.V0 = c.S0 + 68u;
                m.WriteU32(c.SP + 28u, c.V0);
                c.V0 = 5u;
                m.WriteU32(c.SP + 32u, c.V0);
                decodeBlock = true;
            }
        }
        // Shared tail for types 1 and 2: build the distance table, run the offset-0 hook, then
        // decode the block through 0x80084364.
        if (decodeBlock) {
            c.RA = 0x80085794;
            Dispatcher.Call(c, m, 0x80083E00u);
            c.V0 = m.ReadU32(c.S0);
            c.A0 = c.S0;
            if (c.V0 != 0u) {
                m.WriteU32(c.A0 + 12u, c.S4);
                m.WriteU32(c.A0 + 16u, c.S5);
                m.WriteU32(c.A0 + 20u, c.S3);
                m.WriteU32(c.A0 + 24u, c.S1);
                m.WriteU32(c.A0 + 36u, c.S7);
                m.WriteU32(c.A0 + 40u, c.FP);
                m.WriteU32(c.A0 + 72u, c.S6);
                c.RA = 0x800857C4;
                Dispatcher.Call(c, m, c.V0);
                c.S0 = c.V0;
                c.S4 = m.ReadU32(c.S0 + 12u);
                c.S5 = m.ReadU32(c.S0 + 16u);
                c.S3 = m.ReadU32(c.S0 + 20u);
                c.S1 = m.ReadU32(c.S0 + 24u);
                c.S7 = m.ReadU32(c.S0 + 36u);
                c.FP = m.ReadU32(c.S0 + 40u);
            }
            c.A0 = c.S0;
            // 0x80084364 gets only A0 = S0, so the input and output positions travel through
            // offsets 12 to 40. They are read back afterwards, so the next block header is read
            // from wherever that call leaves them.
            m.WriteU32(c.S0 + 36u, c.S7);
            m.WriteU32(c.S0 + 40u, c.FP);
            m.WriteU32(c.S0 + 12u, c.S4);
            m.WriteU32(c.S0 + 16u, c.S5);
            m.WriteU32(c.S0 + 20u, c.S3);
            m.WriteU32(c.S0 + 24u, c.S1);
            c.RA = 0x80085800;
            Dispatcher.Call(c, m, 0x80084364u);
            c.S7 = m.ReadU32(c.S0 + 36u);
            c.FP = m.ReadU32(c.S0 + 40u);
            c.S4 = m.ReadU32(c.S0 + 12u);
            c.S5 = m.ReadU32(c.S0 + 16u);
            c.S3 = m.ReadU32(c.S0 + 20u);
            c.S1 = m.ReadU32(c.S0 + 24u);
        }
        // A block read with the final bit set ends the loop once it is decoded; otherwise the next
        // block's final bit is peeked.
        c.T1 = m.ReadU32(c.SP + 2584u);
        if (c.T1 != 0u) break;
        c.S6 = c.S3 & 1u;
        Irq.Poll(c, m);
    }
    c.S6 = c.S3 & 1u;
    // Restores RA, FP and S0 to S7 from the top of the frame and releases all 2664 bytes.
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
    c.SP += 2664u;
}
}
}
