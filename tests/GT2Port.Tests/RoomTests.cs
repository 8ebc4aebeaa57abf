/*
 * Checks two-peer multiplayer rooms over loopback UDP, plus a command-line start given an unknown
 * course. Rooms only advance when Poll is called, so every wait goes through PollUntil, which
 * polls the listed rooms until a condition holds or two seconds pass. Each link binds port 0 and
 * the guests aim at the host's BoundPort.
 */
using System.Diagnostics;
using System.Net;
using GT2Port.Multiplayer;
using Xunit;

namespace GT2Port.Tests;

public class RoomTests
{
    private const string Course = "2p_testline";
    private const string HostCar = "ccrcn";
    private const string GuestCar = "ia54n";

    [Fact]
    public void RoomFormsOverLoopbackAndStageCrosses()
    {
        using UdpGameLink hostLink = new(0), guestLink = new(0);
        var host = MultiplayerRoom.Host(hostLink, Course, HostCar);
        var guest = MultiplayerRoom.Join(guestLink, new IPEndPoint(IPAddress.Loopback, hostLink.BoundPort), GuestCar);
        // Both rooms must be polled here: the guest sends its knock and the host answers it. The
        // wait ends on any phase other than Knocking, so a refusal also ends it.
        PollUntil(() => guest.Phase != SessionPhase.Knocking, host, guest);

        Assert.Equal((SessionPhase.Hosting, SessionPhase.Joined), (host.Phase, guest.Phase));
        Assert.Equal((Course, HostCar, GuestCar), (host.CourseCode, host.HostCar, host.GuestCar));
        Assert.Equal((Course, HostCar, GuestCar), (guest.CourseCode, guest.HostCar, guest.GuestCar));

        guest.SetStage(RoomStage.Qualified);
        // Only the host is polled while it waits for the guest's new stage to arrive.
        PollUntil(() => host.PeerStage == RoomStage.Qualified, host);
        Assert.Equal(RoomStage.Qualified, host.PeerStage);
    }

    [Fact]
    public void KnockOnAFullRoomIsRefused()
    {
        using UdpGameLink hostLink = new(0), guestLink = new(0), secondLink = new(0);
        var at = new IPEndPoint(IPAddress.Loopback, hostLink.BoundPort);
        var host = MultiplayerRoom.Host(hostLink, Course, HostCar);
        var guest = MultiplayerRoom.Join(guestLink, at, GuestCar);
        PollUntil(() => guest.Phase != SessionPhase.Knocking, host, guest);
        // A third peer knocks after the guest has already joined.
        var second = MultiplayerRoom.Join(secondLink, at, "t291n");
        // The guest is not polled here, so its later state must not depend on this exchange.
        PollUntil(() => second.Phase != SessionPhase.Knocking, host, second);

        // The refused peer ends up Disconnected, while the seated guest and its car stay
        // unchanged.
        Assert.Equal(SessionPhase.Disconnected, second.Phase);
        Assert.Equal(SessionPhase.Joined, guest.Phase);
        Assert.Equal(GuestCar, host.GuestCar);
    }

    [Fact]
    public void StartRefusesAnUnknownCourseWithTheList()
    {
        int code = 0;
        // Main's exit code is captured through the closure.
        string output = Captured.Out(() => code = Boot.Main(["--host", "0", "--course", "nowhere_2p", "--car", HostCar]));
        Assert.NotEqual(0, code);
        // The refusal output must name every course code in the table.
        Assert.All(CourseTable.All, c => Assert.Contains(c.Code, output));
    }

    private static void PollUntil(Func<bool> done, params MultiplayerRoom[] rooms)
    {
        // Timing out does not fail the wait itself, so the assertions that follow catch it.
        for (var clock = Stopwatch.StartNew(); !done() && clock.Elapsed < TimeSpan.FromSeconds(2);)
            foreach (var room in rooms)
                room.Poll();
    }
}
