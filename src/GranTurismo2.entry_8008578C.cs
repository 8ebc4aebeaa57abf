/*
 * Makes only the call to 0x80083E00, relying on the caller to have set A0-A3 and the stack
 * arguments at SP+16 to SP+32. It then runs the shared tail: an optional call through S0's first
 * word, the register round trip through the object around 0x80084364, and the SP+2584 test.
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
        public static void entry_8008578C(CpuContext c, IMemory m)
        {
            // The return address given is 0x80085794, the address named by entry_80085794, which
            // starts the tail that follows here.
            c.RA = 0x80085794u;
            Dispatcher.Call(c, m, 0x80083E00u);
            c.V0 = m.ReadU32(c.S0 + 0u);
            // If the word is zero, S0 goes on to 0x80084364 unchanged.
            if (c.V0 == 0)
            {
                c.A0 = c.S0;
            }
            else
            {
                // Seven registers are written into the object at offsets 12, 16, 20, 24, 36, 40
                // and 72 before the call through V0.
                c.A0 = c.S0; m.WriteU32(c.A0 + 12u, c.S4); m.WriteU32(c.A0 + 16u, c.S5); m.WriteU32(c.A0 + 20u, c.S3); m.WriteU32(c.A0 + 24u, c.S1); m.WriteU32(c.A0 + 36u, c.S7); m.WriteU32(c.A0 + 40u, c.FP); m.WriteU32(c.A0 + 72u, c.S6); c.RA = 0x800857C4u;
                Dispatcher.Call(c, m, c.V0);
                // The returned V0 becomes S0, so every later read and write targets that object.
                c.S0 = c.V0; c.S4 = m.ReadU32(c.S0 + 12u); c.S5 = m.ReadU32(c.S0 + 16u); c.S3 = m.ReadU32(c.S0 + 20u); c.S1 = m.ReadU32(c.S0 + 24u); c.S7 = m.ReadU32(c.S0 + 36u); c.FP = m.ReadU32(c.S0 + 40u);
            }
            c.A0 = c.S0; m.WriteU32(c.S0 + 36u, c.S7); m.WriteU32(c.S0 + 40u, c.FP); m.WriteU32(c.S0 + 12u, c.S4); m.WriteU32(c.S0 + 16u, c.S5); m.WriteU32(c.S0 + 20u, c.S3); m.WriteU32(c.S0 + 24u, c.S1); c.RA = 0x80085800u;
            Dispatcher.Call(c, m, 0x80084364u);
            // T1 takes the word at SP+2584, which selects between the two exits below.
            c.S7 = m.ReadU32(c.S0 + 36u); c.FP = m.ReadU32(c.S0 + 40u); c.S4 = m.ReadU32(c.S0 + 12u); c.S5 = m.ReadU32(c.S0 + 16u); c.S3 = m.ReadU32(c.S0 + 20u); c.S1 = m.ReadU32(c.S0 + 24u); c.T1 = m.ReadU32(c.SP + 2584u);
            if (c.T1 == 0)
            {
                c.S6 = c.S3 & 1u; Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x80084B5Cu);
                return;
            }
            // This exit restores ten registers and lifts SP by 2664.
            c.S6 = c.S3 & 1u; c.RA = m.ReadU32(c.SP + 2660); c.FP = m.ReadU32(c.SP + 2656); c.S7 = m.ReadU32(c.SP + 2652); c.S6 = m.ReadU32(c.SP + 2648); c.S5 = m.ReadU32(c.SP + 2644); c.S4 = m.ReadU32(c.SP + 2640); c.S3 = m.ReadU32(c.SP + 2636); c.S2 = m.ReadU32(c.SP + 2632); c.S1 = m.ReadU32(c.SP + 2628); c.S0 = m.ReadU32(c.SP + 2624); c.SP = c.SP + 2664;
        }
    }
}
