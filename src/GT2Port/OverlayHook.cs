using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace GT2Port;

public static class OverlayHook
{
    public static void ActivateFromEntry(CpuContext c, IMemory m)
    {
    }
}
