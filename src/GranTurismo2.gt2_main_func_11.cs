/*
 * Handles three modes in A0 for the structure read from the same global as gt2_main_funcA, keeping
 * it in S1 and the caller's A1 in S3. It returns a code in V0, which is -1 unless a branch sets
 * one. Mode 0 resets fields and makes three calls. Mode 1 returns 2 after a call when the halfword
 * at offset 228 is 0, and 39 when it is 1 or -1. Mode 2 fills a local buffer and hands it to one
 * of two calls.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;
public static partial class GranTurismo2
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_func_11(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 80u;
        c.V0 = 2149384192u;
        m.WriteU32(c.SP + 60u, c.S1);
        c.S1 = m.ReadU32(c.V0 - 27476u);
        m.WriteU32(c.SP + 68u, c.S3);
        c.S3 = c.A1;
        m.WriteU32(c.SP + 64u, c.S2);
        m.WriteU32(c.SP + 56u, c.S0);
        c.S0 = 1u;
        m.WriteU32(c.SP + 72u, c.RA);
        c.V0 = unchecked((uint)(short)m.ReadU16(c.S1 + 228u));
        if (c.A0 == c.S0)
        {
            c.S2 = 4294967295u;
            goto L_8004D06C;
        }
        c.S2 = 4294967295u;
        // This test is signed, so modes other than 0, 1 and 2, negative ones included, return -1.
        c.V0 = unchecked((int)c.A0 < 2) ? 1u : 0u;
        if (c.V0 == 0u)
        {
            c.V0 = 2u;
            goto L_8004D04C;
        }
        c.V0 = 2u;
        if (c.A0 == 0u)
        {
            c.V0 = c.S2;
            goto L_8004D030;
        }
        c.V0 = c.S2;
        goto L_8004D198;
        L_8004D04C:
        if (c.A0 == c.V0)
        {
            c.V0 = c.S2;
            goto L_8004D07C;
        }
        c.V0 = c.S2;
        goto L_8004D198;
        L_8004D030:
        c.A0 = 0u;
        c.RA = 2147948872u;
        Dispatcher.Call(c, m, 2147878976u);
        c.S0 = c.S1 + 80u;
        c.A0 = c.S0;
        c.RA = 2147948884u;
        Dispatcher.Call(c, m, 2147935112u);
        c.V0 = 2148073472u;
        c.V0 = c.V0 - 1336u;
        // S0 is S1+80 here, so this clears the byte at offset 205 of the structure.
        m.WriteU8(c.S0 + 125u, (byte)0);
        m.WriteU32(c.S1 + 40u, c.V0);
        m.WriteU32(c.S1 + 44u, c.V0);
        c.RA = 2147948908u;
        Dispatcher.Call(c, m, 2147938128u);
        c.V0 = c.S2;
        goto L_8004D198;
        L_8004D06C:
        if (c.V0 != 0u)
        {
            // Positive values other than 1 and negative values other than -1 fall through to
            // returning -1.
            if (unchecked((int)c.V0) <= 0)
            {
                goto L_8004D0DC;
            }
            if (c.V0 != c.S0)
            {
                c.V0 = c.S2;
                goto L_8004D198;
            }
            c.V0 = c.S2;
            goto L_8004D0D8;
        }
        c.A0 = 1u;
        c.RA = 2147948972u;
        Dispatcher.Call(c, m, 2147878976u);
        c.S2 = 2u;
        goto L_8004D18C;
        L_8004D0DC:
        if (c.V0 == c.S2)
        {
            c.V0 = c.S2;
            goto L_8004D0D8;
        }
        c.V0 = c.S2;
        goto L_8004D198;
        L_8004D0D8:
        c.S2 = 39u;
        goto L_8004D18C;
        L_8004D07C:
        c.A1 = unchecked((uint)(short)m.ReadU16(c.S1 + 48u));
        // The buffer runs from SP+24 up to the saved S0 at SP+56; it goes to a call with the
        // signed halfword at offset 48, then to one with a fixed global address.
        c.A0 = c.SP + 24u;
        c.RA = 2147948992u;
        Dispatcher.Call(c, m, 2147921000u);
        c.A0 = c.SP + 24u;
        c.A1 = 2149384192u;
        c.A1 = c.A1 - 27452u;
        c.RA = 2147949008u;
        Dispatcher.Call(c, m, 2147998336u);
        c.V1 = 7274496u;
        c.V1 = c.V1 | 28527u;
        c.V0 = 2149384192u;
        c.V0 = m.ReadU8(c.V0 - 26400u);
        c.A0 = c.SP + 24u;
        m.WriteU8(c.A0 + 28u, (byte)c.S0);
        m.WriteU32(c.A0 + 16u, c.S3);
        // A zero flag byte selects the call below with A0 set to the caller's A1 and A3 set to
        // 234. A nonzero flag selects L_8004D2B4, where A0 is the buffer and A3 is 250.
        if (c.V0 != 0u)
        {
            m.WriteU32(c.A0 + 20u, c.V1);
            goto L_8004D2B4;
        }
        m.WriteU32(c.A0 + 20u, c.V1);
        c.V0 = 8388608u;
        c.V0 = c.V0 | 32896u;
        c.A0 = c.S3;
        c.A2 = 176u;
        m.WriteU32(c.SP + 16u, c.S0);
        // SP+16 and SP+20 carry the arguments beyond the four argument registers.
        m.WriteU32(c.SP + 20u, c.V0);
        c.A1 = m.ReadU32(c.S1 + 36u);
        c.A3 = 234u;
        c.RA = 2147949080u;
        Dispatcher.Call(c, m, 2147937800u);
        c.V0 = c.S2;
        goto L_8004D198;
        L_8004D2B4:
        c.A2 = 176u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.A1 = m.ReadU32(c.S1 + 36u);
        c.A3 = 250u;
        c.RA = 2147949108u;
        Dispatcher.Call(c, m, 2147921332u);
        L_8004D18C:
        c.V0 = c.S2;
        L_8004D198:
        c.RA = m.ReadU32(c.SP + 72u);
        c.S3 = m.ReadU32(c.SP + 68u);
        c.S2 = m.ReadU32(c.SP + 64u);
        c.S1 = m.ReadU32(c.SP + 60u);
        c.S0 = m.ReadU32(c.SP + 56u);
        c.SP = c.SP + 80u;
    }
}
