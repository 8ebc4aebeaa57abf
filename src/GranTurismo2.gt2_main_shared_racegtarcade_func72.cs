/*
 * Copies 104 bytes from A0+8 into the buffer at 0x1F800000, then makes three calls in a fixed
 * order. First it calls 0x8007B008 on that buffer with A1+112. Next it calls 0x8007B8A0 with the
 * two halfwords at +26 and +24 of the structure whose address is the word at A2+4, plus 12. Last
 * it calls 0x80067A0C on that structure.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;

using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

using static RecompOne.Runtime.Dispatch.Dispatcher;
using static RecompOne.Runtime.Interrupts.Irq;

public static partial class GranTurismo2 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_racegtarcade_func72(CpuContext c, IMemory m) {
        c.SP -= 32;
        m.WriteU32(c.SP + 20, c.S1);
        c.S1 = 0x1F800000u;
        c.V1 = c.S1;
        c.V0 = c.A0 + 8u;
        c.A0 = c.A0 + 104u;
        m.WriteU32(c.SP + 24, c.RA);
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = m.ReadU32(c.A2 + 4u);
        // Six 16-byte passes cover A0+8 up to A0+104; the exit test comes before V1 advances, so
        // V1 ends one block behind.
        while (true) {
            c.T0 = m.ReadU32(c.V0);
            c.T1 = m.ReadU32(c.V0 + 4u);
            c.T2 = m.ReadU32(c.V0 + 8u);
            c.T3 = m.ReadU32(c.V0 + 12u);
            m.WriteU32(c.V1, c.T0);
            m.WriteU32(c.V1 + 4u, c.T1);
            m.WriteU32(c.V1 + 8u, c.T2);
            m.WriteU32(c.V1 + 12u, c.T3);
            c.V0 = c.V0 + 16u;
            if (c.V0 == c.A0) break;
            c.V1 = c.V1 + 16u;
            Poll(c, m);
        }
        // V1 catches up, and the final 8 bytes (A0+104..A0+111) land at 0x1F800000+96, for 104
        // bytes in all.
        c.V1 = c.V1 + 16u;
        c.A0 = c.S1;
        c.A1 = c.A1 + 112u;
        c.T0 = m.ReadU32(c.V0);
        c.T1 = m.ReadU32(c.V0 + 4u);
        m.WriteU32(c.V1, c.T0);
        m.WriteU32(c.V1 + 4u, c.T1);
        c.RA = 0x80068070u;
        Call(c, m, 0x8007B008u);
        c.A0 = c.S1;
        c.A1 = (uint)m.ReadU16(c.S0 + 26u);
        c.A2 = (uint)m.ReadU16(c.S0 + 24u);
        c.A3 = 12u;
        c.RA = 0x80068084u;
        Call(c, m, 0x8007B8A0u);
        c.A0 = c.S0;
        c.RA = 0x8006808Cu;
        Call(c, m, 0x80067A0Cu);
        c.RA = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
        return;
    }
}
