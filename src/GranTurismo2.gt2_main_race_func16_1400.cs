/*
 * Writes into the record at A0 a halfword at +12 derived from A1, stores A1 itself at +14 and
 * clears byte +23; a negative A1 is first replaced by the byte at 2148073472+12616.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func16_1400(CpuContext c, IMemory m)
    {
        if ((int)c.A1 >= 0)
        {
            c.V1 = c.A1 & 15u;
        }
        else
        {
            c.V1 = c.A1 & 15u;
            c.V0 = 2148073472u;
            c.A1 = (uint)m.ReadU8(c.V0 + 12616u);
            c.V1 = c.A1 & 15u;
        }
        // The low four bits are multiplied by 4 and bit 4 is moved to bit 14. For example, A1 =
        // 0x13 gives 12 + 16384 = 16396.
        c.V1 = c.V1 << 2;
        c.V0 = c.A1 & 16u;
        c.V0 = c.V0 << 10;
        c.V1 = c.V1 + c.V0;
        m.WriteU16(c.A0 + 12u, (ushort)c.V1);
        m.WriteU16(c.A0 + 14u, (ushort)c.A1);
        m.WriteU8(c.A0 + 23u, (byte)0);
    }
}
