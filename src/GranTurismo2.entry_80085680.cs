/*
 * Enters the fixed-length setup of entry_80085664 at its length-9 loop, taking S2, V1 and A0 from
 * the caller. From there it runs the same steps: it finishes the 288 literal/length lengths and
 * the 30 distance lengths, builds both tables, runs the optional callback at S0 and
 * InflateCodeDecoder, and leaves through one of the same two exits.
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
        public static void entry_80085680(CpuContext c, IMemory m)
        {
            while (true)
            {
                // Stores A0 at V1 and advances one word per pass until S2 reaches 256. The body
                // runs at least once, even when S2 is already 256 or more on entry.
                m.WriteU32(c.V1, c.A0);
                c.S2 = c.S2 + 1u;
                c.V0 = (uint)((int)c.S2 < 256 ? 1 : 0);
                if (c.V0 == 0U) break;
                c.V1 = c.V1 + 4u;
                Irq.Poll(c, m);
            }
            c.V1 = c.V1 + 4u;
            // After the loop S2 is 256 if it entered below 256, and its entry value plus one
            // otherwise, so the later runs must be guarded. Entering with S2 = 300 stores one
            // word, leaves S2 at 301 and skips both the length-7 and length-8 runs.
            c.V0 = (uint)((int)c.S2 < 280 ? 1 : 0);
            if (c.V0 == 0U)
            {
                c.V0 = c.S2 << 2;
            }
            else
            {
                c.V0 = c.S2 << 2;
                c.A0 = 7u;
                c.V1 = c.SP + 1304u;
                c.V1 = c.V0 + c.V1;
                while (true)
                {
                    m.WriteU32(c.V1, c.A0);
                    c.S2 = c.S2 + 1u;
                    c.V0 = (uint)((int)c.S2 < 280 ? 1 : 0);
                    if (c.V0 == 0U) break;
                    c.V1 = c.V1 + 4u;
                    Irq.Poll(c, m);
                }
                c.V1 = c.V1 + 4u;
            }
            // Length 8 fills symbols from the current S2 up to 287, at SP+1304 + S2*4. With S2 =
            // 280 that is eight words ending at SP+2452.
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
            // The second table uses the 30 distance lengths at SP+2456 with A3 = 0. Its stack
            // arguments are two other fixed addresses, state fields S0+60 and S0+68, and 5.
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
            // The word at S0 decides whether a callback runs. When it does, its return value
            // replaces S0, so every later field access uses the block it returns.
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
            // InflateCodeDecoder receives these six working values in state fields rather than in
            // registers. The reload afterwards picks up whatever it left there.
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
            c.T1 = m.ReadU32(c.SP + 2584u);
            if (c.T1 == 0U)
            {
                c.S6 = c.S3 & 1u;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 2148027228u);
                return;
            }
            c.S6 = c.S3 & 1u;
            // Ten registers, RA through S0, come back from SP+2660 down to SP+2624 before SP moves
            // up by 2664 to release the frame.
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
