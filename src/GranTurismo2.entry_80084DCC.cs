/*
 * Decodes a run-coded list of 32-bit entries from a bit stream of 16-bit words, then feeds the
 * entries to the builder at 0x80083E00 three times and continues into the routine at 0x80084364.
 * While working, the reader state lives in registers: read pointer, end pointer, bit buffer and
 * bit count, plus fields 36, 40 and 72 of the object in S0. Before every outside call that state
 * is written back into the object, and afterwards it is reloaded from whatever object pointer the
 * call returns in V0. The order of work is fixed. First, field72+4 three-bit values go into slots
 * chosen by the byte table at 0x800A70B8, and the rest of 19 slots are zeroed. That list becomes a
 * lookup table, which then decodes [SP+0xA28]+[SP+0xA24] entries with repeat and zero-run symbols.
 * Those two parts build two more tables. Stack slot 0xA18 then picks between continuing at
 * 0x80084B5C and unwinding the frame.
 */
namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Entry contract: V0 holds the object pointer, and SP points at a 0xA68-byte frame whose slots
    /// 0xA18–0xA2C and saved registers at 0xA40–0xA64 were filled before entry. The RA values set
    /// before each Dispatcher.Call are the emulated return addresses of those calls.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80084DCC(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // S4 is the read pointer over 16-bit words, S5 the end pointer, S3 the bit buffer (low
        // bits consumed first) and S1 the bit count. S7 and FP only pass between registers and the
        // object around calls.
        c.S0 = c.V0;
        c.S4 = m.ReadU32(c.S0 + 12);
        c.S5 = m.ReadU32(c.S0 + 16);
        c.S3 = m.ReadU32(c.S0 + 20);
        c.S1 = m.ReadU32(c.S0 + 24);
        c.S7 = m.ReadU32(c.S0 + 36);
        c.FP = m.ReadU32(c.S0 + 40);
        c.S6 = m.ReadU32(c.S0 + 72);
        // If S3 held S1 valid bits, placing the next halfword above them leaves S1+16 valid bits.
        // Every later refill keeps that S1+16 relation, so one read of up to 16 bits can be
        // followed by a single refill.
        c.V0 = (uint)m.ReadU16(c.S4);
        c.S4 = c.S4 + 2;
        c.V0 = c.V0 << (int)(c.S1 & 0x1F);
        c.S3 = c.S3 | c.V0;
        c.S2 = 0;
        // Field 44 is copied into field 52 before decoding; the same copy is made again before the
        // second table build.
        c.V0 = m.ReadU32(c.S0 + 44);
        // The number of 3-bit values to read is field 72 plus 4, so field 72 = 0 reads four
        // values. A zero or negative count skips straight to zero-filling.
        c.A1 = c.S6 + 4;
        if ((int)c.A1 <= 0)
        {
            m.WriteU32(c.S0 + 52, c.V0);
        }
        else
        {
            m.WriteU32(c.S0 + 52, c.V0);
            while (true)
            {
                // The low 3 bits are the value. The byte at 0x800A70B8+S2, times 4, picks which
                // 32-bit slot of the array at [SP+0xA2C] receives it, so values land in table
                // order rather than in read order.
                c.S6 = c.S3 & 7;
                c.S1 = c.S1 - 3;
                c.T1 = 0x800A0000;
                c.T1 = c.T1 + 0x70B8;
                c.V0 = c.S2 + c.T1;
                c.S3 = c.S3 >> 3;
                c.V0 = (uint)m.ReadU8(c.V0);
                // The array base is reloaded from the stack on each pass rather than kept in a
                // register.
                c.T0 = m.ReadU32(c.SP + 0xA2C);
                c.V0 = c.V0 << 2;
                // S1 going negative means S3 dropped below 16 valid bits. Example: S1=2 means 18
                // bits are held; taking 3 leaves 15 and S1=-1. Adding 16 gives S1=15, and the
                // halfword shifted left 15 sits right above the 15 remaining bits, restoring 31 =
                // S1+16.
                if ((int)c.S1 >= 0)
                {
                    c.V1 = c.T0 + c.V0;
                }
                else
                {
                    c.V1 = c.T0 + c.V0;
                    // More input is requested only when the read pointer has reached the end
                    // pointer.
                    if (c.S4 != c.S5)
                    {
                        c.S1 = c.S1 + 16;
                    }
                    else
                    {
                        // The registers are stored into the object with the read pointer set to
                        // the end, and V1 and A1 are spilled to 0xA30/0xA34. Then the function in
                        // object field 4 is called with A0 = object. Its V0 result is the object
                        // from which all reader registers are reloaded, so the call can supply a
                        // new buffer or object.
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
                        m.WriteU32(c.SP + 0xA30, c.V1);
                        m.WriteU32(c.SP + 0xA34, c.A1);
                        c.RA = 0x80084E74;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                        c.S0 = c.V0;
                        c.S4 = m.ReadU32(c.S0 + 12);
                        c.S5 = m.ReadU32(c.S0 + 16);
                        c.S3 = m.ReadU32(c.S0 + 20);
                        c.S1 = m.ReadU32(c.S0 + 24);
                        c.S7 = m.ReadU32(c.S0 + 36);
                        c.FP = m.ReadU32(c.S0 + 40);
                        c.S6 = m.ReadU32(c.S0 + 72);
                        c.A1 = m.ReadU32(c.SP + 0xA34);
                        c.V1 = m.ReadU32(c.SP + 0xA30);
                    }

                    // Runs on both refill paths, so after a callback the halfword comes from the
                    // reloaded read pointer.
                    c.V0 = (uint)m.ReadU16(c.S4);
                    c.S4 = c.S4 + 2;
                    c.V0 = c.V0 << (int)(c.S1 & 0x1F);
                    c.S3 = c.S3 | c.V0;
                }

                // The counter advances before the comparison, which decides whether this value was
                // the last. All but the last value are stored inside the loop and the last after
                // it, so exactly A1 slots are written.
                c.S2 = c.S2 + 1;
                c.V0 = (uint)((int)c.S2 < (int)c.A1 ? 1 : 0);

                if (c.V0 == 0)
                {
                    break;
                }

                m.WriteU32(c.V1 + 0x0, c.S6);
                // Pending interrupts are polled on each pass that continues.
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }

            m.WriteU32(c.V1 + 0x0, c.S6);
        }

        // Zero-fills the slots for table positions from the number of values read up to 18, so all
        // 19 positions reached through the byte table are defined. If 19 or more values were read,
        // nothing happens here.
        c.V0 = (uint)((int)c.S2 < 19 ? 1 : 0);

        while (c.V0 != 0)
        {
            c.T1 = 0x800A0000;
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            c.T1 = c.T1 + 0x70B8;
            c.V0 = c.S2 + c.T1;
            c.S2 = c.S2 + 1;
            c.V0 = (uint)m.ReadU8(c.V0);
            c.T0 = m.ReadU32(c.SP + 0xA2C);
            c.V0 = c.V0 << 2;
            c.V0 = c.T0 + c.V0;
            m.WriteU32(c.V0 + 0x0, 0);
            c.V0 = (uint)((int)c.S2 < 19 ? 1 : 0);
        }

        // The first build gets A1 = SP+0x28, 19 in both A2 and A3, and zeros in stack slots
        // 0x10/0x14. Slots 0x18/0x1C hold the addresses of fields 56 and 64, and 0x20 holds 7. The
        // code below reads fields 56 and 64 back as the table base and index width.
        c.T1 = 0x800A0000;
        c.A0 = c.S0;
        c.A1 = c.SP + 0x28;
        c.A2 = 19;
        c.A3 = c.A2;
        c.V0 = c.S0 + 56;
        m.WriteU32(c.SP + 0x18, c.V0);
        c.V0 = c.S0 + 64;
        m.WriteU32(c.SP + 0x1C, c.V0);
        c.V0 = 7;
        m.WriteU32(c.SP + 0x10, 0);
        m.WriteU32(c.SP + 0x14, 0);
        m.WriteU32(c.SP + 0x20, c.V0);
        c.RA = 0x80084F24;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80083E00);
        // When object field 0 holds a function pointer, it is called with the object after the
        // reader state is written back, and its V0 result becomes the new object; zero skips the
        // call. The same step follows every build.
        c.V0 = m.ReadU32(c.S0 + 0);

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
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            c.S0 = c.V0;
            c.S4 = m.ReadU32(c.S0 + 12);
            c.S5 = m.ReadU32(c.S0 + 16);
            c.S3 = m.ReadU32(c.S0 + 20);
            c.S1 = m.ReadU32(c.S0 + 24);
            c.S7 = m.ReadU32(c.S0 + 36);
            c.FP = m.ReadU32(c.S0 + 40);
            c.S6 = m.ReadU32(c.S0 + 72);
        }

        // A3 holds the previous stored value for repeat runs and starts at 0.
        c.A3 = 0;
        // The entry total [SP+0xA28] + [SP+0xA24] is kept at 0xA20. The mask at 0xA1C is (1 <<
        // field64) - 1, so if field 64 holds 7 the mask is 127 and each lookup uses the low 7 bits
        // of S3.
        c.T1 = m.ReadU32(c.SP + 0xA28);
        c.T0 = m.ReadU32(c.SP + 0xA24);
        c.V0 = 1;
        c.T1 = c.T1 + c.T0;
        m.WriteU32(c.SP + 0xA20, c.T1);
        c.V1 = m.ReadU32(c.S0 + 64);
        c.T0 = m.ReadU32(c.SP + 0xA20);
        c.V0 = c.V0 << (int)(c.V1 & 0x1F);
        c.V0 = c.V0 - 1;
        m.WriteU32(c.SP + 0xA1C, c.V0);
        c.T1 = m.ReadU32(c.S0 + 56);
        c.S2 = c.A3;

        // A1 is a write cursor into the array at [SP+0xA2C] and S2 counts the entries written.
        // Nothing is decoded when the total is zero or negative.
        if ((int)c.T0 <= 0)
        {
            m.WriteU32(c.SP + 0xA14, c.T1);
        }
        else
        {
            m.WriteU32(c.SP + 0xA14, c.T1);
            c.A1 = m.ReadU32(c.SP + 0xA2C);
            while (true)
            {
                // Table entries are 8 bytes and are indexed by the masked low bits of S3. Byte 6
                // gives how many bits the matched code uses, and only those are consumed. The
                // halfword at offset 4 is the decoded symbol.
                c.T1 = m.ReadU32(c.SP + 0xA1C);
                c.T0 = m.ReadU32(c.SP + 0xA14);
                c.V0 = c.S3 & c.T1;
                c.V0 = c.V0 << 3;
                c.A2 = c.T0 + c.V0;
                c.V1 = (uint)m.ReadU8(c.A2 + 0x6);
                c.S1 = c.S1 - c.V1;

                if ((int)c.S1 >= 0)
                {
                    c.S3 = c.S3 >> (int)(c.V1 & 0x1F);
                }
                else
                {
                    c.S3 = c.S3 >> (int)(c.V1 & 0x1F);
                    if (c.S4 != c.S5)
                    {
                        c.S1 = c.S1 + 16;
                    }
                    else
                    {
                        // This is the same out-of-input callback, except that A1, A2 and A3 are
                        // spilled to 0xA34, 0xA38 and 0xA3C. A2 must survive because the symbol at
                        // A2+4 is read after the call.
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
                        m.WriteU32(c.SP + 0xA34, c.A1);
                        m.WriteU32(c.SP + 0xA38, c.A2);
                        m.WriteU32(c.SP + 0xA3C, c.A3);
                        c.RA = 0x80085018;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                        c.S0 = c.V0;
                        c.S4 = m.ReadU32(c.S0 + 12);
                        c.S5 = m.ReadU32(c.S0 + 16);
                        c.S3 = m.ReadU32(c.S0 + 20);
                        c.S1 = m.ReadU32(c.S0 + 24);
                        c.S7 = m.ReadU32(c.S0 + 36);
                        c.FP = m.ReadU32(c.S0 + 40);
                        c.S6 = m.ReadU32(c.S0 + 72);
                        c.A3 = m.ReadU32(c.SP + 0xA3C);
                        c.A2 = m.ReadU32(c.SP + 0xA38);
                        c.A1 = m.ReadU32(c.SP + 0xA34);
                    }

                    c.V0 = (uint)m.ReadU16(c.S4);
                    c.S4 = c.S4 + 2;
                    c.V0 = c.V0 << (int)(c.S1 & 0x1F);
                    c.S3 = c.S3 | c.V0;
                }

                // Symbols 0–15 are stored directly and remembered in A3. Symbol 16 repeats A3,
                // while 17 and every value above 17 write runs of zeros.
                c.V1 = (uint)m.ReadU16(c.A2 + 0x4);
                c.V0 = (uint)((int)c.V1 < 16 ? 1 : 0);

                if (c.V0 != 0)
                {
                    c.V0 = 16;
                    c.A3 = c.V1;
                    // Stores the symbol at the cursor and counts it in S2.
                    m.WriteU32(c.A1 + 0x0, c.V1);
                    c.A1 = c.A1 + 4;
                    c.S2 = c.S2 + 1;
                }
                else
                {
                    c.V0 = 16;

                    if (c.V1 != c.V0)
                    {
                        c.S6 = c.S3 & 3;
                        c.V0 = 17;

                        if (c.V1 != c.V0)
                        {
                            // Symbols above 17 take 7 extra bits, and the run length is that value
                            // plus 11. So 0 gives 11 zeros and 127 gives 138.
                            c.S6 = c.S3 & 127;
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
                                    c.A0 = c.S0;
                                    m.WriteU32(c.A0 + 12, c.S5);
                                    m.WriteU32(c.A0 + 16, c.S5);
                                    m.WriteU32(c.A0 + 20, c.S3);
                                    m.WriteU32(c.A0 + 24, c.S1);
                                    m.WriteU32(c.A0 + 36, c.S7);
                                    m.WriteU32(c.A0 + 40, c.FP);
                                    m.WriteU32(c.A0 + 72, c.S6);
                                    m.WriteU32(c.SP + 0xA34, c.A1);
                                    c.RA = 0x80085244;
                                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                                    c.S0 = c.V0;
                                    c.S4 = m.ReadU32(c.S0 + 12);
                                    c.S5 = m.ReadU32(c.S0 + 16);
                                    c.S3 = m.ReadU32(c.S0 + 20);
                                    c.S1 = m.ReadU32(c.S0 + 24);
                                    c.S7 = m.ReadU32(c.S0 + 36);
                                    c.FP = m.ReadU32(c.S0 + 40);
                                    c.S6 = m.ReadU32(c.S0 + 72);
                                    c.A1 = m.ReadU32(c.SP + 0xA34);
                                }

                                c.V0 = (uint)m.ReadU16(c.S4);
                                c.S4 = c.S4 + 2;
                                c.V0 = c.V0 << (int)(c.S1 & 0x1F);
                                c.S3 = c.S3 | c.V0;
                            }

                            // V1 = extra + 10, and the loop stops once V1 has been decremented to
                            // -1, so it writes extra + 11 zeros. S2 rises inside only when the
                            // loop continues and once after the break, so it grows by the same
                            // count. A1 moves in step with the index-based pointer V0.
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
                                c.T0 = m.ReadU32(c.SP + 0xA2C);
                                c.V0 = c.V0 + c.T0;
                                while (true)
                                {
                                    m.WriteU32(c.V0 + 0x0, 0);
                                    c.V0 = c.V0 + 4;
                                    c.A1 = c.A1 + 4;
                                    c.V1 = c.V1 - 1;
                                    if (c.V1 == c.A0)
                                    {
                                        break;
                                    }

                                    c.S2 = c.S2 + 1;
                                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                                }

                                c.S2 = c.S2 + 1;
                            }
                        }
                        else
                        {
                            c.S6 = c.S3 & 127;
                            // Symbol 17 takes 3 extra bits. V1 = extra + 2 with the same
                            // stop-at-minus-one loop gives extra + 3 zeros, that is 3 to 10.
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
                                    c.A0 = c.S0;
                                    m.WriteU32(c.A0 + 12, c.S5);
                                    m.WriteU32(c.A0 + 16, c.S5);
                                    m.WriteU32(c.A0 + 20, c.S3);
                                    m.WriteU32(c.A0 + 24, c.S1);
                                    m.WriteU32(c.A0 + 36, c.S7);
                                    m.WriteU32(c.A0 + 40, c.FP);
                                    m.WriteU32(c.A0 + 72, c.S6);
                                    m.WriteU32(c.SP + 0xA34, c.A1);
                                    c.RA = 0x80085190;
                                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                                    c.S0 = c.V0;
                                    c.S4 = m.ReadU32(c.S0 + 12);
                                    c.S5 = m.ReadU32(c.S0 + 16);
                                    c.S3 = m.ReadU32(c.S0 + 20);
                                    c.S1 = m.ReadU32(c.S0 + 24);
                                    c.S7 = m.ReadU32(c.S0 + 36);
                                    c.FP = m.ReadU32(c.S0 + 40);
                                    c.S6 = m.ReadU32(c.S0 + 72);
                                    c.A1 = m.ReadU32(c.SP + 0xA34);
                                }

                                c.V0 = (uint)m.ReadU16(c.S4);
                                c.S4 = c.S4 + 2;
                                c.V0 = c.V0 << (int)(c.S1 & 0x1F);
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
                                c.T0 = m.ReadU32(c.SP + 0xA2C);
                                c.V0 = c.V0 + c.T0;
                                while (true)
                                {
                                    m.WriteU32(c.V0 + 0x0, 0);
                                    c.V0 = c.V0 + 4;
                                    c.A1 = c.A1 + 4;
                                    c.V1 = c.V1 - 1;
                                    if (c.V1 == c.A0)
                                    {
                                        break;
                                    }

                                    c.S2 = c.S2 + 1;
                                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                                }

                                c.S2 = c.S2 + 1;
                            }
                        }

                        // After any zero run, a following 16 repeats 0.
                        c.A3 = 0;
                    }
                    else
                    {
                        // Symbol 16 takes 2 extra bits and writes A3 extra + 3 times, so 3 to 6
                        // copies. V0 still holds 16, so adding it is the usual refill increment.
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
                                c.A0 = c.S0;
                                m.WriteU32(c.A0 + 12, c.S5);
                                m.WriteU32(c.A0 + 16, c.S5);
                                m.WriteU32(c.A0 + 20, c.S3);
                                m.WriteU32(c.A0 + 24, c.S1);
                                m.WriteU32(c.A0 + 36, c.S7);
                                m.WriteU32(c.A0 + 40, c.FP);
                                m.WriteU32(c.A0 + 72, c.S6);
                                m.WriteU32(c.SP + 0xA34, c.A1);
                                // A3 is spilled too, so the value being repeated survives the
                                // callback.
                                m.WriteU32(c.SP + 0xA3C, c.A3);
                                c.RA = 0x800850C8;
                                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                                c.S0 = c.V0;
                                c.S4 = m.ReadU32(c.S0 + 12);
                                c.S5 = m.ReadU32(c.S0 + 16);
                                c.S3 = m.ReadU32(c.S0 + 20);
                                c.S1 = m.ReadU32(c.S0 + 24);
                                c.S7 = m.ReadU32(c.S0 + 36);
                                c.FP = m.ReadU32(c.S0 + 40);
                                c.S6 = m.ReadU32(c.S0 + 72);
                                c.A3 = m.ReadU32(c.SP + 0xA3C);
                                c.A1 = m.ReadU32(c.SP + 0xA34);
                            }

                            c.V0 = (uint)m.ReadU16(c.S4);
                            c.S4 = c.S4 + 2;
                            c.V0 = c.V0 << (int)(c.S1 & 0x1F);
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
                            c.T0 = m.ReadU32(c.SP + 0xA2C);
                            c.V0 = c.V0 + c.T0;
                            while (true)
                            {
                                // Copies the previous value rather than zero, which is the only
                                // difference from the two zero-run loops.
                                m.WriteU32(c.V0 + 0x0, c.A3);
                                c.V0 = c.V0 + 4;
                                c.A1 = c.A1 + 4;
                                c.V1 = c.V1 - 1;
                                if (c.V1 == c.A0)
                                {
                                    break;
                                }

                                c.S2 = c.S2 + 1;
                                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                            }

                            c.S2 = c.S2 + 1;
                        }
                    }
                }

                // Decoding ends once S2 is no longer below the total at 0xA20.
                c.T1 = m.ReadU32(c.SP + 0xA20);
                c.V0 = (uint)((int)c.S2 < (int)c.T1 ? 1 : 0);

                if (c.V0 == 0)
                {
                    break;
                }

                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
        }

        // Gives the hook in object field 0 its turn after the entries are decoded.
        c.V0 = m.ReadU32(c.S0 + 0);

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
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            c.S0 = c.V0;
            c.S4 = m.ReadU32(c.S0 + 12);
            c.S5 = m.ReadU32(c.S0 + 16);
            c.S3 = m.ReadU32(c.S0 + 20);
            c.S1 = m.ReadU32(c.S0 + 24);
            c.S7 = m.ReadU32(c.S0 + 36);
            c.FP = m.ReadU32(c.S0 + 40);
            c.S6 = m.ReadU32(c.S0 + 72);
        }

        // The second build takes the first [SP+0xA28] entries from SP+0x28 with 257 as the fourth
        // argument. Stack slots get 0x800A6FC0 and 0x800A7000, the addresses of fields 56 and 64,
        // and width 9. Field 44 is copied to field 52 just before.
        c.A0 = c.S0;
        c.A1 = c.SP + 0x28;
        c.A2 = m.ReadU32(c.SP + 0xA28);
        c.V0 = m.ReadU32(c.S0 + 44);
        c.A3 = 257;
        m.WriteU32(c.S0 + 52, c.V0);
        c.V0 = 0x800A0000;
        c.V0 = c.V0 + 0x6FC0;
        m.WriteU32(c.SP + 0x10, c.V0);
        c.V0 = 0x800A0000;
        c.V0 = c.V0 + 0x7000;
        m.WriteU32(c.SP + 0x14, c.V0);
        c.V0 = c.S0 + 56;
        m.WriteU32(c.SP + 0x18, c.V0);
        c.V0 = c.S0 + 64;
        m.WriteU32(c.SP + 0x1C, c.V0);
        c.V0 = 9;
        m.WriteU32(c.SP + 0x20, c.V0);
        c.RA = 0x80085364;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80083E00);
        c.V0 = m.ReadU32(c.S0 + 0);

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
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            c.S0 = c.V0;
            c.S4 = m.ReadU32(c.S0 + 12);
            c.S5 = m.ReadU32(c.S0 + 16);
            c.S3 = m.ReadU32(c.S0 + 20);
            c.S1 = m.ReadU32(c.S0 + 24);
            c.S7 = m.ReadU32(c.S0 + 36);
            c.FP = m.ReadU32(c.S0 + 40);
            c.S6 = m.ReadU32(c.S0 + 72);
        }

        // The third build starts [SP+0xA28] entries into the array at [SP+0xA2C] and takes
        // [SP+0xA24] entries, with 0 as the fourth argument. Stack slots get 0x800A7040 and
        // 0x800A707C, and its results go to fields 60 and 68 with width 6. Example: with
        // [SP+0xA28] = 260, A1 is the array base plus 1040 bytes.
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
        c.V0 = c.S0 + 60;
        m.WriteU32(c.SP + 0x18, c.V0);
        c.V0 = c.S0 + 68;
        m.WriteU32(c.SP + 0x1C, c.V0);
        c.V0 = 6;
        m.WriteU32(c.SP + 0x20, c.V0);
        c.A1 = c.T0 << 2;
        c.A1 = c.T1 + c.A1;
        c.RA = 0x80085794;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80083E00);
        c.V0 = m.ReadU32(c.S0 + 0);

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
            c.RA = 0x800857C4;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            c.S0 = c.V0;
            c.S4 = m.ReadU32(c.S0 + 12);
            c.S5 = m.ReadU32(c.S0 + 16);
            c.S3 = m.ReadU32(c.S0 + 20);
            c.S1 = m.ReadU32(c.S0 + 24);
            c.S7 = m.ReadU32(c.S0 + 36);
            c.FP = m.ReadU32(c.S0 + 40);
        }

        // Only fields 12–24, 36 and 40 are written before 0x80084364 and reloaded after it; S6 is
        // not part of this exchange.
        c.A0 = c.S0;
        m.WriteU32(c.S0 + 36, c.S7);
        m.WriteU32(c.S0 + 40, c.FP);
        m.WriteU32(c.S0 + 12, c.S4);
        m.WriteU32(c.S0 + 16, c.S5);
        m.WriteU32(c.S0 + 20, c.S3);
        m.WriteU32(c.S0 + 24, c.S1);
        c.RA = 0x80085800;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80084364);
        c.S7 = m.ReadU32(c.S0 + 36);
        c.FP = m.ReadU32(c.S0 + 40);
        c.S4 = m.ReadU32(c.S0 + 12);
        c.S5 = m.ReadU32(c.S0 + 16);
        c.S3 = m.ReadU32(c.S0 + 20);
        c.S1 = m.ReadU32(c.S0 + 24);
        // A zero in stack slot 0xA18 continues at 0x80084B5C with S6 set to the low bit of the bit
        // buffer. Any other value unwinds the frame.
        c.T1 = m.ReadU32(c.SP + 0xA18);

        if (c.T1 == 0)
        {
            c.S6 = c.S3 & 1;
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            // The dispatched routine runs in this same frame, so this method returns right after
            // it without restoring registers.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80084B5C);
            return;
        }

        c.S6 = c.S3 & 1;
        // Restores RA, FP and S0–S7 from 0xA40–0xA64 and releases the 0xA68-byte frame, leaving
        // the restored RA as the return address for the caller.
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
        return;
    }
}
