using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace GT2Port.Multiplayer;

public static class RaceStartLine
{
    public static void FrameBegins(CpuContext c, IMemory m)
    {
    }

    public static void FrameEnds(CpuContext c, IMemory m)
    {
    }

    public static void FrameDone(CpuContext c, IMemory m)
    {
    }
}
