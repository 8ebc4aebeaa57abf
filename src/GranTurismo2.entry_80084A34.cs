/*
 * Decodes DEFLATE-style compressed blocks, entered partway through a header. It completes a
 * pending 16-bit refill, skips six bytes and, if bit 3 of the saved flags byte is set, a
 * zero-terminated run of bytes. It then handles blocks until one has its final bit set. Bits come
 * from the buffer in S3, fed by 16-bit words read from S4 up to S5. Whenever a callback runs, the
 * registers are written into the state block at S0 and reloaded from the block it returns. Stored
 * blocks are copied to S7 here; fixed and dynamic blocks get length arrays on the stack, tables
 * from 0x80083e00 and a hand-off to 0x80084364.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// SP must already point at a 0xa68-byte frame whose top slots hold the caller's callee-saved
    /// registers and return address, because the exit code reloads them from there. S0 must point
    /// at the state block, S4 and S5 must bound the input words, and S7 and FP must bound the
    /// output window.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80084A34(CpuContext c, IMemory m)
    {
        // Finishes a refill that is already under way. S1 has already been raised and equals the
        // number of bits still held, so the next 16-bit word is shifted up by S1 and ORed above
        // them, leaving S1+16 valid bits in S3.
        c.V0 = m.ReadU16(c.S4);
        c.S4 += 0x2u;
        c.V0 <<= (int)(c.S1 & 0x1f);
        c.S3 |= c.V0;
        // Parks the byte in S6 in a frame slot as a flags value; only its bit 3 is tested later,
        // after the six skipped bytes.
        m.WriteU32(c.SP + 0xa10u, c.S6);
        // S2 counts 5 down to 0, so the loop consumes and discards six 8-bit values. S6 always
        // holds the low byte that is about to be consumed.
        c.S2 = 0x5u;
        c.S6 = c.S3 & 0xffu;
        // Every consume step in this method follows one pattern. It subtracts the width from S1
        // and shifts S3 right by it. If S1 went negative, fewer than 16 bits remain, so S1 is
        // raised by 16 and a new word is merged. Example: S1 = 3 (19 bits held); consuming 8 gives
        // S1 = -5, which becomes 11 after the raise; the word is shifted left 11 and S3 then holds
        // 27 bits.
        while (true)
        {
            c.S1 -= 0x8u;
            if ((int)c.S1 >= 0)
            {
                c.S3 >>= 8;
            }
            else
            {
                c.S3 >>= 8;
                // S4 equal to S5 means the input words are used up, so the refill callback must
                // run before the next word can be read.
                if (c.S4 != c.S5)
                {
                    c.S1 += 0x10u;
                }
                else
                {
                    c.S1 += 0x10u;
                    // The word at offset 4 of the state block is the input callback. Live
                    // registers are stored first: input position at 0xc (S5, which equals S4
                    // here), input end at 0x10, bit buffer at 0x14, bit count at 0x18, output
                    // pointer and end at 0x24 and 0x28, and S6 at 0x48.
                    c.V0 = m.ReadU32(c.S0 + 0x4u);
                    c.A0 = c.S0;
                    m.WriteU32(c.A0 + 0xcu, c.S5);
                    m.WriteU32(c.A0 + 0x10u, c.S5);
                    m.WriteU32(c.A0 + 0x14u, c.S3);
                    m.WriteU32(c.A0 + 0x18u, c.S1);
                    m.WriteU32(c.A0 + 0x24u, c.S7);
                    m.WriteU32(c.A0 + 0x28u, c.FP);
                    m.WriteU32(c.A0 + 0x48u, c.S6);
                    // RA carries the return address that the dispatched code expects; the same
                    // setup precedes every Dispatcher.Call below.
                    c.RA = 0x80084a8cu;
                    Dispatcher.Call(c, m, c.V0);
                    // The callback's result becomes the new state pointer and the fields are
                    // reloaded from it. The callback can therefore supply a fresh input range at
                    // offsets 0xc and 0x10, or hand back a different state block.
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 0xcu);
                    c.S5 = m.ReadU32(c.S0 + 0x10u);
                    c.S3 = m.ReadU32(c.S0 + 0x14u);
                    c.S1 = m.ReadU32(c.S0 + 0x18u);
                    c.S7 = m.ReadU32(c.S0 + 0x24u);
                    c.FP = m.ReadU32(c.S0 + 0x28u);
                }
                // Merges the new 16-bit word just above the S1 bits still held and moves the input
                // pointer past it.
                c.V0 = m.ReadU16(c.S4);
                c.S4 += 0x2u;
                c.V0 <<= (int)(c.S1 & 0x1f);
                c.S3 |= c.V0;
            }
            // The loop stops when S2 wraps from 0 to 0xffffffff, right after the sixth byte.
            c.S2 -= 0x1u;
            c.T0 = 0xffffffffu;
            if (c.S2 == c.T0)
            {
                break;
            }

            // Loads the next byte before it is consumed, so on loop exit S6 already holds the byte
            // that follows the skipped ones.
            c.S6 = c.S3 & 0xffu;
            // Polls for pending interrupts on the loop's back edge. Every loop below does the
            // same, so long runs still let interrupts be serviced.
            Irq.Poll(c, m);
        }
        c.S6 = c.S3 & 0xffu;
        c.T1 = m.ReadU32(c.SP + 0xa10u);
        // Bit 3 of the saved flags byte decides whether a zero-terminated run of bytes follows and
        // must be skipped.
        c.V0 = c.T1 & 0x8u;
        if (c.V0 != 0u)
        {
            // Consumes one byte per pass and stops right after consuming a zero byte, because S6
            // holds the byte just consumed when the test runs. If the first byte is zero, only
            // that byte is skipped.
            while (true)
            {
                c.S1 -= 0x8u;
                if ((int)c.S1 >= 0)
                {
                    c.S3 >>= 8;
                }
                else
                {
                    c.S3 >>= 8;
                    if (c.S4 != c.S5)
                    {
                        c.S1 += 0x10u;
                    }
                    else
                    {
                        c.S1 += 0x10u;
                        c.V0 = m.ReadU32(c.S0 + 0x4u);
                        c.A0 = c.S0;
                        m.WriteU32(c.A0 + 0xcu, c.S5);
                        m.WriteU32(c.A0 + 0x10u, c.S5);
                        m.WriteU32(c.A0 + 0x14u, c.S3);
                        m.WriteU32(c.A0 + 0x18u, c.S1);
                        m.WriteU32(c.A0 + 0x24u, c.S7);
                        m.WriteU32(c.A0 + 0x28u, c.FP);
                        m.WriteU32(c.A0 + 0x48u, c.S6);
                        c.RA = 0x80084b18u;
                        Dispatcher.Call(c, m, c.V0);
                        c.S0 = c.V0;
                        c.S4 = m.ReadU32(c.S0 + 0xcu);
                        c.S5 = m.ReadU32(c.S0 + 0x10u);
                        c.S3 = m.ReadU32(c.S0 + 0x14u);
                        c.S1 = m.ReadU32(c.S0 + 0x18u);
                        c.S7 = m.ReadU32(c.S0 + 0x24u);
                        c.FP = m.ReadU32(c.S0 + 0x28u);
                        c.S6 = m.ReadU32(c.S0 + 0x48u);
                    }
                    c.V0 = m.ReadU16(c.S4);
                    c.S4 += 0x2u;
                    c.V0 <<= (int)(c.S1 & 0x1f);
                    c.S3 |= c.V0;
                }
                if (c.S6 == 0u)
                {
                    break;
                }

                // Peeks the next byte so the test at the bottom of the following pass checks the
                // byte that pass consumes.
                c.S6 = c.S3 & 0xffu;
                Irq.Poll(c, m);
            }
            c.S6 = c.S3 & 0xffu;
        }
        // SP+0xa2c holds the base of the code-length array at SP+0x28. Later steps index it in
        // 4-byte slots, and the slot is reloaded wherever registers may have been overwritten.
        c.T0 = c.SP + 0x28u;
        m.WriteU32(c.SP + 0xa2cu, c.T0);
        // Peeks the final-block bit before the loop; each block begins by consuming that bit.
        c.S6 = c.S3 & 0x1u;
        // Runs one pass per compressed block. Every block type ends at NextBlock, where the saved
        // final bit decides whether another pass runs.
        while (true)
        {
            c.S1 -= 0x1u;
            if ((int)c.S1 >= 0)
            {
                c.S3 >>= 1;
            }
            else
            {
                c.S3 >>= 1;
                if (c.S4 != c.S5)
                {
                    c.S1 += 0x10u;
                }
                else
                {
                    c.S1 += 0x10u;
                    c.V0 = m.ReadU32(c.S0 + 0x4u);
                    c.A0 = c.S0;
                    m.WriteU32(c.A0 + 0xcu, c.S5);
                    m.WriteU32(c.A0 + 0x10u, c.S5);
                    m.WriteU32(c.A0 + 0x14u, c.S3);
                    m.WriteU32(c.A0 + 0x18u, c.S1);
                    m.WriteU32(c.A0 + 0x24u, c.S7);
                    m.WriteU32(c.A0 + 0x28u, c.FP);
                    m.WriteU32(c.A0 + 0x48u, c.S6);
                    c.RA = 0x80084b98u;
                    Dispatcher.Call(c, m, c.V0);
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 0xcu);
                    c.S5 = m.ReadU32(c.S0 + 0x10u);
                    c.S3 = m.ReadU32(c.S0 + 0x14u);
                    c.S1 = m.ReadU32(c.S0 + 0x18u);
                    c.S7 = m.ReadU32(c.S0 + 0x24u);
                    c.FP = m.ReadU32(c.S0 + 0x28u);
                    c.S6 = m.ReadU32(c.S0 + 0x48u);
                }
                c.V0 = m.ReadU16(c.S4);
                c.S4 += 0x2u;
                c.V0 <<= (int)(c.S1 & 0x1f);
                c.S3 |= c.V0;
            }
            // Stores the final-block bit just consumed; NextBlock tests it once the block has been
            // handled.
            m.WriteU32(c.SP + 0xa18u, c.S6);
            // The next two bits give the block type: 2 selects the dynamic path, 0 stored data, 1
            // fixed tables. Type 3 passes both tests and reaches NextBlock with nothing further
            // read.
            c.S6 = c.S3 & 0x3u;
            c.S1 -= 0x2u;
            if ((int)c.S1 >= 0)
            {
                c.S3 >>= 2;
            }
            else
            {
                c.S3 >>= 2;
                if (c.S4 != c.S5)
                {
                    c.S1 += 0x10u;
                }
                else
                {
                    c.S1 += 0x10u;
                    c.V0 = m.ReadU32(c.S0 + 0x4u);
                    c.A0 = c.S0;
                    m.WriteU32(c.A0 + 0xcu, c.S5);
                    m.WriteU32(c.A0 + 0x10u, c.S5);
                    m.WriteU32(c.A0 + 0x14u, c.S3);
                    m.WriteU32(c.A0 + 0x18u, c.S1);
                    m.WriteU32(c.A0 + 0x24u, c.S7);
                    m.WriteU32(c.A0 + 0x28u, c.FP);
                    m.WriteU32(c.A0 + 0x48u, c.S6);
                    c.RA = 0x80084c0cu;
                    Dispatcher.Call(c, m, c.V0);
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 0xcu);
                    c.S5 = m.ReadU32(c.S0 + 0x10u);
                    c.S3 = m.ReadU32(c.S0 + 0x14u);
                    c.S1 = m.ReadU32(c.S0 + 0x18u);
                    c.S7 = m.ReadU32(c.S0 + 0x24u);
                    c.FP = m.ReadU32(c.S0 + 0x28u);
                    c.S6 = m.ReadU32(c.S0 + 0x48u);
                }
                c.V0 = m.ReadU16(c.S4);
                c.S4 += 0x2u;
                c.V0 <<= (int)(c.S1 & 0x1f);
                c.S3 |= c.V0;
            }
            // The word at offset 0 is an optional callback that runs only when nonzero. It saves
            // S4, not S5, at offset 0xc because input remains, and reloads from the returned block
            // just as the input callback does. S2 takes the block type before the call, since the
            // callback may change S6.
            c.V0 = m.ReadU32(c.S0);
            if (c.V0 == 0u)
            {
                c.S2 = c.S6;
            }
            else
            {
                c.S2 = c.S6;
                c.A0 = c.S0;
                m.WriteU32(c.A0 + 0xcu, c.S4);
                m.WriteU32(c.A0 + 0x10u, c.S5);
                m.WriteU32(c.A0 + 0x14u, c.S3);
                m.WriteU32(c.A0 + 0x18u, c.S1);
                m.WriteU32(c.A0 + 0x24u, c.S7);
                m.WriteU32(c.A0 + 0x28u, c.FP);
                m.WriteU32(c.A0 + 0x48u, c.S6);
                c.RA = 0x80084c70u;
                Dispatcher.Call(c, m, c.V0);
                c.S0 = c.V0;
                c.S4 = m.ReadU32(c.S0 + 0xcu);
                c.S5 = m.ReadU32(c.S0 + 0x10u);
                c.S3 = m.ReadU32(c.S0 + 0x14u);
                c.S1 = m.ReadU32(c.S0 + 0x18u);
                c.S7 = m.ReadU32(c.S0 + 0x24u);
                c.FP = m.ReadU32(c.S0 + 0x28u);
                c.S6 = m.ReadU32(c.S0 + 0x48u);
            }
            // Type 2: a dynamic block whose code tables are described in its own header.
            c.V0 = 0x2u;
            if (c.S2 == c.V0)
            {
                // First 5-bit header field: the number of literal/length code lengths, less 257.
                c.S6 = c.S3 & 0x1fu;
                c.S1 -= 0x5u;
                if ((int)c.S1 >= 0)
                {
                    c.S3 >>= 5;
                }
                else
                {
                    c.S3 >>= 5;
                    if (c.S4 != c.S5)
                    {
                        c.S1 += 0x10u;
                    }
                    else
                    {
                        c.S1 += 0x10u;
                        c.V0 = m.ReadU32(c.S0 + 0x4u);
                        c.A0 = c.S0;
                        m.WriteU32(c.A0 + 0xcu, c.S5);
                        m.WriteU32(c.A0 + 0x10u, c.S5);
                        m.WriteU32(c.A0 + 0x14u, c.S3);
                        m.WriteU32(c.A0 + 0x18u, c.S1);
                        m.WriteU32(c.A0 + 0x24u, c.S7);
                        m.WriteU32(c.A0 + 0x28u, c.FP);
                        m.WriteU32(c.A0 + 0x48u, c.S6);
                        c.RA = 0x80084cdcu;
                        Dispatcher.Call(c, m, c.V0);
                        c.S0 = c.V0;
                        c.S4 = m.ReadU32(c.S0 + 0xcu);
                        c.S5 = m.ReadU32(c.S0 + 0x10u);
                        c.S3 = m.ReadU32(c.S0 + 0x14u);
                        c.S1 = m.ReadU32(c.S0 + 0x18u);
                        c.S7 = m.ReadU32(c.S0 + 0x24u);
                        c.FP = m.ReadU32(c.S0 + 0x28u);
                        c.S6 = m.ReadU32(c.S0 + 0x48u);
                    }
                    c.V0 = m.ReadU16(c.S4);
                    c.S4 += 0x2u;
                    c.V0 <<= (int)(c.S1 & 0x1f);
                    c.S3 |= c.V0;
                }
                // Adds 0x101 (257), so a field of 29 gives 286. The result is kept at SP+0xa28.
                c.S6 += 0x101u;
                m.WriteU32(c.SP + 0xa28u, c.S6);
                // Second 5-bit field: the number of distance code lengths, less one.
                c.S6 = c.S3 & 0x1fu;
                c.S1 -= 0x5u;
                if ((int)c.S1 >= 0)
                {
                    c.S3 >>= 5;
                }
                else
                {
                    c.S3 >>= 5;
                    if (c.S4 != c.S5)
                    {
                        c.S1 += 0x10u;
                    }
                    else
                    {
                        c.S1 += 0x10u;
                        c.V0 = m.ReadU32(c.S0 + 0x4u);
                        c.A0 = c.S0;
                        m.WriteU32(c.A0 + 0xcu, c.S5);
                        m.WriteU32(c.A0 + 0x10u, c.S5);
                        m.WriteU32(c.A0 + 0x14u, c.S3);
                        m.WriteU32(c.A0 + 0x18u, c.S1);
                        m.WriteU32(c.A0 + 0x24u, c.S7);
                        m.WriteU32(c.A0 + 0x28u, c.FP);
                        m.WriteU32(c.A0 + 0x48u, c.S6);
                        c.RA = 0x80084d54u;
                        Dispatcher.Call(c, m, c.V0);
                        c.S0 = c.V0;
                        c.S4 = m.ReadU32(c.S0 + 0xcu);
                        c.S5 = m.ReadU32(c.S0 + 0x10u);
                        c.S3 = m.ReadU32(c.S0 + 0x14u);
                        c.S1 = m.ReadU32(c.S0 + 0x18u);
                        c.S7 = m.ReadU32(c.S0 + 0x24u);
                        c.FP = m.ReadU32(c.S0 + 0x28u);
                        c.S6 = m.ReadU32(c.S0 + 0x48u);
                    }
                    c.V0 = m.ReadU16(c.S4);
                    c.S4 += 0x2u;
                    c.V0 <<= (int)(c.S1 & 0x1f);
                    c.S3 |= c.V0;
                }
                // Adds one, so a field of 29 gives 30. The result is kept at SP+0xa24.
                c.S6 += 0x1u;
                m.WriteU32(c.SP + 0xa24u, c.S6);
                // 4-bit field: the number of code-length code lengths, less four.
                c.S6 = c.S3 & 0xfu;
                c.S1 -= 0x4u;
                if ((int)c.S1 >= 0)
                {
                    c.S3 >>= 4;
                }
                else
                {
                    c.S3 >>= 4;
                    if (c.S4 != c.S5)
                    {
                        c.S1 += 0x10u;
                    }
                    else
                    {
                        c.S1 += 0x10u;
                        c.V0 = m.ReadU32(c.S0 + 0x4u);
                        c.A0 = c.S0;
                        m.WriteU32(c.A0 + 0xcu, c.S5);
                        m.WriteU32(c.A0 + 0x10u, c.S5);
                        m.WriteU32(c.A0 + 0x14u, c.S3);
                        m.WriteU32(c.A0 + 0x18u, c.S1);
                        m.WriteU32(c.A0 + 0x24u, c.S7);
                        m.WriteU32(c.A0 + 0x28u, c.FP);
                        m.WriteU32(c.A0 + 0x48u, c.S6);
                        c.RA = 0x80084dccu;
                        Dispatcher.Call(c, m, c.V0);
                        c.S0 = c.V0;
                        c.S4 = m.ReadU32(c.S0 + 0xcu);
                        c.S5 = m.ReadU32(c.S0 + 0x10u);
                        c.S3 = m.ReadU32(c.S0 + 0x14u);
                        c.S1 = m.ReadU32(c.S0 + 0x18u);
                        c.S7 = m.ReadU32(c.S0 + 0x24u);
                        c.FP = m.ReadU32(c.S0 + 0x28u);
                        c.S6 = m.ReadU32(c.S0 + 0x48u);
                    }
                    c.V0 = m.ReadU16(c.S4);
                    c.S4 += 0x2u;
                    c.V0 <<= (int)(c.S1 & 0x1f);
                    c.S3 |= c.V0;
                }
                // S2 indexes the entries read so far. A1 is the field plus 4, so a field of 14
                // means 18 three-bit entries; the largest field, 15, gives 19.
                c.S2 = 0x0u;
                // Field 0x2c is copied into field 0x34 before a table build. The same copy
                // precedes the dynamic literal/length build and the fixed-table builds.
                c.V0 = m.ReadU32(c.S0 + 0x2cu);
                c.A1 = c.S6 + 0x4u;
                if ((int)c.A1 <= 0)
                {
                    m.WriteU32(c.S0 + 0x34u, c.V0);
                    goto CheckZeroLength;
                }
                m.WriteU32(c.S0 + 0x34u, c.V0);
                // Reads one 3-bit length per pass and places it by a fixed order rather than in
                // sequence. The byte at 0x800a70b8+S2 picks the slot, which is scaled by 4 into
                // the array at SP+0x28. The store through V1 happens on the next pass or after the
                // loop, once S2 has been compared with A1.
                while (true)
                {
                    c.S6 = c.S3 & 0x7u;
                    c.S1 -= 0x3u;
                    c.T1 = 0x800a0000u;
                    c.T1 += 0x70b8u;
                    c.V0 = c.S2 + c.T1;
                    c.S3 >>= 3;
                    c.V0 = m.ReadU8(c.V0);
                    c.T0 = m.ReadU32(c.SP + 0xa2cu);
                    c.V0 <<= 2;
                    if ((int)c.S1 >= 0)
                    {
                        c.V1 = c.T0 + c.V0;
                    }
                    else
                    {
                        c.V1 = c.T0 + c.V0;
                        if (c.S4 != c.S5)
                        {
                            c.S1 += 0x10u;
                        }
                        else
                        {
                            c.S1 += 0x10u;
                            c.V0 = m.ReadU32(c.S0 + 0x4u);
                            c.A0 = c.S0;
                            m.WriteU32(c.A0 + 0xcu, c.S5);
                            m.WriteU32(c.A0 + 0x10u, c.S5);
                            m.WriteU32(c.A0 + 0x14u, c.S3);
                            m.WriteU32(c.A0 + 0x18u, c.S1);
                            m.WriteU32(c.A0 + 0x24u, c.S7);
                            m.WriteU32(c.A0 + 0x28u, c.FP);
                            m.WriteU32(c.A0 + 0x48u, c.S6);
                            // V1 (the pending slot address) and A1 (the entry count) are spilled
                            // to frame slots around the callback and restored afterwards, because
                            // the callback can overwrite those registers.
                            m.WriteU32(c.SP + 0xa30u, c.V1);
                            m.WriteU32(c.SP + 0xa34u, c.A1);
                            c.RA = 0x80084e74u;
                            Dispatcher.Call(c, m, c.V0);
                            c.S0 = c.V0;
                            c.S4 = m.ReadU32(c.S0 + 0xcu);
                            c.S5 = m.ReadU32(c.S0 + 0x10u);
                            c.S3 = m.ReadU32(c.S0 + 0x14u);
                            c.S1 = m.ReadU32(c.S0 + 0x18u);
                            c.S7 = m.ReadU32(c.S0 + 0x24u);
                            c.FP = m.ReadU32(c.S0 + 0x28u);
                            c.S6 = m.ReadU32(c.S0 + 0x48u);
                            c.A1 = m.ReadU32(c.SP + 0xa34u);
                            c.V1 = m.ReadU32(c.SP + 0xa30u);
                        }
                        c.V0 = m.ReadU16(c.S4);
                        c.S4 += 0x2u;
                        c.V0 <<= (int)(c.S1 & 0x1f);
                        c.S3 |= c.V0;
                    }
                    // The loop ends when S2 reaches A1; the pending store for the last entry is
                    // made after the break.
                    c.S2 += 0x1u;
                    c.V0 = (int)c.S2 < (int)c.A1 ? 1u : 0u;
                    if (c.V0 == 0u)
                    {
                        break;
                    }

                    m.WriteU32(c.V1, c.S6);
                    Irq.Poll(c, m);
                }
                m.WriteU32(c.V1, c.S6);
                // Every order index from S2 up to 18 then gets length 0. The same order table
                // picks each slot, so lengths that were not read count as unused codes.
                c.V0 = (int)c.S2 < 0x13 ? 1u : 0u;
                goto TestZeroLength;
            // Reached only from the test below, which sets T1 to 0x800a0000 just before jumping.
            // Adding 0x70b8 therefore yields the order table address again.
            StoreZeroLength:
                c.T1 += 0x70b8u;
                c.V0 = c.S2 + c.T1;
                c.S2 += 0x1u;
                c.V0 = m.ReadU8(c.V0);
                c.T0 = m.ReadU32(c.SP + 0xa2cu);
                c.V0 <<= 2;
                c.V0 = c.T0 + c.V0;
                m.WriteU32(c.V0, 0u);
            CheckZeroLength:
                c.V0 = (int)c.S2 < 0x13 ? 1u : 0u;
            TestZeroLength:
                if (c.V0 != 0u)
                {
                    c.T1 = 0x800a0000u;
                    Irq.Poll(c, m);
                    goto StoreZeroLength;
                }
                // Builds the table for the 19 code-length codes from the array at SP+0x28. A2 and
                // A3 are both 19, the two table-address stack arguments are zero, and the builder
                // receives pointers to fields 0x38 and 0x40 with a last argument of 7. The loop
                // below reads a table address from 0x38 and a bit width from 0x40.
                c.T1 = 0x800a0000u;
                c.A0 = c.S0;
                c.A1 = c.SP + 0x28u;
                c.A2 = 0x13u;
                c.A3 = c.A2;
                c.V0 = c.S0 + 0x38u;
                m.WriteU32(c.SP + 0x18u, c.V0);
                c.V0 = c.S0 + 0x40u;
                m.WriteU32(c.SP + 0x1cu, c.V0);
                c.V0 = 0x7u;
                m.WriteU32(c.SP + 0x10u, 0u);
                m.WriteU32(c.SP + 0x14u, 0u);
                m.WriteU32(c.SP + 0x20u, c.V0);
                c.RA = 0x80084f24u;
                Dispatcher.Call(c, m, 0x80083e00u);
                c.V0 = m.ReadU32(c.S0);
                if (c.V0 == 0u)
                {
                    c.A0 = c.S0;
                }
                else
                {
                    c.A0 = c.S0;
                    m.WriteU32(c.A0 + 0xcu, c.S4);
                    m.WriteU32(c.A0 + 0x10u, c.S5);
                    m.WriteU32(c.A0 + 0x14u, c.S3);
                    m.WriteU32(c.A0 + 0x18u, c.S1);
                    m.WriteU32(c.A0 + 0x24u, c.S7);
                    m.WriteU32(c.A0 + 0x28u, c.FP);
                    m.WriteU32(c.A0 + 0x48u, c.S6);
                    c.RA = 0x80084f54u;
                    Dispatcher.Call(c, m, c.V0);
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 0xcu);
                    c.S5 = m.ReadU32(c.S0 + 0x10u);
                    c.S3 = m.ReadU32(c.S0 + 0x14u);
                    c.S1 = m.ReadU32(c.S0 + 0x18u);
                    c.S7 = m.ReadU32(c.S0 + 0x24u);
                    c.FP = m.ReadU32(c.S0 + 0x28u);
                    c.S6 = m.ReadU32(c.S0 + 0x48u);
                }
                // A3 holds the most recent explicit length, which repeat code 16 copies; it starts
                // at 0.
                c.A3 = 0x0u;
                c.T1 = m.ReadU32(c.SP + 0xa28u);
                c.T0 = m.ReadU32(c.SP + 0xa24u);
                c.V0 = 0x1u;
                // SP+0xa20 becomes the total number of lengths to read, literal count plus
                // distance count; with 286 and 30 it is 316.
                c.T1 += c.T0;
                m.WriteU32(c.SP + 0xa20u, c.T1);
                // Builds the mask for indexing the table as (1 << width) - 1, where the width
                // comes from field 0x40; a width of 7 gives 127.
                c.V1 = m.ReadU32(c.S0 + 0x40u);
                c.T0 = m.ReadU32(c.SP + 0xa20u);
                c.V0 <<= (int)(c.V1 & 0x1f);
                c.V0 -= 0x1u;
                m.WriteU32(c.SP + 0xa1cu, c.V0);
                // The table base from field 0x38 is kept at SP+0xa14. The loop reloads the mask
                // and base from the frame on each pass because T0 and T1 are reused inside it.
                c.T1 = m.ReadU32(c.S0 + 0x38u);
                c.S2 = c.A3;
                if ((int)c.T0 <= 0)
                {
                    m.WriteU32(c.SP + 0xa14u, c.T1);
                }
                else
                {
                    m.WriteU32(c.SP + 0xa14u, c.T1);
                    c.A1 = m.ReadU32(c.SP + 0xa2cu);
                    // Decodes one code-length symbol per pass. A1 is the write pointer into the
                    // length array and S2 is its index.
                    while (true)
                    {
                        c.T1 = m.ReadU32(c.SP + 0xa1cu);
                        c.T0 = m.ReadU32(c.SP + 0xa14u);
                        // Each table entry is 8 bytes, chosen by the low bits of S3 under the
                        // mask. The byte at offset 6 is how many bits the code takes and the
                        // 16-bit field at offset 4 is the symbol. The bits are consumed before the
                        // symbol is examined.
                        c.V0 = c.S3 & c.T1;
                        c.V0 <<= 3;
                        c.A2 = c.T0 + c.V0;
                        c.V1 = m.ReadU8(c.A2 + 0x6u);
                        c.S1 -= c.V1;
                        if ((int)c.S1 >= 0)
                        {
                            c.S3 >>= (int)(c.V1 & 0x1f);
                        }
                        else
                        {
                            c.S3 >>= (int)(c.V1 & 0x1f);
                            if (c.S4 != c.S5)
                            {
                                c.S1 += 0x10u;
                            }
                            else
                            {
                                c.S1 += 0x10u;
                                c.V0 = m.ReadU32(c.S0 + 0x4u);
                                c.A0 = c.S0;
                                m.WriteU32(c.A0 + 0xcu, c.S5);
                                m.WriteU32(c.A0 + 0x10u, c.S5);
                                m.WriteU32(c.A0 + 0x14u, c.S3);
                                m.WriteU32(c.A0 + 0x18u, c.S1);
                                m.WriteU32(c.A0 + 0x24u, c.S7);
                                m.WriteU32(c.A0 + 0x28u, c.FP);
                                m.WriteU32(c.A0 + 0x48u, c.S6);
                                m.WriteU32(c.SP + 0xa34u, c.A1);
                                // A1, A2 and A3 go to frame slots around the callback, so the
                                // write pointer, the entry address and the repeat value survive
                                // it.
                                m.WriteU32(c.SP + 0xa38u, c.A2);
                                m.WriteU32(c.SP + 0xa3cu, c.A3);
                                c.RA = 0x80085018u;
                                Dispatcher.Call(c, m, c.V0);
                                c.S0 = c.V0;
                                c.S4 = m.ReadU32(c.S0 + 0xcu);
                                c.S5 = m.ReadU32(c.S0 + 0x10u);
                                c.S3 = m.ReadU32(c.S0 + 0x14u);
                                c.S1 = m.ReadU32(c.S0 + 0x18u);
                                c.S7 = m.ReadU32(c.S0 + 0x24u);
                                c.FP = m.ReadU32(c.S0 + 0x28u);
                                c.S6 = m.ReadU32(c.S0 + 0x48u);
                                c.A3 = m.ReadU32(c.SP + 0xa3cu);
                                c.A2 = m.ReadU32(c.SP + 0xa38u);
                                c.A1 = m.ReadU32(c.SP + 0xa34u);
                            }
                            c.V0 = m.ReadU16(c.S4);
                            c.S4 += 0x2u;
                            c.V0 <<= (int)(c.S1 & 0x1f);
                            c.S3 |= c.V0;
                        }
                        c.V1 = m.ReadU16(c.A2 + 0x4u);
                        // Symbols 0 to 15 are plain lengths. Each is stored at A1, remembered in
                        // A3 as the last length, and S2 and A1 each advance by one entry.
                        c.V0 = (int)c.V1 < 0x10 ? 1u : 0u;
                        if (c.V0 == 0u)
                        {
                            c.V0 = 0x10u;
                        }
                        else
                        {
                            c.V0 = 0x10u;
                            c.A3 = c.V1;
                            m.WriteU32(c.A1, c.V1);
                            c.A1 += 0x4u;
                            c.S2 += 0x1u;
                            goto NextLength;
                        }
                        // Symbol 16 repeats the previous length A3 between three and six times,
                        // taking 2 extra bits.
                        if (c.V1 != c.V0)
                        {
                            c.S6 = c.S3 & 0x3u;
                        }
                        else
                        {
                            c.S6 = c.S3 & 0x3u;
                            c.S1 -= 0x2u;
                            if ((int)c.S1 >= 0)
                            {
                                c.S3 >>= 2;
                            }
                            else
                            {
                                c.S3 >>= 2;
                                if (c.S4 != c.S5)
                                {
                                    c.S1 += 0x10u;
                                }
                                else
                                {
                                    c.S1 += 0x10u;
                                    c.V0 = m.ReadU32(c.S0 + 0x4u);
                                    c.A0 = c.S0;
                                    m.WriteU32(c.A0 + 0xcu, c.S5);
                                    m.WriteU32(c.A0 + 0x10u, c.S5);
                                    m.WriteU32(c.A0 + 0x14u, c.S3);
                                    m.WriteU32(c.A0 + 0x18u, c.S1);
                                    m.WriteU32(c.A0 + 0x24u, c.S7);
                                    m.WriteU32(c.A0 + 0x28u, c.FP);
                                    m.WriteU32(c.A0 + 0x48u, c.S6);
                                    m.WriteU32(c.SP + 0xa34u, c.A1);
                                    m.WriteU32(c.SP + 0xa3cu, c.A3);
                                    c.RA = 0x800850c8u;
                                    Dispatcher.Call(c, m, c.V0);
                                    c.S0 = c.V0;
                                    c.S4 = m.ReadU32(c.S0 + 0xcu);
                                    c.S5 = m.ReadU32(c.S0 + 0x10u);
                                    c.S3 = m.ReadU32(c.S0 + 0x14u);
                                    c.S1 = m.ReadU32(c.S0 + 0x18u);
                                    c.S7 = m.ReadU32(c.S0 + 0x24u);
                                    c.FP = m.ReadU32(c.S0 + 0x28u);
                                    c.S6 = m.ReadU32(c.S0 + 0x48u);
                                    c.A3 = m.ReadU32(c.SP + 0xa3cu);
                                    c.A1 = m.ReadU32(c.SP + 0xa34u);
                                }
                                c.V0 = m.ReadU16(c.S4);
                                c.S4 += 0x2u;
                                c.V0 <<= (int)(c.S1 & 0x1f);
                                c.S3 |= c.V0;
                            }
                            // The count in V1 is extra+2, and the loop runs until V1 passes -1,
                            // which gives extra+3 stores; extra bits of 2 give 5 copies. Stores
                            // start at base + S2*4, and S2 and A1 both advance once per copy.
                            c.V1 = c.S6 + 0x2u;
                            c.T1 = 0xffffffffu;
                            if (c.V1 == c.T1)
                            {
                                c.V0 = c.S2 << 2;
                                goto NextLength;
                            }
                            c.V0 = c.S2 << 2;
                            c.A0 = c.T1;
                            c.T0 = m.ReadU32(c.SP + 0xa2cu);
                            c.V0 += c.T0;
                            while (true)
                            {
                                m.WriteU32(c.V0, c.A3);
                                c.V0 += 0x4u;
                                c.A1 += 0x4u;
                                c.V1 -= 0x1u;
                                if (c.V1 == c.A0)
                                {
                                    break;
                                }
                                c.S2 += 0x1u;
                                Irq.Poll(c, m);
                            }
                            c.S2 += 0x1u;
                            goto NextLength;
                        }
                        // Symbol 17 writes three to ten zero lengths using 3 extra bits. Every
                        // other symbol from 16 upward that reaches this point takes the 7-bit
                        // path, which writes 11 to 138 zeros.
                        c.V0 = 0x11u;
                        if (c.V1 != c.V0)
                        {
                            c.S6 = c.S3 & 0x7fu;
                        }
                        else
                        {
                            c.S6 = c.S3 & 0x7fu;
                            // On the symbol-17 path the 7-bit value is replaced by a 3-bit one
                            // before consuming.
                            c.S6 = c.S3 & 0x7u;
                            c.S1 -= 0x3u;
                            if ((int)c.S1 >= 0)
                            {
                                c.S3 >>= 3;
                            }
                            else
                            {
                                c.S3 >>= 3;
                                if (c.S4 != c.S5)
                                {
                                    c.S1 += 0x10u;
                                }
                                else
                                {
                                    c.S1 += 0x10u;
                                    c.V0 = m.ReadU32(c.S0 + 0x4u);
                                    c.A0 = c.S0;
                                    m.WriteU32(c.A0 + 0xcu, c.S5);
                                    m.WriteU32(c.A0 + 0x10u, c.S5);
                                    m.WriteU32(c.A0 + 0x14u, c.S3);
                                    m.WriteU32(c.A0 + 0x18u, c.S1);
                                    m.WriteU32(c.A0 + 0x24u, c.S7);
                                    m.WriteU32(c.A0 + 0x28u, c.FP);
                                    m.WriteU32(c.A0 + 0x48u, c.S6);
                                    m.WriteU32(c.SP + 0xa34u, c.A1);
                                    c.RA = 0x80085190u;
                                    Dispatcher.Call(c, m, c.V0);
                                    c.S0 = c.V0;
                                    c.S4 = m.ReadU32(c.S0 + 0xcu);
                                    c.S5 = m.ReadU32(c.S0 + 0x10u);
                                    c.S3 = m.ReadU32(c.S0 + 0x14u);
                                    c.S1 = m.ReadU32(c.S0 + 0x18u);
                                    c.S7 = m.ReadU32(c.S0 + 0x24u);
                                    c.FP = m.ReadU32(c.S0 + 0x28u);
                                    c.S6 = m.ReadU32(c.S0 + 0x48u);
                                    c.A1 = m.ReadU32(c.SP + 0xa34u);
                                }
                                c.V0 = m.ReadU16(c.S4);
                                c.S4 += 0x2u;
                                c.V0 <<= (int)(c.S1 & 0x1f);
                                c.S3 |= c.V0;
                            }
                            // The count is extra+2 again, so extra 0 gives 3 zeros and extra 7
                            // gives 10.
                            c.V1 = c.S6 + 0x2u;
                            c.T1 = 0xffffffffu;
                            if (c.V1 == c.T1)
                            {
                                c.V0 = c.S2 << 2;
                                goto ClearRepeatValue;
                            }
                            c.V0 = c.S2 << 2;
                            c.A0 = c.T1;
                            c.T0 = m.ReadU32(c.SP + 0xa2cu);
                            c.V0 += c.T0;
                            while (true)
                            {
                                m.WriteU32(c.V0, 0u);
                                c.V0 += 0x4u;
                                c.A1 += 0x4u;
                                c.V1 -= 0x1u;
                                if (c.V1 == c.A0)
                                {
                                    break;
                                }
                                c.S2 += 0x1u;
                                Irq.Poll(c, m);
                            }
                            c.S2 += 0x1u;
                            // After a run of zeros the remembered length becomes 0, so a following
                            // code 16 repeats zeros.
                            c.A3 = 0x0u;
                            goto NextLength;
                        }
                        // Symbol-18 path: consumes 7 extra bits.
                        c.S1 -= 0x7u;
                        if ((int)c.S1 >= 0)
                        {
                            c.S3 >>= 7;
                        }
                        else
                        {
                            c.S3 >>= 7;
                            if (c.S4 != c.S5)
                            {
                                c.S1 += 0x10u;
                            }
                            else
                            {
                                c.S1 += 0x10u;
                                c.V0 = m.ReadU32(c.S0 + 0x4u);
                                c.A0 = c.S0;
                                m.WriteU32(c.A0 + 0xcu, c.S5);
                                m.WriteU32(c.A0 + 0x10u, c.S5);
                                m.WriteU32(c.A0 + 0x14u, c.S3);
                                m.WriteU32(c.A0 + 0x18u, c.S1);
                                m.WriteU32(c.A0 + 0x24u, c.S7);
                                m.WriteU32(c.A0 + 0x28u, c.FP);
                                m.WriteU32(c.A0 + 0x48u, c.S6);
                                m.WriteU32(c.SP + 0xa34u, c.A1);
                                c.RA = 0x80085244u;
                                Dispatcher.Call(c, m, c.V0);
                                c.S0 = c.V0;
                                c.S4 = m.ReadU32(c.S0 + 0xcu);
                                c.S5 = m.ReadU32(c.S0 + 0x10u);
                                c.S3 = m.ReadU32(c.S0 + 0x14u);
                                c.S1 = m.ReadU32(c.S0 + 0x18u);
                                c.S7 = m.ReadU32(c.S0 + 0x24u);
                                c.FP = m.ReadU32(c.S0 + 0x28u);
                                c.S6 = m.ReadU32(c.S0 + 0x48u);
                                c.A1 = m.ReadU32(c.SP + 0xa34u);
                            }
                            c.V0 = m.ReadU16(c.S4);
                            c.S4 += 0x2u;
                            c.V0 <<= (int)(c.S1 & 0x1f);
                            c.S3 |= c.V0;
                        }
                        // V1 is extra+10, which gives extra+11 zeros: an extra value of 0 gives 11
                        // and 127 gives 138.
                        c.V1 = c.S6 + 0xau;
                        c.T1 = 0xffffffffu;
                        if (c.V1 == c.T1)
                        {
                            c.V0 = c.S2 << 2;
                        }
                        else
                        {
                            c.V0 = c.S2 << 2;
                            c.A0 = c.T1;
                            c.T0 = m.ReadU32(c.SP + 0xa2cu);
                            c.V0 += c.T0;
                            while (true)
                            {
                                m.WriteU32(c.V0, 0u);
                                c.V0 += 0x4u;
                                c.A1 += 0x4u;
                                c.V1 -= 0x1u;
                                if (c.V1 == c.A0)
                                {
                                    break;
                                }
                                c.S2 += 0x1u;
                                Irq.Poll(c, m);
                            }
                            c.S2 += 0x1u;
                        }
                    // Shared end of the zero runs, where the remembered length is cleared.
                    ClearRepeatValue:
                        c.A3 = 0x0u;
                    // The loop continues while S2 is below the total at SP+0xa20. A run that
                    // carries S2 past the total also ends it.
                    NextLength:
                        c.T1 = m.ReadU32(c.SP + 0xa20u);
                        c.V0 = (int)c.S2 < (int)c.T1 ? 1u : 0u;
                        if (c.V0 == 0u)
                        {
                            break;
                        }

                        Irq.Poll(c, m);
                    }
                }
                // Runs the offset-0 callback again, if set, once all lengths have been read.
                c.V0 = m.ReadU32(c.S0);
                if (c.V0 == 0u)
                {
                    c.A0 = c.S0;
                }
                else
                {
                    c.A0 = c.S0;
                    m.WriteU32(c.A0 + 0xcu, c.S4);
                    m.WriteU32(c.A0 + 0x10u, c.S5);
                    m.WriteU32(c.A0 + 0x14u, c.S3);
                    m.WriteU32(c.A0 + 0x18u, c.S1);
                    m.WriteU32(c.A0 + 0x24u, c.S7);
                    m.WriteU32(c.A0 + 0x28u, c.FP);
                    m.WriteU32(c.A0 + 0x48u, c.S6);
                    c.RA = 0x800852f8u;
                    Dispatcher.Call(c, m, c.V0);
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 0xcu);
                    c.S5 = m.ReadU32(c.S0 + 0x10u);
                    c.S3 = m.ReadU32(c.S0 + 0x14u);
                    c.S1 = m.ReadU32(c.S0 + 0x18u);
                    c.S7 = m.ReadU32(c.S0 + 0x24u);
                    c.FP = m.ReadU32(c.S0 + 0x28u);
                    c.S6 = m.ReadU32(c.S0 + 0x48u);
                }
                // Builds the literal/length table from the first HLIT lengths at SP+0x28, with 257
                // in A3. The tables at 0x800a6fc0 and 0x800a7000 go on the stack, results go to
                // fields 0x38 and 0x40, and the last argument is 9.
                c.A0 = c.S0;
                c.A1 = c.SP + 0x28u;
                c.A2 = m.ReadU32(c.SP + 0xa28u);
                c.V0 = m.ReadU32(c.S0 + 0x2cu);
                c.A3 = 0x101u;
                m.WriteU32(c.S0 + 0x34u, c.V0);
                c.V0 = 0x800a0000u;
                c.V0 += 0x6fc0u;
                m.WriteU32(c.SP + 0x10u, c.V0);
                c.V0 = 0x800a0000u;
                c.V0 += 0x7000u;
                m.WriteU32(c.SP + 0x14u, c.V0);
                c.V0 = c.S0 + 0x38u;
                m.WriteU32(c.SP + 0x18u, c.V0);
                c.V0 = c.S0 + 0x40u;
                m.WriteU32(c.SP + 0x1cu, c.V0);
                c.V0 = 0x9u;
                m.WriteU32(c.SP + 0x20u, c.V0);
                c.RA = 0x80085364u;
                Dispatcher.Call(c, m, 0x80083e00u);
                c.V0 = m.ReadU32(c.S0);
                if (c.V0 == 0u)
                {
                    c.A0 = c.S0;
                }
                else
                {
                    c.A0 = c.S0;
                    m.WriteU32(c.A0 + 0xcu, c.S4);
                    m.WriteU32(c.A0 + 0x10u, c.S5);
                    m.WriteU32(c.A0 + 0x14u, c.S3);
                    m.WriteU32(c.A0 + 0x18u, c.S1);
                    m.WriteU32(c.A0 + 0x24u, c.S7);
                    m.WriteU32(c.A0 + 0x28u, c.FP);
                    m.WriteU32(c.A0 + 0x48u, c.S6);
                    c.RA = 0x80085394u;
                    Dispatcher.Call(c, m, c.V0);
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 0xcu);
                    c.S5 = m.ReadU32(c.S0 + 0x10u);
                    c.S3 = m.ReadU32(c.S0 + 0x14u);
                    c.S1 = m.ReadU32(c.S0 + 0x18u);
                    c.S7 = m.ReadU32(c.S0 + 0x24u);
                    c.FP = m.ReadU32(c.S0 + 0x28u);
                    c.S6 = m.ReadU32(c.S0 + 0x48u);
                }
                // Prepares the distance-table build, whose call is shared with the fixed path
                // after the branch. It passes HDIST lengths, A3 of 0, the tables at 0x800a7040 and
                // 0x800a707c, fields 0x3c and 0x44, and a last argument of 6.
                c.A0 = c.S0;
                c.A3 = 0x0u;
                c.V0 = 0x800a0000u;
                c.V0 += 0x7040u;
                m.WriteU32(c.SP + 0x10u, c.V0);
                c.V0 = 0x800a0000u;
                c.T0 = m.ReadU32(c.SP + 0xa28u);
                c.T1 = m.ReadU32(c.SP + 0xa2cu);
                c.A2 = m.ReadU32(c.SP + 0xa24u);
                c.V0 = c.V0 + 0x707cu;
                m.WriteU32(c.SP + 0x14u, c.V0);
                c.V0 = c.S0 + 0x3cu;
                m.WriteU32(c.SP + 0x18u, c.V0);
                c.V0 = c.S0 + 0x44u;
                m.WriteU32(c.SP + 0x1cu, c.V0);
                c.V0 = 0x6u;
                m.WriteU32(c.SP + 0x20u, c.V0);
                // Distance lengths follow the literal/length ones in the same array, so A1 is base
                // + HLIT*4; with 286 that is 1144 bytes in.
                c.A1 = c.T0 << 2;
                c.A1 = c.T1 + c.A1;
            }
            else
            {
                // Type 0 is copied as stored data here, type 1 gets fixed tables, and type 3 goes
                // to NextBlock.
                if (c.S2 != 0u)
                {
                    c.V0 = 0x1u;
                }
                else
                {
                    c.V0 = 0x1u;
                    // Discards S1 & 7 bits so that the held count, S1+16, becomes a multiple of 8,
                    // aligning the buffer to a byte boundary. With S1 = 13, 5 bits go and 24 bits
                    // remain.
                    c.V0 = c.S1 & 0x7u;
                    c.S1 -= c.V0;
                    if ((int)c.S1 >= 0)
                    {
                        c.S3 >>= (int)(c.V0 & 0x1f);
                    }
                    else
                    {
                        c.S3 >>= (int)(c.V0 & 0x1fu);
                        if (c.S4 != c.S5)
                        {
                            c.S1 += 0x10u;
                        }
                        else
                        {
                            c.S1 += 0x10u;
                            c.V0 = m.ReadU32(c.S0 + 0x4u);
                            c.A0 = c.S0;
                            m.WriteU32(c.A0 + 0xcu, c.S5);
                            m.WriteU32(c.A0 + 0x10u, c.S5);
                            m.WriteU32(c.A0 + 0x14u, c.S3);
                            m.WriteU32(c.A0 + 0x18u, c.S1);
                            m.WriteU32(c.A0 + 0x24u, c.S7);
                            m.WriteU32(c.A0 + 0x28u, c.FP);
                            m.WriteU32(c.A0 + 0x48u, c.S6);
                            c.RA = 0x8008544cu;
                            Dispatcher.Call(c, m, c.V0);
                            c.S0 = c.V0;
                            c.S4 = m.ReadU32(c.S0 + 0xcu);
                            c.S5 = m.ReadU32(c.S0 + 0x10u);
                            c.S3 = m.ReadU32(c.S0 + 0x14u);
                            c.S1 = m.ReadU32(c.S0 + 0x18u);
                            c.S7 = m.ReadU32(c.S0 + 0x24u);
                            c.FP = m.ReadU32(c.S0 + 0x28u);
                        }
                        c.V0 = m.ReadU16(c.S4);
                        c.S4 += 0x2u;
                        c.V0 <<= (int)(c.S1 & 0x1f);
                        c.S3 |= c.V0;
                    }
                    // The first 16-bit field is the byte count of the stored block; it is saved at
                    // SP+0xa20.
                    c.S6 = c.S3 & 0xffffu;
                    c.S1 -= 0x10u;
                    if ((int)c.S1 >= 0)
                    {
                        c.S3 >>= 16;
                    }
                    else
                    {
                        c.S3 >>= 16;
                        if (c.S4 != c.S5)
                        {
                            c.S1 += 0x10u;
                        }
                        else
                        {
                            c.S1 += 0x10u;
                            c.V0 = m.ReadU32(c.S0 + 0x4u);
                            c.A0 = c.S0;
                            m.WriteU32(c.A0 + 0xcu, c.S5);
                            m.WriteU32(c.A0 + 0x10u, c.S5);
                            m.WriteU32(c.A0 + 0x14u, c.S3);
                            m.WriteU32(c.A0 + 0x18u, c.S1);
                            m.WriteU32(c.A0 + 0x24u, c.S7);
                            m.WriteU32(c.A0 + 0x28u, c.FP);
                            m.WriteU32(c.A0 + 0x48u, c.S6);
                            c.RA = 0x800854b8u;
                            Dispatcher.Call(c, m, c.V0);
                            c.S0 = c.V0;
                            c.S4 = m.ReadU32(c.S0 + 0xcu);
                            c.S5 = m.ReadU32(c.S0 + 0x10u);
                            c.S3 = m.ReadU32(c.S0 + 0x14u);
                            c.S1 = m.ReadU32(c.S0 + 0x18u);
                            c.S7 = m.ReadU32(c.S0 + 0x24u);
                            c.FP = m.ReadU32(c.S0 + 0x28u);
                            c.S6 = m.ReadU32(c.S0 + 0x48u);
                        }
                        c.V0 = m.ReadU16(c.S4);
                        c.S4 += 0x2u;
                        c.V0 <<= (int)(c.S1 & 0x1f);
                        c.S3 |= c.V0;
                    }
                    m.WriteU32(c.SP + 0xa20u, c.S6);
                    // Consumes the following 16-bit field in the same way, leaving the buffer at
                    // the first data byte.
                    c.S6 = c.S3 & 0xffffu;
                    c.S1 -= 0x10u;
                    if ((int)c.S1 >= 0)
                    {
                        c.S3 >>= 16;
                    }
                    else
                    {
                        c.S3 >>= 16;
                        if (c.S4 != c.S5)
                        {
                            c.S1 += 0x10u;
                        }
                        else
                        {
                            c.S1 += 0x10u;
                            c.V0 = m.ReadU32(c.S0 + 0x4u);
                            c.A0 = c.S0;
                            m.WriteU32(c.A0 + 0xcu, c.S5);
                            m.WriteU32(c.A0 + 0x10u, c.S5);
                            m.WriteU32(c.A0 + 0x14u, c.S3);
                            m.WriteU32(c.A0 + 0x18u, c.S1);
                            m.WriteU32(c.A0 + 0x24u, c.S7);
                            m.WriteU32(c.A0 + 0x28u, c.FP);
                            m.WriteU32(c.A0 + 0x48u, c.S6);
                            c.RA = 0x8008552cu;
                            Dispatcher.Call(c, m, c.V0);
                            c.S0 = c.V0;
                            c.S4 = m.ReadU32(c.S0 + 0xcu);
                            c.S5 = m.ReadU32(c.S0 + 0x10u);
                            c.S3 = m.ReadU32(c.S0 + 0x14u);
                            c.S1 = m.ReadU32(c.S0 + 0x18u);
                            c.S7 = m.ReadU32(c.S0 + 0x24u);
                            c.FP = m.ReadU32(c.S0 + 0x28u);
                            c.S6 = m.ReadU32(c.S0 + 0x48u);
                        }
                        c.V0 = m.ReadU16(c.S4);
                        c.S4 += 0x2u;
                        c.V0 <<= (int)(c.S1 & 0x1f);
                        c.S3 |= c.V0;
                    }
                    // The count is decremented before the test, so a length of 0 becomes
                    // 0xffffffff and no bytes are copied. A length of 5 starts the counter at 4
                    // and copies five bytes before it wraps.
                    c.T0 = m.ReadU32(c.SP + 0xa20u);
                    c.T1 = 0xffffffffu;
                    c.T0 -= 0x1u;
                    if (c.T0 == c.T1)
                    {
                        m.WriteU32(c.SP + 0xa20u, c.T0);
                        goto NextBlock;
                    }
                    m.WriteU32(c.SP + 0xa20u, c.T0);
                    c.S2 = c.T1;
                    // Copies one byte per pass from the bit buffer to the output at S7. S2 holds
                    // 0xffffffff as the counter's end marker.
                    while (true)
                    {
                        // S7 equal to FP means the output window is full. The function at offset
                        // 0x1c is called with the state saved (FP goes into both window fields
                        // because S7 equals it), and a new S7 and FP are reloaded from the block
                        // it returns.
                        if (c.S7 != c.FP)
                        {
                            c.A0 = c.S0;
                        }
                        else
                        {
                            c.A0 = c.S0;
                            c.V0 = m.ReadU32(c.S0 + 0x1cu);
                            m.WriteU32(c.A0 + 0xcu, c.S4);
                            m.WriteU32(c.A0 + 0x10u, c.S5);
                            m.WriteU32(c.A0 + 0x14u, c.S3);
                            m.WriteU32(c.A0 + 0x18u, c.S1);
                            m.WriteU32(c.A0 + 0x24u, c.FP);
                            m.WriteU32(c.A0 + 0x28u, c.FP);
                            m.WriteU32(c.A0 + 0x48u, c.S6);
                            c.RA = 0x800855a0u;
                            Dispatcher.Call(c, m, c.V0);
                            c.S0 = c.V0;
                            c.S4 = m.ReadU32(c.S0 + 0xcu);
                            c.S5 = m.ReadU32(c.S0 + 0x10u);
                            c.S3 = m.ReadU32(c.S0 + 0x14u);
                            c.S1 = m.ReadU32(c.S0 + 0x18u);
                            c.S7 = m.ReadU32(c.S0 + 0x24u);
                            c.FP = m.ReadU32(c.S0 + 0x28u);
                        }
                        // Takes the low byte of S3 as the data byte, then consumes 8 bits.
                        c.S6 = c.S3 & 0xffu;
                        c.S1 -= 0x8u;
                        if ((int)c.S1 >= 0)
                        {
                            c.S3 >>= 8;
                        }
                        else
                        {
                            c.S3 >>= 8;
                            if (c.S4 != c.S5)
                            {
                                c.S1 += 0x10u;
                            }
                            else
                            {
                                c.S1 += 0x10u;
                                c.V0 = m.ReadU32(c.S0 + 0x4u);
                                c.A0 = c.S0;
                                m.WriteU32(c.A0 + 0xcu, c.S5);
                                m.WriteU32(c.A0 + 0x10u, c.S5);
                                m.WriteU32(c.A0 + 0x14u, c.S3);
                                m.WriteU32(c.A0 + 0x18u, c.S1);
                                m.WriteU32(c.A0 + 0x24u, c.S7);
                                m.WriteU32(c.A0 + 0x28u, c.FP);
                                m.WriteU32(c.A0 + 0x48u, c.S6);
                                c.RA = 0x800855fcu;
                                Dispatcher.Call(c, m, c.V0);
                                c.S0 = c.V0;
                                c.S4 = m.ReadU32(c.S0 + 0xcu);
                                c.S5 = m.ReadU32(c.S0 + 0x10u);
                                c.S3 = m.ReadU32(c.S0 + 0x14u);
                                c.S1 = m.ReadU32(c.S0 + 0x18u);
                                c.S7 = m.ReadU32(c.S0 + 0x24u);
                                c.FP = m.ReadU32(c.S0 + 0x28u);
                                c.S6 = m.ReadU32(c.S0 + 0x48u);
                            }
                            c.V0 = m.ReadU16(c.S4);
                            c.S4 += 0x2u;
                            c.V0 <<= (int)(c.S1 & 0x1f);
                            c.S3 |= c.V0;
                        }
                        // Writes the byte and advances the output pointer. The remaining count
                        // lives at SP+0xa20 and is reloaded on each pass.
                        m.WriteU8(c.S7, (byte)c.S6);
                        c.T0 = m.ReadU32(c.SP + 0xa20u);
                        c.S7 += 0x1u;
                        c.T0 -= 0x1u;
                        if (c.T0 == c.S2)
                        {
                            break;
                        }

                        m.WriteU32(c.SP + 0xa20u, c.T0);
                        Irq.Poll(c, m);
                    }
                    m.WriteU32(c.SP + 0xa20u, c.T0);
                    goto NextBlock;
                }
                // Type 1 goes on to the fixed tables. Type 3 reaches NextBlock with A0 = 8 and
                // nothing more read.
                if (c.S2 != c.V0)
                {
                    c.A0 = 0x8u;
                    goto NextBlock;
                }

                // Fixed block: fills literal/length lengths at SP+0x518 and distance lengths at
                // SP+0x998, each entry 4 bytes wide.
                c.A0 = 0x8u;
                c.S2 = 0x8fu;
                c.V0 = m.ReadU32(c.S0 + 0x2cu);
                c.V1 = c.SP + 0x754u;
                m.WriteU32(c.S0 + 0x34u, c.V0);
                // Writes 8 downward from SP+0x754 while S2 counts 143 down to 0. That fills 144
                // slots ending at SP+0x518, so symbols 0 to 143 get length 8.
                while (true)
                {
                    m.WriteU32(c.V1, c.A0);
                    c.S2 -= 0x1u;
                    if ((int)c.S2 < 0)
                    {
                        break;
                    }

                    c.V1 -= 0x4u;
                    Irq.Poll(c, m);
                }
                c.V1 -= 0x4u;
                c.S2 = 0x90u;
                c.A0 = 0x9u;
                c.V1 = c.SP + 0x758u;
                // Symbols 144 to 255 get length 9, written upward from SP+0x758; the loop stops
                // when S2 reaches 256.
                while (true)
                {
                    m.WriteU32(c.V1, c.A0);
                    c.S2 += 0x1u;
                    c.V0 = (int)c.S2 < 0x100 ? 1u : 0u;
                    if (c.V0 == 0u)
                    {
                        break;
                    }

                    c.V1 += 0x4u;
                    Irq.Poll(c, m);
                }
                c.V1 += 0x4u;
                // Symbols 256 to 279 get length 7 and 280 to 287 get length 8, each at SP+0x518 +
                // symbol*4. Each guard skips its loop if S2 has already reached the end.
                c.V0 = (int)c.S2 < 0x118 ? 1u : 0u;
                if (c.V0 == 0u)
                {
                    c.V0 = c.S2 << 2;
                }
                else
                {
                    c.V0 = c.S2 << 2;
                    c.A0 = 0x7u;
                    c.V1 = c.SP + 0x518u;
                    c.V1 = c.V0 + c.V1;
                    while (true)
                    {
                        m.WriteU32(c.V1, c.A0);
                        c.S2 += 0x1u;
                        c.V0 = (int)c.S2 < 0x118 ? 1u : 0u;
                        if (c.V0 == 0u)
                        {
                            break;
                        }

                        c.V1 += 0x4u;
                        Irq.Poll(c, m);
                    }
                    c.V1 += 0x4u;
                }
                c.V0 = (int)c.S2 < 0x120 ? 1u : 0u;
                if (c.V0 == 0u)
                {
                    c.V1 = c.SP + 0x518u;
                }
                else
                {
                    c.V1 = c.SP + 0x518u;
                    c.A0 = 0x8u;
                    c.V0 = c.S2 << 2;
                    c.V1 = c.V0 + c.V1;
                    while (true)
                    {
                        m.WriteU32(c.V1, c.A0);
                        c.S2 += 0x1u;
                        c.V0 = (int)c.S2 < 0x120 ? 1u : 0u;
                        if (c.V0 == 0u)
                        {
                            break;
                        }

                        c.V1 += 0x4u;
                        Irq.Poll(c, m);
                    }
                    c.V1 += 0x4u;
                }
                // All 30 distance lengths are 5, written downward from SP+0xa0c while S2 counts 29
                // to 0, ending at SP+0x998.
                c.V1 = 0x5u;
                c.S2 = 0x1du;
                c.V0 = c.SP + 0xa0cu;
                while (true)
                {
                    m.WriteU32(c.V0, c.V1);
                    c.S2 -= 0x1u;
                    if ((int)c.S2 < 0)
                    {
                        break;
                    }

                    c.V0 -= 0x4u;
                    Irq.Poll(c, m);
                }
                c.V0 -= 0x4u;
                // Builds the fixed literal/length table from 288 lengths, using the same table
                // constants as the dynamic path but a last argument of 7.
                c.A0 = c.S0;
                c.A1 = c.SP + 0x518u;
                c.A2 = 0x120u;
                c.A3 = 0x101u;
                c.V0 = 0x800a0000u;
                c.V0 += 0x6fc0u;
                m.WriteU32(c.SP + 0x10u, c.V0);
                c.V0 = 0x800a0000u;
                c.V0 += 0x7000u;
                m.WriteU32(c.SP + 0x14u, c.V0);
                c.V0 = c.S0 + 0x38u;
                m.WriteU32(c.SP + 0x18u, c.V0);
                c.V0 = c.S0 + 0x40u;
                m.WriteU32(c.SP + 0x1cu, c.V0);
                c.V0 = 0x7u;
                m.WriteU32(c.SP + 0x20u, c.V0);
                c.RA = 0x8008574cu;
                Dispatcher.Call(c, m, 0x80083e00u);
                // Prepares the fixed distance build: 30 lengths at SP+0x998 and a last argument of
                // 5. The call itself is the shared one after the branch.
                c.A0 = c.S0;
                c.A1 = c.SP + 0x998u;
                c.A2 = 0x1eu;
                c.A3 = 0x0u;
                c.V0 = 0x800a0000u;
                c.V0 += 0x7040u;
                m.WriteU32(c.SP + 0x10u, c.V0);
                c.V0 = 0x800a0000u;
                c.V0 += 0x707cu;
                m.WriteU32(c.SP + 0x14u, c.V0);
                c.V0 = c.S0 + 0x3cu;
                m.WriteU32(c.SP + 0x18u, c.V0);
                c.V0 = c.S0 + 0x44u;
                m.WriteU32(c.SP + 0x1cu, c.V0);
                c.V0 = 0x5u;
                m.WriteU32(c.SP + 0x20u, c.V0);
            }
            // Builds the distance table from the arguments prepared by whichever path ran.
            c.RA = 0x80085794u;
            Dispatcher.Call(c, m, 0x80083e00u);
            // Runs the offset-0 callback once more, if set, after the tables are ready.
            c.V0 = m.ReadU32(c.S0);
            if (c.V0 == 0u)
            {
                c.A0 = c.S0;
            }
            else
            {
                c.A0 = c.S0;
                m.WriteU32(c.A0 + 0xcu, c.S4);
                m.WriteU32(c.A0 + 0x10u, c.S5);
                m.WriteU32(c.A0 + 0x14u, c.S3);
                m.WriteU32(c.A0 + 0x18u, c.S1);
                m.WriteU32(c.A0 + 0x24u, c.S7);
                m.WriteU32(c.A0 + 0x28u, c.FP);
                m.WriteU32(c.A0 + 0x48u, c.S6);
                c.RA = 0x800857c4u;
                Dispatcher.Call(c, m, c.V0);
                c.S0 = c.V0;
                c.S4 = m.ReadU32(c.S0 + 0xcu);
                c.S5 = m.ReadU32(c.S0 + 0x10u);
                c.S3 = m.ReadU32(c.S0 + 0x14u);
                c.S1 = m.ReadU32(c.S0 + 0x18u);
                c.S7 = m.ReadU32(c.S0 + 0x24u);
                c.FP = m.ReadU32(c.S0 + 0x28u);
            }
            // Stores the bit reader and output registers into the block and hands the block body
            // to 0x80084364 with A0 = S0. The registers are reloaded from the same block
            // afterwards, so that routine must leave its updates there. Unlike the callbacks, its
            // result is not taken as a new state pointer.
            c.A0 = c.S0;
            m.WriteU32(c.S0 + 0x24u, c.S7);
            m.WriteU32(c.S0 + 0x28u, c.FP);
            m.WriteU32(c.S0 + 0xcu, c.S4);
            m.WriteU32(c.S0 + 0x10u, c.S5);
            m.WriteU32(c.S0 + 0x14u, c.S3);
            m.WriteU32(c.S0 + 0x18u, c.S1);
            c.RA = 0x80085800u;
            Dispatcher.Call(c, m, 0x80084364u);
            c.S7 = m.ReadU32(c.S0 + 0x24u);
            c.FP = m.ReadU32(c.S0 + 0x28u);
            c.S4 = m.ReadU32(c.S0 + 0xcu);
            c.S5 = m.ReadU32(c.S0 + 0x10u);
            c.S3 = m.ReadU32(c.S0 + 0x14u);
            c.S1 = m.ReadU32(c.S0 + 0x18u);
        // Every block ends here. A nonzero final bit at SP+0xa18 ends decoding; otherwise the next
        // block's final bit is peeked and the loop repeats.
        NextBlock:
            c.T1 = m.ReadU32(c.SP + 0xa18u);
            if (c.T1 != 0u)
            {
                break;
            }
            c.S6 = c.S3 & 0x1u;
            Irq.Poll(c, m);
        }
        // Restores RA, FP and S0 to S7 from the frame top and releases the 0xa68-byte frame.
        c.S6 = c.S3 & 0x1u;
        c.RA = m.ReadU32(c.SP + 0xa64u);
        c.FP = m.ReadU32(c.SP + 0xa60u);
        c.S7 = m.ReadU32(c.SP + 0xa5cu);
        c.S6 = m.ReadU32(c.SP + 0xa58u);
        c.S5 = m.ReadU32(c.SP + 0xa54u);
        c.S4 = m.ReadU32(c.SP + 0xa50u);
        c.S3 = m.ReadU32(c.SP + 0xa4cu);
        c.S2 = m.ReadU32(c.SP + 0xa48u);
        c.S1 = m.ReadU32(c.SP + 0xa44u);
        c.S0 = m.ReadU32(c.SP + 0xa40u);
        c.SP += 0xa68u;
    }
}
