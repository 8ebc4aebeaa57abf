/*
 * Decodes a run-length-coded list of code lengths from a 16-bit-halfword bit stream, then builds
 * three lookup tables from it and runs a code decoder over the bit-reader state. The MIPS register
 * file in CpuContext holds the working state. S4 is the stream cursor, S5 its end, S3 the bit
 * buffer and S1 the bit count, while S0 points at a state record whose fields at 12, 16, 20, 24,
 * 36, 40 and 72 mirror those registers. Each call out through Dispatcher writes the registers into
 * that record first and reads them back afterwards, because the callee works on the record and may
 * return a different record pointer.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Dispatch;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Entered partway through a larger routine, so it relies on the caller's registers and on a
    /// 2664-byte stack frame whose slots SP+2580 to SP+2620 hold counts, pointers and saved values.
    /// It either tail-transfers to another address or restores the saved registers and pops the
    /// frame itself.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80084E9C(CpuContext c, IMemory m)
    {
        // Refills the bit buffer: the next halfword is shifted up by the bit count S1 and ORed
        // above the bits already held, and the cursor moves on 2 bytes.
        c.V0 = (uint)m.ReadU16(c.S4);
        c.S4 = c.S4 + 2;
        c.V0 = (uint)(c.V0 << (int)(c.S1 & 31));
        c.S3 = (uint)(c.S3 | c.V0);
        c.S2 = c.S2 + 1;
        // S2 counts the entries read so far against the limit in A1. While entries remain, control
        // goes back to the loop body at 2148027920 through the dispatcher and this method returns
        // at once.
        c.V0 = (int)c.S2 < (int)c.A1 ? 1u : 0u;
        if (c.V0 != 0)
        {
            // Both branches store S6 at the address in V1 before they part, so the value is
            // written whether or not the loop goes on.
            m.WriteU32(c.V1, c.S6);
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148027920u);
            return;
        }
        m.WriteU32(c.V1, c.S6);
        // Every entry from the current S2 up to index 19 is cleared. With S2 = 15, passes run for
        // 15, 16, 17 and 18.
        c.V0 = (int)c.S2 < 19 ? 1u : 0u;
        while (c.V0 != 0)
        {
            c.T1 = 2148139008;
            Irq.Poll(c, m);
            // T1 plus 28856 is the base of a byte table indexed by S2. Each byte, times 4, picks a
            // word slot in the array whose address is kept at SP+2604, and that slot is zeroed.
            c.T1 = c.T1 + 28856;
            c.V0 = (uint)(c.S2 + c.T1);
            c.S2 = c.S2 + 1;
            c.V0 = (uint)m.ReadU8(c.V0);
            c.T0 = m.ReadU32(c.SP + 2604);
            c.V0 = (uint)(c.V0 << 2);
            c.V0 = (uint)(c.T0 + c.V0);
            m.WriteU32(c.V0, 0);
            c.V0 = (int)c.S2 < 19 ? 1u : 0u;
        }
        c.T1 = 2148139008;
        // First table build: A0 is the state record, A1 is SP+40, and A2 and A3 are both 19. The
        // stack argument slots hold two zero pointers, the addresses S0+56 and S0+64 for the
        // results, and 7 at SP+32.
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
        // RA is set to the address just after the call so that the dispatched routine's return
        // lands back here.
        c.RA = 2148028196u;
        Dispatcher.Call(c, m, InflateTableBuilder);
        // A nonzero word at offset 0 of the state record is called as a function with A0 = S0. The
        // live registers are spilled into the record first, and the returned V0 becomes the new S0
        // from which they are reloaded. The same pattern repeats after each table build and after
        // the length loop.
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
            c.RA = 2148028244u;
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
        c.A3 = 0;
        // The loop bound is the sum of the counts at SP+2600 and SP+2596, stored at SP+2592 and
        // reread as a signed value. If it is zero or negative, the decode loop is skipped.
        c.T1 = m.ReadU32(c.SP + 2600);
        c.T0 = m.ReadU32(c.SP + 2596);
        c.V0 = 1;
        c.T1 = (uint)(c.T1 + c.T0);
        m.WriteU32(c.SP + 2592, c.T1);
        c.V1 = m.ReadU32(c.S0 + 64);
        c.T0 = m.ReadU32(c.SP + 2592);
        // Builds the lookup mask from the bit width at S0+64. A width of 7 gives (1 << 7) - 1 =
        // 127, so the low 7 bits of the buffer index the table.
        c.V0 = (uint)(c.V0 << (int)(c.V1 & 31));
        c.V0 = c.V0 - 1;
        m.WriteU32(c.SP + 2588, c.V0);
        c.T1 = m.ReadU32(c.S0 + 56);
        c.S2 = c.A3;
        if ((int)c.T0 <= 0)
        {
            m.WriteU32(c.SP + 2580, c.T1);
        }
        else
        {
            // The table base from S0+56 is kept at SP+2580. A1 walks the output array taken from
            // SP+2604, one word per decoded entry.
            m.WriteU32(c.SP + 2580, c.T1);
            c.A1 = m.ReadU32(c.SP + 2604);
            while (true)
            {
                c.T1 = m.ReadU32(c.SP + 2588);
                c.T0 = m.ReadU32(c.SP + 2580);
                c.V0 = (uint)(c.S3 & c.T1);
                // Each table entry is 8 bytes. The masked buffer bits, times 8, select an entry;
                // byte 6 holds how many bits the code uses and halfword 4 holds the decoded value.
                c.V0 = (uint)(c.V0 << 3);
                c.A2 = (uint)(c.T0 + c.V0);
                c.V1 = (uint)m.ReadU8(c.A2 + 6);
                // Consumes the code's bits. The arithmetic keeps S3 holding S1 + 16 valid bits.
                // With S1 = 3 (19 bits) and a 7-bit code, S1 becomes -4 and 12 bits remain. Adding
                // 16 makes S1 = 12, so the next halfword lands at bit 12 and S1 + 16 = 28 bits are
                // valid again.
                c.S1 = (uint)(c.S1 - c.V1);
                if ((int)c.S1 >= 0)
                {
                    c.S3 = (uint)(c.S3 >> (int)(c.V1 & 31));
                }
                else
                {
                    c.S3 = (uint)(c.S3 >> (int)(c.V1 & 31));
                    // The extra step runs only when the cursor S4 has reached the end S5.
                    if (c.S4 != c.S5)
                    {
                        c.S1 = c.S1 + 16;
                    }
                    else
                    {
                        c.S1 = c.S1 + 16;
                        // The function pointer at S0+4 is called to supply more input. Both cursor
                        // fields are set to S5 before the call, and the cursor and end read back
                        // afterwards describe the new input.
                        c.V0 = m.ReadU32(c.S0 + 4);
                        c.A0 = c.S0;
                        m.WriteU32(c.A0 + 12, c.S5);
                        m.WriteU32(c.A0 + 16, c.S5);
                        m.WriteU32(c.A0 + 20, c.S3);
                        m.WriteU32(c.A0 + 24, c.S1);
                        m.WriteU32(c.A0 + 36, c.S7);
                        m.WriteU32(c.A0 + 40, c.FP);
                        m.WriteU32(c.A0 + 72, c.S6);
                        // A1, A2 and A3 are saved in frame slots around the callback and restored
                        // after it, since the callee may overwrite argument registers.
                        m.WriteU32(c.SP + 2612, c.A1);
                        m.WriteU32(c.SP + 2616, c.A2);
                        m.WriteU32(c.SP + 2620, c.A3);
                        c.RA = 2148028440u;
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
                    c.V0 = (uint)m.ReadU16(c.S4);
                    c.S4 = c.S4 + 2;
                    c.V0 = (uint)(c.V0 << (int)(c.S1 & 31));
                    c.S3 = (uint)(c.S3 | c.V0);
                }
                c.V1 = (uint)m.ReadU16(c.A2 + 4);
                // Values 0 to 15 are stored directly as one entry. A3 keeps the value as the last
                // length, which value 16 repeats.
                c.V0 = (int)c.V1 < 16 ? 1u : 0u;
                if (c.V0 != 0)
                {
                    c.V0 = 16;
                    c.A3 = c.V1;
                    m.WriteU32(c.A1, c.V1);
                    c.A1 = c.A1 + 4;
                    c.S2 = c.S2 + 1;
                }
                else
                {
                    c.V0 = 16;
                    // Value 16 reads a 2-bit repeat field from the low bits of the buffer before
                    // those 2 bits are consumed.
                    c.S6 = c.S3 & 3;
                    if (c.V1 == c.V0)
                    {
                        c.S1 = c.S1 - 2;
                        if ((int)c.S1 >= 0)
                        {
                            c.S3 = (uint)(c.S3 >> 2);
                        }
                        else
                        {
                            c.S3 = (uint)(c.S3 >> 2);
                            if (c.S4 != c.S5)
                            {
                                c.S1 = (uint)(c.S1 + c.V0);
                            }
                            else
                            {
                                c.S1 = (uint)(c.S1 + c.V0);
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
                                c.RA = 2148028616u;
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
                            c.V0 = (uint)m.ReadU16(c.S4);
                            c.S4 = c.S4 + 2;
                            c.V0 = (uint)(c.V0 << (int)(c.S1 & 31));
                            c.S3 = (uint)(c.S3 | c.V0);
                        }
                        // The copy loop runs from V1 = S6 + 2 down to -1, writing S6 + 3 entries
                        // and advancing S2 by the same count. A field of 1 gives 4 copies, so the
                        // range is 3 to 6. The -1 test never matches here because S6 + 2 is at
                        // least 2.
                        c.V1 = c.S6 + 2;
                        c.T1 = 4294967295u;
                        if (c.V1 == c.T1)
                        {
                            c.V0 = (uint)(c.S2 << 2);
                        }
                        else
                        {
                            c.V0 = (uint)(c.S2 << 2);
                            c.A0 = c.T1;
                            c.T0 = m.ReadU32(c.SP + 2604);
                            // The write address is recomputed from S2 and the array base at
                            // SP+2604. A1 is stepped in step with it so that later single stores
                            // continue after the run.
                            c.V0 = (uint)(c.V0 + c.T0);
                            while (true)
                            {
                                // Repeats the last stored length held in A3.
                                m.WriteU32(c.V0, c.A3);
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
                    }
                    else
                    {
                        c.V0 = 17;
                        if (c.V1 == c.V0)
                        {
                            c.S6 = c.S3 & 127;
                            // Value 17 reads a 3-bit field and writes S6 + 3 zeros, which is 3 to
                            // 10 entries.
                            c.S6 = c.S3 & 7;
                            c.S1 = c.S1 - 3;
                            if ((int)c.S1 >= 0)
                            {
                                c.S3 = (uint)(c.S3 >> 3);
                            }
                            else
                            {
                                c.S3 = (uint)(c.S3 >> 3);
                                if (c.S4 != c.S5)
                                {
                                    c.S1 = c.S1 + 16;
                                }
                                else
                                {
                                    c.S1 = c.S1 + 16;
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
                                    c.RA = 2148028816u;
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
                                c.V0 = (uint)m.ReadU16(c.S4);
                                c.S4 = c.S4 + 2;
                                c.V0 = (uint)(c.V0 << (int)(c.S1 & 31));
                                c.S3 = (uint)(c.S3 | c.V0);
                            }
                            c.V1 = c.S6 + 2;
                            c.T1 = 4294967295u;
                            if (c.V1 == c.T1)
                            {
                                c.V0 = (uint)(c.S2 << 2);
                            }
                            else
                            {
                                c.V0 = (uint)(c.S2 << 2);
                                c.A0 = c.T1;
                                c.T0 = m.ReadU32(c.SP + 2604);
                                c.V0 = (uint)(c.V0 + c.T0);
                                while (true)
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
                                c.S2 = c.S2 + 1;
                            }
                        }
                        else
                        {
                            // Any other value reads a 7-bit field. The count base is 10 instead of
                            // 2, so 11 to 138 zero entries are written.
                            c.S6 = c.S3 & 127;
                            c.S1 = c.S1 - 7;
                            if ((int)c.S1 >= 0)
                            {
                                c.S3 = (uint)(c.S3 >> 7);
                            }
                            else
                            {
                                c.S3 = (uint)(c.S3 >> 7);
                                if (c.S4 != c.S5)
                                {
                                    c.S1 = c.S1 + 16;
                                }
                                else
                                {
                                    c.S1 = c.S1 + 16;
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
                                    c.RA = 2148028996u;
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
                                c.V0 = (uint)m.ReadU16(c.S4);
                                c.S4 = c.S4 + 2;
                                c.V0 = (uint)(c.V0 << (int)(c.S1 & 31));
                                c.S3 = (uint)(c.S3 | c.V0);
                            }
                            c.V1 = c.S6 + 10;
                            c.T1 = 4294967295u;
                            if (c.V1 == c.T1)
                            {
                                c.V0 = (uint)(c.S2 << 2);
                            }
                            else
                            {
                                c.V0 = (uint)(c.S2 << 2);
                                c.A0 = c.T1;
                                c.T0 = m.ReadU32(c.SP + 2604);
                                c.V0 = (uint)(c.V0 + c.T0);
                                while (true)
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
                                c.S2 = c.S2 + 1;
                            }
                        }
                        // After either zero run, the last length becomes 0, so a following value
                        // of 16 repeats zeros.
                        c.A3 = 0;
                    }
                }
                c.T1 = m.ReadU32(c.SP + 2592);
                // The loop ends once S2 reaches the total at SP+2592. A run can carry S2 past that
                // total, and the signed comparison still ends the loop. Irq.Poll runs between
                // entries.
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
            c.RA = 2148029176u;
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
        // Second table build: A1 is SP+40, A2 is the count at SP+2600 and A3 is 257. The stack
        // slots hold two addresses near 0x800A7000, the result slots S0+56 and S0+64, and width 9.
        // The word at S0+44 is copied to S0+52 first.
        c.A0 = c.S0;
        c.A1 = c.SP + 40;
        c.A2 = m.ReadU32(c.SP + 2600);
        c.V0 = m.ReadU32(c.S0 + 44);
        c.A3 = 257;
        m.WriteU32(c.S0 + 52, c.V0);
        c.V0 = 2148139008;
        c.V0 = c.V0 + 28608;
        m.WriteU32(c.SP + 16, c.V0);
        c.V0 = 2148139008;
        c.V0 = c.V0 + 28672;
        m.WriteU32(c.SP + 20, c.V0);
        c.V0 = c.S0 + 56;
        m.WriteU32(c.SP + 24, c.V0);
        c.V0 = c.S0 + 64;
        m.WriteU32(c.SP + 28, c.V0);
        c.V0 = 9;
        m.WriteU32(c.SP + 32, c.V0);
        c.RA = 2148029284u;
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
            c.RA = 2148029332u;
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
        // Third table build: A3 is 0 and A2 is the count at SP+2596. The results go to S0+60 and
        // S0+68 with width 6, and two other addresses near 0x800A7000 are passed.
        c.A0 = c.S0;
        c.A3 = 0;
        c.V0 = 2148139008;
        c.V0 = c.V0 + 28736;
        m.WriteU32(c.SP + 16, c.V0);
        c.V0 = 2148139008;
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
        // A1 points into the array at SP+2604, just past its first SP+2600 entries, so this build
        // reads the part of the list after the section the second build used.
        c.A1 = (uint)(c.T0 << 2);
        c.A1 = (uint)(c.T1 + c.A1);
        c.RA = 2148030356u;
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
            c.RA = 2148030404u;
            Dispatcher.Call(c, m, c.V0);
            c.S0 = c.V0;
            c.S4 = m.ReadU32(c.S0 + 12);
            c.S5 = m.ReadU32(c.S0 + 16);
            c.S3 = m.ReadU32(c.S0 + 20);
            c.S1 = m.ReadU32(c.S0 + 24);
            c.S7 = m.ReadU32(c.S0 + 36);
            // On this path the hook's return value sets S0 and the other registers, but S6 is not
            // read back from the record.
            c.FP = m.ReadU32(c.S0 + 40);
        }
        c.A0 = c.S0;
        // The bit-reader state is stored into the record before the decoder call, and the
        // decoder's updated cursor, end, buffer and count are read back after it.
        m.WriteU32(c.S0 + 36, c.S7);
        m.WriteU32(c.S0 + 40, c.FP);
        m.WriteU32(c.S0 + 12, c.S4);
        m.WriteU32(c.S0 + 16, c.S5);
        m.WriteU32(c.S0 + 20, c.S3);
        m.WriteU32(c.S0 + 24, c.S1);
        c.RA = 2148030464u;
        Dispatcher.Call(c, m, InflateCodeDecoder);
        c.S7 = m.ReadU32(c.S0 + 36);
        c.FP = m.ReadU32(c.S0 + 40);
        c.S4 = m.ReadU32(c.S0 + 12);
        c.S5 = m.ReadU32(c.S0 + 16);
        c.S3 = m.ReadU32(c.S0 + 20);
        c.S1 = m.ReadU32(c.S0 + 24);
        c.T1 = m.ReadU32(c.SP + 2584);
        // When the frame slot at SP+2584 is zero, S6 gets the low buffer bit and control passes to
        // 2148027228 with no return here. Otherwise the routine finishes.
        if (c.T1 == 0)
        {
            c.S6 = c.S3 & 1;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148027228u);
            return;
        }
        c.S6 = c.S3 & 1;
        // Epilogue: restores RA, FP and S0 to S7 from the frame and releases the 2664-byte frame,
        // so the caller gets back the registers it saved.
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
