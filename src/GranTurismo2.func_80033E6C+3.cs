/*
 * Per-record update routines over an array of 2880-byte elements, written against a register-style
 * CpuContext and an IMemory address space. Each routine spills its callee-saved registers and RA
 * to a stack frame on entry and reloads them before returning. func_80034480 drives one pass: it
 * clears a flag byte in every record, runs func_80034320 and five other whole-array routines,
 * calls a pairwise routine on every unordered record pair, then clamps and tests per-record
 * halfwords. func_80034320 calls func_80033E6C per record with mode 0 and, when that returns
 * nonzero, feeds its output word into func_800340A4, which ends by calling func_80033E6C again
 * with mode 1. Record pointers handed to these routines point 44 bytes into each 2880-byte
 * element.
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Arguments: A0 is a record pointer, A1 points to three words followed by a halfword at
        /// offset 12, A2 points to an output word, and A3 is a mode. The result in V0 comes from
        /// the 0x80041CCC call. It is 0 when the halfword at 0x800A9520 is nonzero or when that
        /// call returns 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80033E6C(CpuContext c, IMemory m)
        {
            // Reserve a 64-byte frame. The arguments move into S3, S4, S7 and S5 because the first
            // loop advances A0 and A1 and later calls reuse A0-A3.
            c.SP = c.SP - 64;
            m.WriteU32(c.SP + 36u, c.S3);
            c.S3 = c.A0;
            m.WriteU32(c.SP + 40u, c.S4);
            c.S4 = c.A1;
            m.WriteU32(c.SP + 52u, c.S7);
            c.S7 = c.A2;
            m.WriteU32(c.SP + 44u, c.S5);
            c.S5 = c.A3;
            m.WriteU32(c.SP + 28u, c.S1);
            c.S1 = 0;
            m.WriteU32(c.SP + 56u, c.RA);
            m.WriteU32(c.SP + 48u, c.S6);
            m.WriteU32(c.SP + 32u, c.S2);
            m.WriteU32(c.SP + 24u, c.S0);
            // Zero the byte slot at SP+20 before 0x80041CCC may fill it, so a callee that leaves
            // it unwritten puts 0 into record offset 1599.
            m.WriteU32(c.SP + 20u, 0u);
            // Add A1[0..2] to the words at record offsets 1628, 1632 and 1636. S1 counts to 3
            // while A0 and A1 themselves step by 4, so the original pointers survive only in S3
            // and S4.
            while (true)
            {
                c.V0 = m.ReadU32(c.A1);
                c.A1 = c.A1 + 4;
                c.V1 = m.ReadU32(c.A0 + 1628u);
                c.S1 = c.S1 + 1;
                c.V1 = c.V1 + c.V0;
                m.WriteU32(c.A0 + 1628u, c.V1);
                c.V0 = (int)c.S1 < 3 ? 1u : 0u;
                if (c.V0 == 0) break;
                c.A0 = c.A0 + 4;
                Irq.Poll(c, m);
            }
            c.A0 = c.A0 + 4;
            // Add the input halfword at offset 12 to record halfword 1608, then wrap. The low 16
            // bits are read as signed and, if 4096 or more, reduced by 4096; for example 4000 +
            // 200 = 4200 is stored as 104.
            c.V1 = (uint)m.ReadU16(c.S3 + 1608u);
            c.V0 = (uint)m.ReadU16(c.S4 + 12u);
            c.V1 = c.V1 + c.V0;
            c.V0 = c.V1 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = (int)c.V0 < 4096 ? 1u : 0u;
            if (c.V0 != 0)
            {
                m.WriteU16(c.S3 + 1608u, (ushort)(c.V1 & 0xFFFF));
            }
            else
            {
                m.WriteU16(c.S3 + 1608u, (ushort)(c.V1 & 0xFFFF));
                c.V0 = c.V1 - 4096u;
                m.WriteU16(c.S3 + 1608u, (ushort)(c.V0 & 0xFFFF));
            }
            // Second wrap step: a stored signed value of -4096 or below gets 4096 added, so -4100
            // becomes -4. When the value is not below, the sum in V0 is computed but not stored.
            c.V0 = (uint)(int)(short)m.ReadU16(c.S3 + 1608u);
            c.V1 = (uint)m.ReadU16(c.S3 + 1608u);
            c.V0 = (int)c.V0 < -4095 ? 1u : 0u;
            if (c.V0 == 0)
            {
                c.V0 = c.V1 + 4096u;
            }
            else
            {
                c.V0 = c.V1 + 4096u;
                m.WriteU16(c.S3 + 1608u, (ushort)(c.V0 & 0xFFFF));
            }
            // For any mode other than 1, byte 1715 becomes 1 minus itself, so the values 0 and 1
            // swap.
            c.V1 = 1u;
            if (c.S5 != c.V1)
            {
                c.V0 = m.ReadU8(c.S3 + 1715u);
                c.V0 = c.V1 - c.V0;
                m.WriteU8(c.S3 + 1715u, (byte)(c.V0 & 0xFF));
            }
            c.A0 = c.S3;
            c.RA = 0x80033F38u;
            Dispatcher.Call(c, m, 0x80041AE8u);
            // The output word is cleared first, so both early exits leave 0 in *A2 as well as in
            // V0.
            c.V0 = 0x800B0000u;
            m.WriteU32(c.S7, 0u);
            c.V0 = (uint)m.ReadU16(c.V0 - 0x6AE0u);
            // A nonzero halfword at 0x800A9520 skips all remaining work and returns 0.
            if (c.V0 != 0)
            {
                c.V0 = 0u;
            }
            else
            {
                c.V0 = 0u;
                c.A0 = c.S3;
                // 0x80041CCC receives the stack slots SP+16 (a word used below as a factor) and
                // SP+20 (a byte copied to record offset 1599). Its return value becomes this
                // method's result.
                c.A1 = c.SP + 16u;
                c.A2 = c.SP + 20u;
                c.RA = 0x80033F60u;
                Dispatcher.Call(c, m, 0x80041CCCu);
                c.S6 = c.V0;
                if (c.S6 == 0)
                {
                    c.V0 = 0u;
                }
                else
                {
                    c.V0 = 0u;
                    c.V0 = m.ReadU8(c.SP + 20u);
                    // Mode 0 clears byte 1598 and calls 0x80033D34. Modes 1 and 2 call 0x80033D34
                    // without clearing the byte. Negative modes and modes 3 or above skip the
                    // call.
                    if (c.S5 == 0)
                    {
                        m.WriteU8(c.S3 + 1599u, (byte)(c.V0 & 0xFF));
                        m.WriteU8(c.S3 + 1598u, 0);
                        c.A0 = c.S3;
                        c.RA = 0x80033F9Cu;
                        Dispatcher.Call(c, m, 0x80033D34u);
                        c.S1 = 0;
                    }
                    else
                    {
                        m.WriteU8(c.S3 + 1599u, (byte)(c.V0 & 0xFF));
                        if ((int)c.S5 < 0)
                        {
                            c.V0 = (int)c.S5 < 3 ? 1u : 0u;
                            c.S1 = 0;
                        }
                        else
                        {
                            c.V0 = (int)c.S5 < 3 ? 1u : 0u;
                            c.S1 = 0;
                            if (c.V0 != 0)
                            {
                                c.A0 = c.S3;
                                c.RA = 0x80033F9Cu;
                                Dispatcher.Call(c, m, 0x80033D34u);
                                c.S1 = 0;
                            }
                        }
                    }
                    // Replace the factor k at SP+16 with 4096 - k and publish it to *A2; for
                    // example k = 1000 gives 3096. func_80034320 reads this output as the A2
                    // argument for func_800340A4.
                    c.S0 = c.S3;
                    c.S2 = c.S4;
                    c.V1 = m.ReadU32(c.SP + 16u);
                    c.V0 = 4096u;
                    c.V0 = c.V0 - c.V1;
                    m.WriteU32(c.SP + 16u, c.V0);
                    m.WriteU32(c.S7, c.V0);
                    // For each of the three input words, call 0x8007596C(input word, factor) and
                    // subtract its result from the matching record word at 1628 + 4*i.
                    while (true)
                    {
                        c.A0 = m.ReadU32(c.S2);
                        c.A1 = m.ReadU32(c.SP + 16u);
                        c.S2 = c.S2 + 4;
                        c.RA = 0x80033FCCu;
                        Dispatcher.Call(c, m, 0x8007596Cu);
                        c.V1 = m.ReadU32(c.S0 + 1628u);
                        c.S1 = c.S1 + 1;
                        c.V1 = c.V1 - c.V0;
                        m.WriteU32(c.S0 + 1628u, c.V1);
                        c.V0 = (int)c.S1 < 3 ? 1u : 0u;
                        if (c.V0 == 0) break;
                        c.S0 = c.S0 + 4;
                        Irq.Poll(c, m);
                    }
                    c.S0 = c.S0 + 4;
                    // Apply the same scaling call to the halfword at input offset 12. Its result
                    // is subtracted from halfword 1608, which is then wrapped by the same two
                    // steps used after the addition.
                    c.A0 = m.ReadU32(c.S4 + 12u);
                    c.A1 = m.ReadU32(c.SP + 16u);
                    c.RA = 0x80033FF8u;
                    Dispatcher.Call(c, m, 0x8007596Cu);
                    c.V1 = (uint)m.ReadU16(c.S3 + 1608u);
                    c.V1 = c.V1 - c.V0;
                    c.V0 = c.V1 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = (int)c.V0 < 4096 ? 1u : 0u;
                    if (c.V0 != 0)
                    {
                        m.WriteU16(c.S3 + 1608u, (ushort)(c.V1 & 0xFFFF));
                    }
                    else
                    {
                        m.WriteU16(c.S3 + 1608u, (ushort)(c.V1 & 0xFFFF));
                        c.V0 = c.V1 - 4096u;
                        m.WriteU16(c.S3 + 1608u, (ushort)(c.V0 & 0xFFFF));
                    }
                    c.V0 = (uint)(int)(short)m.ReadU16(c.S3 + 1608u);
                    c.V1 = (uint)m.ReadU16(c.S3 + 1608u);
                    c.V0 = (int)c.V0 < -4095 ? 1u : 0u;
                    if (c.V0 == 0)
                    {
                        c.V0 = c.V1 + 4096u;
                    }
                    else
                    {
                        c.V0 = c.V1 + 4096u;
                        m.WriteU16(c.S3 + 1608u, (ushort)(c.V0 & 0xFFFF));
                    }
                    // Shifting a halfword left 16 and arithmetically right 20 yields its signed
                    // value divided by 16, rounded down; for example -40 gives -3. Word 1628 loses
                    // shifted halfword 1622, and word 1632 gains shifted halfword 1620.
                    c.V1 = (uint)m.ReadU16(c.S3 + 1622u);
                    c.V0 = m.ReadU32(c.S3 + 1628u);
                    c.A0 = (uint)m.ReadU16(c.S3 + 1620u);
                    c.V1 = c.V1 << 16;
                    c.V1 = (uint)((int)c.V1 >> 20);
                    c.V0 = c.V0 - c.V1;
                    c.A0 = c.A0 << 16;
                    m.WriteU32(c.S3 + 1628u, c.V0);
                    c.V0 = m.ReadU32(c.S3 + 1632u);
                    c.A0 = (uint)((int)c.A0 >> 20);
                    c.V0 = c.V0 + c.A0;
                    // Only nonzero modes call 0x80041AE8 a second time, after the words are
                    // updated. Mode 0 keeps the first call alone.
                    if (c.S5 == 0)
                    {
                        m.WriteU32(c.S3 + 1632u, c.V0);
                    }
                    else
                    {
                        m.WriteU32(c.S3 + 1632u, c.V0);
                        c.A0 = c.S3;
                        c.RA = 0x80034074u;
                        Dispatcher.Call(c, m, 0x80041AE8u);
                    }
                    c.V0 = c.S6;
                }
            }
            // Restore RA and the callee-saved registers before unwinding the frame; V0 already
            // holds the return value on every path.
            c.RA = m.ReadU32(c.SP + 56u);
            c.S7 = m.ReadU32(c.SP + 52u);
            c.S6 = m.ReadU32(c.SP + 48u);
            c.S5 = m.ReadU32(c.SP + 44u);
            c.S4 = m.ReadU32(c.SP + 40u);
            c.S3 = m.ReadU32(c.SP + 36u);
            c.S2 = m.ReadU32(c.SP + 32u);
            c.S1 = m.ReadU32(c.SP + 28u);
            c.S0 = m.ReadU32(c.SP + 24u);
            c.SP = c.SP + 64;
            return;
        }

        /// <summary>
        /// Arguments: A0 is the record, A1 and A2 are passed through to 0x80030424 (and A1 again to
        /// func_80033E6C), and A3 is a mode. Words 1576 and 1580 are recomputed from their old
        /// values and the signed halfwords at 1620 and 1622, using the helpers 0x80075EF8 and
        /// 0x80075A5C. With mode 1, only this first part runs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800340A4(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 72;
            m.WriteU32(c.SP + 44u, c.S3);
            c.S3 = c.A0;
            m.WriteU32(c.SP + 60u, c.S7);
            c.S7 = c.A1;
            m.WriteU32(c.SP + 64u, c.FP);
            c.FP = c.A2;
            m.WriteU32(c.SP + 68u, c.RA);
            m.WriteU32(c.SP + 56u, c.S6);
            m.WriteU32(c.SP + 52u, c.S5);
            m.WriteU32(c.SP + 48u, c.S4);
            m.WriteU32(c.SP + 40u, c.S2);
            m.WriteU32(c.SP + 36u, c.S1);
            m.WriteU32(c.SP + 32u, c.S0);
            // Keep the old words 1576 and 1580 in S4 and S5. The first 0x8003C360 call reads them,
            // and the second uses their differences from the new values.
            c.S4 = m.ReadU32(c.S3 + 1576u);
            c.S5 = m.ReadU32(c.S3 + 1580u);
            c.S0 = (uint)(int)(short)m.ReadU16(c.S3 + 1620u);
            c.S1 = (uint)(int)(short)m.ReadU16(c.S3 + 1622u);
            c.S6 = c.A3;
            m.WriteU32(c.SP + 16u, 0u);
            c.A0 = c.S4;
            c.A1 = c.S0;
            c.A2 = c.S5;
            c.A3 = c.S1;
            c.RA = 0x80034108u;
            Dispatcher.Call(c, m, 0x80075EF8u);
            c.S2 = c.V0;
            c.A0 = c.S0;
            c.A1 = c.S2;
            c.RA = 0x80034118u;
            Dispatcher.Call(c, m, 0x80075A5Cu);
            c.A0 = c.S1;
            c.A1 = c.S2;
            m.WriteU32(c.S3 + 1576u, c.V0);
            c.RA = 0x80034128u;
            Dispatcher.Call(c, m, 0x80075A5Cu);
            c.A0 = c.S4;
            c.A1 = c.S5;
            m.WriteU32(c.S3 + 1580u, c.V0);
            c.RA = 0x80034138u;
            // S1 is 0x8003C360 applied to the old pair. It gates the rescale of word 1584 just
            // below and the write of halfword 1856 further down.
            Dispatcher.Call(c, m, 0x8003C360u);
            // Word 1584 is rescaled only when it is 4097 or more and S1 is positive. In every
            // other case it is left unchanged.
            c.V1 = m.ReadU32(c.S3 + 1584u);
            c.V1 = (int)c.V1 < 4097 ? 1u : 0u;
            if (c.V1 != 0)
            {
                c.S1 = c.V0;
            }
            else
            {
                c.S1 = c.V0;
                if ((int)c.S1 <= 0)
                {
                    c.A0 = c.S2;
                }
                else
                {
                    c.A0 = c.S2;
                    c.A1 = c.S1;
                    c.A2 = 0u;
                    c.RA = 0x80034160u;
                    Dispatcher.Call(c, m, 0x80075E90u);
                    c.A0 = m.ReadU32(c.S3 + 1584u);
                    c.A1 = c.V0;
                    c.RA = 0x8003416Cu;
                    Dispatcher.Call(c, m, 0x80075A5Cu);
                    m.WriteU32(c.S3 + 1584u, c.V0);
                }
            }
            c.V0 = 1u;
            // Mode 1 jumps straight to the frame restore. Any other mode passes old minus new of
            // words 1576 and 1580 to 0x8003C360, and that result S2 drives both halfword 1856 and
            // the cap below.
            if (c.S6 != c.V0)
            {
                c.A0 = m.ReadU32(c.S3 + 1576u);
                c.A1 = m.ReadU32(c.S3 + 1580u);
                c.A0 = c.S4 - c.A0;
                c.A1 = c.S5 - c.A1;
                c.RA = 0x80034190u;
                Dispatcher.Call(c, m, 0x8003C360u);
                c.V1 = 0x800B0000u;
                c.V1 = c.V1 - 0x6B00u;
                c.S5 = c.V1 + 4u;
                // Halfword 1856 starts at 0 and only takes another value when S1 is 2277 or more.
                m.WriteU16(c.S3 + 1856u, (ushort)(0u));
                c.A0 = (uint)(m.ReadU8(c.S5 + 0x5D2Cu));
                c.S2 = c.V0;
                c.RA = 0x800341ACu;
                // 0x80060E94 is called with the index byte at 0x800AF230. Bit 2 (mask 4) of the
                // halfword at offset 8 of the returned pointer selects multiplier 27 when set and
                // 41 when clear.
                Dispatcher.Call(c, m, 0x80060E94u);
                c.V0 = (uint)(m.ReadU16(c.V0 + 8u));
                c.V0 = c.V0 & 4u;
                if (c.V0 == 0)
                {
                    c.S0 = 41u;
                }
                else
                {
                    c.S0 = 41u;
                    c.S0 = 27u;
                }
                c.V0 = (int)c.S1 < 2277 ? 1u : 0u;
                if (c.V0 != 0)
                {
                    c.V0 = 0x80040000u;
                }
                else
                {
                    c.V0 = 0x80040000u;
                    // This is a signed 64-bit multiply mirrored into LO/HI, but only LO is used,
                    // shifted right by 12. For example, S2 = 1000 with multiplier 41 gives 41000
                    // >> 12 = 10.
                    long product = ((long)(int)c.S2) * ((long)(int)c.S0);
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.T0 = c.LO;
                    c.V0 = (uint)((int)c.T0 >> 12);
                    m.WriteU16(c.S3 + 1856u, (ushort)(c.V0 & 0xFFFFu));
                    c.V0 = 0x80040000u;
                }
                // S0 points to a byte table at 0x80046E20. Bytes 2 and 3 are used by default, and
                // bytes 4 and 5 when the same bit-2 test succeeds on the second 0x80060E94 call.
                c.S0 = c.V0 + 28192u;
                c.V0 = (uint)(int)(short)m.ReadU16(c.S3 + 1790u);
                c.S1 = (uint)m.ReadU8(c.S0 + 2u);
                c.S4 = (uint)m.ReadU8(c.S0 + 3u);
                c.A0 = (uint)m.ReadU8(c.S5 + 0x5D2Cu);
                // The sign-extended halfword at record offset 1790 is stored as a word at
                // 0x1F800000 before the second 0x80060E94 call.
                c.At = 0x1F800000u;
                m.WriteU32(c.At, c.V0);
                c.RA = 0x80034204u;
                Dispatcher.Call(c, m, 0x80060E94u);
                c.V0 = (uint)m.ReadU16(c.V0 + 8u);
                c.V0 = c.V0 & 4u;
                if (c.V0 == 0)
                {
                    c.V0 = c.S1 & 0xFFu;
                }
                else
                {
                    c.V0 = c.S1 & 0xFFu;
                    c.S1 = (uint)m.ReadU8(c.S0 + 4u);
                    c.S4 = (uint)m.ReadU8(c.S0 + 5u);
                    c.V0 = c.S1 & 0xFFu;
                }
                // This shift-and-add sequence computes 1138 times the table byte through 9x, 71x,
                // 569x and then doubling. For example, byte 2 gives 2276.
                c.V1 = c.V0 << 3;
                c.V1 = c.V1 + c.V0;
                c.V1 = c.V1 << 3;
                c.V1 = c.V1 - c.V0;
                c.V1 = c.V1 << 3;
                c.V1 = c.V1 + c.V0;
                c.A1 = c.V1 << 1;
                // When that product is below S2, the cap A0 is 4096. Otherwise A0 is
                // 0x80075E90(S2, product, 0).
                c.V0 = (int)c.A1 < (int)c.S2 ? 1u : 0u;
                if (c.V0 != 0)
                {
                    c.A0 = 0x1000u;
                }
                else
                {
                    c.A0 = 0x1000u;
                    c.A0 = c.S2;
                    c.A2 = 0u;
                    c.RA = 0x80034258u;
                    Dispatcher.Call(c, m, 0x80075E90u);
                    c.A0 = c.V0;
                }
                // Only when signed halfword 1600 is below the cap A0 is it raised to A0 and the
                // three words 1576, 1580 and 1584 rescaled.
                c.V0 = (uint)(int)(short)m.ReadU16(c.S3 + 1600u);
                c.V0 = (int)c.V0 < (int)c.A0 ? 1u : 0u;
                if (c.V0 == 0)
                {
                    c.V0 = 100u;
                }
                else
                {
                    c.V0 = 100u;
                    c.V0 = c.V0 - c.S4;
                    // A0 times (100 minus the second table byte) is divided by 100: take the high
                    // word of a multiply by 0x51EB851F, shift right 5, and subtract the sign bit
                    // so negatives round toward zero. S2 is 4096 minus that quotient; for example
                    // A0 = 4096 and byte 20 give 327680 / 100 = 3276 and S2 = 820.
                    long percentProduct = ((long)(int)c.A0) * ((long)(int)c.V0);
                    c.LO = (uint)percentProduct;
                    c.HI = (uint)(percentProduct >> 32);
                    c.V0 = c.LO;
                    c.V1 = 0x51EB0000u;
                    c.V1 = c.V1 | 0x851Fu;
                    long reciprocalProduct = ((long)(int)c.V0) * ((long)(int)c.V1);
                    c.LO = (uint)reciprocalProduct;
                    c.HI = (uint)(reciprocalProduct >> 32);
                    m.WriteU16(c.S3 + 1600u, (ushort)(c.A0 & 0xFFFFu));
                    c.S1 = 0;
                    c.S0 = c.S3;
                    c.V0 = (uint)((int)c.V0 >> 31);
                    c.V1 = c.HI;
                    c.V1 = (uint)((int)c.V1 >> 5);
                    c.V1 = c.V1 - c.V0;
                    c.V0 = 4096u;
                    c.S2 = c.V0 - c.V1;
                    // Each of words 1576, 1580 and 1584 is replaced by 0x80075A5C(S2, word).
                    while (true)
                    {
                        c.A0 = c.S2;
                        c.A1 = m.ReadU32(c.S0 + 1576u);
                        c.S1 = c.S1 + 1;
                        c.RA = 0x800342BCu;
                        Dispatcher.Call(c, m, 0x80075A5Cu);
                        m.WriteU32(c.S0 + 1576u, c.V0);
                        c.V0 = (int)c.S1 < 3 ? 1u : 0u;
                        if (c.V0 == 0) break;
                        c.S0 = c.S0 + 4;
                        Irq.Poll(c, m);
                    }
                    c.S0 = c.S0 + 4;
                }
                // Both calls run for every mode other than 1. The second re-runs func_80033E6C
                // with mode 1 on the same record and A1, with its output word going to SP+24.
                c.A0 = c.S3;
                c.A1 = c.S7;
                c.A2 = c.FP;
                c.RA = 0x800342DCu;
                Dispatcher.Call(c, m, 0x80030424u);
                c.A0 = c.S3;
                c.A1 = c.S7;
                c.A2 = c.SP + 24u;
                c.A3 = 1;
                c.RA = 0x800342F0u;
                Dispatcher.Call(c, m, 0x80033E6Cu);
            }
            c.RA = m.ReadU32(c.SP + 68u);
            c.FP = m.ReadU32(c.SP + 64u);
            c.S7 = m.ReadU32(c.SP + 60u);
            c.S6 = m.ReadU32(c.SP + 56u);
            c.S5 = m.ReadU32(c.SP + 52u);
            c.S4 = m.ReadU32(c.SP + 48u);
            c.S3 = m.ReadU32(c.SP + 44u);
            c.S2 = m.ReadU32(c.SP + 40u);
            c.S1 = m.ReadU32(c.SP + 36u);
            c.S0 = m.ReadU32(c.SP + 32u);
            c.SP = c.SP + 72;
            return;
        }

        /// <summary>
        /// Arguments: A0 is the array base and A1 the element count; a count of 0 or less runs no
        /// iterations. Element i uses the record at base + 2880*i + 44 and the 16-byte block at
        /// 0x1F8000B4 + 16*i, advanced together through S2 and S3.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80034320(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 56;
            m.WriteU32(c.SP + 48u, c.S6);
            c.S6 = c.A1;
            m.WriteU32(c.SP + 40u, c.S4);
            c.S4 = 0;
            m.WriteU32(c.SP + 44u, c.S5);
            c.S5 = 0x1F800000u;
            m.WriteU32(c.SP + 36u, c.S3);
            c.S3 = 0xB4u;
            m.WriteU32(c.SP + 32u, c.S2);
            c.S2 = c.A0;
            m.WriteU32(c.SP + 52u, c.RA);
            m.WriteU32(c.SP + 28u, c.S1);
            m.WriteU32(c.SP + 24u, c.S0);
            while (true)
            {
                c.V0 = (int)c.S4 < (int)c.S6 ? 1u : 0u;
                if (c.V0 == 0)
                {
                    c.S0 = c.S2 + 44u;
                    break;
                }
                c.S0 = c.S2 + 44u;
                c.A0 = c.S0;
                // func_80033E6C runs with mode 0 and writes its output word to SP+16. Its return
                // byte is kept at record offset 1925 and picks the branch below.
                c.S1 = c.S3 + c.S5;
                c.A1 = c.S1;
                c.A2 = c.SP + 16u;
                c.A3 = 0u;
                c.RA = 0x8003437Cu;
                Dispatcher.Call(c, m, 0x80033E6Cu);
                m.WriteU8(c.S0 + 1925u, (byte)(c.V0 & 0xFFu));
                c.V0 = c.V0 & 0xFFu;
                if (c.V0 != 0)
                {
                    c.A0 = c.S0;
                    // Set bit 0 of byte 1597, which func_80034480 clears for every record before
                    // calling this method.
                    c.V0 = m.ReadU8(c.S0 + 1597u);
                    c.A1 = c.S1;
                    c.V0 = c.V0 | 1u;
                    m.WriteU8(c.S0 + 1597u, (byte)(c.V0 & 0xFF));
                    // The output word of func_80033E6C becomes A2 for func_800340A4, called with
                    // mode 0 so its full update path runs.
                    c.A2 = m.ReadU32(c.SP + 16u);
                    c.A3 = 0;
                    c.RA = 0x800343E0u;
                    Dispatcher.Call(c, m, 0x800340A4u);
                    c.A0 = c.S0;
                    c.RA = 0x800343E8u;
                    Dispatcher.Call(c, m, 0x800419E8u);
                    // The byte counter below changes only when 0x800419E8 returns 2 and signed
                    // halfword 1856 is 0x155 or more.
                    c.V1 = 2u;
                    if (c.V0 == c.V1)
                    {
                        c.A1 = (uint)(int)(short)m.ReadU16(c.S0 + 1856u);
                        c.A1 = c.A1 - 0x155u;
                        if ((int)c.A1 >= 0)
                        {
                            // Byte 1599 is multiplied by 104 through 3x, 12x, 13x and 104x,
                            // selecting a 104-byte entry. That entry's byte at offset 1154 rises
                            // by (halfword 1856 - 0x155) >> 3, saturating at 255; for example an
                            // excess of 159 adds 19, so 240 becomes 255.
                            c.V1 = m.ReadU8(c.S0 + 1599u);
                            c.V0 = c.V1 << 1;
                            c.V0 = c.V0 + c.V1;
                            c.V0 = c.V0 << 2;
                            c.V0 = c.V0 + c.V1;
                            c.V0 = c.V0 << 3;
                            c.A0 = c.S0 + c.V0;
                            c.V1 = m.ReadU8(c.A0 + 1154u);
                            c.V0 = (uint)((int)c.A1 >> 3);
                            c.A1 = c.V0 + c.V1;
                            c.V0 = (int)c.A1 < 256 ? 1u : 0u;
                            if (c.V0 == 0)
                            {
                                c.A1 = 0xFFu;
                            }
                            m.WriteU8(c.A0 + 1154u, (byte)(c.A1 & 0xFF));
                        }
                    }
                }
                else
                {
                    // On a zero result, halfword 1600 is reduced by 0x8007598C(word at 0x801C856C,
                    // 0x555). It is clamped to 0 when the 16-bit result has its sign bit set, and
                    // halfword 1856 is cleared.
                    c.A0 = c.S0;
                    c.V0 = 0x801D0000u;
                    c.A0 = m.ReadU32(c.V0 - 0x7A94u);
                    c.A1 = 0x555u;
                    c.RA = 0x8003439Cu;
                    Dispatcher.Call(c, m, 0x8007598Cu);
                    c.V1 = (uint)m.ReadU16(c.S0 + 1600u);
                    c.V1 = c.V1 - c.V0;
                    m.WriteU16(c.S0 + 1600u, (ushort)(c.V1 & 0xFFFF));
                    c.V1 = c.V1 << 16;
                    if ((int)c.V1 < 0)
                    {
                        m.WriteU16(c.S0 + 1600u, (ushort)(0u));
                    }
                    m.WriteU16(c.S0 + 1856u, (ushort)(0u));
                }
                c.S3 = c.S3 + 16;
                c.S2 = c.S2 + 2880;
                c.S4 = c.S4 + 1;
                Irq.Poll(c, m);
            }
            c.RA = m.ReadU32(c.SP + 52u);
            c.S6 = m.ReadU32(c.SP + 48u);
            c.S5 = m.ReadU32(c.SP + 44u);
            c.S4 = m.ReadU32(c.SP + 40u);
            c.S3 = m.ReadU32(c.SP + 36u);
            c.S2 = m.ReadU32(c.SP + 32u);
            c.S1 = m.ReadU32(c.SP + 28u);
            c.S0 = m.ReadU32(c.SP + 24u);
            c.SP = c.SP + 56;
            return;
        }

        /// <summary>
        /// Arguments: A0 is the array base and A1 the element count, compared as signed. A count of
        /// 0 or less makes every loop empty, but the six whole-array calls still run.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80034480(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 56;
            m.WriteU32(c.SP + 40u, c.S6);
            c.S6 = c.A0;
            m.WriteU32(c.SP + 36u, c.S5);
            c.S5 = c.A1;
            m.WriteU32(c.SP + 24u, c.S2);
            c.S2 = 0;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.S6;
            m.WriteU32(c.SP + 52u, c.RA);
            m.WriteU32(c.SP + 48u, c.FP);
            m.WriteU32(c.SP + 44u, c.S7);
            m.WriteU32(c.SP + 32u, c.S4);
            m.WriteU32(c.SP + 28u, c.S3);
            m.WriteU32(c.SP + 20u, c.S1);
            while (true)
            {
                c.V0 = (int)c.S2 < (int)c.S5 ? 1u : 0u;
                if (c.V0 == 0)
                {
                    c.A0 = c.S0 + 44u;
                    break;
                }
                // Clear byte 1597 of each record and call 0x8003360C on it, before func_80034320
                // can set bit 0 of that byte.
                c.A0 = c.S0 + 44u;
                m.WriteU8(c.A0 + 1597u, (byte)(0u));
                c.RA = 0x800344D0u;
                Dispatcher.Call(c, m, 0x8003360Cu);
                c.S0 = c.S0 + 2880;
                c.S2 = c.S2 + 1;
                Irq.Poll(c, m);
            }
            // Six whole-array routines run in a fixed order with the same (base, count) arguments,
            // with func_80034320 first.
            c.A0 = c.S6;
            c.A1 = c.S5;
            c.RA = 0x800344E8u;
            Dispatcher.Call(c, m, 0x80034320u);
            c.A0 = c.S6;
            c.A1 = c.S5;
            c.RA = 0x800344F4u;
            Dispatcher.Call(c, m, 0x800400CCu);
            c.A0 = c.S6;
            c.A1 = c.S5;
            c.RA = 0x80034500u;
            Dispatcher.Call(c, m, 0x800407A0u);
            c.A0 = c.S6;
            c.A1 = c.S5;
            c.RA = 0x8003450Cu;
            Dispatcher.Call(c, m, 0x80040924u);
            c.A0 = c.S6;
            c.A1 = c.S5;
            c.RA = 0x80034518u;
            Dispatcher.Call(c, m, 0x80040F30u);
            c.A0 = c.S6;
            c.A1 = c.S5;
            c.RA = 0x80034524u;
            Dispatcher.Call(c, m, 0x800412D4u);
            // Pair loop: for every i < j < count, call 0x8003373C(record i, record j), so each
            // unordered pair is visited once; with 4 elements that is 6 calls.
            c.S2 = 0;
            c.S4 = c.S6;
            while (true)
            {
                c.V0 = (int)c.S2 < (int)c.S5 ? 1u : 0u;
                if (c.V0 == 0)
                {
                    c.S1 = c.S2 + 1u;
                    break;
                }
                c.S1 = c.S2 + 1u;
                c.V0 = (int)c.S1 < (int)c.S5 ? 1u : 0u;
                if (c.V0 == 0)
                {
                    c.S3 = c.S4;
                }
                else
                {
                    c.S3 = c.S4;
                    // S0 = base + 2880*(i+1), built as 3x, 48x, 45x and then times 64, giving
                    // 2880x.
                    c.V1 = c.S1 << 1;
                    c.V1 = c.V1 + c.S1;
                    c.V0 = c.V1 << 4;
                    c.V0 = c.V0 - c.V1;
                    c.V0 = c.V0 << 6;
                    c.S0 = c.V0 + c.S6;
                    while (true)
                    {
                        c.A0 = c.S3 + 44u;
                        c.A1 = c.S0 + 44u;
                        c.RA = 0x80034568u;
                        Dispatcher.Call(c, m, 0x8003373Cu);
                        c.S1 = c.S1 + 1;
                        c.V0 = (int)c.S1 < (int)c.S5 ? 1u : 0u;
                        if (c.V0 == 0) break;
                        c.S0 = c.S0 + 2880;
                        Irq.Poll(c, m);
                    }
                    c.S0 = c.S0 + 2880;
                }
                c.S4 = c.S4 + 2880;
                c.S2 = c.S2 + 1;
                Irq.Poll(c, m);
            }
            // Final pass per record: records whose signed halfword 1856 is 0 are skipped entirely.
            // Otherwise the value is clamped to at most 4096, which is held in FP.
            c.S2 = 0;
            c.FP = 4096u;
            c.S7 = 1u;
            c.S4 = 0x801D0000u;
            c.S3 = c.S6;
            while (true)
            {
                c.V0 = (int)c.S2 < (int)c.S5 ? 1u : 0u;
                if (c.V0 == 0)
                {
                    c.S0 = c.S3 + 44u;
                    break;
                }
                c.S0 = c.S3 + 44u;
                c.V0 = (uint)(int)(short)m.ReadU16(c.S0 + 1856u);
                if (c.V0 == 0)
                {
                    c.V0 = (int)c.V0 < 4097 ? 1u : 0u;
                }
                else
                {
                    c.V0 = (int)c.V0 < 4097 ? 1u : 0u;
                    if (c.V0 == 0)
                    {
                        m.WriteU16(c.S0 + 1856u, (ushort)(c.FP & 0xFFFF));
                    }
                    // If 0x800419E8 returns 1, byte 1786 is still 0 and halfword 1856 is 0x2AB or
                    // more, call 0x800156B8(byte 1116, 1) and set byte 1786 to 1. Later passes
                    // then skip this call while that byte stays nonzero.
                    c.A0 = c.S0;
                    c.RA = 0x800345C8u;
                    Dispatcher.Call(c, m, 0x800419E8u);
                    c.S1 = c.V0;
                    if (c.S1 != c.S7)
                    {
                        c.A0 = 0x66660000u;
                    }
                    else
                    {
                        c.A0 = 0x66660000u;
                        c.V0 = m.ReadU8(c.S0 + 1786u);
                        if (c.V0 == 0)
                        {
                            c.V0 = (uint)(int)(short)m.ReadU16(c.S0 + 1856u);
                            c.V0 = (int)c.V0 < 0x2AB ? 1u : 0u;
                            if (c.V0 == 0)
                            {
                                c.A0 = m.ReadU8(c.S0 + 1116u);
                                c.A1 = 1;
                                c.RA = 0x80034604u;
                                Dispatcher.Call(c, m, 0x800156B8u);
                                m.WriteU8(c.S0 + 1786u, (byte)(c.S1 & 0xFFu));
                                c.A0 = 0x66660000u;
                            }
                        }
                    }
                    // The threshold is 3 times the word at 0x801C8570, divided by 5. This uses the
                    // high word of a multiply by 0x66666667 shifted right 1, minus the sign bit so
                    // negatives round toward zero; for example 1000 gives 3000 / 5 = 600.
                    c.V0 = m.ReadU32(c.S4 - 0x7A90u);
                    c.A0 = c.A0 | 0x6667u;
                    c.V1 = c.V0 << 1;
                    c.V1 = c.V1 + c.V0;
                    long product = ((long)(int)c.V1) * ((long)(int)c.A0);
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.V1 = (uint)((int)c.V1 >> 31);
                    c.V0 = (uint)(int)(short)m.ReadU16(c.S0 + 1854u);
                    c.A2 = c.HI;
                    c.A0 = (uint)((int)c.A2 >> 1);
                    c.A0 = c.A0 - c.V1;
                    c.V0 = (int)c.V0 < (int)c.A0 ? 1u : 0u;
                    // When signed halfword 1854 is below the threshold, it is overwritten with the
                    // halfword read at 0x801C8570.
                    if (c.V0 != 0)
                    {
                        c.V0 = (uint)m.ReadU16(c.S4 - 0x7A90u);
                        m.WriteU16(c.S0 + 1854u, (ushort)(c.V0 & 0xFFFFu));
                    }
                }
                c.S3 = c.S3 + 2880;
                c.S2 = c.S2 + 1;
                Irq.Poll(c, m);
            }
            c.RA = m.ReadU32(c.SP + 52u);
            c.FP = m.ReadU32(c.SP + 48u);
            c.S7 = m.ReadU32(c.SP + 44u);
            c.S6 = m.ReadU32(c.SP + 40u);
            c.S5 = m.ReadU32(c.SP + 36u);
            c.S4 = m.ReadU32(c.SP + 32u);
            c.S3 = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 56;
            return;
        }

    }
}
