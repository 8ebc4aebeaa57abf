/*
 * Runs the lookup at 2147968840 with fixed A0 = 5 and A2 = 14, the low byte of A1, and the
 * caller's A0 as A3, with no retry on failure. A nonzero A2 pointer receives 0 on a -1 result, or
 * the word at offset 4 of the record that 2147970860 returns; V0 is the lookup result.
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Dispatch;

namespace Recompiled;

public static partial class GranTurismo2 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_main_gtmode_get_racing_modify_part(CpuContext c, IMemory m) {
        c.SP = c.SP - 32u;
        c.A3 = c.A0;
        c.A0 = 5u;
        c.A1 = c.A1 & 255u;
        m.WriteU32(c.SP + 20u, c.S1);
        // S1 holds the output pointer across the calls because A2 is reused to pass 14.
        c.S1 = c.A2;
        c.A2 = 14u;
        m.WriteU32(c.SP + 24u, c.RA);
        m.WriteU32(c.SP + 16u, c.S0);
        c.RA = 2147968296u;
        Dispatcher.Call(c, m, 2147968840u);
        if (c.S1 == 0u) {
            c.S0 = c.V0;
        }
        else {
            c.S0 = c.V0;
            c.V0 = 4294967295u;
            if (c.S0 != c.V0) {
                c.A0 = 5u;
            }
            else {
                c.A0 = 5u;
                m.WriteU32(c.S1, 0u);
                goto L0;
            }
            c.A1 = c.S0;
            c.RA = 2147968332u;
            Dispatcher.Call(c, m, 2147970860u);
            c.V0 = m.ReadU32(c.V0 + 4u);
            m.WriteU32(c.S1, c.V0);
        }
        L0: ;
        c.V0 = c.S0;
        c.RA = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

}
