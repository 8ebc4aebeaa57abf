/*
 * Finishes one handshake pass and then the state selection of PDRESRES_OBJ_1874, reading its
 * starting state from registers. A zero V0 on entry lets the record in A0 reach the handler at
 * 0x800A76A8 when the byte its word 0x30 points to is zero. The following steps match
 * PDRESRES_OBJ_1874 from the call to 0x800A76A4 onward. The difference is that a pass leaving S0
 * below 4 continues at 0x80088F98 instead of looping here. S1, S0, S2 and S3 must already hold the
 * main record, pass counter, stride offset and the value stored at 0x801C95C0, because this method
 * reads them before setting them.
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
        /// <summary>
        /// No frame is opened here. The S-register values and the stack pointer are taken as they
        /// stand on arrival.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80089000(CpuContext c, IMemory m)
        {
            // Only a zero V0 on entry leads to the handler check; any other value goes straight to
            // the handshake.
            if (c.V0 == 0x0)
            {
                c.V0 = m.ReadU32(c.A0 + 0x00000030u);
                c.V0 = (uint)m.ReadU8(c.V0);
                if (c.V0 == 0x0)
                {
                    c.V0 = 0x800A0000;
                    c.V0 = m.ReadU32(c.V0 + 0x000076A8u);
                    // A0 still holds whatever record it had on arrival, so the handler may get a
                    // sub-record rather than S1.
                    c.RA = 0x80089034u;
                    Dispatcher.Call(c, m, c.V0);
                }
            }

            // From here on the calls take the main record in S1.
            c.A0 = c.S1;
            c.V0 = 0x800A0000;
            c.V0 = m.ReadU32(c.V0 + 0x000076A4u);
            c.A1 = 0x00000000u | 0x00000001u;
            c.RA = 0x8008904Cu;
            Dispatcher.Call(c, m, c.V0);
            c.A0 = c.S1;
            c.A1 = c.V0 & 0x000000FFu;
            c.RA = 0x80089058u;
            Dispatcher.Call(c, m, 0x80087EA8u);
            // A negative result from 0x80087EA8 leaves for 0x800894A8 before S0 or S2 change.
            if ((int)c.V0 < 0)
            {
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x800894A8u);
                return;
            }

            c.V0 = 0x1F800000;
            c.V0 = c.V0 | 0x00001120u;
            c.A1 = (uint)m.ReadU16(c.V0);
            c.V1 = 0x800A0000;
            c.V1 = m.ReadU32(c.V1 + 0x00007710u);
            c.A0 = 0x800A0000;
            c.A0 = m.ReadU32(c.A0 + 0x00007714u);
            c.V0 = 0xFFFFFF7Fu;
            // The word pointed to by 0x800A7710 gets every bit except bit 7. The incoming S3 and
            // the halfword read from 0x1F801120 are stored at 0x801C95C0 and 0x801C95BC.
            m.WriteU32(c.V1, c.V0);
            c.V0 = (uint)m.ReadU16(c.A0 + 0x00000004u);
            c.At = 0x801D0000;
            m.WriteU32(c.At - 0x00006A40u, c.S3);
            c.At = 0x801D0000;
            m.WriteU32(c.At - 0x00006A44u, c.A1);
            c.V0 = c.V0 & 0x00000080u;

            bool aborted = false;
            // Waits for bit 7 of the halfword at offset 4 of the block at 0x800A7714 to clear,
            // polling 0x80088B54 each time. A nonzero result from that call aborts with A0 = 0.
            if (c.V0 != 0x0)
            {
                while (true)
                {
                    c.RA = 0x800890ACu;
                    Dispatcher.Call(c, m, 0x80088B54u);
                    if (c.V0 != 0x0)
                    {
                        c.A0 = 0u;
                        aborted = true;
                        break;
                    }

                    c.A0 = 0u;
                    c.V0 = 0x800A0000;
                    c.V0 = m.ReadU32(c.V0 + 0x00007714u);
                    c.V0 = (uint)m.ReadU16(c.V0 + 0x00000004u);
                    c.V0 = c.V0 & 0x00000080u;
                    if (c.V0 == 0x0)
                    {
                        break;
                    }
                    Irq.Poll(c, m);
                }
            }

            // A completed wait sets bit 4 (0x10) at offset 0x0A of that block and leaves A0 = 1.
            if (!aborted)
            {
                c.V1 = 0x800A0000;
                c.V1 = m.ReadU32(c.V1 + 0x00007714u);
                c.V0 = (uint)m.ReadU16(c.V1 + 0x0000000Au);
                c.A0 = 1u;
                c.V0 = c.V0 | 0x00000010u;
                m.WriteU16(c.V1 + 0x0000000Au, (ushort)c.V0);
            }

            // An aborted pass is still counted in S0 and continues at 0x80089420.
            if (c.A0 == 0x0)
            {
                c.S0 = c.S0 + 1u;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x80089420u);
                return;
            }

            // Example: S0 = 2 becomes 3, which is below 4, so S2 moves one 0xF0 stride and the
            // next pass runs at 0x80088F98. Reaching 4 falls through to the state selection.
            c.S0 = c.S0 + 1u;
            c.V0 = ((int)c.S0 < 4) ? 1u : 0u;
            if (c.V0 != 0x0)
            {
                c.S2 = c.S2 + 0x000000F0u;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x80088F98u);
                return;
            }

            c.S2 = c.S2 + 0x000000F0u;
            // S0 = 0 is the record pointer kept when the chosen state is not positive.
            c.S0 = 0u;
            c.V1 = 0x800A0000;
            c.V1 = m.ReadU32(c.V1 + 0x000076DCu);
            c.V0 = 0x800A0000;
            c.V0 = m.ReadU32(c.V0 + 0x00007718u);
            c.V0 = ((int)c.V0 < 2) ? 1u : 0u;
            // A countdown at 0x800A7718 below 2 sends A0 (1 when 0x800A76DC is zero) to 0x80089324
            // without reading a state.
            if (c.V0 != 0x0)
            {
                c.A0 = (c.V1 < 1u) ? 1u : 0u;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x80089324u);
                return;
            }

            c.A0 = (c.V1 < 1u) ? 1u : 0u;
            c.V1 = 0x800A0000;
            c.V1 = c.V1 + 0x000076F4u;
            c.V0 = c.A0 << 2;
            // S2 is reused as the chosen slot address 0x800A76F4 + 4*A0 and S3 as its table offset
            // A0*0xF0. S4 = 3 is the state compared below.
            c.S2 = c.V0 + c.V1;
            c.V0 = c.A0 << 4;
            c.V0 = c.V0 - c.A0;
            c.S3 = c.V0 << 4;
            c.S4 = 3u;
            c.S6 = 0x0000003Cu;
            c.A0 = m.ReadU32(c.S2);
            if ((int)c.A0 < 0)
            {
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x80089324u);
                return;
            }

            if ((int)c.A0 <= 0)
            {
                c.V0 = c.A0 << 4;
            }
            else
            {
                // For state n > 0, S0 points to entry n-1 of the array whose base is word 0x0C of
                // the chosen table entry, and 0x800A76BC is called on it.
                c.V0 = c.A0 << 4;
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

            c.V1 = m.ReadU32(c.S2);
            // Routing: 3 calls 0x800A76BC on S0 - 0xF0 and goes to 0x80089238 with V0 = 1. 0 and 1
            // go to 0x800891FC. 4 is rewritten to 3, and it and every other value go to
            // 0x80089240.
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
                m.WriteU32(c.S2, c.S4);
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x80089240u);
                return;
            }

            c.V0 = 0x800A0000;
            c.V0 = m.ReadU32(c.V0 + 0x000076BCu);
            c.A0 = c.S0 - 0x000000F0u;
            c.RA = 0x800891F4u;
            Dispatcher.Call(c, m, c.V0);
            c.V0 = 1u;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80089238u);
        }
    }
}
