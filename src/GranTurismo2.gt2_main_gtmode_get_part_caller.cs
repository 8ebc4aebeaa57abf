/*
 * Calls routine 2147974492 with the global word at 2148073472+10364 as the first argument, and the
 * caller's two arguments moved to the second and third slots. racemenu_func7 stores its own
 * argument in that word. RA is saved on the stack around the call.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_main_gtmode_get_part_caller(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24u;
        c.V0 = c.A0;
        c.A2 = c.A1;
        c.V1 = 2148073472u;
        c.A0 = m.ReadU32(c.V1 + 10364u);
        m.WriteU32(c.SP + 16u, c.RA);
        c.A1 = c.V0;
        c.RA = 2147970892u; Dispatcher.Call(c, m, 2147974492u);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

}
