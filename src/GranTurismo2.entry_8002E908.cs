/*
 * Runs the same kind of call series as entry_8002E63C on the object at offset 140 of the first
 * argument, but in two layouts chosen by the signed halfword at offset 12 of the second argument.
 * When that halfword is zero, the base+23844 and base+23846 helpers run first and most fourth
 * arguments take the smaller value. When it is nonzero, those helpers are skipped and the larger
 * values are used. It also fills the 8-byte block returned by the call at 2147995684. The selector
 * cases are the same as in entry_8002E63C, with no mode checks and no five-argument call.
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
    public static void entry_8002E908(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 48u;
        m.WriteU32(c.SP + 28u, c.S3);
        c.S3 = c.A1;
        m.WriteU32(c.SP + 36u, c.S5);
        c.S5 = c.A2;
        c.V0 = 2148204544u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.V0 - 27392u;
        m.WriteU32(c.SP + 32u, c.S4);
        m.WriteU32(c.SP + 40u, c.RA);
        m.WriteU32(c.SP + 24u, c.S2);
        m.WriteU32(c.SP + 20u, c.S1);
        // S2 is kept in a saved register so the layout test can be repeated after each call. Any
        // nonzero value, negative included, selects the larger set.
        c.S2 = (uint)(short)m.ReadU16(c.S3 + 12u);
        c.S1 = m.ReadU32(c.A0 + 140u);
        if (c.S2 != 0u) {
            c.S4 = c.S0 + 4u;
        }
        else
        {
            c.S4 = c.S0 + 4u;
            c.A0 = c.S0 + 23844u;
            c.A1 = c.S1;
            c.RA = 2147674452u;
            Dispatcher.Call(c, m, 2147656092u);
            c.A0 = c.S0 + 23846u;
            c.A1 = c.S1;
            c.RA = 2147674464u;
            Dispatcher.Call(c, m, 2147660144u);
        }
        c.A0 = c.S1;
        c.A1 = 12976128u;
        c.A1 = c.A1 | 50886u;
        c.RA = 2147674480u;
        // A1 is 0xC6C6C6. The returned V0 is used as a pointer: halfwords 0, 119, 320 and 2 are
        // stored at offsets 0, 2, 4 and 6.
        Dispatcher.Call(c, m, 2147995684u);
        c.A3 = 192u;
        c.V1 = 119u;
        m.WriteU16(c.V0 + 2u, (ushort)c.V1);
        c.V1 = 320u;
        m.WriteU16(c.V0 + 4u, (ushort)c.V1);
        c.V1 = 2u;
        m.WriteU16(c.V0, (ushort)0);
        // Each paired if/else in this routine loads the nonzero-layout value first and overrides
        // it when S2 is zero. Here that is 192 versus 80, and most pairs differ by 112.
        if (c.S2 != 0u) {
            m.WriteU16(c.V0 + 6u, (ushort)c.V1);
        }
        else
        {
            m.WriteU16(c.V0 + 6u, (ushort)c.V1);
            c.A3 = 80u;
        }
        c.A0 = c.S1;
        c.A1 = c.S3;
        c.A2 = 160u;
        c.RA = 2147674536u;
        Dispatcher.Call(c, m, 2147672580u);
        if (c.S2 != 0u) {
            c.A3 = 156u;
        }
        else
        {
            c.A3 = 156u;
            c.A3 = 48u;
        }
        c.A0 = c.S1;
        c.A1 = c.S3;
        c.A2 = 160u;
        c.RA = 2147674564u;
        Dispatcher.Call(c, m, 2147669604u);
        // The flag byte is base+28, as in entry_8002E63C. When it is zero, the selector at offset
        // 263 of the third argument is not read.
        c.V0 = (uint)m.ReadU8(c.S4 + 24u);
        if (c.V0 == 0u) {
            c.V0 = 1u;
        }
        else
        {
            c.V0 = 1u;
            // Selector cases: 1 runs the common series and 0 jumps to the final call. 2 makes two
            // extra calls, then the common series. 3 or more returns without the final call.
            c.A2 = (uint)m.ReadU8(c.S5 + 263u);
            if (c.A2 == c.V0)
            {
                c.V0 = ((int)c.A2 < 2) ? 1u : 0u;
            }
            else
            {
                c.V0 = ((int)c.A2 < 2) ? 1u : 0u;
                if (c.V0 != 0u) {
                    if (c.A2 != 0u)
                    {
                        goto L_8002EB38;
                    }
                    goto L_8002EA98;
                }
                c.V0 = 2u;
                if (c.A2 != c.V0)
                {
                    goto L_8002EB38;
                }
                if (c.S2 != 0u) {
                    c.A3 = 208u;
                }
                else
                {
                    c.A3 = 208u;
                    c.A3 = 96u;
                }
                c.A0 = c.S1;
                c.A1 = c.S3;
                c.A2 = 192u;
                c.RA = 2147674660u;
                Dispatcher.Call(c, m, 2147670588u);
                if (c.S2 != 0u) {
                    c.A3 = 210u;
                }
                else
                {
                    c.A3 = 210u;
                    c.A3 = 98u;
                }
                c.A0 = c.S1;
                c.A1 = c.S3;
                c.A2 = 150u;
                c.RA = 2147674688u;
                Dispatcher.Call(c, m, 2147670960u);
            }
        }
        if (c.S2 != 0u) {
            c.A3 = 124u;
        }
        else
        {
            c.A3 = 124u;
            c.A3 = 16u;
        }
        c.A0 = c.S1;
        c.A1 = c.S3;
        c.A2 = 308u;
        c.RA = 2147674716u;
        Dispatcher.Call(c, m, 2147668744u);
        // The base is no longer needed because S4 holds base+4. S0, being preserved across calls,
        // carries 180 or 68 into both of the next two calls.
        if (c.S2 != 0u) {
            c.S0 = 180u;
        }
        else
        {
            c.S0 = 180u;
            c.S0 = 68u;
        }
        c.A0 = c.S1;
        c.A1 = c.S3;
        c.A2 = 276u;
        c.A3 = c.S0;
        c.RA = 2147674748u;
        Dispatcher.Call(c, m, 2147664332u);
        c.A0 = c.S1;
        c.A1 = c.S3;
        c.A2 = 276u;
        c.A3 = c.S0;
        c.RA = 2147674768u;
        Dispatcher.Call(c, m, 2147663884u);
        if (c.S2 != 0u) {
            c.A3 = 204u;
        }
        else
        {
            c.A3 = 204u;
            c.A3 = 92u;
        }
        c.A0 = c.S1;
        c.A1 = c.S3;
        c.A2 = 224u;
        c.RA = 2147674796u;
        Dispatcher.Call(c, m, 2147665284u);
        if (c.S2 != 0u) {
            c.A3 = 140u;
        }
        else
        {
            c.A3 = 140u;
            c.A3 = 28u;
        }
        c.A0 = c.S1;
        c.A1 = c.S3;
        c.A2 = 296u;
        c.RA = 2147674824u;
        Dispatcher.Call(c, m, 2147671692u);
        // Selector 0 and the end of the common series both reach the final call, with fourth
        // argument 124 or 16.
        L_8002EA98:
        if (c.S2 != 0u) {
            c.A3 = 124u;
        }
        else
        {
            c.A3 = 124u;
            c.A3 = 16u;
        }
        c.A0 = c.S1;
        c.A1 = c.S3;
        c.A2 = 12u;
        c.RA = 2147674852u;
        Dispatcher.Call(c, m, 2147665772u);
        L_8002EB38:
        c.RA = m.ReadU32(c.SP + 40u);
        c.S5 = m.ReadU32(c.SP + 36u);
        c.S4 = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 48u;
    }
} // end class GranTurismo2
