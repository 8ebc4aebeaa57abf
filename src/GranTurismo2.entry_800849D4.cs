/*
 * Decodes a stream of DEFLATE blocks from an input buffer in guest memory into an output buffer in
 * guest memory, using a state record that S0 points to. It first reads a header: one byte that it
 * keeps as flags, six bytes that it skips, and, when bit 3 of the flag byte is set, a byte string
 * ending in zero. Each block then gives a final flag and a type. Stored blocks are copied byte by
 * byte here. Fixed and dynamic blocks get code-length arrays built on the stack, two Huffman
 * tables built by InflateTableBuilder, and symbol decoding by InflateCodeDecoder. Before each
 * guest call the bit-buffer, input and output registers are written back to the record, and they
 * are reloaded afterwards, because a callback may return a different record.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// S3 is a bit buffer that holds S1+16 valid bits, and S1 stays between 0 and 15 after each
    /// take. S4 and S5 are the input pointer and its end, S7 and FP are the output pointer and its
    /// end, and SP points at a 2664-byte frame. To take n bits, the code reads the low n bits of S3
    /// first, shifts them out, and subtracts n from S1. If S1 goes negative, it adds 16 to S1 and
    /// ORs one 16-bit unit from S4 in at bit S1. Example: S1=3 means 19 valid bits. Taking 8 gives
    /// S1=-5 and leaves 11 valid bits. S1 becomes 11, and the new unit lands at bit 11, giving 27 =
    /// 11+16 valid bits.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800849D4(CpuContext c, IMemory m)
    {
        // The header byte is masked out before the shift and any refill, so what the refill ORs
        // into the higher bits cannot change it.
        c.S6 = c.S3 & 255;
        c.S1 = (uint)((int)c.S1 - 8);
        // If S1 is not negative, the 16-bit reserve still covered the bits taken, so the shift is
        // enough and no input is read.
        if ((int)c.S1 >= 0)
        {
            c.S3 >>= 8;
        }
        else
        {
            c.S3 >>= 8;
            // Only when the input pointer has reached the input end is the refill callback at
            // state offset 4 called. Otherwise the next 16-bit unit is read directly.
            if (c.S4 != c.S5)
            {
                // Adding 16 gives the bit position where the next 16-bit unit will be placed.
                // Example: -5 + 16 = 11.
                c.S1 += 16;
            }
            else
            {
                c.S1 += 16;
                // The decoder registers are saved into the record: input pointer and end (both
                // equal to S5 here), bit buffer at 20, bit count at 24, output pointer and end at
                // 36 and 40, and S6 at 72. The callback at offset 4 receives the record in A0.
                c.V0 = m.ReadU32(c.S0 + 4);
                c.A0 = c.S0;
                m.WriteU32(c.A0 + 12, c.S5);
                m.WriteU32(c.A0 + 16, c.S5);
                m.WriteU32(c.A0 + 20, c.S3);
                m.WriteU32(c.A0 + 24, c.S1);
                m.WriteU32(c.A0 + 36, c.S7);
                m.WriteU32(c.A0 + 40, c.FP);
                m.WriteU32(c.A0 + 72, c.S6);
                // RA holds the guest return address, so the dispatched call comes back to this
                // point of the routine.
                c.RA = 0x80084a14;
                Dispatcher.Call(c, m, c.V0);
                // The callback's result becomes the record pointer from here on, and every decoder
                // register is reloaded from it. Reloading S6 keeps the header byte taken above
                // across the call.
                c.S0 = c.V0;
                c.S4 = m.ReadU32(c.S0 + 12);
                c.S5 = m.ReadU32(c.S0 + 16);
                c.S3 = m.ReadU32(c.S0 + 20);
                c.S1 = m.ReadU32(c.S0 + 24);
                c.S7 = m.ReadU32(c.S0 + 36);
                c.FP = m.ReadU32(c.S0 + 40);
                c.S6 = m.ReadU32(c.S0 + 72);
            }
            // The refill reads one 16-bit unit at S4 and ORs it in above the valid bits already
            // held, which restores the S1+16 valid-bit rule.
            c.V0 = m.ReadU16(c.S4);
            c.S4 += 2;
            c.V0 <<= (int)(c.S1 & 31);
            c.S3 |= c.V0;
        }
        // The first header byte is kept in the frame at SP+2576. Bit 3 of it is tested after the
        // next six bytes have been skipped.
        m.WriteU32(c.SP + 2576, c.S6);
        // S2 counts down from 5, and the loop leaves when S2 wraps to uint.MaxValue. Bytes are
        // taken with S2 at 5, 4, 3, 2, 1 and 0, so exactly six bytes are consumed.
        c.S2 = 5;
        c.S6 = c.S3 & 255;
        while (true)
        {
            c.S1 = (uint)((int)c.S1 - 8);
            if ((int)c.S1 >= 0)
            {
                c.S3 >>= 8;
            }
            else
            {
                c.S3 >>= 8;
                if (c.S4 != c.S5)
                {
                    c.S1 += 16;
                }
                else
                {
                    c.S1 += 16;
                    c.V0 = m.ReadU32(c.S0 + 4);
                    c.A0 = c.S0;
                    m.WriteU32(c.A0 + 12, c.S5);
                    m.WriteU32(c.A0 + 16, c.S5);
                    m.WriteU32(c.A0 + 20, c.S3);
                    m.WriteU32(c.A0 + 24, c.S1);
                    m.WriteU32(c.A0 + 36, c.S7);
                    m.WriteU32(c.A0 + 40, c.FP);
                    m.WriteU32(c.A0 + 72, c.S6);
                    c.RA = 0x80084a8c;
                    Dispatcher.Call(c, m, c.V0);
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 12);
                    c.S5 = m.ReadU32(c.S0 + 16);
                    c.S3 = m.ReadU32(c.S0 + 20);
                    c.S1 = m.ReadU32(c.S0 + 24);
                    c.S7 = m.ReadU32(c.S0 + 36);
                    c.FP = m.ReadU32(c.S0 + 40);
                }
                c.V0 = m.ReadU16(c.S4);
                c.S4 += 2;
                c.V0 <<= (int)(c.S1 & 31);
                c.S3 |= c.V0;
            }
            // The decrement happens after the byte is taken, so the take for S2 = 0 is still done
            // before the value wraps to MaxValue.
            c.S2 -= 1;
            c.T0 = uint.MaxValue;
            if (c.S2 == c.T0)
            {
                break;
            }
            c.S6 = c.S3 & 255;
            // The interrupt layer is polled before each repeat of every loop in this routine, so
            // long decodes still let it run.
            Irq.Poll(c, m);
        }
        c.S6 = c.S3 & 255;
        c.T1 = m.ReadU32(c.SP + 2576);
        // With bit 3 of the saved header byte clear, no further header bytes are read and block
        // decoding starts at once.
        c.V0 = c.T1 & 8;
        if (c.V0 != 0)
        {
            // Takes one byte per turn and stops after taking a zero byte. S6 holds the byte just
            // consumed, so the terminating zero is also removed from the stream.
            while (true)
            {
                c.S1 = (uint)((int)c.S1 - 8);
                if ((int)c.S1 >= 0)
                {
                    c.S3 >>= 8;
                }
                else
                {
                    c.S3 >>= 8;
                    if (c.S4 != c.S5)
                    {
                        c.S1 += 16;
                    }
                    else
                    {
                        c.S1 += 16;
                        c.V0 = m.ReadU32(c.S0 + 4);
                        c.A0 = c.S0;
                        m.WriteU32(c.A0 + 12, c.S5);
                        m.WriteU32(c.A0 + 16, c.S5);
                        m.WriteU32(c.A0 + 20, c.S3);
                        m.WriteU32(c.A0 + 24, c.S1);
                        m.WriteU32(c.A0 + 36, c.S7);
                        m.WriteU32(c.A0 + 40, c.FP);
                        m.WriteU32(c.A0 + 72, c.S6);
                        c.RA = 0x80084b18;
                        Dispatcher.Call(c, m, c.V0);
                        c.S0 = c.V0;
                        c.S4 = m.ReadU32(c.S0 + 12);
                        c.S5 = m.ReadU32(c.S0 + 16);
                        c.S3 = m.ReadU32(c.S0 + 20);
                        c.S1 = m.ReadU32(c.S0 + 24);
                        c.S7 = m.ReadU32(c.S0 + 36);
                        c.FP = m.ReadU32(c.S0 + 40);
                        c.S6 = m.ReadU32(c.S0 + 72);
                    }
                    c.V0 = m.ReadU16(c.S4);
                    c.S4 += 2;
                    c.V0 <<= (int)(c.S1 & 31);
                    c.S3 |= c.V0;
                }
                // The test looks at the byte taken before this turn's shift, which is the byte
                // whose bits were just dropped.
                if (c.S6 == 0)
                {
                    break;
                }
                c.S6 = c.S3 & 255;
                Irq.Poll(c, m);
            }
            c.S6 = c.S3 & 255;
        }
        // SP+2604 holds a pointer to the code-length array at SP+40, four bytes per entry. Later
        // steps reload it from the frame rather than keeping it in a register across calls.
        c.T0 = c.SP + 40;
        m.WriteU32(c.SP + 2604, c.T0);
        // The block loop starts here. The low bit taken is the block's final flag, stored at
        // SP+2584 and tested at L5 after the block has been handled.
        c.S6 = c.S3 & 1;
        while (true)
        {
            // A one-bit take uses the same rule as the 8-bit takes. Only the shift amount and the
            // mask differ.
            c.S1 = (uint)((int)c.S1 - 1);
            if ((int)c.S1 >= 0)
            {
                c.S3 >>= 1;
            }
            else
            {
                c.S3 >>= 1;
                if (c.S4 != c.S5)
                {
                    c.S1 += 16;
                }
                else
                {
                    c.S1 += 16;
                    c.V0 = m.ReadU32(c.S0 + 4);
                    c.A0 = c.S0;
                    m.WriteU32(c.A0 + 12, c.S5);
                    m.WriteU32(c.A0 + 16, c.S5);
                    m.WriteU32(c.A0 + 20, c.S3);
                    m.WriteU32(c.A0 + 24, c.S1);
                    m.WriteU32(c.A0 + 36, c.S7);
                    m.WriteU32(c.A0 + 40, c.FP);
                    m.WriteU32(c.A0 + 72, c.S6);
                    c.RA = 0x80084b98;
                    Dispatcher.Call(c, m, c.V0);
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 12);
                    c.S5 = m.ReadU32(c.S0 + 16);
                    c.S3 = m.ReadU32(c.S0 + 20);
                    c.S1 = m.ReadU32(c.S0 + 24);
                    c.S7 = m.ReadU32(c.S0 + 36);
                    c.FP = m.ReadU32(c.S0 + 40);
                    c.S6 = m.ReadU32(c.S0 + 72);
                }
                c.V0 = m.ReadU16(c.S4);
                c.S4 += 2;
                c.V0 <<= (int)(c.S1 & 31);
                c.S3 |= c.V0;
            }
            m.WriteU32(c.SP + 2584, c.S6);
            // The next two bits are the block type. After the optional callback below, the type
            // moves to S2 and selects the branch: 2 means dynamic, 0 means stored, 1 means fixed,
            // and 3 decodes nothing.
            c.S6 = c.S3 & 3;
            c.S1 = (uint)((int)c.S1 - 2);
            if ((int)c.S1 >= 0)
            {
                c.S3 >>= 2;
            }
            else
            {
                c.S3 >>= 2;
                if (c.S4 != c.S5)
                {
                    c.S1 += 16;
                }
                else
                {
                    c.S1 += 16;
                    c.V0 = m.ReadU32(c.S0 + 4);
                    c.A0 = c.S0;
                    m.WriteU32(c.A0 + 12, c.S5);
                    m.WriteU32(c.A0 + 16, c.S5);
                    m.WriteU32(c.A0 + 20, c.S3);
                    m.WriteU32(c.A0 + 24, c.S1);
                    m.WriteU32(c.A0 + 36, c.S7);
                    m.WriteU32(c.A0 + 40, c.FP);
                    m.WriteU32(c.A0 + 72, c.S6);
                    c.RA = 0x80084c0c;
                    Dispatcher.Call(c, m, c.V0);
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 12);
                    c.S5 = m.ReadU32(c.S0 + 16);
                    c.S3 = m.ReadU32(c.S0 + 20);
                    c.S1 = m.ReadU32(c.S0 + 24);
                    c.S7 = m.ReadU32(c.S0 + 36);
                    c.FP = m.ReadU32(c.S0 + 40);
                    c.S6 = m.ReadU32(c.S0 + 72);
                }
                c.V0 = m.ReadU16(c.S4);
                c.S4 += 2;
                c.V0 <<= (int)(c.S1 & 31);
                c.S3 |= c.V0;
            }
            // A nonzero word at state offset 0 is a guest callback, called between phases with the
            // state saved. This path saves the real S4, not S5, at offset 12. A zero word skips
            // the call.
            c.V0 = m.ReadU32(c.S0);
            if (c.V0 == 0)
            {
                // The type is moved into S2 on both paths, before the callback can reload S6 from
                // the record.
                c.S2 = c.S6;
            }
            else
            {
                c.S2 = c.S6;
                c.A0 = c.S0;
                m.WriteU32(c.A0 + 12, c.S4);
                m.WriteU32(c.A0 + 16, c.S5);
                m.WriteU32(c.A0 + 20, c.S3);
                m.WriteU32(c.A0 + 24, c.S1);
                m.WriteU32(c.A0 + 36, c.S7);
                m.WriteU32(c.A0 + 40, c.FP);
                m.WriteU32(c.A0 + 72, c.S6);
                c.RA = 0x80084c70;
                Dispatcher.Call(c, m, c.V0);
                c.S0 = c.V0;
                c.S4 = m.ReadU32(c.S0 + 12);
                c.S5 = m.ReadU32(c.S0 + 16);
                c.S3 = m.ReadU32(c.S0 + 20);
                c.S1 = m.ReadU32(c.S0 + 24);
                c.S7 = m.ReadU32(c.S0 + 36);
                c.FP = m.ReadU32(c.S0 + 40);
                c.S6 = m.ReadU32(c.S0 + 72);
            }
            c.V0 = 2;
            if (c.S2 == c.V0)
            {
                // For a dynamic block, five bits plus 257 give the literal/length code count,
                // stored at SP+2600. Example: bits 29 give 286.
                c.S6 = c.S3 & 31;
                c.S1 = (uint)((int)c.S1 - 5);
                if ((int)c.S1 >= 0)
                {
                    c.S3 >>= 5;
                }
                else
                {
                    c.S3 >>= 5;
                    if (c.S4 != c.S5)
                    {
                        c.S1 += 16;
                    }
                    else
                    {
                        c.S1 += 16;
                        c.V0 = m.ReadU32(c.S0 + 4);
                        c.A0 = c.S0;
                        m.WriteU32(c.A0 + 12, c.S5);
                        m.WriteU32(c.A0 + 16, c.S5);
                        m.WriteU32(c.A0 + 20, c.S3);
                        m.WriteU32(c.A0 + 24, c.S1);
                        m.WriteU32(c.A0 + 36, c.S7);
                        m.WriteU32(c.A0 + 40, c.FP);
                        m.WriteU32(c.A0 + 72, c.S6);
                        c.RA = 0x80084cdc;
                        Dispatcher.Call(c, m, c.V0);
                        c.S0 = c.V0;
                        c.S4 = m.ReadU32(c.S0 + 12);
                        c.S5 = m.ReadU32(c.S0 + 16);
                        c.S3 = m.ReadU32(c.S0 + 20);
                        c.S1 = m.ReadU32(c.S0 + 24);
                        c.S7 = m.ReadU32(c.S0 + 36);
                        c.FP = m.ReadU32(c.S0 + 40);
                        c.S6 = m.ReadU32(c.S0 + 72);
                    }
                    c.V0 = m.ReadU16(c.S4);
                    c.S4 += 2;
                    c.V0 <<= (int)(c.S1 & 31);
                    c.S3 |= c.V0;
                }
                c.S6 = c.S6 + 257;
                m.WriteU32(c.SP + 2600, c.S6);
                // Five bits plus 1 give the distance code count, stored at SP+2596. Bits 0 give 1
                // and bits 31 give 32.
                c.S6 = c.S3 & 31;
                c.S1 = (uint)((int)c.S1 - 5);
                if ((int)c.S1 >= 0)
                {
                    c.S3 >>= 5;
                }
                else
                {
                    c.S3 >>= 5;
                    if (c.S4 != c.S5)
                    {
                        c.S1 += 16;
                    }
                    else
                    {
                        c.S1 += 16;
                        c.V0 = m.ReadU32(c.S0 + 4);
                        c.A0 = c.S0;
                        m.WriteU32(c.A0 + 12, c.S5);
                        m.WriteU32(c.A0 + 16, c.S5);
                        m.WriteU32(c.A0 + 20, c.S3);
                        m.WriteU32(c.A0 + 24, c.S1);
                        m.WriteU32(c.A0 + 36, c.S7);
                        m.WriteU32(c.A0 + 40, c.FP);
                        m.WriteU32(c.A0 + 72, c.S6);
                        c.RA = 0x80084d54;
                        Dispatcher.Call(c, m, c.V0);
                        c.S0 = c.V0;
                        c.S4 = m.ReadU32(c.S0 + 12);
                        c.S5 = m.ReadU32(c.S0 + 16);
                        c.S3 = m.ReadU32(c.S0 + 20);
                        c.S1 = m.ReadU32(c.S0 + 24);
                        c.S7 = m.ReadU32(c.S0 + 36);
                        c.FP = m.ReadU32(c.S0 + 40);
                        c.S6 = m.ReadU32(c.S0 + 72);
                    }
                    c.V0 = m.ReadU16(c.S4);
                    c.S4 += 2;
                    c.V0 <<= (int)(c.S1 & 31);
                    c.S3 |= c.V0;
                }
                c.S6 = c.S6 + 1;
                m.WriteU32(c.SP + 2596, c.S6);
                // Four bits plus 4 give how many 3-bit code-length lengths follow, so A1 ranges
                // from 4 to 19.
                c.S6 = c.S3 & 15;
                c.S1 = (uint)((int)c.S1 - 4);
                if ((int)c.S1 >= 0)
                {
                    c.S3 >>= 4;
                }
                else
                {
                    c.S3 >>= 4;
                    if (c.S4 != c.S5)
                    {
                        c.S1 += 16;
                    }
                    else
                    {
                        c.S1 += 16;
                        c.V0 = m.ReadU32(c.S0 + 4);
                        c.A0 = c.S0;
                        m.WriteU32(c.A0 + 12, c.S5);
                        m.WriteU32(c.A0 + 16, c.S5);
                        m.WriteU32(c.A0 + 20, c.S3);
                        m.WriteU32(c.A0 + 24, c.S1);
                        m.WriteU32(c.A0 + 36, c.S7);
                        m.WriteU32(c.A0 + 40, c.FP);
                        m.WriteU32(c.A0 + 72, c.S6);
                        c.RA = 0x80084dcc;
                        Dispatcher.Call(c, m, c.V0);
                        c.S0 = c.V0;
                        c.S4 = m.ReadU32(c.S0 + 12);
                        c.S5 = m.ReadU32(c.S0 + 16);
                        c.S3 = m.ReadU32(c.S0 + 20);
                        c.S1 = m.ReadU32(c.S0 + 24);
                        c.S7 = m.ReadU32(c.S0 + 36);
                        c.FP = m.ReadU32(c.S0 + 40);
                        c.S6 = m.ReadU32(c.S0 + 72);
                    }
                    c.V0 = m.ReadU16(c.S4);
                    c.S4 += 2;
                    c.V0 <<= (int)(c.S1 & 31);
                    c.S3 |= c.V0;
                }
                // S2 indexes the reading position of the code-length lengths and starts at 0.
                c.S2 = 0;
                // The word at state offset 44 is copied to offset 52 before each group of table
                // builds. The literal/length build and the fixed-table builds repeat this copy.
                c.V0 = m.ReadU32(c.S0 + 44);
                c.A1 = c.S6 + 4;
                // A count of zero or less would jump to L1, which only zero-fills. Since A1 is
                // S6+4 and S6 is at most 15, A1 is at least 4 here.
                if ((int)c.A1 <= 0)
                {
                    m.WriteU32(c.S0 + 52, c.V0);
                    goto L1;
                }
                m.WriteU32(c.S0 + 52, c.V0);
                // Reads A1 three-bit lengths. Each one goes to SP+40 plus four times the byte at
                // 0x800A70B8+S2, a fixed byte table that maps reading position to array slot, so
                // the lengths land in permuted order.
                while (true)
                {
                    c.S6 = c.S3 & 7;
                    c.S1 = (uint)((int)c.S1 - 3);
                    c.T1 = 2148139008;
                    c.T1 += 28856;
                    c.V0 = c.S2 + c.T1;
                    c.S3 >>= 3;
                    c.V0 = m.ReadU8(c.V0);
                    // The array base is reloaded from SP+2604 on every step, and the slot address
                    // in V1 is formed before the refill.
                    c.T0 = m.ReadU32(c.SP + 2604);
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
                            c.S1 += 16;
                        }
                        else
                        {
                            c.S1 += 16;
                            c.V0 = m.ReadU32(c.S0 + 4);
                            c.A0 = c.S0;
                            m.WriteU32(c.A0 + 12, c.S5);
                            m.WriteU32(c.A0 + 16, c.S5);
                            m.WriteU32(c.A0 + 20, c.S3);
                            m.WriteU32(c.A0 + 24, c.S1);
                            m.WriteU32(c.A0 + 36, c.S7);
                            m.WriteU32(c.A0 + 40, c.FP);
                            m.WriteU32(c.A0 + 72, c.S6);
                            // V1, the slot address, and A1, the count, are both still needed after
                            // the refill callback, so they are spilled to SP+2608 and SP+2612 and
                            // reloaded afterwards.
                            m.WriteU32(c.SP + 2608, c.V1);
                            m.WriteU32(c.SP + 2612, c.A1);
                            c.RA = 0x80084e74;
                            Dispatcher.Call(c, m, c.V0);
                            c.S0 = c.V0;
                            c.S4 = m.ReadU32(c.S0 + 12);
                            c.S5 = m.ReadU32(c.S0 + 16);
                            c.S3 = m.ReadU32(c.S0 + 20);
                            c.S1 = m.ReadU32(c.S0 + 24);
                            c.S7 = m.ReadU32(c.S0 + 36);
                            c.FP = m.ReadU32(c.S0 + 40);
                            c.S6 = m.ReadU32(c.S0 + 72);
                            c.A1 = m.ReadU32(c.SP + 2612);
                            c.V1 = m.ReadU32(c.SP + 2608);
                        }
                        c.V0 = m.ReadU16(c.S4);
                        c.S4 += 2;
                        c.V0 <<= (int)(c.S1 & 31);
                        c.S3 |= c.V0;
                    }
                    // The count test comes before the store. Each length is written once: either
                    // before the next turn or after the break.
                    c.S2 += 1;
                    c.V0 = (int)c.S2 < (int)c.A1 ? 1u : 0u;
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    m.WriteU32(c.V1, c.S6);
                    Irq.Poll(c, m);
                }
                m.WriteU32(c.V1, c.S6);
                // If fewer than 19 lengths were read, the slots for reading positions A1 to 18 are
                // left to the code at L0, which zeroes them.
                c.V0 = c.S2 < 19 ? 1u : 0u;
                goto L2;
// T1 is set back to 0x800A0000 before each jump here, so adding 28856 again reaches the same
// permutation table. S2 is advanced only after it has been used as the index.
L0:
                c.T1 += 28856;
                c.V0 = c.S2 + c.T1;
                c.S2 += 1;
                c.V0 = m.ReadU8(c.V0);
                c.T0 = m.ReadU32(c.SP + 2604);
                c.V0 <<= 2;
                c.V0 = c.T0 + c.V0;
                m.WriteU32(c.V0, 0);
L1:
                c.V0 = c.S2 < 19 ? 1u : 0u;
L2:
                if (c.V0 != 0)
                {
                    c.T1 = 2148139008;
                    Irq.Poll(c, m);
                    goto L0;
                }
                // The table for code-length symbols is built from the 19 lengths at SP+40. A2 and
                // A3 are both 19, the fifth and sixth stack arguments are zero, the seventh and
                // eighth point at state offsets 56 and 64, and the ninth is 7.
                c.T1 = 2148139008;
                c.A0 = c.S0;
                c.A1 = c.SP + 40;
                c.A2 = 19;
                c.A3 = c.A2;
                c.V0 = c.S0 + 56;
                m.WriteU32(c.SP + 24, c.V0);
                c.V0 = c.S0 + 64;
                m.WriteU32(c.SP + 28, c.V0);
                c.V0 = 7;
                m.WriteU32(c.SP + 16, 0);
                m.WriteU32(c.SP + 20, 0);
                m.WriteU32(c.SP + 32, c.V0);
                c.RA = 0x80084f24;
                Dispatcher.Call(c, m, InflateTableBuilder);
                c.V0 = m.ReadU32(c.S0);
                if (c.V0 == 0)
                {
                    c.A0 = c.S0;
                }
                else
                {
                    c.A0 = c.S0;
                    m.WriteU32(c.A0 + 12, c.S4);
                    m.WriteU32(c.A0 + 16, c.S5);
                    m.WriteU32(c.A0 + 20, c.S3);
                    m.WriteU32(c.A0 + 24, c.S1);
                    m.WriteU32(c.A0 + 36, c.S7);
                    m.WriteU32(c.A0 + 40, c.FP);
                    m.WriteU32(c.A0 + 72, c.S6);
                    c.RA = 0x80084f54;
                    Dispatcher.Call(c, m, c.V0);
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 12);
                    c.S5 = m.ReadU32(c.S0 + 16);
                    c.S3 = m.ReadU32(c.S0 + 20);
                    c.S1 = m.ReadU32(c.S0 + 24);
                    c.S7 = m.ReadU32(c.S0 + 36);
                    c.FP = m.ReadU32(c.S0 + 40);
                    c.S6 = m.ReadU32(c.S0 + 72);
                }
                // A3 holds the previous length, which symbol 16 repeats, and starts at 0. S2
                // counts the lengths written.
                c.A3 = 0;
                c.T1 = m.ReadU32(c.SP + 2600);
                c.T0 = m.ReadU32(c.SP + 2596);
                c.V0 = 1;
                // The number of lengths to read is HLIT + HDIST, kept at SP+2592. Example: 286 +
                // 30 = 316.
                c.T1 = c.T1 + c.T0;
                m.WriteU32(c.SP + 2592, c.T1);
                c.V1 = m.ReadU32(c.S0 + 64);
                c.T0 = m.ReadU32(c.SP + 2592);
                // The lookup mask is (1 << width) - 1, where the width comes from state offset 64.
                // A width of 7 gives 127. The mask is kept at SP+2588.
                c.V0 <<= (int)(c.V1 & 31);
                c.V0 -= 1;
                m.WriteU32(c.SP + 2588, c.V0);
                // State offset 56 is read as the base of the table just built and saved at
                // SP+2580.
                c.T1 = m.ReadU32(c.S0 + 56);
                c.S2 = c.A3;
                if ((int)c.T0 <= 0)
                {
                    m.WriteU32(c.SP + 2580, c.T1);
                }
                else
                {
                    m.WriteU32(c.SP + 2580, c.T1);
                    c.A1 = m.ReadU32(c.SP + 2604);
                    // Each step uses the low mask bits of S3 as an index into 8-byte entries. Byte
                    // 6 of an entry gives the bits to drop and halfword 4 gives the symbol.
                    // Example: index 5 selects the entry at base+40.
                    while (true)
                    {
                        c.T1 = m.ReadU32(c.SP + 2588);
                        c.T0 = m.ReadU32(c.SP + 2580);
                        c.V0 = c.S3 & c.T1;
                        c.V0 <<= 3;
                        c.A2 = c.T0 + c.V0;
                        c.V1 = m.ReadU8(c.A2 + 6);
                        c.S1 -= c.V1;
                        if ((int)c.S1 >= 0)
                        {
                            c.S3 >>= ((int)c.V1 & 31);
                        }
                        else
                        {
                            c.S3 >>= ((int)c.V1 & 31);
                            if (c.S4 != c.S5)
                            {
                                c.S1 += 16;
                            }
                            else
                            {
                                c.S1 += 16;
                                c.V0 = m.ReadU32(c.S0 + 4);
                                c.A0 = c.S0;
                                m.WriteU32(c.A0 + 12, c.S5);
                                m.WriteU32(c.A0 + 16, c.S5);
                                m.WriteU32(c.A0 + 20, c.S3);
                                m.WriteU32(c.A0 + 24, c.S1);
                                m.WriteU32(c.A0 + 36, c.S7);
                                m.WriteU32(c.A0 + 40, c.FP);
                                m.WriteU32(c.A0 + 72, c.S6);
                                // A1, A2 and A3 are still live, so they are spilled to SP+2612
                                // through SP+2620 around the refill callback.
                                m.WriteU32(c.SP + 2612, c.A1);
                                m.WriteU32(c.SP + 2616, c.A2);
                                m.WriteU32(c.SP + 2620, c.A3);
                                c.RA = 0x80085018;
                                Dispatcher.Call(c, m, c.V0);
                                c.S0 = c.V0;
                                c.S4 = m.ReadU32(c.S0 + 12);
                                c.S5 = m.ReadU32(c.S0 + 16);
                                c.S3 = m.ReadU32(c.S0 + 20);
                                c.S1 = m.ReadU32(c.S0 + 24);
                                c.S7 = m.ReadU32(c.S0 + 36);
                                c.FP = m.ReadU32(c.S0 + 40);
                                c.S6 = m.ReadU32(c.S0 + 72);
                                c.A3 = m.ReadU32(c.SP + 2620);
                                c.A2 = m.ReadU32(c.SP + 2616);
                                c.A1 = m.ReadU32(c.SP + 2612);
                            }
                            c.V0 = m.ReadU16(c.S4);
                            c.S4 += 2;
                            c.V0 <<= (int)(c.S1 & 31);
                            c.S3 |= c.V0;
                        }
                        // The symbol is read after the refill from the entry address saved in A2,
                        // which does not depend on S3.
                        c.V1 = m.ReadU16(c.A2 + 4);
                        c.V0 = c.V1 < 16 ? 1u : 0u;
                        if (c.V0 == 0)
                        {
                            c.V0 = 16;
                        }
                        else
                        {
                            // A symbol below 16 is a length. It is stored through A1, remembered
                            // in A3 for a later repeat, and counted in S2.
                            c.V0 = 16;
                            c.A3 = c.V1;
                            m.WriteU32(c.A1, c.V1);
                            c.A1 += 4;
                            c.S2 += 1;
                            goto L4;
                        }
                        if (c.V1 != c.V0)
                        {
                            c.S6 = c.S3 & 3;
                        }
                        else
                        {
                            // Symbol 16 repeats the previous length A3 between 3 and 6 times, as
                            // chosen by two extra bits.
                            c.S6 = c.S3 & 3;
                            c.S1 = (uint)((int)c.S1 - 2);
                            if ((int)c.S1 >= 0)
                            {
                                c.S3 >>= 2;
                            }
                            else
                            {
                                c.S3 >>= 2;
                                if (c.S4 != c.S5)
                                {
                                    c.S1 += c.V0;
                                }
                                else
                                {
                                    c.S1 += c.V0;
                                    c.V0 = m.ReadU32(c.S0 + 4);
                                    c.A0 = c.S0;
                                    m.WriteU32(c.A0 + 12, c.S5);
                                    m.WriteU32(c.A0 + 16, c.S5);
                                    m.WriteU32(c.A0 + 20, c.S3);
                                    m.WriteU32(c.A0 + 24, c.S1);
                                    m.WriteU32(c.A0 + 36, c.S7);
                                    m.WriteU32(c.A0 + 40, c.FP);
                                    m.WriteU32(c.A0 + 72, c.S6);
                                    m.WriteU32(c.SP + 2612, c.A1);
                                    m.WriteU32(c.SP + 2620, c.A3);
                                    c.RA = 0x800850c8;
                                    Dispatcher.Call(c, m, c.V0);
                                    c.S0 = c.V0;
                                    c.S4 = m.ReadU32(c.S0 + 12);
                                    c.S5 = m.ReadU32(c.S0 + 16);
                                    c.S3 = m.ReadU32(c.S0 + 20);
                                    c.S1 = m.ReadU32(c.S0 + 24);
                                    c.S7 = m.ReadU32(c.S0 + 36);
                                    c.FP = m.ReadU32(c.S0 + 40);
                                    c.S6 = m.ReadU32(c.S0 + 72);
                                    c.A3 = m.ReadU32(c.SP + 2620);
                                    c.A1 = m.ReadU32(c.SP + 2612);
                                }
                                c.V0 = m.ReadU16(c.S4);
                                c.S4 += 2;
                                c.V0 <<= (int)(c.S1 & 31);
                                c.S3 |= c.V0;
                            }
                            // V1 is set to extra+2, and the loop writes until V1 has wrapped past
                            // zero, so extra+3 entries are written. Extra 0 writes 3 entries and
                            // extra 3 writes 6.
                            c.V1 = c.S6 + 2;
                            c.T1 = uint.MaxValue;
                            if (c.V1 == c.T1)
                            {
                                c.V0 = c.S2 << 2;
                                goto L4;
                            }
                            // The repeat writes are addressed from the array base by S2, while A1
                            // advances in step so that the next single-length store through A1
                            // hits the same slot.
                            c.V0 = c.S2 << 2;
                            c.A0 = c.T1;
                            c.T0 = m.ReadU32(c.SP + 2604);
                            c.V0 += c.T0;
                            while (true)
                            {
                                m.WriteU32(c.V0, c.A3);
                                c.V0 += 4;
                                c.A1 += 4;
                                c.V1 -= 1;
                                if (c.V1 == c.A0)
                                {
                                    break;
                                }
                                c.S2 += 1;
                                Irq.Poll(c, m);
                            }
                            c.S2 += 1;
                            goto L4;
                        }
                        // Symbol 17 writes 3 to 10 zeros, chosen by three extra bits. Any other
                        // symbol of 16 or more writes 11 to 138 zeros, chosen by seven extra bits.
                        // Both reset A3 to 0.
                        c.V0 = 17;
                        if (c.V1 != c.V0)
                        {
                            c.S6 = c.S3 & 127;
                        }
                        else
                        {
                            c.S6 = c.S3 & 127;
                            c.S6 = c.S3 & 7;
                            c.S1 = (uint)((int)c.S1 - 3);
                            if ((int)c.S1 >= 0)
                            {
                                c.S3 >>= 3;
                            }
                            else
                            {
                                c.S3 >>= 3;
                                if (c.S4 != c.S5)
                                {
                                    c.S1 += 16;
                                }
                                else
                                {
                                    c.S1 += 16;
                                    c.V0 = m.ReadU32(c.S0 + 4);
                                    c.A0 = c.S0;
                                    m.WriteU32(c.A0 + 12, c.S5);
                                    m.WriteU32(c.A0 + 16, c.S5);
                                    m.WriteU32(c.A0 + 20, c.S3);
                                    m.WriteU32(c.A0 + 24, c.S1);
                                    m.WriteU32(c.A0 + 36, c.S7);
                                    m.WriteU32(c.A0 + 40, c.FP);
                                    m.WriteU32(c.A0 + 72, c.S6);
                                    m.WriteU32(c.SP + 2612, c.A1);
                                    c.RA = 0x80085190;
                                    Dispatcher.Call(c, m, c.V0);
                                    c.S0 = c.V0;
                                    c.S4 = m.ReadU32(c.S0 + 12);
                                    c.S5 = m.ReadU32(c.S0 + 16);
                                    c.S3 = m.ReadU32(c.S0 + 20);
                                    c.S1 = m.ReadU32(c.S0 + 24);
                                    c.S7 = m.ReadU32(c.S0 + 36);
                                    c.FP = m.ReadU32(c.S0 + 40);
                                    c.S6 = m.ReadU32(c.S0 + 72);
                                    c.A1 = m.ReadU32(c.SP + 2612);
                                }
                                c.V0 = m.ReadU16(c.S4);
                                c.S4 += 2;
                                c.V0 <<= (int)(c.S1 & 31);
                                c.S3 |= c.V0;
                            }
                            // Three extra bits give extra+3 zeros by the same wrap-counting as
                            // symbol 16. Example: extra 7 writes 10 zeros.
                            c.V1 = c.S6 + 2;
                            c.T1 = uint.MaxValue;
                            if (c.V1 == c.T1)
                            {
                                c.V0 = c.S2 << 2;
                                goto L3;
                            }
                            c.V0 = c.S2 << 2;
                            c.A0 = c.T1;
                            c.T0 = m.ReadU32(c.SP + 2604);
                            c.V0 += c.T0;
                            while (true)
                            {
                                m.WriteU32(c.V0, 0);
                                c.V0 += 4;
                                c.A1 += 4;
                                c.V1 -= 1;
                                if (c.V1 == c.A0)
                                {
                                    break;
                                }
                                c.S2 += 1;
                                Irq.Poll(c, m);
                            }
                            c.S2 += 1;
                            c.A3 = 0;
                            goto L4;
                        }
                        c.S1 = (uint)((int)c.S1 - 7);
                        if ((int)c.S1 >= 0)
                        {
                            c.S3 >>= 7;
                        }
                        else
                        {
                            c.S3 >>= 7;
                            if (c.S4 != c.S5)
                            {
                                c.S1 += 16;
                            }
                            else
                            {
                                c.S1 += 16;
                                c.V0 = m.ReadU32(c.S0 + 4);
                                c.A0 = c.S0;
                                m.WriteU32(c.A0 + 12, c.S5);
                                m.WriteU32(c.A0 + 16, c.S5);
                                m.WriteU32(c.A0 + 20, c.S3);
                                m.WriteU32(c.A0 + 24, c.S1);
                                m.WriteU32(c.A0 + 36, c.S7);
                                m.WriteU32(c.A0 + 40, c.FP);
                                m.WriteU32(c.A0 + 72, c.S6);
                                m.WriteU32(c.SP + 2612, c.A1);
                                c.RA = 0x80085244;
                                Dispatcher.Call(c, m, c.V0);
                                c.S0 = c.V0;
                                c.S4 = m.ReadU32(c.S0 + 12);
                                c.S5 = m.ReadU32(c.S0 + 16);
                                c.S3 = m.ReadU32(c.S0 + 20);
                                c.S1 = m.ReadU32(c.S0 + 24);
                                c.S7 = m.ReadU32(c.S0 + 36);
                                c.FP = m.ReadU32(c.S0 + 40);
                                c.S6 = m.ReadU32(c.S0 + 72);
                                c.A1 = m.ReadU32(c.SP + 2612);
                            }
                            c.V0 = m.ReadU16(c.S4);
                            c.S4 += 2;
                            c.V0 <<= (int)(c.S1 & 31);
                            c.S3 |= c.V0;
                        }
                        // Seven extra bits give extra+11 zeros, because V1 starts at extra+10.
                        // Example: extra 127 writes 138 zeros.
                        c.V1 = c.S6 + 10;
                        c.T1 = uint.MaxValue;
                        if (c.V1 == c.T1)
                        {
                            c.V0 = c.S2 << 2;
                        }
                        else
                        {
                            c.V0 = c.S2 << 2;
                            c.A0 = c.T1;
                            c.T0 = m.ReadU32(c.SP + 2604);
                            c.V0 += c.T0;
                            while (true)
                            {
                                m.WriteU32(c.V0, 0);
                                c.V0 += 4;
                                c.A1 += 4;
                                c.V1 -= 1;
                                if (c.V1 == c.A0)
                                {
                                    break;
                                }
                                c.S2 += 1;
                                Irq.Poll(c, m);
                            }
                            c.S2 += 1;
                        }
L3:
                        c.A3 = 0;
// All length-symbol cases meet here, and the loop ends once S2 reaches HLIT + HDIST.
L4:
                        c.T1 = m.ReadU32(c.SP + 2592);
                        c.V0 = (int)c.S2 < (int)c.T1 ? 1u : 0u;
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        Irq.Poll(c, m);
                    }
                }
                c.V0 = m.ReadU32(c.S0);
                if (c.V0 == 0)
                {
                    c.A0 = c.S0;
                }
                else
                {
                    c.A0 = c.S0;
                    m.WriteU32(c.A0 + 12, c.S4);
                    m.WriteU32(c.A0 + 16, c.S5);
                    m.WriteU32(c.A0 + 20, c.S3);
                    m.WriteU32(c.A0 + 24, c.S1);
                    m.WriteU32(c.A0 + 36, c.S7);
                    m.WriteU32(c.A0 + 40, c.FP);
                    m.WriteU32(c.A0 + 72, c.S6);
                    c.RA = 0x800852f8;
                    Dispatcher.Call(c, m, c.V0);
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 12);
                    c.S5 = m.ReadU32(c.S0 + 16);
                    c.S3 = m.ReadU32(c.S0 + 20);
                    c.S1 = m.ReadU32(c.S0 + 24);
                    c.S7 = m.ReadU32(c.S0 + 36);
                    c.FP = m.ReadU32(c.S0 + 40);
                    c.S6 = m.ReadU32(c.S0 + 72);
                }
                // The literal/length table is built from the first HLIT lengths at SP+40. A3 is
                // 257, the tables at 0x800A6FC0 and 0x800A7000 are the fifth and sixth arguments,
                // offsets 56 and 64 take the results, and the ninth argument is 9.
                c.A0 = c.S0;
                c.A1 = c.SP + 40;
                c.A2 = m.ReadU32(c.SP + 2600);
                c.V0 = m.ReadU32(c.S0 + 44);
                c.A3 = 257;
                m.WriteU32(c.S0 + 52, c.V0);
                c.V0 = 2148139008;
                c.V0 += 28608;
                m.WriteU32(c.SP + 16, c.V0);
                c.V0 = 2148139008;
                c.V0 += 28672;
                m.WriteU32(c.SP + 20, c.V0);
                c.V0 = c.S0 + 56;
                m.WriteU32(c.SP + 24, c.V0);
                c.V0 = c.S0 + 64;
                m.WriteU32(c.SP + 28, c.V0);
                c.V0 = 9;
                m.WriteU32(c.SP + 32, c.V0);
                c.RA = 0x80085364;
                Dispatcher.Call(c, m, InflateTableBuilder);
                c.V0 = m.ReadU32(c.S0);
                if (c.V0 == 0)
                {
                    c.A0 = c.S0;
                }
                else
                {
                    c.A0 = c.S0;
                    m.WriteU32(c.A0 + 12, c.S4);
                    m.WriteU32(c.A0 + 16, c.S5);
                    m.WriteU32(c.A0 + 20, c.S3);
                    m.WriteU32(c.A0 + 24, c.S1);
                    m.WriteU32(c.A0 + 36, c.S7);
                    m.WriteU32(c.A0 + 40, c.FP);
                    m.WriteU32(c.A0 + 72, c.S6);
                    c.RA = 0x80085394;
                    Dispatcher.Call(c, m, c.V0);
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 12);
                    c.S5 = m.ReadU32(c.S0 + 16);
                    c.S3 = m.ReadU32(c.S0 + 20);
                    c.S1 = m.ReadU32(c.S0 + 24);
                    c.S7 = m.ReadU32(c.S0 + 36);
                    c.FP = m.ReadU32(c.S0 + 40);
                    c.S6 = m.ReadU32(c.S0 + 72);
                }
                // The distance-table build is prepared here and done by the shared call after the
                // branch. The lengths start just after the literal/length lengths, at SP+40 +
                // HLIT*4, so HLIT 286 gives SP+1184. The build takes HDIST of them, with A3 0,
                // tables at 0x800A7040 and 0x800A707C, offsets 60 and 68, and 6.
                c.A0 = c.S0;
                c.A3 = 0;
                c.V0 = 2148139008;
                c.V0 += 28736;
                m.WriteU32(c.SP + 16, c.V0);
                c.V0 = 2148139008;
                c.T0 = m.ReadU32(c.SP + 2600);
                c.T1 = m.ReadU32(c.SP + 2604);
                c.A2 = m.ReadU32(c.SP + 2596);
                c.V0 += 28796;
                m.WriteU32(c.SP + 20, c.V0);
                c.V0 = c.S0 + 60;
                m.WriteU32(c.SP + 24, c.V0);
                c.V0 = c.S0 + 68;
                m.WriteU32(c.SP + 28, c.V0);
                c.V0 = 6;
                m.WriteU32(c.SP + 32, c.V0);
                c.A1 = c.T0 << 2;
                c.A1 = c.T1 + c.A1;
            }
            else
            {
                // A stored block (type 0) drops S1 & 7 bits, so the number of bits consumed from
                // the input read in 16-bit units becomes a multiple of eight. Example: S1=13 drops
                // 5 and leaves S1=8.
                if (c.S2 != 0)
                {
                    // V0 = 1 is the value compared at the fixed-block test when the type is not 0.
                    c.V0 = 1;
                }
                else
                {
                    c.V0 = 1;
                    c.V0 = c.S1 & 7;
                    c.S1 = (uint)((int)c.S1 - c.V0);
                    if ((int)c.S1 >= 0)
                    {
                        c.S3 >>= (int)(c.V0 & 31);
                    }
                    else
                    {
                        c.S3 >>= ((int)c.V0 & 31);
                        if (c.S4 != c.S5)
                        {
                            c.S1 += 16;
                        }
                        else
                        {
                            c.S1 += 16;
                            c.V0 = m.ReadU32(c.S0 + 4);
                            c.A0 = c.S0;
                            m.WriteU32(c.A0 + 12, c.S5);
                            m.WriteU32(c.A0 + 16, c.S5);
                            m.WriteU32(c.A0 + 20, c.S3);
                            m.WriteU32(c.A0 + 24, c.S1);
                            m.WriteU32(c.A0 + 36, c.S7);
                            m.WriteU32(c.A0 + 40, c.FP);
                            m.WriteU32(c.A0 + 72, c.S6);
                            c.RA = 0x8008544c;
                            Dispatcher.Call(c, m, c.V0);
                            c.S0 = c.V0;
                            c.S4 = m.ReadU32(c.S0 + 12);
                            c.S5 = m.ReadU32(c.S0 + 16);
                            c.S3 = m.ReadU32(c.S0 + 20);
                            c.S1 = m.ReadU32(c.S0 + 24);
                            c.S7 = m.ReadU32(c.S0 + 36);
                            c.FP = m.ReadU32(c.S0 + 40);
                        }
                        c.V0 = m.ReadU16(c.S4);
                        c.S4 += 2;
                        c.V0 <<= (int)(c.S1 & 31);
                        c.S3 |= c.V0;
                    }
                    c.S6 = c.S3 & 65535;
                    c.S1 = (uint)((int)c.S1 - 16);
                    if ((int)c.S1 >= 0)
                    {
                        c.S3 >>= 16;
                    }
                    else
                    {
                        c.S3 >>= 16;
                        if (c.S4 != c.S5)
                        {
                            c.S1 += 16;
                        }
                        else
                        {
                            c.S1 += 16;
                            c.V0 = m.ReadU32(c.S0 + 4);
                            c.A0 = c.S0;
                            m.WriteU32(c.A0 + 12, c.S5);
                            m.WriteU32(c.A0 + 16, c.S5);
                            m.WriteU32(c.A0 + 20, c.S3);
                            m.WriteU32(c.A0 + 24, c.S1);
                            m.WriteU32(c.A0 + 36, c.S7);
                            m.WriteU32(c.A0 + 40, c.FP);
                            m.WriteU32(c.A0 + 72, c.S6);
                            c.RA = 0x800854b8;
                            Dispatcher.Call(c, m, c.V0);
                            c.S0 = c.V0;
                            c.S4 = m.ReadU32(c.S0 + 12);
                            c.S5 = m.ReadU32(c.S0 + 16);
                            c.S3 = m.ReadU32(c.S0 + 20);
                            c.S1 = m.ReadU32(c.S0 + 24);
                            c.S7 = m.ReadU32(c.S0 + 36);
                            c.FP = m.ReadU32(c.S0 + 40);
                            c.S6 = m.ReadU32(c.S0 + 72);
                        }
                        c.V0 = m.ReadU16(c.S4);
                        c.S4 += 2;
                        c.V0 <<= (int)(c.S1 & 31);
                        c.S3 |= c.V0;
                    }
                    // The first 16-bit field, the number of bytes to copy, goes to SP+2592. The
                    // second 16-bit field is only consumed.
                    m.WriteU32(c.SP + 2592, c.S6);
                    c.S6 = c.S3 & 65535;
                    c.S1 = (uint)((int)c.S1 - 16);
                    if ((int)c.S1 >= 0)
                    {
                        c.S3 >>= 16;
                    }
                    else
                    {
                        c.S3 >>= 16;
                        if (c.S4 != c.S5)
                        {
                            c.S1 += 16;
                        }
                        else
                        {
                            c.S1 += 16;
                            c.V0 = m.ReadU32(c.S0 + 4);
                            c.A0 = c.S0;
                            m.WriteU32(c.A0 + 12, c.S5);
                            m.WriteU32(c.A0 + 16, c.S5);
                            m.WriteU32(c.A0 + 20, c.S3);
                            m.WriteU32(c.A0 + 24, c.S1);
                            m.WriteU32(c.A0 + 36, c.S7);
                            m.WriteU32(c.A0 + 40, c.FP);
                            m.WriteU32(c.A0 + 72, c.S6);
                            c.RA = 0x8008552c;
                            Dispatcher.Call(c, m, c.V0);
                            c.S0 = c.V0;
                            c.S4 = m.ReadU32(c.S0 + 12);
                            c.S5 = m.ReadU32(c.S0 + 16);
                            c.S3 = m.ReadU32(c.S0 + 20);
                            c.S1 = m.ReadU32(c.S0 + 24);
                            c.S7 = m.ReadU32(c.S0 + 36);
                            c.FP = m.ReadU32(c.S0 + 40);
                            c.S6 = m.ReadU32(c.S0 + 72);
                        }
                        c.V0 = m.ReadU16(c.S4);
                        c.S4 += 2;
                        c.V0 <<= (int)(c.S1 & 31);
                        c.S3 |= c.V0;
                    }
                    // T0 is the length minus 1. A zero length wraps to uint.MaxValue and jumps to
                    // L5 with nothing copied.
                    c.T0 = m.ReadU32(c.SP + 2592);
                    c.T1 = uint.MaxValue;
                    c.T0 -= 1;
                    if (c.T0 == c.T1)
                    {
                        m.WriteU32(c.SP + 2592, c.T0);
                        goto L5;
                    }
                    m.WriteU32(c.SP + 2592, c.T0);
                    // The copy stops when the stored count wraps to S2 = MaxValue. Length 3 counts
                    // 2, 1, 0 and copies 3 bytes.
                    c.S2 = c.T1;
                    while (true)
                    {
                        // If the output pointer has reached the output end, the callback at state
                        // offset 28 is called first, with offsets 36 and 40 both set to FP. It
                        // returns the record, from which the new output range is reloaded.
                        if (c.S7 != c.FP)
                        {
                            c.A0 = c.S0;
                        }
                        else
                        {
                            c.A0 = c.S0;
                            c.V0 = m.ReadU32(c.S0 + 28);
                            m.WriteU32(c.A0 + 12, c.S4);
                            m.WriteU32(c.A0 + 16, c.S5);
                            m.WriteU32(c.A0 + 20, c.S3);
                            m.WriteU32(c.A0 + 24, c.S1);
                            m.WriteU32(c.A0 + 36, c.FP);
                            m.WriteU32(c.A0 + 40, c.FP);
                            m.WriteU32(c.A0 + 72, c.S6);
                            c.RA = 0x800855a0;
                            Dispatcher.Call(c, m, c.V0);
                            c.S0 = c.V0;
                            c.S4 = m.ReadU32(c.S0 + 12);
                            c.S5 = m.ReadU32(c.S0 + 16);
                            c.S3 = m.ReadU32(c.S0 + 20);
                            c.S1 = m.ReadU32(c.S0 + 24);
                            c.S7 = m.ReadU32(c.S0 + 36);
                            c.FP = m.ReadU32(c.S0 + 40);
                        }
                        // Each copied byte is taken as eight bits from the aligned bit buffer, so
                        // bytes leave in the order they were read.
                        c.S6 = c.S3 & 255;
                        c.S1 = (uint)((int)c.S1 - 8);
                        if ((int)c.S1 >= 0)
                        {
                            c.S3 >>= 8;
                        }
                        else
                        {
                            c.S3 >>= 8;
                            if (c.S4 != c.S5)
                            {
                                c.S1 += 16;
                            }
                            else
                            {
                                c.S1 += 16;
                                c.V0 = m.ReadU32(c.S0 + 4);
                                c.A0 = c.S0;
                                m.WriteU32(c.A0 + 12, c.S5);
                                m.WriteU32(c.A0 + 16, c.S5);
                                m.WriteU32(c.A0 + 20, c.S3);
                                m.WriteU32(c.A0 + 24, c.S1);
                                m.WriteU32(c.A0 + 36, c.S7);
                                m.WriteU32(c.A0 + 40, c.FP);
                                m.WriteU32(c.A0 + 72, c.S6);
                                c.RA = 0x800855fc;
                                Dispatcher.Call(c, m, c.V0);
                                c.S0 = c.V0;
                                c.S4 = m.ReadU32(c.S0 + 12);
                                c.S5 = m.ReadU32(c.S0 + 16);
                                c.S3 = m.ReadU32(c.S0 + 20);
                                c.S1 = m.ReadU32(c.S0 + 24);
                                c.S7 = m.ReadU32(c.S0 + 36);
                                c.FP = m.ReadU32(c.S0 + 40);
                                c.S6 = m.ReadU32(c.S0 + 72);
                            }
                            c.V0 = m.ReadU16(c.S4);
                            c.S4 += 2;
                            c.V0 <<= (int)(c.S1 & 31);
                            c.S3 |= c.V0;
                        }
                        m.WriteU8(c.S7, (byte)c.S6);
                        // The remaining count is kept at SP+2592 rather than in a register,
                        // because the flush and refill callbacks may change registers.
                        c.T0 = m.ReadU32(c.SP + 2592);
                        c.S7 += 1;
                        c.T0 = c.T0 - 1;
                        if (c.T0 == c.S2)
                        {
                            break;
                        }
                        m.WriteU32(c.SP + 2592, c.T0);
                        Irq.Poll(c, m);
                    }
                    m.WriteU32(c.SP + 2592, c.T0);
                    goto L5;
                }
                // Type 3 leaves A0 = 8 and goes to L5 without decoding anything, so only the
                // final-flag test follows.
                if (c.S2 != c.V0)
                {
                    c.A0 = 8;
                    goto L5;
                }
                // For a fixed block (type 1), lengths 0 to 143 are set to 8, written downward from
                // SP+1876, which is SP+1304 + 143*4. S2 runs from 143 to -1, so 144 entries are
                // written.
                c.A0 = 8;
                c.S2 = 143;
                c.V0 = m.ReadU32(c.S0 + 44);
                c.V1 = c.SP + 1876;
                m.WriteU32(c.S0 + 52, c.V0);
                while (true)
                {
                    m.WriteU32(c.V1, c.A0);
                    c.S2 = c.S2 - 1;
                    if ((int)c.S2 < 0)
                    {
                        break;
                    }
                    c.V1 = c.V1 - 4;
                    Irq.Poll(c, m);
                }
                c.V1 = c.V1 - 4;
                // Lengths 144 to 255 are set to 9, written upward from SP+1880, which is slot 144
                // of the array at SP+1304.
                c.S2 = 144;
                c.A0 = 9;
                c.V1 = c.SP + 1880;
                while (true)
                {
                    m.WriteU32(c.V1, c.A0);
                    c.S2 = c.S2 + 1;
                    c.V0 = c.S2 < 256 ? 1u : 0u;
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    c.V1 = c.V1 + 4;
                    Irq.Poll(c, m);
                }
                c.V1 = c.V1 + 4;
                // S2 is 256 after the loop above, so lengths 256 to 279 get 7 and then lengths 280
                // to 287 get 8, completing 288 entries.
                c.V0 = c.S2 < 280 ? 1u : 0u;
                if (c.V0 == 0)
                {
                    c.V0 = c.S2 << 2;
                }
                else
                {
                    c.V0 = c.S2 << 2;
                    c.A0 = 7;
                    c.V1 = c.SP + 1304;
                    c.V1 = c.V0 + c.V1;
                    while (true)
                    {
                        m.WriteU32(c.V1, c.A0);
                        c.S2 = c.S2 + 1;
                        c.V0 = c.S2 < 280 ? 1u : 0u;
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        c.V1 = c.V1 + 4;
                        Irq.Poll(c, m);
                    }
                    c.V1 = c.V1 + 4;
                }
                c.V0 = c.S2 < 288 ? 1u : 0u;
                if (c.V0 == 0)
                {
                    c.V1 = c.SP + 1304;
                }
                else
                {
                    c.V1 = c.SP + 1304;
                    c.A0 = 8;
                    c.V0 = c.S2 << 2;
                    c.V1 = c.V0 + c.V1;
                    while (true)
                    {
                        m.WriteU32(c.V1, c.A0);
                        c.S2 = c.S2 + 1;
                        c.V0 = c.S2 < 288 ? 1u : 0u;
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        c.V1 = c.V1 + 4;
                        Irq.Poll(c, m);
                    }
                    c.V1 = c.V1 + 4;
                }
                // Thirty distance lengths of 5 are written downward from SP+2572 to SP+2456, which
                // is 2572 - 29*4.
                c.V1 = 5;
                c.S2 = 29;
                c.V0 = c.SP + 2572;
                while (true)
                {
                    m.WriteU32(c.V0, c.V1);
                    c.S2 = c.S2 - 1;
                    if ((int)c.S2 < 0)
                    {
                        break;
                    }
                    c.V0 = c.V0 - 4;
                    Irq.Poll(c, m);
                }
                c.V0 = c.V0 - 4;
                // The fixed literal/length table is built from the 288 lengths at SP+1304, with A3
                // 257, the same two fixed tables as the dynamic case, offsets 56 and 64, and 7.
                c.A0 = c.S0;
                c.A1 = c.SP + 1304;
                c.A2 = 288;
                c.A3 = 257;
                c.V0 = 2148139008;
                c.V0 += 28608;
                m.WriteU32(c.SP + 16, c.V0);
                c.V0 = 2148139008;
                c.V0 += 28672;
                m.WriteU32(c.SP + 20, c.V0);
                c.V0 = c.S0 + 56;
                m.WriteU32(c.SP + 24, c.V0);
                c.V0 = c.S0 + 64;
                m.WriteU32(c.SP + 28, c.V0);
                c.V0 = 7;
                m.WriteU32(c.SP + 32, c.V0);
                c.RA = 0x8008574c;
                Dispatcher.Call(c, m, InflateTableBuilder);
                // The fixed distance table is prepared from the 30 lengths at SP+2456, with A3 0,
                // the distance tables, offsets 60 and 68, and 5. The call follows the branch.
                c.A0 = c.S0;
                c.A1 = c.SP + 2456;
                c.A2 = 30;
                c.A3 = 0;
                c.V0 = 2148139008;
                c.V0 += 28736;
                m.WriteU32(c.SP + 16, c.V0);
                c.V0 = 2148139008;
                c.V0 += 28796;
                m.WriteU32(c.SP + 20, c.V0);
                c.V0 = c.S0 + 60;
                m.WriteU32(c.SP + 24, c.V0);
                c.V0 = c.S0 + 68;
                m.WriteU32(c.SP + 28, c.V0);
                c.V0 = 5;
                m.WriteU32(c.SP + 32, c.V0);
            }
            // This shared call builds the distance table for both fixed and dynamic blocks, using
            // the arguments each branch left in place.
            c.RA = 0x80085794;
            Dispatcher.Call(c, m, InflateTableBuilder);
            c.V0 = m.ReadU32(c.S0);
            if (c.V0 == 0)
            {
                c.A0 = c.S0;
            }
            else
            {
                c.A0 = c.S0;
                m.WriteU32(c.A0 + 12, c.S4);
                m.WriteU32(c.A0 + 16, c.S5);
                m.WriteU32(c.A0 + 20, c.S3);
                m.WriteU32(c.A0 + 24, c.S1);
                m.WriteU32(c.A0 + 36, c.S7);
                m.WriteU32(c.A0 + 40, c.FP);
                m.WriteU32(c.A0 + 72, c.S6);
                c.RA = 0x800857c4;
                Dispatcher.Call(c, m, c.V0);
                c.S0 = c.V0;
                c.S4 = m.ReadU32(c.S0 + 12);
                c.S5 = m.ReadU32(c.S0 + 16);
                c.S3 = m.ReadU32(c.S0 + 20);
                c.S1 = m.ReadU32(c.S0 + 24);
                c.S7 = m.ReadU32(c.S0 + 36);
                c.FP = m.ReadU32(c.S0 + 40);
            }
            // The decoder registers are written back to the record, InflateCodeDecoder runs on it,
            // and the registers are reloaded. Unlike the callbacks, its result is not taken as the
            // record pointer, and S0 is kept.
            c.A0 = c.S0;
            m.WriteU32(c.S0 + 36, c.S7);
            m.WriteU32(c.S0 + 40, c.FP);
            m.WriteU32(c.S0 + 12, c.S4);
            m.WriteU32(c.S0 + 16, c.S5);
            m.WriteU32(c.S0 + 20, c.S3);
            m.WriteU32(c.S0 + 24, c.S1);
            c.RA = 0x80085800;
            Dispatcher.Call(c, m, InflateCodeDecoder);
            c.S7 = m.ReadU32(c.S0 + 36);
            c.FP = m.ReadU32(c.S0 + 40);
            c.S4 = m.ReadU32(c.S0 + 12);
            c.S5 = m.ReadU32(c.S0 + 16);
            c.S3 = m.ReadU32(c.S0 + 20);
            c.S1 = m.ReadU32(c.S0 + 24);
// Every block type reaches this point. A nonzero final flag from SP+2584 ends the block loop;
// otherwise the next block's final bit is taken.
L5:
            c.T1 = m.ReadU32(c.SP + 2584);
            if (c.T1 != 0)
            {
                break;
            }
            c.S6 = c.S3 & 1;
            Irq.Poll(c, m);
        }
        c.S6 = c.S3 & 1;
        // RA, FP and S0 to S7 are restored from SP+2624 through SP+2660, and the 2664-byte frame
        // is released.
        c.RA = m.ReadU32(c.SP + 2660);
        c.FP = m.ReadU32(c.SP + 2656);
        c.S7 = m.ReadU32(c.SP + 2652);
        c.S6 = m.ReadU32(c.SP + 2648);
        c.S5 = m.ReadU32(c.SP + 2644);
        c.S4 = m.ReadU32(c.SP + 2640);
        c.S3 = m.ReadU32(c.SP + 2636);
        c.S2 = m.ReadU32(c.SP + 2632);
        c.S1 = m.ReadU32(c.SP + 2628);
        c.S0 = m.ReadU32(c.SP + 2624);
        c.SP += 2664;
    }
}
