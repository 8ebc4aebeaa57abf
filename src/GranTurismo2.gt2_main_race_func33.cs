/*
 * Copies three fields from the record in A1 to the record in A0: halfword 182 goes to 118, byte
 * 184 to 120 and byte 186 to 122. gt_race_func0 fills these same source offsets in its first
 * argument.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func33(CpuContext c, IMemory m)
    {
        c.V0 = (uint)(m.ReadU16(c.A1 + 182u));
        m.WriteU16(c.A0 + 118u, (ushort)c.V0);
        c.V0 = (uint)(m.ReadU8(c.A1 + 184u));
        m.WriteU8(c.A0 + 120u, (byte)c.V0);
        c.V0 = (uint)(m.ReadU8(c.A1 + 186u));
        m.WriteU8(c.A0 + 122u, (byte)c.V0);
    }

}
