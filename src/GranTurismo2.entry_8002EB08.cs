/*
 * Makes two calls at 2147990688, each on a location inside the structure given as the second
 * argument. The location is found by adding the word at offset 28, then the word at offset 40, to
 * the structure's address. Each call also receives two addresses 8 bytes apart just below
 * 0x80030000. The first argument is overwritten before use, so it has no effect.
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
    public static void entry_8002EB08(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A1;
        c.A1 = 2147680256u;
        c.A1 = c.A1 - 1780u;
        c.A2 = 2147680256u;
        m.WriteU32(c.SP + 20u, c.RA);
        // The word is an offset from the start of the structure, not a pointer. For example, 0x100
        // there yields the structure's address plus 0x100.
        c.A0 = m.ReadU32(c.S0 + 28u);
        c.A2 = c.A2 - 1772u;
        c.A0 = c.S0 + c.A0;
        c.RA = 2147674932u;
        Dispatcher.Call(c, m, 2147990688u);
        c.A1 = 2147680256u;
        c.A1 = c.A1 - 1764u;
        c.A2 = 2147680256u;
        c.A0 = m.ReadU32(c.S0 + 40u);
        c.A2 = c.A2 - 1756u;
        c.A0 = c.S0 + c.A0;
        c.RA = 2147674960u;
        Dispatcher.Call(c, m, 2147990688u);
        c.RA = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
} // end class GranTurismo2
