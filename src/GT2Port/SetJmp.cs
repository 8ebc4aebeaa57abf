using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace GT2Port;

public static class SetJmp
{
    public static void SaveJmp(CpuContext c, IMemory m)
    {
    }

    public static void LongJmp(CpuContext c, IMemory m)
    {
    }
}
