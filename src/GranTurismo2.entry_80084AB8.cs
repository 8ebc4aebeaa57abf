using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    /// <summary>
    /// Gran Turismo 2 (Europe) — MIPS R3000A PS1 to C# recompiled functions.
    /// </summary>
    public static partial class GranTurismo2
    {
        /// <summary>
        /// First counts S2 down. Unless S2 was zero, it passes control to another dispatched
        /// address and returns at once. Otherwise it runs the block loop below until a final block
        /// has been handled, then unwinds the stack frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80084AB8(CpuContext c, IMemory m)
        {
            // Only S2 == 0 wraps to 0xFFFFFFFF here and falls through to the decoder. Any other
            // value takes the early hand-off, for example 5, which becomes 4.
            c.S2 = c.S2 - 1u;
            c.T0 = (uint)4294967295ul;
            if (c.S2 != c.T0)
            {
                // S6 gets the low byte of the bit buffer before the hand-off, the same value the
                // fall-through path computes next.
                c.S6 = c.S3 & 255u;
                Irq.Poll(c, m);
                // The stack frame is left untouched on this path. Only the fall-through path below
                // pops it.
                Dispatcher.Call(c, m, 2148026960u);
                return;
            }
            c.S6 = c.S3 & 255u;
            // Bit 3 of the flag word at SP+2576 selects whether a run of bytes ending in a zero
            // byte is skipped before the first block header.
            c.T1 = m.ReadU32(c.SP + 2576u);
            c.V0 = c.T1 & 8u;
            if (c.V0 != 0)
            {
                // Each pass consumes the 8 bits whose value was sampled into S6 beforehand and
                // stops once that byte was zero, so the zero byte is consumed too. For example,
                // the bytes 0x41 and 0x00 take two passes.
                while (true)
                {
                    // This is the bit-reader step used throughout. S1 holds valid bits minus 16,
                    // so after taking n bits a negative S1 means fewer than 16 valid bits remain.
                    // 16 is added back and a fresh halfword is ORed in at that bit position.
                    // Example: S1 = 3 means 19 bits. Taking 8 gives -5, which becomes 11, so the
                    // halfword lands at bit 11 and 27 bits are valid.
                    c.S1 = c.S1 - 8u;
                    if ((int)c.S1 >= 0)
                    {
                        c.S3 = c.S3 >> 8;
                    }
                    else
                    {
                        c.S3 = c.S3 >> 8;
                        c.S1 = c.S1 + 16u;
                        // The input is used up when S4 has reached the end pointer S5. The reader
                        // state is then stored into the block at S0 (offsets 12, 16, 20, 24, 36,
                        // 40 and 72), and the routine whose address is at S0+4 is dispatched with
                        // A0 = S0.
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
                            // RA is loaded with a guest return address before each dispatch, as a
                            // MIPS jal would leave it, because the called code may read RA.
                            c.RA = 2148027160u;
                            Dispatcher.Call(c, m, c.V0);
                            // The routine's V0 becomes the new state pointer and every reader and
                            // output register is reloaded from it. This lets the routine supply a
                            // new input window, a new output window or a different state block.
                            c.S0 = c.V0;
                            c.S4 = m.ReadU32(c.S0 + 12u);
                            c.S5 = m.ReadU32(c.S0 + 16u);
                            c.S3 = m.ReadU32(c.S0 + 20u);
                            c.S1 = m.ReadU32(c.S0 + 24u);
                            c.S7 = m.ReadU32(c.S0 + 36u);
                            c.FP = m.ReadU32(c.S0 + 40u);
                            c.S6 = m.ReadU32(c.S0 + 72u);
                        }
                        // Input is consumed 16 bits at a time, so S4 advances by 2 for each
                        // refill. The end test compares S4 with S5 for equality.
                        c.V0 = (uint)m.ReadU16(c.S4);
                        c.S4 = c.S4 + 2u;
                        c.V0 = c.V0 << (int)(c.S1 & 31u);
                        c.S3 = c.S3 | c.V0;
                    }
                    if (c.S6 == 0u) break;
                    c.S6 = c.S3 & 255u;
                    Irq.Poll(c, m);
                }
                c.S6 = c.S3 & 255u;
            }
            // SP+2604 keeps a pointer to the code-length array at SP+40. The table-reading steps
            // below index it by symbol number, four bytes per entry.
            c.T0 = c.SP + 40u;
            m.WriteU32(c.SP + 2604u, c.T0);
            // The first header bit is sampled before it is consumed. It is saved at SP+2584 and
            // tested at the bottom of the loop to stop after this block.
            c.S6 = c.S3 & 1u;
            while (true)
            {
                // decodeCodes records whether this block ends with the shared InflateTableBuilder
                // call and the InflateCodeDecoder pass. The byte-copy path and block type 3 leave
                // it false.
                bool decodeCodes;
                c.S1 = c.S1 - 1u;
                if ((int)c.S1 >= 0)
                {
                    c.S3 = c.S3 >> 1;
                }
                else
                {
                    c.S3 = c.S3 >> 1;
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
                        c.RA = 2148027288u;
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
                    c.V0 = c.V0 << (int)(c.S1 & 31u);
                    c.S3 = c.S3 | c.V0;
                }
                // The final-block bit goes to the stack, not a register, because the refills and
                // hook calls below reload S6 from the state block.
                m.WriteU32(c.SP + 2584u, c.S6);
                // The next two bits give the block type. 0 takes the byte copy, 1 builds fixed
                // lengths, 2 reads lengths from the stream, and 3 matches none of the branches, so
                // only the final-bit test runs for it.
                c.S6 = c.S3 & 3u;
                c.S1 = c.S1 - 2u;
                if ((int)c.S1 >= 0)
                {
                    c.S3 = c.S3 >> 2;
                }
                else
                {
                    c.S3 = c.S3 >> 2;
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
                        c.RA = 2148027404u;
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
                    c.V0 = c.V0 << (int)(c.S1 & 31u);
                    c.S3 = c.S3 | c.V0;
                }
                // A nonzero word at S0+0 is a hook routine, dispatched after the header is read
                // with the same save and reload as a refill. The same hook check recurs after most
                // table-building steps.
                c.V0 = m.ReadU32(c.S0 + 0u);
                // The block type is copied into S2 now because the hook call just below can reload
                // S6 from the state block.
                c.S2 = c.S6;
                if (c.V0 != 0)
                {
                    c.A0 = c.S0;
                    m.WriteU32(c.A0 + 12u, c.S4);
                    m.WriteU32(c.A0 + 16u, c.S5);
                    m.WriteU32(c.A0 + 20u, c.S3);
                    m.WriteU32(c.A0 + 24u, c.S1);
                    m.WriteU32(c.A0 + 36u, c.S7);
                    m.WriteU32(c.A0 + 40u, c.FP);
                    m.WriteU32(c.A0 + 72u, c.S6);
                    c.RA = 2148027504u;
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
                    decodeCodes = true;
                    // Five bits plus 257 give the number of literal/length code lengths, saved at
                    // SP+2600. For example, a field of 29 gives 286.
                    c.S6 = c.S3 & 31u;
                    c.S1 = c.S1 - 5u;
                    if ((int)c.S1 >= 0)
                    {
                        c.S3 = c.S3 >> 5;
                    }
                    else
                    {
                        c.S3 = c.S3 >> 5;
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
                            c.RA = 2148027612u;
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
                        c.V0 = c.V0 << (int)(c.S1 & 31u);
                        c.S3 = c.S3 | c.V0;
                    }
                    c.S6 = c.S6 + 257u;
                    m.WriteU32(c.SP + 2600u, c.S6);
                    // Five bits plus 1 give the number of distance code lengths, saved at SP+2596,
                    // in the range 1 to 32.
                    c.S6 = c.S3 & 31u;
                    c.S1 = c.S1 - 5u;
                    if ((int)c.S1 >= 0)
                    {
                        c.S3 = c.S3 >> 5;
                    }
                    else
                    {
                        c.S3 = c.S3 >> 5;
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
                            c.RA = 2148027732u;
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
                        c.V0 = c.V0 << (int)(c.S1 & 31u);
                        c.S3 = c.S3 | c.V0;
                    }
                    c.S6 = c.S6 + 1u;
                    m.WriteU32(c.SP + 2596u, c.S6);
                    // Four bits plus 4 give the count of 3-bit code-length entries that follow,
                    // from 4 to 19. A1 holds this count for the loop below.
                    c.S6 = c.S3 & 15u;
                    c.S1 = c.S1 - 4u;
                    if ((int)c.S1 >= 0)
                    {
                        c.S3 = c.S3 >> 4;
                    }
                    else
                    {
                        c.S3 = c.S3 >> 4;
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
                            c.RA = 2148027852u;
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
                        c.V0 = c.V0 << (int)(c.S1 & 31u);
                        c.S3 = c.S3 | c.V0;
                    }
                    c.S2 = 0u;
                    // The word at S0+44 is copied into S0+52 before this table build. The same
                    // copy is made before the literal/length build and before the fixed-length
                    // builds.
                    c.V0 = m.ReadU32(c.S0 + 44u);
                    c.A1 = c.S6 + 4u;
                    m.WriteU32(c.S0 + 52u, c.V0);
                    if ((int)c.A1 > 0)
                    {
                        // Each pass reads one 3-bit length. Its slot comes from the fixed byte
                        // table addressed through T1, indexed by the entry number S2, and the
                        // store address is the length array base plus that byte times 4. The store
                        // follows the counter test, so the last value is written by the store
                        // after the loop. Between them exactly A1 entries are written.
                        while (true)
                        {
                            c.S6 = c.S3 & 7u;
                            c.S1 = c.S1 - 3u;
                            c.T1 = 2148139008u;
                            c.T1 = c.T1 + 28856u;
                            c.V0 = c.S2 + c.T1;
                            c.S3 = c.S3 >> 3;
                            c.V0 = (uint)m.ReadU8(c.V0);
                            c.T0 = m.ReadU32(c.SP + 2604u);
                            c.V0 = c.V0 << 2;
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
                                    // V1 and A1 are parked at SP+2608 and SP+2612 around the
                                    // refill because the dispatched routine may overwrite those
                                    // registers. They are read back right after it returns.
                                    m.WriteU32(c.SP + 2608u, c.V1);
                                    m.WriteU32(c.SP + 2612u, c.A1);
                                    c.RA = 2148028020u;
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
                                c.V0 = c.V0 << (int)(c.S1 & 31u);
                                c.S3 = c.S3 | c.V0;
                            }
                            c.S2 = c.S2 + 1u;
                            c.V0 = (int)c.S2 < (int)c.A1 ? (uint)1 : 0u;
                            if (c.V0 == 0) break;
                            m.WriteU32(c.V1, c.S6);
                            Irq.Poll(c, m);
                        }
                        m.WriteU32(c.V1, c.S6);
                    }
                    // Slots for entries S2 through 18 that the stream did not supply are zeroed
                    // through the same byte table, so all 19 lengths are defined. When 19 entries
                    // were supplied this loop does not run.
                    c.V0 = (int)c.S2 < 19 ? (uint)1 : 0u;
                    while (c.V0 != 0)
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
                        c.V0 = (int)c.S2 < 19 ? (uint)1 : 0u;
                    }
                    // Builds the code-length table from the 19 lengths at SP+40. A2 and A3 are
                    // both 19 and the slots at SP+16 and SP+20 are zero. SP+24 and SP+28 point at
                    // S0+56 and S0+64 for the results, and SP+32 passes 7. Arguments past the
                    // fourth go in the stack slots from SP+16, as MIPS calls expect.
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
                    Dispatcher.Call(c, m, InflateTableBuilder);
                    c.V0 = m.ReadU32(c.S0 + 0u);
                    c.A0 = c.S0;
                    if (c.V0 != 0)
                    {
                        m.WriteU32(c.A0 + 12u, c.S4);
                        m.WriteU32(c.A0 + 16u, c.S5);
                        m.WriteU32(c.A0 + 20u, c.S3);
                        m.WriteU32(c.A0 + 24u, c.S1);
                        m.WriteU32(c.A0 + 36u, c.S7);
                        m.WriteU32(c.A0 + 40u, c.FP);
                        m.WriteU32(c.A0 + 72u, c.S6);
                        c.RA = 2148028244u;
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
                    c.A3 = 0u;
                    // The number of lengths still to read is the literal/length count plus the
                    // distance count, saved at SP+2592. For example, 286 + 30 gives 316.
                    c.T1 = m.ReadU32(c.SP + 2600u);
                    c.T0 = m.ReadU32(c.SP + 2596u);
                    c.V0 = 1u;
                    c.T1 = c.T1 + c.T0;
                    m.WriteU32(c.SP + 2592u, c.T1);
                    // The word at S0+64 is a bit width w and the lookup mask is 2^w - 1, for
                    // example 127 when w = 7. The table base at S0+56 is cached at SP+2580 because
                    // the loop below reloads it on every pass.
                    c.V1 = m.ReadU32(c.S0 + 64u);
                    c.T0 = m.ReadU32(c.SP + 2592u);
                    c.V0 = c.V0 << (int)(c.V1 & 31u);
                    c.V0 = c.V0 - 1u;
                    m.WriteU32(c.SP + 2588u, c.V0);
                    c.T1 = m.ReadU32(c.S0 + 56u);
                    c.S2 = c.A3;
                    m.WriteU32(c.SP + 2580u, c.T1);
                    if ((int)c.T0 > 0)
                    {
                        c.A1 = m.ReadU32(c.SP + 2604u);
                        // Decodes one code-length symbol per pass. The low w bits index 8-byte
                        // table entries, the byte at entry+6 is the number of bits the code takes,
                        // and the halfword at entry+4 is the symbol. A single refill per symbol
                        // keeps at least 16 valid bits as long as that bit count is no more than
                        // 16.
                        while (true)
                        {
                            c.T1 = m.ReadU32(c.SP + 2588u);
                            c.T0 = m.ReadU32(c.SP + 2580u);
                            c.V0 = c.S3 & c.T1;
                            c.V0 = c.V0 << 3;
                            c.A2 = c.T0 + c.V0;
                            c.V1 = (uint)m.ReadU8(c.A2 + 6u);
                            c.S1 = c.S1 - c.V1;
                            c.S3 = c.S3 >> (int)(c.V1 & 31u);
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
                                    // A1, A2 and A3 are spilled to SP+2612 through SP+2620 around
                                    // the refill and restored after it, because the dispatched
                                    // routine may overwrite them.
                                    m.WriteU32(c.SP + 2612u, c.A1);
                                    m.WriteU32(c.SP + 2616u, c.A2);
                                    m.WriteU32(c.SP + 2620u, c.A3);
                                    c.RA = 2148028440u;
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
                                c.V0 = c.V0 << (int)(c.S1 & 31u);
                                c.S3 = c.S3 | c.V0;
                            }
                            c.V1 = (uint)m.ReadU16(c.A2 + 4u);
                            c.V0 = (int)c.V1 < 16 ? (uint)1 : 0u;
                            // Symbols 0 to 15 are lengths. Each one is stored at A1, kept in A3 as
                            // the previous length, and counted in S2.
                            if (c.V0 != 0)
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
                                c.S6 = c.S3 & 3u;
                                // Symbol 16 repeats the previous length A3, reading 2 extra bits
                                // for a count of 3 to 6.
                                if (c.V1 == c.V0)
                                {
                                    c.S1 = c.S1 - 2u;
                                    if ((int)c.S1 >= 0)
                                    {
                                        c.S3 = c.S3 >> 2;
                                    }
                                    else
                                    {
                                        c.S3 = c.S3 >> 2;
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
                                            c.RA = 2148028616u;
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
                                        c.V0 = c.V0 << (int)(c.S1 & 31u);
                                        c.S3 = c.S3 | c.V0;
                                    }
                                    // V1 = extra + 2 and the loop stops when V1 passes below zero,
                                    // so it writes extra + 3 entries. For example, extra 1 gives
                                    // V1 = 3 and four copies. Stores go to base + S2*4, and A1
                                    // advances in step so the next plain length lands after the
                                    // run.
                                    c.V1 = c.S6 + 2u;
                                    c.T1 = (uint)4294967295ul;
                                    c.V0 = c.S2 << 2;
                                    if (c.V1 != c.T1)
                                    {
                                        c.A0 = c.T1;
                                        c.T0 = m.ReadU32(c.SP + 2604u);
                                        c.V0 = c.V0 + c.T0;
                                        while (true)
                                        {
                                            m.WriteU32(c.V0, c.A3);
                                            c.V0 = c.V0 + 4u;
                                            c.A1 = c.A1 + 4u;
                                            c.V1 = c.V1 - 1u;
                                            if (c.V1 == c.A0) break;
                                            c.S2 = c.S2 + 1u;
                                            Irq.Poll(c, m);
                                        }
                                        c.S2 = c.S2 + 1u;
                                    }
                                }
                                else
                                {
                                    c.V0 = 17u;
                                    // The 7-bit field is sampled up front for the long zero run.
                                    // The symbol-17 path samples 3 bits instead.
                                    c.S6 = c.S3 & 127u;
                                    // Symbol 17 reads 3 extra bits for a zero run of 3 to 10. Any
                                    // other symbol above 16 reads 7 bits for a run of 11 to 138;
                                    // for example, a field of 127 gives 138 zeros.
                                    if (c.V1 == c.V0)
                                    {
                                        c.S6 = c.S3 & 7u;
                                        c.S1 = c.S1 - 3u;
                                        if ((int)c.S1 >= 0)
                                        {
                                            c.S3 = c.S3 >> 3;
                                        }
                                        else
                                        {
                                            c.S3 = c.S3 >> 3;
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
                                                c.RA = 2148028816u;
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
                                            c.V0 = c.V0 << (int)(c.S1 & 31u);
                                            c.S3 = c.S3 | c.V0;
                                        }
                                        c.V1 = c.S6 + 2u;
                                    }
                                    else
                                    {
                                        c.S1 = c.S1 - 7u;
                                        if ((int)c.S1 >= 0)
                                        {
                                            c.S3 = c.S3 >> 7;
                                        }
                                        else
                                        {
                                            c.S3 = c.S3 >> 7;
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
                                                c.RA = 2148028996u;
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
                                            c.V0 = c.V0 << (int)(c.S1 & 31u);
                                            c.S3 = c.S3 | c.V0;
                                        }
                                        c.V1 = c.S6 + 10u;
                                    }
                                    // The zero run uses the same countdown as the repeat run: V1 +
                                    // 1 entries are written, so the extra value plus 3 or plus 11.
                                    c.T1 = (uint)4294967295ul;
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
                                            if (c.V1 == c.A0) break;
                                            c.S2 = c.S2 + 1u;
                                            Irq.Poll(c, m);
                                        }
                                        c.S2 = c.S2 + 1u;
                                    }
                                    // After a zero run the previous length becomes 0, so a symbol
                                    // 16 that follows it repeats zeros.
                                    c.A3 = 0u;
                                }
                            }
                            // The loop continues while S2 is below the total at SP+2592.
                            c.T1 = m.ReadU32(c.SP + 2592u);
                            c.V0 = (int)c.S2 < (int)c.T1 ? (uint)1 : 0u;
                            if (c.V0 == 0) break;
                            Irq.Poll(c, m);
                        }
                    }
                    c.V0 = m.ReadU32(c.S0 + 0u);
                    c.A0 = c.S0;
                    if (c.V0 != 0)
                    {
                        m.WriteU32(c.A0 + 12u, c.S4);
                        m.WriteU32(c.A0 + 16u, c.S5);
                        m.WriteU32(c.A0 + 20u, c.S3);
                        m.WriteU32(c.A0 + 24u, c.S1);
                        m.WriteU32(c.A0 + 36u, c.S7);
                        m.WriteU32(c.A0 + 40u, c.FP);
                        m.WriteU32(c.A0 + 72u, c.S6);
                        c.RA = 2148029176u;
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
                    // Builds the literal/length table from the first SP+2600 lengths at SP+40. A3
                    // is 257, two fixed tables are passed at SP+16 and SP+20, the results go to
                    // S0+56 and S0+64, and SP+32 passes 9. These result offsets are the ones the
                    // code-length table used, which the loop above no longer needs.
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
                    Dispatcher.Call(c, m, InflateTableBuilder);
                    c.V0 = m.ReadU32(c.S0 + 0u);
                    c.A0 = c.S0;
                    if (c.V0 != 0)
                    {
                        m.WriteU32(c.A0 + 12u, c.S4);
                        m.WriteU32(c.A0 + 16u, c.S5);
                        m.WriteU32(c.A0 + 20u, c.S3);
                        m.WriteU32(c.A0 + 24u, c.S1);
                        m.WriteU32(c.A0 + 36u, c.S7);
                        m.WriteU32(c.A0 + 40u, c.FP);
                        m.WriteU32(c.A0 + 72u, c.S6);
                        c.RA = 2148029332u;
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
                    // Prepares the distance-table build without making the call. The lengths start
                    // just after the literal/length ones (base + count*4), the count comes from
                    // SP+2596, and A3 is 0. Two other fixed tables are passed, the results go to
                    // S0+60 and S0+68, and SP+32 passes 6. The shared call after the branch
                    // performs the build.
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
                }
                else
                {
                    // V0 = 1 is set before the zero test so the type-1 comparison below can reuse
                    // it.
                    c.V0 = 1u;
                    if (c.S2 == 0u)
                    {
                        decodeCodes = false;
                        // For the byte copy, the low 3 bits of S1 equal the valid bit count mod 8,
                        // since valid bits = S1 + 16. Dropping that many bits aligns the reader to
                        // a byte. For example, S1 = 5 means 21 bits, and dropping 5 leaves 16.
                        c.V0 = c.S1 & 7u;
                        c.S1 = c.S1 - c.V0;
                        if ((int)c.S1 >= 0)
                        {
                            c.S3 = c.S3 >> (int)(c.V0 & 31u);
                        }
                        else
                        {
                            c.S3 = c.S3 >> (int)(c.V0 & 31u);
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
                                c.RA = 2148029516u;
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
                            c.V0 = c.V0 << (int)(c.S1 & 31u);
                            c.S3 = c.S3 | c.V0;
                        }
                        // The first 16-bit field is the number of bytes to copy, saved at SP+2592.
                        c.S6 = c.S3 & 65535u;
                        c.S1 = c.S1 - 16u;
                        if ((int)c.S1 >= 0)
                        {
                            c.S3 = c.S3 >> 16;
                        }
                        else
                        {
                            c.S3 = c.S3 >> 16;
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
                                c.RA = 2148029624u;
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
                            c.V0 = c.V0 << (int)(c.S1 & 31u);
                            c.S3 = c.S3 | c.V0;
                        }
                        m.WriteU32(c.SP + 2592u, c.S6);
                        c.S6 = c.S3 & 65535u;
                        c.S1 = c.S1 - 16u;
                        if ((int)c.S1 >= 0)
                        {
                            c.S3 = c.S3 >> 16;
                        }
                        else
                        {
                            c.S3 = c.S3 >> 16;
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
                                c.RA = 2148029740u;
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
                            c.V0 = c.V0 << (int)(c.S1 & 31u);
                            c.S3 = c.S3 | c.V0;
                        }
                        // The count is decremented once before the loop and once per byte, and
                        // copying ends when it reaches 0xFFFFFFFF, so exactly count bytes are
                        // copied. For example, count 3 stores 2, then 1, then 0, and stops after
                        // the third byte. A count of 0 skips the loop entirely.
                        c.T0 = m.ReadU32(c.SP + 2592u);
                        c.T1 = (uint)4294967295ul;
                        c.T0 = c.T0 - 1u;
                        m.WriteU32(c.SP + 2592u, c.T0);
                        if (c.T0 != c.T1)
                        {
                            c.S2 = c.T1;
                            while (true)
                            {
                                c.A0 = c.S0;
                                // The output is full when S7 has reached FP. The state is then
                                // saved and the routine whose address is at S0+28 is dispatched.
                                // FP is written at offset 36 because it equals S7 at this point,
                                // and the new S0, S7 and FP come from the returned block.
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
                                    c.RA = 2148029856u;
                                    Dispatcher.Call(c, m, c.V0);
                                    c.S0 = c.V0;
                                    c.S4 = m.ReadU32(c.S0 + 12u);
                                    c.S5 = m.ReadU32(c.S0 + 16u);
                                    c.S3 = m.ReadU32(c.S0 + 20u);
                                    c.S1 = m.ReadU32(c.S0 + 24u);
                                    c.S7 = m.ReadU32(c.S0 + 36u);
                                    c.FP = m.ReadU32(c.S0 + 40u);
                                }
                                c.S6 = c.S3 & 255u;
                                c.S1 = c.S1 - 8u;
                                if ((int)c.S1 >= 0)
                                {
                                    c.S3 = c.S3 >> 8;
                                }
                                else
                                {
                                    c.S3 = c.S3 >> 8;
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
                                        c.RA = 2148029948u;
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
                                    c.V0 = c.V0 << (int)(c.S1 & 31u);
                                    c.S3 = c.S3 | c.V0;
                                }
                                // Each byte is taken through the bit reader 8 bits at a time
                                // rather than read from S4 directly, so bits already in the buffer
                                // are used first.
                                m.WriteU8(c.S7, (byte)c.S6);
                                c.T0 = m.ReadU32(c.SP + 2592u);
                                c.S7 = c.S7 + 1u;
                                c.T0 = c.T0 - 1u;
                                if (c.T0 == c.S2) break;
                                m.WriteU32(c.SP + 2592u, c.T0);
                                Irq.Poll(c, m);
                            }
                            m.WriteU32(c.SP + 2592u, c.T0);
                        }
                    }
                    else
                    {
                        c.A0 = 8u;
                        decodeCodes = c.S2 == c.V0;
                        if (decodeCodes)
                        {
                            // Fixed lengths are laid out at SP+1304, 4 bytes per symbol. Symbols
                            // 0-143 get 8 (written downward from SP+1876, which is 1304 + 143*4),
                            // 144-255 get 9, 256-279 get 7 and 280-287 get 8.
                            c.S2 = 143u;
                            c.V0 = m.ReadU32(c.S0 + 44u);
                            c.V1 = c.SP + 1876u;
                            m.WriteU32(c.S0 + 52u, c.V0);
                            while (true)
                            {
                                m.WriteU32(c.V1, c.A0);
                                c.S2 = c.S2 - 1u;
                                if ((int)c.S2 < 0) break;
                                c.V1 = c.V1 - 4u;
                                Irq.Poll(c, m);
                            }
                            c.V1 = c.V1 - 4u;
                            c.S2 = 144u;
                            c.A0 = 9u;
                            c.V1 = c.SP + 1880u;
                            while (true)
                            {
                                m.WriteU32(c.V1, c.A0);
                                c.S2 = c.S2 + 1u;
                                c.V0 = (int)c.S2 < 256 ? (uint)1 : 0u;
                                if (c.V0 == 0) break;
                                c.V1 = c.V1 + 4u;
                                Irq.Poll(c, m);
                            }
                            c.V1 = c.V1 + 4u;
                            // The 9-length loop leaves S2 at 256, so the 7 and 8 runs each start
                            // where the previous run ended.
                            c.V0 = (int)c.S2 < 280 ? (uint)1 : 0u;
                            if (c.V0 == 0)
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
                                    c.V0 = (int)c.S2 < 280 ? (uint)1 : 0u;
                                    if (c.V0 == 0) break;
                                    c.V1 = c.V1 + 4u;
                                    Irq.Poll(c, m);
                                }
                                c.V1 = c.V1 + 4u;
                            }
                            c.V0 = (int)c.S2 < 288 ? (uint)1 : 0u;
                            c.V1 = c.SP + 1304u;
                            if (c.V0 != 0)
                            {
                                c.A0 = 8u;
                                c.V0 = c.S2 << 2;
                                c.V1 = c.V0 + c.V1;
                                while (true)
                                {
                                    m.WriteU32(c.V1, c.A0);
                                    c.S2 = c.S2 + 1u;
                                    c.V0 = (int)c.S2 < 288 ? (uint)1 : 0u;
                                    if (c.V0 == 0) break;
                                    c.V1 = c.V1 + 4u;
                                    Irq.Poll(c, m);
                                }
                                c.V1 = c.V1 + 4u;
                            }
                            // Thirty distance lengths of 5 fill SP+2456 to SP+2575, written
                            // downward from SP+2572. SP+2456 equals 1304 + 288*4, so the two
                            // length arrays are contiguous.
                            c.V1 = 5u;
                            c.S2 = 29u;
                            c.V0 = c.SP + 2572u;
                            while (true)
                            {
                                m.WriteU32(c.V0, c.V1);
                                c.S2 = c.S2 - 1u;
                                if ((int)c.S2 < 0) break;
                                c.V0 = c.V0 - 4u;
                                Irq.Poll(c, m);
                            }
                            c.V0 = c.V0 - 4u;
                            // Builds the fixed literal/length table: 288 lengths, A3 = 257, the
                            // same two fixed tables as the stream-table case, results at S0+56 and
                            // S0+64, and 7 at SP+32. No hook check follows this call.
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
                            Dispatcher.Call(c, m, InflateTableBuilder);
                            // Loads arguments for the distance build that the shared call
                            // performs: 30 lengths at SP+2456, A3 = 0, results at S0+60 and S0+68,
                            // and 5 at SP+32.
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
                    }
                }
                // Both table-building block types meet here. This call builds the distance table
                // from arguments set in the branch, and the hook at S0+0 may then run.
                if (decodeCodes)
                {
                    c.RA = 2148030356u;
                    Dispatcher.Call(c, m, InflateTableBuilder);
                    c.V0 = m.ReadU32(c.S0 + 0u);
                    c.A0 = c.S0;
                    if (c.V0 != 0)
                    {
                        m.WriteU32(c.A0 + 12u, c.S4);
                        m.WriteU32(c.A0 + 16u, c.S5);
                        m.WriteU32(c.A0 + 20u, c.S3);
                        m.WriteU32(c.A0 + 24u, c.S1);
                        m.WriteU32(c.A0 + 36u, c.S7);
                        m.WriteU32(c.A0 + 40u, c.FP);
                        m.WriteU32(c.A0 + 72u, c.S6);
                        c.RA = 2148030404u;
                        Dispatcher.Call(c, m, c.V0);
                        c.S0 = c.V0;
                        c.S4 = m.ReadU32(c.S0 + 12u);
                        c.S5 = m.ReadU32(c.S0 + 16u);
                        c.S3 = m.ReadU32(c.S0 + 20u);
                        c.S1 = m.ReadU32(c.S0 + 24u);
                        c.S7 = m.ReadU32(c.S0 + 36u);
                        c.FP = m.ReadU32(c.S0 + 40u);
                    }
                    // The reader and output registers are written to the state block before
                    // InflateCodeDecoder and reloaded from it afterwards. This carries the
                    // decoder's progress through input and output into the next block header. S6
                    // is not saved or reloaded around this call.
                    c.A0 = c.S0;
                    m.WriteU32(c.S0 + 36u, c.S7);
                    m.WriteU32(c.S0 + 40u, c.FP);
                    m.WriteU32(c.S0 + 12u, c.S4);
                    m.WriteU32(c.S0 + 16u, c.S5);
                    m.WriteU32(c.S0 + 20u, c.S3);
                    m.WriteU32(c.S0 + 24u, c.S1);
                    c.RA = 2148030464u;
                    Dispatcher.Call(c, m, InflateCodeDecoder);
                    c.S7 = m.ReadU32(c.S0 + 36u);
                    c.FP = m.ReadU32(c.S0 + 40u);
                    c.S4 = m.ReadU32(c.S0 + 12u);
                    c.S5 = m.ReadU32(c.S0 + 16u);
                    c.S3 = m.ReadU32(c.S0 + 20u);
                    c.S1 = m.ReadU32(c.S0 + 24u);
                }
                // The loop stops after a block whose header bit was 1. Otherwise it samples the
                // next block's first bit and loops.
                c.T1 = m.ReadU32(c.SP + 2584u);
                if (c.T1 != (uint)0) break;
                c.S6 = c.S3 & 1u;
                Irq.Poll(c, m);
            }
            // Pops RA, FP and S0-S7 from SP+2624 through SP+2660 and releases the 2664-byte frame.
            // The frame is never allocated in this method, so the code that dispatched here must
            // have built it with these slots filled.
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
}
