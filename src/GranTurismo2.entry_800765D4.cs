/*
 * Repeats the S1 = 1 case of gt2_main_gtmode_get_part_number, the one matched by table value
 * 2147968468, with its shared tail: a lookup through 2147968840, one retry on -1, an optional
 * store through S5, and the result in V0.
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Dispatch;

namespace Recompiled;

public static partial class GranTurismo2 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800765D4(CpuContext c, IMemory m) {
        c.S1 = 1u;
        c.S0 = 8u;
        c.A0 = c.S1;
        c.S3 = c.A1 & 255u;
        c.A1 = c.S3;
        c.A2 = c.S0;
        c.RA = 2147968708u;
        Dispatcher.Call(c, m, 2147968840u);
        c.S2 = c.V0;
        c.S4 = 4294967295u;
        // A -1 result means no match, so the else branch calls 2147879204 with A0 = 2148073472 -
        // 944. It then repeats the lookup with A0 = 1, the same A1 byte, A2 = 8 and that call's V0
        // as A3.
        if (c.S2 != c.S4) {
            c.A0 = 2148073472u;
        }
        else {
            c.A0 = 2148073472u;
            c.A0 = c.A0 - 944u;
            c.RA = 2147968732u;
            Dispatcher.Call(c, m, 2147879204u);
            c.A0 = c.S1;
            c.A1 = c.S3;
            c.A2 = c.S0;
            c.A3 = c.V0;
            c.RA = 2147968752u;
            Dispatcher.Call(c, m, 2147968840u);
            c.S2 = c.V0;
        }
        if (c.S5 == 0u) {
            c.V0 = c.S2;
        }
        else {
            c.V0 = c.S2;
            if (c.S2 != c.S4) {
                c.A0 = c.S1;
            }
            else {
                c.A0 = c.S1;
                m.WriteU32(c.S5, 0u);
                goto L0;
            }
            c.A1 = c.S2;
            c.RA = 2147968788u;
            Dispatcher.Call(c, m, 2147970860u);
            c.V0 = m.ReadU32(c.V0 + 4u);
            m.WriteU32(c.S5, c.V0);
            c.V0 = c.S2;
        }
        L0: ;
        // This epilogue pops a 48-byte frame it never allocated, relying on the
        // gt2_main_gtmode_get_part_number prologue having saved these slots.
        c.RA = m.ReadU32(c.SP + 40u);
        c.S5 = m.ReadU32(c.SP + 36u);
        c.S4 = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 48u;
    }

}
