/*
 * Decodes one symbol of a run-length-coded list of 32-bit entries and, once the list is full,
 * passes it on. Extra bits come from a bit reader that keeps its buffer in S3, its bit count in S1
 * and its input cursor and end in S4 and S5, and it is written to the structure at S0 whenever a
 * callback there runs. A symbol below 16 is stored once, 16 repeats the last stored value 3–6
 * times, 17 stores 3–10 zeros, and any higher symbol stores 11–138 zeros; S2 counts the entries
 * written. While S2 is below the limit at SP+2592, control goes back to 0x80084FB4 for the next
 * symbol. After that, 0x80083E00 is called twice and then 0x80084364. The function then either
 * continues at 0x80084B5C or restores its saved registers and releases its 2664-byte frame.
 */
namespace Recompiled
{
    public static partial class GranTurismo2
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80085054(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // The symbol is a zero-extended halfword at A2+4, so the signed compare against 16
            // acts as an unsigned one.
            c.V1 = (uint)(ushort)m.ReadU16(((c.A2 + 4)));
            c.V0 = (uint)(((int)(c.V1) < (int)(((uint)(16)))) ? 1 : 0);
            // Symbols 0–15 are literal values. Each is stored once, kept in A3 as the value a
            // later symbol 16 repeats, and counted in S2.
            if ((c.V0) != 0)
            {
                c.V0 = (uint)(16);
                c.A3 = c.V1;
                // The literal goes to A1 itself. The run loops below address the array base plus
                // S2 * 4 instead and move A1 forward by 4 per write to match.
                m.WriteU32(((c.A1 + 0)), (c.V1));
                c.A1 = (uint)(c.A1 + ((uint)(4)));
                c.S2 = (uint)(c.S2 + ((uint)(1)));
            }
            else
            {
                c.V0 = (uint)(16);
                // Symbol 16 repeats the previous value A3. Two extra bits from the bit buffer give
                // the repeat count minus 3.
                if (c.V1 == c.V0)
                {
                    // The bits are taken before the buffer is shifted and its count S1 lowered. S1
                    // going negative, checked signed, means the buffer must be topped up.
                    c.S6 = (uint)(c.S3 & ((uint)(3)));
                    c.S1 = (uint)(c.S1 - ((uint)(2)));
                    c.S3 = (uint)(c.S3 >> (int)((uint)((byte)(2))));
                    if ((int)(c.S1) < (int)((uint)(0)))
                    {
                        // The refill adds 16 to the count. For example, S1 = 1 minus 2 gives -1,
                        // then 15, so the next halfword is ORed in shifted left by 15 bits.
                        c.S1 = (uint)(c.S1 + (c.V0));
                        // S4 reaching S5 means the input words are used up. The registers are
                        // written into the structure at S0 with the cursor set to the end, and the
                        // function pointer at S0+4 is called with it. The pointer it returns
                        // becomes S0, and cursor, end, buffer, count, S7, FP and S6 are all read
                        // back from it.
                        if (c.S4 == c.S5)
                        {
                            c.V0 = m.ReadU32(((c.S0 + 4)));
                            c.A0 = c.S0;
                            m.WriteU32(((c.A0 + 12)), (c.S5));
                            m.WriteU32(((c.A0 + 16)), (c.S5));
                            m.WriteU32(((c.A0 + 20)), (c.S3));
                            m.WriteU32(((c.A0 + 24)), (c.S1));
                            m.WriteU32(((c.A0 + 36)), (c.S7));
                            m.WriteU32(((c.A0 + 40)), (c.FP));
                            m.WriteU32(((c.A0 + 72)), (c.S6));
                            // A1 and A3 are kept in the frame across the callback. A3 is still
                            // needed afterwards as the value to repeat.
                            m.WriteU32(((c.SP + 2612)), (c.A1));
                            m.WriteU32(((c.SP + 2620)), (c.A3));
                            c.RA = 0x800850C8; // JALR address
                            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                            c.S0 = c.V0;
                            c.S4 = m.ReadU32(((c.S0 + 12)));
                            c.S5 = m.ReadU32(((c.S0 + 16)));
                            c.S3 = m.ReadU32(((c.S0 + 20)));
                            c.S1 = m.ReadU32(((c.S0 + 24)));
                            c.S7 = m.ReadU32(((c.S0 + 36)));
                            c.FP = m.ReadU32(((c.S0 + 40)));
                            c.S6 = m.ReadU32(((c.S0 + 72)));
                            c.A3 = m.ReadU32(((c.SP + 2620)));
                            c.A1 = m.ReadU32(((c.SP + 2612)));
                        }
                        // Reads the next input halfword, advances the cursor by 2 and ORs the
                        // halfword in above the bits still held.
                        c.V0 = (uint)(m.ReadU16(((c.S4 + 0))));
                        c.S4 = (uint)(c.S4 + ((uint)(2)));
                        c.V0 = (uint)(uint)(c.V0 << (int)((byte)(((c.S1 & ((int)(31)))))));
                        c.S3 = (uint)(c.S3 | (c.V0));
                    }
                    // The loop writes S6 + 3 entries. V1 starts at S6 + 2 and the loop stops once
                    // it wraps to 0xFFFFFFFF; for example, S6 = 1 gives V1 = 3, 2, 1, 0 and four
                    // writes.
                    c.V1 = (uint)(c.S6 + ((uint)(2)));
                    c.T1 = (uint)((4294967295));
                    if (c.V1 == c.T1)
                    {
                        c.V0 = (uint)(uint)(c.S2 << (int)((byte)((2))));
                    }
                    else
                    {
                        c.V0 = (uint)(uint)(c.S2 << (int)((byte)((2))));
                        c.A0 = c.T1;
                        c.T0 = m.ReadU32(((c.SP + 2604)));
                        // Run entries are addressed from the array base saved at SP+2604 plus S2 *
                        // 4.
                        c.V0 = (uint)(c.V0 + (c.T0));
                        do
                        {
                            m.WriteU32(((c.V0 + 0)), (c.A3));
                            c.V0 = (uint)(c.V0 + ((uint)(4)));
                            c.A1 = (uint)(c.A1 + ((uint)(4)));
                            c.V1 = (uint)(c.V1 - ((uint)(1)));
                            if (c.V1 == c.A0)
                            {
                                break;
                            }
                            // S2 is raised on every pass except the last, and the increment after
                            // the loop makes its total equal the number of entries written.
                            // Irq.Poll lets pending interrupts run during long runs.
                            c.S2 = (uint)(c.S2 + ((uint)(1)));
                            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                        } while(true);
                        c.S2 = (uint)(c.S2 + ((uint)(1)));
                    }
                }
                else
                {
                    c.S6 = (uint)(c.S3 & ((uint)(3)));
                    c.V0 = (uint)(17);
                    // Symbol 17 reads three extra bits that give a run of 3–10 zeros.
                    if (c.V1 == c.V0)
                    {
                        c.S6 = (uint)(c.S3 & ((uint)(127)));
                        c.S6 = (uint)(c.S3 & ((uint)(7)));
                        // This is the same consume-then-refill sequence as for symbol 16, with
                        // three bits. A3 is not kept across the callback because it is cleared
                        // after the run.
                        c.S1 = (uint)(c.S1 - ((uint)(3)));
                        c.S3 = (uint)(c.S3 >> (int)((uint)((byte)(3))));
                        if ((int)(c.S1) < (int)((uint)(0)))
                        {
                            c.S1 = (uint)(c.S1 + ((uint)(16)));
                            if (c.S4 == c.S5)
                            {
                                c.V0 = m.ReadU32(((c.S0 + 4)));
                                c.A0 = c.S0;
                                m.WriteU32(((c.A0 + 12)), (c.S5));
                                m.WriteU32(((c.A0 + 16)), (c.S5));
                                m.WriteU32(((c.A0 + 20)), (c.S3));
                                m.WriteU32(((c.A0 + 24)), (c.S1));
                                m.WriteU32(((c.A0 + 36)), (c.S7));
                                m.WriteU32(((c.A0 + 40)), (c.FP));
                                m.WriteU32(((c.A0 + 72)), (c.S6));
                                m.WriteU32(((c.SP + 2612)), (c.A1));
                                c.RA = 0x80085190; // JALR address
                                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                                // As at the other refill sites, the callback's return value
                                // replaces S0, so every field is read again from the new
                                // structure.
                                c.S0 = c.V0;
                                c.S4 = m.ReadU32(((c.S0 + 12)));
                                c.S5 = m.ReadU32(((c.S0 + 16)));
                                c.S3 = m.ReadU32(((c.S0 + 20)));
                                c.S1 = m.ReadU32(((c.S0 + 24)));
                                c.S7 = m.ReadU32(((c.S0 + 36)));
                                c.FP = m.ReadU32(((c.S0 + 40)));
                                c.S6 = m.ReadU32(((c.S0 + 72)));
                                c.A1 = m.ReadU32(((c.SP + 2612)));
                            }
                            c.V0 = (uint)(m.ReadU16(((c.S4 + 0))));
                            c.S4 = (uint)(c.S4 + ((uint)(2)));
                            c.V0 = (uint)(uint)(c.V0 << (int)((byte)(((c.S1 & ((int)(31)))))));
                            c.S3 = (uint)(c.S3 | (c.V0));
                        }
                        c.V1 = (uint)(c.S6 + ((uint)(2)));
                        c.T1 = (uint)((4294967295));
                        if (c.V1 == c.T1)
                        {
                            c.V0 = (uint)(uint)(c.S2 << (int)((byte)((2))));
                        }
                        else
                        {
                            c.V0 = (uint)(uint)(c.S2 << (int)((byte)((2))));
                            c.A0 = c.T1;
                            c.T0 = m.ReadU32(((c.SP + 2604)));
                            c.V0 = (uint)(c.V0 + (c.T0));
                            do
                            {
                                // Zero runs store 0 rather than A3.
                                m.WriteU32(((c.V0 + 0)), ((uint)(0)));
                                c.V0 = (uint)(c.V0 + ((uint)(4)));
                                c.A1 = (uint)(c.A1 + ((uint)(4)));
                                c.V1 = (uint)(c.V1 - ((uint)(1)));
                                if (c.V1 == c.A0)
                                {
                                    break;
                                }
                                c.S2 = (uint)(c.S2 + ((uint)(1)));
                                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                            } while(true);
                            c.S2 = (uint)(c.S2 + ((uint)(1)));
                        }
                        // After a zero run the last value is 0, so a following symbol 16 repeats
                        // zeros.
                        c.A3 = (uint)(0);
                    }
                    else
                    {
                        // Any symbol of 18 or above reads seven extra bits that give a run of
                        // zeros.
                        c.S6 = (uint)(c.S3 & ((uint)(127)));
                        c.S1 = (uint)(c.S1 - ((uint)(7)));
                        c.S3 = (uint)(c.S3 >> (int)((uint)((byte)(7))));
                        if ((int)(c.S1) < (int)((uint)(0)))
                        {
                            c.S1 = (uint)(c.S1 + ((uint)(16)));
                            if (c.S4 == c.S5)
                            {
                                c.V0 = m.ReadU32(((c.S0 + 4)));
                                c.A0 = c.S0;
                                m.WriteU32(((c.A0 + 12)), (c.S5));
                                m.WriteU32(((c.A0 + 16)), (c.S5));
                                m.WriteU32(((c.A0 + 20)), (c.S3));
                                m.WriteU32(((c.A0 + 24)), (c.S1));
                                m.WriteU32(((c.A0 + 36)), (c.S7));
                                m.WriteU32(((c.A0 + 40)), (c.FP));
                                m.WriteU32(((c.A0 + 72)), (c.S6));
                                m.WriteU32(((c.SP + 2612)), (c.A1));
                                c.RA = 0x80085244; // JALR address
                                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                                c.S0 = c.V0;
                                c.S4 = m.ReadU32(((c.S0 + 12)));
                                c.S5 = m.ReadU32(((c.S0 + 16)));
                                c.S3 = m.ReadU32(((c.S0 + 20)));
                                c.S1 = m.ReadU32(((c.S0 + 24)));
                                c.S7 = m.ReadU32(((c.S0 + 36)));
                                c.FP = m.ReadU32(((c.S0 + 40)));
                                c.S6 = m.ReadU32(((c.S0 + 72)));
                                c.A1 = m.ReadU32(((c.SP + 2612)));
                            }
                            c.V0 = (uint)(m.ReadU16(((c.S4 + 0))));
                            c.S4 = (uint)(c.S4 + ((uint)(2)));
                            c.V0 = (uint)(uint)(c.V0 << (int)((byte)(((c.S1 & ((int)(31)))))));
                            c.S3 = (uint)(c.S3 | (c.V0));
                        }
                        // V1 = S6 + 10 gives S6 + 11 writes. For example, S6 = 0 stores 11 zeros
                        // and S6 = 127 stores 138.
                        c.V1 = (uint)(c.S6 + ((uint)(10)));
                        c.T1 = (uint)((4294967295));
                        if (c.V1 == c.T1)
                        {
                            c.V0 = (uint)(uint)(c.S2 << (int)((byte)((2))));
                        }
                        else
                        {
                            c.V0 = (uint)(uint)(c.S2 << (int)((byte)((2))));
                            c.A0 = c.T1;
                            c.T0 = m.ReadU32(((c.SP + 2604)));
                            c.V0 = (uint)(c.V0 + (c.T0));
                            do
                            {
                                m.WriteU32(((c.V0 + 0)), ((uint)(0)));
                                c.V0 = (uint)(c.V0 + ((uint)(4)));
                                c.A1 = (uint)(c.A1 + ((uint)(4)));
                                c.V1 = (uint)(c.V1 - ((uint)(1)));
                                if (c.V1 == c.A0)
                                {
                                    break;
                                }
                                c.S2 = (uint)(c.S2 + ((uint)(1)));
                                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                            } while(true);
                            c.S2 = (uint)(c.S2 + ((uint)(1)));
                        }
                        c.A3 = (uint)(0);
                    }
                }
            }
            // S2 is compared signed against the total entry count at SP+2592. While it falls
            // short, control passes to 0x80084FB4 to decode the next symbol, and this function
            // returns straight after.
            c.T1 = m.ReadU32(((c.SP + 2592)));
            c.V0 = (uint)(((int)(c.S2) < (int)(c.T1)) ? 1 : 0);
            if ((c.V0) != 0)
            {
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80084FB4); // JAL target
                return;
            }
            // A nonzero function pointer at S0+0 is called with the register state written into
            // the structure. S0 and the register copies are then reloaded from the pointer it
            // returns.
            c.V0 = m.ReadU32(((c.S0 + 0)));
            c.A0 = c.S0;
            if (c.V0 != (uint)(0))
            {
                m.WriteU32(((c.A0 + 12)), (c.S4));
                m.WriteU32(((c.A0 + 16)), (c.S5));
                m.WriteU32(((c.A0 + 20)), (c.S3));
                m.WriteU32(((c.A0 + 24)), (c.S1));
                m.WriteU32(((c.A0 + 36)), (c.S7));
                m.WriteU32(((c.A0 + 40)), (c.FP));
                m.WriteU32(((c.A0 + 72)), (c.S6));
                c.RA = 0x800852F8; // JALR address
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                c.S0 = c.V0;
                c.S4 = m.ReadU32(((c.S0 + 12)));
                c.S5 = m.ReadU32(((c.S0 + 16)));
                c.S3 = m.ReadU32(((c.S0 + 20)));
                c.S1 = m.ReadU32(((c.S0 + 24)));
                c.S7 = m.ReadU32(((c.S0 + 36)));
                c.FP = m.ReadU32(((c.S0 + 40)));
                c.S6 = m.ReadU32(((c.S0 + 72)));
            }
            // The first call to 0x80083E00 gets A0 = the state, A1 = the buffer at SP+40, A2 = the
            // count at SP+2600 and A3 = 257. The stack words at SP+16 to SP+32 hold two table
            // addresses, the addresses S0+56 and S0+64, and 9.
            c.A0 = c.S0;
            c.A1 = (uint)(c.SP + ((uint)(40)));
            c.A2 = m.ReadU32(((c.SP + 2600)));
            c.V0 = m.ReadU32(((c.S0 + 44)));
            c.A3 = (uint)(257);
            // The word at S0+44 is copied to S0+52 before the call.
            m.WriteU32(((c.S0 + 52)), (c.V0));
            c.V0 = 2148139008;
            c.V0 = (uint)(c.V0 + ((uint)(28608)));
            m.WriteU32(((c.SP + 16)), (c.V0));
            c.V0 = 2148139008;
            c.V0 = (uint)(c.V0 + ((uint)(28672)));
            m.WriteU32(((c.SP + 20)), (c.V0));
            c.V0 = (uint)(c.S0 + ((uint)(56)));
            m.WriteU32(((c.SP + 24)), (c.V0));
            c.V0 = (uint)(c.S0 + ((uint)(64)));
            m.WriteU32(((c.SP + 28)), (c.V0));
            c.V0 = (uint)(((uint)(9)));
            m.WriteU32(((c.SP + 32)), (c.V0));
            c.RA = 0x80085364; // JALR address
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80083E00); // JAL target
            // The same check of the callback at S0+0 follows each call to 0x80083E00.
            c.V0 = m.ReadU32(((c.S0 + 0)));
            c.A0 = c.S0;
            if (c.V0 != (uint)(0))
            {
                m.WriteU32(((c.A0 + 12)), (c.S4));
                m.WriteU32(((c.A0 + 16)), (c.S5));
                m.WriteU32(((c.A0 + 20)), (c.S3));
                m.WriteU32(((c.A0 + 24)), (c.S1));
                m.WriteU32(((c.A0 + 36)), (c.S7));
                m.WriteU32(((c.A0 + 40)), (c.FP));
                m.WriteU32(((c.A0 + 72)), (c.S6));
                c.RA = 0x80085394; // JALR address
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                c.S0 = c.V0;
                c.S4 = m.ReadU32(((c.S0 + 12)));
                c.S5 = m.ReadU32(((c.S0 + 16)));
                c.S3 = m.ReadU32(((c.S0 + 20)));
                c.S1 = m.ReadU32(((c.S0 + 24)));
                c.S7 = m.ReadU32(((c.S0 + 36)));
                c.FP = m.ReadU32(((c.S0 + 40)));
                c.S6 = m.ReadU32(((c.S0 + 72)));
            }
            // The second call uses A1 = the array base from SP+2604 plus the SP+2600 count times
            // 4, so a count of 3 starts 12 bytes in. A2 comes from SP+2596 and A3 is 0, and the
            // stack words hold two other table addresses, S0+60, S0+68 and 6.
            c.A0 = c.S0;
            c.A3 = (uint)(0);
            c.V0 = 2148139008;
            c.V0 = (uint)(c.V0 + ((uint)(28736)));
            m.WriteU32(((c.SP + 16)), (c.V0));
            c.V0 = 2148139008;
            c.T0 = m.ReadU32(((c.SP + 2600)));
            c.T1 = m.ReadU32(((c.SP + 2604)));
            c.A2 = m.ReadU32(((c.SP + 2596)));
            c.V0 = (uint)(c.V0 + ((uint)(28796)));
            m.WriteU32(((c.SP + 20)), (c.V0));
            c.V0 = (uint)(c.S0 + ((uint)(60)));
            m.WriteU32(((c.SP + 24)), (c.V0));
            c.V0 = (uint)(c.S0 + ((uint)(68)));
            m.WriteU32(((c.SP + 28)), (c.V0));
            c.V0 = (uint)(((uint)(6)));
            m.WriteU32(((c.SP + 32)), (c.V0));
            c.A1 = (uint)(c.T0 << (int)((byte)((2))));
            c.A1 = (uint)(c.T1 + (c.A1));
            c.RA = 0x80085794; // JALR address
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80083E00); // JAL target
            c.V0 = m.ReadU32(((c.S0 + 0)));
            c.A0 = c.S0;
            if (c.V0 != (uint)(0))
            {
                m.WriteU32(((c.A0 + 12)), (c.S4));
                m.WriteU32(((c.A0 + 16)), (c.S5));
                m.WriteU32(((c.A0 + 20)), (c.S3));
                m.WriteU32(((c.A0 + 24)), (c.S1));
                m.WriteU32(((c.A0 + 36)), (c.S7));
                m.WriteU32(((c.A0 + 40)), (c.FP));
                m.WriteU32(((c.A0 + 72)), (c.S6));
                c.RA = 0x800857C4; // JALR address
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                c.S0 = c.V0;
                c.S4 = m.ReadU32(((c.S0 + 12)));
                c.S5 = m.ReadU32(((c.S0 + 16)));
                c.S3 = m.ReadU32(((c.S0 + 20)));
                c.S1 = m.ReadU32(((c.S0 + 24)));
                c.S7 = m.ReadU32(((c.S0 + 36)));
                c.FP = m.ReadU32(((c.S0 + 40)));
            }
            // Around the call to 0x80084364, the bit reader and S7/FP are stored into the state
            // and then read back from the same S0, which this call does not replace.
            c.A0 = c.S0;
            m.WriteU32(((c.S0 + 36)), (c.S7));
            m.WriteU32(((c.S0 + 40)), (c.FP));
            m.WriteU32(((c.S0 + 12)), (c.S4));
            m.WriteU32(((c.S0 + 16)), (c.S5));
            m.WriteU32(((c.S0 + 20)), (c.S3));
            m.WriteU32(((c.S0 + 24)), (c.S1));
            c.RA = 0x80085800; // JALR address
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80084364); // JAL target
            c.S7 = m.ReadU32(((c.S0 + 36)));
            c.FP = m.ReadU32(((c.S0 + 40)));
            c.S4 = m.ReadU32(((c.S0 + 12)));
            c.S5 = m.ReadU32(((c.S0 + 16)));
            c.S3 = m.ReadU32(((c.S0 + 20)));
            c.S1 = m.ReadU32(((c.S0 + 24)));
            // The word at SP+2584 picks the exit. If it is zero, control continues at 0x80084B5C
            // with S6 holding the lowest buffered bit; otherwise the frame is unwound here.
            c.T1 = m.ReadU32(((c.SP + 2584)));
            if (c.T1 == (uint)(0))
            {
                c.S6 = (uint)(c.S3 & ((uint)(1)));
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80084B5C); // JAL target
                return;
            }
            c.S6 = (uint)(c.S3 & ((uint)(1)));
            // Restores RA, FP and S0–S7 from the top of the frame and then releases all 2664
            // bytes, so the restored RA leads back to this routine's caller.
            c.RA = m.ReadU32(((c.SP + 2660)));
            c.FP = m.ReadU32(((c.SP + 2656)));
            c.S7 = m.ReadU32(((c.SP + 2652)));
            c.S6 = m.ReadU32(((c.SP + 2648)));
            c.S5 = m.ReadU32(((c.SP + 2644)));
            c.S4 = m.ReadU32(((c.SP + 2640)));
            c.S3 = m.ReadU32(((c.SP + 2636)));
            c.S2 = m.ReadU32(((c.SP + 2632)));
            c.S1 = m.ReadU32(((c.SP + 2628)));
            c.S0 = m.ReadU32(((c.SP + 2624)));
            c.SP = (uint)(c.SP + ((uint)(2664)));
        }
    }
}
