using System.Text;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace GT2Port.Multiplayer;

public static class DirectRace
{
    /// <summary>The selection screen's result byte: it picks where the arcade goes next.</summary>
    private const uint ArcadeResult = 0x801EF5F4;

    /// <summary>
    /// Pre-hook of the race build (A2 the setup block): the room's course code at +184.
    /// </summary>
    public static void ParametersBuilt(CpuContext c, IMemory m)
    {
        if (MultiplayerRoom.Current?.CourseCode is { } course)
            RoomHooks.Write(m, c.A2 + 184u, [.. Encoding.ASCII.GetBytes(course), 0]);
    }

    /// <summary>
    /// After the build: the room moves to its next stage, round in byte order (Racing, Qualifying,
    /// Qualified).
    /// </summary>
    public static void RaceBuilt(CpuContext c, IMemory m)
    {
        if (MultiplayerRoom.Current is { } room)
            room.SetStage((RoomStage)(((int)room.Stage + 1) % 3));
    }

    /// <summary>
    /// Pre-hook of the selection screen's tick: the tick runs on both sides, as it also advances
    /// the car requests whose loads the grid waits for.
    /// </summary>
    public static void ScreenAsks(CpuContext c, IMemory m)
    {
    }

    /// <summary>After the selection screen's tick: the host sends its answer; the guest takes it.</summary>
    public static void ScreenAnswered(CpuContext c, IMemory m)
    {
        RoomHooks.Tell(Datagram.Answer, Answer(c, m));
        if (RoomHooks.Heard(Datagram.Answer) is { } answer)
        {
            c.V0 = BitConverter.ToUInt32(answer);
            m.WriteU8(ArcadeResult, answer[4]);
        }
    }

    /// <summary>After the pre-race screen's answer: as after the selection screen's.</summary>
    public static void PreRaceScreenAnswered(CpuContext c, IMemory m) => ScreenAnswered(c, m);

    /// <summary>
    /// A screen's answer: V0 (1 goes on, 0 ends the screen), then the result byte.
    /// </summary>
    private static byte[] Answer(CpuContext c, IMemory m)
        => [.. BitConverter.GetBytes(c.V0), m.ReadU8(ArcadeResult)];
}
