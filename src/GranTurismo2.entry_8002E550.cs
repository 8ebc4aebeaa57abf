/*
 * Counts down three signed 16-bit timers in each record of a fixed-stride table, then may bump a
 * global byte counter and hands its two arguments to two helpers. The record count is the byte at
 * 0x801D585C+90, and records start at 0x800A9504+2564, spaced 2880 bytes apart. S0 carries the
 * table base and S1 the second argument across the loop and the calls, so both are spilled to the
 * 32-byte frame first and restored at the end.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime;

namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8002E550(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 32u;
        c.T2 = c.A0;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A1;
        c.A3 = 0u;
        c.V0 = 2149384192u;
        c.T1 = c.V0 + 22620u;
        c.V0 = 2148204544u;
        c.V0 = c.V0 - 27392u;
        m.WriteU32(c.SP + 16u, c.S0);
        // S0 is base 0x800A9500 plus 4. It is the table start here and the anchor for the two
        // helper fields at the end.
        c.S0 = c.V0 + 4u;
        c.T0 = c.S0;
        c.A2 = 388u;
        m.WriteU32(c.SP + 24u, c.RA);
        while (true)
        {
            // The bound is read from memory again on every pass. It is a zero-extended byte, so at
            // most 255 records are visited, even though A3 is compared signed.
            c.V0 = (uint)m.ReadU8(c.T1 + 90u);
            c.V0 = ((int)c.A3 < (int)c.V0) ? 1u : 0u;
            if (c.V0 == 0u) 
            {
                c.V0 = c.A2 + c.T0;
                break;
            }
            // Record i sits at S0 + 388 + 2880*i + 2176. For example, record 1 is at S0 + 5444.
            c.V0 = c.A2 + c.T0;
            c.A0 = c.V0 + 2176u;
            c.V0 = (uint)(short)m.ReadU16(c.A0 + 526u);
            c.V1 = (uint)m.ReadU16(c.A0 + 526u);
            // A timer is decremented only while positive: 3 becomes 2, while 0 or any negative
            // value is left as it is. The unsigned copy in V1 supplies the bits that are written
            // back.
            if ((int)c.V0 <= 0)
            {
                c.A1 = c.A0;
            }
            else
            {
                c.A1 = c.A0;
                c.V0 = c.V1 - 1u;
                m.WriteU16(c.A0 + 526u, (ushort)c.V0);
            }
            c.V0 = (uint)(short)m.ReadU16(c.A0 + 528u);
            c.V1 = (uint)m.ReadU16(c.A0 + 528u);
            if ((int)c.V0 <= 0)
            {
                c.V0 = c.V1 - 1u;
            }
            else
            {
                c.V0 = c.V1 - 1u;
                m.WriteU16(c.A0 + 528u, (ushort)c.V0);
            }
            c.V0 = (uint)(short)m.ReadU16(c.A1 + 530u);
            c.V1 = (uint)m.ReadU16(c.A1 + 530u);
            if ((int)c.V0 <= 0)
            {
                c.V0 = c.V1 - 1u;
            }
            else
            {
                c.V0 = c.V1 - 1u;
                m.WriteU16(c.A1 + 530u, (ushort)c.V0);
            }
            c.A2 = c.A2 + 2880u;
            c.A3 = c.A3 + 1u;
            Irq.Poll(c, m);
        }
        c.V0 = 2147745792u;
        c.V0 = m.ReadU32(c.V0 + 28516u);
        // The counter byte is incremented only when this word is nonzero. Because it is stored as
        // a byte, it wraps from 255 to 0.
        if (c.V0 == 0u)
        {
            c.V1 = 2147680256u;
        }
        else
        {
            c.V1 = 2147680256u;
            c.V0 = (uint)m.ReadU8(c.V1 - 1948u);
            c.V0 = c.V0 + 1u;
            m.WriteU8(c.V1 - 1948u, (byte)c.V0);
        }
        // S0+23840 and S0+23842 are base+23844 and base+23846, the same fields entry_8002E63C and
        // entry_8002E908 pass to their own helpers. The first argument, kept in T2, is paired with
        // the first field and the second, kept in S1, with the second.
        c.A0 = c.S0 + 23840u;
        c.A1 = c.T2;
        c.RA = 2147673628u;
        Dispatcher.Call(c, m, 2147655892u);
        c.A0 = c.S0 + 23842u;
        c.A1 = c.S1;
        c.RA = 2147673640u;
        Dispatcher.Call(c, m, 2147657472u);
        c.RA = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }
} // end class GranTurismo2
