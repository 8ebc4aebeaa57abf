/*
 * Runs the same steps as entry_800856D8 from its second fill loop onward. It writes thirty words
 * of 5 at SP+2456 to SP+2572, then makes both calls to 0x80083E00. After that come the optional
 * call through S0's first word, the call to 0x80084364 and the branch on the word at SP+2584. The
 * 288-word buffer at SP+1304 is passed to 0x80083E00 but not filled here, so its contents are
 * whatever the caller left.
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
        public static void entry_800856EC(CpuContext c, IMemory m)
        {
            // The sign test gives exactly 30 stores: S2 values 29 down to 0 each write, and the
            // decrement to -1 ends the loop.
            c.V1 = 5u; c.S2 = 29u; c.V0 = c.SP + 2572u;
            while (true)
            {
                m.WriteU32(c.V0 + 0u, c.V1); c.S2 = c.S2 - 1u;
                if ((int)(c.S2) < 0) break;
                c.V0 = c.V0 - 4u; Irq.Poll(c, m);
            }
            // The second argument to 0x80083E00 is the 288-word region at SP+1304, with A3 = 257.
            // The stack slots carry two fixed addresses, S0+56, S0+64 and 7.
            c.V0 = c.V0 - 4u; c.A0 = c.S0; c.A1 = c.SP + 1304u; c.A2 = 288u; c.A3 = 257u; c.V0 = 0x800A0000u; c.V0 = c.V0 + 28608u; m.WriteU32(c.SP + 16u, c.V0); c.V0 = 0x800A0000u; c.V0 = c.V0 + 28672u; m.WriteU32(c.SP + 20u, c.V0); c.V0 = c.S0 + 56u; m.WriteU32(c.SP + 24u, c.V0); c.V0 = c.S0 + 64u; m.WriteU32(c.SP + 28u, c.V0); c.V0 = 7u; m.WriteU32(c.SP + 32u, c.V0); c.RA = 0x8008574Cu;
            Dispatcher.Call(c, m, 0x80083E00u);
            c.A0 = c.S0; c.A1 = c.SP + 2456u; c.A2 = 30u; c.A3 = 0u; c.V0 = 0x800A0000u; c.V0 = c.V0 + 28736u; m.WriteU32(c.SP + 16u, c.V0); c.V0 = 0x800A0000u; c.V0 = c.V0 + 28796u; m.WriteU32(c.SP + 20u, c.V0); c.V0 = c.S0 + 60u; m.WriteU32(c.SP + 24u, c.V0); c.V0 = c.S0 + 68u; m.WriteU32(c.SP + 28u, c.V0); c.V0 = 5u; m.WriteU32(c.SP + 32u, c.V0); c.RA = 0x80085794u;
            Dispatcher.Call(c, m, 0x80083E00u);
            c.V0 = m.ReadU32(c.S0 + 0u);
            if (c.V0 == 0)
            {
                c.A0 = c.S0;
            }
            else
            {
                // The indirect target gets S0 in A0, and its V0 result replaces S0 before the
                // fields are read back.
                c.A0 = c.S0; m.WriteU32(c.A0 + 12u, c.S4); m.WriteU32(c.A0 + 16u, c.S5); m.WriteU32(c.A0 + 20u, c.S3); m.WriteU32(c.A0 + 24u, c.S1); m.WriteU32(c.A0 + 36u, c.S7); m.WriteU32(c.A0 + 40u, c.FP); m.WriteU32(c.A0 + 72u, c.S6); c.RA = 0x800857C4u;
                Dispatcher.Call(c, m, c.V0);
                c.S0 = c.V0; c.S4 = m.ReadU32(c.S0 + 12u); c.S5 = m.ReadU32(c.S0 + 16u); c.S3 = m.ReadU32(c.S0 + 20u); c.S1 = m.ReadU32(c.S0 + 24u); c.S7 = m.ReadU32(c.S0 + 36u); c.FP = m.ReadU32(c.S0 + 40u);
            }
            // Writing the registers out and reading them back around 0x80084364 makes the object
            // the channel through which that routine can change them.
            c.A0 = c.S0; m.WriteU32(c.S0 + 36u, c.S7); m.WriteU32(c.S0 + 40u, c.FP); m.WriteU32(c.S0 + 12u, c.S4); m.WriteU32(c.S0 + 16u, c.S5); m.WriteU32(c.S0 + 20u, c.S3); m.WriteU32(c.S0 + 24u, c.S1); c.RA = 0x80085800u;
            Dispatcher.Call(c, m, 0x80084364u);
            c.S7 = m.ReadU32(c.S0 + 36u); c.FP = m.ReadU32(c.S0 + 40u); c.S4 = m.ReadU32(c.S0 + 12u); c.S5 = m.ReadU32(c.S0 + 16u); c.S3 = m.ReadU32(c.S0 + 20u); c.S1 = m.ReadU32(c.S0 + 24u); c.T1 = m.ReadU32(c.SP + 2584u);
            if (c.T1 == 0)
            {
                c.S6 = c.S3 & 1u; Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x80084B5Cu);
                return;
            }
            // For a non-zero word at SP+2584, RA, FP and S0-S7 come back from SP+2624 to SP+2660,
            // and SP rises by 2664 to drop the frame.
            c.S6 = c.S3 & 1u; c.RA = m.ReadU32(c.SP + 2660); c.FP = m.ReadU32(c.SP + 2656); c.S7 = m.ReadU32(c.SP + 2652); c.S6 = m.ReadU32(c.SP + 2648); c.S5 = m.ReadU32(c.SP + 2644); c.S4 = m.ReadU32(c.SP + 2640); c.S3 = m.ReadU32(c.SP + 2636); c.S2 = m.ReadU32(c.SP + 2632); c.S1 = m.ReadU32(c.SP + 2628); c.S0 = m.ReadU32(c.SP + 2624); c.SP = c.SP + 2664;
        }
    }
}
