// Stand-in for the SDK's LibEtc: vertical blanks counted, not waited for.
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace RecompOne.Runtime.Sdk;

public static class LibEtc
{
    private static uint count;

    public static void VSync(CpuContext c, IMemory m)
    {
        c.V0 = count;
    }
}
