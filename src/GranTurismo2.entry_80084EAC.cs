/*
 * Finishes reading a short list of code lengths, uses a lookup table built from that list to
 * decode a longer run of lengths from a bit stream, and passes both parts of that run to the table
 * builder at 0x80083E00 before calling 0x80084364. The record at S0 holds the live decoding state:
 * input pointer S4, input end S5, bit buffer S3, bit count S1, plus S7, FP and S6. These registers
 * are copied into the record before each call made through a pointer stored in it, and before the
 * call to 0x80084364. They are reread afterwards, because that call may return a different record
 * in V0. Bits are taken from the low end of S3. S1 is kept as the number of buffered bits minus
 * 16, so when it goes negative a halfword from S4 is merged in above the remaining bits. The
 * method ends in one of three ways: it tail-jumps back to 0x80084E10, tail-jumps to 0x80084B5C, or
 * restores its caller's registers and pops its 0xA68-byte frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
    /// <summary>
    /// On entry S6 holds the value just read, V1 the address it goes to, S2 its position in the
    /// short list, and A1 how many values that list has.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80084EAC(CpuContext c, IMemory m)
    {
        c.S2 = c.S2 + 1;
        // The comparison is signed and uses the incremented position. For example, with A1=4 and
        // S2 arriving as 2, S2 becomes 3, 3 < 4, and another value is read.
        c.V0 = (uint)(((int)(c.S2)) < ((int)(c.A1)) ? 1 : 0);
        if (c.V0 != 0)
        {
            // The value is stored first. Control then resumes at 0x80084E10 to read the next one,
            // and the rest of this method does not run.
            m.WriteU32(c.V1, c.S6);
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80084E10);
            return;
        }
        m.WriteU32(c.V1, c.S6);
        // Positions from S2 up to 18 that were not read are cleared. If S2 is already 19 or more,
        // nothing is cleared.
        c.V0 = (uint)(((int)(c.S2)) < 19 ? 1 : 0);
        while (c.V0 != 0)
        {
            c.T1 = 0x800A0000;
            Irq.Poll(c, m);
            c.T1 = c.T1 + 0x70B8;
            c.V0 = c.S2 + c.T1;
            c.S2 = c.S2 + 1;
            // The position is mapped through the byte table at 0x800A70B8 to a word index into the
            // array whose address is stored at SP+0xA2C.
            c.V0 = (uint)m.ReadU8(c.V0);
            c.T0 = m.ReadU32(c.SP + 0xA2C);
            c.V0 = c.V0 << 2;
            c.V0 = c.T0 + c.V0;
            // The slot at array base plus index*4 is set to 0, so a missing position counts as an
            // unused length.
            m.WriteU32(c.V0, 0);
            c.V0 = (uint)(((int)(c.S2)) < 19 ? 1 : 0);
        }
        // This builds the lookup table for the short list from the 19 words at SP+0x28, with A2
        // and A3 both 19.
        c.T1 = 0x800A0000;
        c.A0 = c.S0;
        c.A1 = c.SP + 0x28;
        c.A2 = 0x13;
        c.A3 = c.A2;
        c.V0 = c.S0 + 0x38;
        // Stack arguments: two zero words, then S0+0x38 and S0+0x40, then 7. The loop below reads
        // S0+0x38 back as the table base and S0+0x40 as its index width.
        m.WriteU32(c.SP + 0x18, c.V0);
        c.V0 = c.S0 + 0x40;
        m.WriteU32(c.SP + 0x1C, c.V0);
        c.V0 = 0x7;
        m.WriteU32(c.SP + 0x10, 0);
        m.WriteU32(c.SP + 0x14, 0);
        m.WriteU32(c.SP + 0x20, c.V0);
        c.RA = 0x80084F24;
        Dispatcher.Call(c, m, 0x80083E00);
        // A nonzero word at record offset 0 is a routine address. It is called with the live state
        // spilled into the record fields, and the same save, call and reload pattern follows each
        // later build.
        c.V0 = m.ReadU32(c.S0);
        if (c.V0 == 0)
        {
            c.A0 = c.S0;
        }
        else
        {
            c.A0 = c.S0;
            m.WriteU32(c.A0 + 0xC, c.S4);
            m.WriteU32(c.A0 + 0x10, c.S5);
            m.WriteU32(c.A0 + 0x14, c.S3);
            m.WriteU32(c.A0 + 0x18, c.S1);
            m.WriteU32(c.A0 + 0x24, c.S7);
            m.WriteU32(c.A0 + 0x28, c.FP);
            m.WriteU32(c.A0 + 0x48, c.S6);
            c.RA = 0x80084F54;
            Dispatcher.Call(c, m, c.V0);
            // The routine returns a record pointer, which replaces S0, and every state register is
            // reloaded from that record.
            c.S0 = c.V0;
            c.S4 = m.ReadU32(c.S0 + 0xC);
            c.S5 = m.ReadU32(c.S0 + 0x10);
            c.S3 = m.ReadU32(c.S0 + 0x14);
            c.S1 = m.ReadU32(c.S0 + 0x18);
            c.S7 = m.ReadU32(c.S0 + 0x24);
            c.FP = m.ReadU32(c.S0 + 0x28);
            c.S6 = m.ReadU32(c.S0 + 0x48);
        }
        // A3 holds the last literal length, so it is the value a repeat symbol copies. It starts
        // at 0.
        c.A3 = 0;
        c.T1 = m.ReadU32(c.SP + 0xA28);
        c.T0 = m.ReadU32(c.SP + 0xA24);
        c.V0 = 0x1;
        // The number of lengths to decode is [SP+0xA28] + [SP+0xA24]. It is kept at SP+0xA20 and
        // serves as the loop bound.
        c.T1 = c.T1 + c.T0;
        m.WriteU32(c.SP + 0xA20, c.T1);
        c.V1 = m.ReadU32(c.S0 + 0x40);
        c.T0 = m.ReadU32(c.SP + 0xA20);
        // This derives the index mask from the width. A width of 7 gives (1 << 7) - 1 = 0x7F, and
        // only the low 5 bits of the width count in the shift.
        c.V0 = c.V0 << ((int)(c.V1) & 31);
        c.V0 = c.V0 - 1;
        m.WriteU32(c.SP + 0xA1C, c.V0);
        c.T1 = m.ReadU32(c.S0 + 0x38);
        // S2 counts entries written and starts at 0. A total of zero or less skips the loop
        // entirely.
        c.S2 = c.A3;
        if (((int)(c.T0)) <= 0)
        {
            m.WriteU32(c.SP + 0xA14, c.T1);
        }
        else
        {
            m.WriteU32(c.SP + 0xA14, c.T1);
            // A1 is the write cursor into the length array. It starts at the address stored at
            // SP+0xA2C.
            c.A1 = m.ReadU32(c.SP + 0xA2C);
            while (true)
            {
                c.T1 = m.ReadU32(c.SP + 0xA1C);
                c.T0 = m.ReadU32(c.SP + 0xA14);
                // Table entries are 8 bytes each. For example, low buffer bits 0x25 under mask
                // 0x7F select the entry at offset 0x25*8 = 0x128.
                c.V0 = c.S3 & c.T1;
                c.V0 = c.V0 << 3;
                c.A2 = c.T0 + c.V0;
                // The byte at +6 is how many bits this code occupies. Those bits are removed from
                // the buffer before the symbol is acted on.
                c.V1 = (uint)m.ReadU8(c.A2 + 0x6);
                c.S1 = c.S1 - c.V1;
                c.S3 = c.S3 >> ((int)(c.V1) & 31);
                // This is the refill. For example, S1=5 means 21 bits are buffered. Consuming 7
                // leaves 14 bits and S1=-2; adding 16 gives 14, the bit position where the new
                // halfword goes, and the buffer is back to 30 bits.
                if (((int)(c.S1)) < 0)
                {
                    c.S1 = c.S1 + 16;
                    // When the input pointer has reached its end, the routine at record offset 4
                    // is called for more input. A1, A2 and A3 are parked at SP+0xA34 to SP+0xA3C
                    // because that call may change them.
                    if (c.S4 == c.S5)
                    {
                        c.V0 = m.ReadU32(c.S0 + 0x4);
                        c.A0 = c.S0;
                        m.WriteU32(c.A0 + 0xC, c.S5);
                        m.WriteU32(c.A0 + 0x10, c.S5);
                        m.WriteU32(c.A0 + 0x14, c.S3);
                        m.WriteU32(c.A0 + 0x18, c.S1);
                        m.WriteU32(c.A0 + 0x24, c.S7);
                        m.WriteU32(c.A0 + 0x28, c.FP);
                        m.WriteU32(c.A0 + 0x48, c.S6);
                        m.WriteU32(c.SP + 0xA34, c.A1);
                        m.WriteU32(c.SP + 0xA38, c.A2);
                        m.WriteU32(c.SP + 0xA3C, c.A3);
                        c.RA = 0x80085018;
                        Dispatcher.Call(c, m, c.V0);
                        c.S0 = c.V0;
                        c.S4 = m.ReadU32(c.S0 + 0xC);
                        c.S5 = m.ReadU32(c.S0 + 0x10);
                        c.S3 = m.ReadU32(c.S0 + 0x14);
                        c.S1 = m.ReadU32(c.S0 + 0x18);
                        c.S7 = m.ReadU32(c.S0 + 0x24);
                        c.FP = m.ReadU32(c.S0 + 0x28);
                        c.S6 = m.ReadU32(c.S0 + 0x48);
                        c.A3 = m.ReadU32(c.SP + 0xA3C);
                        c.A2 = m.ReadU32(c.SP + 0xA38);
                        c.A1 = m.ReadU32(c.SP + 0xA34);
                    }
                    // The next 16 input bits are shifted to bit S1 so they land directly above the
                    // bits still in S3. S4 then advances by two bytes.
                    c.V0 = (uint)m.ReadU16(c.S4);
                    c.S4 = c.S4 + 0x2;
                    c.V0 = c.V0 << ((int)(c.S1) & 31);
                    c.S3 = c.S3 | c.V0;
                }
                // The halfword at +4 is the decoded symbol.
                c.V1 = (uint)m.ReadU16(c.A2 + 0x4);
                c.V0 = (uint)(((int)(c.V1)) < 0x10 ? 1 : 0);
                // Symbols 0 to 15 are lengths stored as they are. One is written at A1, remembered
                // in A3 for a later repeat, and counted in S2.
                if (c.V0 != 0)
                {
                    c.V0 = 0x10;
                    c.A3 = c.V1;
                    m.WriteU32(c.A1, c.V1);
                    c.A1 = c.A1 + 0x4;
                    c.S2 = c.S2 + 1;
                }
                else
                {
                    c.V0 = 0x10;
                    // For symbol 16, the two extra bits that give the repeat count are captured
                    // before they are shifted out of the buffer.
                    c.S6 = c.S3 & 0x3;
                    if (c.V1 == c.V0)
                    {
                        // This takes two more bits and refills in the same way as for a code, if
                        // the buffer drops below 16 bits.
                        c.S1 = c.S1 - 2;
                        c.S3 = c.S3 >> 2;
                        if (((int)(c.S1)) < 0)
                        {
                            c.S1 = c.S1 + c.V0;
                            if (c.S4 == c.S5)
                            {
                                c.V0 = m.ReadU32(c.S0 + 0x4);
                                c.A0 = c.S0;
                                m.WriteU32(c.A0 + 0xC, c.S5);
                                m.WriteU32(c.A0 + 0x10, c.S5);
                                m.WriteU32(c.A0 + 0x14, c.S3);
                                m.WriteU32(c.A0 + 0x18, c.S1);
                                m.WriteU32(c.A0 + 0x24, c.S7);
                                m.WriteU32(c.A0 + 0x28, c.FP);
                                m.WriteU32(c.A0 + 0x48, c.S6);
                                m.WriteU32(c.SP + 0xA34, c.A1);
                                m.WriteU32(c.SP + 0xA3C, c.A3);
                                c.RA = 0x800850C8;
                                Dispatcher.Call(c, m, c.V0);
                                c.S0 = c.V0;
                                c.S4 = m.ReadU32(c.S0 + 0xC);
                                c.S5 = m.ReadU32(c.S0 + 0x10);
                                c.S3 = m.ReadU32(c.S0 + 0x14);
                                c.S1 = m.ReadU32(c.S0 + 0x18);
                                c.S7 = m.ReadU32(c.S0 + 0x24);
                                c.FP = m.ReadU32(c.S0 + 0x28);
                                c.S6 = m.ReadU32(c.S0 + 0x48);
                                c.A3 = m.ReadU32(c.SP + 0xA3C);
                                c.A1 = m.ReadU32(c.SP + 0xA34);
                            }
                            c.V0 = (uint)m.ReadU16(c.S4);
                            c.S4 = c.S4 + 0x2;
                            c.V0 = c.V0 << ((int)(c.S1) & 31);
                            c.S3 = c.S3 | c.V0;
                        }
                        // The copy count is derived here. V1 = extra + 2, and the loop writes
                        // until V1 falls to -1, so it makes extra + 3 writes: extra 0 to 3 gives 3
                        // to 6 copies of A3.
                        c.V1 = c.S6 + 0x2;
                        c.T1 = 0xFFFFFFFF;
                        c.V0 = c.S2 << 2;
                        if (c.V1 != c.T1)
                        {
                            c.A0 = c.T1;
                            c.T0 = m.ReadU32(c.SP + 0xA2C);
                            // Copies are written through V0 = array base + S2*4. A1 advances
                            // alongside so the next literal lands after the run, and S2 ends up
                            // raised by the copy count.
                            c.V0 = c.V0 + c.T0;
                            while (true)
                            {
                                m.WriteU32(c.V0, c.A3);
                                c.V0 = c.V0 + 0x4;
                                c.A1 = c.A1 + 0x4;
                                c.V1 = c.V1 - 1;
                                if (c.V1 == c.A0) break;
                                c.S2 = c.S2 + 1;
                                Irq.Poll(c, m);
                            }
                            c.S2 = c.S2 + 1;
                        }
                    }
                    else
                    {
                        c.V0 = 0x11;
                        // Symbol 18 uses seven extra bits. Symbol 17 replaces this mask with three
                        // bits.
                        c.S6 = c.S3 & 0x7F;
                        if (c.V1 == c.V0)
                        {
                            c.S6 = c.S3 & 0x7;
                            c.S1 = c.S1 - 3;
                            c.S3 = c.S3 >> 3;
                            if (((int)(c.S1)) < 0)
                            {
                                c.S1 = c.S1 + 16;
                                if (c.S4 == c.S5)
                                {
                                    c.V0 = m.ReadU32(c.S0 + 0x4);
                                    c.A0 = c.S0;
                                    m.WriteU32(c.A0 + 0xC, c.S5);
                                    m.WriteU32(c.A0 + 0x10, c.S5);
                                    m.WriteU32(c.A0 + 0x14, c.S3);
                                    m.WriteU32(c.A0 + 0x18, c.S1);
                                    m.WriteU32(c.A0 + 0x24, c.S7);
                                    m.WriteU32(c.A0 + 0x28, c.FP);
                                    m.WriteU32(c.A0 + 0x48, c.S6);
                                    m.WriteU32(c.SP + 0xA34, c.A1);
                                    c.RA = 0x80085190;
                                    Dispatcher.Call(c, m, c.V0);
                                    c.S0 = c.V0;
                                    c.S4 = m.ReadU32(c.S0 + 0xC);
                                    c.S5 = m.ReadU32(c.S0 + 0x10);
                                    c.S3 = m.ReadU32(c.S0 + 0x14);
                                    c.S1 = m.ReadU32(c.S0 + 0x18);
                                    c.S7 = m.ReadU32(c.S0 + 0x24);
                                    c.FP = m.ReadU32(c.S0 + 0x28);
                                    c.S6 = m.ReadU32(c.S0 + 0x48);
                                    c.A1 = m.ReadU32(c.SP + 0xA34);
                                }
                                c.V0 = (uint)m.ReadU16(c.S4);
                                c.S4 = c.S4 + 0x2;
                                c.V0 = c.V0 << ((int)(c.S1) & 31);
                                c.S3 = c.S3 | c.V0;
                            }
                            // For symbol 17, V1 = extra + 2 gives extra + 3 zero entries, so extra
                            // 0 to 7 gives 3 to 10 zeros.
                            c.V1 = c.S6 + 0x2;
                            c.T1 = 0xFFFFFFFF;
                            c.V0 = c.S2 << 2;
                            if (c.V1 != c.T1)
                            {
                                c.A0 = c.T1;
                                c.T0 = m.ReadU32(c.SP + 0xA2C);
                                c.V0 = c.V0 + c.T0;
                                while (true)
                                {
                                    // Zeros are written here, not the previous length, and S2 and
                                    // A1 advance as in the copy loop.
                                    m.WriteU32(c.V0, 0);
                                    c.V0 = c.V0 + 0x4;
                                    c.A1 = c.A1 + 0x4;
                                    c.V1 = c.V1 - 1;
                                    if (c.V1 == c.A0) break;
                                    c.S2 = c.S2 + 1;
                                    Irq.Poll(c, m);
                                }
                                c.S2 = c.S2 + 1;
                            }
                        }
                        else
                        {
                            // Symbol 18 consumes seven bits, with the same refill rule as for a
                            // code.
                            c.S1 = c.S1 - 7;
                            c.S3 = c.S3 >> 7;
                            if (((int)(c.S1)) < 0)
                            {
                                c.S1 = c.S1 + 16;
                                if (c.S4 == c.S5)
                                {
                                    c.V0 = m.ReadU32(c.S0 + 0x4);
                                    c.A0 = c.S0;
                                    m.WriteU32(c.A0 + 0xC, c.S5);
                                    m.WriteU32(c.A0 + 0x10, c.S5);
                                    m.WriteU32(c.A0 + 0x14, c.S3);
                                    m.WriteU32(c.A0 + 0x18, c.S1);
                                    m.WriteU32(c.A0 + 0x24, c.S7);
                                    m.WriteU32(c.A0 + 0x28, c.FP);
                                    m.WriteU32(c.A0 + 0x48, c.S6);
                                    m.WriteU32(c.SP + 0xA34, c.A1);
                                    c.RA = 0x80085244;
                                    Dispatcher.Call(c, m, c.V0);
                                    c.S0 = c.V0;
                                    c.S4 = m.ReadU32(c.S0 + 0xC);
                                    c.S5 = m.ReadU32(c.S0 + 0x10);
                                    c.S3 = m.ReadU32(c.S0 + 0x14);
                                    c.S1 = m.ReadU32(c.S0 + 0x18);
                                    c.S7 = m.ReadU32(c.S0 + 0x24);
                                    c.FP = m.ReadU32(c.S0 + 0x28);
                                    c.S6 = m.ReadU32(c.S0 + 0x48);
                                    c.A1 = m.ReadU32(c.SP + 0xA34);
                                }
                                c.V0 = (uint)m.ReadU16(c.S4);
                                c.S4 = c.S4 + 0x2;
                                c.V0 = c.V0 << ((int)(c.S1) & 31);
                                c.S3 = c.S3 | c.V0;
                            }
                            // The count is derived here. V1 = extra + 10 gives extra + 11 zero
                            // entries, so extra 0 to 127 gives 11 to 138 zeros.
                            c.V1 = c.S6 + 10;
                            c.T1 = 0xFFFFFFFF;
                            c.V0 = c.S2 << 2;
                            if (c.V1 != c.T1)
                            {
                                c.A0 = c.T1;
                                c.T0 = m.ReadU32(c.SP + 0xA2C);
                                c.V0 = c.V0 + c.T0;
                                while (true)
                                {
                                    m.WriteU32(c.V0, 0);
                                    c.V0 = c.V0 + 0x4;
                                    c.A1 = c.A1 + 0x4;
                                    c.V1 = c.V1 - 1;
                                    if (c.V1 == c.A0) break;
                                    c.S2 = c.S2 + 1;
                                    Irq.Poll(c, m);
                                }
                                c.S2 = c.S2 + 1;
                            }
                        }
                        // After any run of zeros the remembered length becomes 0, so a following
                        // symbol 16 repeats zeros.
                        c.A3 = 0;
                    }
                }
                // The loop ends once S2 reaches the total at SP+0xA20. The comparison is signed,
                // and interrupts are polled on each pass.
                c.T1 = m.ReadU32(c.SP + 0xA20);
                c.V0 = (uint)(((int)(c.S2)) < ((int)(c.T1)) ? 1 : 0);
                if (c.V0 == 0) break;
                Irq.Poll(c, m);
            }
        }
        // This is the same record-routine check as after the first build, now run once the loop
        // has finished.
        c.V0 = m.ReadU32(c.S0);
        if (c.V0 == 0)
        {
            c.A0 = c.S0;
        }
        else
        {
            c.A0 = c.S0;
            m.WriteU32(c.A0 + 0xC, c.S4);
            m.WriteU32(c.A0 + 0x10, c.S5);
            m.WriteU32(c.A0 + 0x14, c.S3);
            m.WriteU32(c.A0 + 0x18, c.S1);
            m.WriteU32(c.A0 + 0x24, c.S7);
            m.WriteU32(c.A0 + 0x28, c.FP);
            m.WriteU32(c.A0 + 0x48, c.S6);
            c.RA = 0x800852F8;
            Dispatcher.Call(c, m, c.V0);
            c.S0 = c.V0;
            c.S4 = m.ReadU32(c.S0 + 0xC);
            c.S5 = m.ReadU32(c.S0 + 0x10);
            c.S3 = m.ReadU32(c.S0 + 0x14);
            c.S1 = m.ReadU32(c.S0 + 0x18);
            c.S7 = m.ReadU32(c.S0 + 0x24);
            c.FP = m.ReadU32(c.S0 + 0x28);
            c.S6 = m.ReadU32(c.S0 + 0x48);
        }
        // The second build covers the first [SP+0xA28] lengths at SP+0x28, with A3 = 0x101 and the
        // table pair at 0x800A6FC0 and 0x800A7000 passed on the stack.
        c.A0 = c.S0;
        c.A1 = c.SP + 0x28;
        c.A2 = m.ReadU32(c.SP + 0xA28);
        c.V0 = m.ReadU32(c.S0 + 0x2C);
        c.A3 = 0x101;
        // Record word +0x2C is copied into +0x34 before this build.
        m.WriteU32(c.S0 + 0x34, c.V0);
        c.V0 = 0x800A0000;
        c.V0 = c.V0 + 0x6FC0;
        m.WriteU32(c.SP + 0x10, c.V0);
        c.V0 = 0x800A0000;
        c.V0 = c.V0 + 0x7000;
        m.WriteU32(c.SP + 0x14, c.V0);
        // The new table base and width are returned into S0+0x38 and S0+0x40. They replace the
        // short-list table used by the loop above. The last stack argument is 9.
        c.V0 = c.S0 + 0x38;
        m.WriteU32(c.SP + 0x18, c.V0);
        c.V0 = c.S0 + 0x40;
        m.WriteU32(c.SP + 0x1C, c.V0);
        c.V0 = 0x9;
        m.WriteU32(c.SP + 0x20, c.V0);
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
            m.WriteU32(c.A0 + 0xC, c.S4);
            m.WriteU32(c.A0 + 0x10, c.S5);
            m.WriteU32(c.A0 + 0x14, c.S3);
            m.WriteU32(c.A0 + 0x18, c.S1);
            m.WriteU32(c.A0 + 0x24, c.S7);
            m.WriteU32(c.A0 + 0x28, c.FP);
            m.WriteU32(c.A0 + 0x48, c.S6);
            c.RA = 0x80085394;
            Dispatcher.Call(c, m, c.V0);
            c.S0 = c.V0;
            c.S4 = m.ReadU32(c.S0 + 0xC);
            c.S5 = m.ReadU32(c.S0 + 0x10);
            c.S3 = m.ReadU32(c.S0 + 0x14);
            c.S1 = m.ReadU32(c.S0 + 0x18);
            c.S7 = m.ReadU32(c.S0 + 0x24);
            c.FP = m.ReadU32(c.S0 + 0x28);
            c.S6 = m.ReadU32(c.S0 + 0x48);
        }
        // The third build covers the remaining [SP+0xA24] lengths, with A3 = 0 and the pair at
        // 0x800A7040 and 0x800A707C.
        c.A0 = c.S0;
        c.A3 = 0;
        c.V0 = 0x800A0000;
        c.V0 = c.V0 + 0x7040;
        m.WriteU32(c.SP + 0x10, c.V0);
        c.V0 = 0x800A0000;
        c.T0 = m.ReadU32(c.SP + 0xA28);
        c.T1 = m.ReadU32(c.SP + 0xA2C);
        c.A2 = m.ReadU32(c.SP + 0xA24);
        c.V0 = c.V0 + 0x707C;
        m.WriteU32(c.SP + 0x14, c.V0);
        // Its results go to S0+0x3C and S0+0x44, so the second build's table remains at S0+0x38
        // and S0+0x40. The last stack argument is 6.
        c.V0 = c.S0 + 0x3C;
        m.WriteU32(c.SP + 0x18, c.V0);
        c.V0 = c.S0 + 0x44;
        m.WriteU32(c.SP + 0x1C, c.V0);
        c.V0 = 0x6;
        m.WriteU32(c.SP + 0x20, c.V0);
        // The second part starts [SP+0xA28] words past the array address at SP+0xA2C. For example,
        // with 260 first-part entries it starts 1040 bytes in.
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
            c.A0 = c.S0;
            m.WriteU32(c.A0 + 0xC, c.S4);
            m.WriteU32(c.A0 + 0x10, c.S5);
            m.WriteU32(c.A0 + 0x14, c.S3);
            m.WriteU32(c.A0 + 0x18, c.S1);
            m.WriteU32(c.A0 + 0x24, c.S7);
            m.WriteU32(c.A0 + 0x28, c.FP);
            m.WriteU32(c.A0 + 0x48, c.S6);
            c.RA = 0x800857C4;
            Dispatcher.Call(c, m, c.V0);
            c.S0 = c.V0;
            c.S4 = m.ReadU32(c.S0 + 0xC);
            c.S5 = m.ReadU32(c.S0 + 0x10);
            c.S3 = m.ReadU32(c.S0 + 0x14);
            c.S1 = m.ReadU32(c.S0 + 0x18);
            c.S7 = m.ReadU32(c.S0 + 0x24);
            c.FP = m.ReadU32(c.S0 + 0x28);
        }
        // The state is written into the record, which is passed in A0, so 0x80084364 starts from
        // the current input position and bit buffer. Whatever it leaves there is read back into
        // registers afterwards.
        c.A0 = c.S0;
        m.WriteU32(c.S0 + 0x24, c.S7);
        m.WriteU32(c.S0 + 0x28, c.FP);
        m.WriteU32(c.S0 + 0xC, c.S4);
        m.WriteU32(c.S0 + 0x10, c.S5);
        m.WriteU32(c.S0 + 0x14, c.S3);
        m.WriteU32(c.S0 + 0x18, c.S1);
        c.RA = 0x80085800;
        Dispatcher.Call(c, m, 0x80084364);
        c.S7 = m.ReadU32(c.S0 + 0x24);
        c.FP = m.ReadU32(c.S0 + 0x28);
        c.S4 = m.ReadU32(c.S0 + 0xC);
        c.S5 = m.ReadU32(c.S0 + 0x10);
        c.S3 = m.ReadU32(c.S0 + 0x14);
        c.S1 = m.ReadU32(c.S0 + 0x18);
        // If the word at SP+0xA18 is zero, decoding continues at 0x80084B5C, with S6 holding the
        // lowest buffered bit.
        c.T1 = m.ReadU32(c.SP + 0xA18);
        if (c.T1 == 0)
        {
            c.S6 = c.S3 & 0x1;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80084B5C);
            return;
        }
        // Otherwise the caller's RA, FP and S0 to S7 are restored from the top of the frame, and
        // SP is moved back past the 0xA68-byte frame.
        c.S6 = c.S3 & 0x1;
        c.RA = m.ReadU32(c.SP + 0xA64);
        c.FP = m.ReadU32(c.SP + 0xA60);
        c.S7 = m.ReadU32(c.SP + 0xA5C);
        c.S6 = m.ReadU32(c.SP + 0xA58);
        c.S5 = m.ReadU32(c.SP + 0xA54);
        c.S4 = m.ReadU32(c.SP + 0xA50);
        c.S3 = m.ReadU32(c.SP + 0xA4C);
        c.S2 = m.ReadU32(c.SP + 0xA48);
        c.S1 = m.ReadU32(c.SP + 0xA44);
        c.S0 = m.ReadU32(c.SP + 0xA40);
        c.SP = c.SP + 0xA68;
    }
    }
}
