/*
 * Looks up a halfword in the list whose address is at offset 12 of the structure S0 points to,
 * using the signed index at offset 16. For values 0 to 4 it branches through a word table at a
 * fixed address to a step that leaves a status code in V0. It has no prologue of its own: it ends
 * by restoring registers from SP+16..28 and popping 32 bytes, the frame that gt2_main_funcA's
 * prologue builds.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;
public static partial class GranTurismo2
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80071BBC(CpuContext c, IMemory m)
    {
        c.V0 = unchecked((uint)(short)m.ReadU16(c.S0 + 16u));
        c.V1 = m.ReadU32(c.S0 + 12u);
        c.V0 = c.V0 << 1;
        c.V1 = c.V1 + c.V0;
        c.V1 = unchecked((uint)(short)m.ReadU16(c.V1));
        // This test is unsigned, so negative values also fall through to returning the caller's
        // S1.
        c.V0 = c.V1 < 5u ? 1u : 0u;
        if (c.V0 == 0u)
        {
            goto L_8004D9F4;
        }
        c.V0 = 2148073472u;
        c.V0 = c.V0 - 1304u;
        // Entries are 4 bytes, so value 2 reads the table base plus 8.
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = m.ReadU32(c.V1);
        switch (c.V0)
        {
            case 2147949564u: goto L_8004D46C;
            case 2147949852u: goto L_8004D740;
            case 2147950084u: goto L_8004D930;
            case 2147950092u: goto L_8004D9A0;
            case 2147950136u: goto L_8004D9F4;
            // A word not listed here goes to Dispatcher.Call, and the method returns without the
            // register restore below.
            default: Dispatcher.Call(c, m, c.V0); return;
        }
        L_8004D46C:
        c.V0 = 32768u;
        c.S2 = c.S0 + c.V0;
        c.A0 = m.ReadU32(c.S2 + 9896u);
        c.A1 = unchecked((uint)(short)m.ReadU16(c.S0 + 16u));
        c.S1 = 29u;
        c.RA = 2147949588u;
        Dispatcher.Call(c, m, 2147918036u);
        if (c.V0 != 0u)
        {
            c.V0 = c.S1;
            goto L_8004DA08;
        }
        c.V0 = c.S1;
        c.A1 = 2149515264u;
        c.A1 = c.A1 + 1760u;
        c.V1 = unchecked((uint)(short)m.ReadU16(c.S0 + 16u));
        c.A0 = m.ReadU32(c.S2 + 9896u);
        c.V0 = c.V1 << 3;
        c.V0 = c.V0 + c.V1;
        c.V1 = c.V0 << 4;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A1;
        c.S0 = m.ReadU8(c.V0 + 670u);
        c.S1 = 32u;
        c.RA = 2147949648u;
        Dispatcher.Call(c, m, 2147917824u);
        // Returns 9 when the byte is below the second call's result, and 32 otherwise.
        c.S0 = unchecked((int)c.S0 < (int)c.V0 ? 1u : 0u);
        if (c.S0 == 0u)
        {
            c.V0 = c.S1;
            goto L_8004DA08;
        }
        c.V0 = c.S1;
        c.S1 = 9u;
        goto L_8004D9F4;
        L_8004D740:
        c.S1 = 5u;
        goto L_8004D9F4;
        L_8004D930:
        c.S1 = 4u;
        goto L_8004D9F4;
        L_8004D9A0:
        c.V0 = 2149515264u;
        c.V0 = c.V0 - 2164u;
        m.WriteU32(c.S0 + 36u, c.V0);
        c.RA = 2147950108u;
        Dispatcher.Call(c, m, 2147938208u);
        c.S1 = 1u;
        goto L_8004D9F4;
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
