/*
 * Runs a fixed series of calls on the object stored at offset 140 of the first argument, unless a
 * mode byte equals 12, in which case nothing is called. The object (S0), the second argument (S2)
 * and the third argument (S3) sit in saved registers so they survive every call. Most calls get
 * the object and the second argument plus two constants. Which calls run depends on the flag byte
 * at base+28 and on a selector byte at offset 263 of the third argument. A second mode check near
 * the end can skip the five-argument call.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime;

namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8002E63C(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 48u;
        m.WriteU32(c.SP + 32u, c.S2);
        c.S2 = c.A1;
        m.WriteU32(c.SP + 36u, c.S3);
        c.S3 = c.A2;
        c.V0 = 2148204544u;
        m.WriteU32(c.SP + 28u, c.S1);
        // S1 is base 0x800A9500, the address shared with the neighbouring routines, and S4 becomes
        // base+4.
        c.S1 = c.V0 - 27392u;
        m.WriteU32(c.SP + 40u, c.S4);
        c.V0 = 2149384192u;
        c.V0 = c.V0 - 26400u;
        c.V1 = 49020u;
        // 0x801D0000 - 26400 + 49020 equals 0x801D585C, the same block that holds the record count
        // in entry_8002E550. Its byte at +10 is the mode tested here.
        c.V0 = c.V0 + c.V1;
        c.V1 = 12u;
        m.WriteU32(c.SP + 44u, c.RA);
        m.WriteU32(c.SP + 24u, c.S0);
        c.V0 = (uint)m.ReadU8(c.V0 + 10u);
        c.S0 = m.ReadU32(c.A0 + 140u);
        // A mode of 12 returns at once, after only restoring the saved registers.
        if (c.V0 == c.V1) 
        {
            c.S4 = c.S1 + 4u;
        }
        else
        {
            c.S4 = c.S1 + 4u;
            // These two helpers receive base+23844 and base+23846, the fields entry_8002E550 fills
            // from its arguments, together with the object.
            c.A0 = c.S1 + 23844u;
            c.A1 = c.S0;
            c.RA = 2147673752u;
            Dispatcher.Call(c, m, 2147656092u);
            c.A0 = c.S1 + 23846u;
            c.A1 = c.S0;
            c.RA = 2147673764u;
            Dispatcher.Call(c, m, 2147660144u);
            c.A0 = c.S0;
            c.A1 = c.S2;
            c.A2 = 160u;
            c.A3 = 182u;
            c.RA = 2147673784u;
            Dispatcher.Call(c, m, 2147672580u);
            c.A0 = c.S0;
            c.A1 = c.S2;
            c.A2 = 160u;
            c.A3 = 96u;
            c.RA = 2147673804u;
            Dispatcher.Call(c, m, 2147669604u);
            // S4+24 is base+28, the same flag byte entry_8002E818 tests. When it is zero, the
            // selector is ignored and the common series runs.
            c.V0 = (uint)m.ReadU8(c.S4 + 24u);
            if (c.V0 == 0u) 
            {
                c.V0 = 1u;
            }
            else
            {
                c.V0 = 1u;
                // Selector cases: 1 goes straight to the common series and 0 jumps to the final
                // call only. 2 makes the two extra calls first, then runs the common series. 3 or
                // more returns without the final call.
                c.A2 = (uint)m.ReadU8(c.S3 + 263u);
                if (c.A2 == c.V0)
                {
                    c.V1 = c.A2;
                }
                else
                {
                    c.V1 = c.A2;
                    c.V0 = ((int)c.A2 < 2) ? 1u : 0u;
                    if (c.V0 != 0u) {
                        if (c.A2 == 0u)
                        {
                            c.A0 = c.S0;
                            goto L_8002E864;
                        }
                        c.A0 = c.S0;
                        goto L_8002E9C8;
                    }
                    c.V0 = 2u;
                    if (c.V1 != c.V0)
                    {
                        c.A0 = c.S0;
                        goto L_8002E9C8;
                    }
                    c.A0 = c.S0;
                    c.A1 = c.S2;
                    c.A2 = 192u;
                    c.A3 = 208u;
                    c.RA = 2147673892u;
                    Dispatcher.Call(c, m, 2147670588u);
                    c.A0 = c.S0;
                    c.A1 = c.S2;
                    c.A2 = 150u;
                    c.A3 = 204u;
                    c.RA = 2147673912u;
                    Dispatcher.Call(c, m, 2147670960u);
                }
            }
            // This is the common series of five calls, each with its own pair of constants.
            c.A0 = c.S0;
            c.A1 = c.S2;
            c.A2 = 308u;
            c.A3 = 16u;
            c.RA = 2147673932u;
            Dispatcher.Call(c, m, 2147668744u);
            c.A0 = c.S0;
            c.A1 = c.S2;
            c.A2 = 276u;
            c.A3 = 180u;
            c.RA = 2147673952u;
            Dispatcher.Call(c, m, 2147664332u);
            c.A0 = c.S0;
            c.A1 = c.S2;
            c.A2 = 276u;
            c.A3 = 180u;
            c.RA = 2147673972u;
            Dispatcher.Call(c, m, 2147663884u);
            c.A0 = c.S0;
            c.A1 = c.S2;
            c.A2 = 224u;
            c.A3 = 204u;
            c.RA = 2147673992u;
            Dispatcher.Call(c, m, 2147665284u);
            c.A0 = c.S0;
            c.A1 = c.S2;
            c.A2 = 296u;
            c.A3 = 124u;
            c.RA = 2147674012u;
            Dispatcher.Call(c, m, 2147671692u);
            c.V0 = 2149384192u;
            c.V0 = c.V0 - 26400u;
            c.V1 = 49020u;
            c.A0 = c.V0 + c.V1;
            // The mode byte is read again here instead of reusing the first read, so a change made
            // by the calls above is picked up.
            c.V1 = (uint)m.ReadU8(c.A0 + 10u);
            c.V0 = 3u;
            // With mode 3 and a nonzero byte at +11, the five-argument call is skipped and only
            // the final call follows.
            if (c.V1 == c.V0)
            {
                c.V0 = (uint)m.ReadU8(c.A0 + 11u);
                if (c.V0 != 0u) {
                    c.A0 = c.S0;
                    goto L_8002E864;
                }
                c.A0 = c.S0;
            }
            // The call at 2147651684 takes five arguments. The fifth, zero, goes in the stack slot
            // at SP+16, above the four register arguments. Its first argument is base+4, not the
            // object.
            m.WriteU32(c.SP + 16u, 0u);
            c.A0 = c.S4;
            c.A1 = c.S0;
            c.A2 = 16u;
            c.A3 = 144u;
            c.RA = 2147674084u;
            Dispatcher.Call(c, m, 2147651684u);
            c.A0 = c.S0;
            // Selector 0 and the mode-3 skip both join the path here, where A0 already holds the
            // object.
            L_8002E864:
            c.A1 = c.S2;
            c.A2 = 12u;
            c.A3 = 16u;
            c.RA = 2147674104u;
            Dispatcher.Call(c, m, 2147665772u);
        }
        L_8002E9C8:
        c.RA = m.ReadU32(c.SP + 44u);
        c.S4 = m.ReadU32(c.SP + 40u);
        c.S3 = m.ReadU32(c.SP + 36u);
        c.S2 = m.ReadU32(c.SP + 32u);
        c.S1 = m.ReadU32(c.SP + 28u);
        c.S0 = m.ReadU32(c.SP + 24u);
        c.SP = c.SP + 48u;
    }
} // end class GranTurismo2
