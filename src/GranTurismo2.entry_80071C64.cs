/*
 * Reads the halfword that the signed index at offset 16 selects from the list at offset 12 of the
 * structure S0 points to, and maps it to a status in V0. Value 0 gives 34 if a call returns
 * nonzero and 36 otherwise; 1 keeps the caller's S1; 2 gives 4; 4 stores a fixed address at offset
 * 36, calls out and gives 1; any other value gives 36. Like gt2_main_funcA's L_8004D65C block, it
 * ends by unwinding that caller's 32-byte frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;
public static partial class GranTurismo2
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80071C64(CpuContext c, IMemory m)
    {
        c.A1 = unchecked((uint)(short)m.ReadU16(c.S0 + 16u));
        c.V0 = m.ReadU32(c.S0 + 12u);
        c.V1 = c.A1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V1 = unchecked((uint)(short)m.ReadU16(c.V0));
        c.V0 = 1u;
        if (c.V1 == c.V0)
        {
            c.A0 = c.V1;
            goto L_8004D9F4;
        }
        c.A0 = c.V1;
        // This test is signed, so negative values take the branch below that returns 36.
        c.V0 = unchecked((int)c.V1) < 2 ? 1u : 0u;
        if (c.V0 == 0u)
        {
            c.V0 = 2u;
            goto L_8004D6F4;
        }
        c.V0 = 2u;
        if (c.V1 == 0u)
        {
            c.S1 = 36u;
            goto L_8004D6AC;
        }
        c.S1 = 36u;
        c.V0 = c.S1;
        goto L_8004DA08;
        L_8004D6AC:
        c.V0 = 32768u;
        c.V0 = c.S0 + c.V0;
        // A1 still holds the index read at the top, so it becomes the call's second argument.
        c.A0 = m.ReadU32(c.V0 + 9896u);
        c.S1 = 34u;
        c.RA = 2147949772u;
        Dispatcher.Call(c, m, 2147918036u);
        if (c.V0 != 0u)
        {
            c.V0 = c.S1;
            goto L_8004DA08;
        }
        c.V0 = c.S1;
        c.S1 = 36u;
        goto L_8004D9F4;
        L_8004D6F4:
        if (c.A0 == c.V0)
        {
            c.V0 = 4u;
            goto L_8004D930;
        }
        c.V0 = 4u;
        if (c.A0 != c.V0)
        {
            c.S1 = 36u;
            goto L_8004D9F4;
        }
        c.S1 = 36u;
        c.V0 = 2149515264u;
        goto L_8004D9A4;
        L_8004D930:
        c.S1 = 4u;
        goto L_8004D9F4;
        L_8004D9A4:
        c.V0 = c.V0 - 2164u;
        m.WriteU32(c.S0 + 36u, c.V0);
        c.RA = 2147950108u;
        Dispatcher.Call(c, m, 2147938208u);
        c.S1 = 1u;
        L_8004D9F4:
        c.V0 = c.S1;
        L_8004DA08:
        c.RA = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }
}
