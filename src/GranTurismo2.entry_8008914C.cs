/*
 * Performs only the state dispatch step of PDRESRES_OBJ_1874, reading S0–S4 from the register
 * state. It reads the state word at S2 and, when the state is positive, calls 0x800A76BC on entry
 * (state-1) of the array found through the table entry at (word at 0x800A76D0) + S3. It then
 * routes by the re-read state. S4 is both the value that selects the 0x800A76BC path and the value
 * written in place of state 4, so it should hold 3 to route as PDRESRES_OBJ_1874 does.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8008914C(CpuContext c, IMemory m)
        {
            c.A0 = m.ReadU32(c.S2);
            // A negative state leaves for 0x80089324 without touching S0.
            if ((int)c.A0 < 0)
            {
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x80089324u);
                return;
            }

            // For state 0, S0 keeps its incoming value, and a later state-3 path uses that value.
            if ((int)c.A0 <= 0)
            {
                c.V0 = (uint)(c.A0 << 4);
            }
            else
            {
                // Example: state 3 gives S0 = base + 0x2D0 - 0xF0 = base + 0x1E0, where base is
                // word 0x0C of the chosen table entry.
                c.V0 = (uint)(c.A0 << 4);
                c.V1 = 0x800A0000;
                c.V1 = m.ReadU32(c.V1 + 0x000076D0u);
                c.V0 = c.V0 - c.A0;
                c.V1 = c.S3 + c.V1;
                c.V1 = m.ReadU32(c.V1 + 0x0000000Cu);
                c.V0 = c.V0 << 4;
                c.V1 = c.V1 + c.V0;
                c.S0 = c.V1 - 0x000000F0u;
                c.V0 = 0x800A0000;
                c.V0 = m.ReadU32(c.V0 + 0x000076BCu);
                c.A0 = c.S0;
                c.RA = 0x80089198u;
                Dispatcher.Call(c, m, c.V0);
            }

            // The state is read again because the call may change it. Values 0 and 1 go to
            // 0x800891FC, and 2, 4, negatives and values above 4 go to 0x80089240.
            c.V1 = m.ReadU32(c.S2);
            if (c.V1 != c.S4)
            {
                c.V0 = ((int)c.V1 < 4) ? 1u : 0u;
                if (c.V0 == 0x0)
                {
                    c.V0 = ((int)c.V1 < 2) ? 1u : 0u;
                }
                else
                {
                    c.V0 = ((int)c.V1 < 2) ? 1u : 0u;
                    if (c.V0 == 0x0)
                    {
                        c.A0 = c.S1;
                        Irq.Poll(c, m);
                        Dispatcher.Call(c, m, 0x80089240u);
                        return;
                    }

                    c.A0 = c.S1;
                    if ((int)c.V1 < 0)
                    {
                        Irq.Poll(c, m);
                        Dispatcher.Call(c, m, 0x80089240u);
                        return;
                    }

                    Irq.Poll(c, m);
                    Dispatcher.Call(c, m, 0x800891FCu);
                    return;
                }

                c.V0 = 4u;
                if (c.V1 != c.V0)
                {
                    c.A0 = c.S1;
                    Irq.Poll(c, m);
                    Dispatcher.Call(c, m, 0x80089240u);
                    return;
                }

                c.A0 = c.S1;
                // A state of 4 is overwritten with S4 before continuing at 0x80089240.
                m.WriteU32(c.S2, c.S4);
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x80089240u);
                return;
            }

            c.V0 = 0x800A0000;
            c.V0 = m.ReadU32(c.V0 + 0x000076BCu);
            // The state-equals-S4 path calls 0x800A76BC on one 0xF0 stride before S0, then
            // continues at 0x80089238 with V0 = 1.
            c.A0 = c.S0 - 0x000000F0u;
            c.RA = 0x800891F4u;
            Dispatcher.Call(c, m, c.V0);
            c.V0 = 1u;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80089238u);
        }
    }
}
