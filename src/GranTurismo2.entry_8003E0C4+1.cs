#pragma warning disable CS0219, CS1522, CS1690
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8003E0C4(CpuContext c, IMemory m)
        {
            c.V0 = 2148204544u;
            c.V0 = m.ReadU16((c.V0 - 27360u));
            c.SP = c.SP-72u;
            m.WriteU32((c.SP + 56u), c.S6);
            c.S6 = c.A0;
            m.WriteU32((c.SP + 52u), c.S5);
            c.S5 = c.A1;
            m.WriteU32((c.SP + 40u), c.S2);
            c.S2 = 0u;
            m.WriteU32((c.SP + 60u), c.S7);
            c.S7 = 2u;
            m.WriteU32((c.SP + 48u), c.S4);
            c.S4 = 255u;
            m.WriteU32((c.SP + 36u), c.S1);
            c.S1 = c.S6;
            m.WriteU32((c.SP + 64u), c.RA);
            m.WriteU32((c.SP + 44u), c.S3);
            m.WriteU32((c.SP + 32u), c.S0);
            c.S3 = ((c.S2 < c.V0)?1u:0u);
            while (true)
            {
                c.V0 = (((int)c.S2 < (int)c.S5)?1u:0u);
                if (c.V0==0u) { c.S0 = (c.S1 + 44u); break; }
                c.S0 = (c.S1 + 44u);
                m.WriteU8((c.S0 + 1816u), (byte)c.S3);
                c.RA = 2147737892u;
                Dispatcher.Call(c, m, 2147558264u);
                if (c.V0 != 0u)
                {
                    c.V0 = m.ReadU8((c.S0 + 1118u));
                    if (c.V0 == c.S7)
                    {
                        c.RA = 2147737924u;
                        Dispatcher.Call(c, m, 2147744492u);
                        c.V1 = m.ReadU8((c.S0 + 1816u));
                        c.V1 = (c.V1 | c.V0);
                        m.WriteU8((c.S0 + 1816u), (byte)c.V1);
                    }
                }
                c.V0 = (uint)(short)m.ReadU16((c.S0 + 1854u));
                c.V1 = m.ReadU16((c.S0 + 1854u));
                if (c.V0 == 0u)
                {
                    c.V0 = (c.V1 - 1u);
                }
                else
                {
                    c.V0 = (c.V1 - 1u);
                    m.WriteU16((c.S0 + 1854u), (ushort)c.V0);
                }
                c.V0 = m.ReadU16((c.S0 + 1934u));
                if (c.V0 == 0u)
                {
                    c.V0 = (c.V0 - 1u);
                }
                else
                {
                    c.V0 = (c.V0 - 1u);
                    m.WriteU16((c.S0 + 1934u), (ushort)c.V0);
                }
                c.V0 = m.ReadU8((c.S0 + 1893u));
                c.V1 = (c.V0 & 255u);
                if (c.V1 != 0u)
                {
                    if (c.V1 == c.S4)
                    {
                        c.V0 = (c.V0 - 1u);
                    }
                    else
                    {
                        c.V0 = (c.V0 - 1u);
                        m.WriteU8((c.S0 + 1893u), (byte)c.V0);
                    }
                }
                c.A0 = c.S0;
                c.RA = 2147738020u;
                Dispatcher.Call(c, m, 2147754796u);
                c.S1 = (c.S1 + 2880u);
                c.S2 = (c.S2 + 1u);
                Irq.Poll(c, m);
            }
            c.S2 = 0u;
            c.S0 = c.S6;
            c.V0 = (((int)c.S2 < (int)c.S5)?1u:0u);
            while (true)
            {
                if (c.V0==0u) { c.A0 = (c.S0 + 44u); break; }
                c.A0 = (c.S0 + 44u);
                c.S0 = (c.S0 + 2880u);
                c.V0 = (uint)(short)m.ReadU16((c.A0 + 1790u));
                c.At = 528482304u;
                m.WriteU32(c.At, c.V0);
                c.S2 = (c.S2 + 1u);
                c.RA = 2147738076u;
                Dispatcher.Call(c, m, 2147736232u);
                c.V0 = (((int)c.S2 < (int)c.S5)?1u:0u);
                Irq.Poll(c, m);
            }
            c.S2 = 0u;
            c.S1 = c.S6;
            while (true)
            {
                c.V0 = (((int)c.S2 < (int)c.S5)?1u:0u);
                if (c.V0==0u) { c.A0 = (c.S1 + 168u); break; }
                c.A0 = (c.S1 + 168u);
                c.S0 = (c.S1 + 44u);
                c.A1 = m.ReadU32((c.S0 + 1572u));
                c.S1 = (c.S1 + 2880u);
                c.RA = 2147738120u;
                Dispatcher.Call(c, m, 2147966252u);
                c.A0 = m.ReadU32((c.S0 + 268u));
                c.A1 = m.ReadU32((c.S0 + 1572u));
                c.S2 = (c.S2 + 1u);
                m.WriteU32((c.S0 + 1808u), c.V0);
                c.RA = 2147738140u;
                Dispatcher.Call(c, m, 2147965940u);
                m.WriteU32((c.S0 + 1812u), c.V0);
                Irq.Poll(c, m);
            }
            c.A0 = c.S6;
            c.A1 = c.S5;
            c.RA = 2147738160u;
            Dispatcher.Call(c, m, 2147719756u);
            c.A0 = c.S6;
            c.A1 = c.S5;
            c.RA = 2147738172u;
            Dispatcher.Call(c, m, 2147720680u);
            c.S2 = 0u;
            c.S4 = 528482304u;
            c.S3 = 868u;
            c.S1 = c.S6;
            while (true)
            {
                c.V0 = (((int)c.S2 < (int)c.S5)?1u:0u);
                if (c.V0==0u) { c.A0 = (c.SP + 16u); break; }
                c.A0 = (c.SP + 16u);
                c.A1 = c.S1;
                c.RA = 2147738208u;
                Dispatcher.Call(c, m, 2147730000u);
                c.S0 = (c.S1 + 44u);
                c.V0 = (uint)(short)m.ReadU16((c.S0 + 1790u));
                m.WriteU32(c.S4, c.V0);
                c.V1 = (uint)(sbyte)(m.ReadU8((c.S0 + 1117u)));
                c.V0 = 1u;
                bool single;
                if (c.V1 == 0u)
                {
                    m.WriteU8((c.S0 + 1789u), (byte)c.V0);
                    c.A0 = c.S0;
                    c.A1 = (c.SP + 16u);
                    c.RA = 2147738272u;
                    Dispatcher.Call(c, m, 2147737632u);
                    c.V0 = m.ReadU8((c.S0 + 1926u));
                    c.A0 = c.S0;
                    single = false;
                    if (c.V0 != 0u)
                    {
                        c.V0 = m.ReadU16((c.S0 + 1934u));
                        single = (c.V0 == 0u);
                        c.A1 = (c.SP + 16u);
                    }
                    if (!single)
                    {
                        c.A1 = (c.SP + 16u);
                        c.A2 = (c.S3 + c.S4);
                        c.A3 = c.S2;
                        c.RA = 2147738320u;
                        Dispatcher.Call(c, m, 2147679000u);
                        c.A0 = 0u;
                        c.V0 = m.ReadU16((c.S0 + 1552u));
                        c.V1 = c.S0;
                        m.WriteU16((c.S0 + 1800u), (ushort)c.V0);
                        while (true)
                        {
                            c.V0 = m.ReadU16((c.S0 + 1554u));
                            c.A0 = (c.A0 + 1u);
                            m.WriteU16((c.V1 + 1216u), (ushort)c.V0);
                            c.V0 = ((c.A0 < 4u)?1u:0u);
                            if (c.V0==0u) { break; }
                            c.V1 = (c.V1 + 104u);
                            Irq.Poll(c, m);
                        }
                        c.V1 = (c.V1 + 104u);
                        c.S3 = (c.S3 + 4u);
                    }
                }
                else
                {
                    m.WriteU8((c.S0 + 1789u), (byte)c.V0);
                    c.V0 = 2u;
                    c.A0 = c.S0;
                    single = (c.V1 == c.V0);
                    if (single)
                    {
                        c.A1 = 0u;
                    }
                    else
                    {
                        c.S3 = (c.S3 + 4u);
                    }
                }
                if (single)
                {
                    c.A2 = c.S2;
                    c.RA = 2147738380u;
                    Dispatcher.Call(c, m, 2147714368u);
                    c.S3 = (c.S3 + 4u);
                }
                c.S1 = (c.S1 + 2880u);
                c.S2 = (c.S2 + 1u);
                Irq.Poll(c, m);
            }
            c.S2 = 0u;
            c.S7 = 528482304u;
            c.V0 = 2148073472u;
            c.S4 = (c.V0 + 14672u);
            c.S3 = c.S2;
            c.S1 = c.S6;
            while (true)
            {
                c.V0 = (((int)c.S2 < (int)c.S5)?1u:0u);
                if (c.V0==0u) { c.S0 = (c.S1 + 44u); break; }
                c.S0 = (c.S1 + 44u);
                c.V1 = (uint)(short)m.ReadU16((c.S0 + 1548u));
                if ((int)c.V1 < 0)
                {
                    c.A0 = c.S0;
                    c.V0 = (uint)(short)m.ReadU16((c.S0 + 102u));
                    c.V1 = (0u - c.V1);
                    long firstProduct = (long)(int)c.V1 * (long)(int)c.V0;
                    c.LO = (uint)firstProduct;
                    c.HI = (uint)((ulong)firstProduct >> 32);
                    c.T0 = c.LO;
                    c.V0 = (uint)(short)m.ReadU16((c.S0 + 100u));
                    long secondProduct = (long)(int)c.V1 * (long)(int)c.V0;
                    c.LO = (uint)secondProduct;
                    c.HI = (uint)((ulong)secondProduct >> 32);
                    c.V0 = (uint)((int)c.T0 >> 12);
                    c.V0 = (0u - c.V0);
                    m.WriteU16((c.S0 + 1132u), (ushort)c.V0);
                    c.V1 = c.LO;
                    c.V0 = (uint)((int)c.V1 >> 12);
                    c.V0 = (0u - c.V0);
                }
                else
                {
                    c.A0 = c.S0;
                    c.V0 = (uint)(short)m.ReadU16((c.S0 + 100u));
                    long firstProduct = (long)(int)c.V1 * (long)(int)c.V0;
                    c.LO = (uint)firstProduct;
                    c.HI = (uint)((ulong)firstProduct >> 32);
                    c.T0 = c.LO;
                    c.V0 = (uint)(short)m.ReadU16((c.S0 + 102u));
                    long secondProduct = (long)(int)c.V1 * (long)(int)c.V0;
                    c.LO = (uint)secondProduct;
                    c.HI = (uint)((ulong)secondProduct >> 32);
                    c.V0 = (uint)((int)c.T0 >> 12);
                    m.WriteU16((c.S0 + 1132u), (ushort)c.V0);
                    c.V1 = c.LO;
                    c.V0 = (uint)((int)c.V1 >> 12);
                }
                m.WriteU16((c.S0 + 1236u), (ushort)c.V0);
                c.T0 = 0u;
                c.A3 = 104u;
                c.A1 = c.S0;
                c.A2 = c.A0;
                m.WriteU16((c.S0 + 1340u), (ushort)0);
                m.WriteU16((c.S0 + 1444u), (ushort)0);
                while (true)
                {
                    c.V0 = (((int)c.T0 < 2)?1u:0u);
                    if (c.V0==0u) { c.A0 = (c.S0 + c.A3); break; }
                    c.A0 = (c.S0 + c.A3);
                    c.A3 = (c.A3 + 208u);
                    c.V1 = m.ReadU16((c.A2 + 876u));
                    c.A2 = (c.A2 + 2u);
                    c.V0 = m.ReadU16((c.A1 + 1132u));
                    c.T0 = (c.T0 + 1u);
                    c.V0 = (c.V0 - c.V1);
                    m.WriteU16((c.A1 + 1132u), (ushort)c.V0);
                    c.V0 = m.ReadU16((c.A0 + 1132u));
                    c.A1 = (c.A1 + 208u);
                    c.V0 = (c.V0 + c.V1);
                    m.WriteU16((c.A0 + 1132u), (ushort)c.V0);
                    Irq.Poll(c, m);
                }
                c.A0 = c.S0;
                c.RA = 2147738644u;
                Dispatcher.Call(c, m, 2147752424u);
                c.V1 = 2u;
                if (c.V0 != c.V1)
                {
                    c.A2 = 0u;
                }
                else
                {
                    c.A2 = 0u;
                    c.A0 = m.ReadU8((c.S0 + 1154u));
                    c.V0 = m.ReadU16((c.S0 + 1132u));
                    c.A1 = m.ReadU8((c.S0 + 1258u));
                    c.V1 = m.ReadU16((c.S0 + 1236u));
                    c.V0 = (c.V0 - c.A0);
                    c.A0 = m.ReadU8((c.S0 + 1362u));
                    c.V1 = (c.V1 + c.A1);
                    m.WriteU16((c.S0 + 1132u), (ushort)c.V0);
                    c.V0 = m.ReadU16((c.S0 + 1340u));
                    c.A1 = m.ReadU8((c.S0 + 1466u));
                    m.WriteU16((c.S0 + 1236u), (ushort)c.V1);
                    c.V1 = m.ReadU16((c.S0 + 1444u));
                    c.V0 = (c.V0 + c.A0);
                    c.V1 = (c.V1 - c.A1);
                    m.WriteU16((c.S0 + 1340u), (ushort)c.V0);
                    m.WriteU16((c.S0 + 1444u), (ushort)c.V1);
                }
                c.V0 = 2148073472u;
                c.A3 = (c.V0 + 12624u);
                c.A0 = c.S0;
                c.A1 = c.S3;
                while (true)
                {
                    c.V0 = ((c.A2 < 4u)?1u:0u);
                    if (c.V0==0u) { c.V1 = (c.A1 + c.S7); break; }
                    c.V1 = (c.A1 + c.S7);
                    c.V0 = m.ReadU16((c.A0 + 1132u));
                    c.V0 = (c.V0 & 4095u);
                    c.V0 = (c.V0 << 1);
                    c.V0 = (c.V0 + c.S4);
                    c.V0 = m.ReadU16(c.V0);
                    c.A1 = (c.A1 + 28u);
                    m.WriteU16((c.V1 + 30u), (ushort)c.V0);
                    c.V0 = m.ReadU16((c.A0 + 1132u));
                    c.A2 = (c.A2 + 1u);
                    c.V0 = (c.V0 & 4095u);
                    c.V0 = (c.V0 << 1);
                    c.V0 = (c.V0 + c.A3);
                    c.V0 = m.ReadU16(c.V0);
                    c.A0 = (c.A0 + 104u);
                    m.WriteU16((c.V1 + 28u), (ushort)c.V0);
                    Irq.Poll(c, m);
                }
                c.S3 = (c.S3 + 144u);
                c.S1 = (c.S1 + 2880u);
                c.S2 = (c.S2 + 1u);
                Irq.Poll(c, m);
            }
            c.A0 = c.S6;
            c.A1 = c.S5;
            c.RA = 2147738844u;
            Dispatcher.Call(c, m, 2147719032u);
            c.S4 = 0u;
            c.V0 = 2148073472u;
            c.S7 = (c.V0 + 12624u);
            c.S2 = 528482304u;
            c.S3 = c.S6;
            while (true)
            {
                c.V0 = (((int)c.S4 < (int)c.S5)?1u:0u);
                if (c.V0==0u) { c.S1 = (c.S3 + 44u); break; }
                c.S1 = (c.S3 + 44u);
                m.WriteU16((c.S2 + 144u), (ushort)0);
                m.WriteU16((c.S2 + 146u), (ushort)0);
                c.A0 = m.ReadU32((c.S1 + 1700u));
                if ((int)c.A0 > 0)
                {
                    c.V0 = (uint)(short)m.ReadU16((c.S1 + 1548u));
                    c.S0 = m.ReadU32((c.S1 + 1612u));
                    long product = (long)(int)c.V0 * (long)(int)c.S0;
                    c.LO = (uint)product;
                    c.HI = (uint)((ulong)product >> 32);
                    c.T1 = c.LO;
                    if ((int)c.T1 >= 0)
                    {
                        if ((int)c.V0 < 0)
                        {
                            c.V0 = (0u - c.V0);
                            c.S0 = (0u - c.S0);
                        }
                        c.V0 = (c.V0 & 4095u);
                        c.V0 = (c.V0 << 1);
                        c.V0 = (c.V0 + c.S7);
                        c.A1 = (uint)(short)m.ReadU16(c.V0);
                        c.RA = 2147738968u;
                        Dispatcher.Call(c, m, 2147965940u);
                        c.A0 = c.V0;
                        c.A1 = (uint)((int)c.V0 >> 31);
                        c.V1 = (uint)(short)m.ReadU16((c.S1 + 16u));
                        c.A1 = (c.A1 << 12);
                        c.V0 = (c.A0 >> 20);
                        c.A1 = (c.A1 | c.V0);
                        c.A0 = (c.A0 << 12);
                        c.V0 = (c.V1 << 1);
                        c.V0 = (c.V0 + c.V1);
                        c.V0 = (c.V0 << 3);
                        c.V0 = (c.V0 + c.V1);
                        c.V0 = (c.V0 << 3);
                        c.V0 = (c.V0 + c.V1);
                        c.V0 = (c.V0 << 4);
                        c.V0 = (c.V0 + c.V1);
                        c.V0 = (c.V0 << 3);
                        c.V1 = (uint)((int)c.V0 >> 12);
                        c.A2 = c.V1;
                        c.A3 = (uint)((int)c.V0 >> 31);
                        c.RA = 2147739048u;
                        Dispatcher.Call(c, m, 2148032644u);
                        c.V1 = (c.V0 << 7);
                        if (c.V0 != 0u)
                        {
                            c.V0 = (((int)c.S0 < (int)c.V1)?1u:0u);
                            c.A1 = (uint)((int)c.S0 >> 31);
                            if (c.V0 != 0u)
                            {
                                c.A0 = c.S0;
                                c.A2 = c.V1;
                                c.A3 = (uint)((int)c.V1 >> 31);
                                c.A1 = (c.A1 << 12);
                                c.V0 = (c.A0 >> 20);
                                c.A1 = (c.A1 | c.V0);
                                c.A0 = (c.A0 << 12);
                                c.RA = 2147739100u;
                                Dispatcher.Call(c, m, 2148032644u);
                                c.A0 = 4096u;
                                c.A0 = (c.A0 - c.V0);
                                m.WriteU16((c.S2 + 144u), (ushort)c.A0);
                            }
                        }
                    }
                    c.A0 = m.ReadU32((c.S1 + 1704u));
                    c.A1 = m.ReadU32((c.S1 + 1700u));
                    c.A0 = (0u - c.A0);
                    c.RA = 2147739128u;
                    Dispatcher.Call(c, m, 2148014832u);
                    c.S0 = c.V0;
                    if (c.S0 != 0u)
                    {
                        bool limit;
                        if ((int)c.S0 > 0)
                        {
                            c.V0 = m.ReadU32((c.S1 + 1612u));
                            limit = ((int)c.V0 <= 0);
                        }
                        else
                        {
                            c.V0 = m.ReadU32((c.S1 + 1612u));
                            limit = ((int)c.V0 >= 0);
                            c.S0 = (0u - c.S0);
                        }
                        if (limit)
                        {
                            c.A0 = m.ReadU32((c.S1 + 1700u));
                            if ((int)c.A0 >= 0)
                            {
                                c.A1 = m.ReadU32((c.S1 + 1704u));
                                c.RA = 2147739216u;
                                Dispatcher.Call(c, m, 2147730272u);
                                c.A0 = c.S0;
                                c.A1 = m.ReadU32((c.S1 + 1700u));
                                c.A2 = 2u;
                                c.RA = 2147739232u;
                                Dispatcher.Call(c, m, 2147966036u);
                                c.V1 = c.V0;
                                c.V0 = (((int)c.V1 < 4097)?1u:0u);
                                if ((int)c.V1 >= 0)
                                {
                                    if (c.V0==0u) { c.V1 = 4096u; }
                                    m.WriteU16((c.S2 + 146u), (ushort)c.V1);
                                }
                            }
                        }
                    }
                }
                c.S2 = (c.S2 + 144u);
                c.S3 = (c.S3 + 2880u);
                c.S4 = (c.S4 + 1u);
                Irq.Poll(c, m);
            }
            c.S2 = 0u;
            c.V0 = 2149384192u;
            c.S4 = (c.V0 - 31088u);
            c.S3 = c.S6;
            while (true)
            {
                c.V0 = (((int)c.S2 < (int)c.S5)?1u:0u);
                if (c.V0==0u) { c.S1 = (c.S3 + 44u); break; }
                c.S1 = (c.S3 + 44u);
                c.V1 = (uint)(sbyte)(m.ReadU8((c.S1 + 1117u)));
                c.V0 = 2u;
                if (c.V1 == 0u || c.V1 == c.V0)
                {
                    bool fromTable = (c.V1 == c.V0);
                    if (!fromTable)
                    {
                        c.V0 = m.ReadU8((c.S1 + 1926u));
                        if (c.V0 != 0u)
                        {
                            c.V0 = m.ReadU16((c.S1 + 1934u));
                            fromTable = (c.V0 == 0u);
                        }
                    }
                    if (fromTable)
                    {
                        c.V0 = m.ReadU8((c.S1 + 29u));
                        c.A0 = (uint)(short)m.ReadU16((c.S1 + 1610u));
                        c.S0 = (c.V0 << 2);
                        c.S0 = (c.S0 + c.V0);
                        c.S0 = (c.S0 << 3);
                        c.S0 = (c.S0 + c.S4);
                        c.A1 = (uint)(short)m.ReadU16((c.S0 + 28u));
                        c.A2 = (uint)(short)m.ReadU16((c.S0 + 30u));
                        c.RA = 2147739512u;
                        Dispatcher.Call(c, m, 2147737564u);
                        c.A0 = c.S1;
                        c.A2 = c.V0;
                        c.A1 = m.ReadU32((c.S0 + 32u));
                        c.A3 = 0u;
                        c.RA = 2147739532u;
                        Dispatcher.Call(c, m, 2147737192u);
                        c.A1 = (uint)(short)m.ReadU16((c.S0 + 24u));
                        c.A2 = (uint)(short)m.ReadU16((c.S0 + 26u));
                    }
                    else
                    {
                        c.A1 = (uint)(short)m.ReadU16((c.S1 + 1108u));
                        c.S0 = c.S1;
                        if (c.A1 != 0u)
                        {
                            c.A0 = (uint)(short)m.ReadU16((c.S1 + 1610u));
                            c.A2 = 1024u;
                            c.RA = 2147739396u;
                            Dispatcher.Call(c, m, 2147737564u);
                            c.V1 = m.ReadU8((c.S1 + 1560u));
                            c.A2 = c.V0;
                            if (c.V1 != 0u)
                            {
                                c.V1 = (uint)(short)m.ReadU16((c.S1 + 1792u));
                                c.V0 = (uint)(short)m.ReadU16((c.S1 + 1110u));
                                long product = (long)(int)c.V1 * (long)(int)c.V0;
                                c.LO = (uint)product;
                                c.HI = (uint)((ulong)product >> 32);
                                c.T1 = c.LO;
                                c.A3 = (uint)((int)c.T1 >> 12);
                            }
                            else
                            {
                                c.A3 = 0u;
                            }
                            c.A1 = m.ReadU32((c.S0 + 1104u));
                            c.A0 = c.S1;
                            c.RA = 2147739456u;
                            Dispatcher.Call(c, m, 2147737192u);
                        }
                        c.A1 = (uint)(short)m.ReadU16((c.S0 + 1112u));
                        c.A2 = (uint)(short)m.ReadU16((c.S0 + 1114u));
                    }
                    c.A0 = c.S1;
                    c.RA = 2147739548u;
                    Dispatcher.Call(c, m, 2147736552u);
                }
                c.S3 = (c.S3 + 2880u);
                c.S2 = (c.S2 + 1u);
                Irq.Poll(c, m);
            }
            c.A0 = c.S6;
            c.A1 = c.S5;
            c.RA = 2147739572u;
            Dispatcher.Call(c, m, 2147721160u);
            c.A0 = c.S6;
            c.A1 = c.S5;
            c.RA = 2147739584u;
            Dispatcher.Call(c, m, 2147681072u);
            c.RA = m.ReadU32((c.SP + 64u));
            c.S7 = m.ReadU32((c.SP + 60u));
            c.S6 = m.ReadU32((c.SP + 56u));
            c.S5 = m.ReadU32((c.SP + 52u));
            c.S4 = m.ReadU32((c.SP + 48u));
            c.S3 = m.ReadU32((c.SP + 44u));
            c.S2 = m.ReadU32((c.SP + 40u));
            c.S1 = m.ReadU32((c.SP + 36u));
            c.S0 = m.ReadU32((c.SP + 32u));
            c.SP = c.SP+72u;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8003E7EC(CpuContext c, IMemory m)
        {
            c.SP = c.SP-40u;
            m.WriteU32((c.SP + 24u), c.S0);
            c.S0 = c.A0;
            m.WriteU32((c.SP + 36u), c.RA);
            m.WriteU32((c.SP + 32u), c.S2);
            m.WriteU32((c.SP + 28u), c.S1);
            c.V0 = m.ReadU32((c.S0 + 1328u));
            c.A0 = m.ReadU32((c.S0 + 1120u));
            c.A1 = (uint)(short)m.ReadU16((c.S0 + 20u));
            c.A0 = (c.V0 - c.A0);
            c.RA = 2147739672u;
            Dispatcher.Call(c, m, 2147965292u);
            c.A1 = (uint)(short)m.ReadU16((c.S0 + 20u));
            c.V1 = m.ReadU32((c.S0 + 1432u));
            c.A0 = m.ReadU32((c.S0 + 1224u));
            c.S2 = m.ReadU32((c.S0 + 1120u));
            c.A0 = (c.V1 - c.A0);
            c.S2 = (c.S2 + c.V0);
            c.RA = 2147739700u;
            Dispatcher.Call(c, m, 2147965292u);
            c.A1 = (uint)(short)m.ReadU16((c.S0 + 16u));
            c.A0 = m.ReadU32((c.S0 + 1120u));
            c.A3 = m.ReadU32((c.S0 + 1224u));
            c.V1 = m.ReadU32((c.S0 + 1328u));
            c.A2 = m.ReadU32((c.S0 + 1432u));
            c.A0 = (c.A0 + c.A3);
            c.V1 = (c.V1 + c.A2);
            c.A0 = (c.A0 - c.V1);
            c.V1 = (c.A0 >> 31);
            c.A0 = (uint)((int)c.A0 + (int)c.V1);
            c.S1 = c.A3;
            c.A0 = (uint)((int)c.A0 >> 1);
            c.S1 = (c.S1 + c.V0);
            c.V1 = m.ReadU32((c.S0 + 1628u));
            c.A2 = m.ReadU32((c.S0 + 1632u));
            c.V0 = (c.S2 + c.S1);
            m.WriteU32((c.S0 + 1664u), c.V1);
            c.V1 = (c.V0 >> 31);
            c.V0 = (uint)((int)c.V0 + (int)c.V1);
            c.V0 = (uint)((int)c.V0 >> 1);
            m.WriteU32((c.S0 + 1668u), c.A2);
            m.WriteU32((c.S0 + 1672u), c.V0);
            c.RA = 2147739792u;
            Dispatcher.Call(c, m, 2148014832u);
            c.A1 = (uint)(short)m.ReadU16((c.S0 + 18u));
            c.A0 = (c.S2 - c.S1);
            m.WriteU16((c.S0 + 1780u), (ushort)c.V0);
            c.RA = 2147739808u;
            Dispatcher.Call(c, m, 2148014832u);
            c.A0 = (c.S0 + 1676u);
            m.WriteU16((c.S0 + 1782u), (ushort)c.V0);
            c.V0 = (c.V0 << 16);
            c.V0 = (uint)((int)c.V0 >> 16);
            c.A3 = (uint)(short)m.ReadU16((c.S0 + 1780u));
            c.A1 = (c.S0 + 1684u);
            m.WriteU32((c.SP + 16u), c.V0);
            c.V0 = (uint)(short)m.ReadU16((c.S0 + 1608u));
            c.A2 = (c.S0 + 1692u);
            m.WriteU32((c.SP + 20u), c.V0);
            c.RA = 2147739852u;
            Dispatcher.Call(c, m, 2147765924u);
            c.RA = m.ReadU32((c.SP + 36u));
            c.S2 = m.ReadU32((c.SP + 32u));
            c.S1 = m.ReadU32((c.SP + 28u));
            c.S0 = m.ReadU32((c.SP + 24u));
            c.SP = c.SP+40u;
        }
    }
}
#pragma warning restore CS0219, CS1522, CS1690
