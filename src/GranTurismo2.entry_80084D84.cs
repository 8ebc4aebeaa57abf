/*
 * Reads variable-width bit fields from a 16-bit input stream into a 32-bit array, then passes
 * slices of that array to the routine at 0x80083E00 three times. A 4-bit field gives how many
 * 3-bit values follow (4 to 19). Those values are placed through the byte order table at
 * 0x800A70B8, padded with zeros to 19 entries and used in a first build with width 7. Symbols then
 * looked up through the first build's table either store a value below 16 directly or expand into
 * a run: 16 repeats the last value, 17 and above fill zeros. The two slices this produces feed
 * builds with widths 9 and 6. Reader state lives in registers and is spilled to the record at c.S0
 * around every call, and that record can be replaced by a callback's return value.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Runs inside a 2664-byte stack frame it does not set up. On entry it uses c.S0 (the
        /// record), c.S3 (bit buffer), c.S1 (bit count), c.S4/c.S5 (input cursor and end), c.S6 (a
        /// count) and the stack slots SP+2584, SP+2600 and SP+2604. It changes c.SP only on the
        /// path that restores registers and returns directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80084D84(CpuContext c, IMemory m)
        {
            // The incoming count in c.S6 is stored plus one at SP+2596. That slot is later added
            // to SP+2600 to give the main loop's length, and it is passed as the entry count of
            // the last build.
            c.S6 = c.S6 + 1;
            m.WriteU32(c.SP + 2596, c.S6);
            // Fields are taken from the low end of the buffer and the buffer is then shifted
            // right, so the next field always starts at bit 0. Here 4 bits are taken and charged
            // against c.S1.
            c.S6 = c.S3 & 0xF;
            c.S1 = c.S1 - 4;
            // A negative c.S1 triggers a refill. The shift below fits c.S1 being the number of
            // buffered bits minus 16. For example, 2 drops to -2 after this 4-bit read, +16 gives
            // 14, and the new halfword lands at bits 14 to 29, right above the 14 bits still held.
            if ((int)c.S1 >= 0)
            {
                c.S3 = c.S3 >> 4;
            }
            else
            {
                c.S3 = c.S3 >> 4;
                // When the cursor equals the end pointer, the input is used up. The function whose
                // address is at offset 4 of the record is then called with the record in c.A0.
                // Live reader state is written to the record first and read back afterwards,
                // because the callback may change any of it.
                if (c.S4 == c.S5)
                {
                    // The count is raised by 16 before the spill, so the saved count already
                    // covers the halfword read after the call.
                    c.S1 = c.S1 + 0x10;
                    c.V0 = m.ReadU32(c.S0 + 4);
                    c.A0 = c.S0;
                    // Offsets 12 and 16 both receive the end pointer. After the call, the cursor
                    // and end are reloaded from these same offsets, so whatever the callback
                    // stores there becomes the new input range.
                    m.WriteU32(c.A0 + 12, c.S5);
                    m.WriteU32(c.A0 + 16, c.S5);
                    m.WriteU32(c.A0 + 20, c.S3);
                    m.WriteU32(c.A0 + 24, c.S1);
                    m.WriteU32(c.A0 + 36, c.S7);
                    m.WriteU32(c.A0 + 40, c.FP);
                    m.WriteU32(c.A0 + 72, c.S6);
                    c.RA = 0x80084DCC;
                    Dispatcher.Call(c, m, c.V0);
                    // The callback's return value becomes c.S0, so the reload below and every
                    // later record access use the returned record.
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 12);
                    c.S5 = m.ReadU32(c.S0 + 16);
                    c.S3 = m.ReadU32(c.S0 + 20);
                    c.S1 = m.ReadU32(c.S0 + 24);
                    c.S7 = m.ReadU32(c.S0 + 36);
                    c.FP = m.ReadU32(c.S0 + 40);
                    c.S6 = m.ReadU32(c.S0 + 72);
                }
                else
                {
                    c.S1 = c.S1 + 0x10;
                }
                // Append the next 16-bit unit above the buffered bits and advance the cursor by 2.
                c.V0 = m.ReadU16(c.S4);
                c.S4 = c.S4 + 2;
                c.V0 = c.V0 << ((int)c.S1 & 31);
                c.S3 = c.S3 | c.V0;
            }
            // c.S2 counts the 3-bit values read. The word at record offset 44 is copied to offset
            // 52 before reading starts, and again before the second build.
            c.S2 = 0;
            c.V0 = m.ReadU32(c.S0 + 44);
            // The loop limit is the 4-bit field plus 4, so it lies between 4 and 19.
            c.A1 = c.S6 + 4;
            if ((int)c.A1 <= 0)
            {
                m.WriteU32(c.S0 + 52, c.V0);
            }
            else
            {
                m.WriteU32(c.S0 + 52, c.V0);
                do
                {
                    // Each pass takes a 3-bit value. It is stored as a 32-bit word in the array
                    // whose address is kept at SP+2604, at the slot named by byte c.S2 of the
                    // table at 0x800A70B8. Slots are therefore filled in that table's order, not
                    // 0, 1, 2 and so on.
                    c.S6 = c.S3 & 7;
                    c.S1 = c.S1 - 3;
                    c.T1 = 0x800A0000;
                    c.T1 = c.T1 + 28856;
                    c.V0 = c.S2 + c.T1;
                    c.S3 = c.S3 >> 3;
                    c.V0 = m.ReadU8(c.V0);
                    c.T0 = m.ReadU32(c.SP + 2604);
                    c.V0 = c.V0 << 2;
                    // The destination address in c.V1 is computed before any refill, so it is
                    // spilled to SP+2608 across the callback, with the limit in c.A1 at SP+2612.
                    if ((int)c.S1 >= 0)
                    {
                        c.V1 = c.T0 + c.V0;
                    }
                    else
                    {
                        c.V1 = c.T0 + c.V0;
                        if (c.S4 == c.S5)
                        {
                            c.S1 = c.S1 + 0x10;
                            c.V0 = m.ReadU32(c.S0 + 4);
                            c.A0 = c.S0;
                            m.WriteU32(c.A0 + 12, c.S5);
                            m.WriteU32(c.A0 + 16, c.S5);
                            m.WriteU32(c.A0 + 20, c.S3);
                            m.WriteU32(c.A0 + 24, c.S1);
                            m.WriteU32(c.A0 + 36, c.S7);
                            m.WriteU32(c.A0 + 40, c.FP);
                            m.WriteU32(c.A0 + 72, c.S6);
                            m.WriteU32(c.SP + 2608, c.V1);
                            m.WriteU32(c.SP + 2612, c.A1);
                            c.RA = 0x80084E74;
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
                        else
                        {
                            c.S1 = c.S1 + 0x10;
                        }
                        c.V0 = m.ReadU16(c.S4);
                        c.S4 = c.S4 + 2;
                        c.V0 = c.V0 << ((int)c.S1 & 31);
                        c.S3 = c.S3 | c.V0;
                    }
                    // The limit test comes before the store. The pass that reaches the limit
                    // leaves the loop and does its store after it, so each pass stores exactly one
                    // value. For example, with a limit of 4 the slots table[0] to table[3] are
                    // written and c.S2 ends at 4.
                    c.S2 = c.S2 + 1;
                    c.V0 = ((int)c.S2 < (int)c.A1) ? 1u : 0u;
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    m.WriteU32(c.V1, c.S6);
                    // Irq.Poll on each loop back-edge lets pending interrupts run during long
                    // loops.
                    Irq.Poll(c, m);
                }
                while (true);
                m.WriteU32(c.V1, c.S6);
            }
            // Slots not yet written, up to 19 (0x13), are cleared through the same order table, so
            // all 19 entries are set before the build. With c.S2 = 4, slots table[4] to table[18]
            // become 0. With 19 values read, this loop does not run.
            c.V0 = ((int)c.S2 < 0x13) ? 1u : 0u;
            while (c.V0 != 0)
            {
                c.T1 = 0x800A0000;
                Irq.Poll(c, m);
                c.T1 = c.T1 + 28856;
                c.V0 = c.S2 + c.T1;
                c.S2 = c.S2 + 1;
                c.V0 = m.ReadU8(c.V0);
                c.T0 = m.ReadU32(c.SP + 2604);
                c.V0 = c.V0 << 2;
                c.V0 = c.T0 + c.V0;
                // The cleared slot is at array base + table[c.S2] * 4, the same addressing the
                // read loop used.
                m.WriteU32(c.V0, 0);
                c.V0 = ((int)c.S2 < 0x13) ? 1u : 0u;
            }
            // First call to 0x80083E00 uses c.A0 = record, c.A1 = SP+40, and c.A2 and c.A3 both
            // 19. It also takes five stack words at SP+16 to SP+32: two zeros, the addresses of
            // record offsets 56 and 64, and 7. Offsets 56 and 64 are read back below as a table
            // base and an index width.
            c.T1 = 0x800A0000;
            c.A0 = c.S0;
            c.A1 = c.SP + 40;
            c.A2 = 0x13;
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
            // A nonzero word at record offset 0 is called as a function address, with the same
            // spill and reload of reader state as the refill, and its return value replaces c.S0.
            // When that word is zero, nothing is called.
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
                c.RA = 0x80084F54;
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
            // c.A3 holds the last value stored directly (below 16). It starts at 0 and is the
            // value that symbol 16 repeats.
            c.A3 = 0;
            c.T1 = m.ReadU32(c.SP + 2600);
            c.T0 = m.ReadU32(c.SP + 2596);
            c.V0 = 1;
            // The main loop's total is SP+2600 plus SP+2596, kept at SP+2592.
            c.T1 = c.T1 + c.T0;
            m.WriteU32(c.SP + 2592, c.T1);
            c.V1 = m.ReadU32(c.S0 + 64);
            c.T0 = m.ReadU32(c.SP + 2592);
            // The mask is (1 << width) - 1, with the width taken from record offset 64. For
            // example, width 7 gives 0x7F, so the low 7 buffered bits pick one of 128 entries.
            c.V0 = c.V0 << ((int)c.V1 & 31);
            c.V0 = c.V0 - 1;
            m.WriteU32(c.SP + 2588, c.V0);
            // The table base from offset 56 is kept at SP+2580. c.A1 starts at the array base from
            // SP+2604 and is the write pointer for values stored directly.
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
                do
                {
                    // Entries are 8 bytes wide. The byte at +6 is how many bits the matched code
                    // uses, and the 16-bit value at +4 is the symbol. The lookup only peeks at the
                    // masked bits; just that entry's length is consumed.
                    c.T1 = m.ReadU32(c.SP + 2588);
                    c.T0 = m.ReadU32(c.SP + 2580);
                    c.V0 = c.S3 & c.T1;
                    c.V0 = c.V0 << 3;
                    c.A2 = c.T0 + c.V0;
                    c.V1 = m.ReadU8(c.A2 + 6);
                    // Only the entry's own bit length is charged, so the bits beyond it stay at
                    // the bottom of the buffer for the next field.
                    c.S1 = c.S1 - c.V1;
                    if ((int)c.S1 >= 0)
                    {
                        c.S3 = c.S3 >> ((int)c.V1 & 31);
                    }
                    else
                    {
                        c.S3 = c.S3 >> ((int)c.V1 & 31);
                        if (c.S4 == c.S5)
                        {
                            c.S1 = c.S1 + 0x10;
                            c.V0 = m.ReadU32(c.S0 + 4);
                            c.A0 = c.S0;
                            m.WriteU32(c.A0 + 12, c.S5);
                            m.WriteU32(c.A0 + 16, c.S5);
                            m.WriteU32(c.A0 + 20, c.S3);
                            m.WriteU32(c.A0 + 24, c.S1);
                            m.WriteU32(c.A0 + 36, c.S7);
                            m.WriteU32(c.A0 + 40, c.FP);
                            m.WriteU32(c.A0 + 72, c.S6);
                            // The write pointer, the entry address (still needed to read the
                            // symbol at +4) and the repeat value are spilled to SP+2612 to SP+2620
                            // across the callback.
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
                        else
                        {
                            c.S1 = c.S1 + 0x10;
                        }
                        c.V0 = m.ReadU16(c.S4);
                        c.S4 = c.S4 + 2;
                        c.V0 = c.V0 << ((int)c.S1 & 31);
                        c.S3 = c.S3 | c.V0;
                    }
                    // A symbol below 16 is stored at c.A1, becomes the new repeat value in c.A3,
                    // and adds one to the stored count in c.S2.
                    c.V1 = m.ReadU16(c.A2 + 4);
                    c.V0 = ((int)c.V1 < 16) ? 1u : 0u;
                    if (c.V0 != 0)
                    {
                        c.V0 = 0x10;
                        c.A3 = c.V1;
                        m.WriteU32(c.A1, c.V1);
                        c.A1 = c.A1 + 4;
                        c.S2 = c.S2 + 1;
                    }
                    else
                    {
                        c.V0 = 0x10;
                        // Symbol 16 reads a 2-bit field n, then writes n+3 copies of c.A3 from
                        // slot c.S2 onward. The inner loop counts c.V1 down from n+2 and stops
                        // after the write that brings it to -1, giving n+3 writes. For example, n
                        // = 2 writes 5 copies and moves c.S2 and c.A1 on by 5 entries.
                        if (c.V1 == c.V0)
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
                                if (c.S4 == c.S5)
                                {
                                    c.S1 = c.S1 + c.V0;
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
                                    c.RA = 0x800850C8;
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
                                else
                                {
                                    c.S1 = c.S1 + c.V0;
                                }
                                c.V0 = m.ReadU16(c.S4);
                                c.S4 = c.S4 + 2;
                                c.V0 = c.V0 << ((int)c.S1 & 31);
                                c.S3 = c.S3 | c.V0;
                            }
                            c.V1 = c.S6 + 2;
                            c.T1 = 0xFFFFFFFF;
                            if (c.V1 == c.T1)
                            {
                                c.V0 = c.S2 << 2;
                            }
                            else
                            {
                                // Run writes go to array base + c.S2 * 4, while c.A1 is advanced
                                // in step so that the next direct store continues after the run.
                                c.V0 = c.S2 << 2;
                                c.A0 = c.T1;
                                c.T0 = m.ReadU32(c.SP + 2604);
                                c.V0 = c.V0 + c.T0;
                                do
                                {
                                    m.WriteU32(c.V0, c.A3);
                                    c.V0 = c.V0 + 4;
                                    c.A1 = c.A1 + 4;
                                    c.V1 = c.V1 - 1;
                                    if (c.V1 == c.A0)
                                    {
                                        break;
                                    }
                                    // c.S2 is bumped on every pass except the last, and once more
                                    // after the loop, so it grows by exactly the number of words
                                    // written.
                                    c.S2 = c.S2 + 1;
                                    Irq.Poll(c, m);
                                }
                                while (true);
                                c.S2 = c.S2 + 1;
                            }
                        }
                        else
                        {
                            c.S6 = c.S3 & 3;
                            c.V0 = 0x11;
                            // Symbol 17 reads a 3-bit field n, writes n+3 zero words (3 to 10) and
                            // resets the repeat value c.A3 to 0.
                            if (c.V1 == c.V0)
                            {
                                c.S6 = c.S3 & 0x7F;
                                c.S6 = c.S3 & 7;
                                c.S1 = c.S1 - 3;
                                if ((int)c.S1 >= 0)
                                {
                                    c.S3 = c.S3 >> 3;
                                }
                                else
                                {
                                    c.S3 = c.S3 >> 3;
                                    if (c.S4 == c.S5)
                                    {
                                        c.S1 = c.S1 + 0x10;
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
                                    else
                                    {
                                        c.S1 = c.S1 + 0x10;
                                    }
                                    c.V0 = m.ReadU16(c.S4);
                                    c.S4 = c.S4 + 2;
                                    c.V0 = c.V0 << ((int)c.S1 & 31);
                                    c.S3 = c.S3 | c.V0;
                                }
                                c.V1 = c.S6 + 2;
                                c.T1 = 0xFFFFFFFF;
                                if (c.V1 == c.T1)
                                {
                                    c.V0 = c.S2 << 2;
                                }
                                else
                                {
                                    c.V0 = c.S2 << 2;
                                    c.A0 = c.T1;
                                    c.T0 = m.ReadU32(c.SP + 2604);
                                    c.V0 = c.V0 + c.T0;
                                    do
                                    {
                                        m.WriteU32(c.V0, 0);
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
                                    while (true);
                                    c.S2 = c.S2 + 1;
                                }
                                c.A3 = 0;
                            }
                            else
                            {
                                // Any symbol above 17 reads a 7-bit field n. It writes n+11 zero
                                // words (11 to 138): c.V1 starts at n+10 and the countdown to -1
                                // adds one more write. The repeat value is then reset to 0.
                                c.S6 = c.S3 & 0x7F;
                                c.S1 = c.S1 - 7;
                                if ((int)c.S1 >= 0)
                                {
                                    c.S3 = c.S3 >> 7;
                                }
                                else
                                {
                                    c.S3 = c.S3 >> 7;
                                    if (c.S4 == c.S5)
                                    {
                                        c.S1 = c.S1 + 0x10;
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
                                    else
                                    {
                                        c.S1 = c.S1 + 0x10;
                                    }
                                    c.V0 = m.ReadU16(c.S4);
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
                                    c.A0 = c.T1;
                                    c.T0 = m.ReadU32(c.SP + 2604);
                                    c.V0 = c.V0 + c.T0;
                                    do
                                    {
                                        m.WriteU32(c.V0, 0);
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
                                    while (true);
                                    c.S2 = c.S2 + 1;
                                }
                                c.A3 = 0;
                            }
                        }
                    }
                    // The main loop goes on while the signed count of stored entries is below the
                    // total at SP+2592. A run can carry the count past the total, because the test
                    // comes only after the whole run.
                    c.T1 = m.ReadU32(c.SP + 2592);
                    c.V0 = ((int)c.S2 < (int)c.T1) ? 1u : 0u;
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    Irq.Poll(c, m);
                }
                while (true);
            }
            // Same optional hook through record offset 0 as after the first build.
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
                c.RA = 0x800852F8;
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
            // Second call to 0x80083E00 uses c.A1 = SP+40, c.A2 = the count from SP+2600 and c.A3
            // = 257 (0x101). Its stack words are the addresses 0x800A6FC0 and 0x800A7000,
            // record+56, record+64 and 9. Offset 52 is reset from offset 44 again first.
            c.A0 = c.S0;
            c.A1 = c.SP + 40;
            c.A2 = m.ReadU32(c.SP + 2600);
            c.V0 = m.ReadU32(c.S0 + 44);
            c.A3 = 0x101;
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
            // Third call starts at the array entry just after the first SP+2600 words, with c.A2 =
            // the count from SP+2596 and c.A3 = 0. Its stack words are 0x800A7040, 0x800A707C,
            // record+60, record+68 and 6. For example, a first count of 260 starts this slice at
            // array base + 1040.
            c.A0 = c.S0;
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
            c.RA = 0x80085794;
            Dispatcher.Call(c, m, 0x80083E00);
            c.V0 = m.ReadU32(c.S0);
            if (c.V0 == 0)
            {
                c.A0 = c.S0;
            }
            else
            {
                // Unlike the other reloads, this one does not restore c.S6 from offset 72. c.S6 is
                // reassigned below, from the buffer or from the frame, before any use.
                c.A0 = c.S0;
                m.WriteU32(c.A0 + 12, c.S4);
                m.WriteU32(c.A0 + 16, c.S5);
                m.WriteU32(c.A0 + 20, c.S3);
                m.WriteU32(c.A0 + 24, c.S1);
                m.WriteU32(c.A0 + 36, c.S7);
                m.WriteU32(c.A0 + 40, c.FP);
                m.WriteU32(c.A0 + 72, c.S6);
                c.RA = 0x800857C4;
                Dispatcher.Call(c, m, c.V0);
                c.S0 = c.V0;
                c.S4 = m.ReadU32(c.S0 + 12);
                c.S5 = m.ReadU32(c.S0 + 16);
                c.S3 = m.ReadU32(c.S0 + 20);
                c.S1 = m.ReadU32(c.S0 + 24);
                c.S7 = m.ReadU32(c.S0 + 36);
                c.FP = m.ReadU32(c.S0 + 40);
            }
            // Reader state apart from c.S6 is written to the record and 0x80084364 is called with
            // it. Afterwards the state is reloaded from the same record, because c.S0 is not
            // replaced by a return value here.
            c.A0 = c.S0;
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
            // The word at SP+2584 chooses the exit. When it is zero, the low buffer bit goes to
            // c.S6 and control continues at 0x80084B5C with this frame still live. Otherwise RA,
            // FP and S7 to S0 are restored from SP+2624 to SP+2660 and the 2664-byte frame is
            // released.
            c.T1 = m.ReadU32(c.SP + 2584);
            if (c.T1 == 0)
            {
                c.S6 = c.S3 & 1;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x80084B5C);
                return;
            }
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
