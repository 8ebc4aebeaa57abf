/*
 * Fills stack arrays with DEFLATE's fixed Huffman code lengths, builds decoding tables from them,
 * runs the code decoder, and then either continues at a fixed address or unwinds its frame. The
 * lengths sit in the frame as one word per symbol: 288 literal/length entries from SP+1304 and 30
 * distance entries from SP+2456. Both arrays go to InflateTableBuilder with the state block in S0.
 * An optional function pointer stored at S0 runs next, then InflateCodeDecoder, and register
 * values pass to and from these calls through fields of the S0 block.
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
        public static void entry_80085664(CpuContext c, IMemory m)
        {
            while (true)
            {
                // This do-while stores A0 at V1 and steps down one word per pass, so with S2 = n
                // on entry it writes n+1 words and stops once S2 goes negative as a signed value.
                // With S2 = 2, words go to V1, V1-4 and V1-8. Irq.Poll runs on every pass but the
                // last, because the break comes first.
                m.WriteU32(c.V1, c.A0);
                c.S2 = c.S2 - 1u;
                if ((int)c.S2 < 0) break;
                c.V1 = c.V1 - 4u;
                Irq.Poll(c, m);
            }
            c.V1 = c.V1 - 4u;
            // Entries are indexed by symbol: SP+1304 + 144*4 = SP+1880, so this loop writes length
            // 9 for symbols 144 through 255 and exits with S2 = 256.
            c.S2 = 144u;
            c.A0 = 9u;
            c.V1 = c.SP + 1880u;
            while (true)
            {
                m.WriteU32(c.V1, c.A0);
                c.S2 = c.S2 + 1u;
                c.V0 = (uint)((int)c.S2 < 256 ? 1 : 0);
                if (c.V0 == 0U) break;
                c.V1 = c.V1 + 4u;
                Irq.Poll(c, m);
            }
            c.V1 = c.V1 + 4u;
            // S2 is 256 here, so this test passes and length 7 is written for symbols 256 to 279,
            // with length 8 following for 280 to 287.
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
            // The 30 distance lengths of 5 are written backwards from SP+2572 to SP+2456, while S2
            // counts from 29 down to -1.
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
            // A0 holds the state block, A1 the length array, A2 its 288 entries and A3 257.
            // Further arguments go in stack slots SP+16 to SP+32, as in MIPS calls: two fixed
            // addresses, the addresses of state fields S0+56 and S0+64, and 7.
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
            // A nonzero word at S0 is called as a function. The callee-saved registers are written
            // to the state block first so the callee can read them. The call's V0 becomes the new
            // S0, and the registers are reloaded from that block.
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
            // The frame word at SP+2584 picks the exit. Zero continues at a fixed address with the
            // frame still in place and S6 set to the low bit of S3. Nonzero restores the saved
            // registers and pops the frame.
            c.T1 = m.ReadU32(c.SP + 2584u);
            if (c.T1 == 0U)
            {
                c.S6 = c.S3 & 1u;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 2148027228u);
                return;
            }
            c.S6 = c.S3 & 1u;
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
