using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace GT2Port;

public static class LoadTrace
{
    public static void Reading(CpuContext c, IMemory m)
    {
    }
}
