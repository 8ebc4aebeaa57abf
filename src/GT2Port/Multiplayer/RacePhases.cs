using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace GT2Port.Multiplayer;

public static class RacePhases
{
    /// <summary>
    /// Pre-hook of the arcade race loop's phase decision (A0 the loop object, A1 the code a slot
    /// returned). The host sends the code it decides on; the guest decides the host's instead.
    /// </summary>
    public static void PhaseDecided(CpuContext c, IMemory m)
    {
        // The code the original decides on: A1, or the code stored at +8 when A1 is 0.
        uint code = c.A1 != 0u ? c.A1 : m.ReadU32(c.A0 + 8u);
        RoomHooks.Tell(Datagram.Phase, BitConverter.GetBytes(code));
        if (RoomHooks.Heard(Datagram.Phase) is not { } host)
            return;
        // As the original does with a nonzero code: returned in V0, and stored at +8 when 2 or 3.
        c.V0 = BitConverter.ToUInt32(host);
        if (c.V0 is 2u or 3u)
            m.WriteU32(c.A0 + 8u, c.V0);
        PreHook.SkipOriginal();
    }
}

/// <summary>
/// What the hooks share in a room: the host tells what its game decided, and the guest takes that
/// in place of its own decision, waiting for it on the link.
/// </summary>
internal static class RoomHooks
{
    /// <summary>How long the guest waits for the host's decision before keeping its own.</summary>
    private static readonly TimeSpan Wait = TimeSpan.FromSeconds(2);

    /// <summary>On the host, sends what its game decided; alone or on the guest: nothing.</summary>
    public static void Tell(Datagram kind, byte[] decided)
    {
        if (MultiplayerRoom.Current is { IsHost: true } room)
            room.Send(kind, decided);
    }

    /// <summary>
    /// On the guest, the host's decision; null alone, on the host, or when the room is
    /// Disconnected or nothing came in time.
    /// </summary>
    public static byte[] Heard(Datagram kind)
        => MultiplayerRoom.Current is { IsHost: false } room ? room.Receive(kind, Wait) : null;

    public static byte[] Read(IMemory m, uint at, int count)
        => Enumerable.Range(0, count).Select(i => m.ReadU8(at + (uint)i)).ToArray();

    public static void Write(IMemory m, uint at, byte[] bytes)
    {
        for (int i = 0; i < bytes.Length; i++)
            m.WriteU8(at + (uint)i, bytes[i]);
    }
}
