/*
 * Does nothing unless the flag byte at base+28 is set. When it is, fills a local buffer at SP+24
 * and passes it to two calls at 2147921040. The second argument picks one 208-byte entry of the
 * table starting at 0x801D585C+92. The object at offset 140 of the first argument is stored into
 * the buffer at +16.
 */
using System;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime;

namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8002E818(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 72u;
        c.A3 = c.A0;
        c.V0 = 2148204544u;
        c.V0 = (uint)m.ReadU8(c.V0 - 27364u);
        c.A2 = c.A1;
        m.WriteU32(c.SP + 68u, c.RA);
        m.WriteU32(c.SP + 64u, c.S2);
        m.WriteU32(c.SP + 60u, c.S1);
        if (c.V0 == 0u) {
            m.WriteU32(c.SP + 56u, c.S0);
        }
        else {
            m.WriteU32(c.SP + 56u, c.S0);
            c.A0 = c.SP + 24u;
            c.A1 = UInt32.MaxValue;
            c.V1 = 2149384192u;
            c.V1 = c.V1 - 26400u;
            c.V0 = 49020u;
            c.V1 = c.V1 + c.V0;
            // S0 = ((i*3)*4 + i)*16 = 208*i, then 92 and the block address are added. For example,
            // index 2 gives offset 508.
            c.S0 = c.A2 << 1;
            c.S0 = c.S0 + c.A2;
            c.S0 = c.S0 << 2;
            c.S0 = c.S0 + c.A2;
            c.S0 = c.S0 << 4;
            c.S0 = c.S0 + 92u;
            c.S2 = m.ReadU32(c.A3 + 140u);
            c.S0 = c.S0 + c.V1;
            c.RA = 2147674236u;
            // The buffer is passed here, together with -1, before any of its fields are written
            // below.
            Dispatcher.Call(c, m, 2147921000u);
            c.S1 = c.SP + 24u;
            c.A0 = c.S1;
            c.A1 = 2148073472u;
            c.A1 = c.A1 + 12580u;
            m.WriteU32(c.S1 + 16u, c.S2);
            c.RA = 2147674260u;
            Dispatcher.Call(c, m, 2147998336u);
            // T0 is 0xFF9FFFFF, which clears bits 21 and 22 of the word at +12. The OR with
            // 0x200000 then sets bit 21, so those two bits always end as 01. The word at +20
            // receives 0x606060.
            c.T0 = 4288610304u;
            c.T0 = c.T0 | 65535u;
            c.V1 = 6291456u;
            c.V1 = c.V1 | 24672u;
            c.A0 = c.S1;
            c.A1 = 2149318656u;
            c.A1 = c.A1 + 28241u;
            c.A2 = 16u;
            c.V0 = m.ReadU32(c.S1 + 12u);
            c.A3 = 210u;
            m.WriteU32(c.S1 + 20u, c.V1);
            c.V1 = 2097152u;
            c.V0 = c.V0 & c.T0;
            c.V0 = c.V0 | c.V1;
            m.WriteU32(c.S1 + 12u, c.V0);
            // The fifth argument, zero, is passed in the stack slot at SP+16. It is stored again
            // before the second call.
            m.WriteU32(c.SP + 16u, 0u);
            c.RA = 2147674328u;
            Dispatcher.Call(c, m, 2147921040u);
            c.A0 = c.S1;
            // The second call reuses the same buffer, with the selected entry's address plus 144
            // and 222 in place of 210.
            c.A1 = c.S0 + 144u;
            c.A2 = 16u;
            c.A3 = 222u;
            m.WriteU32(c.SP + 16u, 0u);
            c.RA = 2147674352u;
            Dispatcher.Call(c, m, 2147921040u);
        }
        c.RA = m.ReadU32(c.SP + 68u);
        c.S2 = m.ReadU32(c.SP + 64u);
        c.S1 = m.ReadU32(c.SP + 60u);
        c.S0 = m.ReadU32(c.SP + 56u);
        c.SP = c.SP + 72u;
    }
} // end class GranTurismo2
