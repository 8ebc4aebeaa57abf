/*
 * Both methods work on a CpuContext register set and an IMemory, taking arguments in A0–A3 and
 * returning a result in V0. entry_800438F0 compares A2 against halfword limits in the record at A3
 * and fills the record at A1. If A2 is above the first limit, it zeroes most fields; otherwise it
 * builds values from dispatched calls, clamps them and combines them. entry_80043AA4 adds A1 to a
 * counter in the object at A0 and, when the sum reaches a threshold field, stores it there, clears
 * several fields and returns 1; otherwise it returns 0.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800438F0(CpuContext c, IMemory m)
    {
        // The 48-byte frame holds RA and S0–S5, which are restored in reverse before SP is
        // released, so the caller sees these registers unchanged.
        c.SP = c.SP - 48u;
        m.WriteU32(uint.CreateChecked(c.SP + 36), c.S5);
        c.S5 = c.A0;
        m.WriteU32(uint.CreateChecked(c.SP + 20), c.S1);
        m.WriteU32(uint.CreateChecked(c.SP + 28), c.S3);
        c.S3 = c.A2;
        m.WriteU32(uint.CreateChecked(c.SP + 16), c.S0);
        c.S0 = c.A3;
        m.WriteU32(uint.CreateChecked(c.SP + 40), c.RA);
        m.WriteU32(uint.CreateChecked(c.SP + 32), c.S4);
        m.WriteU32(uint.CreateChecked(c.SP + 24), c.S2);
        // The same halfword is read twice: sign-extended for the signed compare, and zero-extended
        // for the 16-bit store at S1+16.
        c.V0 = (uint)(short)m.ReadU16(uint.CreateChecked(c.S0 + 4));
        c.V1 = m.ReadU16(uint.CreateChecked(c.S0 + 4));
        c.V0 = (uint)((int)c.V0 < (int)c.S3 ? 1L : 0);
        if (c.V0 != 0u)
        {
            c.S1 = c.A1;
            m.WriteU16(uint.CreateChecked(c.S1 + 16), (ushort)c.V1);
            m.WriteU32(uint.CreateChecked(c.S1 + 8), 0u);
            c.V0 = (uint)(short)m.ReadU16(uint.CreateChecked(c.S0 + 50));
            m.WriteU32(uint.CreateChecked(c.S1 + 76), 0u);
            // V0 is left holding the negated halfword at S0+50, for example 300 becomes -300. The
            // same value is stored at S1+72.
            c.V0 = 0u - c.V0;
            m.WriteU32(uint.CreateChecked(c.S1 + 72), c.V0);
            c.V0 = (uint)(short)m.ReadU16(uint.CreateChecked(c.S0 + 50));
            c.V0 = 0u - c.V0;
        }
        else
        {
            c.S1 = c.A1;
            c.V1 = (uint)(short)m.ReadU16(uint.CreateChecked(c.S0 + 2));
            c.V0 = (uint)((int)c.S3 < (int)c.V1 ? 1L : 0);
            // S2 becomes the signed minimum of A2 and the halfword at S0+2. For example, A2=500
            // and a limit of 400 give S2=400.
            c.S2 = c.S3;
            if (c.V0 != 0u)
            {
                c.S2 = c.V1;
            }
            c.A1 = m.ReadU32(uint.CreateChecked(c.S0 + 12));
            c.A0 = c.S2;
            c.RA = 2147760504u;
            Dispatcher.Call(c, m, 2147965292u);
            // The value returned by the call is negated and kept in S4 as the running total.
            c.S4 = 0u - c.V0;
            c.V1 = (uint)(short)m.ReadU16(uint.CreateChecked(c.S0));
            c.V0 = (uint)m.ReadU16(uint.CreateChecked(c.S0));
            c.V1 = (uint)((int)c.S2 < (int)c.V1 ? 1L : 0);
            c.V0 = c.V0 - c.S2;
            if (c.V1 != 0u)
            {
                // The difference (halfword at S0 minus S2) is cut to 16 bits and sign-extended,
                // then squared as a 64-bit signed product. Only LO is used, shifted arithmetically
                // by 12. For example, a difference of 128 gives 16384, which becomes 4. That
                // amount is added to S4.
                c.V0 = c.V0 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                long product = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)(product >>  0);
                c.HI = (uint)(product >> 32);
                c.A1 = m.ReadU32(uint.CreateChecked(c.S0 + 44));
                c.T0 = c.LO;
                c.A0 = (uint)((int)c.T0 >> 12);
                c.RA = 2147760556u;
                Dispatcher.Call(c, m, 2147965940u);
                c.S4 = c.S4 + c.V0;
            }
            c.A1 = (uint)(short)m.ReadU16(uint.CreateChecked(c.S1 + 16));
            c.A0 = m.ReadU32(uint.CreateChecked(c.S5 + 1796));
            c.A1 = c.S3 - c.A1;
            c.RA = 2147760576u;
            Dispatcher.Call(c, m, 2147965532u);
            // The old halfword at S1+18 is read before the new call result overwrites it, so the
            // two can be averaged.
            c.V1 = (uint)(short)m.ReadU16(uint.CreateChecked(c.S1 + 18));
            m.WriteU16(uint.CreateChecked(c.S1 + 18), (ushort)c.V0);
            c.V0 = c.V0 + c.V1;
            // Adding the sign bit before the arithmetic shift makes the halving round toward zero.
            // For example, -5 becomes -4 and then -2.
            c.V1 = c.V0 >> 31;
            c.V0 = c.V0 + c.V1;
            c.V1 = (uint)((int)c.V0 >> 1);
            // The average is clamped to the range -4096..4096. Each sign then takes its own pair
            // of fields from S0 through the same two calls, both with A1=6.
            if ((int)c.V1 >= 0)
            {
                c.V0 = (uint)((int)c.V1 < 4097 ? 1L : 0);
                if (c.V0 == 0u)
                {
                    c.V1 = 4096u;
                }
                c.A0 = m.ReadU32(uint.CreateChecked(c.S0 + 28));
                c.A1 = 6u;
                c.A0 = c.V1 - c.A0;
                c.RA = 2147760696u;
                Dispatcher.Call(c, m, 2148012680u);
                c.A0 = m.ReadU32(uint.CreateChecked(c.S0 + 36));
                c.A1 = c.V0;
                c.RA = 2147760708u;
                Dispatcher.Call(c, m, 2147965532u);
                c.V1 = m.ReadU32(uint.CreateChecked(c.S0 + 32));
                c.V1 = 0u - c.V1;
                c.A0 = c.V1 - c.V0;
            }
            else
            {
                c.V0 = (uint)((int)c.V1 < -4096 ? 1L : 0);
                if (c.V0 != 0u)
                {
                    c.V1 = 4294963200u;
                }
                c.A1 = 6u;
                c.V0 = m.ReadU32(uint.CreateChecked(c.S0 + 16));
                c.A0 = 0u - c.V1;
                c.A0 = c.A0 - c.V0;
                c.RA = 2147760644u;
                Dispatcher.Call(c, m, 2148012680u);
                c.A0 = m.ReadU32(uint.CreateChecked(c.S0 + 24));
                c.A1 = c.V0;
                c.RA = 2147760656u;
                Dispatcher.Call(c, m, 2147965532u);
                c.V1 = m.ReadU32(uint.CreateChecked(c.S0 + 20));
                c.A0 = c.V1 + c.V0;
            }
            // S1+8 receives the sum of S4, A0 and the halfword at S0+50, floored at zero. V0
            // returns S4+A0 without that floor.
            m.WriteU32(uint.CreateChecked(c.S1 + 72), c.S4);
            c.V1 = c.S4;
            m.WriteU16(uint.CreateChecked(c.S1 + 16), (ushort)c.S2);
            m.WriteU32(uint.CreateChecked(c.S1 + 76), c.A0);
            c.V0 = (uint)(short)m.ReadU16(uint.CreateChecked(c.S0 + 50));
            c.V1 = c.V1 + c.A0;
            c.V0 = c.V1 + c.V0;
            m.WriteU32(uint.CreateChecked(c.S1 + 8), c.V0);
            if ((int)c.V0 < 0)
            {
                m.WriteU32(uint.CreateChecked(c.S1 + 8), 0u);
            }
            c.V0 = c.V1;
        }
        c.RA = m.ReadU32(uint.CreateChecked(c.SP + 40));
        c.S5 = m.ReadU32(uint.CreateChecked(c.SP + 36));
        c.S4 = m.ReadU32(uint.CreateChecked(c.SP + 32));
        c.S3 = m.ReadU32(uint.CreateChecked(c.SP + 28));
        c.S2 = m.ReadU32(uint.CreateChecked(c.SP + 24));
        c.S1 = m.ReadU32(uint.CreateChecked(c.SP + 20));
        c.S0 = m.ReadU32(uint.CreateChecked(c.SP + 16));
        c.SP = c.SP + 48u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80043AA4(CpuContext c, IMemory m)
    {
        c.V1 = m.ReadU32(uint.CreateChecked(c.A0 + 1672));
        c.V0 = m.ReadU32(uint.CreateChecked(c.A0 + 1636));
        c.V1 = c.V1 + c.A1;
        c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1L : 0);
        // The sum replaces the threshold at offset 1636 only when it is not below it. The counter
        // at 1672 itself is left unchanged.
        if (c.V0 == 0u)
        {
            c.V0 = 1u;
            m.WriteU32(uint.CreateChecked(c.A0 + 1636), c.V1);
            m.WriteU16(uint.CreateChecked(c.A0 + 1618), (ushort)0);
            m.WriteU16(uint.CreateChecked(c.A0 + 1616), (ushort)0);
            m.WriteU16(uint.CreateChecked(c.A0 + 1606), (ushort)0);
            m.WriteU16(uint.CreateChecked(c.A0 + 1604), (ushort)0);
            m.WriteU32(uint.CreateChecked(c.A0 + 1584), 0u);
            return;
        }
        c.V0 = 0u;
    }
}
