/*
 * Enters the fixed-length setup at its last literal/length run, where length 8 fills the entries
 * from S2 up to symbol 287. It then writes the 30 distance lengths, builds both tables with
 * InflateTableBuilder, and runs the optional callback and InflateCodeDecoder. It ends by
 * continuing at a fixed address or by restoring the caller's registers and frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800856C0(CpuContext c, IMemory m)
        {
            // S2 comes from the caller. At 288 or more as a signed value nothing is written;
            // otherwise 8 is stored at SP+1304 + S2*4 up to index 287, so S2 = 280 writes eight
            // words.
            c.V0 = (uint)((int)c.S2 < 288 ? 1 : 0);
            if (c.V0 == 0U)
            {
                c.V1 = c.SP + 1304u;
            }
            else
            {
                c.V1 = c.SP + 1304u;
                c.A0 = 8u;
                c.V0 = c.S2 << 2;
                c.V1 = c.V0 + c.V1;
                while (true)
                {
                    m.WriteU32(c.V1, c.A0);
                    c.S2 = c.S2 + 1u;
                    c.V0 = (uint)((int)c.S2 < 288 ? 1 : 0);
                    if (c.V0 == 0U) break;
                    c.V1 = c.V1 + 4u;
                    Irq.Poll(c, m);
                }
                c.V1 = c.V1 + 4u;
            }
            // All 30 distance entries get length 5. They are written downward from SP+2572, and S2
            // ends at -1.
            c.V1 = 5u;
            c.S2 = 29u;
            c.V0 = c.SP + 2572u;
            while (true)
            {
                m.WriteU32(c.V0, c.V1);
                c.S2 = c.S2 - 1u;
                if ((int)c.S2 < 0) break;
                c.V0 = c.V0 - 4u;
                Irq.Poll(c, m);
            }
            c.V0 = c.V0 - 4u;
            c.A0 = c.S0;
            c.A1 = c.SP + 1304u;
            c.A2 = 288u;
            c.A3 = 257u;
            // Each constant address is built in two steps, a base plus an offset, and stored in
            // the argument slots that follow the four register arguments.
            c.V0 = 2148139008u;
            c.V0 = c.V0 + 28608u;
            m.WriteU32(c.SP + 16u, c.V0);
            c.V0 = 2148139008u;
            c.V0 = c.V0 + 28672u;
            m.WriteU32(c.SP + 20u, c.V0);
            c.V0 = c.S0 + 56u;
            m.WriteU32(c.SP + 24u, c.V0);
            c.V0 = c.S0 + 64u;
            m.WriteU32(c.SP + 28u, c.V0);
            c.V0 = 7u;
            m.WriteU32(c.SP + 32u, c.V0);
            c.RA = 2148030284u;
            Dispatcher.Call(c, m, InflateTableBuilder);
            c.A0 = c.S0;
            // The distance table is built from 30 lengths with A3 = 0, and the last argument slot
            // holds 5 rather than the 7 passed for the literal/length table.
            c.A1 = c.SP + 2456u;
            c.A2 = 30u;
            c.A3 = 0u;
            c.V0 = 2148139008u;
            c.V0 = c.V0 + 28736u;
            m.WriteU32(c.SP + 16u, c.V0);
            c.V0 = 2148139008u;
            c.V0 = c.V0 + 28796u;
            m.WriteU32(c.SP + 20u, c.V0);
            c.V0 = c.S0 + 60u;
            m.WriteU32(c.SP + 24u, c.V0);
            c.V0 = c.S0 + 68u;
            m.WriteU32(c.SP + 28u, c.V0);
            c.V0 = 5u;
            m.WriteU32(c.SP + 32u, c.V0);
            c.RA = 2148030356u;
            Dispatcher.Call(c, m, InflateTableBuilder);
            // When this word is zero, no callback runs and S0 stays as it was. Otherwise the
            // call's result becomes the state block used from here on.
            c.V0 = m.ReadU32(c.S0);
            if (c.V0 == 0U)
            {
                c.A0 = c.S0;
            }
            else
            {
                c.A0 = c.S0;
                m.WriteU32(c.A0 + 12u, c.S4);
                m.WriteU32(c.A0 + 16u, c.S5);
                m.WriteU32(c.A0 + 20u, c.S3);
                m.WriteU32(c.A0 + 24u, c.S1);
                m.WriteU32(c.A0 + 36u, c.S7);
                m.WriteU32(c.A0 + 40u, c.FP);
                m.WriteU32(c.A0 + 72u, c.S6);
                c.RA = 2148030404u;
                Dispatcher.Call(c, m, c.V0);
                c.S0 = c.V0;
                c.S4 = m.ReadU32(c.S0 + 12u);
                c.S5 = m.ReadU32(c.S0 + 16u);
                c.S3 = m.ReadU32(c.S0 + 20u);
                c.S1 = m.ReadU32(c.S0 + 24u);
                c.S7 = m.ReadU32(c.S0 + 36u);
                c.FP = m.ReadU32(c.S0 + 40u);
            }
            c.A0 = c.S0;
            m.WriteU32(c.S0 + 36u, c.S7);
            m.WriteU32(c.S0 + 40u, c.FP);
            m.WriteU32(c.S0 + 12u, c.S4);
            m.WriteU32(c.S0 + 16u, c.S5);
            m.WriteU32(c.S0 + 20u, c.S3);
            m.WriteU32(c.S0 + 24u, c.S1);
            c.RA = 2148030464u;
            Dispatcher.Call(c, m, InflateCodeDecoder);
            c.S7 = m.ReadU32(c.S0 + 36u);
            c.FP = m.ReadU32(c.S0 + 40u);
            c.S4 = m.ReadU32(c.S0 + 12u);
            c.S5 = m.ReadU32(c.S0 + 16u);
            c.S3 = m.ReadU32(c.S0 + 20u);
            c.S1 = m.ReadU32(c.S0 + 24u);
            // A zero at SP+2584 continues at a fixed address with the frame still allocated and S6
            // taken from the low bit of S3.
            c.T1 = m.ReadU32(c.SP + 2584u);
            if (c.T1 == 0U)
            {
                c.S6 = c.S3 & 1u;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 2148027228u);
                return;
            }
            c.S6 = c.S3 & 1u;
            // The ten saved registers are read from SP+2624 to SP+2660, and SP then moves back up
            // by 2664.
            c.RA = m.ReadU32(c.SP + 2660u);
            c.FP = m.ReadU32(c.SP + 2656u);
            c.S7 = m.ReadU32(c.SP + 2652u);
            c.S6 = m.ReadU32(c.SP + 2648u);
            c.S5 = m.ReadU32(c.SP + 2644u);
            c.S4 = m.ReadU32(c.SP + 2640u);
            c.S3 = m.ReadU32(c.SP + 2636u);
            c.S2 = m.ReadU32(c.SP + 2632u);
            c.S1 = m.ReadU32(c.SP + 2628u);
            c.S0 = m.ReadU32(c.SP + 2624u);
            c.SP = c.SP + 2664u;
            return;
        }
    }
}
