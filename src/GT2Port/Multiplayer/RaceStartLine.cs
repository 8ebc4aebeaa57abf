using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace GT2Port.Multiplayer;

public static class RaceStartLine
{
    /// <summary>The race's countdown halfword.</summary>
    private const uint Countdown = 0x800A9520;

    public static void FrameBegins(CpuContext c, IMemory m)
    {
        // The first pass sets the grid up on either side alike.
    }

    /// <summary>
    /// Pre-hook of the race screen's step: the grid holds until both sides are Qualified, then
    /// the room is Racing. The host starts when the guest says Qualified; the guest when the host
    /// says Racing, as a Racing heard before that may be left from an earlier race.
    /// </summary>
    public static void FrameEnds(CpuContext c, IMemory m)
    {
        var room = MultiplayerRoom.Current;
        if (room == null || room.Stage == RoomStage.Racing || room.Phase == SessionPhase.Disconnected)
            return;
        room.Poll();
        if (room.Stage == RoomStage.Qualified && room.PeerStage == (room.IsHost ? RoomStage.Qualified : RoomStage.Racing))
        {
            room.SetStage(RoomStage.Racing);
            return;
        }
        // Held: the screen goes on (V0 = 1) without a step.
        c.V0 = 1u;
        PreHook.SkipOriginal();
    }

    /// <summary>After each step: the host's countdown is the guest's.</summary>
    public static void FrameDone(CpuContext c, IMemory m)
    {
        RoomHooks.Tell(Datagram.Countdown, BitConverter.GetBytes(m.ReadU16(Countdown)));
        if (RoomHooks.Heard(Datagram.Countdown) is { } host)
            m.WriteU16(Countdown, BitConverter.ToUInt16(host));
    }
}
