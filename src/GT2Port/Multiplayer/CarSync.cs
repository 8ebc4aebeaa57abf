using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace GT2Port.Multiplayer;

public static class CarSync
{
    /// <summary>
    /// Car i's record is at 0x800A9688 + 2880·i: the host drives car 0, the guest car 1.
    /// </summary>
    private const uint Cars = 0x800A9688, CarSize = 2880;

    /// <summary>The matrices a car is drawn from: +2076 to +2139 of its record.</summary>
    private const uint Matrices = 2076;

    /// <summary>
    /// After a car's matrices are built: this side sends its own car's, and draws the other car
    /// from the other side's latest, without waiting for them.
    /// </summary>
    public static void WheelsAreBeingDrawn(CpuContext c, IMemory m)
    {
        if (MultiplayerRoom.Current is not { } room)
            return;
        uint ours = room.IsHost ? 0u : CarSize, theirs = CarSize - ours;
        room.Send(Datagram.Matrices, RoomHooks.Read(m, Cars + ours + Matrices, 64));
        if (room.Receive(Datagram.Matrices, TimeSpan.Zero) is { } sent)
            RoomHooks.Write(m, Cars + theirs + Matrices, sent);
    }
}
