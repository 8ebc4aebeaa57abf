/*
 * Runs one step of an update through the CPU context. S1, S5 and S6 point at three records, and SP
 * points at a frame whose slots 16 to 52 hold working values. Every callee is reached through
 * Dispatcher.Call. The step marks two status bytes and derives a signed value in S3 from the mode
 * bytes at S5+2 and S1+1561. The type byte at S5 then picks a class code from 0 to 3, kept at
 * SP+36, which decides how the paired words at S1+1588 and S1+1592 and the words at S6+116 and
 * S6+120 are rewritten. For classes 0 and 1 a two-pass loop also updates per-index halfwords, and
 * finally S6 and the frame counters advance before control passes to a fixed address.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining
    )]
    public static void entry_80045BA4(CpuContext c, IMemory m)
    {
        // Sets the value-8 bit in the status bytes at S1+1219 and S1+1323 on every entry; the
        // value-4 bit is added later only when the class code ends nonzero.
        c.V0 = (uint)m.ReadU8(c.S1 + 1219u);
        c.V1 = (uint)m.ReadU8(c.S1 + 1323u);
        c.V0 = c.V0 | 8u;
        c.V1 = c.V1 | 8u;
        m.WriteU8(c.S1 + 1219u, (byte)c.V0);
        m.WriteU8(c.S1 + 1323u, (byte)c.V1);
        // The byte at S5+2 picks how S3 is derived: 1 takes a callee result on S1, and any other
        // value goes through the byte at S1+1561 below.
        c.V1 = (uint)m.ReadU8(c.S5 + 2u);
        c.T2 = 1u;
        if (c.V1 == c.T2)
        {
            c.A0 = c.S1;
            c.RA = 2147769396u;
            Dispatcher.Call(c, m, 2147767052u);
            c.V1 = (uint)m.ReadU8(c.S1 + 1561u);
            // A zero byte at S1+1561 discards the callee result and forces S3 to 0; otherwise S3
            // keeps it.
            if (c.V1 != 0u)
            {
                c.S3 = c.V0;
            }
            else
            {
                c.S3 = c.V0;
                c.S3 = 0u;
            }
        }
        else
        {
            // With S5+2 not 1, a zero byte at S1+1561 leaves S3 with whatever it held on entry and
            // goes straight to L_Scale.
            c.V0 = (uint)m.ReadU8(c.S1 + 1561u);
            if (c.V0 == 0u)
            {
                c.V0 = 2u;
            }
            else
            {
                c.V0 = 2u;
                // S5+2 equal to 2 calls one routine on S1 alone; other values call a second one
                // that also gets the sign-extended halfword at S1+1800 in A1. Either result is
                // kept in S0.
                if (c.V1 == c.V0)
                {
                    c.A0 = c.S1;
                    c.RA = 2147769452u;
                    Dispatcher.Call(c, m, 2147766584u);
                    c.S0 = c.V0;
                }
                else
                {
                    c.A1 = (uint)(short)m.ReadU16(c.S1 + 1800u);
                    c.A0 = c.S1;
                    c.RA = 2147769472u;
                    Dispatcher.Call(c, m, 2147701724u);
                    c.S0 = c.V0;
                }
                c.V1 = (uint)m.ReadU8(c.S1 + 1561u);
                c.T1 = 1u;
                // A byte of 1 at S1+1561 takes S0 as S3 unchanged and skips the sign correction
                // and the accumulator update below.
                if (c.V1 != c.T1)
                {
                    c.V0 = 3u;
                }
                else
                {
                    c.V0 = 3u;
                    c.S3 = c.S0;
                    goto L_Scale;
                }
                // V0 is 3 here, so a byte of 3 loads S3 from the halfword at S5+132. Otherwise a
                // positive S0 is combined, through two calls, with the difference of the words at
                // S6+124 and S6+128, and a zero or negative S0 uses the halfword at S5+134.
                if (c.V1 == c.V0)
                {
                    c.S3 = (uint)(short)m.ReadU16(c.S5 + 132u);
                }
                else if ((int)c.S0 > 0)
                {
                    c.V0 = m.ReadU32(c.S6 + 124u);
                    c.A0 = m.ReadU32(c.S6 + 128u);
                    c.A0 = c.V0 - c.A0;
                    c.RA = 2147769544u;
                    Dispatcher.Call(c, m, 2147717848u);
                    c.A0 = c.V0;
                    c.A1 = c.S0;
                    c.RA = 2147769556u;
                    Dispatcher.Call(c, m, 2147965940u);
                    c.S3 = c.V0;
                }
                else
                {
                    c.S3 = (uint)(short)m.ReadU16(c.S5 + 134u);
                }
                c.V0 = m.ReadU32(c.S6 + 124u);
                c.V1 = m.ReadU32(c.S6 + 128u);
                // Signed compare: S3 takes the opposite sign when the word at S6+124 is below the
                // one at S6+128, e.g. 5 becomes -5 (0xFFFFFFFB).
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.S3 = 0u - c.S3;
                }
                // S0 minus the corrected S3 goes to one callee with the word at S5+156. That
                // result is passed, after the word at the fixed address 528482304, to another
                // callee, whose result is added into the running word at S1+1572.
                c.A1 = m.ReadU32(c.S5 + 156u);
                c.A0 = c.S0 - c.S3;
                c.RA = 2147769608u;
                Dispatcher.Call(c, m, 2147965532u);
                c.A0 = 528482304u;
                c.A0 = m.ReadU32(c.A0);
                c.A1 = c.V0;
                c.RA = 2147769624u;
                Dispatcher.Call(c, m, 2147965588u);
                c.V1 = m.ReadU32(c.S1 + 1572u);
                c.V1 = c.V1 + c.V0;
                m.WriteU32(c.S1 + 1572u, c.V1);
            }
        }
    // Every path for S3 meets here. A zero byte at S1+1560 flips the sign of S3; either way that
    // byte times four indexes a word table at S5+52 (byte 2 reads S5+60), and the word is passed
    // with S3 to the callee.
    L_Scale:
        c.V0 = (uint)m.ReadU8(c.S1 + 1560u);
        if (c.V0 != 0u)
        {
            c.V0 = c.V0 << 2;
        }
        else
        {
            c.V0 = c.V0 << 2;
            c.S3 = 0u - c.S3;
            c.V0 = (uint)m.ReadU8(c.S1 + 1560u);
            c.V0 = c.V0 << 2;
        }
        c.V0 = c.S5 + c.V0;
        c.A1 = m.ReadU32(c.V0 + 52u);
        c.A0 = c.S3;
        c.RA = 2147769688u;
        Dispatcher.Call(c, m, 2147965532u);
        // Two sums are parked in the frame for later steps: SP+16 gets the words at S6+16 and
        // S6+44, and SP+20 gets those at S6+72 and S6+100.
        c.V1 = m.ReadU32(c.S6 + 16u);
        c.A0 = m.ReadU32(c.S6 + 44u);
        c.V1 = c.V1 + c.A0;
        m.WriteU32(c.SP + 16u, c.V1);
        c.V1 = m.ReadU32(c.S6 + 72u);
        c.A0 = m.ReadU32(c.S6 + 100u);
        // The class code at SP+36 starts at 0 and is raised only by the branches below; from
        // L_80045F50 on it selects the update path.
        m.WriteU32(c.SP + 36u, 0u);
        c.V1 = c.V1 + c.A0;
        m.WriteU32(c.SP + 20u, c.V1);
        c.V1 = (uint)m.ReadU8(c.S5);
        // From here S3 holds the result of the word-table call rather than the sign-adjusted
        // value.
        c.S3 = c.V0;
        // Unsigned compare, so a type byte of 7 or more leaves S0 at 0 and goes straight to
        // L_80045F50 with class code 0.
        c.V0 = (uint)(c.V1 < 7u ? 1 : 0);
        if (c.V0 == 0u)
        {
            c.S0 = 0u;
        }
        else
        {
            c.S0 = 0u;
            // Types 0 to 6 read a four-byte entry from a fixed-address table at type times four.
            // The switch maps each known entry value to a label and hands any other value to the
            // dispatcher as a tail call, returning right after.
            c.V0 = 2147745792u;
            c.V0 = c.V0 + 27932u;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = m.ReadU32(c.V1);
            switch (c.V0)
            {
                case 2147769780u:
                    goto L_80045DB4;
                case 2147769792u:
                    goto L_80045DC0;
                case 2147769804u:
                    goto L_80045DCC;
                case 2147770192u:
                    goto L_80045F50;
                default:
                    Dispatcher.Call(c, m, c.V0);
                    return;
            }
        // These two targets only set the class code to 1 or 2 and skip the limit logic.
        L_80045DB4:
            c.T2 = 1u;
            m.WriteU32(c.SP + 36u, c.T2);
            goto L_80045F50;
        L_80045DC0:
            c.T1 = 2u;
            m.WriteU32(c.SP + 36u, c.T1);
            goto L_80045F50;
        L_80045DCC:
            c.V1 = (uint)m.ReadU8(c.S5);
            c.V0 = 6u;
            if (c.V1 != c.V0)
            {
                c.S0 = 0u;
            }
            else
            {
                c.S0 = 0u;
                c.A0 = (uint)(short)m.ReadU16(c.S5 + 4u);
                c.A1 = c.S3;
                c.RA = 2147769832u;
                Dispatcher.Call(c, m, 2147965532u);
                c.A0 = c.V0;
                goto L_CheckLatch;
            }
            c.V0 = 4u;
            if (c.V1 != c.V0)
            {
                c.A0 = c.S1;
            }
            else
            {
                c.A0 = c.S1;
                c.A0 = (uint)(short)m.ReadU16(c.S5 + 4u);
                // For type 4, A0 becomes 0x7FFFFFFF (2147418112 | 65535) as a no-limit marker if
                // the halfword at S5+4 equals 4096, or S3 is zero or negative, or the halfword
                // read at S1+1560 equals 256. Otherwise A0 comes from a call on that halfword and
                // S3.
                c.V0 = 4096u;
                if (c.A0 != c.V0)
                {
                    if ((int)c.S3 <= 0)
                    {
                        c.V0 = 256u;
                    }
                    else
                    {
                        c.V0 = 256u;
                        // Reads two bytes at S1+1560 as one unsigned halfword, so the test spans
                        // the bytes at 1560 and 1561 that are tested singly elsewhere.
                        c.V1 = (uint)m.ReadU16(c.S1 + 1560u);
                        if (c.V1 != c.V0)
                            goto L_Divide;
                    }
                }
                c.A0 = 2147418112u;
                c.A0 = c.A0 | 65535u;
                goto L_CheckLatch;
            L_Divide:
                c.A1 = c.S3;
                c.RA = 2147769912u;
                Dispatcher.Call(c, m, 2147965940u);
                c.A0 = c.V0;
                goto L_CheckLatch;
            }
            // Other types pass S1, S3 and both frame sums to a callee. A result of 0x7FFFFFFF is
            // kept as the no-limit marker; any other result goes through a second call and is
            // halved.
            c.A2 = m.ReadU32(c.SP + 16u);
            c.A3 = m.ReadU32(c.SP + 20u);
            c.A1 = c.S3;
            c.RA = 2147769936u;
            Dispatcher.Call(c, m, 2147768744u);
            c.A0 = c.V0;
            c.V0 = 2147418112u;
            c.V0 = c.V0 | 65535u;
            if (c.A0 != c.V0)
            {
                c.A1 = c.S3;
                c.RA = 2147769964u;
                Dispatcher.Call(c, m, 2147965940u);
                // Adding the sign bit before the arithmetic shift halves toward zero: -5 gives -4
                // and then -2, while 5 gives 2.
                c.V1 = c.V0 >> 31;
                c.V1 = c.V1 + c.V0;
                c.A0 = (uint)((int)c.V1 >> 1);
            }
        // A nonzero latch byte at S1+1596 checks the limit. The marker sets class 3; otherwise the
        // distance |SP+16 - SP+20 - S3| is compared with the halfword at S5+6.
        L_CheckLatch:
            c.V0 = (uint)m.ReadU8(c.S1 + 1596u);
            if (c.V0 == 0u)
            {
                c.V0 = 2147418112u;
            }
            else
            {
                c.V0 = 2147418112u;
                c.V0 = c.V0 | 65535u;
                if (c.A0 != c.V0)
                {
                    c.T2 = 3u;
                }
                else
                {
                    c.T2 = 3u;
                    m.WriteU32(c.SP + 36u, c.T2);
                    goto L_RecheckLatch;
                }
                c.V0 = m.ReadU32(c.SP + 16u);
                c.V1 = m.ReadU32(c.SP + 20u);
                c.V0 = c.V0 - c.V1;
                c.V1 = c.V0 - c.S3;
                // Absolute value, e.g. 12 - 20 = -8 becomes 8, so the threshold test ignores
                // direction.
                if ((int)c.V1 < 0)
                {
                    c.V1 = 0u - c.V1;
                }
                c.V0 = (uint)(short)m.ReadU16(c.S5 + 6u);
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                // When the threshold halfword is below the distance, the latch byte is cleared and
                // no class is set here; otherwise class 3 is stored. The recheck sends a still-set
                // latch straight to L_ApplyFlags and a cleared latch to the code below.
                if (c.V0 == 0u)
                {
                    c.T1 = 3u;
                }
                else
                {
                    c.T1 = 3u;
                    m.WriteU8(c.S1 + 1596u, (byte)0);
                    goto L_RecheckLatch;
                }
                m.WriteU32(c.SP + 36u, c.T1);
            L_RecheckLatch:
                c.V0 = (uint)m.ReadU8(c.S1 + 1596u);
                if (c.V0 != 0u)
                    goto L_ApplyFlags;
            }
            // Without the marker, S0 is the limit itself. With it, S0 is the halfword at S5+6
            // taking the sign of word 1592 minus word 1588, e.g. 1588=50 and 1592=30 make it
            // negative.
            c.V0 = 2147418112u;
            c.V0 = c.V0 | 65535u;
            if (c.A0 != c.V0)
            {
                c.S0 = c.A0;
            }
            else
            {
                c.S0 = c.A0;
                c.V0 = m.ReadU32(c.S1 + 1592u);
                c.V1 = m.ReadU32(c.S1 + 1588u);
                c.A0 = (uint)(short)m.ReadU16(c.S5 + 6u);
                c.V0 = c.V0 - c.V1;
                if ((int)c.V0 >= 0)
                {
                    c.S0 = c.A0;
                }
                else
                {
                    c.S0 = c.A0;
                    c.A0 = 0u - c.A0;
                    c.S0 = c.A0;
                }
            }
            // Any nonzero S0 sets class 1.
            if (c.S0 == 0u)
            {
                c.T2 = 1u;
            }
            else
            {
                c.T2 = 1u;
                m.WriteU32(c.SP + 36u, c.T2);
            }
        // Any nonzero class code adds the value-4 bit to the same two status bytes marked at the
        // top.
        L_ApplyFlags:
            c.T1 = m.ReadU32(c.SP + 36u);
            if (c.T1 != 0u)
            {
                c.V0 = (uint)m.ReadU8(c.S1 + 1219u);
                c.V1 = (uint)m.ReadU8(c.S1 + 1323u);
                c.V0 = c.V0 | 4u;
                c.V1 = c.V1 | 4u;
                m.WriteU8(c.S1 + 1219u, (byte)c.V0);
                m.WriteU8(c.S1 + 1323u, (byte)c.V1);
            }
        }
    L_80045F50:
        c.A0 = (uint)m.ReadU8(c.S5 + 2u);
        c.T2 = 1u;
        if (c.A0 == c.T2)
        {
            c.T0 = 0u;
        }
        else
        {
            c.T0 = 0u;
            c.V0 = (uint)m.ReadU8(c.S1 + 1561u);
            if (c.V0 == c.T2)
            {
                c.V0 = (uint)m.ReadU8(c.S1 + 1560u);
                c.V1 = (uint)(short)m.ReadU16(c.S5 + 8u);
                c.V0 = c.V0 << 2;
                c.V0 = c.S5 + c.V0;
                c.V0 = m.ReadU32(c.V0 + 52u);
                // The 64-bit product is split into LO and HI, but only LO feeds the shift, so only
                // the low 32 bits of the product matter here.
                long product = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.V0 = 2u;
                c.T1 = c.LO;
                // With S5+2 equal to 2, the value is scaled again by the word at S6+140 using the
                // same shift.
                if (c.A0 != c.V0)
                {
                    c.T0 = (uint)((int)c.T1 >> 12);
                }
                else
                {
                    c.T0 = (uint)((int)c.T1 >> 12);
                    c.V0 = m.ReadU32(c.S6 + 140u);
                    long scaledProduct = (long)(int)c.V0 * (long)(int)c.T0;
                    c.LO = (uint)scaledProduct;
                    c.HI = (uint)(scaledProduct >> 32);
                    c.T1 = c.LO;
                    c.T0 = (uint)((int)c.T1 >> 12);
                }
            }
        }
        // The class code picks one of three paths: 3 rebuilds the paired words from the frame
        // sums, 2 re-centres them on their average, and 0 or 1 go to L_SelectAxis.
        c.T2 = m.ReadU32(c.SP + 36u);
        c.V0 = 3u;
        if (c.T2 != c.V0)
        {
            c.V0 = 2u;
        }
        else
        {
            c.V0 = 2u;
            c.V0 = m.ReadU32(c.SP + 16u);
            c.V1 = m.ReadU32(c.SP + 20u);
            // (S3 + SP+16 + SP+20) is sign-extended into A1:A0 and shifted left 16 across the
            // pair, e.g. 3 gives A1=0 and A0=0x30000, while -1 gives A1=0xFFFFFFFF and
            // A0=0xFFFF0000. A3:A2 get the S5+144 and S5+148 words plus T0, sign-extended.
            c.V0 = c.S3 + c.V0;
            c.V0 = c.V0 + c.V1;
            c.A0 = c.V0;
            c.A1 = (uint)((int)c.V0 >> 31);
            c.V0 = m.ReadU32(c.S5 + 144u);
            c.V1 = m.ReadU32(c.S5 + 148u);
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 + c.T0;
            c.A2 = c.V0;
            c.A3 = (uint)((int)c.V0 >> 31);
            c.A1 = c.A1 << 16;
            c.V0 = c.A0 >> 16;
            c.A1 = c.A1 | c.V0;
            c.A0 = c.A0 << 16;
            c.RA = 2147770376u;
            Dispatcher.Call(c, m, 2148032644u);
            // Here the fixed-address word goes in A0 and the result in A1; the class-2 path and
            // the loop below pass them the other way round.
            c.A0 = 528482304u;
            c.A0 = m.ReadU32(c.A0);
            c.A1 = c.V0;
            c.RA = 2147770392u;
            Dispatcher.Call(c, m, 2147965588u);
            c.S0 = c.V0;
            // S2 keeps the old word at S1+1588 for the motion check. The word is set directly to
            // old + S0 only when the byte at the fixed address plus 10 equals 3, the type is 5,
            // and the halfword at S1+1554 is 3073 or more.
            c.T1 = 2149384192u;
            c.T1 = c.T1 + 22620u;
            c.V0 = (uint)m.ReadU8(c.T1 + 10u);
            c.T2 = m.ReadU32(c.SP + 36u);
            c.S2 = m.ReadU32(c.S1 + 1588u);
            if (c.V0 != c.T2)
            {
                c.V0 = 5u;
            }
            else
            {
                c.V0 = 5u;
                c.V1 = (uint)m.ReadU8(c.S5);
                if (c.V1 == c.V0)
                {
                    c.V0 = (uint)(short)m.ReadU16(c.S1 + 1554u);
                    c.V0 = (uint)((int)c.V0 < 3073 ? 1 : 0);
                    if (c.V0 != 0u)
                    {
                        c.V0 = c.S2 + c.S0;
                    }
                    else
                    {
                        c.V0 = c.S2 + c.S0;
                        m.WriteU32(c.S1 + 1588u, c.V0);
                        goto L_CheckMotion;
                    }
                }
            }
            // Otherwise the word grows by the halved sum of the previous halfword at S1+1246 and
            // S0, e.g. 10 and 21 add 15.
            c.V0 = (uint)(short)m.ReadU16(c.S1 + 1246u);
            c.V0 = c.V0 + c.S0;
            c.V1 = c.V0 >> 31;
            c.V0 = c.V0 + c.V1;
            c.V1 = m.ReadU32(c.S1 + 1588u);
            c.V0 = (uint)((int)c.V0 >> 1);
            c.V1 = c.V1 + c.V0;
            m.WriteU32(c.S1 + 1588u, c.V1);
        // When the words at S6+4, +32, +60 and +88 sum to nonzero, the new and old words go to a
        // callee. A negative result, or an old value of 0, zeroes both the word and S0.
        L_CheckMotion:
            c.V0 = m.ReadU32(c.S6 + 4u);
            c.V1 = m.ReadU32(c.S6 + 32u);
            c.V0 = c.V0 + c.V1;
            c.V1 = m.ReadU32(c.S6 + 60u);
            c.A0 = m.ReadU32(c.S6 + 88u);
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 + c.A0;
            if (c.V0 != 0u)
            {
                c.A0 = m.ReadU32(c.S1 + 1588u);
                c.A1 = c.S2;
                c.RA = 2147770556u;
                Dispatcher.Call(c, m, 2147965940u);
                if ((int)c.V0 < 0 || c.S2 == 0u)
                {
                    m.WriteU32(c.S1 + 1588u, 0u);
                    c.S0 = 0u;
                }
            }
            // S0 is saved in the halfwords at 1454 and 1246 for the next averaging, word 1592 is
            // made equal to 1588, and half of S3 (rounded toward zero) goes to both S6+116 and
            // S6+120.
            c.V0 = m.ReadU32(c.S1 + 1588u);
            m.WriteU16(c.S1 + 1454u, (ushort)c.S0);
            m.WriteU16(c.S1 + 1246u, (ushort)c.S0);
            m.WriteU32(c.S1 + 1592u, c.V0);
            c.V0 = c.S3 >> 31;
            c.V0 = c.S3 + c.V0;
            c.V0 = (uint)((int)c.V0 >> 1);
            goto L_StoreBoth;
        }
        c.T1 = m.ReadU32(c.SP + 36u);
        if (c.T1 != c.V0)
            goto L_SelectAxis;
        // For class 2, S2 becomes the halved sum of words 1588 and 1592, e.g. 110 and 91 give 100;
        // S4 keeps this average for the motion check.
        c.V1 = m.ReadU32(c.S1 + 1588u);
        c.V0 = m.ReadU32(c.S1 + 1592u);
        c.V1 = c.V1 + c.V0;
        c.V0 = c.V1 >> 31;
        c.V1 = c.V1 + c.V0;
        c.S2 = (uint)((int)c.V1 >> 1);
        c.V0 = m.ReadU32(c.SP + 16u);
        c.V1 = m.ReadU32(c.SP + 20u);
        c.V0 = c.S3 + c.V0;
        c.V0 = c.V0 + c.V1;
        c.A0 = c.V0;
        c.A1 = (uint)((int)c.V0 >> 31);
        c.V0 = m.ReadU32(c.S5 + 144u);
        c.V1 = m.ReadU32(c.S5 + 148u);
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 + c.T0;
        c.A2 = c.V0;
        c.A3 = (uint)((int)c.V0 >> 31);
        c.A1 = c.A1 << 16;
        c.V0 = c.A0 >> 16;
        c.A1 = c.A1 | c.V0;
        c.A0 = c.A0 << 16;
        c.RA = 2147770728u;
        Dispatcher.Call(c, m, 2148032644u);
        c.A1 = 528482304u;
        c.A1 = m.ReadU32(c.A1);
        c.A0 = c.V0;
        c.RA = 2147770744u;
        Dispatcher.Call(c, m, 2147965588u);
        c.S0 = c.V0;
        c.S4 = c.S2;
        // As in class 3, S2 moves by the halved sum of halfword 1246 and S0, and a nonzero motion
        // sum can zero both.
        c.V0 = (uint)(short)m.ReadU16(c.S1 + 1246u);
        c.A0 = m.ReadU32(c.S6 + 32u);
        c.V0 = c.V0 + c.S0;
        c.V1 = c.V0 >> 31;
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)((int)c.V0 >> 1);
        c.S2 = c.S2 + c.V0;
        c.V1 = m.ReadU32(c.S6 + 4u);
        c.V0 = m.ReadU32(c.S6 + 60u);
        c.V1 = c.V1 + c.A0;
        c.A0 = m.ReadU32(c.S6 + 88u);
        c.V1 = c.V1 + c.V0;
        c.V1 = c.V1 + c.A0;
        if (c.V1 != 0u)
        {
            c.A0 = c.S2;
            c.A1 = c.S4;
            c.RA = 2147770824u;
            Dispatcher.Call(c, m, 2147965940u);
            if ((int)c.V0 < 0 || c.S4 == 0u)
            {
                c.S2 = 0u;
                c.S0 = c.S2;
            }
        }
        // The spread (word 1588 minus 1592) goes to a callee with the halfword at S1+884. A second
        // callee then gets SP+16 minus SP+20 minus that result, the word at S5+152, and -4
        // (4294967292), and a third combines its result with the fixed-address word.
        c.A0 = (uint)(short)m.ReadU16(c.S1 + 884u);
        c.V1 = m.ReadU32(c.S1 + 1588u);
        c.V0 = m.ReadU32(c.S1 + 1592u);
        m.WriteU16(c.S1 + 1246u, (ushort)c.S0);
        c.S0 = c.V1 - c.V0;
        c.A1 = c.S0;
        c.RA = 2147770876u;
        Dispatcher.Call(c, m, 2147965532u);
        c.A2 = 4294967292u;
        c.A0 = m.ReadU32(c.SP + 16u);
        c.V1 = m.ReadU32(c.SP + 20u);
        c.A1 = m.ReadU32(c.S5 + 152u);
        c.A0 = c.A0 - c.V1;
        c.A0 = c.A0 - c.V0;
        c.RA = 2147770904u;
        Dispatcher.Call(c, m, 2147965700u);
        c.A1 = 528482304u;
        c.A1 = m.ReadU32(c.A1);
        c.A0 = c.V0;
        c.RA = 2147770920u;
        Dispatcher.Call(c, m, 2147965588u);
        c.A0 = c.V0;
        // S0 becomes half the spread plus half of (halfword 1454 + A0). When its product with half
        // the spread is negative, the adjustment is dropped and A0 becomes minus half the spread.
        c.V0 = c.S0 >> 31;
        c.V0 = c.S0 + c.V0;
        c.S0 = (uint)((int)c.V0 >> 1);
        c.V0 = (uint)(short)m.ReadU16(c.S1 + 1454u);
        c.A1 = c.S0;
        c.V0 = c.V0 + c.A0;
        c.V1 = c.V0 >> 31;
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)((int)c.V0 >> 1);
        c.S0 = c.S0 + c.V0;
        long signProduct = (long)(int)c.A1 * (long)(int)c.S0;
        c.LO = (uint)signProduct;
        c.HI = (uint)(signProduct >> 32);
        c.T1 = c.LO;
        if ((int)c.T1 >= 0)
        {
            c.V0 = c.S2 + c.S0;
        }
        else
        {
            c.V0 = c.S2 + c.S0;
            c.S0 = 0u;
            c.A0 = 0u - c.A1;
            c.V0 = c.S2 + c.S0;
        }
        // Words 1588 and 1592 are rewritten as S2 plus and minus S0, e.g. S2=100 and S0=10 give
        // 110 and 90. Halfword 1454 keeps A0 for the next pass.
        m.WriteU32(c.S1 + 1588u, c.V0);
        c.V0 = c.S2 - c.S0;
        m.WriteU32(c.S1 + 1592u, c.V0);
        c.V0 = c.S3 >> 31;
        c.V0 = c.S3 + c.V0;
        c.V0 = (uint)((int)c.V0 >> 1);
        m.WriteU16(c.S1 + 1454u, (ushort)c.A0);
    // Classes 2 and 3 both store half of S3 to S6+116 and S6+120 and skip the per-index loop.
    L_StoreBoth:
        m.WriteU32(c.S6 + 116u, c.V0);
        m.WriteU32(c.S6 + 120u, c.V0);
        goto L_Next;
    // For classes 0 and 1, SP+40 starts at 0 and types below 7 branch through a second
    // fixed-address table. The four active targets fill the slots at SP+24 and SP+28 and split S3
    // between S6+116 and S6+120.
    L_SelectAxis:
        c.V1 = (uint)m.ReadU8(c.S5);
        c.V0 = (uint)(c.V1 < 7u ? 1 : 0);
        if (c.V0 == 0u)
        {
            m.WriteU32(c.SP + 40u, 0u);
        }
        else
        {
            m.WriteU32(c.SP + 40u, 0u);
            c.V0 = 2147745792u;
            c.V0 = c.V0 + 27964u;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = m.ReadU32(c.V1);
            switch (c.V0)
            {
                case 2147771084u:
                    goto L_800462CC;
                case 2147771112u:
                    goto L_800462E8;
                case 2147771172u:
                    goto L_80046324;
                case 2147771204u:
                    goto L_80046344;
                case 2147771244u:
                    goto L_8004636C;
                default:
                    Dispatcher.Call(c, m, c.V0);
                    return;
            }
        // First target: only the first slot gets S5+144 plus T0, and S3 goes wholly to S6+116.
        L_800462CC:
            c.V0 = m.ReadU32(c.S5 + 144u);
            m.WriteU32(c.SP + 28u, 0u);
            c.V0 = c.V0 + c.T0;
            m.WriteU32(c.SP + 24u, c.V0);
            m.WriteU32(c.S6 + 116u, c.S3);
            m.WriteU32(c.S6 + 120u, 0u);
            goto L_8004636C;
        // Second target: both slots are filled and S3 is split. S6+120 takes the callee result on
        // halfword 884 and the spread, and S6+116 takes the rest.
        L_800462E8:
            c.V0 = m.ReadU32(c.S5 + 144u);
            c.V0 = c.V0 + c.T0;
            m.WriteU32(c.SP + 24u, c.V0);
            c.V0 = m.ReadU32(c.S5 + 148u);
            m.WriteU32(c.SP + 28u, c.V0);
            c.V0 = m.ReadU32(c.S1 + 1588u);
            c.A1 = m.ReadU32(c.S1 + 1592u);
            c.A0 = (uint)(short)m.ReadU16(c.S1 + 884u);
            c.A1 = c.V0 - c.A1;
            c.RA = 2147771160u;
            Dispatcher.Call(c, m, 2147965532u);
            c.V1 = c.S3 - c.V0;
            m.WriteU32(c.S6 + 116u, c.V1);
            goto L_StoreSecond;
        // Third target mirrors the first, using the second slot and S6+120.
        L_80046324:
            m.WriteU32(c.SP + 24u, 0u);
            c.V0 = m.ReadU32(c.S5 + 148u);
            c.V0 = c.V0 + c.T0;
            m.WriteU32(c.SP + 28u, c.V0);
            m.WriteU32(c.S6 + 116u, 0u);
            m.WriteU32(c.S6 + 120u, c.S3);
            goto L_8004636C;
        // Fourth target puts T0 on the second slot and splits S3 into S0 and S3 - S0.
        L_80046344:
            c.V0 = m.ReadU32(c.S5 + 144u);
            m.WriteU32(c.SP + 24u, c.V0);
            c.V0 = m.ReadU32(c.S5 + 148u);
            c.V0 = c.V0 + c.T0;
            m.WriteU32(c.SP + 28u, c.V0);
            c.V0 = c.S3 - c.S0;
            m.WriteU32(c.S6 + 116u, c.S0);
        L_StoreSecond:
            m.WriteU32(c.S6 + 120u, c.V0);
        }
    L_8004636C:
        c.T2 = m.ReadU32(c.SP + 36u);
        c.T1 = 1u;
        if (c.T2 != c.T1)
        {
            c.S3 = 0u;
        }
        else
        {
            c.S3 = 0u;
            c.V1 = m.ReadU32(c.S1 + 1588u);
            c.V0 = m.ReadU32(c.S1 + 1592u);
            c.V1 = c.V1 - c.V0;
            m.WriteU32(c.SP + 40u, c.V1);
        }
        // The loop runs S3 over indexes 0 and 1. S2 and FP advance by 4 each pass, so S2+1588
        // addresses word 1588 and then 1592, while SP+44 keeps the starting FP.
        c.T2 = m.ReadU32(c.SP + 48u);
        c.S2 = c.S1;
        c.FP = c.T2;
        m.WriteU32(c.SP + 44u, c.T2);
        while (true)
        {
            c.V0 = (uint)((int)c.S3 < 2 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = c.S5 + c.S3;
                break;
            }
            c.V0 = c.S5 + c.S3;
            // A zero enable byte at S5+10+index leaves that index untouched.
            c.V0 = (uint)m.ReadU8(c.V0 + 10u);
            if (c.V0 == 0u)
            {
                c.S0 = 0u;
            }
            else
            {
                c.S0 = 0u;
                c.V1 = c.S3 << 2;
                c.V0 = c.SP + c.V1;
                // A nonzero slot at SP+24+4*index feeds the same 64-bit call pair as above. The
                // shifted operand is the word at FP plus the fixed base plus 116, plus the frame
                // sum at SP+16+4*index.
                c.V0 = m.ReadU32(c.V0 + 24u);
                c.S7 = m.ReadU32(c.S2 + 1588u);
                if (c.V0 == 0u)
                {
                    c.S4 = c.S3 << 1;
                }
                else
                {
                    c.S4 = c.S3 << 1;
                    c.A2 = c.V0;
                    c.A3 = (uint)((int)c.V0 >> 31);
                    c.T1 = 528482304u;
                    c.V0 = c.FP + c.T1;
                    c.V1 = c.SP + c.V1;
                    c.V0 = m.ReadU32(c.V0 + 116u);
                    c.V1 = m.ReadU32(c.V1 + 16u);
                    c.V0 = c.V0 + c.V1;
                    c.A0 = c.V0;
                    c.A1 = (uint)((int)c.V0 >> 31);
                    c.A1 = c.A1 << 16;
                    c.V0 = c.A0 >> 16;
                    c.A1 = c.A1 | c.V0;
                    c.A0 = c.A0 << 16;
                    c.RA = 2147771412u;
                    Dispatcher.Call(c, m, 2148032644u);
                    c.A1 = 528482304u;
                    c.A1 = m.ReadU32(c.A1);
                    c.A0 = c.V0;
                    c.RA = 2147771428u;
                    Dispatcher.Call(c, m, 2147965588u);
                    c.S0 = c.V0;
                }
                // The halfword sits at S1+1142+104*(2*index+1), since ((a*3)*4+a)*8 = 104a. Index
                // 0 therefore uses offset 1246 and index 1 uses 1454.
                c.A0 = c.S4 + 1u;
                c.V0 = c.A0 << 1;
                c.V0 = c.V0 + c.A0;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.A0;
                c.V0 = c.V0 << 3;
                c.V0 = c.S1 + c.V0;
                c.V0 = (uint)(short)m.ReadU16(c.V0 + 1142u);
                c.T1 = 528482304u;
                c.V0 = c.V0 + c.S0;
                c.V1 = c.V0 >> 31;
                c.V0 = c.V0 + c.V1;
                c.V1 = m.ReadU32(c.S2 + 1588u);
                c.V0 = (uint)((int)c.V0 >> 1);
                c.A1 = c.V1 + c.V0;
                // The two motion words are read at the fixed base plus SP+44 plus 56*index+4 and
                // 28*(2*index+1)+4, i.e. offsets 4 and 32 for index 0, and 60 and 88 for index 1.
                c.V1 = c.S3 << 4;
                c.V1 = c.V1 - c.S4;
                c.V1 = c.V1 << 2;
                c.V0 = c.A0 << 3;
                c.V0 = c.V0 - c.A0;
                m.WriteU32(c.S2 + 1588u, c.A1);
                c.T2 = m.ReadU32(c.SP + 44u);
                c.V0 = c.V0 << 2;
                c.V1 = c.V1 + c.T2;
                c.V1 = c.V1 + c.T1;
                c.V0 = c.V0 + c.T2;
                c.V0 = c.V0 + c.T1;
                c.V1 = m.ReadU32(c.V1 + 4u);
                c.V0 = m.ReadU32(c.V0 + 4u);
                c.V1 = c.V1 + c.V0;
                if (c.V1 == 0u)
                {
                    c.A0 = c.A1;
                }
                else
                {
                    c.A0 = c.A1;
                    c.A1 = c.S7;
                    c.RA = 2147771572u;
                    Dispatcher.Call(c, m, 2147965940u);
                    // A negative callee result, or an old word S7 of 0, zeroes the word and S0
                    // before the halfword store.
                    if ((int)c.V0 >= 0)
                    {
                        if (c.S7 != 0u)
                        {
                            c.V1 = c.S4 + 1u;
                            goto L_StoreWheel;
                        }
                        c.V1 = c.S4 + 1u;
                    }
                    m.WriteU32(c.S2 + 1588u, 0u);
                    c.S0 = 0u;
                }
                c.V1 = c.S4 + 1u;
            L_StoreWheel:
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 3;
                c.V0 = c.S1 + c.V0;
                m.WriteU16(c.V0 + 1142u, (ushort)c.S0);
            }
            c.FP = c.FP + 4u;
            c.S2 = c.S2 + 4u;
            c.S3 = c.S3 + 1u;
            // Interrupts are polled once per pass.
            Irq.Poll(c, m);
        }
        // After the loop, class 1 compares the new spread with the one saved at SP+40. A change
        // from positive to zero or below, or from negative to zero or above, copies the word at
        // index S5+3 over the other index; an old spread of 0 never does.
        c.T2 = m.ReadU32(c.SP + 36u);
        c.T1 = 1u;
        if (c.T2 == c.T1)
        {
            c.V1 = m.ReadU32(c.S1 + 1588u);
            c.V0 = m.ReadU32(c.S1 + 1592u);
            c.T2 = m.ReadU32(c.SP + 40u);
            if ((int)c.T2 <= 0)
            {
                c.V1 = c.V1 - c.V0;
            }
            else
            {
                c.V1 = c.V1 - c.V0;
                if ((int)c.V1 <= 0)
                    goto L_Swap;
            }
            c.T1 = m.ReadU32(c.SP + 40u);
            if ((int)c.T1 >= 0 || (int)c.V1 < 0)
                goto L_Next;
        L_Swap:
            c.V0 = (uint)m.ReadU8(c.S5 + 3u);
            c.T2 = 1u;
            // Index 1 - b picks the other word: b=0 copies 1588 into 1592, and b=1 copies 1592
            // into 1588.
            c.V1 = c.T2 - c.V0;
            c.V1 = c.V1 << 2;
            c.V0 = c.V0 << 2;
            c.V0 = c.S1 + c.V0;
            c.V0 = m.ReadU32(c.V0 + 1588u);
            c.V1 = c.S1 + c.V1;
            m.WriteU32(c.V1 + 1588u, c.V0);
            c.V0 = (uint)m.ReadU8(c.S5);
            // The unsigned subtract-and-compare is true only for type 4 or 5, which then sets the
            // latch byte at S1+1596 to 1.
            c.V0 = c.V0 - 4u;
            c.V0 = (uint)(c.V0 < 2u ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.T1 = c.T2;
            }
            else
            {
                c.T1 = c.T2;
                m.WriteU8(c.S1 + 1596u, (byte)c.T1);
            }
        }
    L_Next:
        c.S6 = c.S6 + 144u;
        c.T2 = m.ReadU32(c.SP + 48u);
        c.T1 = m.ReadU32(c.SP + 52u);
        c.T2 = c.T2 + 144u;
        m.WriteU32(c.SP + 48u, c.T2);
        c.T2 = m.ReadU32(c.SP + 32u);
        c.T1 = c.T1 + 2880u;
        m.WriteU32(c.SP + 52u, c.T1);
        c.T2 = c.T2 + 1u;
        m.WriteU32(c.SP + 32u, c.T2);
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 2147769128u);
    }
}
