/*
 * Parses a gzip member header and then inflates the DEFLATE blocks after it, working through a
 * state record whose address arrives in A0. Bits come from a little-endian buffer (S3) that is
 * topped up one halfword at a time. When input runs out, a callback in the record refills it and
 * returns the record to use from then on. Each block is either copied as stored bytes or has its
 * code lengths set up, fixed or read from the stream, for the table builder at 0x80083E00, after
 * which 0x80084364 takes over. Registers are spilled to the record before every callout and
 * reloaded after it.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Record offsets used here: 0x00 is an optional hook called between stages and 0x04 the
    /// input-refill callback. 0x0C and 0x10 are the input cursor and end, 0x14 and 0x18 the bit
    /// buffer and count. 0x1C is the output-full callback, and 0x24 and 0x28 are the output cursor
    /// and end. 0x2C is copied to 0x34 before table builds. 0x38/0x40 and 0x3C/0x44 receive the
    /// table pointer and bit width for the literal/length and distance codes, and 0x48 holds a copy
    /// of S6. Callbacks get the record in A0 and return, in V0, the record to continue with.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_main_gzip_decompress(CpuContext c, IMemory m)
    {
        // The 2664-byte frame holds the callee-saved registers at 2624..2660 and scratch words at
        // 2576..2620 (flag byte, final flag, counts, mask, spill slots). It also holds the dynamic
        // code-length array from SP+0x28, the fixed literal/length lengths from SP+0x518, the
        // fixed distance lengths from SP+0x998, and the builder's extra argument slots at
        // SP+0x10..0x20.
        c.SP = c.SP - 2664u;

        m.WriteU32(c.SP + 2624,c.S0);
        // S0 holds the record pointer for the whole call, but every callback's return value
        // replaces it, so all later field accesses go through the returned record.
        c.S0 = c.A0;
        m.WriteU32(c.SP + 2636,c.S3);
        // An empty buffer with S1 = -16 means zero valid bits. From here on S3 holds S1+16 valid
        // bits, lowest first. A consume of n ≤ 16 bits that starts from S1 ≥ 0 leaves S1 ≥ 0 again
        // after its refill, so masked peeks of up to 16 bits read real data.
        c.S3 = 0x0; // li
        m.WriteU32(c.SP + 2628,c.S1);
        m.WriteU32(c.SP + 2660,c.RA);
        m.WriteU32(c.SP + 2656,c.FP);
        m.WriteU32(c.SP + 2652,c.S7);
        m.WriteU32(c.SP + 2648,c.S6);
        m.WriteU32(c.SP + 2644,c.S5);
        m.WriteU32(c.SP + 2640,c.S4);
        m.WriteU32(c.SP + 2632,c.S2);
        // S7/FP become the output cursor and end, and S4/S5 the input cursor and end; they live in
        // registers until a callout needs them back in the record.
        c.S7 = m.ReadU32(c.S0 + 0x00000024);
        c.FP = m.ReadU32(c.S0 + 0x00000028);
        c.S4 = m.ReadU32(c.S0 + 0x0000000C);
        c.S5 = m.ReadU32(c.S0 + 0x00000010);
        // Refills read aligned 16-bit halfwords, so an odd input address is first evened out by
        // taking one byte. Example: cursor 0x1001 gives S3 = that byte, S1 = -8, cursor 0x1002.
        // The fill below then ORs in a halfword shifted left by 8, leaving 24 valid bits with S1 =
        // 8.
        c.V0 = c.S4 & 1u;
        if (c.V0 == 0u)
        {
            c.S1 = 0xFFFFFFF0; // li
        }
        else
        {
            c.S1 = 0xFFFFFFF0; // li
            c.S3 = m.ReadU8(c.S4);
            c.S1 = 0xFFFFFFF8; // li
            c.S4 = c.S4 + 1; // addiu
        }
        // S1 is -16 or -8 at this point, so one halfword is appended in both cases.
        if (((int) c.S1) < 0)
        {
            if (c.S4 != c.S5)
            {
                // Input is still available, so S1 is raised by 16 to account for the halfword read
                // just below.
                c.S1 = c.S1 + 16; // addiu
            }
            else
            {
                // The input is exhausted. Cursor and end are both stored as the end value, and the
                // bit state, output cursor/end and S6 are spilled. Then the callback at
                // record+0x04 runs. Its returned record supplies every register again, including a
                // new input cursor and end, before the halfword read continues.
                c.S1 = c.S1 + 16; // addiu
                c.V0 = m.ReadU32(c.S0 + 0x00000004);
                c.A0 = c.S0;
                m.WriteU32(c.A0 + 0x0000000C,c.S5);
                m.WriteU32(c.A0 + 0x00000010,c.S5);
                m.WriteU32(c.A0 + 0x00000014,c.S3);
                m.WriteU32(c.A0 + 0x00000018,c.S1);
                m.WriteU32(c.A0 + 0x00000024,c.S7);
                m.WriteU32(c.A0 + 0x00000028,c.FP);
                m.WriteU32(c.A0 + 0x00000048,c.S6);
// RA is set to the guest return address before each Dispatcher.Call, so the callee sees the same
// link value a real call would leave.
c.RA = 0x80084864;
Dispatcher.Call(c, m, c.V0);
                c.S0 = c.V0;
                c.S4 = m.ReadU32(c.S0 + 0x0000000C);
                c.S5 = m.ReadU32(c.S0 + 0x00000010);
                c.S3 = m.ReadU32(c.S0 + 0x00000014);
                c.S1 = m.ReadU32(c.S0 + 0x00000018);
                c.S7 = m.ReadU32(c.S0 + 0x00000024);
                c.FP = m.ReadU32(c.S0 + 0x00000028);
            }
            // The halfword is shifted left by the count of bits already held (S1 after the +16),
            // so it lands directly above them. Example: with 3 bits held, S1 = 3 and the new 16
            // bits occupy bits 3..18.
            c.V0 = (uint) m.ReadU16(c.S4);
            c.S4 = c.S4 + 2; // addiu
            c.V0 = c.V0 << ((int) c.S1 & 31); // sllv
            c.S3 = c.S3 | c.V0;
        }
        // First header byte: the low 8 bits are peeked into S6, then consumed by S1 -= 8 and S3
        // >>= 8, with 16 bits appended whenever S1 goes negative. This byte and the next two are
        // overwritten without being checked.
        c.S6 = c.S3 & 0x000000FF; // andi
        c.S1 = c.S1 - 8; // addiu
        if (((int) c.S1) >= 0)
        {
            c.S3 = c.S3 >>> 8; // srl
        }
        else
        {
            c.S3 = c.S3 >>> 8; // srl
            if (c.S4 != c.S5)
            {
                c.S1 = c.S1 + 16; // addiu
            }
            else
            {
                c.S1 = c.S1 + 16; // addiu
                c.V0 = m.ReadU32(c.S0 + 0x00000004);
                c.A0 = c.S0;
                m.WriteU32(c.A0 + 0x0000000C,c.S5);
                m.WriteU32(c.A0 + 0x00000010,c.S5);
                m.WriteU32(c.A0 + 0x00000014,c.S3);
                m.WriteU32(c.A0 + 0x00000018,c.S1);
                m.WriteU32(c.A0 + 0x00000024,c.S7);
                m.WriteU32(c.A0 + 0x00000028,c.FP);
                m.WriteU32(c.A0 + 0x00000048,c.S6);
c.RA = 0x800848D0;
Dispatcher.Call(c, m, c.V0);
                c.S0 = c.V0;
                c.S4 = m.ReadU32(c.S0 + 0x0000000C);
                c.S5 = m.ReadU32(c.S0 + 0x00000010);
                c.S3 = m.ReadU32(c.S0 + 0x00000014);
                c.S1 = m.ReadU32(c.S0 + 0x00000018);
                c.S7 = m.ReadU32(c.S0 + 0x00000024);
                c.FP = m.ReadU32(c.S0 + 0x00000028);
            }
            c.V0 = (uint) m.ReadU16(c.S4);
            c.S4 = c.S4 + 2; // addiu
            c.V0 = c.V0 << ((int) c.S1 & 31); // sllv
            c.S3 = c.S3 | c.V0;
        }
        // Second header byte, taken and dropped by the same peek-then-consume-8 pattern.
        c.S6 = c.S3 & 0x000000FF; // andi
        c.S1 = c.S1 - 8; // addiu
        if (((int) c.S1) >= 0)
        {
            c.S3 = c.S3 >>> 8; // srl
        }
        else
        {
            c.S3 = c.S3 >>> 8; // srl
            if (c.S4 != c.S5)
            {
                c.S1 = c.S1 + 16; // addiu
            }
            else
            {
                c.S1 = c.S1 + 16; // addiu
                c.V0 = m.ReadU32(c.S0 + 0x00000004);
                c.A0 = c.S0;
                m.WriteU32(c.A0 + 0x0000000C,c.S5);
                m.WriteU32(c.A0 + 0x00000010,c.S5);
                m.WriteU32(c.A0 + 0x00000014,c.S3);
                m.WriteU32(c.A0 + 0x00000018,c.S1);
                m.WriteU32(c.A0 + 0x00000024,c.S7);
                m.WriteU32(c.A0 + 0x00000028,c.FP);
                m.WriteU32(c.A0 + 0x00000048,c.S6);
c.RA = 0x8008493C;
Dispatcher.Call(c, m, c.V0);
                c.S0 = c.V0;
                c.S4 = m.ReadU32(c.S0 + 0x0000000C);
                c.S5 = m.ReadU32(c.S0 + 0x00000010);
                c.S3 = m.ReadU32(c.S0 + 0x00000014);
                c.S1 = m.ReadU32(c.S0 + 0x00000018);
                c.S7 = m.ReadU32(c.S0 + 0x00000024);
                c.FP = m.ReadU32(c.S0 + 0x00000028);
            }
            c.V0 = (uint) m.ReadU16(c.S4);
            c.S4 = c.S4 + 2; // addiu
            c.V0 = c.V0 << ((int) c.S1 & 31); // sllv
            c.S3 = c.S3 | c.V0;
        }
        // Third header byte, likewise dropped.
        c.S6 = c.S3 & 0x000000FF; // andi
        c.S1 = c.S1 - 8; // addiu
        if (((int) c.S1) >= 0)
        {
            c.S3 = c.S3 >>> 8; // srl
        }
        else
        {
            c.S3 = c.S3 >>> 8; // srl
            if (c.S4 != c.S5)
            {
                c.S1 = c.S1 + 16; // addiu
            }
            else
            {
                c.S1 = c.S1 + 16; // addiu
                c.V0 = m.ReadU32(c.S0 + 0x00000004);
                c.A0 = c.S0;
                m.WriteU32(c.A0 + 0x0000000C,c.S5);
                m.WriteU32(c.A0 + 0x00000010,c.S5);
                m.WriteU32(c.A0 + 0x00000014,c.S3);
                m.WriteU32(c.A0 + 0x00000018,c.S1);
                m.WriteU32(c.A0 + 0x00000024,c.S7);
                m.WriteU32(c.A0 + 0x00000028,c.FP);
                m.WriteU32(c.A0 + 0x00000048,c.S6);
c.RA = 0x800849A8;
Dispatcher.Call(c, m, c.V0);
                c.S0 = c.V0;
                c.S4 = m.ReadU32(c.S0 + 0x0000000C);
                c.S5 = m.ReadU32(c.S0 + 0x00000010);
                c.S3 = m.ReadU32(c.S0 + 0x00000014);
                c.S1 = m.ReadU32(c.S0 + 0x00000018);
                c.S7 = m.ReadU32(c.S0 + 0x00000024);
                c.FP = m.ReadU32(c.S0 + 0x00000028);
            }
            c.V0 = (uint) m.ReadU16(c.S4);
            c.S4 = c.S4 + 2; // addiu
            c.V0 = c.V0 << ((int) c.S1 & 31); // sllv
            c.S3 = c.S3 | c.V0;
        }
        // The fourth header byte is peeked here and kept in S6 as the flag byte.
        c.S6 = c.S3 & 0x000000FF; // andi
        c.S1 = c.S1 - 8; // addiu
        if (((int) c.S1) >= 0)
        {
            c.S3 = c.S3 >>> 8; // srl
        }
        else
        {
            c.S3 = c.S3 >>> 8; // srl
            if (c.S4 != c.S5)
            {
                c.S1 = c.S1 + 16; // addiu
            }
            else
            {
                c.S1 = c.S1 + 16; // addiu
                c.V0 = m.ReadU32(c.S0 + 0x00000004);
                c.A0 = c.S0;
                m.WriteU32(c.A0 + 0x0000000C,c.S5);
                m.WriteU32(c.A0 + 0x00000010,c.S5);
                m.WriteU32(c.A0 + 0x00000014,c.S3);
                m.WriteU32(c.A0 + 0x00000018,c.S1);
                m.WriteU32(c.A0 + 0x00000024,c.S7);
                m.WriteU32(c.A0 + 0x00000028,c.FP);
                m.WriteU32(c.A0 + 0x00000048,c.S6);
c.RA = 0x80084A14;
Dispatcher.Call(c, m, c.V0);
                c.S0 = c.V0;
                c.S4 = m.ReadU32(c.S0 + 0x0000000C);
                c.S5 = m.ReadU32(c.S0 + 0x00000010);
                c.S3 = m.ReadU32(c.S0 + 0x00000014);
                c.S1 = m.ReadU32(c.S0 + 0x00000018);
                c.S7 = m.ReadU32(c.S0 + 0x00000024);
                c.FP = m.ReadU32(c.S0 + 0x00000028);
                // Only this refill site also reloads S6 from record+0x48, so the flag byte peeked
                // above survives the callback before it is saved.
                c.S6 = m.ReadU32(c.S0 + 0x00000048);
            }
            c.V0 = (uint) m.ReadU16(c.S4);
            c.S4 = c.S4 + 2; // addiu
            c.V0 = c.V0 << ((int) c.S1 & 31); // sllv
            c.S3 = c.S3 | c.V0;
        }
        // The flag byte is parked at SP+2576, and only its 0x08 bit is tested later. The loop
        // below then skips six more bytes. S2 counts from 5 down to -1, so 8 bits are consumed six
        // times, finishing the ten header bytes in total.
        m.WriteU32(c.SP + 2576,c.S6);
        c.S2 = 0x00000005; // li
        c.S6 = c.S3 & 0x000000FF; // andi
        while (true)
        {
            c.S1 = c.S1 - 8; // addiu
            if (((int) c.S1) >= 0)
            {
                c.S3 = c.S3 >>> 8; // srl
            }
            else
            {
                c.S3 = c.S3 >>> 8; // srl
                if (c.S4 != c.S5)
                {
                    c.S1 = c.S1 + 16; // addiu
                }
                else
                {
                    c.S1 = c.S1 + 16; // addiu
                    c.V0 = m.ReadU32(c.S0 + 0x00000004);
                    c.A0 = c.S0;
                    m.WriteU32(c.A0 + 0x0000000C,c.S5);
                    m.WriteU32(c.A0 + 0x00000010,c.S5);
                    m.WriteU32(c.A0 + 0x00000014,c.S3);
                    m.WriteU32(c.A0 + 0x00000018,c.S1);
                    m.WriteU32(c.A0 + 0x00000024,c.S7);
                    m.WriteU32(c.A0 + 0x00000028,c.FP);
                    m.WriteU32(c.A0 + 0x00000048,c.S6);
c.RA = 0x80084A8C;
Dispatcher.Call(c, m, c.V0);
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 0x0000000C);
                    c.S5 = m.ReadU32(c.S0 + 0x00000010);
                    c.S3 = m.ReadU32(c.S0 + 0x00000014);
                    c.S1 = m.ReadU32(c.S0 + 0x00000018);
                    c.S7 = m.ReadU32(c.S0 + 0x00000024);
                    c.FP = m.ReadU32(c.S0 + 0x00000028);
                }
                c.V0 = (uint) m.ReadU16(c.S4);
                c.S4 = c.S4 + 2; // addiu
                c.V0 = c.V0 << ((int) c.S1 & 31); // sllv
                c.S3 = c.S3 | c.V0;
            }
            c.S2 = c.S2 - 1; // addiu
            c.T0 = 0xFFFFFFFF; // li
            if (c.S2 == c.T0)
            {
                break;
            }
            c.S6 = c.S3 & 0x000000FF; // andi
            // Irq.Poll is called once per pass here and in every loop below, so long decode loops
            // give the interrupt runtime a chance to run.
            Irq.Poll(c, m);
        }
        c.S6 = c.S3 & 0x000000FF; // andi
        c.T1 = m.ReadU32(c.SP + 2576);
        // With flag bit 0x08 set, a zero-terminated string follows. The byte in S6 is tested only
        // after it has been consumed, so the terminator is skipped as well. Example: bytes 'a',
        // 'b', 0 take three passes and stop just after the 0.
        c.V0 = c.T1 & 0x00000008;
        if (c.V0 != 0u)
        {
            while (true)
            {
                c.S1 = c.S1 - 8; // addiu
                if (((int) c.S1) >= 0)
                {
                    c.S3 = c.S3 >>> 8; // srl
                }
                else
                {
                    c.S3 = c.S3 >>> 8; // srl
                    if (c.S4 != c.S5)
                    {
                        c.S1 = c.S1 + 16; // addiu
                    }
                    else
                    {
                        c.S1 = c.S1 + 16; // addiu
                        c.V0 = m.ReadU32(c.S0 + 0x00000004);
                        c.A0 = c.S0;
                        m.WriteU32(c.A0 + 0x0000000C,c.S5);
                        m.WriteU32(c.A0 + 0x00000010,c.S5);
                        m.WriteU32(c.A0 + 0x00000014,c.S3);
                        m.WriteU32(c.A0 + 0x00000018,c.S1);
                        m.WriteU32(c.A0 + 0x00000024,c.S7);
                        m.WriteU32(c.A0 + 0x00000028,c.FP);
                        m.WriteU32(c.A0 + 0x00000048,c.S6);
c.RA = 0x80084B18;
Dispatcher.Call(c, m, c.V0);
                        c.S0 = c.V0;
                        c.S4 = m.ReadU32(c.S0 + 0x0000000C);
                        c.S5 = m.ReadU32(c.S0 + 0x00000010);
                        c.S3 = m.ReadU32(c.S0 + 0x00000014);
                        c.S1 = m.ReadU32(c.S0 + 0x00000018);
                        c.S7 = m.ReadU32(c.S0 + 0x00000024);
                        c.FP = m.ReadU32(c.S0 + 0x00000028);
                        // This refill site restores S6 from the record, keeping the byte under
                        // test intact across the callback.
                        c.S6 = m.ReadU32(c.S0 + 0x00000048);
                    }
                    c.V0 = (uint) m.ReadU16(c.S4);
                    c.S4 = c.S4 + 2; // addiu
                    c.V0 = c.V0 << ((int) c.S1 & 31); // sllv
                    c.S3 = c.S3 | c.V0;
                }
                if (c.S6 == 0u)
                {
                    break;
                }
                c.S6 = c.S3 & 0x000000FF; // andi
                Irq.Poll(c, m);
            }
            c.S6 = c.S3 & 0x000000FF; // andi
        }
        // SP+2604 keeps the base of the code-length array, SP+0x28, so later loops can address
        // entry i as base + 4*i.
        c.T0 = c.SP + 0x28;
        m.WriteU32(c.SP + 2604,c.T0);
        // Block loop. Each pass first peeks one bit, the final-block flag, and consumes it.
        c.S6 = c.S3 & 0x00000001; // andi
        while (true)
        {
            c.S1 = c.S1 - 1; // addiu
            if (((int) c.S1) >= 0)
            {
                c.S3 = c.S3 >>> 1; // srl
            }
            else
            {
                c.S3 = c.S3 >>> 1; // srl
                if (c.S4 != c.S5)
                {
                    c.S1 = c.S1 + 16; // addiu
                }
                else
                {
                    c.S1 = c.S1 + 16; // addiu
                    c.V0 = m.ReadU32(c.S0 + 0x00000004);
                    c.A0 = c.S0;
                    m.WriteU32(c.A0 + 0x0000000C,c.S5);
                    m.WriteU32(c.A0 + 0x00000010,c.S5);
                    m.WriteU32(c.A0 + 0x00000014,c.S3);
                    m.WriteU32(c.A0 + 0x00000018,c.S1);
                    m.WriteU32(c.A0 + 0x00000024,c.S7);
                    m.WriteU32(c.A0 + 0x00000028,c.FP);
                    m.WriteU32(c.A0 + 0x00000048,c.S6);
c.RA = 0x80084B98;
Dispatcher.Call(c, m, c.V0);
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 0x0000000C);
                    c.S5 = m.ReadU32(c.S0 + 0x00000010);
                    c.S3 = m.ReadU32(c.S0 + 0x00000014);
                    c.S1 = m.ReadU32(c.S0 + 0x00000018);
                    c.S7 = m.ReadU32(c.S0 + 0x00000024);
                    c.FP = m.ReadU32(c.S0 + 0x00000028);
                    c.S6 = m.ReadU32(c.S0 + 0x00000048);
                }
                c.V0 = (uint) m.ReadU16(c.S4);
                c.S4 = c.S4 + 2; // addiu
                c.V0 = c.V0 << ((int) c.S1 & 31); // sllv
                c.S3 = c.S3 | c.V0;
            }
            // The final flag is saved at SP+2584 and tested only after the whole block has been
            // handled.
            m.WriteU32(c.SP + 2584,c.S6);
            // The next two bits are the block type, later copied into S2: 2 takes the dynamic-code
            // path and 0 the stored-byte path. 1 fills the fixed lengths, and 3 falls through to
            // the final-flag test without reading more.
            c.S6 = c.S3 & 0x00000003; // andi
            c.S1 = c.S1 - 2; // addiu
            if (((int) c.S1) >= 0)
            {
                c.S3 = c.S3 >>> 2; // srl
            }
            else
            {
                c.S3 = c.S3 >>> 2; // srl
                if (c.S4 != c.S5)
                {
                    c.S1 = c.S1 + 16; // addiu
                }
                else
                {
                    c.S1 = c.S1 + 16; // addiu
                    c.V0 = m.ReadU32(c.S0 + 0x00000004);
                    c.A0 = c.S0;
                    m.WriteU32(c.A0 + 0x0000000C,c.S5);
                    m.WriteU32(c.A0 + 0x00000010,c.S5);
                    m.WriteU32(c.A0 + 0x00000014,c.S3);
                    m.WriteU32(c.A0 + 0x00000018,c.S1);
                    m.WriteU32(c.A0 + 0x00000024,c.S7);
                    m.WriteU32(c.A0 + 0x00000028,c.FP);
                    m.WriteU32(c.A0 + 0x00000048,c.S6);
c.RA = 0x80084C0C;
Dispatcher.Call(c, m, c.V0);
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 0x0000000C);
                    c.S5 = m.ReadU32(c.S0 + 0x00000010);
                    c.S3 = m.ReadU32(c.S0 + 0x00000014);
                    c.S1 = m.ReadU32(c.S0 + 0x00000018);
                    c.S7 = m.ReadU32(c.S0 + 0x00000024);
                    c.FP = m.ReadU32(c.S0 + 0x00000028);
                    c.S6 = m.ReadU32(c.S0 + 0x00000048);
                }
                c.V0 = (uint) m.ReadU16(c.S4);
                c.S4 = c.S4 + 2; // addiu
                c.V0 = c.V0 << ((int) c.S1 & 31); // sllv
                c.S3 = c.S3 | c.V0;
            }
            // If record+0x00 holds a nonzero address, it is called as a hook. Unlike the refill
            // path, the real input cursor is stored before the call, not the end value. The
            // returned record replaces S0, and all registers are reloaded. The same check recurs
            // between table-building steps.
            c.V0 = m.ReadU32(c.S0 + 0x00000000);
            if (c.V0 == 0u)
            {
                c.S2 = c.S6;
            }
            else
            {
                c.S2 = c.S6;
                c.A0 = c.S0;
                m.WriteU32(c.A0 + 0x0000000C,c.S4);
                m.WriteU32(c.A0 + 0x00000010,c.S5);
                m.WriteU32(c.A0 + 0x00000014,c.S3);
                m.WriteU32(c.A0 + 0x00000018,c.S1);
                m.WriteU32(c.A0 + 0x00000024,c.S7);
                m.WriteU32(c.A0 + 0x00000028,c.FP);
                m.WriteU32(c.A0 + 0x00000048,c.S6);
c.RA = 0x80084C70;
Dispatcher.Call(c, m, c.V0);
                c.S0 = c.V0;
                c.S4 = m.ReadU32(c.S0 + 0x0000000C);
                c.S5 = m.ReadU32(c.S0 + 0x00000010);
                c.S3 = m.ReadU32(c.S0 + 0x00000014);
                c.S1 = m.ReadU32(c.S0 + 0x00000018);
                c.S7 = m.ReadU32(c.S0 + 0x00000024);
                c.FP = m.ReadU32(c.S0 + 0x00000028);
                c.S6 = m.ReadU32(c.S0 + 0x00000048);
            }
            c.V0 = 0x00000002; // li
            if (c.S2 == c.V0)
            {
                // Dynamic block: 5 bits plus 257 give the literal/length code count, stored at
                // SP+2600. Example: bits 11101 (29) mean 286 lengths.
                c.S6 = c.S3 & 0x0000001F; // andi
                c.S1 = c.S1 - 5; // addiu
                if (((int) c.S1) >= 0)
                {
                    c.S3 = c.S3 >>> 5; // srl
                }
                else
                {
                    c.S3 = c.S3 >>> 5; // srl
                    if (c.S4 != c.S5)
                    {
                        c.S1 = c.S1 + 16; // addiu
                    }
                    else
                    {
                        c.S1 = c.S1 + 16; // addiu
                        c.V0 = m.ReadU32(c.S0 + 0x00000004);
                        c.A0 = c.S0;
                        m.WriteU32(c.A0 + 0x0000000C,c.S5);
                        m.WriteU32(c.A0 + 0x00000010,c.S5);
                        m.WriteU32(c.A0 + 0x00000014,c.S3);
                        m.WriteU32(c.A0 + 0x00000018,c.S1);
                        m.WriteU32(c.A0 + 0x00000024,c.S7);
                        m.WriteU32(c.A0 + 0x00000028,c.FP);
                        m.WriteU32(c.A0 + 0x00000048,c.S6);
c.RA = 0x80084CDC;
Dispatcher.Call(c, m, c.V0);
                        c.S0 = c.V0;
                        c.S4 = m.ReadU32(c.S0 + 0x0000000C);
                        c.S5 = m.ReadU32(c.S0 + 0x00000010);
                        c.S3 = m.ReadU32(c.S0 + 0x00000014);
                        c.S1 = m.ReadU32(c.S0 + 0x00000018);
                        c.S7 = m.ReadU32(c.S0 + 0x00000024);
                        c.FP = m.ReadU32(c.S0 + 0x00000028);
                        c.S6 = m.ReadU32(c.S0 + 0x00000048);
                    }
                    c.V0 = (uint) m.ReadU16(c.S4);
                    c.S4 = c.S4 + 2; // addiu
                    c.V0 = c.V0 << ((int) c.S1 & 31); // sllv
                    c.S3 = c.S3 | c.V0;
                }
                c.S6 = c.S6 + 257; // addiu
                m.WriteU32(c.SP + 2600,c.S6);
                // The next 5 bits plus 1 give the distance code count, 1..32, stored at SP+2596.
                c.S6 = c.S3 & 0x0000001F; // andi
                c.S1 = c.S1 - 5; // addiu
                if (((int) c.S1) >= 0)
                {
                    c.S3 = c.S3 >>> 5; // srl
                }
                else
                {
                    c.S3 = c.S3 >>> 5; // srl
                    if (c.S4 != c.S5)
                    {
                        c.S1 = c.S1 + 16; // addiu
                    }
                    else
                    {
                        c.S1 = c.S1 + 16; // addiu
                        c.V0 = m.ReadU32(c.S0 + 0x00000004);
                        c.A0 = c.S0;
                        m.WriteU32(c.A0 + 0x0000000C,c.S5);
                        m.WriteU32(c.A0 + 0x00000010,c.S5);
                        m.WriteU32(c.A0 + 0x00000014,c.S3);
                        m.WriteU32(c.A0 + 0x00000018,c.S1);
                        m.WriteU32(c.A0 + 0x00000024,c.S7);
                        m.WriteU32(c.A0 + 0x00000028,c.FP);
                        m.WriteU32(c.A0 + 0x00000048,c.S6);
c.RA = 0x80084D54;
Dispatcher.Call(c, m, c.V0);
                        c.S0 = c.V0;
                        c.S4 = m.ReadU32(c.S0 + 0x0000000C);
                        c.S5 = m.ReadU32(c.S0 + 0x00000010);
                        c.S3 = m.ReadU32(c.S0 + 0x00000014);
                        c.S1 = m.ReadU32(c.S0 + 0x00000018);
                        c.S7 = m.ReadU32(c.S0 + 0x00000024);
                        c.FP = m.ReadU32(c.S0 + 0x00000028);
                        c.S6 = m.ReadU32(c.S0 + 0x00000048);
                    }
                    c.V0 = (uint) m.ReadU16(c.S4);
                    c.S4 = c.S4 + 2; // addiu
                    c.V0 = c.V0 << ((int) c.S1 & 31); // sllv
                    c.S3 = c.S3 | c.V0;
                }
                c.S6 = c.S6 + 1; // addiu
                m.WriteU32(c.SP + 2596,c.S6);
                // Then 4 bits plus 4 give how many 3-bit code-length lengths follow. The result is
                // kept in A1 and always lies between 4 and 19.
                c.S6 = c.S3 & 0x0000000F; // andi
                c.S1 = c.S1 - 4; // addiu
                if (((int) c.S1) >= 0)
                {
                    c.S3 = c.S3 >>> 4; // srl
                }
                else
                {
                    c.S3 = c.S3 >>> 4; // srl
                    if (c.S4 != c.S5)
                    {
                        c.S1 = c.S1 + 16; // addiu
                    }
                    else
                    {
                        c.S1 = c.S1 + 16; // addiu
                        c.V0 = m.ReadU32(c.S0 + 0x00000004);
                        c.A0 = c.S0;
                        m.WriteU32(c.A0 + 0x0000000C,c.S5);
                        m.WriteU32(c.A0 + 0x00000010,c.S5);
                        m.WriteU32(c.A0 + 0x00000014,c.S3);
                        m.WriteU32(c.A0 + 0x00000018,c.S1);
                        m.WriteU32(c.A0 + 0x00000024,c.S7);
                        m.WriteU32(c.A0 + 0x00000028,c.FP);
                        m.WriteU32(c.A0 + 0x00000048,c.S6);
c.RA = 0x80084DCC;
Dispatcher.Call(c, m, c.V0);
                        c.S0 = c.V0;
                        c.S4 = m.ReadU32(c.S0 + 0x0000000C);
                        c.S5 = m.ReadU32(c.S0 + 0x00000010);
                        c.S3 = m.ReadU32(c.S0 + 0x00000014);
                        c.S1 = m.ReadU32(c.S0 + 0x00000018);
                        c.S7 = m.ReadU32(c.S0 + 0x00000024);
                        c.FP = m.ReadU32(c.S0 + 0x00000028);
                        c.S6 = m.ReadU32(c.S0 + 0x00000048);
                    }
                    c.V0 = (uint) m.ReadU16(c.S4);
                    c.S4 = c.S4 + 2; // addiu
                    c.V0 = c.V0 << ((int) c.S1 & 31); // sllv
                    c.S3 = c.S3 | c.V0;
                }
                c.S2 = 0x00000000; // li
                // record+0x2C is copied into record+0x34 before each table build. S2 counts the
                // 3-bit entries read so far.
                c.V0 = m.ReadU32(c.S0 + 0x0000002C);
                c.A1 = c.S6 + 4; // addiu
                if (((int) c.A1) <= 0)
                {
                    m.WriteU32(c.S0 + 0x00000034,c.V0);
                    goto l1_0;
                }
                m.WriteU32(c.S0 + 0x00000034,c.V0);
                while (true)
                {
                    // Each pass peeks 3 bits and consumes them. It looks up the byte at 0x800A70B8
                    // + S2 and scales it by 4 to choose the slot in the array at SP+0x28. The slot
                    // address in V1 is computed before any refill, so it is spilled to SP+2608,
                    // with A1 at SP+2612, around the callback, because neither is in the record.
                    c.S6 = c.S3 & 0x00000007; // andi
                    c.S1 = c.S1 - 3; // addiu
                    c.T1 = 0x800A0000; // lui
                    c.T1 = c.T1 + 0x70B8; // addiu
                    c.V0 = c.S2 + c.T1;
                    c.S3 = c.S3 >>> 3; // srl
                    c.V0 = (uint) m.ReadU8(c.V0);
                    c.T0 = m.ReadU32(c.SP + 2604);
                    c.V0 = c.V0 << 2; // sll
                    if (((int) c.S1) >= 0)
                    {
                        c.V1 = c.T0 + c.V0;
                    }
                    else
                    {
                        c.V1 = c.T0 + c.V0;
                        if (c.S4 != c.S5)
                        {
                            c.S1 = c.S1 + 16; // addiu
                        }
                        else
                        {
                            c.S1 = c.S1 + 16; // addiu
                            c.V0 = m.ReadU32(c.S0 + 0x00000004);
                            c.A0 = c.S0;
                            m.WriteU32(c.A0 + 0x0000000C,c.S5);
                            m.WriteU32(c.A0 + 0x00000010,c.S5);
                            m.WriteU32(c.A0 + 0x00000014,c.S3);
                            m.WriteU32(c.A0 + 0x00000018,c.S1);
                            m.WriteU32(c.A0 + 0x00000024,c.S7);
                            m.WriteU32(c.A0 + 0x00000028,c.FP);
                            m.WriteU32(c.A0 + 0x00000048,c.S6);
                            m.WriteU32(c.SP + 2608,c.V1);
                            m.WriteU32(c.SP + 2612,c.A1);
c.RA = 0x80084E74;
Dispatcher.Call(c, m, c.V0);
                            c.S0 = c.V0;
                            c.S4 = m.ReadU32(c.S0 + 0x0000000C);
                            c.S5 = m.ReadU32(c.S0 + 0x00000010);
                            c.S3 = m.ReadU32(c.S0 + 0x00000014);
                            c.S1 = m.ReadU32(c.S0 + 0x00000018);
                            c.S7 = m.ReadU32(c.S0 + 0x00000024);
                            c.FP = m.ReadU32(c.S0 + 0x00000028);
                            c.S6 = m.ReadU32(c.S0 + 0x00000048);
                            c.A1 = m.ReadU32(c.SP + 2612);
                            c.V1 = m.ReadU32(c.SP + 2608);
                        }
                        c.V0 = (uint) m.ReadU16(c.S4);
                        c.S4 = c.S4 + 2; // addiu
                        c.V0 = c.V0 << ((int) c.S1 & 31); // sllv
                        c.S3 = c.S3 | c.V0;
                    }
                    // The bound test comes before the store, so the store just after the loop
                    // writes the last entry. All A1 entries are written exactly once.
                    c.S2 = c.S2 + 1; // addiu
                    c.V0 = (uint) ((((int) c.S2) < ((int) c.A1)) ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    m.WriteU32(c.V1 + 0x00000000,c.S6);
                    Irq.Poll(c, m);
                }
                m.WriteU32(c.V1 + 0x00000000,c.S6);
                // The remaining positions S2..18 of the 19-entry order are zeroed through the same
                // byte table. Without this, slots whose length was not sent would keep whatever
                // the stack held.
                c.V0 = (uint) ((((int) c.S2) < 0x00000013) ? 1 : 0); // slti
                goto l2_0;
                l0_0:
                c.T1 = c.T1 + 0x70B8; // addiu
                c.V0 = c.S2 + c.T1;
                c.S2 = c.S2 + 1; // addiu
                c.V0 = (uint) m.ReadU8(c.V0);
                c.T0 = m.ReadU32(c.SP + 2604);
                c.V0 = c.V0 << 2; // sll
                c.V0 = c.T0 + c.V0;
                m.WriteU32(c.V0 + 0x00000000,0x00000000); // sw
                l1_0:
                c.V0 = (uint) ((((int) c.S2) < 0x00000013) ? 1 : 0); // slti
                l2_0:
                if (c.V0 != 0u) // bnez
                {
                    c.T1 = 0x800A0000; // lui
                    Irq.Poll(c, m);
                    goto l0_0;
                }
                // Builds the code-length decoder. A1 points at the 19 lengths, A2 and A3 are both
                // 19, and the two table arguments are 0. The pointer and bit width come back
                // through record+0x38 and record+0x40, and 7 sits in the last argument slot.
                c.T1 = 0x800A0000; // lui
                c.A0 = c.S0;
                c.A1 = c.SP + 0x28;
                c.A2 = 0x00000013; // li
                c.A3 = c.A2;
                c.V0 = c.S0 + 0x38;
                m.WriteU32(c.SP + 0x00000018,c.V0);
                c.V0 = c.S0 + 0x40;
                m.WriteU32(c.SP + 0x0000001C,c.V0);
                c.V0 = 0x00000007; // li
                m.WriteU32(c.SP + 0x00000010,0x00000000); // sw
                m.WriteU32(c.SP + 0x00000014,0x00000000); // sw
                m.WriteU32(c.SP + 0x00000020,c.V0);
c.RA = 0x80084F24;
Dispatcher.Call(c, m, 0x80083E00u);
                c.V0 = m.ReadU32(c.S0 + 0x00000000);
                if (c.V0 == 0u)
                {
                    c.A0 = c.S0;
                }
                else
                {
                    c.A0 = c.S0;
                    m.WriteU32(c.A0 + 0x0000000C,c.S4);
                    m.WriteU32(c.A0 + 0x00000010,c.S5);
                    m.WriteU32(c.A0 + 0x00000014,c.S3);
                    m.WriteU32(c.A0 + 0x00000018,c.S1);
                    m.WriteU32(c.A0 + 0x00000024,c.S7);
                    m.WriteU32(c.A0 + 0x00000028,c.FP);
                    m.WriteU32(c.A0 + 0x00000048,c.S6);
c.RA = 0x80084F54;
Dispatcher.Call(c, m, c.V0);
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 0x0000000C);
                    c.S5 = m.ReadU32(c.S0 + 0x00000010);
                    c.S3 = m.ReadU32(c.S0 + 0x00000014);
                    c.S1 = m.ReadU32(c.S0 + 0x00000018);
                    c.S7 = m.ReadU32(c.S0 + 0x00000024);
                    c.FP = m.ReadU32(c.S0 + 0x00000028);
                    c.S6 = m.ReadU32(c.S0 + 0x00000048);
                }
                // The literal and distance lengths are now read as one run of HLIT+HDIST entries,
                // with the total kept at SP+2592. The mask (1 << width) - 1 goes to SP+2588; for
                // example, width 7 gives 0x7F. The table base goes to SP+2580. S2 counts entries,
                // A1 is the write cursor, and A3 holds the last length for repeats, starting at 0.
                c.A3 = 0x00000000; // li
                c.T1 = m.ReadU32(c.SP + 2600);
                c.T0 = m.ReadU32(c.SP + 2596);
                c.V0 = 0x00000001; // li
                c.T1 = c.T1 + c.T0;
                m.WriteU32(c.SP + 2592,c.T1);
                c.V1 = m.ReadU32(c.S0 + 0x00000040);
                c.T0 = m.ReadU32(c.SP + 2592);
                c.V0 = c.V0 << ((int) c.V1 & 31); // sllv
                c.V0 = c.V0 - 1; // addiu
                m.WriteU32(c.SP + 2588,c.V0);
                c.T1 = m.ReadU32(c.S0 + 0x00000038);
                c.S2 = c.A3;
                if (((int) c.T0) <= 0)
                {
                    m.WriteU32(c.SP + 2580,c.T1);
                }
                else
                {
                    m.WriteU32(c.SP + 2580,c.T1);
                    c.A1 = m.ReadU32(c.SP + 2604);
                    while (true)
                    {
                        // Table entries are 8 bytes long, indexed by the masked low bits of the
                        // buffer. The byte at offset 6 gives how many bits the code takes, and
                        // those bits are consumed before the symbol at halfword offset 4 is
                        // examined.
                        c.T1 = m.ReadU32(c.SP + 2588);
                        c.T0 = m.ReadU32(c.SP + 2580);
                        c.V0 = c.S3 & c.T1;
                        c.V0 = c.V0 << 3; // sll
                        c.A2 = c.T0 + c.V0;
                        c.V1 = (uint) m.ReadU8(c.A2 + 0x00000006);
                        c.S1 = c.S1 - c.V1; // subu
                        if (((int) c.S1) >= 0)
                        {
                            c.S3 = c.S3 >>> ((int) c.V1 & 31); // srlv
                        }
                        else
                        {
                            c.S3 = c.S3 >>> ((int) c.V1 & 31); // srlv
                            if (c.S4 != c.S5)
                            {
                                c.S1 = c.S1 + 16; // addiu
                            }
                            else
                            {
                                c.S1 = c.S1 + 16; // addiu
                                c.V0 = m.ReadU32(c.S0 + 0x00000004);
                                c.A0 = c.S0;
                                m.WriteU32(c.A0 + 0x0000000C,c.S5);
                                m.WriteU32(c.A0 + 0x00000010,c.S5);
                                m.WriteU32(c.A0 + 0x00000014,c.S3);
                                m.WriteU32(c.A0 + 0x00000018,c.S1);
                                m.WriteU32(c.A0 + 0x00000024,c.S7);
                                m.WriteU32(c.A0 + 0x00000028,c.FP);
                                m.WriteU32(c.A0 + 0x00000048,c.S6);
                                // A1, A2 and A3 are outside the record, so they are spilled to
                                // SP+2612..2620 around the refill and read back afterwards.
                                m.WriteU32(c.SP + 2612,c.A1);
                                m.WriteU32(c.SP + 2616,c.A2);
                                m.WriteU32(c.SP + 2620,c.A3);
c.RA = 0x80085018;
Dispatcher.Call(c, m, c.V0);
                                c.S0 = c.V0;
                                c.S4 = m.ReadU32(c.S0 + 0x0000000C);
                                c.S5 = m.ReadU32(c.S0 + 0x00000010);
                                c.S3 = m.ReadU32(c.S0 + 0x00000014);
                                c.S1 = m.ReadU32(c.S0 + 0x00000018);
                                c.S7 = m.ReadU32(c.S0 + 0x00000024);
                                c.FP = m.ReadU32(c.S0 + 0x00000028);
                                c.S6 = m.ReadU32(c.S0 + 0x00000048);
                                c.A3 = m.ReadU32(c.SP + 2620);
                                c.A2 = m.ReadU32(c.SP + 2616);
                                c.A1 = m.ReadU32(c.SP + 2612);
                            }
                            c.V0 = (uint) m.ReadU16(c.S4);
                            c.S4 = c.S4 + 2; // addiu
                            c.V0 = c.V0 << ((int) c.S1 & 31); // sllv
                            c.S3 = c.S3 | c.V0;
                        }
                        c.V1 = (uint) m.ReadU16(c.A2 + 0x00000004);
                        // Symbols 0..15 are plain lengths. Each is stored, remembered in A3 for a
                        // later repeat, and both A1 and S2 advance by one entry.
                        c.V0 = (uint) ((c.V1 < 0x00000010) ? 1 : 0);
                        if (c.V0 == 0u)
                        {
                            c.V0 = 0x00000010; // li
                        }
                        else
                        {
                            c.V0 = 0x00000010; // li
                            c.A3 = c.V1;
                            m.WriteU32(c.A1 + 0x00000000,c.V1);
                            c.A1 = c.A1 + 4; // addiu
                            c.S2 = c.S2 + 1; // addiu
                            goto l4_0;
                        }
                        // Symbol 16 repeats the previous length 3..6 times, using 2 extra bits.
                        // Example: bits 10 give S6 = 2, so V1 = 4. The loop then stores A3 while
                        // counting V1 down to -1, five stores in all, with S2 rising by five.
                        if (c.V1 != c.V0)
                        {
                            c.S6 = c.S3 & 0x00000003; // andi
                        }
                        else
                        {
                            c.S6 = c.S3 & 0x00000003; // andi
                            c.S1 = c.S1 - 2; // addiu
                            if (((int) c.S1) >= 0)
                            {
                                c.S3 = c.S3 >>> 2; // srl
                            }
                            else
                            {
                                c.S3 = c.S3 >>> 2; // srl
                                if (c.S4 != c.S5)
                                {
                                    c.S1 = c.S1 + c.V0;
                                }
                                else
                                {
                                    c.S1 = c.S1 + c.V0;
                                    c.V0 = m.ReadU32(c.S0 + 0x00000004);
                                    c.A0 = c.S0;
                                    m.WriteU32(c.A0 + 0x0000000C,c.S5);
                                    m.WriteU32(c.A0 + 0x00000010,c.S5);
                                    m.WriteU32(c.A0 + 0x00000014,c.S3);
                                    m.WriteU32(c.A0 + 0x00000018,c.S1);
                                    m.WriteU32(c.A0 + 0x00000024,c.S7);
                                    m.WriteU32(c.A0 + 0x00000028,c.FP);
                                    m.WriteU32(c.A0 + 0x00000048,c.S6);
                                    m.WriteU32(c.SP + 2612,c.A1);
                                    m.WriteU32(c.SP + 2620,c.A3);
c.RA = 0x800850C8;
Dispatcher.Call(c, m, c.V0);
                                    c.S0 = c.V0;
                                    c.S4 = m.ReadU32(c.S0 + 0x0000000C);
                                    c.S5 = m.ReadU32(c.S0 + 0x00000010);
                                    c.S3 = m.ReadU32(c.S0 + 0x00000014);
                                    c.S1 = m.ReadU32(c.S0 + 0x00000018);
                                    c.S7 = m.ReadU32(c.S0 + 0x00000024);
                                    c.FP = m.ReadU32(c.S0 + 0x00000028);
                                    c.S6 = m.ReadU32(c.S0 + 0x00000048);
                                    c.A3 = m.ReadU32(c.SP + 2620);
                                    c.A1 = m.ReadU32(c.SP + 2612);
                                }
                                c.V0 = (uint) m.ReadU16(c.S4);
                                c.S4 = c.S4 + 2; // addiu
                                c.V0 = c.V0 << ((int) c.S1 & 31); // sllv
                                c.S3 = c.S3 | c.V0;
                            }
                            c.V1 = c.S6 + 2; // addiu
                            c.T1 = 0xFFFFFFFF; // li
                            if (c.V1 == c.T1)
                            {
                                // The repeat stores address the array as base + 4*S2, and A1 is
                                // advanced in step so the plain-length path keeps writing at the
                                // same position afterwards.
                                c.V0 = c.S2 << 2; // sll
                                goto l4_0;
                            }
                            c.V0 = c.S2 << 2; // sll
                            c.A0 = c.T1;
                            c.T0 = m.ReadU32(c.SP + 2604);
                            c.V0 = c.V0 + c.T0;
                            while (true)
                            {
                                m.WriteU32(c.V0 + 0x00000000,c.A3);
                                c.V0 = c.V0 + 4; // addiu
                                c.A1 = c.A1 + 4; // addiu
                                c.V1 = c.V1 - 1; // addiu
                                if (c.V1 == c.A0)
                                {
                                    break;
                                }
                                c.S2 = c.S2 + 1; // addiu
                                Irq.Poll(c, m);
                            }
                            c.S2 = c.S2 + 1; // addiu
                            goto l4_0;
                        }
                        // Symbol 17 stores 3 + a 3-bit value zeros, giving 3..10. Any other symbol
                        // stores 11 + a 7-bit value zeros, giving 11..138. Both reset A3 to 0, so
                        // a following 16 repeats zero.
                        c.V0 = 0x00000011; // li
                        if (c.V1 != c.V0)
                        {
                            c.S6 = c.S3 & 0x0000007F; // andi
                        }
                        else
                        {
                            c.S6 = c.S3 & 0x0000007F; // andi
                            c.S6 = c.S3 & 0x00000007; // andi
                            c.S1 = c.S1 - 3; // addiu
                            if (((int) c.S1) >= 0)
                            {
                                c.S3 = c.S3 >>> 3; // srl
                            }
                            else
                            {
                                c.S3 = c.S3 >>> 3; // srl
                                if (c.S4 != c.S5)
                                {
                                    c.S1 = c.S1 + 16; // addiu
                                }
                                else
                                {
                                    c.S1 = c.S1 + 16; // addiu
                                    c.V0 = m.ReadU32(c.S0 + 0x00000004);
                                    c.A0 = c.S0;
                                    m.WriteU32(c.A0 + 0x0000000C,c.S5);
                                    m.WriteU32(c.A0 + 0x00000010,c.S5);
                                    m.WriteU32(c.A0 + 0x00000014,c.S3);
                                    m.WriteU32(c.A0 + 0x00000018,c.S1);
                                    m.WriteU32(c.A0 + 0x00000024,c.S7);
                                    m.WriteU32(c.A0 + 0x00000028,c.FP);
                                    m.WriteU32(c.A0 + 0x00000048,c.S6);
                                    m.WriteU32(c.SP + 2612,c.A1);
c.RA = 0x80085190;
Dispatcher.Call(c, m, c.V0);
                                    c.S0 = c.V0;
                                    c.S4 = m.ReadU32(c.S0 + 0x0000000C);
                                    c.S5 = m.ReadU32(c.S0 + 0x00000010);
                                    c.S3 = m.ReadU32(c.S0 + 0x00000014);
                                    c.S1 = m.ReadU32(c.S0 + 0x00000018);
                                    c.S7 = m.ReadU32(c.S0 + 0x00000024);
                                    c.FP = m.ReadU32(c.S0 + 0x00000028);
                                    c.S6 = m.ReadU32(c.S0 + 0x00000048);
                                    c.A1 = m.ReadU32(c.SP + 2612);
                                }
                                c.V0 = (uint) m.ReadU16(c.S4);
                                c.S4 = c.S4 + 2; // addiu
                                c.V0 = c.V0 << ((int) c.S1 & 31); // sllv
                                c.S3 = c.S3 | c.V0;
                            }
                            // V1 = S6+2 makes the loop store S6+3 zeros. Example: value 7 stores
                            // 10 zeros.
                            c.V1 = c.S6 + 2; // addiu
                            c.T1 = 0xFFFFFFFF; // li
                            if (c.V1 == c.T1)
                            {
                                c.V0 = c.S2 << 2; // sll
                                goto l3_0;
                            }
                            c.V0 = c.S2 << 2; // sll
                            c.A0 = c.T1;
                            c.T0 = m.ReadU32(c.SP + 2604);
                            c.V0 = c.V0 + c.T0;
                            while (true)
                            {
                                m.WriteU32(c.V0 + 0x00000000,0x00000000); // sw
                                c.V0 = c.V0 + 4; // addiu
                                c.A1 = c.A1 + 4; // addiu
                                c.V1 = c.V1 - 1; // addiu
                                if (c.V1 == c.A0)
                                {
                                    break;
                                }
                                c.S2 = c.S2 + 1; // addiu
                                Irq.Poll(c, m);
                            }
                            c.S2 = c.S2 + 1; // addiu
                            c.A3 = 0x00000000; // li
                            goto l4_0;
                        }
                        c.S1 = c.S1 - 7; // addiu
                        if (((int) c.S1) >= 0)
                        {
                            c.S3 = c.S3 >>> 7; // srl
                        }
                        else
                        {
                            c.S3 = c.S3 >>> 7; // srl
                            if (c.S4 != c.S5)
                            {
                                c.S1 = c.S1 + 16; // addiu
                            }
                            else
                            {
                                c.S1 = c.S1 + 16; // addiu
                                c.V0 = m.ReadU32(c.S0 + 0x00000004);
                                c.A0 = c.S0;
                                m.WriteU32(c.A0 + 0x0000000C,c.S5);
                                m.WriteU32(c.A0 + 0x00000010,c.S5);
                                m.WriteU32(c.A0 + 0x00000014,c.S3);
                                m.WriteU32(c.A0 + 0x00000018,c.S1);
                                m.WriteU32(c.A0 + 0x00000024,c.S7);
                                m.WriteU32(c.A0 + 0x00000028,c.FP);
                                m.WriteU32(c.A0 + 0x00000048,c.S6);
                                m.WriteU32(c.SP + 2612,c.A1);
c.RA = 0x80085244;
Dispatcher.Call(c, m, c.V0);
                                c.S0 = c.V0;
                                c.S4 = m.ReadU32(c.S0 + 0x0000000C);
                                c.S5 = m.ReadU32(c.S0 + 0x00000010);
                                c.S3 = m.ReadU32(c.S0 + 0x00000014);
                                c.S1 = m.ReadU32(c.S0 + 0x00000018);
                                c.S7 = m.ReadU32(c.S0 + 0x00000024);
                                c.FP = m.ReadU32(c.S0 + 0x00000028);
                                c.S6 = m.ReadU32(c.S0 + 0x00000048);
                                c.A1 = m.ReadU32(c.SP + 2612);
                            }
                            c.V0 = (uint) m.ReadU16(c.S4);
                            c.S4 = c.S4 + 2; // addiu
                            c.V0 = c.V0 << ((int) c.S1 & 31); // sllv
                            c.S3 = c.S3 | c.V0;
                        }
                        // V1 = S6+10 makes the loop store S6+11 zeros. Example: the 7-bit value
                        // 127 stores 138 zeros.
                        c.V1 = c.S6 + 10; // addiu
                        c.T1 = 0xFFFFFFFF; // li
                        if (c.V1 == c.T1)
                        {
                            c.V0 = c.S2 << 2; // sll
                        }
                        else
                        {
                            c.V0 = c.S2 << 2; // sll
                            c.A0 = c.T1;
                            c.T0 = m.ReadU32(c.SP + 2604);
                            c.V0 = c.V0 + c.T0;
                            while (true)
                            {
                                m.WriteU32(c.V0 + 0x00000000,0x00000000); // sw
                                c.V0 = c.V0 + 4; // addiu
                                c.A1 = c.A1 + 4; // addiu
                                c.V1 = c.V1 - 1; // addiu
                                if (c.V1 == c.A0)
                                {
                                    break;
                                }
                                c.S2 = c.S2 + 1; // addiu
                                Irq.Poll(c, m);
                            }
                            c.S2 = c.S2 + 1; // addiu
                        }
                        l3_0:
                        c.A3 = 0x00000000; // li
                        l4_0:
                        c.T1 = m.ReadU32(c.SP + 2592);
                        c.V0 = (uint) ((((int) c.S2) < ((int) c.T1)) ? 1 : 0);
                        if (c.V0 == 0u)
                        {
                            break;
                        }
                        Irq.Poll(c, m);
                    }
                }
                c.V0 = m.ReadU32(c.S0 + 0x00000000);
                if (c.V0 == 0u)
                {
                    c.A0 = c.S0;
                }
                else
                {
                    c.A0 = c.S0;
                    m.WriteU32(c.A0 + 0x0000000C,c.S4);
                    m.WriteU32(c.A0 + 0x00000010,c.S5);
                    m.WriteU32(c.A0 + 0x00000014,c.S3);
                    m.WriteU32(c.A0 + 0x00000018,c.S1);
                    m.WriteU32(c.A0 + 0x00000024,c.S7);
                    m.WriteU32(c.A0 + 0x00000028,c.FP);
                    m.WriteU32(c.A0 + 0x00000048,c.S6);
c.RA = 0x800852F8;
Dispatcher.Call(c, m, c.V0);
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 0x0000000C);
                    c.S5 = m.ReadU32(c.S0 + 0x00000010);
                    c.S3 = m.ReadU32(c.S0 + 0x00000014);
                    c.S1 = m.ReadU32(c.S0 + 0x00000018);
                    c.S7 = m.ReadU32(c.S0 + 0x00000024);
                    c.FP = m.ReadU32(c.S0 + 0x00000028);
                    c.S6 = m.ReadU32(c.S0 + 0x00000048);
                }
                // Literal/length table: A1 holds the first HLIT lengths, A2 is HLIT and A3 is 257.
                // The tables at 0x800A6FC0 and 0x800A7000 are passed, the outputs go to
                // record+0x38/0x40, and 9 sits in the last slot. record+0x34 is reset from
                // record+0x2C first.
                c.A0 = c.S0;
                c.A1 = c.SP + 0x28;
                c.A2 = m.ReadU32(c.SP + 2600);
                c.V0 = m.ReadU32(c.S0 + 0x0000002C);
                c.A3 = 0x00000101; // li
                m.WriteU32(c.S0 + 0x00000034,c.V0);
                c.V0 = 0x800A0000; // lui
                c.V0 = c.V0 + 0x6FC0; // addiu
                m.WriteU32(c.SP + 0x00000010,c.V0);
                c.V0 = 0x800A0000; // lui
                c.V0 = c.V0 + 0x7000; // addiu
                m.WriteU32(c.SP + 0x00000014,c.V0);
                c.V0 = c.S0 + 0x38;
                m.WriteU32(c.SP + 0x00000018,c.V0);
                c.V0 = c.S0 + 0x40;
                m.WriteU32(c.SP + 0x0000001C,c.V0);
                c.V0 = 0x00000009; // li
                m.WriteU32(c.SP + 0x00000020,c.V0);
c.RA = 0x80085364;
Dispatcher.Call(c, m, 0x80083E00u);
                c.V0 = m.ReadU32(c.S0 + 0x00000000);
                if (c.V0 == 0u)
                {
                    c.A0 = c.S0;
                }
                else
                {
                    c.A0 = c.S0;
                    m.WriteU32(c.A0 + 0x0000000C,c.S4);
                    m.WriteU32(c.A0 + 0x00000010,c.S5);
                    m.WriteU32(c.A0 + 0x00000014,c.S3);
                    m.WriteU32(c.A0 + 0x00000018,c.S1);
                    m.WriteU32(c.A0 + 0x00000024,c.S7);
                    m.WriteU32(c.A0 + 0x00000028,c.FP);
                    m.WriteU32(c.A0 + 0x00000048,c.S6);
c.RA = 0x80085394;
Dispatcher.Call(c, m, c.V0);
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 0x0000000C);
                    c.S5 = m.ReadU32(c.S0 + 0x00000010);
                    c.S3 = m.ReadU32(c.S0 + 0x00000014);
                    c.S1 = m.ReadU32(c.S0 + 0x00000018);
                    c.S7 = m.ReadU32(c.S0 + 0x00000024);
                    c.FP = m.ReadU32(c.S0 + 0x00000028);
                    c.S6 = m.ReadU32(c.S0 + 0x00000048);
                }
                // Distance table arguments: the lengths start right after the HLIT literal lengths
                // (base + 4*HLIT), with HDIST as the count and A3 = 0. Tables 0x800A7040 and
                // 0x800A707C are passed, the outputs go to record+0x3C/0x44, and 6 sits in the
                // last slot. The call itself is shared with the fixed path.
                c.A0 = c.S0;
                c.A3 = 0x00000000; // li
                c.V0 = 0x800A0000; // lui
                c.V0 = c.V0 + 0x7040; // addiu
                m.WriteU32(c.SP + 0x00000010,c.V0);
                c.V0 = 0x800A0000; // lui
                c.T0 = m.ReadU32(c.SP + 2600);
                c.T1 = m.ReadU32(c.SP + 2604);
                c.A2 = m.ReadU32(c.SP + 2596);
                c.V0 = c.V0 + 0x707C; // addiu
                m.WriteU32(c.SP + 0x00000014,c.V0);
                c.V0 = c.S0 + 0x3C;
                m.WriteU32(c.SP + 0x00000018,c.V0);
                c.V0 = c.S0 + 0x44;
                m.WriteU32(c.SP + 0x0000001C,c.V0);
                c.V0 = 0x00000006; // li
                m.WriteU32(c.SP + 0x00000020,c.V0);
                c.A1 = c.T0 << 2; // sll
                c.A1 = c.T1 + c.A1;
            }
            else
            {
                if (c.S2 != 0)
                {
                    c.V0 = 0x00000001; // li
                }
                else
                {
                    // Stored block: the buffer is realigned to a byte boundary by dropping S1 & 7
                    // bits. Since S1 is the bit count minus 16, S1 mod 8 equals the number of bits
                    // past the last whole byte. Example: with 21 bits held, S1 = 5, so 5 bits are
                    // dropped and 16 remain.
                    c.V0 = 0x00000001; // li
                    c.V0 = c.S1 & 0x00000007; // andi
                    c.S1 = c.S1 - c.V0; // subu
                    if (((int) c.S1) >= 0)
                    {
                        c.S3 = c.S3 >>> ((int) c.V0 & 31); // srlv
                    }
                    else
                    {
                        c.S3 = c.S3 >>> ((int) c.V0 & 31); // srlv
                        if (c.S4 != c.S5)
                        {
                            c.S1 = c.S1 + 16; // addiu
                        }
                        else
                        {
                            c.S1 = c.S1 + 16; // addiu
                            c.V0 = m.ReadU32(c.S0 + 0x00000004);
                            c.A0 = c.S0;
                            m.WriteU32(c.A0 + 0x0000000C,c.S5);
                            m.WriteU32(c.A0 + 0x00000010,c.S5);
                            m.WriteU32(c.A0 + 0x00000014,c.S3);
                            m.WriteU32(c.A0 + 0x00000018,c.S1);
                            m.WriteU32(c.A0 + 0x00000024,c.S7);
                            m.WriteU32(c.A0 + 0x00000028,c.FP);
                            m.WriteU32(c.A0 + 0x00000048,c.S6);
c.RA = 0x8008544C;
Dispatcher.Call(c, m, c.V0);
                            c.S0 = c.V0;
                            c.S4 = m.ReadU32(c.S0 + 0x0000000C);
                            c.S5 = m.ReadU32(c.S0 + 0x00000010);
                            c.S3 = m.ReadU32(c.S0 + 0x00000014);
                            c.S1 = m.ReadU32(c.S0 + 0x00000018);
                            c.S7 = m.ReadU32(c.S0 + 0x00000024);
                            c.FP = m.ReadU32(c.S0 + 0x00000028);
                        }
                        c.V0 = (uint) m.ReadU16(c.S4);
                        c.S4 = c.S4 + 2; // addiu
                        c.V0 = c.V0 << ((int) c.S1 & 31); // sllv
                        c.S3 = c.S3 | c.V0;
                    }
                    // Two 16-bit fields follow. The first, the byte count, is saved at SP+2592;
                    // the second is only left in S6 and is not compared with anything.
                    c.S6 = c.S3 & 0x0000FFFF; // andi
                    c.S1 = c.S1 - 16; // addiu
                    if (((int) c.S1) >= 0)
                    {
                        c.S3 = c.S3 >>> 16; // srl
                    }
                    else
                    {
                        c.S3 = c.S3 >>> 16; // srl
                        if (c.S4 != c.S5)
                        {
                            c.S1 = c.S1 + 16; // addiu
                        }
                        else
                        {
                            c.S1 = c.S1 + 16; // addiu
                            c.V0 = m.ReadU32(c.S0 + 0x00000004);
                            c.A0 = c.S0;
                            m.WriteU32(c.A0 + 0x0000000C,c.S5);
                            m.WriteU32(c.A0 + 0x00000010,c.S5);
                            m.WriteU32(c.A0 + 0x00000014,c.S3);
                            m.WriteU32(c.A0 + 0x00000018,c.S1);
                            m.WriteU32(c.A0 + 0x00000024,c.S7);
                            m.WriteU32(c.A0 + 0x00000028,c.FP);
                            m.WriteU32(c.A0 + 0x00000048,c.S6);
c.RA = 0x800854B8;
Dispatcher.Call(c, m, c.V0);
                            c.S0 = c.V0;
                            c.S4 = m.ReadU32(c.S0 + 0x0000000C);
                            c.S5 = m.ReadU32(c.S0 + 0x00000010);
                            c.S3 = m.ReadU32(c.S0 + 0x00000014);
                            c.S1 = m.ReadU32(c.S0 + 0x00000018);
                            c.S7 = m.ReadU32(c.S0 + 0x00000024);
                            c.FP = m.ReadU32(c.S0 + 0x00000028);
                            c.S6 = m.ReadU32(c.S0 + 0x00000048);
                        }
                        c.V0 = (uint) m.ReadU16(c.S4);
                        c.S4 = c.S4 + 2; // addiu
                        c.V0 = c.V0 << ((int) c.S1 & 31); // sllv
                        c.S3 = c.S3 | c.V0;
                    }
                    m.WriteU32(c.SP + 2592,c.S6);
                    c.S6 = c.S3 & 0x0000FFFF; // andi
                    c.S1 = c.S1 - 16; // addiu
                    if (((int) c.S1) >= 0)
                    {
                        c.S3 = c.S3 >>> 16; // srl
                    }
                    else
                    {
                        c.S3 = c.S3 >>> 16; // srl
                        if (c.S4 != c.S5)
                        {
                            c.S1 = c.S1 + 16; // addiu
                        }
                        else
                        {
                            c.S1 = c.S1 + 16; // addiu
                            c.V0 = m.ReadU32(c.S0 + 0x00000004);
                            c.A0 = c.S0;
                            m.WriteU32(c.A0 + 0x0000000C,c.S5);
                            m.WriteU32(c.A0 + 0x00000010,c.S5);
                            m.WriteU32(c.A0 + 0x00000014,c.S3);
                            m.WriteU32(c.A0 + 0x00000018,c.S1);
                            m.WriteU32(c.A0 + 0x00000024,c.S7);
                            m.WriteU32(c.A0 + 0x00000028,c.FP);
                            m.WriteU32(c.A0 + 0x00000048,c.S6);
c.RA = 0x8008552C;
Dispatcher.Call(c, m, c.V0);
                            c.S0 = c.V0;
                            c.S4 = m.ReadU32(c.S0 + 0x0000000C);
                            c.S5 = m.ReadU32(c.S0 + 0x00000010);
                            c.S3 = m.ReadU32(c.S0 + 0x00000014);
                            c.S1 = m.ReadU32(c.S0 + 0x00000018);
                            c.S7 = m.ReadU32(c.S0 + 0x00000024);
                            c.FP = m.ReadU32(c.S0 + 0x00000028);
                            c.S6 = m.ReadU32(c.S0 + 0x00000048);
                        }
                        c.V0 = (uint) m.ReadU16(c.S4);
                        c.S4 = c.S4 + 2; // addiu
                        c.V0 = c.V0 << ((int) c.S1 & 31); // sllv
                        c.S3 = c.S3 | c.V0;
                    }
                    // The count is kept minus one, and the copy stops when it reaches -1 (held in
                    // S2), so exactly LEN bytes are copied and LEN 0 copies nothing. Example: LEN
                    // 3 stores 2, then 1, then 0, and stops at -1 after three bytes.
                    c.T0 = m.ReadU32(c.SP + 2592);
                    c.T1 = 0xFFFFFFFF; // li
                    c.T0 = c.T0 - 1; // addiu
                    if (c.T0 == c.T1)
                    {
                        m.WriteU32(c.SP + 2592,c.T0);
                        goto l5_0;
                    }
                    m.WriteU32(c.SP + 2592,c.T0);
                    c.S2 = c.T1;
                    while (true)
                    {
                        // Before each byte, an output cursor equal to the output end triggers the
                        // callback at record+0x1C. Cursor and end are both recorded as the end
                        // value, and the returned record supplies fresh input and output cursors,
                        // bit state and limits.
                        if (c.S7 != c.FP)
                        {
                            c.A0 = c.S0;
                        }
                        else
                        {
                            c.A0 = c.S0;
                            c.V0 = m.ReadU32(c.S0 + 0x0000001C);
                            m.WriteU32(c.A0 + 0x0000000C,c.S4);
                            m.WriteU32(c.A0 + 0x00000010,c.S5);
                            m.WriteU32(c.A0 + 0x00000014,c.S3);
                            m.WriteU32(c.A0 + 0x00000018,c.S1);
                            m.WriteU32(c.A0 + 0x00000024,c.FP);
                            m.WriteU32(c.A0 + 0x00000028,c.FP);
                            m.WriteU32(c.A0 + 0x00000048,c.S6);
c.RA = 0x800855A0;
Dispatcher.Call(c, m, c.V0);
                            c.S0 = c.V0;
                            c.S4 = m.ReadU32(c.S0 + 0x0000000C);
                            c.S5 = m.ReadU32(c.S0 + 0x00000010);
                            c.S3 = m.ReadU32(c.S0 + 0x00000014);
                            c.S1 = m.ReadU32(c.S0 + 0x00000018);
                            c.S7 = m.ReadU32(c.S0 + 0x00000024);
                            c.FP = m.ReadU32(c.S0 + 0x00000028);
                        }
                        // Each byte is taken from the bit buffer rather than the input cursor,
                        // because bytes already loaded into the buffer come before the cursor in
                        // the stream.
                        c.S6 = c.S3 & 0x000000FF; // andi
                        c.S1 = c.S1 - 8; // addiu
                        if (((int) c.S1) >= 0)
                        {
                            c.S3 = c.S3 >>> 8; // srl
                        }
                        else
                        {
                            c.S3 = c.S3 >>> 8; // srl
                            if (c.S4 != c.S5)
                            {
                                c.S1 = c.S1 + 16; // addiu
                            }
                            else
                            {
                                c.S1 = c.S1 + 16; // addiu
                                c.V0 = m.ReadU32(c.S0 + 0x00000004);
                                c.A0 = c.S0;
                                m.WriteU32(c.A0 + 0x0000000C,c.S5);
                                m.WriteU32(c.A0 + 0x00000010,c.S5);
                                m.WriteU32(c.A0 + 0x00000014,c.S3);
                                m.WriteU32(c.A0 + 0x00000018,c.S1);
                                m.WriteU32(c.A0 + 0x00000024,c.S7);
                                m.WriteU32(c.A0 + 0x00000028,c.FP);
                                m.WriteU32(c.A0 + 0x00000048,c.S6);
c.RA = 0x800855FC;
Dispatcher.Call(c, m, c.V0);
                                c.S0 = c.V0;
                                c.S4 = m.ReadU32(c.S0 + 0x0000000C);
                                c.S5 = m.ReadU32(c.S0 + 0x00000010);
                                c.S3 = m.ReadU32(c.S0 + 0x00000014);
                                c.S1 = m.ReadU32(c.S0 + 0x00000018);
                                c.S7 = m.ReadU32(c.S0 + 0x00000024);
                                c.FP = m.ReadU32(c.S0 + 0x00000028);
                                c.S6 = m.ReadU32(c.S0 + 0x00000048);
                            }
                            c.V0 = (uint) m.ReadU16(c.S4);
                            c.S4 = c.S4 + 2; // addiu
                            c.V0 = c.V0 << ((int) c.S1 & 31); // sllv
                            c.S3 = c.S3 | c.V0;
                        }
                        m.WriteU8(c.S7 + 0x00000000,(byte)(c.S6));
                        c.T0 = m.ReadU32(c.SP + 2592);
                        c.S7 = c.S7 + 1; // addiu
                        c.T0 = c.T0 - 1; // addiu
                        if (c.T0 == c.S2)
                        {
                            break;
                        }
                        m.WriteU32(c.SP + 2592,c.T0);
                        Irq.Poll(c, m);
                    }
                    m.WriteU32(c.SP + 2592,c.T0);
                    goto l5_0;
                }
                // Only type 1 gets past here. Type 3 arrives with S2 != 1 and goes straight to the
                // final-flag test.
                if (c.S2 != c.V0)
                {
                    c.A0 = 0x00000008; // li
                    goto l5_0;
                }
                // Fixed codes: a 288-entry length array at SP+0x518 gets 8 for entries 0..143, 9
                // for 144..255, 7 for 256..279 and 8 for 280..287. This first loop writes 144
                // eights backwards from SP+0x754, which is SP+0x518 + 143*4.
                c.A0 = 0x00000008; // li
                c.S2 = 0x0000008F; // li
                c.V0 = m.ReadU32(c.S0 + 0x0000002C);
                c.V1 = c.SP + 0x754;
                m.WriteU32(c.S0 + 0x00000034,c.V0);
                while (true)
                {
                    m.WriteU32(c.V1 + 0x00000000,c.A0);
                    c.S2 = c.S2 - 1; // addiu
                    if (((int) c.S2) < 0)
                    {
                        break;
                    }
                    c.V1 = c.V1 - 4; // addiu
                    Irq.Poll(c, m);
                }
                c.V1 = c.V1 - 4; // addiu
                // Entries 144..255 get 9 (112 stores), starting at SP+0x758, which is SP+0x518 +
                // 144*4.
                c.S2 = 0x00000090; // li
                c.A0 = 0x00000009; // li
                c.V1 = c.SP + 0x758;
                while (true)
                {
                    m.WriteU32(c.V1 + 0x00000000,c.A0);
                    c.S2 = c.S2 + 1; // addiu
                    c.V0 = (uint) ((((int) c.S2) < 0x00000100) ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    c.V1 = c.V1 + 4; // addiu
                    Irq.Poll(c, m);
                }
                c.V1 = c.V1 + 4; // addiu
                // Entries 256..279 get 7 and then 280..287 get 8, each addressed as SP+0x518 +
                // 4*S2 from the S2 the previous loop left.
                c.V0 = (uint) ((((int) c.S2) < 0x00000118) ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.V0 = c.S2 << 2; // sll
                }
                else
                {
                    c.V0 = c.S2 << 2; // sll
                    c.A0 = 0x00000007; // li
                    c.V1 = c.SP + 0x518;
                    c.V1 = c.V0 + c.V1;
                    while (true)
                    {
                        m.WriteU32(c.V1 + 0x00000000,c.A0);
                        c.S2 = c.S2 + 1; // addiu
                        c.V0 = (uint) ((((int) c.S2) < 0x00000118) ? 1 : 0);
                        if (c.V0 == 0u)
                        {
                            break;
                        }
                        c.V1 = c.V1 + 4; // addiu
                        Irq.Poll(c, m);
                    }
                    c.V1 = c.V1 + 4; // addiu
                }
                c.V0 = (uint) ((((int) c.S2) < 0x00000120) ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.V1 = c.SP + 0x518;
                }
                else
                {
                    c.V1 = c.SP + 0x518;
                    c.A0 = 0x00000008; // li
                    c.V0 = c.S2 << 2; // sll
                    c.V1 = c.V0 + c.V1;
                    while (true)
                    {
                        m.WriteU32(c.V1 + 0x00000000,c.A0);
                        c.S2 = c.S2 + 1; // addiu
                        c.V0 = (uint) ((((int) c.S2) < 0x00000120) ? 1 : 0);
                        if (c.V0 == 0u)
                        {
                            break;
                        }
                        c.V1 = c.V1 + 4; // addiu
                        Irq.Poll(c, m);
                    }
                    c.V1 = c.V1 + 4; // addiu
                }
                // Thirty distance lengths of 5 are written backwards from SP+0xA0C down to
                // SP+0x998 (0xA0C - 29*4). That is exactly where the 288-entry array ends.
                c.V1 = 0x00000005; // li
                c.S2 = 0x0000001D; // li
                c.V0 = c.SP + 0xA0C;
                while (true)
                {
                    m.WriteU32(c.V0 + 0x00000000,c.V1);
                    c.S2 = c.S2 - 1; // addiu
                    if (((int) c.S2) < 0)
                    {
                        break;
                    }
                    c.V0 = c.V0 - 4; // addiu
                    Irq.Poll(c, m);
                }
                c.V0 = c.V0 - 4; // addiu
                // Fixed literal/length table: all 288 lengths with 257 in A3, the same two tables
                // as the dynamic case, outputs into record+0x38/0x40, and 7 in the last slot. The
                // distance arguments that follow pass the 30 lengths, A3 = 0, and 5 in the last
                // slot.
                c.A0 = c.S0;
                c.A1 = c.SP + 0x518;
                c.A2 = 0x00000120; // li
                c.A3 = 0x00000101; // li
                c.V0 = 0x800A0000; // lui
                c.V0 = c.V0 + 0x6FC0; // addiu
                m.WriteU32(c.SP + 0x00000010,c.V0);
                c.V0 = 0x800A0000; // lui
                c.V0 = c.V0 + 0x7000; // addiu
                m.WriteU32(c.SP + 0x00000014,c.V0);
                c.V0 = c.S0 + 0x38;
                m.WriteU32(c.SP + 0x00000018,c.V0);
                c.V0 = c.S0 + 0x40;
                m.WriteU32(c.SP + 0x0000001C,c.V0);
                c.V0 = 0x00000007; // li
                m.WriteU32(c.SP + 0x00000020,c.V0);
c.RA = 0x8008574C;
Dispatcher.Call(c, m, 0x80083E00u);
                c.A0 = c.S0;
                c.A1 = c.SP + 0x998;
                c.A2 = 0x0000001E; // li
                c.A3 = 0x00000000; // li
                c.V0 = 0x800A0000; // lui
                c.V0 = c.V0 + 0x7040; // addiu
                m.WriteU32(c.SP + 0x00000010,c.V0);
                c.V0 = 0x800A0000; // lui
                c.V0 = c.V0 + 0x707C; // addiu
                m.WriteU32(c.SP + 0x00000014,c.V0);
                c.V0 = c.S0 + 0x3C;
                m.WriteU32(c.SP + 0x00000018,c.V0);
                c.V0 = c.S0 + 0x44;
                m.WriteU32(c.SP + 0x0000001C,c.V0);
                c.V0 = 0x00000005; // li
                m.WriteU32(c.SP + 0x00000020,c.V0);
            }
            // Distance-table build shared by both Huffman paths. Its arguments were set up by
            // whichever branch ran, and the hook check follows as before.
            c.RA = 0x80085794;
            Dispatcher.Call(c, m, 0x80083E00u);
            c.V0 = m.ReadU32(c.S0 + 0x00000000);
            if (c.V0 == 0u)
            {
                c.A0 = c.S0;
            }
            else
            {
                c.A0 = c.S0;
                m.WriteU32(c.A0 + 0x0000000C,c.S4);
                m.WriteU32(c.A0 + 0x00000010,c.S5);
                m.WriteU32(c.A0 + 0x00000014,c.S3);
                m.WriteU32(c.A0 + 0x00000018,c.S1);
                m.WriteU32(c.A0 + 0x00000024,c.S7);
                m.WriteU32(c.A0 + 0x00000028,c.FP);
                m.WriteU32(c.A0 + 0x00000048,c.S6);
c.RA = 0x800857C4;
Dispatcher.Call(c, m, c.V0);
                c.S0 = c.V0;
                c.S4 = m.ReadU32(c.S0 + 0x0000000C);
                c.S5 = m.ReadU32(c.S0 + 0x00000010);
                c.S3 = m.ReadU32(c.S0 + 0x00000014);
                c.S1 = m.ReadU32(c.S0 + 0x00000018);
                c.S7 = m.ReadU32(c.S0 + 0x00000024);
                c.FP = m.ReadU32(c.S0 + 0x00000028);
            }
            // The cursors and bit state are published to the record, and 0x80084364 is called with
            // only the record in A0. Whatever it consumes or produces is seen here only through
            // the cursors and bit state read back from the record.
            c.A0 = c.S0;
            m.WriteU32(c.S0 + 0x00000024,c.S7);
            m.WriteU32(c.S0 + 0x00000028,c.FP);
            m.WriteU32(c.S0 + 0x0000000C,c.S4);
            m.WriteU32(c.S0 + 0x00000010,c.S5);
            m.WriteU32(c.S0 + 0x00000014,c.S3);
            m.WriteU32(c.S0 + 0x00000018,c.S1);
c.RA = 0x80085800;
Dispatcher.Call(c, m, 0x80084364u);
            c.S7 = m.ReadU32(c.S0 + 0x00000024);
            c.FP = m.ReadU32(c.S0 + 0x00000028);
            c.S4 = m.ReadU32(c.S0 + 0x0000000C);
            c.S5 = m.ReadU32(c.S0 + 0x00000010);
            c.S3 = m.ReadU32(c.S0 + 0x00000014);
            c.S1 = m.ReadU32(c.S0 + 0x00000018);
            l5_0:
            c.T1 = m.ReadU32(c.SP + 2584);
            if (c.T1 != 0u) // bnez
            {
                break;
            }
            c.S6 = c.S3 & 0x00000001; // andi
            Irq.Poll(c, m);
        }
        c.S6 = c.S3 & 0x00000001; // andi
        // Restores the saved registers and releases the 2664-byte frame. Progress is reported only
        // through the record fields written before the last callout.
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
        c.SP = c.SP + 2664; // addiu
    }
}
