/*
 * Takes the next 8-byte entry from the cursor word at 2149384192-27668 and sets its byte 3 to 1.
 * It stores A1, with high bits ORed in, at entry+4, advances the cursor by 8 and returns entry+4.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func16_1414(CpuContext c, IMemory m)
    {
        // The left-word load and store at offset 2 move A0's 24-bit link into the entry and write
        // the entry's address bits over it, chaining the entry in front of what A0 linked to.
        c.A2 = m.ReadWordLeft(c.A2, c.A0 + 2u);
        c.A3 = 2149384192u;
        c.V0 = m.ReadU32(c.A3 - 27668u);
        c.V1 = 1u;
        m.WriteU8(c.V0 + 3u, (byte)c.V1);
        m.WriteWordLeft(c.V0 + 2u, c.A2);
        c.V1 = c.V0 << 8;
        m.WriteWordLeft(c.A0 + 2u, c.V1);
        c.V1 = 3774873600u;
        c.A1 = c.A1 | c.V1;
        c.V1 = c.V0 + 8u;
        m.WriteU32(c.V0 + 4u, c.A1);
        c.V0 = c.V0 + 4u;
        m.WriteU32(c.A3 - 27668u, c.V1);
    }
}
