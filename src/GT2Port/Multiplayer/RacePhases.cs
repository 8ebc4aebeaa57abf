using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace GT2Port.Multiplayer;

public static class RacePhases
{
    public static void PhaseDecided(CpuContext c, IMemory m)
    {
    }
}
