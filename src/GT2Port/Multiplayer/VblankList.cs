using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace GT2Port.Multiplayer;

public static class VblankList
{
    public static void Registered(CpuContext c, IMemory m)
    {
    }

    public static void Unregistered(CpuContext c, IMemory m)
    {
    }

    public static void AboutToRun(CpuContext c, IMemory m)
    {
    }
}
