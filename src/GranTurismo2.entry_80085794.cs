/*
 * Checks the first word of the object at S0 and, if it is non-zero, calls through it and continues
 * with the returned object. It then copies registers into that object's fields and calls
 * 0x80084364. Afterwards it reads them back and either calls 0x80084B5C or unwinds the 2664-byte
 * frame, depending on the word at SP+2584.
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
        public static void entry_80085794(CpuContext c, IMemory m)
        {
            c.V0 = m.ReadU32(c.S0 + 0u);
            // A zero word means no call; S0 is kept as is.
            if (c.V0 == 0)
            {
                c.A0 = c.S0;
            }
            else
            {
                // The indirect callee receives S0 in A0, and RA is set to 0x800857C4, the address
                // named by entry_800857C4.
                c.A0 = c.S0; m.WriteU32(c.A0 + 12u, c.S4); m.WriteU32(c.A0 + 16u, c.S5); m.WriteU32(c.A0 + 20u, c.S3); m.WriteU32(c.A0 + 24u, c.S1); m.WriteU32(c.A0 + 36u, c.S7); m.WriteU32(c.A0 + 40u, c.FP); m.WriteU32(c.A0 + 72u, c.S6); c.RA = 0x800857C4u;
                Dispatcher.Call(c, m, c.V0);
                c.S0 = c.V0; c.S4 = m.ReadU32(c.S0 + 12u); c.S5 = m.ReadU32(c.S0 + 16u); c.S3 = m.ReadU32(c.S0 + 20u); c.S1 = m.ReadU32(c.S0 + 24u); c.S7 = m.ReadU32(c.S0 + 36u); c.FP = m.ReadU32(c.S0 + 40u);
            }
            // Offsets 12, 16, 20, 24, 36 and 40 carry S4, S5, S3, S1, S7 and FP into 0x80084364.
            c.A0 = c.S0; m.WriteU32(c.S0 + 36u, c.S7); m.WriteU32(c.S0 + 40u, c.FP); m.WriteU32(c.S0 + 12u, c.S4); m.WriteU32(c.S0 + 16u, c.S5); m.WriteU32(c.S0 + 20u, c.S3); m.WriteU32(c.S0 + 24u, c.S1); c.RA = 0x80085800u;
            Dispatcher.Call(c, m, 0x80084364u);
            // After the reload the registers hold whatever 0x80084364 left in those fields.
            c.S7 = m.ReadU32(c.S0 + 36u); c.FP = m.ReadU32(c.S0 + 40u); c.S4 = m.ReadU32(c.S0 + 12u); c.S5 = m.ReadU32(c.S0 + 16u); c.S3 = m.ReadU32(c.S0 + 20u); c.S1 = m.ReadU32(c.S0 + 24u); c.T1 = m.ReadU32(c.SP + 2584u);
            if (c.T1 == 0)
            {
                // S6 is set to the low bit of S3 before 0x80084B5C runs.
                c.S6 = c.S3 & 1u; Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x80084B5Cu);
                return;
            }
            // Restores FP, RA and S0-S7 from SP+2624 to SP+2660, then pops the frame.
            c.S6 = c.S3 & 1u; c.RA = m.ReadU32(c.SP + 2660); c.FP = m.ReadU32(c.SP + 2656); c.S7 = m.ReadU32(c.SP + 2652); c.S6 = m.ReadU32(c.SP + 2648); c.S5 = m.ReadU32(c.SP + 2644); c.S4 = m.ReadU32(c.SP + 2640); c.S3 = m.ReadU32(c.SP + 2636); c.S2 = m.ReadU32(c.SP + 2632); c.S1 = m.ReadU32(c.SP + 2628); c.S0 = m.ReadU32(c.SP + 2624); c.SP = c.SP + 2664;
        }
    }
}
