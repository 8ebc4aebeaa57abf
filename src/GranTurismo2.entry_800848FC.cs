/*
 * Decodes a bit-packed compressed stream from emulated memory. It first consumes a fixed run of
 * header bytes and, if a flag bit is set, skips a zero-terminated byte string. It then loops over
 * blocks, each starting with a 1-bit last-block flag and a 2-bit type that selects one of four
 * paths: a raw byte copy, a built-in set of code lengths, code lengths read from the stream, or no
 * work. All input passes through one bit reader kept in registers (S3 buffer, S1 count, S4 cursor,
 * S5 end) plus an output cursor and end in S7 and FP. These are mirrored into the record at S0
 * around every guest call, because each callback returns the record pointer used afterwards.
 * Length tables go to the routine at 0x80083E00 and block bodies to 0x80084364; decoding stops
 * after a block whose flag bit was 1.
 */
#pragma warning disable CS8774
#pragma warning disable IDE0059
#pragma warning disable IDE1006
#nullable disable

using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Dispatch;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// The method works only through c (registers) and m (guest memory). On entry S0 must
        /// already point at the state record, S3, S1, S4, S5, S7 and FP must hold live reader and
        /// writer values, and SP must address a frame of at least 2664 bytes. The frame's slots at
        /// SP+2624 to SP+2660 must hold the registers that the method restores at its end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800848FC(CpuContext c, IMemory m)
        {
            // Bit-reader step, repeated throughout: S6 peeks the low bits of S3 before they are
            // dropped, then S1 is lowered by the width taken. S3 holds S1+16 valid bits, so a
            // non-negative S1 after the subtraction means the bits were already buffered and a
            // plain shift removes them. Example: S1=10 means 26 bits are held; taking 8 leaves
            // S1=2 with 18 bits.
            c.S6 = c.S3 & 0xffu;
            c.S1 = c.S1 - 8u;
            // The signed cast is what detects dropping below 16 buffered bits; S1 is a uint, so a
            // borrow would otherwise look like a huge positive count and no refill would happen.
            if ((int)c.S1 >= 0)
            {
                c.S3 = c.S3 >> 8;
            }
            else
            {
                // Refill path. After the shift S3 holds S1+16 bits, which is 0 to 15 here, and one
                // halfword from S4 is ORed in just above them. Example: S1=-3 after taking 8
                // leaves 13 bits; S1 becomes 13 and the halfword is shifted left by 13, giving 29
                // held bits again.
                c.S3 = c.S3 >> 8;
                // Only when the cursor S4 has reached the end S5 is the input span used up, and
                // only then is the refill callback at S0+4 invoked; otherwise the next halfword is
                // read directly.
                if (c.S4 != c.S5)
                {
                    c.S1 = c.S1 + 16u;
                }
                else
                {
                    // The count is raised before the callback, so the S1 stored at S0+24 already
                    // accounts for the halfword that will be read right after the call.
                    c.S1 = c.S1 + 16u;
                    c.V0 = m.ReadU32(c.S0 + 4u);
                    c.A0 = c.S0;
                    // Because the span is exhausted, the end S5 is stored as both cursor (+12) and
                    // end (+16). The buffer, count, output cursor and end, and the peeked value at
                    // +72 are saved too, so the callback sees the whole reader state in the
                    // record.
                    m.WriteU32(c.A0 + 12u, c.S5);
                    m.WriteU32(c.A0 + 16u, c.S5);
                    m.WriteU32(c.A0 + 20u, c.S3);
                    m.WriteU32(c.A0 + 24u, c.S1);
                    m.WriteU32(c.A0 + 36u, c.S7);
                    m.WriteU32(c.A0 + 40u, c.FP);
                    m.WriteU32(c.A0 + 72u, c.S6);
                    // RA is given the guest return address for the callee, and Dispatcher.Call
                    // runs the routine whose address was loaded from S0+4 into V0, with A0
                    // pointing at the record.
                    c.RA = 0x8008493Cu;
                    Dispatcher.Call(c, m, c.V0);
                    // The callback's result becomes the record from here on, and every reader and
                    // writer register is reloaded from it, so the callback may install a new input
                    // span. S6 is not reloaded in this block because the next step overwrites it.
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 12u);
                    c.S5 = m.ReadU32(c.S0 + 16u);
                    c.S3 = m.ReadU32(c.S0 + 20u);
                    c.S1 = m.ReadU32(c.S0 + 24u);
                    c.S7 = m.ReadU32(c.S0 + 36u);
                    c.FP = m.ReadU32(c.S0 + 40u);
                }
                // The halfword is read from the possibly new cursor, the cursor moves on by 2, and
                // the value is placed at bit position S1. The &31 keeps the shift amount within 0
                // to 31.
                c.V0 = (uint)m.ReadU16(c.S4);
                c.S4 = c.S4 + 2u;
                c.V0 = c.V0 << (int)(c.S1 & 31);
                c.S3 = c.S3 | c.V0;
            }
            // Second header byte, taken the same way; its value in S6 is replaced by the next peek
            // and not kept.
            c.S6 = c.S3 & 0xffu;
            c.S1 = c.S1 - 8u;
            if ((int)c.S1 >= 0)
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
                    c.RA = 0x800849A8u;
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
                c.V0 = c.V0 << (int)(c.S1 & 31);
                c.S3 = c.S3 | c.V0;
            }
            // Third header byte. This one is kept, so its refill path below also restores S6 from
            // S0+72 after the callback.
            c.S6 = c.S3 & 0xffu;
            c.S1 = c.S1 - 8u;
            if ((int)c.S1 >= 0)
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
                    c.RA = 0x80084A14u;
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
                c.V0 = c.V0 << (int)(c.S1 & 31);
                c.S3 = c.S3 | c.V0;
            }
            // The third byte is saved at SP+2576; after the fixed skip below, its bit of value 8
            // decides whether a zero-terminated string is skipped.
            m.WriteU32(c.SP + 2576u, c.S6);
            // Skips six more bytes. S2 counts down from 5, and the loop exits when it wraps to
            // 0xFFFFFFFF after the sixth 8-bit take. Each pass peeks the next byte into S6 only so
            // the refill path can store it at +72.
            c.S2 = 5u;
            c.S6 = c.S3 & 0xffu;
            while (true)
            {
                c.S1 = c.S1 - 8u;
                if ((int)c.S1 >= 0)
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
                        c.RA = 0x80084A8Cu;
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
                    c.V0 = c.V0 << (int)(c.S1 & 31);
                    c.S3 = c.S3 | c.V0;
                }
                // Compare against 0xFFFFFFFF, not zero, so the countdown from 5 gives six passes
                // rather than five.
                c.S2 = c.S2 - 1u;
                c.T0 = 0xffffffffu;
                if (c.S2 == c.T0)
                {
                    break;
                }
                c.S6 = c.S3 & 0xffu;
                // Irq.Poll runs on each loop back-edge so pending interrupts get serviced during
                // long decoding runs; every loop in this method does the same.
                Irq.Poll(c, m);
            }
            c.S6 = c.S3 & 0xffu;
            // If bit value 8 of the saved byte is set, bytes are consumed up to and including the
            // first zero byte. A string that starts with zero consumes just that one byte.
            c.T1 = m.ReadU32(c.SP + 2576u);
            c.V0 = c.T1 & 8u;
            if (c.V0 != 0u)
            {
                while (true)
                {
                    c.S1 = c.S1 - 8u;
                    if ((int)c.S1 >= 0)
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
                            c.RA = 0x80084B18u;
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
                        c.V0 = c.V0 << (int)(c.S1 & 31);
                        c.S3 = c.S3 | c.V0;
                    }
                    // S6 was peeked before the take, so the test is on the byte just consumed, and
                    // the zero terminator itself is consumed before the loop exits.
                    if (c.S6 == 0u)
                    {
                        break;
                    }
                    c.S6 = c.S3 & 0xffu;
                    Irq.Poll(c, m);
                }
                c.S6 = c.S3 & 0xffu;
            }
            // SP+2604 keeps the address of the working lengths array at SP+40. It is reloaded
            // before each indexed store because V1 and T0 are reused between stores.
            c.T0 = c.SP + 40u;
            m.WriteU32(c.SP + 2604u, c.T0);
            // Start of the block loop: bit 0 of the buffer is the last-block flag. It is taken
            // with a 1-bit step whose refill path restores S6, so the flag survives to be stored
            // at SP+2584.
            c.S6 = c.S3 & 0x0001u;
            while (true)
            {
                c.S1 = c.S1 - 1u;
                if ((int)c.S1 >= 0)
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
                    c.V0 = (uint)m.ReadU16(c.S4);
                    c.S4 = c.S4 + 2u;
                    c.V0 = c.V0 << (int)(c.S1 & 31);
                    c.S3 = c.S3 | c.V0;
                }
                // The flag is parked in the frame rather than a register; it is tested only after
                // the whole block has been handled.
                m.WriteU32(c.SP + 2584u, c.S6);
                // The next two bits give the block type. It is copied to S2 before the optional
                // hook call, so the switch below still has it even though the call reloads S6.
                c.S6 = c.S3 & 3u;
                c.S1 = c.S1 - 2u;
                if ((int)c.S1 >= 0)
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
                    c.V0 = (uint)m.ReadU16(c.S4);
                    c.S4 = c.S4 + 2u;
                    c.V0 = c.V0 << (int)(c.S1 & 31);
                    c.S3 = c.S3 | c.V0;
                }
                // A nonzero word at S0+0 is an optional hook called once per block. The current
                // cursor S4, not S5, is stored at +12 because input is not exhausted here, and the
                // hook returns the record to use. A zero word skips the call.
                c.V0 = m.ReadU32(c.S0);
                if (c.V0 == 0u)
                {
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
                // decodeBlock is cleared on the type-0 and type-3 paths. For those two types the
                // shared table build and the body call further down are skipped.
                bool decodeBlock = true;
                c.V0 = 2u;
                // Type 2: two counts and a set of code lengths are read from the stream before any
                // body decoding.
                if (c.S2 == c.V0)
                {
                    // First 5-bit field; 257 is added, and the result is kept at SP+2600. Example:
                    // 29 gives 286.
                    c.S6 = c.S3 & 31u;
                    c.S1 = c.S1 - 5u;
                    if ((int)c.S1 >= 0)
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
                        c.V0 = (uint)m.ReadU16(c.S4);
                        c.S4 = c.S4 + 2u;
                        c.V0 = c.V0 << (int)(c.S1 & 31);
                        c.S3 = c.S3 | c.V0;
                    }
                    c.S6 = c.S6 + 257u;
                    m.WriteU32(c.SP + 2600u, c.S6);
                    // Second 5-bit field plus 1, kept at SP+2596, so its range is 1 to 32.
                    c.S6 = c.S3 & 31u;
                    c.S1 = c.S1 - 5u;
                    if ((int)c.S1 >= 0)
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
                        c.V0 = (uint)m.ReadU16(c.S4);
                        c.S4 = c.S4 + 2u;
                        c.V0 = c.V0 << (int)(c.S1 & 31);
                        c.S3 = c.S3 | c.V0;
                    }
                    c.S6 = c.S6 + 1u;
                    m.WriteU32(c.SP + 2596u, c.S6);
                    // 4-bit field. Adding 4 to it gives A1, the number of 3-bit lengths that
                    // follow, from 4 to 19.
                    c.S6 = c.S3 & 15u;
                    c.S1 = c.S1 - 4u;
                    if ((int)c.S1 >= 0)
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
                        c.V0 = (uint)m.ReadU16(c.S4);
                        c.S4 = c.S4 + 2u;
                        c.V0 = c.V0 << (int)(c.S1 & 31);
                        c.S3 = c.S3 | c.V0;
                    }
                    c.S2 = 0u;
                    // The word at S0+44 is copied to S0+52 before a table build. This path does so
                    // before its first and second builds, and the type-1 path does so once.
                    c.V0 = m.ReadU32(c.S0 + 44u);
                    c.A1 = c.S6 + 4u;
                    // A1 is the field plus 4, so it is never below 4; the empty branch only covers
                    // the signed test.
                    if ((int)c.A1 <= 0)
                    {
                        m.WriteU32(c.S0 + 52u, c.V0);
                        c.V0 = (uint)((int)c.S2 < 19 ? 1 : 0);
                    }
                    else
                    {
                        m.WriteU32(c.S0 + 52u, c.V0);
                        while (true)
                        {
                            // Reads one 3-bit length. The destination is not slot S2 but the slot
                            // given by the byte at 0x800A70B8+S2, times 4, in the lengths array,
                            // so the lengths land in the order that byte table sets.
                            c.S6 = c.S3 & 7u;
                            c.S1 = c.S1 - 3u;
                            c.T1 = 0x800A0000u;
                            c.T1 = c.T1 + 28856u;
                            c.V0 = c.S2 + c.T1;
                            c.S3 = c.S3 >> 3;
                            c.V0 = (uint)m.ReadU8(c.V0);
                            c.T0 = m.ReadU32(c.SP + 2604u);
                            c.V0 = c.V0 << 2;
                            // The destination address is computed before the refill check. V1 and
                            // A1 are spilled to SP+2608 and SP+2612 around the callback and
                            // reloaded afterwards, because the call may change those registers.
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
                                c.V0 = c.V0 << (int)(c.S1 & 31);
                                c.S3 = c.S3 | c.V0;
                            }
                            // Each value is stored after the count test, so the last one is
                            // written after the break. Each of the A1 lengths is therefore stored
                            // exactly once.
                            c.S2 = c.S2 + 1u;
                            c.V0 = (uint)((int)c.S2 < (int)c.A1 ? 1 : 0);
                            if (c.V0 == 0u)
                            {
                                break;
                            }
                            m.WriteU32(c.V1, c.S6);
                            Irq.Poll(c, m);
                        }
                        m.WriteU32(c.V1, c.S6);
                        c.V0 = (uint)((int)c.S2 < 19 ? 1 : 0);
                    }
                    // The positions not read, from S2 up to 18, are zeroed through the same order
                    // table, so all 19 slots are defined before the build. With A1=19 this loop
                    // does nothing.
                    while (c.V0 != 0u)
                    {
                        c.T1 = 0x800A0000u;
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
                    // First build, from the 19 lengths at SP+40: A2 and A3 are both 19, and the
                    // stack arguments at SP+16 and SP+20 are zero. SP+24 and SP+28 carry the
                    // addresses S0+56 and S0+64, which the loop below reads as table base and
                    // index width, and SP+32 passes 7.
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
                    // Optional hook between builds, with the same save and reload of reader state
                    // as before.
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
                    // A3 is cleared here, so a repeat-previous symbol seen before any literal
                    // length copies zero.
                    c.A3 = 0u;
                    c.T1 = m.ReadU32(c.SP + 2600u);
                    c.T0 = m.ReadU32(c.SP + 2596u);
                    c.V0 = 1u;
                    // The number of lengths to read is the sum of the two counts, kept at SP+2592.
                    // Example: 286+30 = 316 entries, written back to back from SP+40.
                    c.T1 = c.T1 + c.T0;
                    m.WriteU32(c.SP + 2592u, c.T1);
                    c.V1 = m.ReadU32(c.S0 + 64u);
                    c.T0 = m.ReadU32(c.SP + 2592u);
                    // Mask = (1 << width) - 1, with the width taken from S0+64; for example a
                    // width of 7 gives 0x7F. The table base read from S0+56 is kept at SP+2580.
                    c.V0 = c.V0 << (int)(c.V1 & 31);
                    c.V0 = c.V0 - 1u;
                    m.WriteU32(c.SP + 2588u, c.V0);
                    c.T1 = m.ReadU32(c.S0 + 56u);
                    c.S2 = c.A3;
                    // The total is always at least 258 because of the +257 and +1 offsets, so the
                    // loop is always entered on this path.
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
                            // Each symbol is found by one direct lookup: the low bits of S3,
                            // masked by SP+2588, index 8-byte entries from SP+2580. The masked
                            // peek happens before any bits are dropped and relies on the reader's
                            // buffered lookahead.
                            c.T1 = m.ReadU32(c.SP + 2588u);
                            c.T0 = m.ReadU32(c.SP + 2580u);
                            c.V0 = c.S3 & c.T1;
                            c.V0 = c.V0 << 3;
                            c.A2 = c.T0 + c.V0;
                            // Byte +6 of the entry is the number of bits to drop for this symbol,
                            // and it is removed through the usual bit-reader step.
                            c.V1 = (uint)m.ReadU8(c.A2 + 6u);
                            c.S1 = c.S1 - c.V1;
                            if ((int)c.S1 >= 0)
                            {
                                c.S3 = c.S3 >> ((int)c.V1 & 31);
                            }
                            else
                            {
                                c.S3 = c.S3 >> ((int)c.V1 & 31);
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
                                    // A1 (output slot), A2 (entry address) and A3 (last length)
                                    // are spilled around the callback, because the entry's symbol
                                    // at +4 and the repeat value are still needed after it.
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
                                c.V0 = c.V0 << (int)(c.S1 & 31);
                                c.S3 = c.S3 | c.V0;
                            }
                            // Halfword +4 of the entry is the symbol. Values below 16 are literal
                            // lengths: each is stored at A1, kept in A3 for a later repeat, and S2
                            // advances by one.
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
                                c.V0 = 16u;
                                // Symbol 16 repeats the last literal length in A3 a number of
                                // times set by a 2-bit field, 3 to 6 times in all.
                                if (c.V1 == c.V0)
                                {
                                    c.S6 = c.S3 & 3u;
                                    c.S1 = c.S1 - 2u;
                                    if ((int)c.S1 >= 0)
                                    {
                                        c.S3 = c.S3 >> 2;
                                    }
                                    else
                                    {
                                        c.S3 = c.S3 >> 2;
                                        if (c.S4 != c.S5)
                                        {
                                            // V0 still holds 16 at this point, so this adds 16
                                            // just like the other refill paths.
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
                                        c.V0 = (uint)m.ReadU16(c.S4);
                                        c.S4 = c.S4 + 2u;
                                        c.V0 = c.V0 << (int)(c.S1 & 31);
                                        c.S3 = c.S3 | c.V0;
                                    }
                                    // V1 = field+2 counts down until it wraps to 0xFFFFFFFF, which
                                    // writes field+3 entries. S2 rises by the same amount: once
                                    // per pass except the last, then once more after the loop.
                                    // Example: field 1 gives 4 writes and S2 goes up by 4.
                                    c.V1 = c.S6 + 2u;
                                    c.T1 = 0xffffffffu;
                                    c.V0 = c.S2 << 2;
                                    // V1 is at least 2 here, so the wrap test always passes and at
                                    // least three entries are written.
                                    if (c.V1 != c.T1)
                                    {
                                        c.A0 = c.T1;
                                        c.T0 = m.ReadU32(c.SP + 2604u);
                                        c.V0 = c.V0 + c.T0;
                                        while (true)
                                        {
                                            // Stores are addressed from S2 rather than A1. A1 is
                                            // still advanced by 4 per entry so that later literal
                                            // stores continue right after the run.
                                            m.WriteU32(c.V0, c.A3);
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
                                }
                                else
                                {
                                    c.S6 = c.S3 & 3u;
                                    c.V0 = 17u;
                                    // Symbol 17 writes a run of zeros, with length field+3 (3 to
                                    // 10) taken from a 3-bit field.
                                    if (c.V1 == c.V0)
                                    {
                                        c.S6 = c.S3 & 127u;
                                        c.S6 = c.S3 & 0x0007u;
                                        c.S1 = c.S1 - 3u;
                                        if ((int)c.S1 >= 0)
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
                                            c.V0 = (uint)m.ReadU16(c.S4);
                                            c.S4 = c.S4 + 2u;
                                            c.V0 = c.V0 << (int)(c.S1 & 31);
                                            c.S3 = c.S3 | c.V0;
                                        }
                                        // Same countdown as the repeat case: field+2 wrapping to
                                        // 0xFFFFFFFF gives field+3 zero entries and raises S2 by
                                        // field+3.
                                        c.V1 = c.S6 + 2u;
                                        c.T1 = 0xffffffffu;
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
                                    }
                                    else
                                    {
                                        // Any symbol above 17 comes here: a 7-bit field gives
                                        // field+11 zeros, 11 to 138 of them.
                                        c.S6 = c.S3 & 127u;
                                        c.S1 = c.S1 - 7u;
                                        if ((int)c.S1 >= 0)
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
                                            c.V0 = (uint)m.ReadU16(c.S4);
                                            c.S4 = c.S4 + 2u;
                                            c.V0 = c.V0 << (int)(c.S1 & 31);
                                            c.S3 = c.S3 | c.V0;
                                        }
                                        // Example: field 0 gives V1=10, so 11 zero writes, and S2
                                        // rises by 11.
                                        c.V1 = c.S6 + 10u;
                                        c.T1 = 0xffffffffu;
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
                                    }
                                    // After either zero run A3 is reset, so a following symbol 16
                                    // repeats zero rather than an older literal length.
                                    c.A3 = 0u;
                                }
                            }
                            // The loop ends once S2 reaches the total. The test is a signed
                            // less-than, so a run that carries S2 past the total still ends the
                            // loop.
                            c.T1 = m.ReadU32(c.SP + 2592u);
                            c.V0 = (uint)((int)c.S2 < (int)c.T1 ? 1 : 0);
                            if (c.V0 == 0u)
                            {
                                break;
                            }
                            Irq.Poll(c, m);
                        }
                    }
                    // Optional hook again, before the second build.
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
                    // Second build: it uses the first SP+2600 lengths from SP+40, with A3 = 257.
                    // The stack arguments are 0x800A6FC0 and 0x800A7000 at SP+16 and SP+20, the
                    // result addresses S0+56 and S0+64 at SP+24 and SP+28, and 9 at SP+32. This
                    // build overwrites the table base and width that the length loop used.
                    c.A0 = c.S0;
                    c.A1 = c.SP + 40u;
                    c.A2 = m.ReadU32(c.SP + 2600u);
                    c.V0 = m.ReadU32(c.S0 + 44u);
                    c.A3 = 257u;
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
                    // Optional hook before the third build.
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
                    // Prepares, but does not make, the third build. The lengths start right after
                    // the first count (SP+40 + 4*SP+2600), and their count is SP+2596, with A3 0.
                    // The stack arguments are 0x800A7040 and 0x800A707C, the result addresses
                    // S0+60 and S0+68, and 6. The call itself is the shared one under decodeBlock.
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
                }
                else
                {
                    // Type 0: a raw byte copy that needs no tables.
                    c.V0 = 1u;
                    if (c.S2 == 0u)
                    {
                        decodeBlock = false;
                        // Drops S1 & 7 bits. S3 holds S1+16 bits, and that number has the same low
                        // three bits as S1, so what remains is a whole number of bytes. Example:
                        // S1=13 means 29 bits; dropping 5 leaves 24.
                        c.V0 = c.S1 & 0x0007u;
                        c.S1 = c.S1 - c.V0;
                        if ((int)c.S1 >= 0)
                        {
                            c.S3 = c.S3 >> ((int)c.V0 & 31);
                        }
                        else
                        {
                            c.S3 = c.S3 >> ((int)c.V0 & 31);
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
                            c.V0 = (uint)m.ReadU16(c.S4);
                            c.S4 = c.S4 + 2u;
                            c.V0 = c.V0 << (int)(c.S1 & 31);
                            c.S3 = c.S3 | c.V0;
                        }
                        // The first 16-bit field is the number of bytes to copy, kept at SP+2592.
                        c.S6 = c.S3 & 0xffffu;
                        c.S1 = c.S1 - 16u;
                        if ((int)c.S1 >= 0)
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
                            c.V0 = (uint)m.ReadU16(c.S4);
                            c.S4 = c.S4 + 2u;
                            c.V0 = c.V0 << (int)(c.S1 & 31);
                            c.S3 = c.S3 | c.V0;
                        }
                        m.WriteU32(c.SP + 2592u, c.S6);
                        // A second 16-bit field is consumed before the copy begins.
                        c.S6 = c.S3 & 0xffffu;
                        c.S1 = c.S1 - 16u;
                        if ((int)c.S1 >= 0)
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
                            c.V0 = (uint)m.ReadU16(c.S4);
                            c.S4 = c.S4 + 2u;
                            c.V0 = c.V0 << (int)(c.S1 & 31);
                            c.S3 = c.S3 | c.V0;
                        }
                        // The count is lowered by one and written back. A count of zero becomes
                        // 0xFFFFFFFF and skips the copy, and S2 is set to that same value as the
                        // loop's stop mark.
                        c.T0 = m.ReadU32(c.SP + 2592u);
                        c.T1 = 0xffffffffu;
                        c.T0 = c.T0 - 1u;
                        m.WriteU32(c.SP + 2592u, c.T0);
                        if (c.T0 != c.T1)
                        {
                            c.S2 = c.T1;
                            while (true)
                            {
                                // When the output cursor S7 reaches the output end FP, the output
                                // span is full. The callback at S0+28 is then called with FP
                                // stored as both cursor (+36) and end (+40), and the record it
                                // returns supplies the new span.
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
                                // The reader is byte-aligned here, so each 8-bit take is exactly
                                // one input byte, and input refills still go through the S0+4
                                // callback.
                                c.S6 = c.S3 & 0xffu;
                                c.S1 = c.S1 - 8u;
                                if ((int)c.S1 >= 0)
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
                                    c.V0 = (uint)m.ReadU16(c.S4);
                                    c.S4 = c.S4 + 2u;
                                    c.V0 = c.V0 << (int)(c.S1 & 31);
                                    c.S3 = c.S3 | c.V0;
                                }
                                // The byte is written at S7 and S7 advances. SP+2592 counts down,
                                // so exactly the stored count is copied. Example: a count of 3 is
                                // stored as 2, then goes 1, 0 and finally -1, which breaks after
                                // the third byte.
                                m.WriteU8(c.S7, (byte)c.S6);
                                c.T0 = m.ReadU32(c.SP + 2592u);
                                c.S7 = c.S7 + 1u;
                                c.T0 = c.T0 - 1u;
                                if (c.T0 == c.S2)
                                {
                                    break;
                                }
                                m.WriteU32(c.SP + 2592u, c.T0);
                                Irq.Poll(c, m);
                            }
                            m.WriteU32(c.SP + 2592u, c.T0);
                        }
                    }
                    else if (c.S2 != c.V0)
                    {
                        // Type 3: nothing is read or built. A0 is set and only the last-block flag
                        // decides what happens next.
                        c.A0 = 8u;
                        decodeBlock = false;
                    }
                    else
                    {
                        // Type 1: the 288 lengths at SP+1304 are filled with a fixed pattern
                        // instead of being read from the stream.
                        c.A0 = 8u;
                        // Entries 143 down to 0 (from SP+1876 back to SP+1304) get 8. S2 goes
                        // negative after 144 writes, which ends the loop.
                        c.S2 = 143u;
                        c.V0 = m.ReadU32(c.S0 + 44u);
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
                        // Entries 144 to 255, starting at SP+1880, get 9; the loop exits when S2
                        // reaches 256, after 112 writes.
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
                        // S2 is 256 at this point, so both range checks below always enter their
                        // loops: entries 256 to 279 get 7 and 280 to 287 get 8.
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
                                {
                                    break;
                                }
                                c.V1 = c.V1 + 4u;
                                Irq.Poll(c, m);
                            }
                            c.V1 = c.V1 + 4u;
                        }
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
                                {
                                    break;
                                }
                                c.V1 = c.V1 + 4u;
                                Irq.Poll(c, m);
                            }
                            c.V1 = c.V1 + 4u;
                        }
                        // Thirty entries of 5 are written from SP+2572 down to SP+2456, forming
                        // the second lengths array that the next build reads.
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
                        // First build from the 288 fixed lengths: A2=288 and A3=257, with
                        // 0x800A6FC0 and 0x800A7000 as stack arguments, results at S0+56 and
                        // S0+64, and 7 at SP+32. No hook call follows this build, unlike type 2.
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
                        // Prepares the second build from SP+2456: 30 lengths, A3 0, stack
                        // arguments 0x800A7040 and 0x800A707C, results at S0+60 and S0+68, and 5
                        // at SP+32. The call itself happens in the shared path below.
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
                    }
                }
                // Shared tail for types 1 and 2. It makes the pending build, calls the hook if one
                // is set, then writes the reader and writer registers into the record and calls
                // 0x80084364 with it.
                if (decodeBlock)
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
                    c.A0 = c.S0;
                    // The record must be current before the body routine runs, because afterwards
                    // every register is reloaded from it; whatever the routine leaves in the
                    // record is where reading and writing continue.
                    m.WriteU32(c.S0 + 36u, c.S7);
                    m.WriteU32(c.S0 + 40u, c.FP);
                    m.WriteU32(c.S0 + 12u, c.S4);
                    m.WriteU32(c.S0 + 16u, c.S5);
                    m.WriteU32(c.S0 + 20u, c.S3);
                    m.WriteU32(c.S0 + 24u, c.S1);
                    c.RA = 0x80085800u;
                    // Unlike the callbacks, S0 is not replaced from V0 after this call; the same
                    // record pointer stays in use.
                    Dispatcher.Call(c, m, 0x80084364u);
                    c.S7 = m.ReadU32(c.S0 + 36u);
                    c.FP = m.ReadU32(c.S0 + 40u);
                    c.S4 = m.ReadU32(c.S0 + 12u);
                    c.S5 = m.ReadU32(c.S0 + 16u);
                    c.S3 = m.ReadU32(c.S0 + 20u);
                    c.S1 = m.ReadU32(c.S0 + 24u);
                }
                // A stored flag of 1 ends decoding after this block; a flag of 0 goes back to read
                // the next block header.
                c.T1 = m.ReadU32(c.SP + 2584u);
                if (c.T1 != 0u)
                {
                    break;
                }
                c.S6 = c.S3 & 0x0001u;
                Irq.Poll(c, m);
            }
            c.S6 = c.S3 & 0x0001u;
            // Restores RA, FP and S7 to S0 from the frame and releases the 2664-byte frame, so the
            // caller gets back the register values it saved there.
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
#pragma warning restore CS8774
#pragma warning restore IDE1006
