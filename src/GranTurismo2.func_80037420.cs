/*
 * Clamps A0−A1 to −11380..11380 and calls 0x8007596C with A3 and that value. It adds the call's
 * result to A2 and returns the sum clamped to 0..0x1000 in V0.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80037420(CpuContext c, IMemory m) {
        c.SP -= 24;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A2;
        c.A1 = c.A0 - c.A1;
        c.V0 = (uint)((int)c.A1 < -11380 ? 1 : 0);
        if (c.V0 == 0u) {
            m.WriteU32(c.SP + 20, c.RA);
        } else {
            m.WriteU32(c.SP + 20, c.RA);
            // 0xFFFFD38C is −11380, so the clamp is symmetric.
            c.A1 = 0xFFFFD38C;
            goto L0;
        }
        c.V0 = (uint)((int)c.A1 < 11381 ? 1 : 0);
        if (c.V0 == 0u) {
            c.A1 = 11380u;
        }
    L0:
        c.A0 = c.A3;
        c.RA = 0x8003745C;
        Dispatcher.Call(c, m, 0x8007596C);
        c.A2 = c.S0 + c.V0;
        // Example: A2=0xC00 and a call result of 0x600 give 0x1200, which clamps to 0x1000; a
        // result of −0xD00 gives −0x100, which clamps to 0.
        c.V0 = (uint)((int)c.A2 < 4097 ? 1 : 0);
        if (c.V0 == 0u) {
            c.A2 = 0x1000;
        } else if ((int)c.A2 < 0) {
            c.A2 = 0u;
        }
        c.RA = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.V0 = c.A2;
        c.SP += 24;
    }
}
