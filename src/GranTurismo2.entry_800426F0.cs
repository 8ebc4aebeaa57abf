/*
 * Computes per-record byte levels and a few summary bytes from the structure whose address arrives
 * in A0 and is kept in S6. The prologue saves S0–S7, FP and RA in a 0x50-byte frame, and the
 * epilogue restores them. The stack slots SP+0x10..0x24 serve as the loop index and as
 * accumulators. Two clamped candidates come first, from calls to 0x80075BF4. A loop then walks
 * four 0x68-byte records from S6+0x460, writing bytes 0x1C–0x1F of each from record fields, byte
 * tables at 0x80096E20 and calls to 0x80075A5C, while it adds into the stack accumulators. After
 * the loop those sums set the word at +0x658 and the bytes at +0x762/0x763, two averaged bytes at
 * +0x757/0x758 are updated, and under one condition the records' level bytes and those averaged
 * bytes are zeroed.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Dispatch;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        // Function at 0x800426F0

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800426F0(CpuContext c, IMemory m)
        {
            // The frame is 0x50 bytes: SP+0x28..0x4C hold the saved registers, and SP+0x10..0x24
            // hold the record index and five accumulators, which the code below sets before it
            // reads them.
            c.SP -= (uint)0x50;
            m.WriteU32((uint)(c.SP + (int)0x40), c.S6);
            // S6 keeps the incoming base address for the whole function, and every field access
            // below is relative to it. This frees A0 to be reused as a call argument.
            c.S6 = c.A0;
            m.WriteU32((uint)(c.SP + (int)0x4C), c.RA);
            m.WriteU32((uint)(c.SP + (int)0x48), c.FP);
            m.WriteU32((uint)(c.SP + (int)0x44), c.S7);
            m.WriteU32((uint)(c.SP + (int)0x3C), c.S5);
            m.WriteU32((uint)(c.SP + (int)0x38), c.S4);
            m.WriteU32((uint)(c.SP + (int)0x34), c.S3);
            m.WriteU32((uint)(c.SP + (int)0x30), c.S2);
            m.WriteU32((uint)(c.SP + (int)0x2C), c.S1);
            m.WriteU32((uint)(c.SP + (int)0x28), c.S0);
            // Squares the signed halfword at +0x4A4 through the HI:LO product. Only LO is used
            // afterwards, so the square is effectively taken modulo 2^32.
            c.V0 = (uint)(short)m.ReadU16(c.S6 + (int)0x000004A4);
            c.LO = (uint)((int)c.V0 * (int)c.V0);
            c.HI = (uint)(((long)(int)c.V0 * (long)(int)c.V0) >> 32);
            c.V1 = c.LO;
            c.V0 = (uint)(short)m.ReadU16(c.S6 + (int)0x0000050C);
            c.LO = (uint)((int)c.V0 * (int)c.V0);
            c.HI = (uint)(((long)(int)c.V0 * (long)(int)c.V0) >> 32);
            // Zeroes the accumulators at SP+0x14, 0x1C, 0x20 and 0x24. The loop adds into 0x1C and
            // 0x20, and 0x24 stays zero unless the halfword at +0x738 is nonzero.
            m.WriteU32((uint)(c.SP + (int)0x14), (uint)0);
            m.WriteU32((uint)(c.SP + (int)0x1C), (uint)0);
            m.WriteU32((uint)(c.SP + (int)0x20), (uint)0);
            c.A0 = m.ReadU32(c.S6 + (int)0x00000520);
            c.V0 = m.ReadU32(c.S6 + (int)0x000004B8);
            // Each square is shifted right 12. The two are summed, then halved with the sign bit
            // added first so the division rounds toward zero, and 0x199 is added. Example:
            // halfwords 0x1000 and 0 give 0x1000 + 0 = 0x1000, which halves to 0x800, plus 0x199 =
            // 0x999.
            c.A1 = (uint)((int)c.V1 >> 12);
            m.WriteU32((uint)(c.SP + (int)0x24), (uint)0);
            // The first argument is the sum of the words at +0x4B8 and +0x520.
            c.A0 = c.V0 + c.A0;
            c.T0 = c.LO;
            c.V0 = (uint)((int)c.T0 >> 12);
            c.A1 = c.A1 + c.V0;
            c.V0 = c.A1 >> 31;
            c.A1 = c.A1 + c.V0;
            c.A1 = (uint)((int)c.A1 >> 1);
            c.A1 = c.A1 + (uint)0x00000199;
            c.RA = 0x8004277C;
            // The routine at 0x80075BF4 receives A0 and A1, and its result comes back in V0.
            Dispatcher.Call(c, m, 0x80075BF4);
            c.S0 = c.V0;
            // Both branches load the same upper half into V1. Only the negative branch negates S0,
            // so S0 becomes the absolute value of the result.
            if ((int)c.S0 >= (int)0)
            {
                c.V1 = (uint)0x55550000;
            }
            else
            {
                c.V1 = (uint)0x55550000;
                c.S0 = 0x00000000 - c.S0;
            }
            // HI of x*0x55555556, minus the sign bit of x, is x/3 truncated toward zero. Here x is
            // 2*|S0|, so S0 becomes two thirds of the result; for example, 0x600 gives 0xC00/3 =
            // 0x400.
            c.V1 = c.V1 | (uint)0x00005556;
            c.V0 = c.S0 << 1;
            c.LO = (uint)((int)c.V0 * (int)c.V1);
            c.HI = (uint)(((long)(int)c.V0 * (long)(int)c.V1) >> 32);
            c.V0 = (uint)((int)c.V0 >> 31);
            c.T1 = c.HI;
            c.S0 = (uint)((int)c.T1 - (int)c.V0);
            // Caps the first candidate at 0x555, so values of 0x556 and above become 0x555.
            c.V0 = (uint)((int)c.S0 < (int)(uint)0x00000556 ? 1 : 0);
            if (c.V0 == (uint)0)
            {
                c.S0 = (uint)0x00000555;
            }
            // The second argument is the sum of the words at +0x4BC and +0x524, divided by 6 (HI
            // of x*0x2AAAAAAB shifted right 1, minus the sign bit); for example, 60 gives 10. The
            // quotient is left in both A0 and A1 for the call.
            c.A0 = (uint)0x2AAA0000;
            c.V1 = m.ReadU32(c.S6 + (int)0x000004BC);
            c.V0 = m.ReadU32(c.S6 + (int)0x00000524);
            c.A0 = c.A0 | (uint)0x0000AAAB;
            c.A1 = c.V1 + c.V0;
            c.LO = (uint)((int)c.A1 * (int)c.A0);
            c.HI = (uint)(((long)(int)c.A1 * (long)(int)c.A0) >> 32);
            c.V0 = (uint)((int)c.A1 >> 31);
            c.T1 = c.HI;
            c.V1 = (uint)((int)c.T1 >> 1);
            c.A1 = c.V1 - c.V0;
            c.A0 = c.A1;
            c.RA = 0x800427E4;
            Dispatcher.Call(c, m, 0x80075BF4);
            c.A1 = c.V0;
            // This clamp is upper only: a result of 0x556 or more becomes 0x555, but negative
            // results pass through unchanged. The first candidate, by contrast, was made
            // non-negative.
            c.V0 = (uint)((int)c.A1 < (int)(uint)0x00000556 ? 1 : 0);
            if (c.V0 != (uint)0)
            {
                c.V0 = 0x801D0000;
            }
            else
            {
                c.V0 = 0x801D0000;
                c.A1 = (uint)0x00000555;
            }
            c.A2 = (uint)(short)m.ReadU16(c.S6 + (int)0x0000073E);
            // A0 receives the word at the fixed address 0x801C8570 (0x801D0000 minus 0x7A90). It
            // is compared here with the signed halfword at +0x73E and is scaled and compared again
            // after the loop.
            c.A0 = m.ReadU32(c.V0 - (uint)0x00007A90);
            // The sum of the two candidates is stored at SP+0x18 in both branches. After the loop
            // it serves as one of the two lower bounds for the level written to +0x762.
            c.S0 = c.S0 + c.A1;
            bool copyLimit = true;
            // copyLimit stays true, so +0x740 is copied into +0x738, in two cases: when +0x73E
            // equals the global word, or when +0x738 read as unsigned is below +0x740 read as
            // signed. Otherwise the copy is skipped and the else path below runs.
            if (c.A2 == c.A0)
            {
                m.WriteU32((uint)(c.SP + (int)0x18), c.S0);
            }
            else
            {
                m.WriteU32((uint)(c.SP + (int)0x18), c.S0);
                c.V0 = (uint)m.ReadU16(c.S6 + (int)0x00000738);
                c.V1 = (uint)(short)m.ReadU16(c.S6 + (int)0x00000740);
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                if (c.V0 == (uint)0)
                {
                    c.V0 = (uint)0x66660000;
                    copyLimit = false;
                }
                else
                {
                    c.V0 = (uint)0x66660000;
                }
            }
            if (copyLimit)
            {
                c.V0 = (uint)m.ReadU16(c.S6 + (int)0x00000740);
                m.WriteU16((uint)(c.S6 + (int)0x00000738), (ushort)(c.V0 & 0xFFFF));
            }
            else
            {
                // Computes global*3/5 (3x times 0x66666667, HI shifted right 1, minus the sign
                // bit) and clears +0x738 when +0x73E is below it. For example, a global of 1000
                // gives 600, so a +0x73E of 599 clears it and 600 leaves it unchanged.
                c.V0 = c.V0 | (uint)0x00006667;
                c.V1 = c.A0 << 1;
                c.V1 = c.V1 + c.A0;
                c.LO = (uint)((int)c.V1 * (int)c.V0);
                c.HI = (uint)(((long)(int)c.V1 * (long)(int)c.V0) >> 32);
                c.V1 = (uint)((int)c.V1 >> 31);
                c.T1 = c.HI;
                c.V0 = (uint)((int)c.T1 >> 1);
                c.V0 = c.V0 - c.V1;
                c.V0 = (uint)((int)c.A2 < (int)c.V0 ? 1 : 0);
                if (c.V0 != (uint)0)
                {
                    m.WriteU16((uint)(c.S6 + (int)0x00000738), (ushort)0);
                }
            }
            // A nonzero +0x738 sets SP+0x24 to value*8 + 0x400; for example, 0x10 gives 0x480. A
            // zero value leaves SP+0x24 at the 0 stored earlier.
            c.V0 = (uint)m.ReadU16(c.S6 + (int)0x00000738);
            if (c.V0 == (uint)0)
            {
                c.V0 = c.V0 << 3;
            }
            else
            {
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + (uint)0x00000400;
                m.WriteU32((uint)(c.SP + (int)0x24), c.V0);
            }
            // Loop setup: SP+0x10 is the record index 0..3, and FP is the offset of the current
            // record (0x460, stepping by 0x68). S5 points at the byte table at 0x80096E20, and S7
            // holds 0x51EB851F, which divides by 100 when HI is shifted right 5 and the sign bit
            // subtracted.
            m.WriteU32((uint)(c.SP + (int)0x10), (uint)0);
            c.V0 = 0x80090000;
            c.S5 = c.V0 + (uint)0x00006E20;
            c.S7 = (uint)0x51EB0000;
            c.S7 = c.S7 | (uint)0x0000851F;
            c.FP = (uint)0x00000460;
            while (true)
            {
                // The index lives on the stack and is reloaded on every pass. On exit after four
                // passes, A0 is left as 0x70000, the upper half of the cap applied after the loop.
                c.T2 = m.ReadU32(c.SP + (int)0x10);
                c.V0 = (uint)((int)c.T2 < (int)4 ? 1 : 0);
                if (c.V0 == (uint)0)
                {
                    c.A0 = (uint)0x00070000;
                    break;
                }
                c.A0 = (uint)0x00070000;
                // When the byte at +0x718 is nonzero, the additions to SP+0x1C and SP+0x20 are
                // skipped for every record. S1 still points at the current record either way.
                c.V0 = (uint)m.ReadU8(c.S6 + (int)0x00000718);
                if (c.V0 != (uint)0)
                {
                    c.S1 = c.S6 + c.FP;
                }
                else
                {
                    c.S1 = c.S6 + c.FP;
                    // A positive word at record+0x4C adds its sixth to SP+0x1C, capped at 0x1000
                    // per record; for example, 0x9000 gives 0x1800, which is clipped to 0x1000. A
                    // zero or negative word adds nothing.
                    c.A0 = m.ReadU32(c.S1 + (int)0x0000004C);
                    if ((int)c.A0 <= (int)0)
                    {
                        c.V0 = (uint)0x2AAA0000;
                    }
                    else
                    {
                        c.V0 = (uint)0x2AAA0000;
                        c.V0 = c.V0 | (uint)0x0000AAAB;
                        c.LO = (uint)((int)c.A0 * (int)c.V0);
                        c.HI = (uint)(((long)(int)c.A0 * (long)(int)c.V0) >> 32);
                        c.V0 = (uint)((int)c.A0 >> 31);
                        c.T1 = c.HI;
                        c.V1 = (uint)((int)c.T1 >> 1);
                        c.V1 = c.V1 - c.V0;
                        c.V0 = (uint)((int)c.V1 < (int)(uint)0x00001001 ? 1 : 0);
                        if (c.V0 == (uint)0)
                        {
                            c.V1 = (uint)0x1000;
                        }
                        c.T2 = m.ReadU32(c.SP + (int)0x1C);
                        c.T2 = c.T2 + c.V1;
                        m.WriteU32((uint)(c.SP + (int)0x1C), c.T2);
                    }
                    // Only records 0 and 1, and only when their byte +0x14 equals 1, contribute to
                    // SP+0x20.
                    c.T1 = m.ReadU32(c.SP + (int)0x10);
                    c.V0 = (uint)((int)c.T1 < (int)(uint)0x00000002 ? 1 : 0);
                    if (c.V0 == (uint)0)
                    {
                        c.V0 = (uint)1;
                    }
                    else
                    {
                        c.V0 = (uint)1;
                        c.V1 = (uint)m.ReadU8(c.S1 + (int)0x00000014);
                        if (c.V1 == c.V0)
                        {
                            // The arguments are record word +0x08 divided by 8 and base word
                            // +0x6A4 divided by 64. Both are truncated toward zero by adding 7 or
                            // 63 to negative values before the arithmetic shift; for example, -9
                            // gives (-9+7)>>3 = -1.
                            c.A0 = m.ReadU32(c.S1 + (int)0x00000008);
                            if ((int)c.A0 < (int)0)
                            {
                                c.A0 = c.A0 + (uint)0x00000007;
                            }
                            c.A1 = m.ReadU32(c.S6 + (int)0x000006A4);
                            if ((int)c.A1 >= (int)0)
                            {
                                c.A0 = (uint)((int)c.A0 >> 3);
                            }
                            else
                            {
                                c.A0 = (uint)((int)c.A0 >> 3);
                                c.A1 = c.A1 + (uint)0x0000003F;
                            }
                            c.A1 = (uint)((int)c.A1 >> 6);
                            c.RA = 0x80042950;
                            Dispatcher.Call(c, m, 0x80075A5C);
                            c.V1 = c.V0;
                            // The magnitude of the 0x80075A5C result, capped at 0x400, is added to
                            // SP+0x20.
                            if ((int)c.V1 >= (int)0)
                            {
                                c.V0 = (uint)((int)c.V1 < (int)(uint)0x00000401 ? 1 : 0);
                            }
                            else
                            {
                                c.V0 = (uint)((int)c.V1 < (int)(uint)0x00000401 ? 1 : 0);
                                c.V1 = 0x00000000 - c.V1;
                                c.V0 = (uint)((int)c.V1 < (int)(uint)0x00000401 ? 1 : 0);
                            }
                            if (c.V0 == (uint)0)
                            {
                                c.V1 = (uint)0x00000400;
                            }
                            c.T2 = m.ReadU32(c.SP + (int)0x20);
                            c.T2 = c.T2 + c.V1;
                            m.WriteU32((uint)(c.SP + (int)0x20), c.T2);
                        }
                    }
                }
                // A zero word at record+0x08 takes the else branch, which writes 0 to bytes 0x1C,
                // 0x1D and 0x1F and 255 to 0x1E. A nonzero word computes all four bytes.
                c.V0 = m.ReadU32(c.S1 + (int)0x00000008);
                if (c.V0 != (uint)0)
                {
                    // S4 becomes 1 when record byte +0x14 is in 2..5, and 0 otherwise. It gates
                    // the extra terms below, and through S4+S5 it chooses between adjacent bytes
                    // of the tables.
                    c.S4 = (uint)0;
                    c.V1 = (uint)m.ReadU8(c.S1 + (int)0x00000014);
                    c.V0 = (uint)((int)c.V1 < (int)(uint)0x00000006 ? 1 : 0);
                    if (c.V0 == (uint)0)
                    {
                        c.S2 = c.S6 + c.FP;
                    }
                    else
                    {
                        c.S2 = c.S6 + c.FP;
                        c.V0 = (uint)((int)c.V1 < (int)(uint)0x00000002 ? 1 : 0);
                        c.S4 = c.V0 ^ (uint)1;
                    }
                    // S3 is the signed halfword at +0x44 divided by 32 toward zero and clamped to
                    // -128..127; for example, 2560 gives 80, and -5000 gives -156, clamped to
                    // -128. The negative branch negates, shifts and negates back so the shift does
                    // not round toward minus infinity.
                    c.S3 = (uint)m.ReadU16(c.S1 + (int)0x00000044);
                    c.V1 = c.S3 << 16;
                    c.V0 = (uint)((int)c.V1 >> 16);
                    if ((int)c.V0 < (int)0)
                    {
                        c.V0 = 0x00000000 - c.V0;
                        c.V0 = 0x00000000 - (uint)((int)c.V0 >> 5);
                        c.S3 = c.V0;
                        c.V0 = (uint)((int)c.V0 < -0x00000080 ? 1 : 0);
                        if (c.V0 == (uint)0)
                        {
                            c.T1 = 0x80090000;
                        }
                        else
                        {
                            c.T1 = 0x80090000;
                            c.S3 = 0xFFFFFF80;
                        }
                    }
                    else
                    {
                        c.V0 = 0x00000000 - c.V0;
                        c.V0 = (uint)((int)c.V1 >> 21);
                        c.S3 = c.V0;
                        c.V0 = (uint)((int)c.V0 < (int)(uint)0x00000080 ? 1 : 0);
                        if (c.V0 != (uint)0)
                        {
                            c.T1 = 0x80090000;
                        }
                        else
                        {
                            c.T1 = 0x80090000;
                            c.S3 = (uint)0x0000007F;
                        }
                    }
                    // The low 12 bits of record halfword +0x0C, doubled, index halfword tables at
                    // 0x80093950 and 0x80093150. Each signed entry is passed to 0x80075A5C along
                    // with record word +0x30 or +0x2C, and the two results are summed in S0.
                    c.T1 = c.T1 + (uint)0x00003950;
                    c.V0 = (uint)m.ReadU16(c.S2 + (int)0x0000000C);
                    c.A1 = m.ReadU32(c.S2 + (int)0x00000030);
                    c.V0 = c.V0 & (uint)0x00000FFF;
                    c.V0 = c.V0 << 1;
                    c.V0 = c.V0 + c.T1;
                    c.A0 = (uint)(short)m.ReadU16(c.V0 + (int)0x00000000);
                    c.RA = 0x80042A34;
                    Dispatcher.Call(c, m, 0x80075A5C);
                    c.T2 = 0x80090000;
                    c.T2 = c.T2 + (uint)0x00003150;
                    c.V1 = (uint)m.ReadU16(c.S2 + (int)0x0000000C);
                    c.A1 = m.ReadU32(c.S2 + (int)0x0000002C);
                    c.V1 = c.V1 & (uint)0x00000FFF;
                    c.V1 = c.V1 << 1;
                    c.V1 = c.V1 + c.T2;
                    c.A0 = (uint)(short)m.ReadU16(c.V1 + (int)0x00000000);
                    // S0 takes the first result before the second call, because the second result
                    // also arrives in V0.
                    c.S0 = c.V0;
                    c.RA = 0x80042A5C;
                    Dispatcher.Call(c, m, 0x80075A5C);
                    c.S0 = c.S0 + c.V0;
                    c.V1 = (uint)m.ReadU8(c.S1 + (int)0x00000014);
                    c.V0 = (uint)1;
                    bool storeField1F = true;
                    // When byte +0x14 is not 1, S0 is scaled by table byte 0x8C and shifted right
                    // 12, then squared and shifted right 12 again, and capped at table byte 0x8D.
                    // For example, byte 0x40 and a sum of 0x1000 give 0x40, then 0x40*0x40>>12 =
                    // 1.
                    if (c.V1 != c.V0)
                    {
                        c.V0 = (uint)m.ReadU8(c.S5 + (int)0x0000008C);
                        c.LO = (uint)((int)c.V0 * (int)c.S0);
                        c.HI = (uint)(((long)(int)c.V0 * (long)(int)c.S0) >> 32);
                        c.T1 = c.LO;
                        c.S0 = (uint)((int)c.T1 >> 12);
                        c.LO = (uint)((int)c.S0 * (int)c.S0);
                        c.HI = (uint)(((long)(int)c.S0 * (long)(int)c.S0) >> 32);
                        c.V1 = (uint)m.ReadU8(c.S5 + (int)0x0000008D);
                        c.T1 = c.LO;
                        c.S0 = (uint)((int)c.T1 >> 12);
                        c.V0 = (uint)((int)c.V1 < (int)c.S0 ? 1 : 0);
                        if (c.V0 == (uint)0)
                        {
                            c.V0 = c.S3 << 16;
                        }
                        else
                        {
                            c.V0 = c.S3 << 16;
                            c.S0 = c.V1;
                        }
                        // The offset term comes from S3. A zero or negative S3 uses -S3 times byte
                        // 0x8F, and a positive S3 uses S3 times byte 0x8E. Either product is
                        // divided by 100, has byte 0x91 added, and is capped at byte 0x90 before
                        // being added to S0.
                        c.A0 = (uint)((int)c.V0 >> 16);
                        bool scaleOffset = true;
                        bool addOffset = true;
                        if ((int)c.A0 <= (int)0)
                        {
                            c.V1 = (uint)0;
                            c.V1 = (uint)m.ReadU8(c.S5 + (int)0x0000008F);
                            c.V0 = 0x00000000 - c.A0;
                            c.LO = (uint)((int)c.V0 * (int)c.V1);
                            c.HI = (uint)(((long)(int)c.V0 * (long)(int)c.V1) >> 32);
                        }
                        else
                        {
                            // For positive S3, the term is 0 while record word +0x2C lies within
                            // -0x8E4..0x8E4, tested as one unsigned compare of word+0x8E4 against
                            // 0x11C9. Outside that range, an S3 equal to 0x7F adds byte 0x90
                            // directly.
                            c.V1 = (uint)0;
                            c.V0 = m.ReadU32(c.S2 + (int)0x0000002C);
                            c.V0 = c.V0 + (uint)0x000008E4;
                            c.V0 = (uint)(c.V0 < (uint)0x000011C9 ? 1 : 0);
                            if (c.V0 != (uint)0)
                            {
                                c.V0 = (uint)0x0000007F;
                                scaleOffset = false;
                            }
                            else
                            {
                                c.V0 = (uint)0x0000007F;
                                if (c.A0 == c.V0)
                                {
                                    c.V1 = (uint)m.ReadU8(c.S5 + (int)0x00000090);
                                    c.S0 = c.S0 + c.V1;
                                    scaleOffset = false;
                                    addOffset = false;
                                }
                                else
                                {
                                    c.V0 = (uint)m.ReadU8(c.S5 + (int)0x0000008E);
                                    c.LO = (uint)((int)c.A0 * (int)c.V0);
                                    c.HI = (uint)(((long)(int)c.A0 * (long)(int)c.V0) >> 32);
                                }
                            }
                        }
                        if (scaleOffset)
                        {
                            c.V0 = c.LO;
                            c.LO = (uint)((int)c.V0 * (int)c.S7);
                            c.HI = (uint)(((long)(int)c.V0 * (long)(int)c.S7) >> 32);
                            c.V0 = (uint)((int)c.V0 >> 31);
                            c.T0 = c.HI;
                            c.V1 = (uint)((int)c.T0 >> 5);
                            c.V1 = c.V1 - c.V0;
                            c.V0 = (uint)m.ReadU8(c.S5 + (int)0x00000091);
                            c.A0 = (uint)m.ReadU8(c.S5 + (int)0x00000090);
                            c.V1 = c.V1 + c.V0;
                            c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
                            if (c.V0 != (uint)0)
                            {
                                c.V1 = c.A0;
                            }
                        }
                        if (addOffset)
                        {
                            c.S0 = c.S0 + c.V1;
                        }
                        // For S4 records, an extra term is added: signed halfword +0x40 shifted
                        // right 4, times table byte 0x94, divided by 100. This term has no cap of
                        // its own.
                        if (c.S4 != (uint)0)
                        {
                            c.V0 = (uint)m.ReadU16(c.S1 + (int)0x00000040);
                            c.V1 = (uint)m.ReadU8(c.S5 + (int)0x00000094);
                            c.V0 = c.V0 << 16;
                            c.V0 = (uint)((int)c.V0 >> 20);
                            c.LO = (uint)((int)c.V0 * (int)c.V1);
                            c.HI = (uint)(((long)(int)c.V0 * (long)(int)c.V1) >> 32);
                            c.V0 = c.LO;
                            c.LO = (uint)((int)c.V0 * (int)c.S7);
                            c.HI = (uint)(((long)(int)c.V0 * (long)(int)c.S7) >> 32);
                            c.V0 = (uint)((int)c.V0 >> 31);
                            c.T0 = c.HI;
                            c.V1 = (uint)((int)c.T0 >> 5);
                            c.V1 = c.V1 - c.V0;
                            c.S0 = c.S0 + c.V1;
                        }
                        // A value above table byte 0x92 is set to that byte, and a value below
                        // byte 0x93 becomes 0, which makes 0x93 a gate rather than a floor. The
                        // result goes to byte +0x1D.
                        c.V1 = (uint)m.ReadU8(c.S5 + (int)0x00000092);
                        c.V0 = (uint)((int)c.V1 < (int)c.S0 ? 1 : 0);
                        if (c.V0 != (uint)0)
                        {
                            c.S0 = c.V1;
                        }
                        else
                        {
                            c.V0 = (uint)m.ReadU8(c.S5 + (int)0x00000093);
                            c.V0 = (uint)((int)c.S0 < (int)c.V0 ? 1 : 0);
                            if (c.V0 != (uint)0)
                            {
                                c.S0 = (uint)0;
                            }
                        }
                        m.WriteU8(c.S1 + (int)0x0000001D, (byte)c.S0);
                        // Byte +0x1F is zeroed here. For S4 records it is then overwritten at the
                        // shared store below with (signed halfword +0x40 >> 5) + 0x40, and values
                        // of 0x100 and above are written as 255.
                        if (c.S4 == (uint)0)
                        {
                            m.WriteU8(c.S1 + (int)0x0000001F, (byte)0x00000000);
                            storeField1F = false;
                        }
                        else
                        {
                            m.WriteU8(c.S1 + (int)0x0000001F, (byte)0x00000000);
                            c.V0 = (uint)m.ReadU16(c.S1 + (int)0x00000040);
                            c.V0 = c.V0 << 16;
                            c.V0 = (uint)((int)c.V0 >> 21);
                            c.V1 = c.V0 + (uint)0x00000040;
                            c.V0 = (uint)((int)c.V1 < (int)(uint)0x00000100 ? 1 : 0);
                        }
                    }
                    else
                    {
                        // For records whose byte +0x14 is 1, byte +0x1D is (word +0x08 >> 5) -
                        // 0x40, clamped to 0..255; for example, 0x2000 gives 256 - 64 = 192.
                        c.V0 = m.ReadU32(c.S1 + (int)0x00000008);
                        c.V0 = (uint)((int)c.V0 >> 5);
                        c.V1 = c.V0 - (uint)0x00000040;
                        if ((int)c.V1 >= (int)0)
                        {
                            c.V0 = (uint)((int)c.V1 < (int)(uint)0x00000100 ? 1 : 0);
                        }
                        else
                        {
                            c.V0 = (uint)((int)c.V1 < (int)(uint)0x00000100 ? 1 : 0);
                            c.V1 = (uint)0;
                            c.V0 = (uint)((int)c.V1 < (int)(uint)0x00000100 ? 1 : 0);
                        }
                        if (c.V0 == (uint)0)
                        {
                            c.V1 = (uint)255;
                        }
                        m.WriteU8(c.S1 + (int)0x0000001D, (byte)(c.V1 & 0xFF));
                        // For the same records, byte +0x1F is |word +0x2C| >> 10, minus 0x20, with
                        // negatives made 0 and large values capped at 255 by the shared store
                        // below. For example, 0x10000 gives 64 - 32 = 32.
                        c.V1 = m.ReadU32(c.S1 + (int)0x0000002C);
                        if ((int)c.V1 >= (int)0)
                        {
                            c.V0 = (uint)((int)c.V1 >> 10);
                        }
                        else
                        {
                            c.V0 = (uint)((int)c.V1 >> 10);
                            c.V1 = 0x00000000 - c.V1;
                            c.V0 = (uint)((int)c.V1 >> 10);
                        }
                        c.V1 = c.V0 - (uint)0x00000020;
                        if ((int)c.V1 >= (int)0)
                        {
                            c.V0 = (uint)((int)c.V1 < (int)(uint)0x00000100 ? 1 : 0);
                        }
                        else
                        {
                            c.V0 = (uint)((int)c.V1 < (int)(uint)0x00000100 ? 1 : 0);
                            c.V1 = (uint)0;
                        }
                    }
                    // At the shared store for byte +0x1F, V0 carries the "below 0x100" flag from
                    // either branch and V1 carries the value. A zero flag writes 255.
                    if (storeField1F)
                    {
                        if (c.V0 == (uint)0)
                        {
                            c.V1 = (uint)255;
                        }
                        m.WriteU8(c.S1 + (int)0x0000001F, (byte)(c.V1 & 0xFF));
                    }
                    // Folds the signed halfword +0x50 into 0..0x400. Values below -0x400 have
                    // 0x800 added, values above 0x400 become 0x800 minus the value, and other
                    // negatives are negated; the result is then capped at 0x2AA. For example,
                    // 0x500 gives 0x300, which is capped to 0x2AA, and -0x100 gives 0x100.
                    c.S0 = (uint)(short)m.ReadU16(c.S1 + (int)0x00000050);
                    c.V0 = (uint)((int)c.S0 < -0x00000400 ? 1 : 0);
                    if (c.V0 != (uint)0)
                    {
                        c.S0 = c.S0 + (uint)0x00000800;
                        c.V0 = (uint)((int)c.S0 < (int)(uint)0x000002AB ? 1 : 0);
                    }
                    else if ((int)c.S0 >= (int)0)
                    {
                        c.V0 = (uint)((int)c.S0 < (int)(uint)0x00000401 ? 1 : 0);
                        if (c.V0 != (uint)0)
                        {
                            c.V0 = (uint)((int)c.S0 < (int)(uint)0x000002AB ? 1 : 0);
                        }
                        else
                        {
                            c.V0 = (uint)((int)c.S0 < (int)(uint)0x000002AB ? 1 : 0);
                            c.V0 = (uint)0x00000800;
                            c.S0 = c.V0 - c.S0;
                            c.V0 = (uint)((int)c.S0 < (int)(uint)0x000002AB ? 1 : 0);
                        }
                    }
                    else
                    {
                        c.V0 = (uint)((int)c.S0 < (int)(uint)0x00000401 ? 1 : 0);
                        c.S0 = 0x00000000 - c.S0;
                        c.V0 = (uint)((int)c.S0 < (int)(uint)0x000002AB ? 1 : 0);
                    }
                    if (c.V0 != (uint)0)
                    {
                        // A1 = S5 + S4 selects the byte for this record type from each adjacent
                        // pair at offsets 0x98..0xA8 below.
                        c.A1 = c.S4 + c.S5;
                    }
                    else
                    {
                        c.A1 = c.S4 + c.S5;
                        c.S0 = (uint)0x000002AA;
                    }
                    // The second level is the folded value times byte 0x98, divided by 16 toward
                    // zero, squared and shifted right 12, then capped at byte 0x9A. For example,
                    // 0x200 times 8 is 0x1000, which divides to 0x100, and 0x100 squared and
                    // shifted right 12 gives 0x10.
                    c.V0 = (uint)m.ReadU8(c.A1 + (int)0x00000098);
                    c.LO = (uint)((int)c.V0 * (int)c.S0);
                    c.HI = (uint)(((long)(int)c.V0 * (long)(int)c.S0) >> 32);
                    c.V0 = c.LO;
                    if ((int)c.V0 >= (int)0)
                    {
                        c.S0 = (uint)((int)c.V0 >> 4);
                    }
                    else
                    {
                        c.S0 = (uint)((int)c.V0 >> 4);
                        c.V0 = c.V0 + (uint)0x0000000F;
                        c.S0 = (uint)((int)c.V0 >> 4);
                    }
                    c.LO = (uint)((int)c.S0 * (int)c.S0);
                    c.HI = (uint)(((long)(int)c.S0 * (long)(int)c.S0) >> 32);
                    c.V1 = (uint)m.ReadU8(c.A1 + (int)0x0000009A);
                    c.T1 = c.LO;
                    c.S0 = (uint)((int)c.T1 >> 12);
                    c.V0 = (uint)((int)c.V1 < (int)c.S0 ? 1 : 0);
                    if (c.V0 == (uint)0)
                    {
                        c.V0 = c.S3 << 16;
                    }
                    else
                    {
                        c.V0 = c.S3 << 16;
                        c.S0 = c.V1;
                    }
                    // This offset term from S3 mirrors the one for +0x1D, using byte 0x9E for
                    // non-positive S3 or 0x9C for positive S3. The product is divided by 100, has
                    // byte 0xA2 added and is capped at byte 0xA0, while an S3 of 0x7F takes byte
                    // 0xA0 itself. The total is then capped at byte 0xA4.
                    c.A0 = (uint)((int)c.V0 >> 16);
                    c.V0 = (uint)0x0000007F;
                    if (c.A0 != c.V0)
                    {
                        c.V0 = c.S4 + c.S5;
                        if ((int)c.A0 <= (int)0)
                        {
                            c.V0 = 0x00000000 - c.A0;
                            c.V1 = (uint)m.ReadU8(c.A1 + (int)0x0000009E);
                            c.LO = (uint)((int)c.V0 * (int)c.V1);
                            c.HI = (uint)(((long)(int)c.V0 * (long)(int)c.V1) >> 32);
                        }
                        else
                        {
                            c.V0 = 0x00000000 - c.A0;
                            c.V0 = (uint)m.ReadU8(c.A1 + (int)0x0000009C);
                            c.LO = (uint)((int)c.A0 * (int)c.V0);
                            c.HI = (uint)(((long)(int)c.A0 * (long)(int)c.V0) >> 32);
                        }
                        c.V0 = c.LO;
                        c.LO = (uint)((int)c.V0 * (int)c.S7);
                        c.HI = (uint)(((long)(int)c.V0 * (long)(int)c.S7) >> 32);
                        c.A0 = (uint)m.ReadU8(c.A1 + (int)0x000000A2);
                        c.V0 = (uint)((int)c.V0 >> 31);
                        c.T0 = c.HI;
                        c.V1 = (uint)((int)c.T0 >> 5);
                        c.V1 = c.V1 - c.V0;
                        c.V1 = c.V1 + c.A0;
                        c.V0 = c.S4 + c.S5;
                        c.A0 = (uint)m.ReadU8(c.V0 + (int)0x000000A0);
                        c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
                        if (c.V0 == (uint)0)
                        {
                            c.V0 = c.S4 + c.S5;
                        }
                        else
                        {
                            c.V0 = c.S4 + c.S5;
                            c.V1 = c.A0;
                        }
                    }
                    else
                    {
                        c.V0 = c.S4 + c.S5;
                        c.V1 = (uint)m.ReadU8(c.A1 + (int)0x000000A0);
                    }
                    c.A0 = (uint)m.ReadU8(c.V0 + (int)0x000000A4);
                    c.S0 = c.S0 + c.V1;
                    c.V0 = (uint)((int)c.A0 < (int)c.S0 ? 1 : 0);
                    if (c.V0 != (uint)0)
                    {
                        c.S0 = c.A0;
                    }
                    // For S4 records, another term is added: halfword +0x40 >> 4, times byte 0xAA,
                    // divided by 100 and capped at byte 0xAB. The total is then capped at 255.
                    if (c.S4 == (uint)0)
                    {
                        c.A1 = c.S4 + c.S5;
                    }
                    else
                    {
                        c.A1 = c.S4 + c.S5;
                        c.V0 = (uint)m.ReadU16(c.S1 + (int)0x00000040);
                        c.V1 = (uint)m.ReadU8(c.S5 + (int)0x000000AA);
                        c.V0 = c.V0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 20);
                        c.LO = (uint)((int)c.V0 * (int)c.V1);
                        c.HI = (uint)(((long)(int)c.V0 * (long)(int)c.V1) >> 32);
                        c.V0 = c.LO;
                        c.LO = (uint)((int)c.V0 * (int)c.S7);
                        c.HI = (uint)(((long)(int)c.V0 * (long)(int)c.S7) >> 32);
                        c.A0 = (uint)m.ReadU8(c.S5 + (int)0x000000AB);
                        c.V0 = (uint)((int)c.V0 >> 31);
                        c.T0 = c.HI;
                        c.V1 = (uint)((int)c.T0 >> 5);
                        c.V1 = c.V1 - c.V0;
                        c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
                        if (c.V0 != (uint)0)
                        {
                            c.V1 = c.A0;
                        }
                        c.S0 = c.S0 + c.V1;
                        c.V0 = (uint)((int)c.S0 < (int)(uint)0x00000100 ? 1 : 0);
                        if (c.V0 != (uint)0)
                        {
                            c.T1 = 0x800B0000;
                        }
                        else
                        {
                            c.T1 = 0x800B0000;
                            c.S0 = (uint)255;
                        }
                        // The byte at 0x800AF230 is passed to 0x80060E94, and the returned address
                        // is read. If bit 2 of the halfword at offset 8 there is set, the value
                        // stored in SP+0x14 is halved. Each S4 record overwrites SP+0x14, so the
                        // last such record in index order decides it.
                        c.T1 = c.T1 - (uint)0x00006AFC;
                        c.A0 = (uint)m.ReadU8(c.T1 + (int)0x00005D2C);
                        c.RA = 0x80042DD8;
                        Dispatcher.Call(c, m, 0x80060E94);
                        c.V0 = (uint)m.ReadU16(c.V0 + (int)0x00000008);
                        c.V0 = c.V0 & (uint)0x00000004;
                        if (c.V0 == (uint)0)
                        {
                            m.WriteU32((uint)(c.SP + (int)0x14), c.S0);
                        }
                        else
                        {
                            m.WriteU32((uint)(c.SP + (int)0x14), c.S0);
                            c.T2 = c.S0;
                            c.T2 = c.T2 >> 1;
                            m.WriteU32((uint)(c.SP + (int)0x14), c.T2);
                        }
                        c.A1 = c.S4 + c.S5;
                    }
                    // A level below table byte 0xA6 is treated as zero.
                    c.V0 = (uint)m.ReadU8(c.A1 + (int)0x000000A6);
                    c.V0 = (uint)((int)c.S0 < (int)c.V0 ? 1 : 0);
                    if (c.V0 != (uint)0)
                    {
                        c.S0 = (uint)0;
                    }
                    // Byte +0x1E acts as a counter. A zero level sets it to 255. Otherwise it
                    // advances by (the word at 0x1F800000 times halfword +0x40) >> 16: while the
                    // sum stays below table byte 0xA8, the sum is stored and the level is forced
                    // to 0, and once it reaches 0xA8 the counter resets to 0 and the level is
                    // kept.
                    if (c.S0 == (uint)0)
                    {
                        c.V0 = (uint)255;
                        m.WriteU8(c.S1 + (int)0x0000001E, (byte)c.V0);
                    }
                    else
                    {
                        c.V0 = (uint)255;
                        c.V1 = (uint)(short)m.ReadU16(c.S1 + (int)0x00000040);
                        c.V0 = (uint)528482304;
                        c.V0 = m.ReadU32(c.V0);
                        c.LO = (uint)((int)c.V0 * (int)c.V1);
                        c.HI = (uint)(((long)(int)c.V0 * (long)(int)c.V1) >> 32);
                        c.V1 = (uint)m.ReadU8(c.S1 + (int)0x0000001E);
                        c.V0 = (uint)m.ReadU8(c.A1 + (int)0x000000A8);
                        c.T1 = c.LO;
                        c.A0 = (uint)((int)c.T1 >> 16);
                        c.V1 = c.V1 + c.A0;
                        c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                        if (c.V0 == (uint)0)
                        {
                            m.WriteU8(c.S1 + (int)0x0000001E, (byte)0x00000000);
                        }
                        else
                        {
                            c.S0 = (uint)0;
                            m.WriteU8(c.S1 + (int)0x0000001E, (byte)c.V1);
                        }
                    }
                    // Byte +0x1C receives the final level, which is zero whenever the counter
                    // branch above holds it back.
                    m.WriteU8(c.S1 + (int)0x0000001C, (byte)c.S0);
                }
                else
                {
                    c.S4 = (uint)0;
                    c.V0 = (uint)255;
                    m.WriteU8(c.S1 + (int)0x0000001D, (byte)0x00000000);
                    m.WriteU8(c.S1 + (int)0x0000001C, (byte)0x00000000);
                    m.WriteU8(c.S1 + (int)0x0000001F, (byte)0x00000000);
                    m.WriteU8(c.S1 + (int)0x0000001E, (byte)c.V0);
                }
                // FP moves to the next 0x68-byte record, and the index on the stack is
                // incremented.
                c.T2 = m.ReadU32(c.SP + (int)0x10);
                c.FP = c.FP + (uint)0x00000068;
                c.T2 = c.T2 + (uint)1;
                m.WriteU32((uint)(c.SP + (int)0x10), c.T2);
                Irq.Poll(c, m);
            }
            // After the loop, SP+0x14 (set by the last S4 record, or 0) is multiplied by the word
            // at 0x1F800000 and shifted right 16 as unsigned. The result is added to the word at
            // +0x658, which is then capped at 0x75300. For example, a multiplier of 0x10000 and a
            // level of 100 add 100.
            c.V0 = (uint)528482304;
            c.V0 = m.ReadU32(c.V0);
            c.T1 = m.ReadU32(c.SP + (int)0x14);
            c.LO = (uint)((int)c.V0 * (int)c.T1);
            c.HI = (uint)(((long)(int)c.V0 * (long)(int)c.T1) >> 32);
            c.A0 = c.A0 | (uint)0x00005300;
            c.V0 = m.ReadU32(c.S6 + (int)0x00000658);
            c.T2 = c.LO;
            c.V1 = c.T2 >> 16;
            c.V0 = c.V0 + c.V1;
            m.WriteU32((uint)(c.S6 + (int)0x00000658), c.V0);
            c.V0 = (uint)(c.A0 < c.V0 ? 1 : 0);
            if (c.V0 != (uint)0)
            {
                m.WriteU32((uint)(c.S6 + (int)0x00000658), c.A0);
            }
            // The level for byte +0x762 is the sum of SP+0x1C and SP+0x20, raised to SP+0x18 and
            // then to SP+0x24 if either is larger, shifted right 4 and capped at 255. For example,
            // a sum of 0x800 gives 0x80.
            c.T1 = m.ReadU32(c.SP + (int)0x1C);
            c.T2 = m.ReadU32(c.SP + (int)0x20);
            c.V1 = c.T1 + c.T2;
            c.T1 = m.ReadU32(c.SP + (int)0x18);
            c.V0 = (uint)((int)c.V1 < (int)c.T1 ? 1 : 0);
            if (c.V0 != (uint)0)
            {
                c.V1 = c.T1;
            }
            c.T2 = m.ReadU32(c.SP + (int)0x24);
            c.V0 = (uint)((int)c.V1 < (int)c.T2 ? 1 : 0);
            if (c.V0 == (uint)0)
            {
                c.V1 = (uint)((int)c.V1 >> 4);
            }
            else
            {
                c.V1 = (uint)((int)c.V1 >> 4);
                c.V1 = c.T2;
                c.V1 = (uint)((int)c.V1 >> 4);
            }
            c.V0 = (uint)((int)c.V1 < (int)(uint)0x00000100 ? 1 : 0);
            if (c.V0 != (uint)0)
            {
                c.A0 = (uint)0x66660000;
            }
            else
            {
                c.A0 = (uint)0x66660000;
                c.V1 = (uint)0x000000FF;
            }
            c.V0 = 0x801D0000;
            // Byte +0x763 starts at 0 and is set to 1 when +0x73E exceeds four fifths of the word
            // at 0x801C8570. For example, a global of 1000 gives 800, so a +0x73E of 801 sets it.
            m.WriteU8(c.S6 + (int)0x00000762, (byte)c.V1);
            m.WriteU8(c.S6 + (int)0x00000763, (byte)0x00000000);
            c.V1 = m.ReadU32(c.V0 - (uint)0x00007A90);
            c.A0 = c.A0 | (uint)0x00006667;
            c.V1 = c.V1 << 2;
            c.LO = (uint)((int)c.V1 * (int)c.A0);
            c.HI = (uint)(((long)(int)c.V1 * (long)(int)c.A0) >> 32);
            c.V1 = (uint)((int)c.V1 >> 31);
            c.A0 = (uint)(short)m.ReadU16(c.S6 + (int)0x0000073E);
            c.T1 = c.HI;
            c.V0 = (uint)((int)c.T1 >> 1);
            c.V0 = c.V0 - c.V1;
            c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
            if (c.V0 == (uint)0)
            {
                c.V0 = (uint)0x00000001;
            }
            else
            {
                c.V0 = (uint)0x00000001;
                m.WriteU8(c.S6 + (int)0x00000763, (byte)c.V0);
            }
            // Unless byte +0x372 is 1, two bytes are updated. Each new value is the average of the
            // stored byte and a fresh sample, truncated toward zero.
            c.V0 = (uint)m.ReadU8(c.S6 + (int)0x00000372);
            c.A0 = (uint)0x00000001;
            if (c.V0 != c.A0)
            {
                // Halfword +0x61E, capped at 0x1000, gives S1 = (3*v + 0x1000) >> 7 and S0 = |v -
                // 0x600| + 0x600. For example, 0x800 gives S1 = 0x2800 >> 7 = 80 and S0 = 0x800.
                c.V1 = (uint)(short)m.ReadU16(c.S6 + (int)0x0000061E);
                c.V0 = (uint)((int)c.V1 < (int)(uint)0x00001001 ? 1 : 0);
                if (c.V0 != (uint)0)
                {
                    c.S0 = c.V1 - (uint)0x00000600;
                }
                else
                {
                    c.S0 = c.V1 - (uint)0x00000600;
                    c.V1 = (uint)0x00001000;
                    c.S0 = c.V1 - (uint)0x00000600;
                }
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 + (uint)0x00001000;
                if ((int)c.S0 >= (int)0)
                {
                    c.S1 = (uint)((int)c.V0 >> 7);
                }
                else
                {
                    c.S1 = (uint)((int)c.V0 >> 7);
                    c.S0 = 0x00000000 - c.S0;
                }
                c.V0 = (uint)m.ReadU8(c.S6 + (int)0x00000619);
                c.S0 = c.S0 + (uint)0x00000600;
                // When byte +0x619 is not 1, S0 is multiplied by 0x800. Otherwise the factor comes
                // from the call below.
                if (c.V0 != c.A0)
                {
                    c.V1 = (uint)0x00000800;
                    c.LO = (uint)((int)c.S0 * (int)c.V1);
                    c.HI = (uint)(((long)(int)c.S0 * (long)(int)c.V1) >> 32);
                }
                else
                {
                    c.V1 = (uint)0x00000800;
                    // The first argument is the word at S6+0x3A4 + 4*byte +0x618, shifted left 12
                    // as a sign-extended 64-bit value in A0 (low) and A1 (high). The second is the
                    // word at S6+0x3A8, sign-extended into A2 (low) and A3 (high).
                    c.V1 = c.S6 + (int)0x00000370;
                    c.T0 = m.ReadU32(c.V1 + (int)0x00000038);
                    c.V0 = (uint)m.ReadU8(c.S6 + (int)0x00000618);
                    c.A2 = c.T0;
                    c.V0 = c.V0 << 2;
                    c.V1 = c.V1 + c.V0;
                    c.V0 = m.ReadU32(c.V1 + (int)0x00000034);
                    c.A3 = (uint)((int)c.T0 >> 31);
                    c.A0 = c.V0;
                    c.A1 = (uint)((int)c.V0 >> 31);
                    c.A1 = c.A1 << 12;
                    c.V0 = c.A0 >> 20;
                    c.A1 = c.A1 | c.V0;
                    c.A0 = c.A0 << 12;
                    c.RA = 0x80042FE0;
                    Dispatcher.Call(c, m, 0x80086084);
                    // The call's result is scaled by 7/8 toward zero (8x - x, plus 7 if negative,
                    // then shift right 3). It is then offset by 0x200 and capped at 0x1000 before
                    // it multiplies S0.
                    c.A0 = c.V0 << 3;
                    c.V0 = c.A0 - c.V0;
                    if ((int)c.V0 < (int)0)
                    {
                        c.V0 = c.V0 + (uint)0x00000007;
                    }
                    c.V0 = (uint)((int)c.V0 >> 3);
                    c.V1 = c.V0 + (uint)0x00000200;
                    c.V0 = (uint)((int)c.V1 < (int)(uint)0x00001001 ? 1 : 0);
                    if (c.V0 != (uint)0)
                    {
                        c.LO = (uint)((int)c.S0 * (int)c.V1);
                        c.HI = (uint)(((long)(int)c.S0 * (long)(int)c.V1) >> 32);
                    }
                    else
                    {
                        c.LO = (uint)((int)c.S0 * (int)c.V1);
                        c.HI = (uint)(((long)(int)c.S0 * (long)(int)c.V1) >> 32);
                        c.V1 = (uint)0x00001000;
                        c.LO = (uint)((int)c.S0 * (int)c.V1);
                        c.HI = (uint)(((long)(int)c.S0 * (long)(int)c.V1) >> 32);
                    }
                }
                // Byte +0x758 is averaged with S1, and byte +0x757 with LO >> 17 from whichever
                // branch set LO. With the 0x800 factor and S0 = 0x800, LO is 0x400000, which gives
                // a sample of 32.
                c.V0 = (uint)m.ReadU8(c.S6 + (int)0x00000758);
                c.V0 = c.V0 + c.S1;
                c.V1 = c.V0 >> 31;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)((int)c.V0 >> 1);
                m.WriteU8(c.S6 + (int)0x00000758, (byte)c.V0);
                c.V0 = (uint)m.ReadU8(c.S6 + (int)0x00000757);
                c.T1 = c.LO;
                c.V1 = (uint)((int)c.T1 >> 17);
                c.V0 = c.V0 + c.V1;
                c.V1 = c.V0 >> 31;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)((int)c.V0 >> 1);
                m.WriteU8(c.S6 + (int)0x00000757, (byte)c.V0);
            }
            // A0 becomes the clear flag. It is 1 only when byte +0x45E is 2 and the byte at
            // 0x800A951C is 0, and in addition the byte at 0x801C9995 or the byte at 0x800AF232 is
            // 0.
            c.V1 = (uint)m.ReadU8(c.S6 + (int)0x0000045E);
            c.V0 = (uint)2;
            if (c.V1 != c.V0)
            {
                c.A0 = (uint)0;
            }
            else
            {
                c.A0 = (uint)0;
                c.V0 = 0x800B0000;
                c.V0 = c.V0 - (uint)0x00006B00;
                c.V1 = c.V0 + (uint)4;
                c.V0 = (uint)m.ReadU8(c.V1 + (int)0x00000018);
                if (c.V0 != (uint)0)
                {
                    c.V0 = 0x801D0000;
                }
                else
                {
                    c.V0 = 0x801D0000;
                    c.V0 = (uint)m.ReadU8(c.V0 - (uint)0x0000666B);
                    if (c.V0 != (uint)0)
                    {
                        c.V0 = (uint)m.ReadU8(c.V1 + (int)0x00005D2E);
                    }
                    if (c.V0 == (uint)0)
                    {
                        c.A0 = (uint)1;
                    }
                }
            }
            if (c.A0 == (uint)0)
            {
                c.A0 = (uint)0;
            }
            else
            {
                // Clears bytes 0x1C, 0x1D and 0x1F of all four records, leaving 0x1E as computed,
                // and then the bytes at +0x757..0x759.
                c.A0 = (uint)0;
                c.V1 = (uint)0x00000460;
                while (true)
                {
                    c.V0 = (uint)((int)c.A0 < (int)4 ? 1 : 0);
                    if (c.V0 == (uint)0)
                    {
                        c.V0 = c.S6 + c.V1;
                        break;
                    }
                    c.V0 = c.S6 + c.V1;
                    c.V1 = c.V1 + (uint)0x00000068;
                    c.A0 = c.A0 + (uint)1;
                    m.WriteU8(c.V0 + (int)0x0000001D, (byte)0x00000000);
                    m.WriteU8(c.V0 + (int)0x0000001C, (byte)0x00000000);
                    m.WriteU8(c.V0 + (int)0x0000001F, (byte)0x00000000);
                    Irq.Poll(c, m);
                }
                m.WriteU8(c.S6 + (int)0x00000758, (byte)0x00000000);
                m.WriteU8(c.S6 + (int)0x00000759, (byte)0x00000000);
                m.WriteU8(c.S6 + (int)0x00000757, (byte)0x00000000);
            }
            // Restores the saved registers from the slots the prologue used and releases the
            // 0x50-byte frame.
            c.RA = m.ReadU32(c.SP + (int)0x4C);
            c.FP = m.ReadU32(c.SP + (int)0x48);
            c.S7 = m.ReadU32(c.SP + (int)0x44);
            c.S6 = m.ReadU32(c.SP + (int)0x40);
            c.S5 = m.ReadU32(c.SP + (int)0x3C);
            c.S4 = m.ReadU32(c.SP + (int)0x38);
            c.S3 = m.ReadU32(c.SP + (int)0x34);
            c.S2 = m.ReadU32(c.SP + (int)0x30);
            c.S1 = m.ReadU32(c.SP + (int)0x2C);
            c.S0 = m.ReadU32(c.SP + (int)0x28);
            c.SP = c.SP + (uint)0x50;
        }

    }
}
