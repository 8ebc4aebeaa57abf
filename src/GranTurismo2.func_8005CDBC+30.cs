/*
 * Short stubs each load a sign-extended byte from a fixed address into A1 and hand control to the
 * dispatcher with target 0, while the later methods share one CpuContext and IMemory to work on
 * packed values and records. func_80010000_gt2_02 and func_8001003C return the signed maximum and
 * minimum of A0, A1 and A2 in V0. func_80010078 calls both to split a packed value into three
 * 5-bit fields and write three derived halfwords to the buffer in A1. func_800101C4 draws values
 * from the routine at 0x80083ae0, picks table entries by remainder, can reject picks that match
 * earlier records, and fills an output record. func_80010434 fills the +5 byte and +6 halfword of
 * a record the same way without the match checks, and the three larger methods save the S
 * registers and RA they use and restore them before returning.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Sign-extends the byte at a fixed address into A1, so 0x7F gives 127 and 0xFF gives
    /// 0xFFFFFFFF, then calls the dispatcher with target 0; most of the following stubs repeat this
    /// shape with another address.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005CDBC(CpuContext c, IMemory m)
    {
        c.A1 = (uint)((int)(sbyte)(byte)m.ReadU8(4294952320u));
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0u);
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005CDC4(CpuContext c, IMemory m)
    {
        c.A1 = (uint)((int)(sbyte)(byte)m.ReadU8(4294952336u));
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0u);
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005CDCC(CpuContext c, IMemory m)
    {
        c.A1 = (uint)((int)(sbyte)(byte)m.ReadU8(4294952400u));
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0u);
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005CDD4(CpuContext c, IMemory m)
    {
        c.A1 = (uint)((int)(sbyte)(byte)m.ReadU8(4294952272u));
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0u);
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005CE3C(CpuContext c, IMemory m)
    {
        c.A1 = (uint)((int)(sbyte)(byte)m.ReadU8(4294952288u));
        c.A1 = (uint)((int)(sbyte)(byte)m.ReadU8(4294952304u));
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0u);
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005CE4C(CpuContext c, IMemory m)
    {
        c.A1 = (uint)((int)(sbyte)(byte)m.ReadU8(4294952320u));
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0u);
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005CE54(CpuContext c, IMemory m)
    {
        c.A1 = (uint)((int)(sbyte)(byte)m.ReadU8(4294952336u));
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0u);
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005CE5C(CpuContext c, IMemory m)
    {
        c.A1 = (uint)((int)(sbyte)(byte)m.ReadU8(4294952352u));
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0u);
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005CE64(CpuContext c, IMemory m)
    {
        c.A1 = (uint)((int)(sbyte)(byte)m.ReadU8(4294952400u));
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0u);
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005CE6C(CpuContext c, IMemory m)
    {
        c.A1 = (uint)((int)(sbyte)(byte)m.ReadU8(4294952272u));
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0u);
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005CECC(CpuContext c, IMemory m)
    {
        c.A1 = (uint)((int)(sbyte)(byte)m.ReadU8(4294952288u));
        c.A1 = (uint)((int)(sbyte)(byte)m.ReadU8(4294952304u));
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0u);
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005CEDC(CpuContext c, IMemory m)
    {
        c.A1 = (uint)((int)(sbyte)(byte)m.ReadU8(4294952320u));
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0u);
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005CEE4(CpuContext c, IMemory m)
    {
        c.A1 = (uint)((int)(sbyte)(byte)m.ReadU8(4294952336u));
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0u);
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005CEEC(CpuContext c, IMemory m)
    {
        c.A1 = (uint)((int)(sbyte)(byte)m.ReadU8(4294952352u));
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0u);
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005CEF4(CpuContext c, IMemory m)
    {
        c.A1 = (uint)((int)(sbyte)(byte)m.ReadU8(4294952368u));
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0u);
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005CEFC(CpuContext c, IMemory m)
    {
        c.A1 = (uint)((int)(sbyte)(byte)m.ReadU8(4294952400u));
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0u);
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005CF04(CpuContext c, IMemory m)
    {
        c.A1 = (uint)((int)(sbyte)(byte)m.ReadU8(4294952272u));
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0u);
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005CF5C(CpuContext c, IMemory m)
    {
        c.A1 = (uint)((int)(sbyte)(byte)m.ReadU8(4294952288u));
        c.A1 = (uint)((int)(sbyte)(byte)m.ReadU8(4294952304u));
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0u);
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005CF6C(CpuContext c, IMemory m)
    {
        c.A1 = (uint)((int)(sbyte)(byte)m.ReadU8(4294952320u));
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0u);
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005CF74(CpuContext c, IMemory m)
    {
        c.A1 = (uint)((int)(sbyte)(byte)m.ReadU8(4294952336u));
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0u);
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005CF7C(CpuContext c, IMemory m)
    {
        c.A1 = (uint)((int)(sbyte)(byte)m.ReadU8(4294952352u));
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0u);
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005CF84(CpuContext c, IMemory m)
    {
        c.A1 = (uint)((int)(sbyte)(byte)m.ReadU8(4294952368u));
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0u);
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005CF8C(CpuContext c, IMemory m)
    {
        c.A1 = (uint)((int)(sbyte)(byte)m.ReadU8(4294952384u));
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0u);
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005CF94(CpuContext c, IMemory m)
    {
        c.A1 = (uint)((int)(sbyte)(byte)m.ReadU8(4294952400u));
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0u);
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005CF9C(CpuContext c, IMemory m)
    {
        c.A1 = (uint)((int)(sbyte)(byte)m.ReadU8(4294952272u));
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0u);
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005CFEC(CpuContext c, IMemory m)
    {
        c.A1 = (uint)((int)(sbyte)(byte)m.ReadU8(4294952416u));
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0u);
    }


    /// <summary>
    /// Returns in V0 the largest of A0, A1 and A2 compared as signed 32-bit integers. Example:
    /// A0=5, A1=-3, A2=9 takes the A1&lt;A0 branch, finds A0&lt;A2 and returns 9; A0=1, A1=7, A2=4
    /// falls through, finds A2 not above A1 and returns 7.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010000_gt2_02(CpuContext c, IMemory m)
    {
        c.V0 = (((int)(c.A1) < (int)(c.A0)) ? 1u : 0u);
        if (c.V0 == 0u)
        {
            c.V0 = (((int)(c.A0) < (int)(c.A2)) ? 1u : 0u);
        }
        else
        {
            c.V0 = (((int)(c.A0) < (int)(c.A2)) ? 1u : 0u);
            if (c.V0 == 0u)
            {
                c.V0 = c.A0;
                return;
            }
            c.V0 = c.A0;
            c.V0 = c.A2;
            return;
        }
        c.V0 = c.A2;
        c.V1 = (((int)(c.A1) < (int)(c.V0)) ? 1u : 0u);
        if (c.V1 == 0u)
        {
            c.V0 = c.A1;
            return;
        }
    }


    /// <summary>
    /// Mirror of func_80010000_gt2_02 with the comparisons reversed, returning the signed minimum
    /// of A0, A1 and A2 in V0. Example: A0=2, A1=8, A2=-1 takes the A0&lt;A1 branch, finds A2&lt;A0
    /// and returns -1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001003C(CpuContext c, IMemory m)
    {
        c.V0 = (((int)(c.A0) < (int)(c.A1)) ? 1u : 0u);
        if (c.V0 == 0u)
        {
            c.V0 = (((int)(c.A2) < (int)(c.A0)) ? 1u : 0u);
        }
        else
        {
            c.V0 = (((int)(c.A2) < (int)(c.A0)) ? 1u : 0u);
            if (c.V0 == 0u)
            {
                c.V0 = c.A0;
                return;
            }
            c.V0 = c.A0;
            c.V0 = c.A2;
            return;
        }
        c.V0 = c.A2;
        c.V1 = (((int)(c.V0) < (int)(c.A1)) ? 1u : 0u);
        if (c.V1 == 0u)
        {
            c.V0 = c.A1;
            return;
        }
    }


    /// <summary>
    /// Splits A0 into three 5-bit fields (bits 0-4, 5-9, 10-14, each 0..31) and writes three
    /// halfwords to the buffer at A1: at +0 a value 0..359 chosen by which field is largest, at +2
    /// the spread (max-min)*32/max in 0..32, and at +4 the largest field. func_800101C4 reads the
    /// +2 value back to decide whether to draw again.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010078(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 40u;
        c.V1 = c.A0;
        m.WriteU32(c.SP + 32u, c.S4);
        c.S4 = c.A1;
        m.WriteU32(c.SP + 28u, c.S3);
        // S3, S1 and S2 hold the fields for the rest of the method, and A0-A2 are refilled from
        // them before each dispatched call.
        c.S3 = c.V1 & 31u;
        c.A0 = c.S3;
        c.V0 = c.V1 & 992u;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.V0 >> 5;
        c.A1 = c.S1;
        c.V1 = c.V1 & 31744u;
        m.WriteU32(c.SP + 24u, c.S2);
        c.S2 = c.V1 >> 10;
        c.A2 = c.S2;
        m.WriteU32(c.SP + 36u, c.RA);
        m.WriteU32(c.SP + 16u, c.S0);
        c.RA = 0x800100c0u;
        // The three-way maximum comes back in V0 and is kept in S0; the minimum from the second
        // call stays in V0 and is copied to V1.
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80010000u);
        c.A0 = c.S3;
        c.A1 = c.S1;
        c.A2 = c.S2;
        c.S0 = c.V0;
        c.RA = 0x800100d4u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8001003cu);
        // A largest field of 0 means all three are 0, so the spread is forced to 0 without
        // dividing by the maximum and the output becomes 0, 0, 0.
        if (c.S0 != 0u)
        {
            c.V1 = c.V0;
        }
        else
        {
            c.V1 = c.V0;
            c.A2 = 0u;
            goto L_80010174;
        }
        // Spread times 32 over the maximum lands in 0..32 because max-min never exceeds max;
        // fields 31,0,0 give 992/31 = 32, and equal nonzero fields give 0.
        c.V0 = c.S0 - c.V1;
        c.V0 = c.V0 << 5;
        if (c.S0 != 0u)
        {
            // The int.MinValue / -1 case is handled apart because C# integer division throws on
            // that overflow; LO becomes 0x80000000 and HI 0 instead, and a zero divisor leaves LO
            // and HI unchanged.
            if (c.V0 == 2147483648u && c.S0 == 4294967295u)
            {
                c.LO = 2147483648u;
                c.HI = 0u;
            }
            else
            {
                c.LO = (uint)((int)c.V0 / (int)c.S0);
                c.HI = (uint)((int)c.V0 % (int)c.S0);
            }
        }
        c.A2 = c.LO;
    L_80010174:
        if (c.A2 == 0u)
        {
            c.A0 = 0u;
        }
        else
        {
            c.A0 = 0u;
            // A3, A1 and V1 become (max - field)*32/(max - min) for bits 0-4, 5-9 and 10-14, each
            // 0..32; V1 holds the divisor through all three divisions and is replaced by the third
            // quotient only afterwards.
            c.V0 = c.S0 - c.S3;
            c.V0 = c.V0 << 5;
            c.V1 = c.S0 - c.V1;
            if (c.V1 != 0u)
            {
                if (c.V0 == 2147483648u && c.V1 == 4294967295u)
                {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                }
                else
                {
                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                }
            }
            c.A3 = c.LO;
            c.V0 = c.S0 - c.S1;
            c.V0 = c.V0 << 5;
            if (c.V1 != 0u)
            {
                if (c.V0 == 2147483648u && c.V1 == 4294967295u)
                {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                }
                else
                {
                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                }
            }
            c.A1 = c.LO;
            c.V0 = c.S0 - c.S2;
            c.V0 = c.V0 << 5;
            if (c.V1 != 0u)
            {
                if (c.V0 == 2147483648u && c.V1 == 4294967295u)
                {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                }
                else
                {
                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                }
            }
            c.V1 = c.LO;
            // The largest field picks the formula: bits 0-4 give V1-A1, bits 5-9 give A3-V1+64,
            // bits 10-14 give A1-A3+128, and on ties the later test wins. Example: fields 0,31,0
            // give A3=32, V1=32 and 32-(32-64) = 64.
            if (c.S3 == c.S0)
            {
                c.A0 = c.V1 - c.A1;
            }
            if (c.S1 != c.S0)
            {
                c.V0 = c.V1 - 64u;
            }
            else
            {
                c.V0 = c.V1 - 64u;
                c.A0 = c.A3 - c.V0;
            }
            if (c.S2 != c.S0)
            {
                c.V0 = c.A0 << 4;
            }
            else
            {
                c.V0 = c.A0 << 4;
                c.V0 = c.A3 - 128u;
                c.A0 = c.A1 - c.V0;
                c.V0 = c.A0 << 4;
            }
            // Shifting by 4 and subtracting gives 15*A0, and the shift by 2 makes 60*A0, so each
            // step of 192 becomes 11520; 64 becomes 3840.
            c.V0 = c.V0 - c.A0;
            c.A0 = c.V0 << 2;
            // Negative products get 11520 added until non-negative and products of 11520 or more
            // get it subtracted, leaving 0..11519, with Irq.Poll called on each pass. Example:
            // fields 31,0,10 give 21-32 = -11, times 60 is -660, plus 11520 is 10860.
            if ((int)(c.A0) >= 0)
            {
                c.V0 = (((int)(c.A0) < 11520) ? 1u : 0u);
                goto L_8001028C;
            }
            c.V0 = (((int)(c.A0) < 11520) ? 1u : 0u);
            c.A0 = c.A0 + 11520u;
            while ((int)(c.A0) < 0)
            {
                c.A0 = c.A0 + 11520u;
                Irq.Poll(c, m);
            }
            c.A0 = c.A0 + 11520u;
            c.A0 = c.A0 - 11520u;
            c.V0 = (((int)(c.A0) < 11520) ? 1u : 0u);
            goto L_8001028C;
        L_80010280:
            c.V0 = (((int)(c.A0) < 11520) ? 1u : 0u);
        L_8001028C:
            if (c.V0 == 0u)
            {
                c.A0 = c.A0 - 11520u;
                Irq.Poll(c, m);
                goto L_80010280;
            }
            c.A0 = c.A0 - 11520u;
            c.A0 = c.A0 + 11520u;
        }
        // The arithmetic shift by 5 maps 0..11519 to 0..359, so 10860 gives 339 and 3840 gives
        // 120.
        c.V0 = (uint)((int)c.A0 >> 5);
        m.WriteU16(c.S4, (ushort)c.V0);
        m.WriteU16(c.S4 + 2u, (ushort)c.A2);
        m.WriteU16(c.S4 + 4u, (ushort)c.S0);
        c.RA = m.ReadU32(c.SP + 36u);
        c.S4 = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }


    /// <summary>
    /// Builds one record at A0 from the table at A2. A0, A2 and A3 are spilled to the caller's
    /// argument area at SP+80, +88 and +92, and SP+96 and SP+100 read two more stack arguments: a
    /// list of 12-byte records and its count. Returns V0 = 0 without writing when the table count
    /// is not positive, otherwise the chosen entry's 6-bit field.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800101C4(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 80u;
        c.V0 = 2148073472u;
        c.V0 = m.ReadU32(c.V0 + 10360u);
        c.V1 = 2u;
        m.WriteU32(c.SP + 76u, c.RA);
        m.WriteU32(c.SP + 72u, c.FP);
        m.WriteU32(c.SP + 68u, c.S7);
        m.WriteU32(c.SP + 64u, c.S6);
        m.WriteU32(c.SP + 60u, c.S5);
        m.WriteU32(c.SP + 56u, c.S4);
        m.WriteU32(c.SP + 52u, c.S3);
        m.WriteU32(c.SP + 48u, c.S2);
        m.WriteU32(c.SP + 44u, c.S1);
        m.WriteU32(c.SP + 40u, c.S0);
        m.WriteU32(c.SP + 80u, c.A0);
        m.WriteU32(c.SP + 88u, c.A2);
        // When the word at the fixed global is 2, S4 comes from another global word plus 16;
        // otherwise it is A1 + 256. S4 is passed as A0 to each 0x80078038 lookup.
        if (c.V0 != c.V1)
        {
            m.WriteU32(c.SP + 92u, c.A3);
        }
        else
        {
            m.WriteU32(c.SP + 92u, c.A3);
            c.V0 = 2148073472u;
            c.V0 = m.ReadU32(c.V0 + 10352u);
            c.V0 = c.V0 + 16u;
            goto L_8001023C;
        }
        c.V0 = c.A1 + 256u;
    L_8001023C:
        c.S7 = 64u;
        c.A0 = m.ReadU32(c.SP + 88u);
        c.S4 = c.V0;
        c.RA = 0x80010230u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80078138u);
        c.S6 = c.V0;
        // A non-positive count from 0x80078138 leaves through the restore path with V0 = 0, which
        // also keeps the later remainder from using a zero divisor.
        if ((int)(c.S6) > 0)
        {
            c.V0 = 0u;
            goto L_80010294;
        }
        c.V0 = 0u;
        goto L_800103ec;
    L_80010290:
        c.S7 = c.S7 - 1u;
    L_80010294:
        c.A0 = m.ReadU32(c.SP + 92u);
        c.RA = 0x80010254u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80083ae0u);
        // The drawn value modulo the count selects entry S0; entries are words starting at A2+4,
        // so index 3 reads A2+16.
        if (c.S6 != 0u)
        {
            c.LO = c.V0 / c.S6;
            c.HI = c.V0 % c.S6;
        }
        c.S0 = c.HI;
        c.T0 = m.ReadU32(c.SP + 88u);
        c.V0 = c.S0 << 2;
        c.V0 = c.T0 + c.V0;
        c.V0 = m.ReadU32(c.V0 + 4u);
        c.A0 = c.S4;
        // Each entry packs a 6-bit value in bits 26-31, kept at SP+32, and a 16-bit id in bits
        // 0-15; the id minus 1 goes with S4 to 0x80078038, whose result points to a word.
        c.T0 = c.V0 >> 26;
        c.S5 = c.V0;
        c.S0 = c.S5 & 65535u;
        c.A1 = c.S0 - 1u;
        m.WriteU16(c.SP + 32u, (ushort)c.T0);
        c.RA = 0x80010288u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80078038u);
        c.A0 = m.ReadU32(c.V0);
        c.RA = 0x80010294u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80060b70u);
        // The draw repeats until 0x80060b70 returns exactly 1 for that word; this retry does not
        // use up S7.
        c.V0 = c.V0 ^ 1u;
        if (c.V0 != 0u)
        {
            c.S2 = 0u;
            Irq.Poll(c, m);
            goto L_80010294;
        }
        c.S2 = 0u;
        c.S3 = c.S0;
        // FP records whether rejections remain (S7 > 0); once S7 reaches 0, matches are accepted.
        c.FP = (((int)(c.S2) < (int)(c.S7)) ? 1u : 0u);
        c.S1 = m.ReadU32(c.SP + 96u);
    L_8001033c:
        c.T0 = m.ReadU32(c.SP + 100u);
        // Walks the list from the fifth stack argument, 12 bytes per record, up to the count in
        // the sixth. A record matches when its halfword at +8 equals the id or its word at +0
        // equals the word looked up for the id, the offsets this method writes in its own output.
        c.V0 = (((int)(c.S2) < (int)(c.T0)) ? 1u : 0u);
        if (c.V0 == 0u)
        {
            c.A0 = c.S4;
            goto L_800103a4;
        }
        c.A0 = c.S4;
        c.S0 = (uint)((ushort)m.ReadU16(c.S1 + 8u));
        c.A1 = c.S3 - 1u;
        c.S0 = c.S0 ^ c.S3;
        c.S0 = ((c.S0 < 1u) ? 1u : 0u);
        c.RA = 0x800102d4u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80078038u);
        c.V1 = m.ReadU32(c.V0);
        c.V0 = m.ReadU32(c.S1);
        c.V0 = c.V0 ^ c.V1;
        c.V0 = ((c.V0 < 1u) ? 1u : 0u);
        c.S0 = c.S0 | c.V0;
        // On a match a further draw is taken and its low 5 bits compared with 29: 0..28 with
        // rejections left decrements S7 and restarts selection, while 29..31 keeps the entry
        // despite the match.
        if (c.S0 != 0u)
        {
            c.A0 = m.ReadU32(c.SP + 92u);
            c.RA = 0x80010300u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80083ae0u);
            c.V0 = c.V0 & 31u;
            c.V0 = (((int)(c.V0) < 29) ? 1u : 0u);
            c.V0 = c.V0 & c.FP;
            if (c.V0 != 0u)
            {
                Irq.Poll(c, m);
                goto L_80010290;
            }
        }
        c.S1 = c.S1 + 12u;
        c.S2 = c.S2 + 1u;
        Irq.Poll(c, m);
        goto L_8001033c;
    L_800103a4:
        c.A1 = c.S5 & 65535u;
        c.A1 = c.A1 - 1u;
        c.RA = 0x8001032cu;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80078038u);
        c.V1 = (uint)((ushort)m.ReadU16(c.SP + 32u));
        c.S4 = m.ReadU32(c.V0);
        // A nonzero 6-bit field indexes a byte table at a fixed base plus 5664; the byte goes
        // unsigned into the record's +5 and sign-extended as A1 to 0x80060d28, whose result
        // becomes the halfword at +6.
        if (c.V1 == 0u)
        {
            c.V0 = 2148073472u;
        }
        else
        {
            c.V0 = 2148073472u;
            c.V0 = c.V0 + 5664u;
            c.V0 = c.V1 + c.V0;
            c.A1 = (uint)((byte)m.ReadU8(c.V0));
            c.A0 = c.S4;
            c.S0 = c.A1;
            c.A1 = c.A1 << 24;
            c.A1 = (uint)((int)c.A1 >> 24);
            c.RA = 0x8001035cu;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80060d28u);
            c.V1 = c.V0;
            goto L_800104a4;
        }
        // A zero field asks 0x80060bec for a count in V0 and two table pointers written to SP+24
        // (halfwords) and SP+28 (bytes), then draws an index modulo that count.
        c.A0 = c.S4;
        c.A1 = c.SP + 24u;
        c.A2 = c.SP + 28u;
        c.RA = 0x80010374u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80060becu);
        c.S3 = c.V0;
        c.S2 = 0u;
    L_80010430:
        c.A0 = m.ReadU32(c.SP + 92u);
        c.RA = 0x80010388u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80083ae0u);
        if (c.S3 != 0u)
        {
            c.LO = c.V0 / c.S3;
            c.HI = c.V0 % c.S3;
        }
        c.S0 = c.HI;
        c.V0 = m.ReadU32(c.SP + 24u);
        c.S1 = c.S0 << 1;
        c.V0 = c.S1 + c.V0;
        c.A0 = (uint)((ushort)m.ReadU16(c.V0));
        c.A1 = c.SP + 16u;
        c.RA = 0x800103a8u;
        // Each drawn halfword goes through func_80010078 into SP+16; a spread at SP+18 below 6
        // triggers one more draw, so at most two draws occur and the second is kept either way.
        // Example: a spread of 3 on the first draw sets S2 = 1 and retries.
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80010078u);
        c.V0 = (uint)((short)m.ReadU16(c.SP + 18u));
        c.V0 = (((int)(c.V0) < 6) ? 1u : 0u);
        if (c.V0 == 0u)
        {
            c.S2 = c.S2 + 1u;
            goto L_800104c0;
        }
        c.S2 = c.S2 + 1u;
        c.V0 = (((int)(c.S2) < 2) ? 1u : 0u);
        if (c.V0 == 0u)
        {
            goto L_800104c0;
        }
        Irq.Poll(c, m);
        goto L_80010430;
    L_800104c0:
        c.V0 = m.ReadU32(c.SP + 28u);
        c.V1 = m.ReadU32(c.SP + 24u);
        c.V0 = c.V0 + c.S0;
        c.V1 = c.S1 + c.V1;
        c.S0 = (uint)((byte)m.ReadU8(c.V0));
        c.V1 = (uint)((ushort)m.ReadU16(c.V1));
    L_800104a4:
        c.T0 = (uint)((ushort)m.ReadU16(c.SP + 32u));
        c.V0 = c.T0;
        c.T0 = m.ReadU32(c.SP + 80u);
        m.WriteU32(c.T0, c.S4);
        m.WriteU8(c.T0 + 5u, (byte)c.S0);
        m.WriteU16(c.T0 + 6u, (ushort)c.V1);
        m.WriteU16(c.T0 + 8u, (ushort)c.S5);
    L_800103ec:
        c.RA = m.ReadU32(c.SP + 76u);
        c.FP = m.ReadU32(c.SP + 72u);
        c.S7 = m.ReadU32(c.SP + 68u);
        c.S6 = m.ReadU32(c.SP + 64u);
        c.S5 = m.ReadU32(c.SP + 60u);
        c.S4 = m.ReadU32(c.SP + 56u);
        c.S3 = m.ReadU32(c.SP + 52u);
        c.S2 = m.ReadU32(c.SP + 48u);
        c.S1 = m.ReadU32(c.SP + 44u);
        c.S0 = m.ReadU32(c.SP + 40u);
        c.SP = c.SP + 80u;
    }


    /// <summary>
    /// Fills the byte at +5 and halfword at +6 of the record at A0 for the value in A1, without
    /// func_800101C4's match checks. A nonzero A2 indexes the byte table at base plus 5664 and
    /// calls 0x80060d28; a zero A2 fetches tables from 0x80060bec and picks an index from
    /// 0x80083ae0 applied to A3, modulo the table count.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010434(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 40u;
        m.WriteU32(c.SP + 28u, c.S1);
        c.S1 = c.A0;
        c.A0 = c.A1;
        m.WriteU32(c.SP + 24u, c.S0);
        c.S0 = c.A3;
        if (c.A2 == 0u)
        {
            m.WriteU32(c.SP + 32u, c.RA);
            goto L_800104c0;
        }
        m.WriteU32(c.SP + 32u, c.RA);
        c.V0 = 2148073472u;
        c.V0 = c.V0 + 5664u;
        // Masking to 6 bits keeps the index in 0..63, matching the field func_800101C4 extracts;
        // A2 = 65 reads entry 1.
        c.V1 = c.A2 & 63u;
        c.V1 = c.V1 + c.V0;
        c.A1 = (uint)((byte)m.ReadU8(c.V1));
        c.S0 = c.A1;
        c.A1 = c.A1 << 24;
        c.A1 = (uint)((int)c.A1 >> 24);
        c.RA = 0x8001047cu;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80060d28u);
        m.WriteU8(c.S1 + 5u, (byte)c.S0);
        goto L_800104e4;
    L_800104c0:
        c.A1 = c.SP + 16u;
        c.A2 = c.SP + 20u;
        c.RA = 0x80010490u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80060becu);
        // A3 was parked in S0 and is passed to the draw only now, since S0 is then reused for the
        // table count from 0x80060bec.
        c.A0 = c.S0;
        c.S0 = c.V0;
        c.RA = 0x8001049cu;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80083ae0u);
        // The remainder V1 indexes both tables: the byte table from SP+20 at V1 and the halfword
        // table from SP+16 at 2*V1; both paths join to store V0 at +6.
        if (c.S0 != 0u)
        {
            c.LO = c.V0 / c.S0;
            c.HI = c.V0 % c.S0;
        }
        c.V1 = c.HI;
        c.V0 = m.ReadU32(c.SP + 20u);
        c.V0 = c.V0 + c.V1;
        c.S0 = (uint)((byte)m.ReadU8(c.V0));
        c.V0 = m.ReadU32(c.SP + 16u);
        c.V1 = c.V1 << 1;
        c.V1 = c.V1 + c.V0;
        c.V0 = (uint)((ushort)m.ReadU16(c.V1));
        m.WriteU8(c.S1 + 5u, (byte)c.S0);
    L_800104e4:
        m.WriteU16(c.S1 + 6u, (ushort)c.V0);
        c.RA = m.ReadU32(c.SP + 32u);
        c.S1 = m.ReadU32(c.SP + 28u);
        c.S0 = m.ReadU32(c.SP + 24u);
        c.SP = c.SP + 40u;
    }
}
