/*
 * Three routines that work on the CPU registers in CpuContext and on memory through IMemory.
 * Arguments arrive in A0 and A1, a result leaves in V0, and each routine saves the callee-kept
 * registers it uses on a stack frame and restores them before return. entry_80039A4C and
 * entry_80039DE8 each walk A1 records spaced 2880 bytes apart, starting at the address in A0.
 * Within each record they visit four entries spaced 104 bytes apart, starting 1164 bytes in, and
 * write derived fields back into each entry. entry_80039F4C splits its A1 input into a magnitude
 * and a sign, passes the magnitude to the routine at 2147735624 (which entry_80039A4C also calls),
 * and returns the signed product. Every loop pass ends with Irq.Poll.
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
        /// For each of A1 records, the first pass (sometimes skipped) recomputes the halfword at
        /// entry offset 56 and the byte at offset 63 from the word at offset 100. The second pass
        /// always recomputes the word at offset 52. The first pass runs only when the global word
        /// at 2147745792+28488 is nonzero and bit value 16 of the byte at record+44+1933 is clear.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80039A4C(CpuContext c, IMemory m)
        {
            // The 88-byte frame holds the saved registers at 48–84, the loop counter at 32, the
            // run flag at 36, the current record address at 40 and four per-entry values at 16–28.
            // A1 is kept at SP+92, which lies above this frame in the caller's frame.
            c.SP = c.SP - 88;
            m.WriteU32(c.SP + 80, c.FP);
            // FP serves as the constant 4096 throughout the body, not as a frame pointer; the
            // caller's value is restored at the end.
            c.FP = 4096u;
            m.WriteU32(c.SP + 84, c.RA);
            m.WriteU32(c.SP + 76, c.S7);
            m.WriteU32(c.SP + 72, c.S6);
            m.WriteU32(c.SP + 68, c.S5);
            m.WriteU32(c.SP + 64, c.S4);
            m.WriteU32(c.SP + 60, c.S3);
            m.WriteU32(c.SP + 56, c.S2);
            m.WriteU32(c.SP + 52, c.S1);
            m.WriteU32(c.SP + 48, c.S0);
            m.WriteU32(c.SP + 92, c.A1);
            m.WriteU32(c.SP + 32, ((uint)0));
            m.WriteU32(c.SP + 40, c.A0);
            // Outer loop: the counter at SP+32 is compared signed against the count, so a count of
            // zero or less goes straight to the epilogue.
            while (true)
            {
                c.T2 = m.ReadU32(c.SP + 32);
                c.T3 = m.ReadU32(c.SP + 92);
                c.V0 = (((int)c.T2 < (int)c.T3) ? 1u : 0u);
                if (c.V0 == ((uint)0)) 
                {
                    c.T3 = 2147745792u;
                    break;
                }
                else
                {
                    c.T3 = 2147745792u;
                }
                c.T2 = m.ReadU32(c.SP + 40);
                c.V0 = m.ReadU32(c.T3 + 28488);
                m.WriteU32(c.SP + 36, ((uint)0));
                // S6 and S7 both point 44 bytes into the current record, and entry k starts at S7
                // + 1120 + 104·k; for example, k = 2 gives offset 1328 from S7.
                c.S6 = (c.T2 + 44) & 0xFFFFFFFF;
                c.S7 = c.S6;
                // The run flag at SP+36 becomes 1 only when the global word is nonzero and the
                // tested bit is clear. It gates both the first inner loop and the scaling in the
                // second.
                if (c.V0 != ((uint)0)) 
                {
                    c.V0 = (uint)m.ReadU8(c.S6 + 1933);
                    c.V0 = c.V0 & 16u;
                    c.V0 = ((c.V0 < ((uint)1)) ? 1u : 0u);
                    m.WriteU32(c.SP + 36, c.V0);
                }
                c.T2 = m.ReadU32(c.SP + 36);
                if (c.T2 == ((uint)0)) 
                {
                    c.S3 = ((uint)0);
                }
                else
                {
                    c.S3 = ((uint)0);
                    c.S2 = (1120u);
                    // First inner loop: S3 counts entries 0–3, and S2 holds the entry offset,
                    // advanced by 104 at L1.
                    while (true)
                    {
                        c.V0 = (((int)c.S3 < (int)(uint)4) ? 1u : 0u);
                        if (c.V0 == ((uint)0)) 
                        {
                            c.S1 = (c.S7 + c.S2) & 0xFFFFFFFF;
                            break;
                        }
                        else
                        {
                            c.S1 = (c.S7 + c.S2) & 0xFFFFFFFF;
                        }
                        c.T3 = 2147745792u;
                        // V1, the entry's word at 100, is placed in a band by signed compares. At
                        // or above the global word at +28488 it is clamped. From the word at
                        // +28508 up to that limit is the upper band, from 0 up to +28508 the
                        // middle band, and from the word at +28500 up to 0 the lower band.
                        // Anything below +28500 gets fixed values.
                        c.V1 = m.ReadU32(c.S1 + 100);
                        c.T1 = m.ReadU32(c.T3 + 28488);
                        c.V0 = (((int)c.V1 < (int)c.T1) ? 1u : 0u);
                        if (c.V0 != ((uint)0)) 
                        {
                            c.V0 = 2147745792u;
                        }
                        else
                        {
                            // Clamp case: the word at 100 is overwritten with the limit, the byte
                            // at 63 becomes 127, and the halfword at 56 becomes 4096 minus the
                            // halfword at +28492. The entry then finishes without passing L0.
                            c.V0 = 2147745792u;
                            c.T2 = 2147745792u;
                            c.V0 = (uint)m.ReadU16(c.T2 + 28492);
                            c.T3 = (uint)127;
                            m.WriteU32(c.S1 + 100, c.T1);
                            m.WriteU8(c.S1 + 63, (byte)((uint)((byte)c.T3)));
                            c.V0 = (c.FP - c.V0) & 0xFFFFFFFF;
                            m.WriteU16(c.S1 + 56, (ushort)((uint)((ushort)c.V0)));
                            goto L1;
                        }
                        c.T0 = m.ReadU32(c.V0 + 28508);
                        c.V0 = (((int)c.V1 < (int)c.T0) ? 1u : 0u);
                        if (c.V0 != ((uint)0)) 
                        {
                            c.V0 = (c.V1 - c.T0) & 0xFFFFFFFF;
                        }
                        else
                        {
                            // Upper band: A0:A1 receives (V1 − T0) as a sign-extended 64-bit value
                            // shifted left by 12. A1 is built from the high word shifted 12 ORed
                            // with the top 12 bits of the low word. A2:A3 receives (T1 − T0)
                            // sign-extended, and the routine at 2148032644 returns S0.
                            c.V0 = (c.V1 - c.T0) & 0xFFFFFFFF;
                            c.A0 = c.V0;
                            c.A1 = (uint)((int)c.V0 >> 31);
                            c.V0 = (c.T1 - c.T0) & 0xFFFFFFFF;
                            c.A2 = c.V0;
                            c.A3 = (uint)((int)c.V0 >> 31);
                            c.A1 = (c.A1 << 12);
                            c.V0 = (c.A0 >> 20);
                            c.A1 = c.A1 | c.V0;
                            c.A0 = (c.A0 << 12);
                            // RA is loaded with the return point the called routine sees before
                            // each Dispatcher.Call, as at every call in this file.
                            c.RA = 2147720036u;
                            Dispatcher.Call(c, m, 2148032644u);
                            c.T2 = 2147745792u;
                            c.T3 = 2147745792u;
                            // S0 and the difference of the global words at +28492 and +28512 go to
                            // the routine at 2147965940. The halfword at 56 becomes 4096 minus
                            // that result minus the halfword at +28512.
                            c.A0 = c.V0;
                            c.A2 = m.ReadU32(c.T2 + 28492);
                            c.A1 = m.ReadU32(c.T3 + 28512);
                            c.S0 = c.V0;
                            c.A1 = (c.A2 - c.A1) & 0xFFFFFFFF;
                            c.RA = 2147720068u;
                            Dispatcher.Call(c, m, 2147965940u);
                            c.T2 = 2147745792u;
                            c.V1 = (uint)m.ReadU16(c.T2 + 28512);
                            c.V0 = (c.FP - c.V0) & 0xFFFFFFFF;
                            c.V0 = (c.V0 - c.V1) & 0xFFFFFFFF;
                            m.WriteU16(c.S1 + 56, (ushort)((uint)((ushort)c.V0)));
                            // S0 of 4096 or more saturates the byte at 63 to 127; otherwise the
                            // byte gets (S0 >> 6) + 64. For example, S0 = 2048 gives 32 + 64 = 96,
                            // so S0 from 0 to 4095 yields 64 to 127.
                            c.V0 = (((int)c.S0 < (int)4096u) ? 1u : 0u);
                            if (c.V0 != ((uint)0)) 
                            {
                                c.V0 = (uint)(((int)c.S0 >> 6));
                            }
                            else
                            {
                                c.V0 = (uint)(((int)c.S0 >> 6));
                                c.T3 = (uint)127;
                                m.WriteU8(c.S1 + 63, (byte)((uint)((byte)c.T3)));
                                goto L1;
                            }
                            c.V0 = (c.V0 + 64) & 0xFFFFFFFF;
                            goto L0;
                        }
                        // Middle band, 0 ≤ V1 < T0: the same shifted 64-bit argument is built from
                        // V1, with T0 itself as the second operand.
                        if ((int)(c.V1) < 0)
                        {
                            c.A0 = c.V1;
                        }
                        else
                        {
                            c.A0 = c.V1;
                            c.A1 = (uint)((int)c.V1 >> 31);
                            c.A2 = c.T0;
                            c.A3 = (uint)((int)c.T0 >> 31);
                            c.A1 = (c.A1 << 12);
                            c.V0 = (c.A0 >> 20);
                            c.A1 = c.A1 | c.V0;
                            c.A0 = (c.A0 << 12);
                            c.RA = 2147720160u;
                            Dispatcher.Call(c, m, 2148032644u);
                            // Here the routine at 2147965940 takes the global word at +28512 in A0
                            // and S0 in A1, and only its result is subtracted from 4096.
                            c.A1 = c.V0;
                            c.T2 = 2147745792u;
                            c.A0 = m.ReadU32(c.T2 + 28512);
                            c.S0 = c.V0;
                            c.RA = 2147720180u;
                            Dispatcher.Call(c, m, 2147965940u);
                            c.V0 = (c.FP - c.V0) & 0xFFFFFFFF;
                            m.WriteU16(c.S1 + 56, (ushort)((uint)((ushort)c.V0)));
                            // S0 of 4096 or more gives 63, otherwise S0 >> 6 (for example, 1000
                            // gives 15), keeping this band below the upper band's 64.
                            c.V0 = (((int)c.S0 < (int)4096u) ? 1u : 0u);
                            if (c.V0 != ((uint)0)) 
                            {
                                c.V0 = (uint)(((int)c.S0 >> 6));
                            }
                            else
                            {
                                c.V0 = (uint)(((int)c.S0 >> 6));
                                c.V0 = (uint)63;
                            }
                            goto L0;
                        }
                        // Negative V1 is compared with the global word at +28500. V0 is preset to
                        // −128 (4294967168) for the case where V1 is below it.
                        c.V0 = 2147745792u;
                        c.T0 = m.ReadU32(c.V0 + 28500);
                        c.V0 = (((int)c.V1 < (int)c.T0) ? 1u : 0u);
                        if (c.V0 != ((uint)0)) 
                        {
                            c.V0 = 4294967168u;
                        }
                        else
                        {
                            // Lower band: V1 and T0 are both negated so the same positive-operand
                            // calls apply, and the second call takes the global word at +28504.
                            c.V0 = 4294967168u;
                            c.V0 = (((uint)0) - c.V1) & 0xFFFFFFFF;
                            c.A0 = c.V0;
                            c.A1 = (uint)((int)c.V0 >> 31);
                            c.V0 = (((uint)0) - c.T0) & 0xFFFFFFFF;
                            c.A2 = c.V0;
                            c.A3 = (uint)((int)c.V0 >> 31);
                            c.A1 = (c.A1 << 12);
                            c.V0 = (c.A0 >> 20);
                            c.A1 = c.A1 | c.V0;
                            c.A0 = (c.A0 << 12);
                            c.RA = 2147720276u;
                            Dispatcher.Call(c, m, 2148032644u);
                            c.A1 = c.V0;
                            c.A0 = 2147745792u;
                            c.A0 = m.ReadU32(c.A0 + 28504);
                            c.S0 = c.V0;
                            c.RA = 2147720296u;
                            Dispatcher.Call(c, m, 2147965940u);
                            c.V0 = (c.FP - c.V0) & 0xFFFFFFFF;
                            m.WriteU16(c.S1 + 56, (ushort)((uint)((ushort)c.V0)));
                            // The byte is stored negated: S0 of 4096 or more gives −63
                            // (4294967233), otherwise −(S0 >> 6), so 1000 gives −15.
                            c.V0 = (((int)c.S0 < (int)4096u) ? 1u : 0u);
                            if (c.V0 != ((uint)0)) 
                            {
                                c.V0 = (uint)(((int)c.S0 >> 6));
                            }
                            else
                            {
                                c.V0 = (uint)(((int)c.S0 >> 6));
                                c.V0 = 4294967233u;
                                goto L0;
                            }
                            c.V0 = (((uint)0) - c.V0) & 0xFFFFFFFF;
                            goto L0;
                        }
                        // Reached only by the lowest case: the halfword at 56 takes 4096
                        // unchanged, and L0 then stores the preset −128.
                        m.WriteU16(c.S1 + 56, (ushort)((uint)((ushort)c.FP)));
// L0 stores the low byte of V0 at offset 63 for every case except the clamp and the saturated
// upper band, which wrote 127 themselves.
L0:
                        m.WriteU8(c.S1 + 63, (byte)((uint)((byte)c.V0)));
// Every case of the first loop arrives at L1, which moves on to the next entry.
L1:
                        c.S2 = (c.S2 + 104) & 0xFFFFFFFF;
                        c.S3 = (c.S3 + 1) & 0xFFFFFFFF;
                        Irq.Poll(c, m);
                    }
                }
                // Second inner loop, run for every record whatever the flag. The signed halfwords
                // at S7+1606 and S7+1782 give d = first − second. Stack slots 16–28 hold −d, d,
                // −d, d, and entry k uses slot 16 + 4k.
                c.S3 = ((uint)0);
                c.V0 = (uint)(short)m.ReadU16(c.S7 + 1606);
                c.V1 = (uint)(short)m.ReadU16(c.S7 + 1782);
                c.S5 = (1120u);
                c.V0 = (c.V0 - c.V1) & 0xFFFFFFFF;
                c.V1 = (((uint)0) - c.V0) & 0xFFFFFFFF;
                m.WriteU32(c.SP + 24, c.V1);
                m.WriteU32(c.SP + 16, c.V1);
                m.WriteU32(c.SP + 28, c.V0);
                m.WriteU32(c.SP + 20, c.V0);
                while (true)
                {
                    c.V0 = ((c.S3 < (uint)4) ? 1u : 0u);
                    if (c.V0 == ((uint)0)) 
                    {
                        c.S4 = (c.S7 + c.S5) & 0xFFFFFFFF;
                        break;
                    }
                    else
                    {
                        c.S4 = (c.S7 + c.S5) & 0xFFFFFFFF;
                    }
                    c.T3 = m.ReadU32(c.SP + 36);
                    // S1 starts as the entry's word at 8. With the run flag set, it becomes
                    // (halfword at 56 · S1) >> 12 on the product's low 32 bits; for example, 2048
                    // · 1000 gives 500.
                    c.S1 = m.ReadU32(c.S4 + 8);
                    if (c.T3 == ((uint)0)) 
                    {
                        c.S0 = c.S3 >> 1;
                    }
                    else
                    {
                        c.S0 = c.S3 >> 1;
                        c.V0 = (uint)(short)m.ReadU16(c.S4 + 56);
                        long mulS0;
                        mulS0 = (long)(int)c.V0 * (long)(int)c.S1;
                        c.LO = (uint)mulS0;
                        c.HI = (uint)(mulS0 >> 32);
                        c.T2 = c.LO;
                        c.S1 = (uint)(((int)c.T2 >> 12));
                    }
                    // V0 = 216·(k >> 1) + 404, built by shifts and subtracts (8, 7, 28, 27, then
                    // 216 times S0). Entries 0 and 1 therefore share offset 404 from S6, and
                    // entries 2 and 3 share 620.
                    c.V0 = c.S0 << 3;
                    c.V0 = (c.V0 - c.S0) & 0xFFFFFFFF;
                    c.V0 = c.V0 << 2;
                    c.V0 = (c.V0 - c.S0) & 0xFFFFFFFF;
                    c.V0 = c.V0 << 3;
                    c.V0 = (c.V0 + 404) & 0xFFFFFFFF;
                    c.S2 = (c.S6 + c.V0) & 0xFFFFFFFF;
                    // The routine at 2147966252 receives the address S2+144 and S1, and its V0
                    // result is kept in S1 as a multiplier.
                    c.A0 = (c.S2 + 144) & 0xFFFFFFFF;
                    c.A1 = c.S1;
                    c.RA = 2147720480u;
                    Dispatcher.Call(c, m, 2147966252u);
                    c.V1 = c.S3 << 2;
                    c.V1 = (c.SP + c.V1) & 0xFFFFFFFF;
                    c.S0 = c.S0 << 1;
                    c.S0 = (c.S6 + c.S0) & 0xFFFFFFFF;
                    // The slot value ±d is added to the signed halfword at S6+872+2·(k>>1). A
                    // negative sum is negated, then passed, sign-extended from its low 16 bits,
                    // with the address S2+188 to the routine at 2147735624.
                    c.A0 = (uint)(short)m.ReadU16(c.S0 + 872);
                    c.V1 = m.ReadU32(c.V1 + 16);
                    c.S1 = c.V0;
                    c.V0 = (c.V1 + c.A0) & 0xFFFFFFFF;
                    if ((int)(c.V0) < 0)
                    {
                        c.A0 = (c.S2 + 188) & 0xFFFFFFFF;
                        c.V0 = (((uint)0) - c.V0) & 0xFFFFFFFF;
                    }
                    else
                    {
                        c.A0 = (c.S2 + 188) & 0xFFFFFFFF;
                    }
                    c.A1 = c.V0 << 16;
                    c.A1 = (uint)((int)c.A1 >> 16);
                    c.RA = 2147720536u;
                    Dispatcher.Call(c, m, 2147735624u);
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    // That result is sign-extended from 16 bits, multiplied by S1 and shifted
                    // right 12. This is then multiplied by the signed halfword at S6+840 indexed
                    // by twice the entry's byte at 20. The product shifted right 8 becomes the
                    // entry's word at 52.
                    long mulV0;
                    mulV0 = (long)(int)c.V0 * (long)(int)c.S1;
                    c.LO = (uint)mulV0;
                    c.HI = (uint)(mulV0 >> 32);
                    c.V0 = (uint)m.ReadU8(c.S4 + 20);
                    c.V0 = c.V0 << 1;
                    c.V0 = (c.S6 + c.V0) & 0xFFFFFFFF;
                    c.T2 = c.LO;
                    c.V1 = (uint)(short)m.ReadU16(c.V0 + 840);
                    c.V0 = (uint)(((int)c.T2 >> 12));
                    long mulV1;
                    mulV1 = (long)(int)c.V1 * (long)(int)c.V0;
                    c.LO = (uint)mulV1;
                    c.HI = (uint)(mulV1 >> 32);
                    c.S5 = (c.S5 + 104) & 0xFFFFFFFF;
                    c.S3 = (c.S3 + 1) & 0xFFFFFFFF;
                    c.T2 = c.LO;
                    c.V0 = (uint)(((int)c.T2 >> 8));
                    m.WriteU32(c.S4 + 52, c.V0);
                    Irq.Poll(c, m);
                }
                // Next record: the address grows by 2880 and the counter by 1, both held in stack
                // slots that the inner loops leave alone.
                c.T3 = m.ReadU32(c.SP + 40);
                c.T2 = m.ReadU32(c.SP + 32);
                c.T3 = (c.T3 + 2880) & 0xFFFFFFFF;
                c.T2 = (c.T2 + 1) & 0xFFFFFFFF;
                m.WriteU32(c.SP + 40, c.T3);
                m.WriteU32(c.SP + 32, c.T2);
                Irq.Poll(c, m);
            }
            // Restores RA, FP and S0–S7 from the frame and releases its 88 bytes.
            c.RA = m.ReadU32(c.SP + 84);
            c.FP = m.ReadU32(c.SP + 80);
            c.S7 = m.ReadU32(c.SP + 76);
            c.S6 = m.ReadU32(c.SP + 72);
            c.S5 = m.ReadU32(c.SP + 68);
            c.S4 = m.ReadU32(c.SP + 64);
            c.S3 = m.ReadU32(c.SP + 60);
            c.S2 = m.ReadU32(c.SP + 56);
            c.S1 = m.ReadU32(c.SP + 52);
            c.S0 = m.ReadU32(c.SP + 48);
            c.SP = c.SP + 88;
        }

        /// <summary>
        /// For each of A1 records, derives two halfwords for each of its four entries from the
        /// signed words at entry offsets 44 and 48. Offset 82 receives a value from 0 to 4096, and
        /// offset 80 receives either 0 or the result of the routine at 2148014832.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80039DE8(CpuContext c, IMemory m)
        {
            // S7 is the record counter and S6 the record address. The count stays at SP+60 in the
            // caller's frame and is compared signed, so zero or less does nothing.
            c.SP = c.SP - 56;
            m.WriteU32(c.SP + 44, c.S7);
            c.S7 = ((uint)0);
            m.WriteU32(c.SP + 40, c.S6);
            c.S6 = c.A0;
            m.WriteU32(c.SP + 52, c.RA);
            m.WriteU32(c.SP + 48, c.FP);
            m.WriteU32(c.SP + 36, c.S5);
            m.WriteU32(c.SP + 32, c.S4);
            m.WriteU32(c.SP + 28, c.S3);
            m.WriteU32(c.SP + 24, c.S2);
            m.WriteU32(c.SP + 20, c.S1);
            m.WriteU32(c.SP + 16, c.S0);
            m.WriteU32(c.SP + 60, c.A1);
            while (true)
            {
                c.A2 = m.ReadU32(c.SP + 60);
                c.V0 = (((int)c.S7 < (int)c.A2) ? 1u : 0u);
                if (c.V0 == ((uint)0)) 
                {
                    // FP is a base pointer 44 bytes into the record, so entry k starts at FP +
                    // 1120 + 104·k.
                    c.FP = (c.S6 + 44) & 0xFFFFFFFF;
                    break;
                }
                else
                {
                    c.FP = (c.S6 + 44) & 0xFFFFFFFF;
                }
                c.S4 = ((uint)0);
                c.S3 = (1120u);
                while (true)
                {
                    c.V0 = ((c.S4 < (uint)4) ? 1u : 0u);
                    if (c.V0 == ((uint)0)) 
                    {
                        c.S2 = (c.FP + c.S3) & 0xFFFFFFFF;
                        break;
                    }
                    else
                    {
                        c.S2 = (c.FP + c.S3) & 0xFFFFFFFF;
                    }
                    c.S1 = m.ReadU32(c.S2 + 44);
                    c.S0 = m.ReadU32(c.S2 + 48);
                    // Adding 11380 and comparing unsigned below 22761 tests −11380 ≤ S1 ≤ 11380 in
                    // one step. S1 outside that window, or S0 outside −11380..11380, falls to the
                    // default of 4096.
                    c.V0 = (c.S1 + 11380) & 0xFFFFFFFF;
                    c.V0 = ((c.V0 < ((uint)22761)) ? 1u : 0u);
                    c.S5 = (c.S2 + 82) & 0xFFFFFFFF;
                    if (c.V0 != ((uint)0)) 
                    {
                        c.V0 = (((int)c.S0 < (int)11381) ? 1u : 0u);
                        if (c.V0 == ((uint)0)) 
                        {
                            c.V0 = (((int)c.S0 < (int)-11380) ? 1u : 0u);
                        }
                        else
                        {
                            c.V0 = (((int)c.S0 < (int)-11380) ? 1u : 0u);
                            if (c.V0 != ((uint)0)) 
                            {
                                c.V0 = 4096u;
                                goto L1;
                            }
                            c.V0 = 4096u;
                            // Inside the window, the routine at 2148012680 gets A0 = (S0² >> 12) +
                            // (S1² >> 12), each square on its low 32 bits, and A1 = 6. Its V0
                            // result, kept in V1, picks the value.
                            long mulS0;
                            mulS0 = (long)(int)c.S0 * (long)(int)c.S0;
                            c.LO = (uint)mulS0;
                            c.HI = (uint)(mulS0 >> 32);
                            c.A3 = c.LO;
                            long mulS1;
                            mulS1 = (long)(int)c.S1 * (long)(int)c.S1;
                            c.LO = (uint)mulS1;
                            c.HI = (uint)(mulS1 >> 32);
                            c.A1 = ((uint)6);
                            c.V0 = (uint)(((int)c.A3 >> 12));
                            c.V1 = c.LO;
                            c.A0 = (uint)(((int)c.V1 >> 12));
                            c.A0 = (c.V0 + c.A0) & 0xFFFFFFFF;
                            c.RA = 2147720864u;
                            Dispatcher.Call(c, m, 2148012680u);
                            c.V1 = c.V0;
                            // A result of 11380 or more also yields 4096, and one below 1139
                            // yields 0.
                            c.V0 = (((int)c.V1 < (int)11380u) ? 1u : 0u);
                            if (c.V0 != ((uint)0)) 
                            {
                                c.V0 = (((int)c.V1 < (int)1139u) ? 1u : 0u);
                                goto L0;
                            }
                            c.V0 = (((int)c.V1 < (int)1139u) ? 1u : 0u);
                        }
                    }
                    c.V0 = 4096u;
                    goto L1;
L0:
                    if (c.V0 != ((uint)0)) 
                    {
                        c.V0 = ((uint)0);
                    }
                    else
                    {
                        // Between 1139 and 11379, the value is (V1 − 1138)·1638 >> 12, with 1638
                        // built by shifts (3, 13, 819, 1638 times). For example, V1 = 6000 gives
                        // 4862·1638 = 7963956, and >> 12 gives 1944; V1 = 11379 gives 4095.
                        c.V0 = ((uint)0);
                        c.V0 = (c.V1 - 1138) & 0xFFFFFFFF;
                        c.V1 = c.V0 << 1;
                        c.V1 = (c.V1 + c.V0) & 0xFFFFFFFF;
                        c.V1 = c.V1 << 2;
                        c.V1 = (c.V1 + c.V0) & 0xFFFFFFFF;
                        c.V0 = c.V1 << 6;
                        c.V0 = (c.V0 - c.V1) & 0xFFFFFFFF;
                        c.V0 = c.V0 << 1;
                        c.V0 = (uint)(((int)c.V0 >> 12));
                    }
// The value is stored at entry offset 82, and a zero skips the call and stores 0 at offset 80 too.
L1:
                    if (c.V0 == ((uint)0)) 
                    {
                        m.WriteU16(c.S5, (ushort)((uint)((ushort)c.V0)));
                        c.V0 = ((uint)0);
                        goto L2;
                    }
                    else
                    {
                        m.WriteU16(c.S5, (ushort)((uint)((ushort)c.V0)));
                    }
                    // Otherwise the routine at 2148014832 receives −S0 and S1, and L2 stores its
                    // result at offset 80.
                    c.A0 = (((uint)0) - c.S0) & 0xFFFFFFFF;
                    c.A1 = c.S1;
                    c.RA = 2147720960u;
                    Dispatcher.Call(c, m, 2148014832u);
L2:
                    m.WriteU16(c.S2 + 80, (ushort)((uint)((ushort)c.V0)));
                    c.S3 = (c.S3 + 104) & 0xFFFFFFFF;
                    c.S4 = (c.S4 + 1) & 0xFFFFFFFF;
                    Irq.Poll(c, m);
                }
                // Next record, 2880 bytes further on, with the counter advanced by 1.
                c.S6 = (c.S6 + 2880) & 0xFFFFFFFF;
                c.S7 = (c.S7 + 1) & 0xFFFFFFFF;
                Irq.Poll(c, m);
            }
            c.RA = m.ReadU32(c.SP + 52);
            c.FP = m.ReadU32(c.SP + 48);
            c.S7 = m.ReadU32(c.SP + 44);
            c.S6 = m.ReadU32(c.SP + 40);
            c.S5 = m.ReadU32(c.SP + 36);
            c.S4 = m.ReadU32(c.SP + 32);
            c.S3 = m.ReadU32(c.SP + 28);
            c.S2 = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 56;
        }

        /// <summary>
        /// Splits the signed input in A1 into a magnitude and a sign, then calls the routine at
        /// 2147735624 with A0 passed through unchanged and the magnitude in A1. It returns that
        /// result, sign-extended from 16 bits and multiplied by the sign, in V0 and LO.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80039F4C(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 24;
            // Four cases: below −1024 gives 2048 + A1 with sign −1, −1024..−1 gives −A1 with sign
            // −1, 0..1023 gives A1 with sign 1, and 1024 or more gives 2048 − A1 with sign 1. For
            // example, −1500 gives 548 with sign −1 and 1500 gives 548 with sign 1. Inputs from
            // −2048 to 2048 map into 0..1024.
            c.V0 = (((int)c.A1 < (int)-1024u) ? 1u : 0u);
            m.WriteU32(c.SP + 20, c.RA);
            if (c.V0 == ((uint)0)) 
            {
                m.WriteU32(c.SP + 16, c.S0);
            }
            else
            {
                m.WriteU32(c.SP + 16, c.S0);
                c.V0 = (c.A1 + 2048) & 0xFFFFFFFF;
                c.S0 = uint.MaxValue;
                goto L0;
            }
            if ((int)(c.A1) >= 0)
            {
                c.V0 = (((int)c.A1 < (int)1024u) ? 1u : 0u);
            }
            else
            {
                c.V0 = (((int)c.A1 < (int)1024u) ? 1u : 0u);
                c.V0 = (((uint)0) - c.A1) & 0xFFFFFFFF;
                c.S0 = uint.MaxValue;
                goto L0;
            }
            if (c.V0 != ((uint)0)) 
            {
                c.V0 = c.A1;
            }
            else
            {
                c.V0 = c.A1;
                c.V0 = (uint)(((uint)0) + 2048);
                c.V0 = (c.V0 - c.A1) & 0xFFFFFFFF;
            }
            c.S0 = (1u);
L0:
            c.A1 = c.V0 << 16;
            c.A1 = (uint)((int)c.A1 >> 16);
            c.RA = 2147721120u;
            Dispatcher.Call(c, m, 2147735624u);
            // S0 holds −1 as uint.MaxValue, and sign-extending its low 16 bits keeps it −1, so the
            // low word of the product is the signed result.
            c.V1 = c.S0 << 16;
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            long mulS0;
            mulS0 = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)mulS0;
            c.HI = (uint)(mulS0 >> 32);
            // RA and S0 are restored and the 24-byte frame released, with V0 carrying the result
            // back.
            c.RA = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.V0 = c.LO;
            c.SP = c.SP + 24;
        }

    }
}
