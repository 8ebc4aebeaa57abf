using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace GT2Port.Multiplayer;

public static class CarLoad
{
    public static void Ticking(CpuContext c, IMemory m)
    {
    }
}
