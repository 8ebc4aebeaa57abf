/*
 * Decodes a compressed bit stream into an output buffer by walking tables of 8-byte entries, each
 * giving the bits to drop, an operation code, a 16-bit value and, for long codes, a pointer to a
 * subtable. Operation 16 writes the value as a literal byte, and operation 15 ends decoding. Any
 * other final operation is a length with extra bits, followed by a distance code from a second
 * table, after which earlier output is copied forward. While running, the decoder state lives in
 * registers; the structure at A0 holds it between calls (input pointer and end at 12/16, bit
 * buffer and count at 20/24, output pointer and end at 36/40, tables and masks at 56–68). When
 * input runs out or output fills, the state is written back, a callback stored at offset 4 or 28
 * is called through the dispatcher, and state is reloaded from the structure it returns.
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
    /// Expects the decoder state already in registers, including the constants T8=1, S3=15, S2=16
    /// and T9=17, which are read before any reload. It also expects a 40-byte stack frame holding
    /// saved RA and S0–S4, which the exit path restores and pops.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800843D4(CpuContext c, IMemory m)
    {
        // First lookup index is the low bits of the bit buffer masked by V1, the literal/length
        // table mask; for example, a mask of 0x1FF gives a 9-bit index.
        c.V0 = c.V1 & c.A3;
        while (true)
        {
            c.S0 = c.T7;
            while (true)
            {
                // Entries are 8 bytes, so index 5 lands at base+40; byte 6 is the bit length of
                // the code and byte 7 is its operation.
                c.V0 = c.V0 << 3;
                c.S0 = c.S0 + c.V0;
                c.A1 = m.ReadU8(c.S0 + 6u);
                c.S1 = m.ReadU8(c.S0 + 7u);
                // A2 is the count of valid bits in A3 minus 16, so going negative means fewer than
                // 16 bits remain and a halfword must be loaded.
                c.A2 = c.A2 - c.A1;
                c.A3 = c.A3 >> ((int)c.A1 & 31);
                if ((int)c.A2 < 0)
                {
                    // For example, with A2=2 (18 bits) and a 5-bit code, A2 becomes -3 (13 bits
                    // left), then 13. The new halfword is ORed in at bit 13, giving 29 valid bits,
                    // so a 16-bit lookup always sees loaded data.
                    c.A2 = c.A2 + 16u;
                    // Input exhausted: save the state with the pointer equal to the end and call
                    // the refill callback at offset 4. The returned V0 is the state structure used
                    // from here on. T4 is saved at 72 because the distance path keeps extra bits
                    // there across this call.
                    if (c.T0 == c.T2)
                    {
                        c.V0 = m.ReadU32(c.A0 + 4u);
                        m.WriteU32(c.A0 + 12u, c.T2);
                        m.WriteU32(c.A0 + 16u, c.T2);
                        m.WriteU32(c.A0 + 20u, c.A3);
                        m.WriteU32(c.A0 + 24u, c.A2);
                        m.WriteU32(c.A0 + 36u, c.T1);
                        m.WriteU32(c.A0 + 40u, c.T3);
                        m.WriteU32(c.A0 + 72u, c.T4);
                        c.RA = 0x80084424u;
                        Dispatcher.Call(c, m, c.V0);
                        c.A0 = c.V0;
                        // The callee may overwrite any register, so the constants and every cached
                        // field, including table bases and masks, are reloaded from the returned
                        // structure.
                        c.T8 = 0x00000001u;
                        c.S3 = 0x0000000Fu;
                        c.S2 = 0x00000010u;
                        c.T9 = 0x00000011u;
                        c.T0 = m.ReadU32(c.A0 + 12u);
                        c.T2 = m.ReadU32(c.A0 + 16u);
                        c.A3 = m.ReadU32(c.A0 + 20u);
                        c.A2 = m.ReadU32(c.A0 + 24u);
                        c.T1 = m.ReadU32(c.A0 + 36u);
                        c.T3 = m.ReadU32(c.A0 + 40u);
                        c.T4 = m.ReadU32(c.A0 + 72u);
                        c.T7 = m.ReadU32(c.A0 + 56u);
                        c.T6 = m.ReadU32(c.A0 + 60u);
                        c.V1 = m.ReadU32(c.A0 + 64u);
                        c.T5 = m.ReadU32(c.A0 + 68u);
                    }
                    c.V0 = m.ReadU16(c.T0);
                    c.T0 = c.T0 + 2u;
                    c.V0 = c.V0 << ((int)c.A2 & 31);
                    c.A3 = c.A3 | c.V0;
                }
                // Operations 17 and above mean a subtable indexed by S1-16 further bits; for
                // example, operation 19 uses 3 bits, mask 7. Below 17 the entry is final.
                c.V0 = c.S1 < c.T9 ? 1u : 0u;
                c.A1 = c.S1 - 16u;
                if (c.V0 != 0u)
                {
                    break;
                }
                // Follow the subtable pointer in the entry's first word; the next pass adds the
                // new index times 8 to it.
                c.S0 = m.ReadU32(c.S0);
                c.V0 = c.T8 << ((int)c.A1 & 31);
                c.V0 = c.V0 - 1u;
                c.V0 = c.V0 & c.A3;
                // Polled on each loop back edge so pending interrupts are serviced during long
                // decodes.
                Irq.Poll(c, m);
            }
            // Value field of the final entry: a literal byte, or a length base.
            c.S4 = m.ReadU16(c.S0 + 4u);
            c.V0 = c.T8 << ((int)c.S1 & 31);
            if (c.S1 == c.S2)
            {
                // Output full: save the state with the output pointer equal to its end and call
                // the flush callback at offset 28. Everything is then reloaded from the structure
                // it returns.
                if (c.T1 == c.T3)
                {
                    c.V0 = m.ReadU32(c.A0 + 28u);
                    m.WriteU32(c.A0 + 12u, c.T0);
                    m.WriteU32(c.A0 + 16u, c.T2);
                    m.WriteU32(c.A0 + 20u, c.A3);
                    m.WriteU32(c.A0 + 24u, c.A2);
                    m.WriteU32(c.A0 + 36u, c.T3);
                    m.WriteU32(c.A0 + 40u, c.T3);
                    m.WriteU32(c.A0 + 72u, c.T4);
                    c.RA = 0x800844CCu;
                    Dispatcher.Call(c, m, c.V0);
                    c.A0 = c.V0;
                    c.T8 = 0x00000001u;
                    c.S3 = 0x0000000Fu;
                    c.S2 = 0x00000010u;
                    c.T9 = 0x00000011u;
                    c.T0 = m.ReadU32(c.A0 + 12u);
                    c.T2 = m.ReadU32(c.A0 + 16u);
                    c.A3 = m.ReadU32(c.A0 + 20u);
                    c.A2 = m.ReadU32(c.A0 + 24u);
                    c.T1 = m.ReadU32(c.A0 + 36u);
                    c.T3 = m.ReadU32(c.A0 + 40u);
                    c.T4 = m.ReadU32(c.A0 + 72u);
                    c.T7 = m.ReadU32(c.A0 + 56u);
                    c.T6 = m.ReadU32(c.A0 + 60u);
                    c.V1 = m.ReadU32(c.A0 + 64u);
                    c.T5 = m.ReadU32(c.A0 + 68u);
                }
                m.WriteU8(c.T1, (byte)(c.S4 & 0xFF));
                c.T1 = c.T1 + 1u;
                Irq.Poll(c, m);
                // Index for the next literal/length code; the outer loop restarts the walk at the
                // table in T7.
                c.V0 = c.V1 & c.A3;
                continue;
            }
            // Mask of the S1 low bits, for example S1=3 gives 7. It is computed before the end
            // test so it is ready for the length's extra bits.
            c.V0 = c.V0 - 1u;
            // Operation 15 leaves the decode loop for the save-and-return path.
            if (c.S1 == c.S3)
            {
                break;
            }
            // Here S1 is an extra-bit count, and the length is the base plus those bits; for
            // example, base 11 with one extra bit set gives 12.
            c.V0 = c.V0 & c.A3;
            c.S4 = c.S4 + c.V0;
            c.A2 = c.A2 - c.S1;
            c.A3 = c.A3 >> ((int)c.S1 & 31);
            if ((int)c.A2 < 0)
            {
                c.A2 = c.A2 + 16u;
                if (c.T0 == c.T2)
                {
                    c.V0 = m.ReadU32(c.A0 + 4u);
                    m.WriteU32(c.A0 + 12u, c.T2);
                    m.WriteU32(c.A0 + 16u, c.T2);
                    m.WriteU32(c.A0 + 20u, c.A3);
                    m.WriteU32(c.A0 + 24u, c.A2);
                    m.WriteU32(c.A0 + 36u, c.T1);
                    m.WriteU32(c.A0 + 40u, c.T3);
                    m.WriteU32(c.A0 + 72u, c.T4);
                    c.RA = 0x80084560u;
                    Dispatcher.Call(c, m, c.V0);
                    c.A0 = c.V0;
                    c.T8 = 0x00000001u;
                    c.S3 = 0x0000000Fu;
                    c.S2 = 0x00000010u;
                    c.T9 = 0x00000011u;
                    c.T0 = m.ReadU32(c.A0 + 12u);
                    c.T2 = m.ReadU32(c.A0 + 16u);
                    c.A3 = m.ReadU32(c.A0 + 20u);
                    c.A2 = m.ReadU32(c.A0 + 24u);
                    c.T1 = m.ReadU32(c.A0 + 36u);
                    c.T3 = m.ReadU32(c.A0 + 40u);
                    c.T4 = m.ReadU32(c.A0 + 72u);
                    c.T7 = m.ReadU32(c.A0 + 56u);
                    c.T6 = m.ReadU32(c.A0 + 60u);
                    c.V1 = m.ReadU32(c.A0 + 64u);
                    c.T5 = m.ReadU32(c.A0 + 68u);
                }
                c.V0 = m.ReadU16(c.T0);
                c.T0 = c.T0 + 2u;
                c.V0 = c.V0 << ((int)c.A2 & 31);
                c.A3 = c.A3 | c.V0;
            }
            // Distance code: the same table walk, but over the table at T6 with mask T5.
            c.V0 = c.T5 & c.A3;
            c.S0 = c.T6;
            while (true)
            {
                c.V0 = c.V0 << 3;
                c.S0 = c.S0 + c.V0;
                c.A1 = m.ReadU8(c.S0 + 6u);
                c.S1 = m.ReadU8(c.S0 + 7u);
                c.A2 = c.A2 - c.A1;
                c.A3 = c.A3 >> ((int)c.A1 & 31);
                if ((int)c.A2 < 0)
                {
                    c.A2 = c.A2 + 16u;
                    if (c.T0 == c.T2)
                    {
                        c.V0 = m.ReadU32(c.A0 + 4u);
                        m.WriteU32(c.A0 + 12u, c.T2);
                        m.WriteU32(c.A0 + 16u, c.T2);
                        m.WriteU32(c.A0 + 20u, c.A3);
                        m.WriteU32(c.A0 + 24u, c.A2);
                        m.WriteU32(c.A0 + 36u, c.T1);
                        m.WriteU32(c.A0 + 40u, c.T3);
                        m.WriteU32(c.A0 + 72u, c.T4);
                        c.RA = 0x80084600u;
                        Dispatcher.Call(c, m, c.V0);
                        c.A0 = c.V0;
                        c.T8 = 0x00000001u;
                        c.S3 = 0x0000000Fu;
                        c.S2 = 0x00000010u;
                        c.T9 = 0x00000011u;
                        c.T0 = m.ReadU32(c.A0 + 12u);
                        c.T2 = m.ReadU32(c.A0 + 16u);
                        c.A3 = m.ReadU32(c.A0 + 20u);
                        c.A2 = m.ReadU32(c.A0 + 24u);
                        c.T1 = m.ReadU32(c.A0 + 36u);
                        c.T3 = m.ReadU32(c.A0 + 40u);
                        c.T4 = m.ReadU32(c.A0 + 72u);
                        c.T7 = m.ReadU32(c.A0 + 56u);
                        c.T6 = m.ReadU32(c.A0 + 60u);
                        c.V1 = m.ReadU32(c.A0 + 64u);
                        c.T5 = m.ReadU32(c.A0 + 68u);
                    }
                    c.V0 = m.ReadU16(c.T0);
                    c.T0 = c.T0 + 2u;
                    c.V0 = c.V0 << ((int)c.A2 & 31);
                    c.A3 = c.A3 | c.V0;
                }
                c.V0 = c.S1 < c.T9 ? 1u : 0u;
                c.A1 = c.S1 - 16u;
                if (c.V0 != 0u)
                {
                    break;
                }
                c.S0 = m.ReadU32(c.S0);
                c.V0 = c.T8 << ((int)c.A1 & 31);
                c.V0 = c.V0 - 1u;
                c.V0 = c.V0 & c.A3;
                Irq.Poll(c, m);
            }
            // S0 takes the distance base and T4 its extra bits. These bits are held in T4 until
            // used, so the refill below saves T4 at 72.
            c.S0 = m.ReadU16(c.S0 + 4u);
            c.V0 = c.T8 << ((int)c.S1 & 31);
            c.V0 = c.V0 - 1u;
            c.T4 = c.A3 & c.V0;
            c.A2 = c.A2 - c.S1;
            c.A3 = c.A3 >> ((int)c.S1 & 31);
            if ((int)c.A2 < 0)
            {
                c.A2 = c.A2 + 16u;
                if (c.T0 == c.T2)
                {
                    c.V0 = m.ReadU32(c.A0 + 4u);
                    m.WriteU32(c.A0 + 12u, c.T2);
                    m.WriteU32(c.A0 + 16u, c.T2);
                    m.WriteU32(c.A0 + 20u, c.A3);
                    m.WriteU32(c.A0 + 24u, c.A2);
                    m.WriteU32(c.A0 + 36u, c.T1);
                    m.WriteU32(c.A0 + 40u, c.T3);
                    m.WriteU32(c.A0 + 72u, c.T4);
                    c.RA = 0x800846B8u;
                    Dispatcher.Call(c, m, c.V0);
                    c.A0 = c.V0;
                    c.T8 = 0x00000001u;
                    c.S3 = 0x0000000Fu;
                    c.S2 = 0x00000010u;
                    c.T9 = 0x00000011u;
                    c.T0 = m.ReadU32(c.A0 + 12u);
                    c.T2 = m.ReadU32(c.A0 + 16u);
                    c.A3 = m.ReadU32(c.A0 + 20u);
                    c.A2 = m.ReadU32(c.A0 + 24u);
                    c.T1 = m.ReadU32(c.A0 + 36u);
                    c.T3 = m.ReadU32(c.A0 + 40u);
                    c.T4 = m.ReadU32(c.A0 + 72u);
                    c.T7 = m.ReadU32(c.A0 + 56u);
                    c.T6 = m.ReadU32(c.A0 + 60u);
                    c.V1 = m.ReadU32(c.A0 + 64u);
                    c.T5 = m.ReadU32(c.A0 + 68u);
                }
                c.V0 = m.ReadU16(c.T0);
                c.T0 = c.T0 + 2u;
                c.V0 = c.V0 << ((int)c.A2 & 31);
                c.A3 = c.A3 | c.V0;
            }
            // Source is the output pointer minus (base + extra), and S4 marks where copying stops.
            // For example, with T1=0x1000, distance 4 and length 6, the source is 0xFFC and the
            // stop is 0x1002.
            c.S0 = c.S0 + c.T4;
            c.S0 = c.T1 - c.S0;
            c.S4 = c.S0 + c.S4;
            // The copy goes byte by byte forward, so when the length exceeds the distance it reads
            // bytes it just wrote. In the example above, the last 4 bytes repeat and then 2 more
            // follow.
            while (true)
            {
                // Each byte is read before the output-full check, so a flush can fall between
                // reading a byte and writing it.
                c.S1 = m.ReadU8(c.S0);
                c.S0 = c.S0 + 1u;
                if (c.T1 == c.T3)
                {
                    c.V0 = m.ReadU32(c.A0 + 28u);
                    m.WriteU32(c.A0 + 12u, c.T0);
                    m.WriteU32(c.A0 + 16u, c.T2);
                    m.WriteU32(c.A0 + 20u, c.A3);
                    m.WriteU32(c.A0 + 24u, c.A2);
                    m.WriteU32(c.A0 + 36u, c.T3);
                    m.WriteU32(c.A0 + 40u, c.T3);
                    m.WriteU32(c.A0 + 72u, c.T4);
                    c.RA = 0x80084744u;
                    Dispatcher.Call(c, m, c.V0);
                    c.A0 = c.V0;
                    c.T8 = 0x00000001u;
                    c.S3 = 0x0000000Fu;
                    c.S2 = 0x00000010u;
                    c.T9 = 0x00000011u;
                    c.T0 = m.ReadU32(c.A0 + 12u);
                    c.T2 = m.ReadU32(c.A0 + 16u);
                    c.A3 = m.ReadU32(c.A0 + 20u);
                    c.A2 = m.ReadU32(c.A0 + 24u);
                    c.T1 = m.ReadU32(c.A0 + 36u);
                    c.T3 = m.ReadU32(c.A0 + 40u);
                    c.T4 = m.ReadU32(c.A0 + 72u);
                    c.T7 = m.ReadU32(c.A0 + 56u);
                    c.T6 = m.ReadU32(c.A0 + 60u);
                    c.V1 = m.ReadU32(c.A0 + 64u);
                    c.T5 = m.ReadU32(c.A0 + 68u);
                }
                m.WriteU8(c.T1, (byte)(c.S1 & 0xFF));
                // The stop test comes before T1 advances, so T1 is moved past the last written
                // byte after the loop.
                if (c.S0 == c.S4)
                {
                    break;
                }
                c.T1 = c.T1 + 1u;
                Irq.Poll(c, m);
            }
            c.T1 = c.T1 + 1u;
            // Next literal/length index before restarting the outer loop.
            c.V0 = c.V1 & c.A3;
            Irq.Poll(c, m);
        }
        // Operation 15 path: publish the input, output and bit-buffer state to the structure so a
        // later call resumes where decoding stopped.
        m.WriteU32(c.A0 + 36u, c.T1);
        m.WriteU32(c.A0 + 40u, c.T3);
        m.WriteU32(c.A0 + 12u, c.T0);
        m.WriteU32(c.A0 + 16u, c.T2);
        m.WriteU32(c.A0 + 20u, c.A3);
        m.WriteU32(c.A0 + 24u, c.A2);
        // Restore the saved RA and S0–S4 from the 40-byte frame and pop it.
        c.RA = m.ReadU32(c.SP + 36u);
        c.S4 = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }
}
