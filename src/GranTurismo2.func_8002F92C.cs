/*
 * Decides whether the halfword at offset 1546 of the record addressed by A0 ends as 0 or 4096,
 * using flag and value tests on that same record. Byte 1816 nonzero, halfword 1934 nonzero or byte
 * 1926 equal to 7 each clear it outright. Otherwise bytes 883 and 1561 and signed halfwords 1556,
 * 1554 and 1708 pick the result. func_8002FA60 does its work only while this halfword is nonzero.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using GT2Port;

namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8002F92C(CpuContext c, IMemory m)
    {
        c.V0 = (uint)m.ReadU8(c.A0 + 1816);
        if (c.V0 != 0)
        {
            c.A1 = c.A0;
        }
        else
        {
            // A1 copies A0, so the later read at A1 + 266 comes from this same record.
            c.A1 = c.A0;
            c.V0 = (uint)m.ReadU16(c.A0 + 1934);
            if (c.V0 != 0)
            {
                c.V0 = 7;
            }
            else
            {
                c.V0 = 7;
                c.V1 = (uint)m.ReadU8(c.A0 + 1926);
                if (c.V1 == c.V0)
                {
                    c.V0 = 1;
                }
                else
                {
                    c.V0 = 1;
                    // Halfword 1556 is tested only when byte 883 is exactly 1, and a signed 4096
                    // there clears the output at once.
                    c.V1 = (uint)m.ReadU8(c.A0 + 883);
                    if (c.V1 != c.V0)
                    {
                        c.V0 = 4096;
                    }
                    else
                    {
                        c.V0 = 4096;
                        c.V1 = (uint)(short)(ushort)m.ReadU16(c.A0 + 1556);
                        if (c.V1 == c.V0)
                        {
                            m.WriteU16(c.A0 + 1546, (ushort)0);
                            return;
                        }
                    }
                    // With byte 1561 nonzero, 4096 is stored first and may be cleared again below.
                    // With it zero, only halfword 1554 decides the result.
                    c.V0 = (uint)m.ReadU8(c.A0 + 1561);
                    if (c.V0 != 0)
                    {
                        c.V0 = 4096;
                    }
                    else
                    {
                        c.V0 = 4096;
                        c.V0 = (uint)(short)(ushort)m.ReadU16(c.A0 + 1554);
                        c.V1 = 4096;
                        if (c.V0 == c.V1)
                        {
                            m.WriteU16(c.A0 + 1546, (ushort)0);
                            return;
                        }
                        // These stores leave 4096, so any 1554 value other than 4096, such as 0 or
                        // -4096, gives 4096.
                        m.WriteU16(c.A0 + 1546, (ushort)0);
                        m.WriteU16(c.A0 + 1546, (ushort)c.V1);
                        return;
                    }
                    m.WriteU16(c.A0 + 1546, (ushort)c.V0);
                    c.V0 = (uint)(short)(ushort)m.ReadU16(c.A0 + 1708);
                    c.V1 = (uint)m.ReadU16(c.A1 + 266);
                    // This is a signed compare of sign-extended halfword 1708 with zero-extended
                    // halfword 266. For example, 1708 = -1 and 266 = 10 counts as less and reaches
                    // the clear below, while 10 against 10 keeps 4096.
                    c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
                    if (c.V0 == 0)
                    {
                        return;
                    }
                }
            }
        }
        // Shared clearing exit, also used by the three early conditions.
        m.WriteU16(c.A0 + 1546, (ushort)0);
    }
}
