/*
 * Sets the halfword at offset 1546 of the A0 record to 0 or 4096. Byte 1816 nonzero, halfword 1934
 * nonzero or byte 1926 equal to 7 each clear it, as in func_8002F92C. Otherwise byte 1561, signed
 * halfword 1554 and the signed word at 1700 decide.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using GT2Port;

namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8002F9CC(CpuContext c, IMemory m)
    {
        c.V0 = (uint)m.ReadU8(c.A0 + 1816);
        if (c.V0 == 0)
        {
            c.V0 = (uint)m.ReadU16(c.A0 + 1934);
            if (c.V0 != 0)
            {
                c.V0 = 7;
            }
            else
            {
                c.V0 = 7;
                c.V1 = (uint)m.ReadU8(c.A0 + 1926);
                if (c.V1 != c.V0)
                {
                    // If byte 1561 is zero, the output is 4096 only when halfword 1554 is zero. If
                    // the byte is nonzero, a zero 1554 gives 4096, and otherwise the word at 1700
                    // decides.
                    c.V0 = (uint)m.ReadU8(c.A0 + 1561);
                    if (c.V0 != 0)
                    {
                        c.V0 = 4096;
                    }
                    else
                    {
                        c.V0 = 4096;
                        c.V0 = (uint)(short)(ushort)m.ReadU16(c.A0 + 1554);
                        if (c.V0 != 0)
                        {
                            m.WriteU16(c.A0 + 1546, (ushort)0);
                            return;
                        }
                        // Zero is stored before 4096, so 4096 is the value left.
                        m.WriteU16(c.A0 + 1546, (ushort)0);
                        c.V0 = 4096;
                        m.WriteU16(c.A0 + 1546, (ushort)c.V0);
                        return;
                    }
                    c.V1 = (uint)(short)(ushort)m.ReadU16(c.A0 + 1554);
                    if (c.V1 == 0)
                    {
                        m.WriteU16(c.A0 + 1546, (ushort)c.V0);
                        return;
                    }
                    m.WriteU16(c.A0 + 1546, (ushort)c.V0);
                    // The word at 1700 keeps 4096 when it is at least 1138 or below -1137, and
                    // reaches the final clear when it lies in -1137..1137. For example, 500
                    // clears, while 1500 and -1200 keep 4096.
                    c.V1 = m.ReadU32(c.A0 + 1700);
                    c.V0 = ((int)c.V1 < (int)1138) ? 1u : 0u;
                    if (c.V0 == 0)
                    {
                        c.V0 = ((int)c.V1 < (int)-1137) ? 1u : 0u;
                        return;
                    }
                    c.V0 = ((int)c.V1 < (int)-1137) ? 1u : 0u;
                    if (c.V0 != 0)
                    {
                        return;
                    }
                }
            }
        }
        // Shared clearing exit for the early conditions and for a word at 1700 in -1137..1137.
        m.WriteU16(c.A0 + 1546, (ushort)0);
    }
}
