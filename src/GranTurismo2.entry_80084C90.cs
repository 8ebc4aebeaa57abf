/*
 * Decodes the header of one compressed block laid out as in DEFLATE, choosing by the block type in
 * S2. Type 2 reads a dynamic code description and builds literal/length and distance tables. Type
 * 0 aligns to a byte boundary and copies a stored run. Type 1 fills the fixed code lengths and
 * builds tables from them. Bits come from a buffer in S3 whose fill is tracked by S1 and topped up
 * 16 bits at a time from the input pointer S4, which runs up to S5; when input runs out, output
 * fills or a hook is set, the registers are spilled to the state block at S0, a function stored
 * there is called, and they are reloaded from the block it returns.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        // Entrypoint: 0x80084C90
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80084C90(CpuContext c, IMemory m)
        {
            // V0 is scratch here. Only the value 2 takes this dynamic-table branch; every other
            // block type goes to the else branch further down.
            c.V0 = 2;
            if (c.S2 == c.V0)
            {
                // The buffer S3 always holds S1 + 16 valid bits. Subtracting the field width from
                // S1 and testing the sign shows whether the read dipped into the 16-bit reserve
                // and a refill is due.
                c.S6 = c.S3 & 31;
                c.S1 = c.S1 - 5;
                if ((int)c.S1 >= 0)
                {
                    // Enough bits were held, so shifting out the consumed ones is all the read
                    // needs.
                    c.S3 = c.S3 >> 5;
                }
                else
                {
                    c.S3 = c.S3 >> 5;
                    // S4 points at the next input halfword and S5 at the end of input. Only when
                    // they meet must the refill hook run before the halfword is read.
                    if (c.S4 != c.S5)
                    {
                        // Adding 16 makes S1 the bit position just above the bits still held.
                        // Example: S1 = 3 means 19 bits held; a 5-bit read makes S1 = -2, leaving
                        // 14 bits; S1 becomes 14, the halfword lands at bit 14, and 30 = S1 + 16
                        // bits are held.
                        c.S1 = c.S1 + 16;
                    }
                    else
                    {
                        c.S1 = c.S1 + 16;
                        // The word at S0+4 is called as the input refill function.
                        c.V0 = m.ReadU32(c.S0 + 4);
                        c.A0 = c.S0; // Move
                        // Spills the decoder registers into the state block so the refill function
                        // sees them. S5 goes into both the current and end slots because the two
                        // are equal on this path.
                        m.WriteU32(c.A0 + 12, c.S5);
                        m.WriteU32(c.A0 + 16, c.S5);
                        m.WriteU32(c.A0 + 20, c.S3);
                        m.WriteU32(c.A0 + 24, c.S1);
                        m.WriteU32(c.A0 + 36, c.S7);
                        m.WriteU32(c.A0 + 40, c.FP);
                        m.WriteU32(c.A0 + 72, c.S6);
                        // RA is set to the address the called code returns to, as the dispatcher
                        // expects.
                        c.RA = 0x80084CDC;
                        Dispatcher.Call(c, m, c.V0);
                        // The called function returns in V0 the state block to use from now on. S0
                        // is replaced and every register is reloaded from it, which also brings in
                        // the new input bounds.
                        c.S0 = c.V0; // Move
                        c.S4 = m.ReadU32(c.S0 + 12);
                        c.S5 = m.ReadU32(c.S0 + 16);
                        c.S3 = m.ReadU32(c.S0 + 20);
                        c.S1 = m.ReadU32(c.S0 + 24);
                        c.S7 = m.ReadU32(c.S0 + 36);
                        c.FP = m.ReadU32(c.S0 + 40);
                        c.S6 = m.ReadU32(c.S0 + 72);
                    }
                    // Appends the next 16 input bits above the bits still held and advances the
                    // input pointer by one halfword.
                    c.V0 = m.ReadU16(c.S4 + 0);
                    c.S4 = c.S4 + 2;
                    c.V0 = c.V0 << ((int)c.S1 & 31);
                    c.S3 = c.S3 | c.V0;
                }
                // Five bits plus 257 give the number of literal/length code lengths, 257 to 288.
                // It is kept at SP+2600.
                c.S6 = c.S6 + 257;
                m.WriteU32(c.SP + 2600, c.S6);
                // The same 5-bit read pattern, this time for the distance code count.
                c.S6 = c.S3 & 31;
                c.S1 = c.S1 - 5;
                if ((int)c.S1 >= 0)
                {
                    c.S3 = c.S3 >> 5;
                }
                else
                {
                    c.S3 = c.S3 >> 5;
                    if (c.S4 != c.S5)
                    {
                        c.S1 = c.S1 + 16;
                    }
                    else
                    {
                        c.S1 = c.S1 + 16;
                        c.V0 = m.ReadU32(c.S0 + 4);
                        c.A0 = c.S0; // Move
                        m.WriteU32(c.A0 + 12, c.S5);
                        m.WriteU32(c.A0 + 16, c.S5);
                        m.WriteU32(c.A0 + 20, c.S3);
                        m.WriteU32(c.A0 + 24, c.S1);
                        m.WriteU32(c.A0 + 36, c.S7);
                        m.WriteU32(c.A0 + 40, c.FP);
                        m.WriteU32(c.A0 + 72, c.S6);
                        c.RA = 0x80084D54;
                        Dispatcher.Call(c, m, c.V0);
                        c.S0 = c.V0; // Move
                        c.S4 = m.ReadU32(c.S0 + 12);
                        c.S5 = m.ReadU32(c.S0 + 16);
                        c.S3 = m.ReadU32(c.S0 + 20);
                        c.S1 = m.ReadU32(c.S0 + 24);
                        c.S7 = m.ReadU32(c.S0 + 36);
                        c.FP = m.ReadU32(c.S0 + 40);
                        c.S6 = m.ReadU32(c.S0 + 72);
                    }
                    c.V0 = m.ReadU16(c.S4 + 0);
                    c.S4 = c.S4 + 2;
                    c.V0 = c.V0 << ((int)c.S1 & 31);
                    c.S3 = c.S3 | c.V0;
                }
                // Plus one gives 1 to 32 distance code lengths, kept at SP+2596.
                c.S6 = c.S6 + 1;
                m.WriteU32(c.SP + 2596, c.S6);
                // Four bits here; A1 = S6 + 4 below turns them into 4 to 19 code-length-code
                // entries.
                c.S6 = c.S3 & 15;
                c.S1 = c.S1 - 4;
                if ((int)c.S1 >= 0)
                {
                    c.S3 = c.S3 >> 4;
                }
                else
                {
                    c.S3 = c.S3 >> 4;
                    if (c.S4 != c.S5)
                    {
                        c.S1 = c.S1 + 16;
                    }
                    else
                    {
                        c.S1 = c.S1 + 16;
                        c.V0 = m.ReadU32(c.S0 + 4);
                        c.A0 = c.S0; // Move
                        m.WriteU32(c.A0 + 12, c.S5);
                        m.WriteU32(c.A0 + 16, c.S5);
                        m.WriteU32(c.A0 + 20, c.S3);
                        m.WriteU32(c.A0 + 24, c.S1);
                        m.WriteU32(c.A0 + 36, c.S7);
                        m.WriteU32(c.A0 + 40, c.FP);
                        m.WriteU32(c.A0 + 72, c.S6);
                        c.RA = 0x80084DCC;
                        Dispatcher.Call(c, m, c.V0);
                        c.S0 = c.V0; // Move
                        c.S4 = m.ReadU32(c.S0 + 12);
                        c.S5 = m.ReadU32(c.S0 + 16);
                        c.S3 = m.ReadU32(c.S0 + 20);
                        c.S1 = m.ReadU32(c.S0 + 24);
                        c.S7 = m.ReadU32(c.S0 + 36);
                        c.FP = m.ReadU32(c.S0 + 40);
                        c.S6 = m.ReadU32(c.S0 + 72);
                    }
                    c.V0 = m.ReadU16(c.S4 + 0);
                    c.S4 = c.S4 + 2;
                    c.V0 = c.V0 << ((int)c.S1 & 31);
                    c.S3 = c.S3 | c.V0;
                }
                // S2 counts code-length-code entries read. The word at S0+44 is copied into S0+52
                // before this table build, and again before the literal/length builds later.
                c.S2 = 0;
                c.V0 = m.ReadU32(c.S0 + 44);
                c.A1 = c.S6 + 4;
                // With A1 at least 4 the read loop runs. A non-positive count skips straight to
                // clearing all 19 slots.
                if ((int)c.A1 <= 0)
                {
                    m.WriteU32(c.S0 + 52, c.V0);
                    goto CheckCodeLengthCount;
                }
                m.WriteU32(c.S0 + 52, c.V0);
                // Each pass reads a 3-bit length and stores it in a 4-byte slot of the array whose
                // address is in SP+2604. The slot index is the byte at 0x800A0000+28856 indexed by
                // S2, so entries land in the order that byte table gives. The store for a pass
                // comes after the counter test, at the bottom of the loop or just after it exits,
                // so each of the A1 entries is written once.
                while (true)
                {
                    c.S6 = c.S3 & 7;
                    c.S1 = c.S1 - 3;
                    c.T1 = 0x800A0000;
                    c.T1 = c.T1 + 28856;
                    c.V0 = c.S2 + c.T1;
                    c.S3 = c.S3 >> 3;
                    c.V0 = m.ReadU8(c.V0 + 0);
                    // SP+2604 is read but never written in this function, so the length-array
                    // address must be in that frame slot before entry.
                    c.T0 = m.ReadU32(c.SP + 2604);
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
                            c.S1 = c.S1 + 16;
                        }
                        else
                        {
                            c.S1 = c.S1 + 16;
                            c.V0 = m.ReadU32(c.S0 + 4);
                            c.A0 = c.S0; // Move
                            m.WriteU32(c.A0 + 12, c.S5);
                            m.WriteU32(c.A0 + 16, c.S5);
                            m.WriteU32(c.A0 + 20, c.S3);
                            m.WriteU32(c.A0 + 24, c.S1);
                            m.WriteU32(c.A0 + 36, c.S7);
                            m.WriteU32(c.A0 + 40, c.FP);
                            m.WriteU32(c.A0 + 72, c.S6);
                            // V1, the slot address for this entry, and A1, the count, are live
                            // across the refill call, so they are parked at SP+2608 and SP+2612
                            // and restored afterwards.
                            m.WriteU32(c.SP + 2608, c.V1);
                            m.WriteU32(c.SP + 2612, c.A1);
                            c.RA = 0x80084E74;
                            Dispatcher.Call(c, m, c.V0);
                            c.S0 = c.V0; // Move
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
                        c.V0 = m.ReadU16(c.S4 + 0);
                        c.S4 = c.S4 + 2;
                        c.V0 = c.V0 << ((int)c.S1 & 31);
                        c.S3 = c.S3 | c.V0;
                    }
                    c.S2 = c.S2 + 1;
                    c.V0 = ((int)c.S2 < (int)c.A1) ? 1u : 0;
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    m.WriteU32(c.V1 + 0, c.S6);
                    Irq.Poll(c, m);
                }
                m.WriteU32(c.V1 + 0, c.S6);
                // Indexes from S2 up to 18 had no length in the stream; the code below writes zero
                // into their slots.
                c.V0 = ((int)c.S2 < 19) ? 1u : 0;
                goto TestCodeLengthCount;
            // Zeros the slot for index S2 through the same order table. Example: a 4-bit field of
            // 4 gives A1 = 8, so indexes 8 to 18, eleven slots, are cleared here.
            ClearCodeLength:
                c.T1 = c.T1 + 28856;
                c.V0 = c.S2 + c.T1;
                c.S2 = c.S2 + 1;
                c.V0 = m.ReadU8(c.V0 + 0);
                c.T0 = m.ReadU32(c.SP + 2604);
                c.V0 = c.V0 << 2;
                c.V0 = c.T0 + c.V0;
                m.WriteU32(c.V0 + 0, 0);
            CheckCodeLengthCount:
                c.V0 = ((int)c.S2 < 19) ? 1u : 0;
            TestCodeLengthCount:
                if (c.V0 != 0)
                {
                    // T1 must be reset to the page base before jumping back, because
                    // ClearCodeLength adds the table offset to it.
                    c.T1 = 0x800A0000;
                    Irq.Poll(c, m);
                    goto ClearCodeLength;
                }
                // Table builder arguments: A0 is the state block, A1 the lengths at SP+40, A2 and
                // A3 both 19. Stack slots SP+16 and SP+20 are zero, SP+24 and SP+28 are the
                // addresses of state words +56 and +64, which are read back below, and SP+32 is
                // the width 7.
                c.T1 = 0x800A0000;
                c.A0 = c.S0; // Move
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
                c.RA = 0x80084F24;
                Dispatcher.Call(c, m, 0x80083E00);
                // A nonzero word at S0+0 is called as a function with the registers spilled, and
                // the block it returns replaces S0. The same check follows each table build.
                c.V0 = m.ReadU32(c.S0 + 0);
                if (c.V0 == 0)
                {
                    c.A0 = c.S0; // Move
                }
                else
                {
                    c.A0 = c.S0; // Move
                    m.WriteU32(c.A0 + 12, c.S4);
                    m.WriteU32(c.A0 + 16, c.S5);
                    m.WriteU32(c.A0 + 20, c.S3);
                    m.WriteU32(c.A0 + 24, c.S1);
                    m.WriteU32(c.A0 + 36, c.S7);
                    m.WriteU32(c.A0 + 40, c.FP);
                    m.WriteU32(c.A0 + 72, c.S6);
                    c.RA = 0x80084F54;
                    Dispatcher.Call(c, m, c.V0);
                    c.S0 = c.V0; // Move
                    c.S4 = m.ReadU32(c.S0 + 12);
                    c.S5 = m.ReadU32(c.S0 + 16);
                    c.S3 = m.ReadU32(c.S0 + 20);
                    c.S1 = m.ReadU32(c.S0 + 24);
                    c.S7 = m.ReadU32(c.S0 + 36);
                    c.FP = m.ReadU32(c.S0 + 40);
                    c.S6 = m.ReadU32(c.S0 + 72);
                }
                // A3 remembers the last explicit length so symbol 16 can repeat it. It starts at
                // 0.
                c.A3 = 0;
                c.T1 = m.ReadU32(c.SP + 2600);
                c.T0 = m.ReadU32(c.SP + 2596);
                c.V0 = 1;
                // Literal/length and distance lengths are decoded in one run into one array, so
                // the loop count at SP+2592 is their sum. Example: 260 + 20 gives 280 entries.
                c.T1 = c.T1 + c.T0;
                m.WriteU32(c.SP + 2592, c.T1);
                c.V1 = m.ReadU32(c.S0 + 64);
                c.T0 = m.ReadU32(c.SP + 2592);
                // SP+2588 gets the lookup mask (1 << bits) - 1, where bits is the word at S0+64
                // that the builder left. Example: 7 bits gives mask 127.
                c.V0 = c.V0 << ((int)c.V1 & 31);
                c.V0 = c.V0 - 1;
                m.WriteU32(c.SP + 2588, c.V0);
                c.T1 = m.ReadU32(c.S0 + 56);
                c.S2 = c.A3; // Move
                if ((int)c.T0 <= 0)
                {
                    m.WriteU32(c.SP + 2580, c.T1);
                }
                else
                {
                    m.WriteU32(c.SP + 2580, c.T1);
                    c.A1 = m.ReadU32(c.SP + 2604);
                    // Each pass indexes the table at SP+2580 with the low buffer bits, in 8-byte
                    // entries. The byte at +6 is how many bits the code occupies and is consumed
                    // from the buffer; the halfword at +4 is the decoded symbol.
                    while (true)
                    {
                        c.T1 = m.ReadU32(c.SP + 2588);
                        c.T0 = m.ReadU32(c.SP + 2580);
                        c.V0 = c.S3 & c.T1;
                        c.V0 = c.V0 << 3;
                        c.A2 = c.T0 + c.V0;
                        c.V1 = m.ReadU8(c.A2 + 6);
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
                                c.S1 = c.S1 + 16;
                            }
                            else
                            {
                                c.S1 = c.S1 + 16;
                                c.V0 = m.ReadU32(c.S0 + 4);
                                c.A0 = c.S0; // Move
                                m.WriteU32(c.A0 + 12, c.S5);
                                m.WriteU32(c.A0 + 16, c.S5);
                                m.WriteU32(c.A0 + 20, c.S3);
                                m.WriteU32(c.A0 + 24, c.S1);
                                m.WriteU32(c.A0 + 36, c.S7);
                                m.WriteU32(c.A0 + 40, c.FP);
                                m.WriteU32(c.A0 + 72, c.S6);
                                // A1, A2 and A3 are live across the refill call, so they are
                                // parked at SP+2612, SP+2616 and SP+2620.
                                m.WriteU32(c.SP + 2612, c.A1);
                                m.WriteU32(c.SP + 2616, c.A2);
                                m.WriteU32(c.SP + 2620, c.A3);
                                c.RA = 0x80085018;
                                Dispatcher.Call(c, m, c.V0);
                                c.S0 = c.V0; // Move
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
                            c.V0 = m.ReadU16(c.S4 + 0);
                            c.S4 = c.S4 + 2;
                            c.V0 = c.V0 << ((int)c.S1 & 31);
                            c.S3 = c.S3 | c.V0;
                        }
                        c.V1 = m.ReadU16(c.A2 + 4);
                        // Symbols 0 to 15 are lengths themselves. Each is written at A1 and kept
                        // in A3, and A1 and S2 both step by one entry.
                        c.V0 = ((int)c.V1 < 16) ? 1u : 0;
                        if (c.V0 == 0)
                        {
                            c.V0 = 16;
                        }
                        else
                        {
                            c.V0 = 16;
                            c.A3 = c.V1; // Move
                            m.WriteU32(c.A1 + 0, c.V1);
                            c.A1 = c.A1 + 4;
                            c.S2 = c.S2 + 1;
                            goto NextLength;
                        }
                        // Symbol 16 repeats the previous length A3 a number of times given by 2
                        // extra bits; symbols 17 and up go to the zero-run cases below.
                        if (c.V1 != c.V0)
                        {
                            c.S6 = c.S3 & 3;
                        }
                        else
                        {
                            c.S6 = c.S3 & 3;
                            c.S1 = c.S1 - 2;
                            if ((int)c.S1 >= 0)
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
                                    c.V0 = m.ReadU32(c.S0 + 4);
                                    c.A0 = c.S0; // Move
                                    m.WriteU32(c.A0 + 12, c.S5);
                                    m.WriteU32(c.A0 + 16, c.S5);
                                    m.WriteU32(c.A0 + 20, c.S3);
                                    m.WriteU32(c.A0 + 24, c.S1);
                                    m.WriteU32(c.A0 + 36, c.S7);
                                    m.WriteU32(c.A0 + 40, c.FP);
                                    m.WriteU32(c.A0 + 72, c.S6);
                                    m.WriteU32(c.SP + 2612, c.A1);
                                    m.WriteU32(c.SP + 2620, c.A3);
                                    c.RA = 0x800850C8;
                                    Dispatcher.Call(c, m, c.V0);
                                    c.S0 = c.V0; // Move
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
                                c.V0 = m.ReadU16(c.S4 + 0);
                                c.S4 = c.S4 + 2;
                                c.V0 = c.V0 << ((int)c.S1 & 31);
                                c.S3 = c.S3 | c.V0;
                            }
                            // V1 = S6 + 2 counts down to -1, so the loop makes S6 + 3 stores.
                            // Example: S6 = 1 copies A3 four times. S2 advances on every pass but
                            // the last and once after the loop, so A1 stays equal to the array
                            // base plus 4 * S2.
                            c.V1 = c.S6 + 2;
                            c.T1 = 0xFFFFFFFF;
                            if (c.V1 == c.T1)
                            {
                                c.V0 = c.S2 << 2;
                                goto NextLength;
                            }
                            c.V0 = c.S2 << 2;
                            c.A0 = c.T1; // Move
                            c.T0 = m.ReadU32(c.SP + 2604);
                            c.V0 = c.V0 + c.T0;
                            while (true)
                            {
                                m.WriteU32(c.V0 + 0, c.A3);
                                c.V0 = c.V0 + 4;
                                c.A1 = c.A1 + 4;
                                c.V1 = c.V1 - 1;
                                if (c.V1 == c.A0)
                                {
                                    break;
                                }
                                c.S2 = c.S2 + 1;
                                Irq.Poll(c, m);
                            }
                            c.S2 = c.S2 + 1;
                            goto NextLength;
                        }
                        // Symbol 17 writes a short run of zeros; any other symbol of 18 or more
                        // falls through to the 7-bit zero run.
                        c.V0 = 17;
                        if (c.V1 != c.V0)
                        {
                            c.S6 = c.S3 & 127;
                        }
                        else
                        {
                            c.S6 = c.S3 & 127;
                            // The 127 mask on the line before is overwritten; only 3 extra bits
                            // are read for this symbol.
                            c.S6 = c.S3 & 7;
                            c.S1 = c.S1 - 3;
                            if ((int)c.S1 >= 0)
                            {
                                c.S3 = c.S3 >> 3;
                            }
                            else
                            {
                                c.S3 = c.S3 >> 3;
                                if (c.S4 != c.S5)
                                {
                                    c.S1 = c.S1 + 16;
                                }
                                else
                                {
                                    c.S1 = c.S1 + 16;
                                    c.V0 = m.ReadU32(c.S0 + 4);
                                    c.A0 = c.S0; // Move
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
                                    c.S0 = c.V0; // Move
                                    c.S4 = m.ReadU32(c.S0 + 12);
                                    c.S5 = m.ReadU32(c.S0 + 16);
                                    c.S3 = m.ReadU32(c.S0 + 20);
                                    c.S1 = m.ReadU32(c.S0 + 24);
                                    c.S7 = m.ReadU32(c.S0 + 36);
                                    c.FP = m.ReadU32(c.S0 + 40);
                                    c.S6 = m.ReadU32(c.S0 + 72);
                                    c.A1 = m.ReadU32(c.SP + 2612);
                                }
                                c.V0 = m.ReadU16(c.S4 + 0);
                                c.S4 = c.S4 + 2;
                                c.V0 = c.V0 << ((int)c.S1 & 31);
                                c.S3 = c.S3 | c.V0;
                            }
                            // S6 + 3 zeros, 3 to 10 entries, are written by the same
                            // count-down-to-minus-one loop.
                            c.V1 = c.S6 + 2;
                            c.T1 = 0xFFFFFFFF;
                            if (c.V1 == c.T1)
                            {
                                c.V0 = c.S2 << 2;
                                goto ResetRepeatValue;
                            }
                            c.V0 = c.S2 << 2;
                            c.A0 = c.T1; // Move
                            c.T0 = m.ReadU32(c.SP + 2604);
                            c.V0 = c.V0 + c.T0;
                            while (true)
                            {
                                m.WriteU32(c.V0 + 0, 0);
                                c.V0 = c.V0 + 4;
                                c.A1 = c.A1 + 4;
                                c.V1 = c.V1 - 1;
                                if (c.V1 == c.A0)
                                {
                                    break;
                                }
                                c.S2 = c.S2 + 1;
                                Irq.Poll(c, m);
                            }
                            c.S2 = c.S2 + 1;
                            // Zeroing A3 makes a following symbol 16 repeat a zero length.
                            c.A3 = 0; // Move
                            goto NextLength;
                        }
                        // Seven extra bits give S6 + 11 zeros, 11 to 138. Example: S6 = 0 sets V1
                        // = 10, and the loop stores 11 zeros.
                        c.S1 = c.S1 - 7;
                        if ((int)c.S1 >= 0)
                        {
                            c.S3 = c.S3 >> 7;
                        }
                        else
                        {
                            c.S3 = c.S3 >> 7;
                            if (c.S4 != c.S5)
                            {
                                c.S1 = c.S1 + 16;
                            }
                            else
                            {
                                c.S1 = c.S1 + 16;
                                c.V0 = m.ReadU32(c.S0 + 4);
                                c.A0 = c.S0; // Move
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
                                c.S0 = c.V0; // Move
                                c.S4 = m.ReadU32(c.S0 + 12);
                                c.S5 = m.ReadU32(c.S0 + 16);
                                c.S3 = m.ReadU32(c.S0 + 20);
                                c.S1 = m.ReadU32(c.S0 + 24);
                                c.S7 = m.ReadU32(c.S0 + 36);
                                c.FP = m.ReadU32(c.S0 + 40);
                                c.S6 = m.ReadU32(c.S0 + 72);
                                c.A1 = m.ReadU32(c.SP + 2612);
                            }
                            c.V0 = m.ReadU16(c.S4 + 0);
                            c.S4 = c.S4 + 2;
                            c.V0 = c.V0 << ((int)c.S1 & 31);
                            c.S3 = c.S3 | c.V0;
                        }
                        c.V1 = c.S6 + 10;
                        c.T1 = 0xFFFFFFFF;
                        if (c.V1 == c.T1)
                        {
                            c.V0 = c.S2 << 2;
                        }
                        else
                        {
                            c.V0 = c.S2 << 2;
                            c.A0 = c.T1; // Move
                            c.T0 = m.ReadU32(c.SP + 2604);
                            c.V0 = c.V0 + c.T0;
                            while (true)
                            {
                                m.WriteU32(c.V0 + 0, 0);
                                c.V0 = c.V0 + 4;
                                c.A1 = c.A1 + 4;
                                c.V1 = c.V1 - 1;
                                if (c.V1 == c.A0)
                                {
                                    break;
                                }
                                c.S2 = c.S2 + 1;
                                Irq.Poll(c, m);
                            }
                            c.S2 = c.S2 + 1;
                        }
                    // Runs of zeros also reset the remembered length to 0.
                    ResetRepeatValue:
                        c.A3 = 0; // Move
                    // The loop stops once S2 reaches the total kept at SP+2592.
                    NextLength:
                        c.T1 = m.ReadU32(c.SP + 2592);
                        c.V0 = ((int)c.S2 < (int)c.T1) ? 1u : 0;
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        Irq.Poll(c, m);
                    }
                }
                c.V0 = m.ReadU32(c.S0 + 0);
                if (c.V0 == 0)
                {
                    c.A0 = c.S0; // Move
                }
                else
                {
                    c.A0 = c.S0; // Move
                    m.WriteU32(c.A0 + 12, c.S4);
                    m.WriteU32(c.A0 + 16, c.S5);
                    m.WriteU32(c.A0 + 20, c.S3);
                    m.WriteU32(c.A0 + 24, c.S1);
                    m.WriteU32(c.A0 + 36, c.S7);
                    m.WriteU32(c.A0 + 40, c.FP);
                    m.WriteU32(c.A0 + 72, c.S6);
                    c.RA = 0x800852F8;
                    Dispatcher.Call(c, m, c.V0);
                    c.S0 = c.V0; // Move
                    c.S4 = m.ReadU32(c.S0 + 12);
                    c.S5 = m.ReadU32(c.S0 + 16);
                    c.S3 = m.ReadU32(c.S0 + 20);
                    c.S1 = m.ReadU32(c.S0 + 24);
                    c.S7 = m.ReadU32(c.S0 + 36);
                    c.FP = m.ReadU32(c.S0 + 40);
                    c.S6 = m.ReadU32(c.S0 + 72);
                }
                // Builds the literal/length table from SP+40 with the literal count from SP+2600
                // and A3 = 257. The two addresses in the 0x800A0000 page go in SP+16 and SP+20,
                // results go to state +56 and +64, and the width is 9.
                c.A0 = c.S0; // Move
                c.A1 = c.SP + 40;
                c.A2 = m.ReadU32(c.SP + 2600);
                c.V0 = m.ReadU32(c.S0 + 44);
                c.A3 = 257;
                m.WriteU32(c.S0 + 52, c.V0);
                c.V0 = 0x800A0000;
                c.V0 = c.V0 + 28608;
                m.WriteU32(c.SP + 16, c.V0);
                c.V0 = 0x800A0000;
                c.V0 = c.V0 + 28672;
                m.WriteU32(c.SP + 20, c.V0);
                c.V0 = c.S0 + 56;
                m.WriteU32(c.SP + 24, c.V0);
                c.V0 = c.S0 + 64;
                m.WriteU32(c.SP + 28, c.V0);
                c.V0 = 9;
                m.WriteU32(c.SP + 32, c.V0);
                c.RA = 0x80085364;
                Dispatcher.Call(c, m, 0x80083E00);
                c.V0 = m.ReadU32(c.S0 + 0);
                if (c.V0 == 0)
                {
                    c.A0 = c.S0; // Move
                }
                else
                {
                    c.A0 = c.S0; // Move
                    m.WriteU32(c.A0 + 12, c.S4);
                    m.WriteU32(c.A0 + 16, c.S5);
                    m.WriteU32(c.A0 + 20, c.S3);
                    m.WriteU32(c.A0 + 24, c.S1);
                    m.WriteU32(c.A0 + 36, c.S7);
                    m.WriteU32(c.A0 + 40, c.FP);
                    m.WriteU32(c.A0 + 72, c.S6);
                    c.RA = 0x80085394;
                    Dispatcher.Call(c, m, c.V0);
                    c.S0 = c.V0; // Move
                    c.S4 = m.ReadU32(c.S0 + 12);
                    c.S5 = m.ReadU32(c.S0 + 16);
                    c.S3 = m.ReadU32(c.S0 + 20);
                    c.S1 = m.ReadU32(c.S0 + 24);
                    c.S7 = m.ReadU32(c.S0 + 36);
                    c.FP = m.ReadU32(c.S0 + 40);
                    c.S6 = m.ReadU32(c.S0 + 72);
                }
                // Distance table arguments: A1 = array base + 4 * literal count, the slot right
                // after the last literal/length length. The count comes from SP+2596 and A3 is 0.
                // Two other page addresses go on the stack, results go to state +60 and +68, and
                // the width is 6. The call itself is the shared one after both branches.
                c.A0 = c.S0; // Move
                c.A3 = 0;
                c.V0 = 0x800A0000;
                c.V0 = c.V0 + 28736;
                m.WriteU32(c.SP + 16, c.V0);
                c.V0 = 0x800A0000;
                c.T0 = m.ReadU32(c.SP + 2600);
                c.T1 = m.ReadU32(c.SP + 2604);
                c.A2 = m.ReadU32(c.SP + 2596);
                c.V0 = c.V0 + 28796;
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
                // V0 = 1 is kept for the type-1 test further down; a zero type takes the
                // stored-block path.
                if (c.S2 != 0)
                {
                    c.V0 = 1;
                }
                else
                {
                    c.V0 = 1;
                    // Drops S1 & 7 bits. Because the buffer holds S1 + 16 bits and 16 is a
                    // multiple of 8, what stays is a whole number of bytes. Example: S1 = 13 (29
                    // bits) drops 5, leaving S1 = 8 and 24 bits.
                    c.V0 = c.S1 & 7;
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
                            c.S1 = c.S1 + 16;
                        }
                        else
                        {
                            c.S1 = c.S1 + 16;
                            c.V0 = m.ReadU32(c.S0 + 4);
                            c.A0 = c.S0; // Move
                            m.WriteU32(c.A0 + 12, c.S5);
                            m.WriteU32(c.A0 + 16, c.S5);
                            m.WriteU32(c.A0 + 20, c.S3);
                            m.WriteU32(c.A0 + 24, c.S1);
                            m.WriteU32(c.A0 + 36, c.S7);
                            m.WriteU32(c.A0 + 40, c.FP);
                            m.WriteU32(c.A0 + 72, c.S6);
                            c.RA = 0x8008544C;
                            Dispatcher.Call(c, m, c.V0);
                            c.S0 = c.V0; // Move
                            c.S4 = m.ReadU32(c.S0 + 12);
                            c.S5 = m.ReadU32(c.S0 + 16);
                            c.S3 = m.ReadU32(c.S0 + 20);
                            c.S1 = m.ReadU32(c.S0 + 24);
                            c.S7 = m.ReadU32(c.S0 + 36);
                            c.FP = m.ReadU32(c.S0 + 40);
                        }
                        c.V0 = m.ReadU16(c.S4 + 0);
                        c.S4 = c.S4 + 2;
                        c.V0 = c.V0 << ((int)c.S1 & 31);
                        c.S3 = c.S3 | c.V0;
                    }
                    // The first 16-bit field is the byte count for the copy, kept at SP+2592.
                    c.S6 = c.S3 & 65535;
                    c.S1 = c.S1 - 16;
                    if ((int)c.S1 >= 0)
                    {
                        c.S3 = c.S3 >> 16;
                    }
                    else
                    {
                        c.S3 = c.S3 >> 16;
                        if (c.S4 != c.S5)
                        {
                            c.S1 = c.S1 + 16;
                        }
                        else
                        {
                            c.S1 = c.S1 + 16;
                            c.V0 = m.ReadU32(c.S0 + 4);
                            c.A0 = c.S0; // Move
                            m.WriteU32(c.A0 + 12, c.S5);
                            m.WriteU32(c.A0 + 16, c.S5);
                            m.WriteU32(c.A0 + 20, c.S3);
                            m.WriteU32(c.A0 + 24, c.S1);
                            m.WriteU32(c.A0 + 36, c.S7);
                            m.WriteU32(c.A0 + 40, c.FP);
                            m.WriteU32(c.A0 + 72, c.S6);
                            c.RA = 0x800854B8;
                            Dispatcher.Call(c, m, c.V0);
                            c.S0 = c.V0; // Move
                            c.S4 = m.ReadU32(c.S0 + 12);
                            c.S5 = m.ReadU32(c.S0 + 16);
                            c.S3 = m.ReadU32(c.S0 + 20);
                            c.S1 = m.ReadU32(c.S0 + 24);
                            c.S7 = m.ReadU32(c.S0 + 36);
                            c.FP = m.ReadU32(c.S0 + 40);
                            c.S6 = m.ReadU32(c.S0 + 72);
                        }
                        c.V0 = m.ReadU16(c.S4 + 0);
                        c.S4 = c.S4 + 2;
                        c.V0 = c.V0 << ((int)c.S1 & 31);
                        c.S3 = c.S3 | c.V0;
                    }
                    m.WriteU32(c.SP + 2592, c.S6);
                    // The second 16-bit field is read into S6, which consumes it from the stream;
                    // the copy count comes only from the first.
                    c.S6 = c.S3 & 65535;
                    c.S1 = c.S1 - 16;
                    if ((int)c.S1 >= 0)
                    {
                        c.S3 = c.S3 >> 16;
                    }
                    else
                    {
                        c.S3 = c.S3 >> 16;
                        if (c.S4 != c.S5)
                        {
                            c.S1 = c.S1 + 16;
                        }
                        else
                        {
                            c.S1 = c.S1 + 16;
                            c.V0 = m.ReadU32(c.S0 + 4);
                            c.A0 = c.S0; // Move
                            m.WriteU32(c.A0 + 12, c.S5);
                            m.WriteU32(c.A0 + 16, c.S5);
                            m.WriteU32(c.A0 + 20, c.S3);
                            m.WriteU32(c.A0 + 24, c.S1);
                            m.WriteU32(c.A0 + 36, c.S7);
                            m.WriteU32(c.A0 + 40, c.FP);
                            m.WriteU32(c.A0 + 72, c.S6);
                            c.RA = 0x8008552C;
                            Dispatcher.Call(c, m, c.V0);
                            c.S0 = c.V0; // Move
                            c.S4 = m.ReadU32(c.S0 + 12);
                            c.S5 = m.ReadU32(c.S0 + 16);
                            c.S3 = m.ReadU32(c.S0 + 20);
                            c.S1 = m.ReadU32(c.S0 + 24);
                            c.S7 = m.ReadU32(c.S0 + 36);
                            c.FP = m.ReadU32(c.S0 + 40);
                            c.S6 = m.ReadU32(c.S0 + 72);
                        }
                        c.V0 = m.ReadU16(c.S4 + 0);
                        c.S4 = c.S4 + 2;
                        c.V0 = c.V0 << ((int)c.S1 & 31);
                        c.S3 = c.S3 | c.V0;
                    }
                    // The count minus one runs down to -1 in S2's value, so a count of 0 copies
                    // nothing and a count of 3 copies three bytes.
                    c.T0 = m.ReadU32(c.SP + 2592);
                    c.T1 = 0xFFFFFFFF;
                    c.T0 = c.T0 - 1;
                    if (c.T0 == c.T1)
                    {
                        m.WriteU32(c.SP + 2592, c.T0);
                        goto CheckLastBlock;
                    }
                    m.WriteU32(c.SP + 2592, c.T0);
                    c.S2 = c.T1; // Move
                    while (true)
                    {
                        // S7 is the output pointer and FP the output end. When they meet, the
                        // function stored at S0+28 is called with FP written into both output
                        // slots, and the pointers are reloaded from the block it returns.
                        if (c.S7 != c.FP)
                        {
                            c.A0 = c.S0; // Move
                        }
                        else
                        {
                            c.A0 = c.S0; // Move
                            c.V0 = m.ReadU32(c.S0 + 28);
                            m.WriteU32(c.A0 + 12, c.S4);
                            m.WriteU32(c.A0 + 16, c.S5);
                            m.WriteU32(c.A0 + 20, c.S3);
                            m.WriteU32(c.A0 + 24, c.S1);
                            m.WriteU32(c.A0 + 36, c.FP);
                            m.WriteU32(c.A0 + 40, c.FP);
                            m.WriteU32(c.A0 + 72, c.S6);
                            c.RA = 0x800855A0;
                            Dispatcher.Call(c, m, c.V0);
                            c.S0 = c.V0; // Move
                            c.S4 = m.ReadU32(c.S0 + 12);
                            c.S5 = m.ReadU32(c.S0 + 16);
                            c.S3 = m.ReadU32(c.S0 + 20);
                            c.S1 = m.ReadU32(c.S0 + 24);
                            c.S7 = m.ReadU32(c.S0 + 36);
                            c.FP = m.ReadU32(c.S0 + 40);
                        }
                        // Each copied byte is taken as 8 bits through the bit buffer rather than
                        // read directly from input.
                        c.S6 = c.S3 & 255;
                        c.S1 = c.S1 - 8;
                        if ((int)c.S1 >= 0)
                        {
                            c.S3 = c.S3 >> 8;
                        }
                        else
                        {
                            c.S3 = c.S3 >> 8;
                            if (c.S4 != c.S5)
                            {
                                c.S1 = c.S1 + 16;
                            }
                            else
                            {
                                c.S1 = c.S1 + 16;
                                c.V0 = m.ReadU32(c.S0 + 4);
                                c.A0 = c.S0; // Move
                                m.WriteU32(c.A0 + 12, c.S5);
                                m.WriteU32(c.A0 + 16, c.S5);
                                m.WriteU32(c.A0 + 20, c.S3);
                                m.WriteU32(c.A0 + 24, c.S1);
                                m.WriteU32(c.A0 + 36, c.S7);
                                m.WriteU32(c.A0 + 40, c.FP);
                                m.WriteU32(c.A0 + 72, c.S6);
                                c.RA = 0x800855FC;
                                Dispatcher.Call(c, m, c.V0);
                                c.S0 = c.V0; // Move
                                c.S4 = m.ReadU32(c.S0 + 12);
                                c.S5 = m.ReadU32(c.S0 + 16);
                                c.S3 = m.ReadU32(c.S0 + 20);
                                c.S1 = m.ReadU32(c.S0 + 24);
                                c.S7 = m.ReadU32(c.S0 + 36);
                                c.FP = m.ReadU32(c.S0 + 40);
                                c.S6 = m.ReadU32(c.S0 + 72);
                            }
                            c.V0 = m.ReadU16(c.S4 + 0);
                            c.S4 = c.S4 + 2;
                            c.V0 = c.V0 << ((int)c.S1 & 31);
                            c.S3 = c.S3 | c.V0;
                        }
                        m.WriteU8(c.S7 + 0, (byte)c.S6);
                        c.T0 = m.ReadU32(c.SP + 2592);
                        c.S7 = c.S7 + 1;
                        c.T0 = c.T0 - 1;
                        if (c.T0 == c.S2)
                        {
                            break;
                        }
                        m.WriteU32(c.SP + 2592, c.T0);
                        Irq.Poll(c, m);
                    }
                    m.WriteU32(c.SP + 2592, c.T0);
                    goto CheckLastBlock;
                }
                // Only type 1 goes on to the fixed tables. Any type other than 0, 1 or 2 jumps
                // straight to CheckLastBlock with A0 = 8.
                if (c.S2 != c.V0)
                {
                    c.A0 = 8;
                    goto CheckLastBlock;
                }
                c.A0 = 8;
                // Fixed lengths use a 4-byte array at SP+1304. This loop writes 8 into entries 143
                // down to 0; SP+1876 is SP+1304 + 143 * 4.
                c.S2 = 143;
                c.V0 = m.ReadU32(c.S0 + 44);
                c.V1 = c.SP + 1876;
                m.WriteU32(c.S0 + 52, c.V0);
                while (true)
                {
                    m.WriteU32(c.V1 + 0, c.A0);
                    c.S2 = c.S2 - 1;
                    if ((int)c.S2 < 0)
                    {
                        break;
                    }
                    c.V1 = c.V1 - 4;
                    Irq.Poll(c, m);
                }
                c.V1 = c.V1 - 4;
                // Entries 144 to 255 get 9, starting at SP+1880 = SP+1304 + 144 * 4.
                c.S2 = 144;
                c.A0 = 9;
                c.V1 = c.SP + 1880;
                while (true)
                {
                    m.WriteU32(c.V1 + 0, c.A0);
                    c.S2 = c.S2 + 1;
                    c.V0 = ((int)c.S2 < 256) ? 1u : 0;
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    c.V1 = c.V1 + 4;
                    Irq.Poll(c, m);
                }
                c.V1 = c.V1 + 4;
                // S2 arrives here as 256; entries 256 to 279 get 7.
                c.V0 = ((int)c.S2 < 280) ? 1u : 0;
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
                        m.WriteU32(c.V1 + 0, c.A0);
                        c.S2 = c.S2 + 1;
                        c.V0 = ((int)c.S2 < 280) ? 1u : 0;
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        c.V1 = c.V1 + 4;
                        Irq.Poll(c, m);
                    }
                    c.V1 = c.V1 + 4;
                }
                // Entries 280 to 287 get 8.
                c.V0 = ((int)c.S2 < 288) ? 1u : 0;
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
                        m.WriteU32(c.V1 + 0, c.A0);
                        c.S2 = c.S2 + 1;
                        c.V0 = ((int)c.S2 < 288) ? 1u : 0;
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        c.V1 = c.V1 + 4;
                        Irq.Poll(c, m);
                    }
                    c.V1 = c.V1 + 4;
                }
                // Thirty distance lengths of 5 are written from SP+2572 down to SP+2456, because
                // 2572 - 29 * 4 = 2456.
                c.V1 = 5;
                c.S2 = 29;
                c.V0 = c.SP + 2572;
                while (true)
                {
                    m.WriteU32(c.V0 + 0, c.V1);
                    c.S2 = c.S2 - 1;
                    if ((int)c.S2 < 0)
                    {
                        break;
                    }
                    c.V0 = c.V0 - 4;
                    Irq.Poll(c, m);
                }
                c.V0 = c.V0 - 4;
                // The fixed literal/length table is built from 288 lengths with A3 = 257 and width
                // 7. Results go to state +56 and +64, as in the dynamic case.
                c.A0 = c.S0; // Move
                c.A1 = c.SP + 1304;
                c.A2 = 288;
                c.A3 = 257;
                c.V0 = 0x800A0000;
                c.V0 = c.V0 + 28608;
                m.WriteU32(c.SP + 16, c.V0);
                c.V0 = 0x800A0000;
                c.V0 = c.V0 + 28672;
                m.WriteU32(c.SP + 20, c.V0);
                c.V0 = c.S0 + 56;
                m.WriteU32(c.SP + 24, c.V0);
                c.V0 = c.S0 + 64;
                m.WriteU32(c.SP + 28, c.V0);
                c.V0 = 7;
                m.WriteU32(c.SP + 32, c.V0);
                c.RA = 0x8008574C;
                Dispatcher.Call(c, m, 0x80083E00);
                // The fixed distance table uses the 30 lengths at SP+2456, A3 = 0 and width 5.
                // Results go to state +60 and +68, and the call is the shared one below.
                c.A0 = c.S0; // Move
                c.A1 = c.SP + 2456;
                c.A2 = 30;
                c.A3 = 0;
                c.V0 = 0x800A0000;
                c.V0 = c.V0 + 28736;
                m.WriteU32(c.SP + 16, c.V0);
                c.V0 = 0x800A0000;
                c.V0 = c.V0 + 28796;
                m.WriteU32(c.SP + 20, c.V0);
                c.V0 = c.S0 + 60;
                m.WriteU32(c.SP + 24, c.V0);
                c.V0 = c.S0 + 68;
                m.WriteU32(c.SP + 28, c.V0);
                c.V0 = 5;
                m.WriteU32(c.SP + 32, c.V0);
            }
            // Both table paths end with this build, then the hook check on S0+0.
            c.RA = 0x80085794;
            Dispatcher.Call(c, m, 0x80083E00);
            c.V0 = m.ReadU32(c.S0 + 0);
            if (c.V0 == 0)
            {
                c.A0 = c.S0; // Move
            }
            else
            {
                c.A0 = c.S0; // Move
                m.WriteU32(c.A0 + 12, c.S4);
                m.WriteU32(c.A0 + 16, c.S5);
                m.WriteU32(c.A0 + 20, c.S3);
                m.WriteU32(c.A0 + 24, c.S1);
                m.WriteU32(c.A0 + 36, c.S7);
                m.WriteU32(c.A0 + 40, c.FP);
                m.WriteU32(c.A0 + 72, c.S6);
                c.RA = 0x800857C4;
                Dispatcher.Call(c, m, c.V0);
                c.S0 = c.V0; // Move
                c.S4 = m.ReadU32(c.S0 + 12);
                c.S5 = m.ReadU32(c.S0 + 16);
                c.S3 = m.ReadU32(c.S0 + 20);
                c.S1 = m.ReadU32(c.S0 + 24);
                c.S7 = m.ReadU32(c.S0 + 36);
                c.FP = m.ReadU32(c.S0 + 40);
            }
            // The bit buffer, input bounds and output pointers are written into the state block
            // for the routine at 0x80084364 and read back after it returns. S6 is neither stored
            // nor reloaded around this call.
            c.A0 = c.S0; // Move
            m.WriteU32(c.S0 + 36, c.S7);
            m.WriteU32(c.S0 + 40, c.FP);
            m.WriteU32(c.S0 + 12, c.S4);
            m.WriteU32(c.S0 + 16, c.S5);
            m.WriteU32(c.S0 + 20, c.S3);
            m.WriteU32(c.S0 + 24, c.S1);
            c.RA = 0x80085800;
            Dispatcher.Call(c, m, 0x80084364);
            c.S7 = m.ReadU32(c.S0 + 36);
            c.FP = m.ReadU32(c.S0 + 40);
            c.S4 = m.ReadU32(c.S0 + 12);
            c.S5 = m.ReadU32(c.S0 + 16);
            c.S3 = m.ReadU32(c.S0 + 20);
            c.S1 = m.ReadU32(c.S0 + 24);
        // Reached by every block type. The frame slot at SP+2584 decides what follows.
        CheckLastBlock:
            c.T1 = m.ReadU32(c.SP + 2584);
            // On zero, S6 takes the lowest buffer bit without consuming it, and control continues
            // at 0x80084B5C.
            if (c.T1 == 0)
            {
                c.S6 = c.S3 & 1;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x80084B5C);
                return;
            }
            // Otherwise the saved registers are restored from SP+2624 to SP+2660 and the 2664-byte
            // frame is released.
            c.S6 = c.S3 & 1;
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
            c.SP = c.SP + 2664;
        }
    }
}
