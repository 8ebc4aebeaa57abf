/*
 * Continues after a call through the object's first word. It takes V0 as the new object and loads
 * the registers from its fields. Those registers are then written back and the object is handed to
 * 0x80084364. Finally it calls 0x80084B5C or unwinds the 2664-byte frame, depending on the word at
 * SP+2584.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800857C4(CpuContext c, IMemory m)
        {
            // The load is followed at once by a store of the same values, so 0x80084364 sees the
            // fields exactly as the previous callee left them.
            c.S0 = c.V0; c.S4 = m.ReadU32(c.S0 + 12u); c.S5 = m.ReadU32(c.S0 + 16u); c.S3 = m.ReadU32(c.S0 + 20u); c.S1 = m.ReadU32(c.S0 + 24u); c.S7 = m.ReadU32(c.S0 + 36u); c.FP = m.ReadU32(c.S0 + 40u); c.A0 = c.S0; m.WriteU32(c.S0 + 36u, c.S7); m.WriteU32(c.S0 + 40u, c.FP); m.WriteU32(c.S0 + 12u, c.S4); m.WriteU32(c.S0 + 16u, c.S5); m.WriteU32(c.S0 + 20u, c.S3); m.WriteU32(c.S0 + 24u, c.S1); c.RA = 0x80085800u;
            Dispatcher.Call(c, m, 0x80084364u);
            c.S7 = m.ReadU32(c.S0 + 36u); c.FP = m.ReadU32(c.S0 + 40u); c.S4 = m.ReadU32(c.S0 + 12u); c.S5 = m.ReadU32(c.S0 + 16u); c.S3 = m.ReadU32(c.S0 + 20u); c.S1 = m.ReadU32(c.S0 + 24u); c.T1 = m.ReadU32(c.SP + 2584u);
            // A zero word at SP+2584 leads to 0x80084B5C, which is called with RA as left by
            // 0x80084364.
            if (c.T1 == 0)
            {
                c.S6 = c.S3 & 1u; Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x80084B5Cu);
                return;
            }
            // A non-zero word restores the ten saved registers from the frame and adds 2664 to SP.
            c.S6 = c.S3 & 1u; c.RA = m.ReadU32(c.SP + 2660); c.FP = m.ReadU32(c.SP + 2656); c.S7 = m.ReadU32(c.SP + 2652); c.S6 = m.ReadU32(c.SP + 2648); c.S5 = m.ReadU32(c.SP + 2644); c.S4 = m.ReadU32(c.SP + 2640); c.S3 = m.ReadU32(c.SP + 2636); c.S2 = m.ReadU32(c.SP + 2632); c.S1 = m.ReadU32(c.SP + 2628); c.S0 = m.ReadU32(c.SP + 2624); c.SP = c.SP + 2664;
        }
    }
}
