/*
 * Decodes compressed blocks laid out as in DEFLATE. Each pass of the outer loop takes a
 * final-block bit and a two-bit type, then handles the block by type: a stored block is copied
 * byte by byte, a fixed-code block gets a fixed table of code lengths, and a dynamic block has its
 * code lengths read from the stream. The bit reader lives in registers and is spilled to a record
 * at S0 around every callback, because each callback's return value becomes the new record
 * pointer. Tables are built by the routine at 0x80083E00, and DecodeBlockCodes builds the last
 * table and hands the block to 0x80084364. The caller must already have set up the 2664-byte frame
 * that the epilogue unwinds.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Runs with registers already live. S0 points at the decoder record, S3 and S1 are the bit
    /// buffer and its count, S4 and S5 are the input position and end, and S7 and FP are the output
    /// position and end. Every bit read keeps S3 holding S1 + 16 valid bits with S1 in 0..15, so
    /// any field of up to 16 bits can be masked off before a refill is needed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80084B50(CpuContext c, IMemory m)
    {
        // SP+40 is the base of the word array of code lengths. Its address is kept at SP+2604 so
        // that later loops can reload it after the register has been reused.
        c.T0 = c.SP + 40u;
        m.WriteU32(c.SP + 2604u, c.T0);
        // The low bit is the final-block flag. It is read before the bit is consumed, and the end
        // of each pass repeats the same peek for the next block.
        c.S6 = c.S3 & 1u;
        while (true)
        {
            // Consume one bit: lower the count and shift the buffer. A negative count means fewer
            // than 16 spare bits remain, so a refill follows.
            c.S1 = c.S1 - 1u;
            c.S3 = c.S3 >> 1;
            if ((int)c.S1 < 0)
            {
                // Refill. The count rises by 16 and a halfword from S4 is ORed in at bit position
                // S1, restoring S1 + 16 valid bits. Example: with S1 = 0, consuming 1 gives -1 and
                // then 15; the halfword lands at bit 15, just above the 15 bits still valid, for
                // 31 in all.
                c.S1 = c.S1 + 16u;
                // Input exhausted. The register state goes into the record and the callback at
                // record offset 4 is called; its returned pointer becomes S0 and every reader
                // field is reloaded from it, so the callback can supply a new input range at
                // offsets 12 and 16.
                if (c.S4 == c.S5)
                {
                    c.V0 = m.ReadU32(c.S0 + 4u);
                    c.A0 = c.S0;
                    // Offset 12 receives S5 rather than S4; the two are equal on this path.
                    m.WriteU32(c.A0 + 12u, c.S5);
                    m.WriteU32(c.A0 + 16u, c.S5);
                    m.WriteU32(c.A0 + 20u, c.S3);
                    m.WriteU32(c.A0 + 24u, c.S1);
                    m.WriteU32(c.A0 + 36u, c.S7);
                    m.WriteU32(c.A0 + 40u, c.FP);
                    // S6, which holds the final flag here, is saved at offset 72 and restored from
                    // it, so the flag survives the callback.
                    m.WriteU32(c.A0 + 72u, c.S6);
                    // RA holds the return address seen by the called code.
                    c.RA = 0x80084B98u;
                    Dispatcher.Call(c, m, c.V0);
                    // The callback's result replaces the record pointer before any field is read
                    // back.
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
                // The shift by the new count places the halfword directly above the bits still
                // unread.
                c.V0 = c.V0 << ((int)c.S1 & 31);
                c.S3 = c.S3 | c.V0;
            }
            // The final flag is parked at SP+2584 because S6 is reused as scratch for every field
            // below. The loop's exit test reads it back.
            m.WriteU32(c.SP + 2584u, c.S6);
            // Two-bit block type: 0 is stored, 1 is fixed codes, 2 is dynamic codes. Type 3
            // reaches none of these paths.
            c.S6 = c.S3 & 3u;
            c.S1 = c.S1 - 2u;
            c.S3 = c.S3 >> 2;
            if ((int)c.S1 < 0)
            {
                // Same refill as above, now after the two type bits.
                c.S1 = c.S1 + 16u;
                if (c.S4 == c.S5)
                {
                    c.V0 = m.ReadU32(c.S0 + 4u);
                    c.A0 = c.S0;
                    m.WriteU32(c.A0 + 12u, c.S5);
                    m.WriteU32(c.A0 + 16u, c.S5);
                    m.WriteU32(c.A0 + 20u, c.S3);
                    m.WriteU32(c.A0 + 24u, c.S1);
                    m.WriteU32(c.A0 + 36u, c.S7);
                    m.WriteU32(c.A0 + 40u, c.FP);
                    m.WriteU32(c.A0 + 72u, c.S6);
                    c.RA = 0x80084C0Cu;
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
                c.V0 = (uint)m.ReadU16(c.S4);
                c.S4 = c.S4 + 2u;
                c.V0 = c.V0 << ((int)c.S1 & 31);
                c.S3 = c.S3 | c.V0;
            }
            // The word at record offset 0 is an optional hook, called with the full state saved
            // only when non-zero. It runs after the header and after each table build on the
            // dynamic path. Unlike the refill path, offset 12 gets the live position S4.
            c.V0 = m.ReadU32(c.S0);
            // S2 keeps the type across the hook, whose reload replaces S6 with the record's offset
            // 72.
            c.S2 = c.S6;
            if (c.V0 != 0u)
            {
                c.A0 = c.S0;
                m.WriteU32(c.A0 + 12u, c.S4);
                m.WriteU32(c.A0 + 16u, c.S5);
                m.WriteU32(c.A0 + 20u, c.S3);
                m.WriteU32(c.A0 + 24u, c.S1);
                m.WriteU32(c.A0 + 36u, c.S7);
                m.WriteU32(c.A0 + 40u, c.FP);
                m.WriteU32(c.A0 + 72u, c.S6);
                // Same save, call and reload pattern as the input callback, with the hook address
                // as the target.
                c.RA = 0x80084C70u;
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
            c.V0 = 2u;
            if (c.S2 == c.V0)
            {
                // Five bits plus 257 give the number of literal/length code lengths, 257..288,
                // kept at SP+2600.
                c.S6 = c.S3 & 31u;
                c.S1 = c.S1 - 5u;
                c.S3 = c.S3 >> 5;
                if ((int)c.S1 < 0)
                {
                    c.S1 = c.S1 + 16u;
                    if (c.S4 == c.S5)
                    {
                        c.V0 = m.ReadU32(c.S0 + 4u);
                        c.A0 = c.S0;
                        m.WriteU32(c.A0 + 12u, c.S5);
                        m.WriteU32(c.A0 + 16u, c.S5);
                        m.WriteU32(c.A0 + 20u, c.S3);
                        m.WriteU32(c.A0 + 24u, c.S1);
                        m.WriteU32(c.A0 + 36u, c.S7);
                        m.WriteU32(c.A0 + 40u, c.FP);
                        m.WriteU32(c.A0 + 72u, c.S6);
                        c.RA = 0x80084CDCu;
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
                    c.V0 = (uint)m.ReadU16(c.S4);
                    c.S4 = c.S4 + 2u;
                    c.V0 = c.V0 << ((int)c.S1 & 31);
                    c.S3 = c.S3 | c.V0;
                }
                // The bias is applied after any refill, so the stored count is always the biased
                // value.
                c.S6 = c.S6 + 257u;
                m.WriteU32(c.SP + 2600u, c.S6);
                // Five bits plus 1 give the number of distance code lengths, 1..32, kept at
                // SP+2596.
                c.S6 = c.S3 & 31u;
                c.S1 = c.S1 - 5u;
                c.S3 = c.S3 >> 5;
                if ((int)c.S1 < 0)
                {
                    c.S1 = c.S1 + 16u;
                    if (c.S4 == c.S5)
                    {
                        c.V0 = m.ReadU32(c.S0 + 4u);
                        c.A0 = c.S0;
                        m.WriteU32(c.A0 + 12u, c.S5);
                        m.WriteU32(c.A0 + 16u, c.S5);
                        m.WriteU32(c.A0 + 20u, c.S3);
                        m.WriteU32(c.A0 + 24u, c.S1);
                        m.WriteU32(c.A0 + 36u, c.S7);
                        m.WriteU32(c.A0 + 40u, c.FP);
                        m.WriteU32(c.A0 + 72u, c.S6);
                        c.RA = 0x80084D54u;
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
                    c.V0 = (uint)m.ReadU16(c.S4);
                    c.S4 = c.S4 + 2u;
                    c.V0 = c.V0 << ((int)c.S1 & 31);
                    c.S3 = c.S3 | c.V0;
                }
                c.S6 = c.S6 + 1u;
                m.WriteU32(c.SP + 2596u, c.S6);
                // Four bits plus 4 give how many 3-bit code-length entries follow, 4..19.
                c.S6 = c.S3 & 15u;
                c.S1 = c.S1 - 4u;
                c.S3 = c.S3 >> 4;
                if ((int)c.S1 < 0)
                {
                    c.S1 = c.S1 + 16u;
                    if (c.S4 == c.S5)
                    {
                        c.V0 = m.ReadU32(c.S0 + 4u);
                        c.A0 = c.S0;
                        m.WriteU32(c.A0 + 12u, c.S5);
                        m.WriteU32(c.A0 + 16u, c.S5);
                        m.WriteU32(c.A0 + 20u, c.S3);
                        m.WriteU32(c.A0 + 24u, c.S1);
                        m.WriteU32(c.A0 + 36u, c.S7);
                        m.WriteU32(c.A0 + 40u, c.FP);
                        m.WriteU32(c.A0 + 72u, c.S6);
                        c.RA = 0x80084DCCu;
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
                    c.V0 = (uint)m.ReadU16(c.S4);
                    c.S4 = c.S4 + 2u;
                    c.V0 = c.V0 << ((int)c.S1 & 31);
                    c.S3 = c.S3 | c.V0;
                }
                // S2 counts the entries read so far. Record offset 44 is copied to offset 52
                // before the code-length build, the literal build and the fixed-code fill.
                c.S2 = 0u;
                c.V0 = m.ReadU32(c.S0 + 44u);
                // A1 is at least 4, so the branch below is always taken.
                c.A1 = c.S6 + 4u;
                m.WriteU32(c.S0 + 52u, c.V0);
                if ((int)c.A1 > 0)
                {
                    while (true)
                    {
                        // Each 3-bit value is stored in the slot given by a byte table at a fixed
                        // address, indexed by the read count. The lengths therefore land out of
                        // sequence in the SP+40 array.
                        c.S6 = c.S3 & 7u;
                        c.S1 = c.S1 - 3u;
                        c.T1 = 2148139008u;
                        c.T1 = c.T1 + 28856u;
                        c.V0 = c.S2 + c.T1;
                        c.S3 = c.S3 >> 3;
                        // The table byte is scaled by 4 because the lengths array holds 32-bit
                        // words.
                        c.V0 = (uint)m.ReadU8(c.V0);
                        c.T0 = m.ReadU32(c.SP + 2604u);
                        c.V0 = c.V0 << 2;
                        // The slot address V1 is computed before any refill. It is saved at
                        // SP+2608, with A1 at SP+2612, across the input callback so that both
                        // survive the call.
                        c.V1 = c.T0 + c.V0;
                        if ((int)c.S1 < 0)
                        {
                            c.S1 = c.S1 + 16u;
                            if (c.S4 == c.S5)
                            {
                                c.V0 = m.ReadU32(c.S0 + 4u);
                                c.A0 = c.S0;
                                m.WriteU32(c.A0 + 12u, c.S5);
                                m.WriteU32(c.A0 + 16u, c.S5);
                                m.WriteU32(c.A0 + 20u, c.S3);
                                m.WriteU32(c.A0 + 24u, c.S1);
                                m.WriteU32(c.A0 + 36u, c.S7);
                                m.WriteU32(c.A0 + 40u, c.FP);
                                m.WriteU32(c.A0 + 72u, c.S6);
                                m.WriteU32(c.SP + 2608u, c.V1);
                                m.WriteU32(c.SP + 2612u, c.A1);
                                c.RA = 0x80084E74u;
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
                            c.V0 = (uint)m.ReadU16(c.S4);
                            c.S4 = c.S4 + 2u;
                            c.V0 = c.V0 << ((int)c.S1 & 31);
                            c.S3 = c.S3 | c.V0;
                        }
                        // The store for the current entry comes after the count test, so the last
                        // entry is written once the loop breaks. All A1 entries are therefore
                        // stored.
                        c.S2 = c.S2 + 1u;
                        c.V0 = (uint)((int)c.S2 < (int)c.A1 ? 1 : 0);
                        if (c.V0 == 0u)
                        {
                            break;
                        }
                        m.WriteU32(c.V1, c.S6);
                        // Irq.Poll runs on each loop back edge, so long loops still give the
                        // interrupt layer a turn.
                        Irq.Poll(c, m);
                    }
                    m.WriteU32(c.V1, c.S6);
                }
                // Entries A1..18 of the same byte table get zero lengths, so every one of the 19
                // slots is defined. Example: with 4 entries read, the slots for entries 4 through
                // 18 are zeroed in 15 writes.
                c.V0 = (uint)((int)c.S2 < 19 ? 1 : 0);
                while (c.V0 != 0u)
                {
                    c.T1 = 2148139008u;
                    Irq.Poll(c, m);
                    c.T1 = c.T1 + 28856u;
                    c.V0 = c.S2 + c.T1;
                    c.S2 = c.S2 + 1u;
                    c.V0 = (uint)m.ReadU8(c.V0);
                    c.T0 = m.ReadU32(c.SP + 2604u);
                    c.V0 = c.V0 << 2;
                    c.V0 = c.T0 + c.V0;
                    m.WriteU32(c.V0, 0u);
                    c.V0 = (uint)((int)c.S2 < 19 ? 1 : 0);
                }
                // Build the code-length table. A0 is the record, A1 the 19 lengths, and A2 = A3 =
                // 19; stack words 16 and 20 are zero and stack word 32 is 7. The addresses of
                // record offsets 56 and 64 are passed, and the code below reads them back as the
                // table base and index width.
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
                c.RA = 0x80084F24u;
                Dispatcher.Call(c, m, 0x80083E00u);
                // The hook runs here too, before the lengths are decoded with the new table.
                c.V0 = m.ReadU32(c.S0);
                c.A0 = c.S0;
                if (c.V0 != 0u)
                {
                    m.WriteU32(c.A0 + 12u, c.S4);
                    m.WriteU32(c.A0 + 16u, c.S5);
                    m.WriteU32(c.A0 + 20u, c.S3);
                    m.WriteU32(c.A0 + 24u, c.S1);
                    m.WriteU32(c.A0 + 36u, c.S7);
                    m.WriteU32(c.A0 + 40u, c.FP);
                    m.WriteU32(c.A0 + 72u, c.S6);
                    c.RA = 0x80084F54u;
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
                // A3 holds the previous length for the repeat code and starts at 0.
                c.A3 = 0u;
                c.T1 = m.ReadU32(c.SP + 2600u);
                c.T0 = m.ReadU32(c.SP + 2596u);
                c.V0 = 1u;
                // The number of lengths to read is the literal count plus the distance count, kept
                // at SP+2592. Both sets go into one contiguous array starting at SP+40.
                c.T1 = c.T1 + c.T0;
                m.WriteU32(c.SP + 2592u, c.T1);
                c.V1 = m.ReadU32(c.S0 + 64u);
                c.T0 = m.ReadU32(c.SP + 2592u);
                // The index mask is (1 << width) - 1, with the width taken from record offset 64;
                // a width of 7 gives 127.
                c.V0 = c.V0 << ((int)c.V1 & 31);
                c.V0 = c.V0 - 1u;
                m.WriteU32(c.SP + 2588u, c.V0);
                c.T1 = m.ReadU32(c.S0 + 56u);
                c.S2 = c.A3;
                // The table base from offset 56 is parked at SP+2580 because A2 and T0 are reused
                // on every pass.
                m.WriteU32(c.SP + 2580u, c.T1);
                if ((int)c.T0 > 0)
                {
                    c.A1 = m.ReadU32(c.SP + 2604u);
                    while (true)
                    {
                        // Table entries are 8 bytes. The buffer's low bits pick one entry; its
                        // byte at +6 is how many bits the code used and its halfword at +4 is the
                        // symbol. The bits are consumed before the symbol is examined.
                        c.T1 = m.ReadU32(c.SP + 2588u);
                        c.T0 = m.ReadU32(c.SP + 2580u);
                        c.V0 = c.S3 & c.T1;
                        c.V0 = c.V0 << 3;
                        c.A2 = c.T0 + c.V0;
                        c.V1 = (uint)m.ReadU8(c.A2 + 6u);
                        // The count drops by the code's own bit length, which may span up to the
                        // whole spare margin before a refill.
                        c.S1 = c.S1 - c.V1;
                        c.S3 = c.S3 >> ((int)c.V1 & 31);
                        if ((int)c.S1 < 0)
                        {
                            c.S1 = c.S1 + 16u;
                            if (c.S4 == c.S5)
                            {
                                c.V0 = m.ReadU32(c.S0 + 4u);
                                c.A0 = c.S0;
                                m.WriteU32(c.A0 + 12u, c.S5);
                                m.WriteU32(c.A0 + 16u, c.S5);
                                m.WriteU32(c.A0 + 20u, c.S3);
                                m.WriteU32(c.A0 + 24u, c.S1);
                                m.WriteU32(c.A0 + 36u, c.S7);
                                m.WriteU32(c.A0 + 40u, c.FP);
                                m.WriteU32(c.A0 + 72u, c.S6);
                                // A1, A2 and A3 are spilled to SP+2612..2620 around the callback.
                                // A2 still points at the entry whose symbol is read next.
                                m.WriteU32(c.SP + 2612u, c.A1);
                                m.WriteU32(c.SP + 2616u, c.A2);
                                m.WriteU32(c.SP + 2620u, c.A3);
                                c.RA = 0x80085018u;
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
                            c.V0 = (uint)m.ReadU16(c.S4);
                            c.S4 = c.S4 + 2u;
                            c.V0 = c.V0 << ((int)c.S1 & 31);
                            c.S3 = c.S3 | c.V0;
                        }
                        // Symbols below 16 are literal lengths: each is stored at A1 and
                        // remembered in A3 for a following repeat code.
                        c.V1 = (uint)m.ReadU16(c.A2 + 4u);
                        c.V0 = (uint)((int)c.V1 < 16 ? 1 : 0);
                        if (c.V0 != 0u)
                        {
                            c.V0 = 16u;
                            c.A3 = c.V1;
                            m.WriteU32(c.A1, c.V1);
                            c.A1 = c.A1 + 4u;
                            c.S2 = c.S2 + 1u;
                        }
                        else
                        {
                            // S6 takes the two low bits in advance. They are used only for symbol
                            // 16; for 17 and above S6 is overwritten below.
                            c.V0 = 16u;
                            c.S6 = c.S3 & 3u;
                            if (c.V1 == c.V0)
                            {
                                // Symbol 16 repeats the previous length S6 + 3 times, that is 3..6
                                // times.
                                c.S1 = c.S1 - 2u;
                                c.S3 = c.S3 >> 2;
                                if ((int)c.S1 < 0)
                                {
                                    // V0 holds 16 here, so this is the usual +16 refill step.
                                    c.S1 = c.S1 + c.V0;
                                    if (c.S4 == c.S5)
                                    {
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
                                        c.RA = 0x800850C8u;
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
                                    c.V0 = (uint)m.ReadU16(c.S4);
                                    c.S4 = c.S4 + 2u;
                                    c.V0 = c.V0 << ((int)c.S1 & 31);
                                    c.S3 = c.S3 | c.V0;
                                }
                                // The loop counts V1 down from S6 + 2 and stops when it wraps to
                                // all-ones, so it runs S6 + 3 times. Example: two bits equal to 1
                                // give V1 = 3, four writes, and S2 grows by 4 (three inside the
                                // loop plus one after).
                                c.V1 = c.S6 + 2u;
                                c.T1 = uint.MaxValue;
                                c.V0 = c.S2 << 2;
                                if (c.V1 != c.T1)
                                {
                                    c.A0 = c.T1;
                                    // V0 becomes the base from SP+2604 plus S2 * 4, the byte
                                    // address of the next slot in the lengths array.
                                    c.T0 = m.ReadU32(c.SP + 2604u);
                                    c.V0 = c.V0 + c.T0;
                                    while (true)
                                    {
                                        m.WriteU32(c.V0, c.A3);
                                        c.V0 = c.V0 + 4u;
                                        c.A1 = c.A1 + 4u;
                                        c.V1 = c.V1 - 1u;
                                        // The comparison with all-ones is the loop's only exit; S2
                                        // is bumped once more after the break.
                                        if (c.V1 == c.A0)
                                        {
                                            break;
                                        }
                                        c.S2 = c.S2 + 1u;
                                        Irq.Poll(c, m);
                                    }
                                    c.S2 = c.S2 + 1u;
                                }
                            }
                            else
                            {
                                // Symbol 17 reads 3 bits and writes S6 + 3 zeros (3..10). Any
                                // larger symbol reads 7 bits and writes S6 + 11 zeros (11..138).
                                c.V0 = 17u;
                                c.S6 = c.S3 & 127u;
                                if (c.V1 == c.V0)
                                {
                                    // For 17 the field is only 3 bits, so the 7-bit mask taken
                                    // just above is replaced.
                                    c.S6 = c.S3 & 7u;
                                    c.S1 = c.S1 - 3u;
                                    c.S3 = c.S3 >> 3;
                                    if ((int)c.S1 < 0)
                                    {
                                        c.S1 = c.S1 + 16u;
                                        if (c.S4 == c.S5)
                                        {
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
                                            c.RA = 0x80085190u;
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
                                        c.V0 = (uint)m.ReadU16(c.S4);
                                        c.S4 = c.S4 + 2u;
                                        c.V0 = c.V0 << ((int)c.S1 & 31);
                                        c.S3 = c.S3 | c.V0;
                                    }
                                    // V1 = S6 + 2 feeds the same wrap-to-all-ones countdown,
                                    // giving S6 + 3 zeros.
                                    c.V1 = c.S6 + 2u;
                                }
                                else
                                {
                                    // Seven bits are consumed for symbols above 17.
                                    c.S1 = c.S1 - 7u;
                                    c.S3 = c.S3 >> 7;
                                    if ((int)c.S1 < 0)
                                    {
                                        c.S1 = c.S1 + 16u;
                                        if (c.S4 == c.S5)
                                        {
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
                                            c.RA = 0x80085244u;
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
                                        c.V0 = (uint)m.ReadU16(c.S4);
                                        c.S4 = c.S4 + 2u;
                                        c.V0 = c.V0 << ((int)c.S1 & 31);
                                        c.S3 = c.S3 | c.V0;
                                    }
                                    // The +10 bias makes the countdown write S6 + 11 zeros; 0
                                    // gives 11 and 127 gives 138.
                                    c.V1 = c.S6 + 10u;
                                }
                                // Same countdown as the repeat loop, but writing zeros; A1
                                // advances in step with V0.
                                c.T1 = uint.MaxValue;
                                c.V0 = c.S2 << 2;
                                if (c.V1 != c.T1)
                                {
                                    c.A0 = c.T1;
                                    c.T0 = m.ReadU32(c.SP + 2604u);
                                    c.V0 = c.V0 + c.T0;
                                    while (true)
                                    {
                                        m.WriteU32(c.V0, 0u);
                                        c.V0 = c.V0 + 4u;
                                        c.A1 = c.A1 + 4u;
                                        c.V1 = c.V1 - 1u;
                                        if (c.V1 == c.A0)
                                        {
                                            break;
                                        }
                                        c.S2 = c.S2 + 1u;
                                        Irq.Poll(c, m);
                                    }
                                    c.S2 = c.S2 + 1u;
                                }
                                // After a zero run the previous length becomes 0, so a following
                                // 16 repeats zeros.
                                c.A3 = 0u;
                            }
                        }
                        // The loop ends once S2 reaches the total. A run that goes past the total
                        // also ends it, since the test is less-than.
                        c.T1 = m.ReadU32(c.SP + 2592u);
                        c.V0 = (uint)((int)c.S2 < (int)c.T1 ? 1 : 0);
                        if (c.V0 == 0u)
                        {
                            break;
                        }
                        // Poll once per decoded symbol.
                        Irq.Poll(c, m);
                    }
                }
                // Hook call after the code lengths are complete and before the literal table is
                // built.
                c.V0 = m.ReadU32(c.S0);
                c.A0 = c.S0;
                if (c.V0 != 0u)
                {
                    m.WriteU32(c.A0 + 12u, c.S4);
                    m.WriteU32(c.A0 + 16u, c.S5);
                    m.WriteU32(c.A0 + 20u, c.S3);
                    m.WriteU32(c.A0 + 24u, c.S1);
                    m.WriteU32(c.A0 + 36u, c.S7);
                    m.WriteU32(c.A0 + 40u, c.FP);
                    m.WriteU32(c.A0 + 72u, c.S6);
                    c.RA = 0x800852F8u;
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
                // Build the literal/length table from the first HLIT lengths. A3 is 257 and two
                // fixed addresses are passed as stack words 16 and 20. Results go to record
                // offsets 56 and 64, and the last stack word is 9.
                c.A0 = c.S0;
                c.A1 = c.SP + 40u;
                c.A2 = m.ReadU32(c.SP + 2600u);
                c.V0 = m.ReadU32(c.S0 + 44u);
                c.A3 = 257u;
                // Offset 44 is copied to offset 52 again before this build, as before the
                // code-length build.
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
                c.RA = 0x80085364u;
                Dispatcher.Call(c, m, 0x80083E00u);
                // Hook call between the literal and distance builds.
                c.V0 = m.ReadU32(c.S0);
                c.A0 = c.S0;
                if (c.V0 != 0u)
                {
                    m.WriteU32(c.A0 + 12u, c.S4);
                    m.WriteU32(c.A0 + 16u, c.S5);
                    m.WriteU32(c.A0 + 20u, c.S3);
                    m.WriteU32(c.A0 + 24u, c.S1);
                    m.WriteU32(c.A0 + 36u, c.S7);
                    m.WriteU32(c.A0 + 40u, c.FP);
                    m.WriteU32(c.A0 + 72u, c.S6);
                    c.RA = 0x80085394u;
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
                // Arguments for the distance table: A3 = 0, two other fixed addresses, results at
                // record offsets 60 and 68, and a last stack word of 6. The build itself happens
                // inside DecodeBlockCodes.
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
                // The distance lengths start HLIT words into the array. Example: HLIT = 260 gives
                // A1 = base + 1040.
                c.A1 = c.T0 << 2;
                c.A1 = c.T1 + c.A1;
                DecodeBlockCodes(c, m);
            }
            else
            {
                // Stored block: byte-align, read a 16-bit count and a second 16-bit field, then
                // copy the count in bytes through the bit buffer.
                c.V0 = 1u;
                if (c.S2 == 0u)
                {
                    // Drop S1 & 7 bits to reach a byte boundary. Because halfwords bring 16 bits
                    // at a time, the buffer then holds a multiple of 8 valid bits. Example: S1 =
                    // 13 drops 5 bits, leaving S1 = 8.
                    c.V0 = c.S1 & 7u;
                    c.S1 = c.S1 - c.V0;
                    c.S3 = c.S3 >> ((int)c.V0 & 31);
                    if ((int)c.S1 < 0)
                    {
                        c.S1 = c.S1 + 16u;
                        if (c.S4 == c.S5)
                        {
                            c.V0 = m.ReadU32(c.S0 + 4u);
                            c.A0 = c.S0;
                            m.WriteU32(c.A0 + 12u, c.S5);
                            m.WriteU32(c.A0 + 16u, c.S5);
                            m.WriteU32(c.A0 + 20u, c.S3);
                            m.WriteU32(c.A0 + 24u, c.S1);
                            m.WriteU32(c.A0 + 36u, c.S7);
                            m.WriteU32(c.A0 + 40u, c.FP);
                            m.WriteU32(c.A0 + 72u, c.S6);
                            c.RA = 0x8008544Cu;
                            Dispatcher.Call(c, m, c.V0);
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
                    // The 16-bit byte count, saved at SP+2592.
                    c.S6 = c.S3 & 65535u;
                    c.S1 = c.S1 - 16u;
                    c.S3 = c.S3 >> 16;
                    if ((int)c.S1 < 0)
                    {
                        c.S1 = c.S1 + 16u;
                        if (c.S4 == c.S5)
                        {
                            c.V0 = m.ReadU32(c.S0 + 4u);
                            c.A0 = c.S0;
                            m.WriteU32(c.A0 + 12u, c.S5);
                            m.WriteU32(c.A0 + 16u, c.S5);
                            m.WriteU32(c.A0 + 20u, c.S3);
                            m.WriteU32(c.A0 + 24u, c.S1);
                            m.WriteU32(c.A0 + 36u, c.S7);
                            m.WriteU32(c.A0 + 40u, c.FP);
                            m.WriteU32(c.A0 + 72u, c.S6);
                            c.RA = 0x800854B8u;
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
                        c.V0 = (uint)m.ReadU16(c.S4);
                        c.S4 = c.S4 + 2u;
                        c.V0 = c.V0 << ((int)c.S1 & 31);
                        c.S3 = c.S3 | c.V0;
                    }
                    m.WriteU32(c.SP + 2592u, c.S6);
                    // The next 16 bits are consumed into S6.
                    c.S6 = c.S3 & 65535u;
                    c.S1 = c.S1 - 16u;
                    c.S3 = c.S3 >> 16;
                    if ((int)c.S1 < 0)
                    {
                        c.S1 = c.S1 + 16u;
                        if (c.S4 == c.S5)
                        {
                            c.V0 = m.ReadU32(c.S0 + 4u);
                            c.A0 = c.S0;
                            m.WriteU32(c.A0 + 12u, c.S5);
                            m.WriteU32(c.A0 + 16u, c.S5);
                            m.WriteU32(c.A0 + 20u, c.S3);
                            m.WriteU32(c.A0 + 24u, c.S1);
                            m.WriteU32(c.A0 + 36u, c.S7);
                            m.WriteU32(c.A0 + 40u, c.FP);
                            m.WriteU32(c.A0 + 72u, c.S6);
                            c.RA = 0x8008552Cu;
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
                        c.V0 = (uint)m.ReadU16(c.S4);
                        c.S4 = c.S4 + 2u;
                        c.V0 = c.V0 << ((int)c.S1 & 31);
                        c.S3 = c.S3 | c.V0;
                    }
                    // T0 = count - 1. A count of 0 gives all-ones, which skips the copy and leaves
                    // all-ones at SP+2592.
                    c.T0 = m.ReadU32(c.SP + 2592u);
                    c.T1 = uint.MaxValue;
                    c.T0 = c.T0 - 1u;
                    if (c.T0 != c.T1)
                    {
                        // The remaining count lives in memory because T0 is reused inside the loop
                        // and across callbacks.
                        m.WriteU32(c.SP + 2592u, c.T0);
                        // S2 holds all-ones as the stop value for the countdown.
                        c.S2 = c.T1;
                        while (true)
                        {
                            c.A0 = c.S0;
                            // Output full. The record is updated and the callback at offset 28 is
                            // called, with its result becoming S0. The output position and end are
                            // reloaded from offsets 36 and 40.
                            if (c.S7 == c.FP)
                            {
                                c.V0 = m.ReadU32(c.S0 + 28u);
                                m.WriteU32(c.A0 + 12u, c.S4);
                                m.WriteU32(c.A0 + 16u, c.S5);
                                m.WriteU32(c.A0 + 20u, c.S3);
                                m.WriteU32(c.A0 + 24u, c.S1);
                                m.WriteU32(c.A0 + 36u, c.FP);
                                m.WriteU32(c.A0 + 40u, c.FP);
                                m.WriteU32(c.A0 + 72u, c.S6);
                                c.RA = 0x800855A0u;
                                Dispatcher.Call(c, m, c.V0);
                                c.S0 = c.V0;
                                c.S4 = m.ReadU32(c.S0 + 12u);
                                c.S5 = m.ReadU32(c.S0 + 16u);
                                c.S3 = m.ReadU32(c.S0 + 20u);
                                c.S1 = m.ReadU32(c.S0 + 24u);
                                c.S7 = m.ReadU32(c.S0 + 36u);
                                c.FP = m.ReadU32(c.S0 + 40u);
                            }
                            // Each byte comes through the bit buffer, eight bits at a time, and is
                            // stored at S7. Example: a count of 3 gives T0 = 2, then 1 and 0, then
                            // all-ones on the third byte, so exactly three bytes are copied.
                            c.S6 = c.S3 & 255u;
                            c.S1 = c.S1 - 8u;
                            c.S3 = c.S3 >> 8;
                            if ((int)c.S1 < 0)
                            {
                                c.S1 = c.S1 + 16u;
                                if (c.S4 == c.S5)
                                {
                                    c.V0 = m.ReadU32(c.S0 + 4u);
                                    c.A0 = c.S0;
                                    m.WriteU32(c.A0 + 12u, c.S5);
                                    m.WriteU32(c.A0 + 16u, c.S5);
                                    m.WriteU32(c.A0 + 20u, c.S3);
                                    m.WriteU32(c.A0 + 24u, c.S1);
                                    m.WriteU32(c.A0 + 36u, c.S7);
                                    m.WriteU32(c.A0 + 40u, c.FP);
                                    m.WriteU32(c.A0 + 72u, c.S6);
                                    c.RA = 0x800855FCu;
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
                                c.V0 = (uint)m.ReadU16(c.S4);
                                c.S4 = c.S4 + 2u;
                                c.V0 = c.V0 << ((int)c.S1 & 31);
                                c.S3 = c.S3 | c.V0;
                            }
                            m.WriteU8(c.S7, (byte)c.S6);
                            c.T0 = m.ReadU32(c.SP + 2592u);
                            // The output position advances one byte per copied byte; the full
                            // check above runs before the next store.
                            c.S7 = c.S7 + 1u;
                            c.T0 = c.T0 - 1u;
                            if (c.T0 == c.S2)
                            {
                                break;
                            }
                            m.WriteU32(c.SP + 2592u, c.T0);
                            Irq.Poll(c, m);
                        }
                    }
                    // Leaves SP+2592 at all-ones after the copy, or after an empty one.
                    m.WriteU32(c.SP + 2592u, c.T0);
                }
                else if (c.S2 != c.V0)
                {
                    // Type 3 only loads A0 and falls through to the final-flag test.
                    c.A0 = 8u;
                }
                else
                {
                    // Fixed codes: lengths for 288 literal/length symbols go into a second array
                    // at SP+1304 and 30 distance lengths into SP+2456, then the same table builds
                    // run as on the dynamic path.
                    c.A0 = 8u;
                    c.S2 = 143u;
                    c.V0 = m.ReadU32(c.S0 + 44u);
                    // Fills entries 143 down to 0 with 8, walking down from SP+1876 (1304 + 143 *
                    // 4). S2 ends at -1.
                    c.V1 = c.SP + 1876u;
                    m.WriteU32(c.S0 + 52u, c.V0);
                    while (true)
                    {
                        m.WriteU32(c.V1, c.A0);
                        c.S2 = c.S2 - 1u;
                        if ((int)c.S2 < 0)
                        {
                            break;
                        }
                        c.V1 = c.V1 - 4u;
                        Irq.Poll(c, m);
                    }
                    c.V1 = c.V1 - 4u;
                    // Entries 144..255 get 9; SP+1880 is entry 144.
                    c.S2 = 144u;
                    c.A0 = 9u;
                    c.V1 = c.SP + 1880u;
                    while (true)
                    {
                        m.WriteU32(c.V1, c.A0);
                        c.S2 = c.S2 + 1u;
                        c.V0 = (uint)((int)c.S2 < 256 ? 1 : 0);
                        if (c.V0 == 0u)
                        {
                            break;
                        }
                        c.V1 = c.V1 + 4u;
                        Irq.Poll(c, m);
                    }
                    c.V1 = c.V1 + 4u;
                    // S2 is 256 here, so entries 256..279 get 7.
                    c.V0 = (uint)((int)c.S2 < 280 ? 1 : 0);
                    if (c.V0 != 0u)
                    {
                        c.V0 = c.S2 << 2;
                        c.A0 = 7u;
                        c.V1 = c.SP + 1304u;
                        c.V1 = c.V0 + c.V1;
                        while (true)
                        {
                            m.WriteU32(c.V1, c.A0);
                            c.S2 = c.S2 + 1u;
                            c.V0 = (uint)((int)c.S2 < 280 ? 1 : 0);
                            if (c.V0 == 0u)
                            {
                                break;
                            }
                            c.V1 = c.V1 + 4u;
                            Irq.Poll(c, m);
                        }
                        c.V1 = c.V1 + 4u;
                    }
                    else
                    {
                        c.V0 = c.S2 << 2;
                    }
                    // Entries 280..287 get 8, completing all 288 entries.
                    c.V0 = (uint)((int)c.S2 < 288 ? 1 : 0);
                    c.V1 = c.SP + 1304u;
                    if (c.V0 != 0u)
                    {
                        c.A0 = 8u;
                        c.V0 = c.S2 << 2;
                        c.V1 = c.V0 + c.V1;
                        while (true)
                        {
                            m.WriteU32(c.V1, c.A0);
                            c.S2 = c.S2 + 1u;
                            c.V0 = (uint)((int)c.S2 < 288 ? 1 : 0);
                            if (c.V0 == 0u)
                            {
                                break;
                            }
                            c.V1 = c.V1 + 4u;
                            Irq.Poll(c, m);
                        }
                        c.V1 = c.V1 + 4u;
                    }
                    // Thirty distance lengths of 5, written from SP+2572 (entry 29) down to
                    // SP+2456 (entry 0).
                    c.V1 = 5u;
                    c.S2 = 29u;
                    c.V0 = c.SP + 2572u;
                    while (true)
                    {
                        m.WriteU32(c.V0, c.V1);
                        c.S2 = c.S2 - 1u;
                        if ((int)c.S2 < 0)
                        {
                            break;
                        }
                        c.V0 = c.V0 - 4u;
                        Irq.Poll(c, m);
                    }
                    c.V0 = c.V0 - 4u;
                    // Literal table from all 288 lengths, with the same fixed addresses, outputs
                    // at offsets 56 and 64, and a last stack word of 7. The record hook is not
                    // checked between this build and the distance build.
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
                    c.RA = 0x8008574Cu;
                    Dispatcher.Call(c, m, 0x80083E00u);
                    // Distance arguments: 30 lengths from SP+2456, A3 = 0, outputs at offsets 60
                    // and 68, and a last stack word of 5.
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
                    DecodeBlockCodes(c, m);
                }
            }
            // The flag parked at the start of this pass decides whether another block follows. S6
            // already holds the next block's final bit for the next pass.
            c.T1 = m.ReadU32(c.SP + 2584u);
            c.S6 = c.S3 & 1u;
            if (c.T1 != 0u)
            {
                break;
            }
            Irq.Poll(c, m);
        }
        // Epilogue: restore RA, FP and S0..S7 from the frame and release its 2664 bytes.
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

        // Shared tail of both code-based paths. With the distance-table arguments already set by
        // the caller, it calls the table builder and runs the record hook if one is set. It then
        // writes the reader and output fields to the record, calls 0x80084364, and reloads those
        // fields afterwards. S6 is not among the fields reloaded; the outer loop recomputes it
        // right after.
        static void DecodeBlockCodes(CpuContext c, IMemory m)
        {
            c.RA = 0x80085794u;
            Dispatcher.Call(c, m, 0x80083E00u);
            c.V0 = m.ReadU32(c.S0);
            c.A0 = c.S0;
            if (c.V0 != 0u)
            {
                m.WriteU32(c.A0 + 12u, c.S4);
                m.WriteU32(c.A0 + 16u, c.S5);
                m.WriteU32(c.A0 + 20u, c.S3);
                m.WriteU32(c.A0 + 24u, c.S1);
                m.WriteU32(c.A0 + 36u, c.S7);
                m.WriteU32(c.A0 + 40u, c.FP);
                m.WriteU32(c.A0 + 72u, c.S6);
                c.RA = 0x800857C4u;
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
            // The reader and output registers are stored to the record before the call because the
            // called routine is handed only A0 = S0 and the fields written here.
            m.WriteU32(c.S0 + 36u, c.S7);
            m.WriteU32(c.S0 + 40u, c.FP);
            m.WriteU32(c.S0 + 12u, c.S4);
            m.WriteU32(c.S0 + 16u, c.S5);
            m.WriteU32(c.S0 + 20u, c.S3);
            m.WriteU32(c.S0 + 24u, c.S1);
            c.RA = 0x80085800u;
            Dispatcher.Call(c, m, 0x80084364u);
            // Reload in the same field order, so any position changes made by the callee carry
            // into the next block header read.
            c.S7 = m.ReadU32(c.S0 + 36u);
            c.FP = m.ReadU32(c.S0 + 40u);
            c.S4 = m.ReadU32(c.S0 + 12u);
            c.S5 = m.ReadU32(c.S0 + 16u);
            c.S3 = m.ReadU32(c.S0 + 20u);
            c.S1 = m.ReadU32(c.S0 + 24u);
        }
    }
}
