/*
 * Decodes a DEFLATE stream on MIPS register state held in CpuContext. It first skips input bytes
 * up to and including a zero byte, then reads block headers one at a time and handles stored,
 * fixed-Huffman and dynamic-Huffman blocks until it has finished a block whose final bit is set.
 * S0 points to a shared state record: input pointer and end at +12/+16, bit buffer and count at
 * +20/+24, output pointer and end at +36/+40, and callback addresses at +0, +4 and +28. Every call
 * made through a callback field first writes the live registers into that record and then reloads
 * them from the record the call returns. Huffman tables are built by the routine at 0x80083E00
 * from per-symbol length arrays in the 2664-byte stack frame, and symbols are then decoded by the
 * routine at 0x80084364.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Entered with S0 holding the state record, S3/S1 holding the bit buffer and its count, and S6
    /// holding the low byte of S3. It returns by reloading RA, FP and S0–S7 from SP+2624..2660 and
    /// adding 2664 to SP, so that frame must already exist when execution arrives here.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80084ADC(CpuContext c, IMemory m)
    {
        // Each pass shifts out the byte captured in S6 and then tests that same byte, so input is
        // consumed up to and including the first zero byte. Example: with low bytes 0x41 then
        // 0x00, the first pass drops 0x41 and captures 0x00, and the second pass drops 0x00 and
        // exits.
        while (true)
        {
            // S1 is the number of valid bits in S3 minus 16, so at least 16 bits are always
            // buffered between reads. Example: S1=3 means 19 valid bits. Taking 8 leaves S1=-5,
            // meaning 11 bits, and the negative value triggers a refill.
            c.S1 = c.S1 - 8u;
            if ((int)(c.S1) >= 0)
            {
                // At least 16 bits are still buffered, so dropping the byte needs no new input.
                c.S3 = c.S3 >> 8;
            }
            else
            {
                // The shift comes before the refill so the new halfword can be placed directly
                // above the bits that remain.
                c.S3 = c.S3 >> 8;
                // New input only has to be fetched when the read pointer S4 has reached the end
                // S5. Otherwise the next halfword is read straight from S4.
                if (c.S4 != c.S5)
                {
                    // Adding 16 turns the count back into valid-minus-16 form. With S1=-5 it
                    // becomes 11, which is both the bit position where the new halfword goes and,
                    // after the OR, a total of 27 valid bits.
                    c.S1 = c.S1 + 16u;
                }
                else
                {
                    c.S1 = c.S1 + 16u;
                    // The refill callback is the address stored at state+4, and it is called with
                    // A0 pointing at the state record.
                    c.V0 = m.ReadU32(c.S0 + 4u);
                    c.A0 = c.S0;
                    // Both the pointer field and the end field receive S5, so the record shows the
                    // input as fully consumed when the callback runs.
                    m.WriteU32(c.A0 + 12u, c.S5);
                    m.WriteU32(c.A0 + 16u, c.S5);
                    m.WriteU32(c.A0 + 20u, c.S3);
                    m.WriteU32(c.A0 + 24u, c.S1);
                    m.WriteU32(c.A0 + 36u, c.S7);
                    m.WriteU32(c.A0 + 40u, c.FP);
                    m.WriteU32(c.A0 + 72u, c.S6);
                    // RA is set to the guest return address of this call site, as a jump-and-link
                    // would set it, before dispatching to the callback.
                    c.RA = 0x80084B18u;
                    Dispatcher.Call(c, m, c.V0);
                    // The callback's return value becomes the state pointer, and every register
                    // copy is reloaded from it. This is how the callback supplies a fresh input
                    // range through +12/+16.
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 12u);
                    c.S5 = m.ReadU32(c.S0 + 16u);
                    c.S3 = m.ReadU32(c.S0 + 20u);
                    c.S1 = m.ReadU32(c.S0 + 24u);
                    c.S7 = m.ReadU32(c.S0 + 36u);
                    c.FP = m.ReadU32(c.S0 + 40u);
                    c.S6 = m.ReadU32(c.S0 + 72u);
                }
                // Reads the next 16-bit halfword and ORs it in at bit S1, directly above the
                // remaining valid bits. The shift amount is masked to 5 bits, matching MIPS
                // variable shifts.
                c.V0 = m.ReadU16(c.S4);
                c.S4 = c.S4 + 2u;
                c.V0 = c.V0 << ((int)(c.S1) & 31);
                c.S3 = c.S3 | c.V0;
            }
            // The test uses the byte captured on the previous pass, so the loop stops only after
            // the zero byte itself has been shifted out of the buffer.
            if (c.S6 == 0u)
                break;

            c.S6 = c.S3 & 255u;
            // Irq.Poll is called at the back-edge of this loop and of every loop below, so no long
            // loop runs without it.
            Irq.Poll(c, m);
        }
        c.S6 = c.S3 & 255u;
        // SP+2604 keeps the address of the length array at SP+40. The loops below reload it from
        // there because T0 does not survive their calls.
        c.T0 = c.SP + 40u;
        m.WriteU32(c.SP + 2604u, c.T0);
        // The first header bit is captured before the block loop and again at the end of each
        // pass. The loop top shifts it out and saves it as the final-block flag.
        c.S6 = c.S3 & 1u;
        // Each pass processes one block: a 1-bit final flag, a 2-bit type, then the body for that
        // type.
        while (true)
        {
            // Consumes one bit, using the same refill scheme as the byte-skipping loop.
            c.S1 = c.S1 - 1u;
            if ((int)(c.S1) >= 0)
            {
                c.S3 = c.S3 >> 1;
            }
            else
            {
                c.S3 = c.S3 >> 1;
                if (c.S4 != c.S5)
                {
                    c.S1 = c.S1 + 16u;
                }
                else
                {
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
                    c.RA = 0x80084B98u;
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
                c.S4 = c.S4 + 2u;
                c.V0 = c.V0 << ((int)(c.S1) & 31);
                c.S3 = c.S3 | c.V0;
            }
            // The final-block flag is kept at SP+2584 and tested only after the whole block has
            // been decoded.
            m.WriteU32(c.SP + 2584u, c.S6);
            // The next two bits are the block type: 0 stored, 1 fixed Huffman, 2 dynamic Huffman.
            // Type 3 matches none of the branches below, so nothing further is read for it.
            c.S6 = c.S3 & 3u;
            c.S1 = c.S1 - 2u;
            if ((int)(c.S1) >= 0)
            {
                c.S3 = c.S3 >> 2;
            }
            else
            {
                c.S3 = c.S3 >> 2;
                if (c.S4 != c.S5)
                {
                    c.S1 = c.S1 + 16u;
                }
                else
                {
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
                c.V0 = m.ReadU16(c.S4);
                c.S4 = c.S4 + 2u;
                c.V0 = c.V0 << ((int)(c.S1) & 31);
                c.S3 = c.S3 | c.V0;
            }
            // The hook at state+0 is optional and is called only when nonzero, with all registers
            // saved to the record and reloaded from the pointer it returns. The same check follows
            // each table build below.
            c.V0 = m.ReadU32(c.S0);
            if (c.V0 == 0u)
            {
                // The block type moves to S2 so S6 can be reused for the header fields that
                // follow.
                c.S2 = c.S6;
            }
            else
            {
                c.S2 = c.S6;
                c.A0 = c.S0;
                m.WriteU32(c.A0 + 12u, c.S4);
                m.WriteU32(c.A0 + 16u, c.S5);
                m.WriteU32(c.A0 + 20u, c.S3);
                m.WriteU32(c.A0 + 24u, c.S1);
                m.WriteU32(c.A0 + 36u, c.S7);
                m.WriteU32(c.A0 + 40u, c.FP);
                m.WriteU32(c.A0 + 72u, c.S6);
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
            // The fixed and dynamic branches set this flag so that their last table build and the
            // symbol decode run once, in shared code at the bottom. Stored blocks and type 3 leave
            // it false.
            bool decodeHuffman = false;
            c.V0 = 2u;
            // Dynamic block header: a 5-bit literal/length count, a 5-bit distance count and a
            // 4-bit code-length count, followed by the code-length entries.
            if (c.S2 == c.V0)
            {
                // Takes the 5-bit literal/length count field, range 0..31.
                c.S6 = c.S3 & 31u;
                c.S1 = c.S1 - 5u;
                if ((int)(c.S1) >= 0)
                {
                    c.S3 = c.S3 >> 5;
                }
                else
                {
                    c.S3 = c.S3 >> 5;
                    if (c.S4 != c.S5)
                    {
                        c.S1 = c.S1 + 16u;
                    }
                    else
                    {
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
                    c.V0 = m.ReadU16(c.S4);
                    c.S4 = c.S4 + 2u;
                    c.V0 = c.V0 << ((int)(c.S1) & 31);
                    c.S3 = c.S3 | c.V0;
                }
                // Adding 257 gives 257..288 literal/length codes, which are stored at SP+2600.
                c.S6 = c.S6 + 257u;
                m.WriteU32(c.SP + 2600u, c.S6);
                // Takes the 5-bit distance count field.
                c.S6 = c.S3 & 31u;
                c.S1 = c.S1 - 5u;
                if ((int)(c.S1) >= 0)
                {
                    c.S3 = c.S3 >> 5;
                }
                else
                {
                    c.S3 = c.S3 >> 5;
                    if (c.S4 != c.S5)
                    {
                        c.S1 = c.S1 + 16u;
                    }
                    else
                    {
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
                    c.V0 = m.ReadU16(c.S4);
                    c.S4 = c.S4 + 2u;
                    c.V0 = c.V0 << ((int)(c.S1) & 31);
                    c.S3 = c.S3 | c.V0;
                }
                // Adding 1 gives 1..32 distance codes, which are stored at SP+2596.
                c.S6 = c.S6 + 1u;
                m.WriteU32(c.SP + 2596u, c.S6);
                // Takes the 4-bit code-length count field.
                c.S6 = c.S3 & 15u;
                c.S1 = c.S1 - 4u;
                if ((int)(c.S1) >= 0)
                {
                    c.S3 = c.S3 >> 4;
                }
                else
                {
                    c.S3 = c.S3 >> 4;
                    if (c.S4 != c.S5)
                    {
                        c.S1 = c.S1 + 16u;
                    }
                    else
                    {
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
                    c.V0 = m.ReadU16(c.S4);
                    c.S4 = c.S4 + 2u;
                    c.V0 = c.V0 << ((int)(c.S1) & 31);
                    c.S3 = c.S3 | c.V0;
                }
                // S2 counts the code-length entries read so far.
                c.S2 = 0u;
                // Copies state+44 into state+52 before the table build. The fixed branch and the
                // later literal build do the same.
                c.V0 = m.ReadU32(c.S0 + 44u);
                // A1 = field + 4, which gives 4..19 entries, so the read loop runs at least four
                // times.
                c.A1 = c.S6 + 4u;
                m.WriteU32(c.S0 + 52u, c.V0);
                if ((int)c.A1 > 0)
                {
                    while (true)
                    {
                        // Each entry is a 3-bit length (0..7). It is stored at SP+40 + 4*k, where
                        // k is the byte at 0x800A70B8 + S2. This way the i-th entry read lands in
                        // the slot that table maps i to.
                        c.S6 = c.S3 & 7u;
                        c.S1 = c.S1 - 3u;
                        c.T1 = 0x800A0000u;
                        c.T1 = c.T1 + 28856u;
                        c.V0 = c.S2 + c.T1;
                        c.S3 = c.S3 >> 3;
                        c.V0 = m.ReadU8(c.V0);
                        // The array base is reloaded from SP+2604 on every pass because T0 does
                        // not survive the callback.
                        c.T0 = m.ReadU32(c.SP + 2604u);
                        c.V0 = c.V0 << 2;
                        if ((int)c.S1 >= 0)
                        {
                            c.V1 = c.T0 + c.V0;
                        }
                        else
                        {
                            c.V1 = c.T0 + c.V0;
                            if (c.S4 != c.S5)
                            {
                                c.S1 = c.S1 + 16u;
                            }
                            else
                            {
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
                                // V1, the address where the pending length will be stored, and A1,
                                // the entry count, are spilled to SP+2608/2612 around the callback
                                // and restored afterwards.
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
                            c.V0 = m.ReadU16(c.S4);
                            c.S4 = c.S4 + 2u;
                            c.V0 = c.V0 << ((int)(c.S1) & 31);
                            c.S3 = c.S3 | c.V0;
                        }
                        // The store for the current entry happens after the count test, either
                        // before looping back or after the loop ends. Each of the A1 entries is
                        // therefore written exactly once.
                        c.S2 = c.S2 + 1u;
                        c.V0 = (uint)((int)c.S2 < (int)c.A1 ? 1 : 0);
                        if (c.V0 == 0u)
                            break;

                        m.WriteU32(c.V1, c.S6);
                        Irq.Poll(c, m);
                    }
                    m.WriteU32(c.V1, c.S6);
                }
                // Every slot from S2 up to 18 is zeroed through the same byte table, so all 19
                // slots hold a defined length before the build.
                c.V0 = (uint)((int)c.S2 < 19 ? 1 : 0);
                while (c.V0 != 0u)
                {
                    c.T1 = 0x800A0000u;
                    Irq.Poll(c, m);
                    c.T1 = c.T1 + 28856u;
                    c.V0 = c.S2 + c.T1;
                    c.S2 = c.S2 + 1u;
                    c.V0 = m.ReadU8(c.V0);
                    c.T0 = m.ReadU32(c.SP + 2604u);
                    c.V0 = c.V0 << 2;
                    c.V0 = c.T0 + c.V0;
                    m.WriteU32(c.V0, 0u);
                    c.V0 = (uint)((int)c.S2 < 19 ? 1 : 0);
                }
                // First table build, over the 19 code-length lengths at SP+40, with A2 and A3 both
                // 19. Stack words SP+16..32 carry the fifth to ninth arguments: two zero words,
                // the table output at state+56, the bit-width output at state+64, and the value 7.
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
                c.RA = 0x80084F24u;
                Dispatcher.Call(c, m, 0x80083E00u);
                c.V0 = m.ReadU32(c.S0);
                if (c.V0 == 0u)
                {
                    c.A0 = c.S0;
                }
                else
                {
                    c.A0 = c.S0;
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
                // A3 holds the previous length, which symbol 16 repeats. It starts at 0.
                c.A3 = 0u;
                c.T1 = m.ReadU32(c.SP + 2600u);
                c.T0 = m.ReadU32(c.SP + 2596u);
                c.V0 = 1u;
                // Literal/length and distance lengths are read as one run, so the total count
                // HLIT+HDIST is kept at SP+2592. Example: 257+1 gives 258 entries.
                c.T1 = c.T1 + c.T0;
                m.WriteU32(c.SP + 2592u, c.T1);
                c.V1 = m.ReadU32(c.S0 + 64u);
                c.T0 = m.ReadU32(c.SP + 2592u);
                // The lookup mask comes from the width the build wrote to state+64. Example: a
                // width of 7 gives (1<<7)-1 = 127.
                c.V0 = c.V0 << ((int)(c.V1) & 31);
                c.V0 = c.V0 - 1u;
                m.WriteU32(c.SP + 2588u, c.V0);
                c.T1 = m.ReadU32(c.S0 + 56u);
                c.S2 = c.A3;
                // The total is at least 258, so the symbol loop always runs.
                if ((int)c.T0 <= 0)
                {
                    m.WriteU32(c.SP + 2580u, c.T1);
                }
                else
                {
                    m.WriteU32(c.SP + 2580u, c.T1);
                    c.A1 = m.ReadU32(c.SP + 2604u);
                    while (true)
                    {
                        // Each table entry is 8 bytes, selected by the low buffered bits under the
                        // mask. The byte at +6 is the number of bits the code actually uses, and
                        // the halfword at +4 is the decoded symbol.
                        c.T1 = m.ReadU32(c.SP + 2588u);
                        c.T0 = m.ReadU32(c.SP + 2580u);
                        c.V0 = c.S3 & c.T1;
                        c.V0 = c.V0 << 3;
                        c.A2 = c.T0 + c.V0;
                        c.V1 = m.ReadU8(c.A2 + 6u);
                        // Only the entry's own bit count is consumed, not the full index width.
                        // Peeking ahead is possible because at least 16 bits are always buffered.
                        c.S1 = c.S1 - c.V1;
                        if ((int)(c.S1) >= 0)
                        {
                            c.S3 = c.S3 >> ((int)(c.V1) & 31);
                        }
                        else
                        {
                            c.S3 = c.S3 >> ((int)(c.V1) & 31);
                            if (c.S4 != c.S5)
                            {
                                c.S1 = c.S1 + 16u;
                            }
                            else
                            {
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
                                // A1 (the write cursor), A2 (the table entry) and A3 (the previous
                                // length) are spilled around the callback and restored afterwards.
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
                            c.V0 = m.ReadU16(c.S4);
                            c.S4 = c.S4 + 2u;
                            c.V0 = c.V0 << ((int)(c.S1) & 31);
                            c.S3 = c.S3 | c.V0;
                        }
                        // Symbols below 16 are lengths themselves: the length is written at A1,
                        // the cursor advances, and it is remembered in A3 for later repeats.
                        c.V1 = m.ReadU16(c.A2 + 4u);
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
                            c.V0 = 16u;
                            // S6 takes the two repeat bits here. The symbol 17 and 18 paths below
                            // overwrite it with their own masks.
                            c.S6 = c.S3 & 3u;
                            // Symbol 16 repeats the previous length 3..6 times, with the count
                            // taken from two extra bits.
                            if (c.V1 == c.V0)
                            {
                                c.S1 = c.S1 - 2u;
                                if ((int)(c.S1) >= 0)
                                {
                                    c.S3 = c.S3 >> 2;
                                }
                                else
                                {
                                    c.S3 = c.S3 >> 2;
                                    if (c.S4 != c.S5)
                                    {
                                        c.S1 = c.S1 + c.V0;
                                    }
                                    else
                                    {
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
                                    c.V0 = m.ReadU16(c.S4);
                                    c.S4 = c.S4 + 2u;
                                    c.V0 = c.V0 << ((int)(c.S1) & 31);
                                    c.S3 = c.S3 | c.V0;
                                }
                                // V1 = extra + 2, and the loop writes until V1 steps past -1, so
                                // there are extra + 3 writes. Example: extra 1 gives V1=3 and four
                                // copies of A3.
                                c.V1 = c.S6 + 2u;
                                c.T1 = 0xFFFFFFFFu;
                                if (c.V1 == c.T1)
                                {
                                    c.V0 = c.S2 << 2;
                                }
                                else
                                {
                                    // Writes go to SP+40 + 4*S2. A1 is advanced alongside so both
                                    // cursors stay at the same index.
                                    c.V0 = c.S2 << 2;
                                    c.A0 = c.T1;
                                    c.T0 = m.ReadU32(c.SP + 2604u);
                                    c.V0 = c.V0 + c.T0;
                                    while (true)
                                    {
                                        m.WriteU32(c.V0, c.A3);
                                        c.V0 = c.V0 + 4u;
                                        c.A1 = c.A1 + 4u;
                                        c.V1 = c.V1 - 1u;
                                        if (c.V1 == c.A0)
                                            break;

                                        // S2 advances on every write, with the final increment
                                        // done after the break.
                                        c.S2 = c.S2 + 1u;
                                        Irq.Poll(c, m);
                                    }
                                    c.S2 = c.S2 + 1u;
                                }
                            }
                            else
                            {
                                // Symbol 17 writes a run of 3..10 zero lengths, using three extra
                                // bits.
                                c.V0 = 17u;
                                // The 7-bit mask belongs to the path for symbols above 17. The
                                // symbol 17 path replaces it with a 3-bit mask.
                                c.S6 = c.S3 & 127u;
                                if (c.V1 == c.V0)
                                {
                                    c.S6 = c.S3 & 7u;
                                    c.S1 = c.S1 - 3u;
                                    if ((int)(c.S1) >= 0)
                                    {
                                        c.S3 = c.S3 >> 3;
                                    }
                                    else
                                    {
                                        c.S3 = c.S3 >> 3;
                                        if (c.S4 != c.S5)
                                        {
                                            c.S1 = c.S1 + 16u;
                                        }
                                        else
                                        {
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
                                        c.V0 = m.ReadU16(c.S4);
                                        c.S4 = c.S4 + 2u;
                                        c.V0 = c.V0 << ((int)(c.S1) & 31);
                                        c.S3 = c.S3 | c.V0;
                                    }
                                    // V1 = extra + 2, which again gives extra + 3 zero entries.
                                    // Example: extra 7 gives 10 zeros.
                                    c.V1 = c.S6 + 2u;
                                    c.T1 = 0xFFFFFFFFu;
                                    if (c.V1 == c.T1)
                                    {
                                        c.V0 = c.S2 << 2;
                                    }
                                    else
                                    {
                                        c.V0 = c.S2 << 2;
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
                                                break;

                                            c.S2 = c.S2 + 1u;
                                            Irq.Poll(c, m);
                                        }
                                        c.S2 = c.S2 + 1u;
                                    }
                                }
                                else
                                {
                                    // Any symbol above 17 writes a run of 11..138 zero lengths,
                                    // taken from seven extra bits.
                                    c.S1 = c.S1 - 7u;
                                    if ((int)(c.S1) >= 0)
                                    {
                                        c.S3 = c.S3 >> 7;
                                    }
                                    else
                                    {
                                        c.S3 = c.S3 >> 7;
                                        if (c.S4 != c.S5)
                                        {
                                            c.S1 = c.S1 + 16u;
                                        }
                                        else
                                        {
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
                                        c.V0 = m.ReadU16(c.S4);
                                        c.S4 = c.S4 + 2u;
                                        c.V0 = c.V0 << ((int)(c.S1) & 31);
                                        c.S3 = c.S3 | c.V0;
                                    }
                                    // V1 = extra + 10 gives extra + 11 zeros. Example: extra 0
                                    // gives 11 and extra 127 gives 138.
                                    c.V1 = c.S6 + 10u;
                                    c.T1 = 0xFFFFFFFFu;
                                    if (c.V1 == c.T1)
                                    {
                                        c.V0 = c.S2 << 2;
                                    }
                                    else
                                    {
                                        c.V0 = c.S2 << 2;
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
                                                break;

                                            c.S2 = c.S2 + 1u;
                                            Irq.Poll(c, m);
                                        }
                                        c.S2 = c.S2 + 1u;
                                    }
                                }
                                // After either zero run the previous length becomes 0, so a
                                // following symbol 16 repeats zeros.
                                c.A3 = 0u;
                            }
                        }
                        // The loop ends once S2 reaches the combined count, checked after each
                        // symbol and its run.
                        c.T1 = m.ReadU32(c.SP + 2592u);
                        c.V0 = (uint)((int)c.S2 < (int)c.T1 ? 1 : 0);
                        if (c.V0 == 0u)
                            break;

                        Irq.Poll(c, m);
                    }
                }
                c.V0 = m.ReadU32(c.S0);
                if (c.V0 == 0u)
                {
                    c.A0 = c.S0;
                }
                else
                {
                    c.A0 = c.S0;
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
                // Second table build, over HLIT literal/length lengths starting at SP+40, with
                // A3=257. The table addresses 0x800A6FC0 and 0x800A7000 go in as the fifth and
                // sixth arguments, the outputs are state+56 and state+64, and the last argument is
                // 9.
                c.A0 = c.S0;
                c.A1 = c.SP + 40u;
                c.A2 = m.ReadU32(c.SP + 2600u);
                c.V0 = m.ReadU32(c.S0 + 44u);
                c.A3 = 0x101u;
                m.WriteU32(c.S0 + 52u, c.V0);
                c.V0 = 0x800A0000u;
                c.V0 = c.V0 + 28608u;
                m.WriteU32(c.SP + 16u, c.V0);
                c.V0 = 0x800A0000u;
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
                c.V0 = m.ReadU32(c.S0);
                if (c.V0 == 0u)
                {
                    c.A0 = c.S0;
                }
                else
                {
                    c.A0 = c.S0;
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
                // Arguments for the distance table build. Its lengths start right after the HLIT
                // literal lengths: A1 = SP+40 + 4*HLIT, so HLIT 260 gives SP+1080. A2=HDIST and
                // A3=0, the tables are 0x800A7040 and 0x800A707C, the outputs are state+60 and
                // state+68, and the last argument is 6.
                c.A0 = c.S0;
                c.A3 = 0u;
                c.V0 = 0x800A0000u;
                c.V0 = c.V0 + 28736u;
                m.WriteU32(c.SP + 16u, c.V0);
                c.V0 = 0x800A0000u;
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
                // The build call for these arguments is made in the shared code at the bottom.
                decodeHuffman = true;
            }
            else if (c.S2 == 0u)
            {
                // Stored block; the 1 loaded into V0 is replaced on the next line.
                c.V0 = 1u;
                // Valid bits equal S1+16, so dropping S1&7 bits leaves a whole number of bytes.
                // Example: S1=5 means 21 bits; dropping 5 leaves 16 and S1=0.
                c.V0 = c.S1 & 7u;
                c.S1 = c.S1 - c.V0;
                if ((int)(c.S1) >= 0)
                {
                    c.S3 = c.S3 >> ((int)(c.V0) & 31);
                }
                else
                {
                    c.S3 = c.S3 >> ((int)(c.V0) & 31);
                    if (c.S4 != c.S5)
                    {
                        c.S1 = c.S1 + 16u;
                    }
                    else
                    {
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
                    c.V0 = m.ReadU16(c.S4);
                    c.S4 = c.S4 + 2u;
                    c.V0 = c.V0 << ((int)(c.S1) & 31);
                    c.S3 = c.S3 | c.V0;
                }
                // The next 16 bits give the byte count of the stored block, which is kept at
                // SP+2592.
                c.S6 = c.S3 & 65535u;
                c.S1 = c.S1 - 16u;
                if ((int)(c.S1) >= 0)
                {
                    c.S3 = c.S3 >> 16;
                }
                else
                {
                    c.S3 = c.S3 >> 16;
                    if (c.S4 != c.S5)
                    {
                        c.S1 = c.S1 + 16u;
                    }
                    else
                    {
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
                    c.V0 = m.ReadU16(c.S4);
                    c.S4 = c.S4 + 2u;
                    c.V0 = c.V0 << ((int)(c.S1) & 31);
                    c.S3 = c.S3 | c.V0;
                }
                m.WriteU32(c.SP + 2592u, c.S6);
                c.S6 = c.S3 & 65535u;
                c.S1 = c.S1 - 16u;
                if ((int)(c.S1) >= 0)
                {
                    c.S3 = c.S3 >> 16;
                }
                else
                {
                    c.S3 = c.S3 >> 16;
                    if (c.S4 != c.S5)
                    {
                        c.S1 = c.S1 + 16u;
                    }
                    else
                    {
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
                    c.V0 = m.ReadU16(c.S4);
                    c.S4 = c.S4 + 2u;
                    c.V0 = c.V0 << ((int)(c.S1) & 31);
                    c.S3 = c.S3 | c.V0;
                }
                // T0 = count - 1. A count of 0 gives -1, which matches T1 and skips the copy
                // entirely. Example: count 3 gives T0=2 and three bytes copied.
                c.T0 = m.ReadU32(c.SP + 2592u);
                c.T1 = 0xFFFFFFFFu;
                c.T0 = c.T0 - 1u;
                if (c.T0 == c.T1)
                {
                    m.WriteU32(c.SP + 2592u, c.T0);
                }
                else
                {
                    m.WriteU32(c.SP + 2592u, c.T0);
                    // S2 holds -1 as the loop's end marker.
                    c.S2 = c.T1;
                    while (true)
                    {
                        // When the output pointer S7 has reached its end FP, the callback at
                        // state+28 is called with the registers saved (+36 receives FP, which
                        // equals S7 here). S7 and FP are then reloaded so the callback can provide
                        // new output room.
                        if (c.S7 != c.FP)
                        {
                            c.A0 = c.S0;
                        }
                        else
                        {
                            c.A0 = c.S0;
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
                        // The buffer is byte-aligned at this point, so each copied byte is simply
                        // the next 8 buffered bits.
                        c.S6 = c.S3 & 255u;
                        c.S1 = c.S1 - 8u;
                        if ((int)(c.S1) >= 0)
                        {
                            c.S3 = c.S3 >> 8;
                        }
                        else
                        {
                            c.S3 = c.S3 >> 8;
                            if (c.S4 != c.S5)
                            {
                                c.S1 = c.S1 + 16u;
                            }
                            else
                            {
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
                            c.V0 = m.ReadU16(c.S4);
                            c.S4 = c.S4 + 2u;
                            c.V0 = c.V0 << ((int)(c.S1) & 31);
                            c.S3 = c.S3 | c.V0;
                        }
                        // The byte is stored at S7 and the output pointer advances by one.
                        m.WriteU8(c.S7, (byte)(c.S6));
                        // The remaining count is reloaded from SP+2592 each pass because T0 does
                        // not survive the callback. It is written back before looping.
                        c.T0 = m.ReadU32(c.SP + 2592u);
                        c.S7 = c.S7 + 1u;
                        c.T0 = c.T0 - 1u;
                        // The copy ends when the decremented count reaches -1, after exactly count
                        // bytes.
                        if (c.T0 == c.S2)
                            break;

                        m.WriteU32(c.SP + 2592u, c.T0);
                        Irq.Poll(c, m);
                    }
                    m.WriteU32(c.SP + 2592u, c.T0);
                }
            }
            else
            {
                // Fixed block: builds the standard length arrays on the stack instead of reading
                // them. A0=8 is the first fill value.
                c.V0 = 1u;
                c.A0 = 8u;
                if (c.S2 == c.V0)
                {
                    // Fills downward from SP+1876 while S2 runs from 143 to 0: 144 words of 8,
                    // covering entries 0..143 of the array at SP+1304 (1876 - 143*4 = 1304).
                    c.S2 = 143u;
                    c.V0 = m.ReadU32(c.S0 + 44u);
                    c.V1 = c.SP + 1876u;
                    m.WriteU32(c.S0 + 52u, c.V0);
                    while (true)
                    {
                        m.WriteU32(c.V1, c.A0);
                        c.S2 = c.S2 - 1u;
                        if ((int)(c.S2) < 0)
                            break;

                        c.V1 = c.V1 - 4u;
                        Irq.Poll(c, m);
                    }
                    c.V1 = c.V1 - 4u;
                    // Entries 144..255 start at SP+1880 (1304 + 144*4) and get 9.
                    c.S2 = 144u;
                    c.A0 = 9u;
                    c.V1 = c.SP + 1880u;
                    while (true)
                    {
                        m.WriteU32(c.V1, c.A0);
                        c.S2 = c.S2 + 1u;
                        c.V0 = (uint)((int)c.S2 < 256 ? 1 : 0);
                        if (c.V0 == 0u)
                            break;

                        c.V1 = c.V1 + 4u;
                        Irq.Poll(c, m);
                    }
                    c.V1 = c.V1 + 4u;
                    // S2 is 256 here, so entries 256..279 get 7.
                    c.V0 = (uint)((int)c.S2 < 280 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        c.V0 = c.S2 << 2;
                    }
                    else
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
                                break;

                            c.V1 = c.V1 + 4u;
                            Irq.Poll(c, m);
                        }
                        c.V1 = c.V1 + 4u;
                    }
                    // Entries 280..287 get 8, which completes the 288-entry literal/length array.
                    c.V0 = (uint)((int)c.S2 < 288 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        c.V1 = c.SP + 1304u;
                    }
                    else
                    {
                        c.V1 = c.SP + 1304u;
                        c.A0 = 8u;
                        c.V0 = c.S2 << 2;
                        c.V1 = c.V0 + c.V1;
                        while (true)
                        {
                            m.WriteU32(c.V1, c.A0);
                            c.S2 = c.S2 + 1u;
                            c.V0 = (uint)((int)c.S2 < 288 ? 1 : 0);
                            if (c.V0 == 0u)
                                break;

                            c.V1 = c.V1 + 4u;
                            Irq.Poll(c, m);
                        }
                        c.V1 = c.V1 + 4u;
                    }
                    // Thirty distance lengths of 5 are written downward from SP+2572 to SP+2456
                    // (2572 - 29*4).
                    c.V1 = 5u;
                    c.S2 = 29u;
                    c.V0 = c.SP + 2572u;
                    while (true)
                    {
                        m.WriteU32(c.V0, c.V1);
                        c.S2 = c.S2 - 1u;
                        if ((int)(c.S2) < 0)
                            break;

                        c.V0 = c.V0 - 4u;
                        Irq.Poll(c, m);
                    }
                    c.V0 = c.V0 - 4u;
                    // Literal/length build as in the dynamic case, but with 288 lengths from
                    // SP+1304 and 7 as the last argument.
                    c.A0 = c.S0;
                    c.A1 = c.SP + 1304u;
                    c.A2 = 288u;
                    c.A3 = 257u;
                    c.V0 = 0x800A0000u;
                    c.V0 = c.V0 + 28608u;
                    m.WriteU32(c.SP + 16u, c.V0);
                    c.V0 = 0x800A0000u;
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
                    // Distance build arguments: 30 lengths at SP+2456, A3=0, outputs state+60 and
                    // state+68, last argument 5. The call itself happens in the shared code below.
                    c.A0 = c.S0;
                    c.A1 = c.SP + 2456u;
                    c.A2 = 30u;
                    c.A3 = 0u;
                    c.V0 = 0x800A0000u;
                    c.V0 = c.V0 + 28736u;
                    m.WriteU32(c.SP + 16u, c.V0);
                    c.V0 = 0x800A0000u;
                    c.V0 = c.V0 + 28796u;
                    m.WriteU32(c.SP + 20u, c.V0);
                    c.V0 = c.S0 + 60u;
                    m.WriteU32(c.SP + 24u, c.V0);
                    c.V0 = c.S0 + 68u;
                    m.WriteU32(c.SP + 28u, c.V0);
                    c.V0 = 5u;
                    m.WriteU32(c.SP + 32u, c.V0);
                    decodeHuffman = true;
                }
            }
            // Shared end of both Huffman block types: runs the pending distance table build, calls
            // the hook if one is set, then decodes the block's symbols.
            if (decodeHuffman)
            {
                c.RA = 0x80085794u;
                Dispatcher.Call(c, m, 0x80083E00u);
                c.V0 = m.ReadU32(c.S0);
                if (c.V0 == 0u)
                {
                    c.A0 = c.S0;
                }
                else
                {
                    c.A0 = c.S0;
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
                // The decode routine gets the state record in A0. The registers are written to the
                // record beforehand and read back from S0 itself afterwards, not from a returned
                // pointer, so the record is updated in place.
                c.A0 = c.S0;
                m.WriteU32(c.S0 + 36u, c.S7);
                m.WriteU32(c.S0 + 40u, c.FP);
                m.WriteU32(c.S0 + 12u, c.S4);
                m.WriteU32(c.S0 + 16u, c.S5);
                m.WriteU32(c.S0 + 20u, c.S3);
                m.WriteU32(c.S0 + 24u, c.S1);
                c.RA = 0x80085800u;
                Dispatcher.Call(c, m, 0x80084364u);
                c.S7 = m.ReadU32(c.S0 + 36u);
                c.FP = m.ReadU32(c.S0 + 40u);
                c.S4 = m.ReadU32(c.S0 + 12u);
                c.S5 = m.ReadU32(c.S0 + 16u);
                c.S3 = m.ReadU32(c.S0 + 20u);
                c.S1 = m.ReadU32(c.S0 + 24u);
            }
            // Stops after a block whose final bit was 1. Otherwise it captures the next header bit
            // and loops.
            c.T1 = m.ReadU32(c.SP + 2584u);
            if (c.T1 != 0u)
                break;

            c.S6 = c.S3 & 1u;
            Irq.Poll(c, m);
        }
        c.S6 = c.S3 & 1u;
        // Restores the saved registers from the frame and releases its 2664 bytes.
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
