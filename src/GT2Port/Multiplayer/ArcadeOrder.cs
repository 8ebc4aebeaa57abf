using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace GT2Port.Multiplayer;

public static class ArcadeOrder
{
    public static void ArcadeEntered(CpuContext c, IMemory m)
    {
    }

    public static void OwnerBuilt(CpuContext c, IMemory m)
    {
    }

    public static void ScreenConstructed(CpuContext c, IMemory m)
    {
    }

    public static void ParametersBuilt(CpuContext c, IMemory m)
    {
    }
}
