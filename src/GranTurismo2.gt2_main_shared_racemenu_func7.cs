/*
 * Stores 3 at 2148073472+10360, then reads an index byte and calls 2147866836 with a halfword
 * looked up by that index and A0. It stores A0 at +10356 and +10364, calls 2147969768 with A0 and
 * the table at +9508, and returns A0 in V0.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_racemenu_func7(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        c.A1 = c.S0;
        c.V1 = 2148073472u;
        c.V0 = 3u;
        m.WriteU32(c.V1 + 10360u, c.V0);
        c.V0 = 2149384192u;
        c.V1 = 2148073472u;
        // The offset 4294940896 wraps to minus 26400. The index selects a 10-byte entry at +9636
        // via (i*4+i)*2, so index 3 reads halfword 4 of the entry at +9666. The index is also
        // saved at +10372.
        c.A2 = (uint)(m.ReadU8(c.V0 + 4294940896u));
        c.V1 = c.V1 + 9636u;
        m.WriteU32(c.SP + 20u, c.RA);
        c.V0 = c.A2 << 2;
        c.V0 = c.V0 + c.A2;
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 + c.V1;
        c.A0 = (uint)(m.ReadU16(c.V0 + 4u));
        c.V0 = 2148073472u;
        m.WriteU32(c.V0 + 10372u, c.A2);
        c.RA = 2147970776u; Dispatcher.Call(c, m, 2147866836u);
        c.A0 = c.S0;
        c.A1 = 2148073472u;
        c.A1 = c.A1 + 9508u;
        c.V0 = 2148073472u;
        // Both stored copies are read elsewhere: voicemask1 returns +10356, and get_part_caller
        // passes +10364.
        m.WriteU32(c.V0 + 10356u, c.S0);
        c.V0 = 2148073472u;
        m.WriteU32(c.V0 + 10364u, c.S0);
        c.RA = 2147970808u; Dispatcher.Call(c, m, 2147969768u);
        c.V0 = c.S0;
        c.RA = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

}
