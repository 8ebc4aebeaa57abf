using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace GT2Port.Multiplayer;

public static class VblankList
{
    /// <summary>
    /// The list's head word and the task02 callback's node, as the routines hand them on.
    /// </summary>
    private const uint Head = 0x801F0688, Node = 0x801C949C;

    /// <summary>
    /// In a room the node is registered only when it is not on the list: inserted again, it would
    /// link to itself.
    /// </summary>
    public static void Registered(CpuContext c, IMemory m)
    {
        if (MultiplayerRoom.Current == null)
            return;
        // Node links: +4 is the next node.
        for (uint node = m.ReadU32(Head); node != 0u; node = m.ReadU32(node + 4u))
        {
            if (node == Node)
            {
                PreHook.SkipOriginal();
                return;
            }
        }
    }

    public static void Unregistered(CpuContext c, IMemory m)
    {
        // Unlinking goes as it is.
    }

    /// <summary>Once a vertical blank, before the list runs, the room reads its link.</summary>
    public static void AboutToRun(CpuContext c, IMemory m) => MultiplayerRoom.Current?.Poll();
}
