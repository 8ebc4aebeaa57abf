using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace GT2Port.Multiplayer;

public static class CarSync
{
    public static void WheelsAreBeingDrawn(CpuContext c, IMemory m)
    {
    }
}
