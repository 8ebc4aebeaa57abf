// Stand-in for the SDK's LibEtc: vertical blanks counted, not waited for.
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace RecompOne.Runtime.Sdk;

public static class LibEtc
{
    private static uint count;

    // A0 below 0 returns the vertical blanks counted; 0 waits for one and n for n. The stand-in keeps
    // no horizontal-line count, so a wait returns 0.
    public static void VSync(CpuContext c, IMemory m)
    {
        if ((int)c.A0 < 0)
        {
            c.V0 = count;
            return;
        }
        count += c.A0 == 0 ? 1 : c.A0;
        c.V0 = 0;
    }
}
