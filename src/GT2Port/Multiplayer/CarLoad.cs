using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace GT2Port.Multiplayer;

public static class CarLoad
{
    /// <summary>
    /// Pre-hook of a car request's load step (A0 the request, A1 the selection screen). For this
    /// side's car the room is Qualifying while it loads and Qualified once loaded.
    /// </summary>
    public static void Ticking(CpuContext c, IMemory m)
    {
        // The screen holds car 0's request (the host's) at +0x228, car 1's (the guest's) at +0x22C.
        var room = MultiplayerRoom.Current;
        if (room == null || c.A0 != m.ReadU32(c.A1 + (room.IsHost ? 0x228u : 0x22Cu)))
            return;
        // +16 is the load's stage plus one (0 idle); +14 is set when a load finishes.
        RoomStage stage = m.ReadU8(c.A0 + 16u) != 0 ? RoomStage.Qualifying
            : m.ReadU8(c.A0 + 14u) != 0 ? RoomStage.Qualified : room.Stage;
        if (stage != room.Stage)
            room.SetStage(stage);
    }
}
