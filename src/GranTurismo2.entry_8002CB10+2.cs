/*
 * Runs inside a 192-byte stack frame that is already set up, reading saved values and arguments
 * from it, and releases the frame when it returns. The first method picks a row from a byte flag
 * and makes a first call. It then either walks a list of 20-byte records or runs a chain of lookup
 * calls, and may compute and pass on a further value. For S7 below 12 it runs a case from a table
 * of 12 code addresses. The inline case turns a number into a byte list ending in 0xFF, and then
 * fills one 12-byte block for each byte from a table of 12-byte records. entry_8002CDC4 runs that
 * same case as its own entry, and entry_8002D058 is a separate routine with its own 72-byte frame.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    /// <summary>Static recompiled functions.</summary>
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Registers and memory move only through c and m. Each Dispatcher.Call is made with RA set
        /// to the address that follows it, so the callee returns to the next step. Stack arguments
        /// five and up go at SP+16 to SP+28. SP+192 and SP+196 sit just above this frame and are
        /// read as values the caller left there.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_8002CB10(CpuContext c, IMemory m)
        {
            c.V0 = 0x801D0000u;
            c.V1 = m.ReadU8(c.V0 - 26462u);
            // The byte is 0..255, so the signed compares act as plain ranges. Values 2 and 3
            // choose S6 + 20, and any other value keeps S6 + 38. For example, a byte of 3 passes
            // the < 4 test and fails the < 2 test, so S4 = S6 + 20.
            c.V0 = ((int)c.V1 < 4 ? 1u : 0u);
            c.S4 = c.S6 + 38u;
            if (c.V0 != 0u)
            {
                c.V0 = ((int)c.V1 < 2 ? 1u : 0u);
                if (c.V0 == 0u)
                {
                    c.S4 = c.S6 + 20u;
                }
            }
            // The four register arguments plus a fifth stack argument of 0 go to 0x8006AC90. Its
            // result in V0 is used just below.
            c.A0 = c.SP + 32u;
            c.A1 = 0x801C0000u;
            c.A1 += 27748;
            c.A2 = c.S5 + 4u;
            c.A3 = c.S4;
            m.WriteU32(c.SP + 16u, 0u);
            c.RA = 0x8002CB54u;
            Dispatcher.Call(c, m, 0x8006AC90u);
            // Three halfwords are written at 0x80030000 - 1824: S5 + 2 at +0, S4 - 5 at +2, and
            // the 0x8006AC90 result plus 5 at +4. For example, a result of 40 stores 45 at +4.
            c.A2 = 0x80030000u;
            c.A1 = c.A2 - 1824u;
            c.V1 = c.S5 + 2u;
            c.A0 = m.ReadU32(c.SP + 192u);
            c.V0 = c.V0 + 5u;
            m.WriteU16(c.A2 - 1824u, (ushort)c.V1);
            m.WriteU16(c.A1 + 4u, (ushort)c.V0);
            c.V0 = c.S4 - 5u;
            m.WriteU16(c.A1 + 2u, (ushort)c.V0);
            c.RA = 0x8002CB7Cu;
            Dispatcher.Call(c, m, 0x8006B77Cu);
            // From here S4 is the running row: it moves down 12 now and 9 after each later item
            // that is passed on.
            c.S4 = c.S4 + 12u;
            c.V0 = 0x800B0000u;
            c.T0 = m.ReadU32(c.SP + 136u);
            // A zero flag byte takes the record-list path, and any other value takes the chain of
            // calls in the else branch.
            c.V0 = m.ReadU8(c.V0 - 27364u);
            c.S3 = (uint)(short)(m.ReadU16(c.T0 + 4u));
            if (c.V0 == 0u)
            {
                // S2 is the first index and S3, the signed halfword at [SP+136]+4, is the end. A
                // zero word at SP+140 gives FP - 1 entries, otherwise FP entries. For example, S3
                // = 5 and FP = 3 give indices 3 and 4, or 2 to 4 when the flag is set.
                c.T0 = m.ReadU32(c.SP + 140u);
                c.V1 = c.FP - 1u;
                if (c.T0 == 0u)
                {
                    c.V0 = (uint)(c.S3 - c.V1);
                }
                else
                {
                    c.V0 = c.S3 - 1u;
                    c.V0 = (uint)(c.V0 - c.V1);
                }
                c.S2 = c.V0;
                // FP is reused as the constant 2 for the fourth stack argument and is restored
                // from SP+184 at the end. S0 = S2 * 20 + 8 is the byte offset of entry S2 in
                // records of stride 20.
                c.S1 = c.SP + 64u;
                c.FP = 2u;
                c.V0 = c.S2 << ((int)c.FP & 31);
                c.V0 = (uint)(c.V0 + c.S2);
                c.V0 = c.V0 << ((int)c.FP & 31);
                c.S0 = c.V0 + 8u;
                while (true)
                {
                    c.V0 = ((int)c.S2 < (int)c.S3 ? 1u : 0u);
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    // A negative index is skipped without a call and without moving the row, but
                    // S0 and S2 still advance so the offset stays in step with the index.
                    if ((int)c.S2 >= 0)
                    {
                        c.T0 = m.ReadU32(c.SP + 136u);
                        c.V0 = (uint)(c.T0 + c.S0);
                        c.A1 = m.ReadU32(c.V0);
                        c.A0 = c.S1;
                        c.RA = 0x8002CC00u;
                        // The word at [SP+136] + S0 goes to 0x80068734 with the buffer at SP+64.
                        // That same buffer is then passed to 0x8006B3F4 at column S5 + 70 and row
                        // S4, with stack arguments 7, 5, 0 and FP (2).
                        Dispatcher.Call(c, m, 0x80068734u);
                        c.A0 = c.SP + 32u;
                        c.A1 = c.S1;
                        c.A2 = c.S5 + 70u;
                        c.A3 = c.S4;
                        c.T0 = 7u;
                        m.WriteU32(c.SP + 16u, c.T0);
                        c.T0 = 5u;
                        m.WriteU32(c.SP + 20u, c.T0);
                        m.WriteU32(c.SP + 24u, 0u);
                        m.WriteU32(c.SP + 28u, c.FP);
                        c.RA = 0x8002CC2Cu;
                        Dispatcher.Call(c, m, 0x8006B3F4u);
                        c.S4 = c.S4 + 9u;
                    }
                    c.S0 = c.S0 + 20u;
                    c.S2 = c.S2 + 1u;
                    Irq.Poll(c, m);
                }
            }
            else
            {
                // Here there is a chain of calls: 0x8003D1E4 on [SP+196] + 44, then 0x8005E378
                // with [SP+136] and that result minus 1. That result is then passed through the
                // SP+64 buffer to 0x8006B3F4.
                c.T0 = m.ReadU32(c.SP + 196u);
                c.A0 = c.T0 + 44u;
                c.RA = 0x8002CC48u;
                Dispatcher.Call(c, m, 0x8003D1E4u);
                c.A0 = m.ReadU32(c.SP + 136u);
                c.A1 = c.V0 - 1u;
                c.RA = 0x8002CC54u;
                Dispatcher.Call(c, m, 0x8005E378u);
                c.S0 = c.SP + 64u;
                c.A0 = c.S0;
                c.A1 = c.V0;
                c.RA = 0x8002CC64u;
                Dispatcher.Call(c, m, 0x80068734u);
                c.A0 = c.SP + 32u;
                c.A1 = c.S0;
                // S3, S2, S1 and S0 hold the column and the stack arguments 7, 5 and 2, so the
                // next call can reuse them.
                c.S3 = c.S5 + 70u;
                c.A2 = c.S3;
                c.A3 = c.S4;
                c.S2 = 7u;
                c.S1 = 5u;
                c.S0 = 2u;
                m.WriteU32(c.SP + 16u, c.S2);
                m.WriteU32(c.SP + 20u, c.S1);
                m.WriteU32(c.SP + 24u, 0u);
                m.WriteU32(c.SP + 28u, c.S0);
                c.RA = 0x8002CC98u;
                Dispatcher.Call(c, m, 0x8006B3F4u);
                c.A0 = c.SP + 32u;
                c.A1 = 0x80030000u;
                c.A1 -= 3464;
                // The second item starts at S5 + 70 minus the value the previous 0x8006B3F4 call
                // returned. For example, a return of 100 gives column S5 - 30.
                c.V0 = c.V0 - 70u;
                c.A2 = (uint)(c.S5 - c.V0);
                c.A3 = c.S4;
                m.WriteU32(c.SP + 16u, c.S2);
                m.WriteU32(c.SP + 20u, c.S1);
                m.WriteU32(c.SP + 24u, 0u);
                m.WriteU32(c.SP + 28u, c.S0);
                c.RA = 0x8002CCC4u;
                Dispatcher.Call(c, m, 0x8006B3F4u);
                // A third call, to 0x8006AC90, uses the same column S5 + 70 and row. Then the row
                // moves down 9 once for this whole branch.
                c.A0 = c.SP + 32u;
                c.A1 = 0x80030000u;
                c.A1 -= 3460;
                c.A2 = c.S3;
                c.A3 = c.S4;
                m.WriteU32(c.SP + 16u, 0u);
                c.RA = 0x8002CCE0u;
                Dispatcher.Call(c, m, 0x8006AC90u);
                c.S4 = c.S4 + 9u;
            }
            // When the word at SP+140 is nonzero, the extra value below is skipped. Both paths end
            // with V0 = (S7 < 12), which is the test for the case table.
            c.T0 = m.ReadU32(c.SP + 140u);
            if (c.T0 != 0u)
            {
                c.V0 = (c.S7 < 12u ? 1u : 0u);
            }
            else
            {
                c.V0 = (c.S7 < 12u ? 1u : 0u);
                c.V0 = 0x80040000u;
                c.V1 = m.ReadU32(c.V0 + 28516u);
                c.V0 = 0xAAAA0000u;
                c.V0 = (uint)(c.V0 | 0xAAABu);
                // Taking the high word of an unsigned multiply by 0xAAAAAAAB and shifting it right
                // by 1 gives floor(word / 3). For example, 300 gives 100.
                ulong product1 = (ulong)c.V1 * c.V0; c.LO = (uint)product1; c.HI = (uint)(product1 >> 32);
                c.A0 = 0x91A20000u;
                c.V0 = 0x80030000u;
                c.V1 = m.ReadU8(c.V0 - 1948u);
                c.A0 = (uint)(c.A0 | 0xB3C5u);
                // The low four bits of the byte are multiplied by 1000 using shifts and subtracts:
                // ((n*32 - n)*4 + n)*8. For example, n = 9 gives 9000.
                c.V1 = (uint)(c.V1 & 0xFu);
                c.V0 = c.V1 << 5;
                c.V0 = (uint)(c.V0 - c.V1);
                c.V0 = c.V0 << 2;
                c.A2 = c.HI;
                c.V0 = (uint)(c.V0 + c.V1);
                c.V0 = c.V0 << 3;
                // The high word of a signed multiply by 0x91A2B3C5, plus the dividend, then >> 9
                // and minus the sign bit, is signed division by 900 with truncation. For example,
                // 9000 gives 10.
                long product2 = (long)(int)c.V0 * (int)c.A0; c.LO = (uint)product2; c.HI = (uint)(product2 >> 32);
                c.T0 = m.ReadU32(c.SP + 196u);
                c.S0 = c.SP + 64u;
                c.A1 = m.ReadU32(c.T0 + 1964u);
                c.A0 = c.S0;
                // The value is word / 3 minus the word at [SP+196] + 1964, plus the quotient. For
                // example, 300 / 3 - 40 + 10 = 70, and this goes to 0x80068734 and then to
                // 0x8006B3F4 as before.
                c.V1 = c.A2 >> 1;
                c.A2 = (uint)(c.V1 - c.A1);
                c.T1 = c.HI;
                c.A1 = (uint)(c.T1 + c.V0);
                c.A1 = (uint)((int)c.A1 >> 9);
                c.V0 = (uint)((int)c.V0 >> 31);
                c.A1 = (uint)(c.A1 - c.V0);
                c.A1 = (uint)(c.A2 + c.A1);
                c.RA = 0x8002CD6Cu;
                Dispatcher.Call(c, m, 0x80068734u);
                c.A0 = c.SP + 32u;
                c.A1 = c.S0;
                c.A2 = c.S5 + 70u;
                c.A3 = c.S4;
                c.V0 = 7u;
                m.WriteU32(c.SP + 16u, c.V0);
                c.V0 = 5u;
                m.WriteU32(c.SP + 20u, c.V0);
                c.V0 = 2u;
                m.WriteU32(c.SP + 24u, 0u);
                m.WriteU32(c.SP + 28u, c.V0);
                c.RA = 0x8002CD9Cu;
                Dispatcher.Call(c, m, 0x8006B3F4u);
                c.V0 = (c.S7 < 12u ? 1u : 0u);
            }
            // S7 of 12 or more, and any value above that as an unsigned compare, skips the table
            // and goes straight to the restore.
            if (c.V0 == 0u)
            {
                c.V0 = 0x80030000u;
            }
            else
            {
                // The table at 0x80030000 - 3400 holds one 4-byte code address for each S7 value
                // from 0 to 11.
                c.V0 = 0x80030000u;
                c.V0 -= 3400;
                c.V1 = c.S7 << 2;
                c.V1 = (uint)(c.V1 + c.V0);
                c.V0 = m.ReadU32(c.V1);
                // A table entry of 0x8002CDC4 runs that case inline here. An entry of 0x8002D028,
                // the address right after the case's last call, means nothing to do and goes to
                // the restore.
                if (c.V0 == 0x8002CDC4u)
                {
                    c.A0 = c.SP + 32u;
                    c.A1 = 0x801C0000u;
                    c.A1 += 27728;
                    // Next come a call to 0x8006AC90 at column S5 + 4 and row S6 + 8, and then a
                    // call to 0x8007DA80 on the SP+32 area.
                    c.A2 = c.S5 + 4u;
                    c.A3 = c.S6 + 8u;
                    m.WriteU32(c.SP + 16u, 0u);
                    c.RA = 0x8002CDE0u;
                    Dispatcher.Call(c, m, 0x8006AC90u);
                    c.A0 = c.SP + 32u;
                    c.A1 = 0x80090000u;
                    c.A1 += 12592;
                    c.RA = 0x8002CDF0u;
                    Dispatcher.Call(c, m, 0x8007DA80u);
                    // A2 becomes min(max(h, 1), w), where h is the signed halfword at [SP+196] +
                    // 1588 and w is the word at SP+144. For example, h = 0 and w = 5 give 1, and h
                    // = 7 and w = 23 give 7.
                    c.T0 = m.ReadU32(c.SP + 196u);
                    c.A2 = (uint)(short)(m.ReadU16(c.T0 + 1588u));
                    if ((int)c.A2 <= 0)
                    {
                        c.A2 = 1u;
                    }
                    c.T0 = m.ReadU32(c.SP + 144u);
                    c.V0 = ((int)c.T0 < (int)c.A2 ? 1u : 0u);
                    c.S1 = c.SP + 64u;
                    if (c.V0 != 0u)
                    {
                        c.A2 = c.T0;
                    }
                    // S5 is the column for the first block, and it moves right 8 for each block
                    // written.
                    c.S5 = c.S5 + 12u;
                    // For S7 equal to 1, 6 or 10, A2 is capped at 999 and passed to 0x8008CF34 to
                    // write into SP+128, together with the address 0x80030000 - 3456. 0x8008CFC4
                    // on that buffer returns the count S0 that the copy uses.
                    if (c.S7 == 6u || c.S7 == 1u || c.S7 == 10u)
                    {
                        c.V0 = ((int)c.A2 < 1000 ? 1u : 0u);
                        c.S3 = c.SP + 128u;
                        if (c.V0 == 0u)
                        {
                            c.A2 = 999u;
                        }
                        c.A0 = c.S3;
                        c.A1 = 0x80030000u;
                        c.A1 -= 3456;
                        c.RA = 0x8002CE78u;
                        Dispatcher.Call(c, m, 0x8008CF34u);
                        c.A0 = c.S3;
                        c.RA = 0x8002CE80u;
                        Dispatcher.Call(c, m, 0x8008CFC4u);
                        c.S0 = c.V0;
                        c.S2 = 0u;
                        if ((int)c.S0 > 0)
                        {
                            c.A0 = c.S3;
                            while (true)
                            {
                                c.V0 = (uint)(c.A0 + c.S2);
                                c.V0 = m.ReadU8(c.V0);
                                c.S2 = c.S2 + 1u;
                                // Each byte has 48, the ASCII code of '0', taken off before it is
                                // stored at SP+64 onward. S1 ends one past the last stored byte.
                                // With a count of 0 or less, nothing is copied.
                                c.V0 = c.V0 - 48u;
                                m.WriteU8(c.S1, (byte)c.V0);
                                c.V0 = ((int)c.S2 < (int)c.S0 ? 1u : 0u);
                                if (c.V0 == 0u)
                                {
                                    break;
                                }
                                c.S1 = c.S1 + 1u;
                                Irq.Poll(c, m);
                            }
                            c.S1 = c.S1 + 1u;
                        }
                        // The column moves right 8 for each count short of 4. For example, a count
                        // of 2 adds 16, and a count of 4 adds nothing.
                        c.V0 = 4u;
                        c.V0 = (uint)(c.V0 - c.S0);
                        c.V0 = c.V0 << 3;
                        c.S5 = c.S5 + c.V0;
                    }
                    else
                    {
                        // The high word of a signed multiply by 0x66666667, shifted right by 2 and
                        // minus the sign bit, gives A2 / 10 truncated. A zero tens value writes no
                        // byte and instead moves the column by 8.
                        c.V0 = 0x66660000u;
                        c.V0 = (uint)(c.V0 | 0x6667u);
                        long product3 = (long)(int)c.A2 * (int)c.V0; c.LO = (uint)product3; c.HI = (uint)(product3 >> 32);
                        c.V0 = (uint)((int)c.A2 >> 31);
                        c.T0 = c.HI;
                        c.V1 = (uint)((int)c.T0 >> 2);
                        c.S0 = (uint)(c.V1 - c.V0);
                        if (c.S0 != 0u)
                        {
                            m.WriteU8(c.S1, (byte)c.S0);
                            c.S1 = c.S1 + 1u;
                        }
                        else
                        {
                            c.S5 = c.S5 + 8u;
                        }
                        // The list is the units of A2, then the byte 11, then w's tens byte if
                        // nonzero, then w's units byte. For example, A2 = 7 and w = 23 give 7, 11,
                        // 2, 3, and the column moves by 8 because 7 has no tens byte.
                        c.V0 = 0x66660000u;
                        c.T0 = m.ReadU32(c.SP + 144u);
                        c.V0 = (uint)(c.V0 | 0x6667u);
                        long product4 = (long)(int)c.T0 * (int)c.V0; c.LO = (uint)product4; c.HI = (uint)(product4 >> 32);
                        c.V0 = c.S0 << 2;
                        c.V0 = (uint)(c.V0 + c.S0);
                        c.V0 = c.V0 << 1;
                        c.V0 = (uint)(c.A2 - c.V0);
                        m.WriteU8(c.S1, (byte)c.V0);
                        c.S1 = c.S1 + 1u;
                        c.V0 = 0xBu;
                        m.WriteU8(c.S1, (byte)c.V0);
                        c.T0 = c.HI;
                        c.V1 = (uint)((int)c.T0 >> 2);
                        c.T0 = m.ReadU32(c.SP + 144u);
                        c.V0 = (uint)((int)c.T0 >> 31);
                        c.S0 = (uint)(c.V1 - c.V0);
                        c.S1 = c.S1 + 1u;
                        if (c.S0 != 0u)
                        {
                            m.WriteU8(c.S1, (byte)c.S0);
                            c.S1 = c.S1 + 1u;
                        }
                        c.V0 = c.S0 << 2;
                        c.V0 = (uint)(c.V0 + c.S0);
                        c.T0 = m.ReadU32(c.SP + 144u);
                        c.V0 = c.V0 << 1;
                        c.V0 = (uint)(c.T0 - c.V0);
                        m.WriteU8(c.S1, (byte)c.V0);
                        c.S1 = c.S1 + 1u;
                    }
                    // 0xFF is read back as signed -1 and ends the list. An empty list writes no
                    // blocks.
                    c.V0 = 0xFFFFFFFFu;
                    m.WriteU8(c.S1, (byte)c.V0);
                    c.S0 = (uint)(sbyte)(m.ReadU8(c.SP + 64u));
                    c.S1 = c.SP + 65u;
                    if ((int)c.S0 >= 0)
                    {
                        c.V0 = 0x80030000u;
                        c.S2 = c.V0 - 2292u;
                        c.S4 = c.S2 + 2u;
                        c.S3 = c.S2 - 4u;
                        while (true)
                        {
                            // 0x80081478 is called with [SP+192] and 0x284078 for each byte, and
                            // the pointer it returns in V0 receives a 12-byte block.
                            c.A1 = 0x280000u;
                            c.A0 = m.ReadU32(c.SP + 192u);
                            c.A1 |= 0x4078u;
                            c.RA = 0x8002CFA0u;
                            Dispatcher.Call(c, m, 0x80081478u);
                            // Record n is found at n * 12 from S2 = 0x80030000 - 2292. Its
                            // halfwords at +0 and +2 are sign-extended and halved by << 16 then >>
                            // 17.
                            c.A0 = c.S0 << 1;
                            c.A0 = c.A0 + c.S0;
                            c.A0 = c.A0 << 2;
                            c.V1 = c.A0 + c.S2;
                            c.A2 = c.V0;
                            c.V0 = c.A0 + c.S4;
                            c.A0 = c.A0 + c.S3;
                            c.V1 = m.ReadU16(c.V1);
                            c.V0 = m.ReadU16(c.V0);
                            c.V1 = c.V1 << 16;
                            c.V1 = (uint)((int)c.V1 >> 17);
                            c.V1 = (uint)(c.S5 - c.V1);
                            c.V0 = c.V0 << 16;
                            c.V0 = (uint)((int)c.V0 >> 17);
                            c.V0 = c.V0 - 19u;
                            // The first word packs column S5 minus half the first halfword with
                            // row S6 + 19 minus half the second halfword in the high half. For
                            // example, 16 and 10 at S5 = 100 and S6 = 50 give 92 + (64 << 16).
                            c.V0 = (uint)(c.S6 - c.V0);
                            c.V0 = c.V0 << 16;
                            c.V1 = (uint)(c.V1 + c.V0);
                            // The next two words are copied from n * 12 + S2 - 4 and n * 12 + S2,
                            // so the second copy includes the two halfwords just read.
                            m.WriteU32(c.A2, c.V1);
                            c.V0 = m.ReadU32(c.A0);
                            m.WriteU32(c.A2 + 4u, c.V0);
                            c.V0 = m.ReadU32(c.A0 + 4u);
                            c.S5 = c.S5 + 8u;
                            m.WriteU32(c.A2 + 8u, c.V0);
                            c.S0 = (uint)(sbyte)(m.ReadU8(c.S1));
                            if ((int)c.S0 < 0)
                            {
                                break;
                            }
                            c.S1 = c.S1 + 1u;
                            Irq.Poll(c, m);
                        }
                        c.S1 = c.S1 + 1u;
                    }
                    // After the last block, [SP+192] and the halfword at 0x80030000 - 2288 go to
                    // 0x8007DA44.
                    c.V0 = 0x80030000u;
                    c.A1 = m.ReadU16(c.V0 - 2288u);
                    c.A0 = m.ReadU32(c.SP + 192u);
                    c.RA = 0x8002D028u;
                    Dispatcher.Call(c, m, 0x8007DA44u);
                }
                else if (c.V0 != 0x8002D028u)
                {
                    Dispatcher.Call(c, m, c.V0);
                    return;
                }
            }
            // S0 to S7, FP and RA come back from SP+152 to SP+188, and the frame is released by
            // adding 192.
            c.RA = m.ReadU32(c.SP + 188u);
            c.FP = m.ReadU32(c.SP + 184u);
            c.S7 = m.ReadU32(c.SP + 180u);
            c.S6 = m.ReadU32(c.SP + 176u);
            c.S5 = m.ReadU32(c.SP + 172u);
            c.S4 = m.ReadU32(c.SP + 168u);
            c.S3 = m.ReadU32(c.SP + 164u);
            c.S2 = m.ReadU32(c.SP + 160u);
            c.S1 = m.ReadU32(c.SP + 156u);
            c.S0 = m.ReadU32(c.SP + 152u);
            c.SP = c.SP + 192u;
        }


        /// <summary>
        /// This method runs only the case that entry_8002CB10 handles inline for the table entry
        /// 0x8002CDC4, with the same frame layout, and then restores S0 to S7, FP and RA. It
        /// depends on S5, S6 and S7 and on the words at SP+144, SP+192 and SP+196 already being in
        /// place. It produces the same digit list, the same 12-byte blocks and the same final
        /// 0x8007DA44 call, and then releases the 192-byte frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_8002CDC4(CpuContext c, IMemory m)
        {
            c.A0 = c.SP + 32u;
            c.A1 = 0x801C0000u;
            c.A1 += 27728;
            c.A2 = c.S5 + 4u;
            c.A3 = c.S6 + 8u;
            m.WriteU32(c.SP + 16u, 0u);
            c.RA = 0x8002CDE0u;
            Dispatcher.Call(c, m, 0x8006AC90u);
            c.A0 = c.SP + 32u;
            c.A1 = 0x80090000u;
            c.A1 += 12592;
            c.RA = 0x8002CDF0u;
            Dispatcher.Call(c, m, 0x8007DA80u);
            c.T0 = m.ReadU32(c.SP + 196u);
            c.A2 = (uint)(short)(m.ReadU16(c.T0 + 1588u));
            // A non-positive halfword becomes 1, and then A2 is capped by the word at SP+144, so
            // A2 never exceeds that word.
            if ((int)c.A2 <= 0)
            {
                c.A2 = 1u;
            }
            c.T0 = m.ReadU32(c.SP + 144u);
            c.V0 = ((int)c.T0 < (int)c.A2 ? 1u : 0u);
            c.S1 = c.SP + 64u;
            if (c.V0 != 0u)
            {
                c.A2 = c.T0;
            }
            c.S5 = c.S5 + 12u;
            // Only S7 equal to 1, 6 or 10 takes the path through 0x8008CF34, with A2 capped at
            // 999.
            if (c.S7 == 6u || c.S7 == 1u || c.S7 == 10u)
            {
                c.V0 = ((int)c.A2 < 1000 ? 1u : 0u);
                c.S3 = c.SP + 128u;
                if (c.V0 == 0u)
                {
                    c.A2 = 999u;
                }
                c.A0 = c.S3;
                c.A1 = 0x80030000u;
                c.A1 -= 3456;
                c.RA = 0x8002CE78u;
                Dispatcher.Call(c, m, 0x8008CF34u);
                c.A0 = c.S3;
                c.RA = 0x8002CE80u;
                Dispatcher.Call(c, m, 0x8008CFC4u);
                c.S0 = c.V0;
                c.S2 = 0u;
                if ((int)c.S0 > 0)
                {
                    c.A0 = c.S3;
                    while (true)
                    {
                        c.V0 = (uint)(c.A0 + c.S2);
                        c.V0 = m.ReadU8(c.V0);
                        c.S2 = c.S2 + 1u;
                        c.V0 = c.V0 - 48u;
                        m.WriteU8(c.S1, (byte)c.V0);
                        c.V0 = ((int)c.S2 < (int)c.S0 ? 1u : 0u);
                        if (c.V0 == 0u)
                        {
                            break;
                        }
                        c.S1 = c.S1 + 1u;
                        Irq.Poll(c, m);
                    }
                    c.S1 = c.S1 + 1u;
                }
                // The column gains 8 for each count short of 4, as in the inline copy.
                c.V0 = 4u;
                c.V0 = (uint)(c.V0 - c.S0);
                c.V0 = c.V0 << 3;
                c.S5 = c.S5 + c.V0;
            }
            else
            {
                c.V0 = 0x66660000u;
                c.V0 = (uint)(c.V0 | 0x6667u);
                long product1 = (long)(int)c.A2 * (int)c.V0; c.LO = (uint)product1; c.HI = (uint)(product1 >> 32);
                c.V0 = (uint)((int)c.A2 >> 31);
                c.T0 = c.HI;
                c.V1 = (uint)((int)c.T0 >> 2);
                // A zero tens value for A2 is not written but still uses one 8-wide column step.
                c.S0 = (uint)(c.V1 - c.V0);
                if (c.S0 != 0u)
                {
                    m.WriteU8(c.S1, (byte)c.S0);
                    c.S1 = c.S1 + 1u;
                }
                else
                {
                    c.S5 = c.S5 + 8u;
                }
                c.V0 = 0x66660000u;
                c.T0 = m.ReadU32(c.SP + 144u);
                c.V0 = (uint)(c.V0 | 0x6667u);
                long product2 = (long)(int)c.T0 * (int)c.V0; c.LO = (uint)product2; c.HI = (uint)(product2 >> 32);
                c.V0 = c.S0 << 2;
                c.V0 = (uint)(c.V0 + c.S0);
                c.V0 = c.V0 << 1;
                c.V0 = (uint)(c.A2 - c.V0);
                m.WriteU8(c.S1, (byte)c.V0);
                c.S1 = c.S1 + 1u;
                c.V0 = 0xBu;
                m.WriteU8(c.S1, (byte)c.V0);
                c.T0 = c.HI;
                c.V1 = (uint)((int)c.T0 >> 2);
                c.T0 = m.ReadU32(c.SP + 144u);
                c.V0 = (uint)((int)c.T0 >> 31);
                c.S0 = (uint)(c.V1 - c.V0);
                c.S1 = c.S1 + 1u;
                if (c.S0 != 0u)
                {
                    m.WriteU8(c.S1, (byte)c.S0);
                    c.S1 = c.S1 + 1u;
                }
                c.V0 = c.S0 << 2;
                c.V0 = (uint)(c.V0 + c.S0);
                c.T0 = m.ReadU32(c.SP + 144u);
                c.V0 = c.V0 << 1;
                c.V0 = (uint)(c.T0 - c.V0);
                m.WriteU8(c.S1, (byte)c.V0);
                c.S1 = c.S1 + 1u;
            }
            // The byte 0xFF ends the list that the loop below reads as signed values.
            c.V0 = 0xFFFFFFFFu;
            m.WriteU8(c.S1, (byte)c.V0);
            c.S0 = (uint)(sbyte)(m.ReadU8(c.SP + 64u));
            c.S1 = c.SP + 65u;
            if ((int)c.S0 >= 0)
            {
                c.V0 = 0x80030000u;
                c.S2 = c.V0 - 2292u;
                c.S4 = c.S2 + 2u;
                c.S3 = c.S2 - 4u;
                while (true)
                {
                    // Each list byte n selects the 12-byte record at n * 12 from 0x80030000 - 2292
                    // and fills the block returned by 0x80081478.
                    c.A1 = 0x280000u;
                    c.A0 = m.ReadU32(c.SP + 192u);
                    c.A1 |= 0x4078u;
                    c.RA = 0x8002CFA0u;
                    Dispatcher.Call(c, m, 0x80081478u);
                    c.A0 = c.S0 << 1;
                    c.A0 = c.A0 + c.S0;
                    c.A0 = c.A0 << 2;
                    c.V1 = c.A0 + c.S2;
                    c.A2 = c.V0;
                    c.V0 = c.A0 + c.S4;
                    c.A0 = c.A0 + c.S3;
                    c.V1 = m.ReadU16(c.V1);
                    c.V0 = m.ReadU16(c.V0);
                    c.V1 = c.V1 << 16;
                    c.V1 = (uint)((int)c.V1 >> 17);
                    c.V1 = (uint)(c.S5 - c.V1);
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 17);
                    c.V0 = c.V0 - 19u;
                    c.V0 = (uint)(c.S6 - c.V0);
                    c.V0 = c.V0 << 16;
                    c.V1 = (uint)(c.V1 + c.V0);
                    // The packed column and row are stored first, and the two copied record words
                    // follow at +4 and +8.
                    m.WriteU32(c.A2, c.V1);
                    c.V0 = m.ReadU32(c.A0);
                    m.WriteU32(c.A2 + 4u, c.V0);
                    c.V0 = m.ReadU32(c.A0 + 4u);
                    c.S5 = c.S5 + 8u;
                    m.WriteU32(c.A2 + 8u, c.V0);
                    c.S0 = (uint)(sbyte)(m.ReadU8(c.S1));
                    if ((int)c.S0 < 0)
                    {
                        break;
                    }
                    c.S1 = c.S1 + 1u;
                    Irq.Poll(c, m);
                }
                c.S1 = c.S1 + 1u;
            }
            c.V0 = 0x80030000u;
            c.A1 = m.ReadU16(c.V0 - 2288u);
            c.A0 = m.ReadU32(c.SP + 192u);
            c.RA = 0x8002D028u;
            Dispatcher.Call(c, m, 0x8007DA44u);
            // The restore matches the end of entry_8002CB10: same slots, same 192-byte release.
            c.RA = m.ReadU32(c.SP + 188u);
            c.FP = m.ReadU32(c.SP + 184u);
            c.S7 = m.ReadU32(c.SP + 180u);
            c.S6 = m.ReadU32(c.SP + 176u);
            c.S5 = m.ReadU32(c.SP + 172u);
            c.S4 = m.ReadU32(c.SP + 168u);
            c.S3 = m.ReadU32(c.SP + 164u);
            c.S2 = m.ReadU32(c.SP + 160u);
            c.S1 = m.ReadU32(c.SP + 156u);
            c.S0 = m.ReadU32(c.SP + 152u);
            c.SP = c.SP + 192u;
        }


        /// <summary>
        /// Saves S0 to S3 and RA in its own 72-byte frame and keeps its four arguments in them. It
        /// passes the word at the record A1 through a 16-byte buffer at SP+32 to 0x8006B3F4 at
        /// column A2 + 3 and row A3. It then changes that buffer with 0x80068CA0, using the
        /// record's halfword at +16, and with 0x8008D020. If the record's first word is not
        /// 0xFFFFFFFF, it passes the buffer to 0x8006B184 at column A2 and row A3 + 9. It then
        /// restores the registers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_8002D058(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 72u;
            m.WriteU32(c.SP + 52u, c.S1);
            c.S1 = c.A0;
            m.WriteU32(c.SP + 48u, c.S0);
            c.S0 = c.A1;
            m.WriteU32(c.SP + 56u, c.S2);
            c.S2 = c.A2;
            m.WriteU32(c.SP + 60u, c.S3);
            c.S3 = c.A3;
            m.WriteU32(c.SP + 64u, c.RA);
            // The first word of the record at S0 is passed to 0x80068734 to fill the buffer at
            // SP+32, which all the later calls share.
            c.A1 = m.ReadU32(c.S0);
            c.A0 = c.SP + 32u;
            c.RA = 0x8002D08Cu;
            Dispatcher.Call(c, m, 0x80068734u);
            c.A0 = c.S1;
            c.A1 = c.SP + 32u;
            // The stack arguments 7, 5, 0 and 2 are the same set that entry_8002CB10 uses for its
            // 0x8006B3F4 calls.
            c.A2 = c.S2 + 3u;
            c.A3 = c.S3;
            c.V0 = 7u;
            m.WriteU32(c.SP + 16u, c.V0);
            c.V0 = 5u;
            m.WriteU32(c.SP + 20u, c.V0);
            c.V0 = 2u;
            m.WriteU32(c.SP + 24u, 0u);
            m.WriteU32(c.SP + 28u, c.V0);
            c.RA = 0x8002D0BCu;
            Dispatcher.Call(c, m, 0x8006B3F4u);
            // The halfword at record offset +16 is zero-extended and goes with the same buffer to
            // 0x80068CA0. Then 0x8008D020 is called with the buffer and 0x801C0000 + 27783.
            c.A1 = (uint)(m.ReadU16(c.S0 + 16u));
            c.A0 = c.SP + 32u;
            c.RA = 0x8002D0C8u;
            Dispatcher.Call(c, m, 0x80068CA0u);
            c.A0 = c.SP + 32u;
            c.A1 = 0x801C0000u;
            c.A1 += 27783;
            c.RA = 0x8002D0D8u;
            Dispatcher.Call(c, m, 0x8008D020u);
            // ~word is zero only when the word is 0xFFFFFFFF, so a record with that first word
            // skips the last call. A0 is set before the branch so the call can use it.
            c.V0 = m.ReadU32(c.S0);
            c.V0 = ~((0u | c.V0));
            c.A0 = c.S1;
            if (c.V0 != 0u)
            {
                c.A1 = c.SP + 32u;
                c.A2 = c.S2;
                // The last call goes 9 rows below the first item, at column A2 without the +3,
                // with stack arguments 0, 3 and -1.
                c.A3 = c.S3 + 9u;
                c.V0 = 3u;
                m.WriteU32(c.SP + 20u, c.V0);
                c.V0 = 0xFFFFFFFFu;
                m.WriteU32(c.SP + 16u, 0u);
                m.WriteU32(c.SP + 24u, c.V0);
                c.RA = 0x8002D110u;
                Dispatcher.Call(c, m, 0x8006B184u);
            }
            // S0 to S3 and RA are reloaded from SP+48 to SP+64 before the 72-byte frame is
            // released.
            c.RA = m.ReadU32(c.SP + 64u);
            c.S3 = m.ReadU32(c.SP + 60u);
            c.S2 = m.ReadU32(c.SP + 56u);
            c.S1 = m.ReadU32(c.SP + 52u);
            c.S0 = m.ReadU32(c.SP + 48u);
            c.SP = c.SP + 72u;
        }
    }
}
