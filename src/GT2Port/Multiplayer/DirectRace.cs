using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace GT2Port.Multiplayer;

public static class DirectRace
{
    public static void ParametersBuilt(CpuContext c, IMemory m)
    {
    }

    public static void RaceBuilt(CpuContext c, IMemory m)
    {
    }

    public static void ScreenAsks(CpuContext c, IMemory m)
    {
    }

    public static void ScreenAnswered(CpuContext c, IMemory m)
    {
    }

    public static void PreRaceScreenAnswered(CpuContext c, IMemory m)
    {
    }
}
