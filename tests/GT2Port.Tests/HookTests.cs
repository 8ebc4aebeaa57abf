using System.Diagnostics;
using System.Net;
using GT2Port.Multiplayer;
using Recompiled;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using Xunit;

namespace GT2Port.Tests;

/// <summary>
/// The race hooks with a room of two links on loopback: on the guest the routines take the host's
/// decisions; alone they run as they are.
/// </summary>
public sealed class HookTests : IDisposable
{
    private const uint Stack = 0x801FF000, Object = 0x80100000;
    private static readonly Action<CpuContext, IMemory> Returns = (_, _) => { };

    private readonly UdpGameLink hostLink = new(0), guestLink = new(0);
    private readonly MultiplayerRoom host, guest;
    private readonly IMemory hostMemory = new ConsoleMemory(), guestMemory = new ConsoleMemory();
    private readonly IOverlay overlay = Dispatcher.ActiveOverlay;

    public HookTests()
    {
        host = MultiplayerRoom.Host(hostLink, "Gtest", "ldvan");
        guest = MultiplayerRoom.Join(guestLink, new IPEndPoint(IPAddress.Loopback, hostLink.BoundPort), "ccrcn");
        var clock = Stopwatch.StartNew();
        for (; guest.Phase != SessionPhase.Joined && clock.ElapsedMilliseconds < 2000; Thread.Sleep(1))
        {
            host.Poll();
            guest.Poll();
        }
        Assert.Equal(SessionPhase.Joined, guest.Phase);
    }

    public void Dispose()
    {
        MultiplayerRoom.Current = null;
        Dispatcher.ActiveOverlay = overlay;
        host.Dispose();
        guest.Dispose();
    }

    /// <summary>Runs a routine as one side of the room (null: alone) with A0 and a stack.</summary>
    private static CpuContext Run(MultiplayerRoom side, Action<CpuContext, IMemory> routine, IMemory m,
        uint a0 = Object, uint a1 = 0, uint a2 = 0)
    {
        MultiplayerRoom.Current = side;
        var c = new CpuContext { A0 = a0, A1 = a1, A2 = a2, SP = Stack };
        routine(c, m);
        return c;
    }

    /// <summary>Waits until a datagram the other side sent has reached this link.</summary>
    private static void Arrived(IGameLink link) => Assert.True(SpinWait.SpinUntil(() => link.Available > 0, 2000));

    /// <summary>Stands in, as the active overlay, for routines this build lacks.</summary>
    private sealed class StandIns(Dictionary<uint, Action<CpuContext, IMemory>> routines) : IOverlay
    {
        public string Name => "stand-ins";
        public int LbaStart => -1;
        public uint Base => 0;
        public uint Size => 0;
        public IReadOnlyDictionary<uint, Action<CpuContext, IMemory>> Functions => routines;
    }

    internal static void Lacking(params uint[] addresses)
        => Dispatcher.ActiveOverlay = new StandIns(addresses.ToDictionary(a => a, _ => Returns));

    [Fact]
    public void TheGuestDecidesTheHostsPhase()
    {
        Action<CpuContext, IMemory> decide = GranTurismo2.gt2_ovr1_arcade_race_loop_decide_next_phase_from_code;
        const uint hostCode = 3, guestCode = 1;
        Assert.Equal(guestCode, Run(null, decide, guestMemory, a1: guestCode).V0);
        Run(host, decide, hostMemory, a1: hostCode);
        Assert.Equal(hostCode, Run(guest, decide, guestMemory, a1: guestCode).V0);
        // Code 3 is also stored, as the original stores it.
        Assert.Equal(hostCode, guestMemory.ReadU32(Object + 8));
    }

    [Fact]
    public void TheRaceIsBuiltWithTheRoomsCourseAndCarsAndMovesTheRoomOn()
    {
        const uint block = 0x801C3350, hashTable = 0x801EF630;
        // The header's string copy; mode 1 at +2 builds no car and goes straight to the header.
        Lacking(0x8008CEDC);
        guestMemory.WriteU8(block + 2, 1);
        for (uint ch = 0; ch < 128; ch++)
            guestMemory.WriteU8(hashTable + ch, (byte)(ch & 63));
        byte[] own = "own_course\0"u8.ToArray();
        for (int i = 0; i < own.Length; i++)
            guestMemory.WriteU8(block + 184 + (uint)i, own[i]);
        Action<CpuContext, IMemory> build = GranTurismo2.gt2_ovr3_arcade_build_race_parameters_block_720_bytes;
        string Course() => new(Enumerable.Range(0, 32).Select(i => (char)guestMemory.ReadU8(block + 184 + (uint)i))
            .TakeWhile(ch => ch != 0).ToArray());
        // Five characters of six bits through the table, the first at the top.
        static uint Packed(string car) => car.Aggregate(0u, (id, ch) => id << 6 | (uint)(ch & 63));

        Run(null, build, guestMemory, a2: block);
        Assert.Equal("own_course", Course());
        Assert.Equal(0u, guestMemory.ReadU32(block + 168));

        var stage = guest.Stage;
        Run(guest, build, guestMemory, a2: block);
        Assert.Equal(guest.CourseCode, Course());
        Assert.Equal(Packed(guest.HostCar), guestMemory.ReadU32(block + 168));
        Assert.Equal(Packed(guest.GuestCar), guestMemory.ReadU32(block + 172));
        Assert.Equal(0xFFFFFFFFu, guestMemory.ReadU32(block + 160));
        Assert.Equal((RoomStage)((int)stage + 1), guest.Stage);
    }

    [Fact]
    public void TheScreensAnswerAsTheHostsDid()
    {
        const uint arcadeResult = 0x801EF5F4, cases = 0x80026F98, preRaceScreen = Object + 0x1000;
        Lacking(0x80080C9C, 0x80083998, 0x8006EB64, 0x800136F8, 0x80016FD0, 0x80016640, 0x80017D18, 0x80018078);
        Action<CpuContext, IMemory> select = GranTurismo2.gt2_ovr3_arcade_screen_tick_car_requests_and_say_whether_to_continue;
        Action<CpuContext, IMemory> preRace = GranTurismo2.gt2_ovr3_prerace_screen_say_whether_to_continue;
        // The selection screen's case table: the host's case 0 stores arcade result 1 and ends the
        // screen, the guest's goes on as it is.
        hostMemory.WriteU32(cases, 0x800143E0);
        guestMemory.WriteU32(cases, 0x80014408);
        uint own = Run(null, select, guestMemory).V0;
        uint hosts = Run(host, select, hostMemory).V0;
        Assert.NotEqual(own, hosts);
        Assert.Equal(hosts, Run(guest, select, guestMemory).V0);
        Assert.Equal(hostMemory.ReadU8(arcadeResult), guestMemory.ReadU8(arcadeResult));
        // The guest's pre-race screen has 16 frames to go; the host's has run out, with +29 = 1.
        guestMemory.WriteU16(preRaceScreen + 408, 16);
        hostMemory.WriteU8(preRaceScreen + 29, 1);
        hosts = Run(host, preRace, hostMemory, preRaceScreen).V0;
        Assert.Equal(hosts, Run(guest, preRace, guestMemory, preRaceScreen).V0);
    }

    [Fact]
    public void TheGuestQualifiesOnceItsOwnCarHasLoaded()
    {
        const uint screen = Object, hostsCar = 0x80110000, guestsCar = 0x80111000;
        guestMemory.WriteU32(screen + 0x228, hostsCar);
        guestMemory.WriteU32(screen + 0x22C, guestsCar);
        // The step's table: slot 0 is the stage that begins a load.
        guestMemory.WriteU32(0x800270A8, 0x80016700);
        Action<CpuContext, IMemory> tick = GranTurismo2.gt2_ovr3_car_request_advance_one_load_step;
        // +16 = 1: a load has begun.
        guestMemory.WriteU8(hostsCar + 16, 1);
        guestMemory.WriteU8(guestsCar + 16, 1);
        var before = guest.Stage;
        Run(guest, tick, guestMemory, hostsCar, screen);
        Assert.Equal(before, guest.Stage);
        Run(guest, tick, guestMemory, guestsCar, screen);
        Assert.Equal(RoomStage.Qualifying, guest.Stage);
        // The load is over: +16 idle, +14 set.
        guestMemory.WriteU8(guestsCar + 16, 0);
        guestMemory.WriteU8(guestsCar + 14, 1);
        Run(guest, tick, guestMemory, guestsCar, screen);
        Assert.Equal(RoomStage.Qualified, guest.Stage);
        Arrived(hostLink);
        host.Poll();
        Assert.Equal(RoomStage.Qualified, host.PeerStage);
    }

    [Fact]
    public void EachSideDrawsTheOtherCarFromTheOtherSidesMatrices()
    {
        const uint car0 = 0x800A9688, car1 = car0 + 2880, matrices = 2076;
        Lacking(0x8001336C, 0x800814B4);
        Action<CpuContext, IMemory> build = GranTurismo2.gt2_ovr1_race_car_build_the_matrices_it_is_drawn_from;
        static byte[] Matrices(IMemory m, uint car)
            => Enumerable.Range(0, 64).Select(i => m.ReadU8(car + matrices + (uint)i)).ToArray();
        for (uint i = 0; i < 64; i++)
        {
            hostMemory.WriteU8(car0 + matrices + i, (byte)(i + 1));
            guestMemory.WriteU8(car1 + matrices + i, (byte)(200 - i));
        }
        byte[] guestsCar0 = Matrices(guestMemory, car0);
        Run(null, build, guestMemory, car1);
        Assert.Equal(guestsCar0, Matrices(guestMemory, car0));
        Run(host, build, hostMemory, car0);
        Arrived(guestLink);
        Run(guest, build, guestMemory, car1);
        Assert.Equal(Matrices(hostMemory, car0), Matrices(guestMemory, car0));
        Arrived(hostLink);
        Run(host, build, hostMemory, car0);
        Assert.Equal(Matrices(guestMemory, car1), Matrices(hostMemory, car1));
    }

    [Fact]
    public void TheRoomReadsItsLinkEachVblankAndTheCallbackIsListedOnce()
    {
        const uint head = 0x801F0688, node = 0x801C949C;
        // The list insert, and the pair of calls around it.
        Dispatcher.ActiveOverlay = new StandIns(new()
        {
            [0x80083030] = GranTurismo2.gt2_main_task020,
            [0x80081CF8] = Returns,
        });
        Action<CpuContext, IMemory> register = GranTurismo2.gt2_main_vblank_register_task02_callback;
        Run(null, register, hostMemory);
        Run(null, register, hostMemory);
        // Alone, the second insert links the node to itself.
        Assert.Equal(node, hostMemory.ReadU32(node + 4));
        Run(guest, register, guestMemory);
        Run(guest, register, guestMemory);
        Assert.Equal(node, guestMemory.ReadU32(head));
        Assert.Equal(0u, guestMemory.ReadU32(node + 4));

        host.SetStage(RoomStage.Qualified);
        Arrived(guestLink);
        // An empty list at Object.
        Run(guest, GranTurismo2.gt2_main_vblank_run_callback_list, guestMemory);
        Assert.Equal(RoomStage.Qualified, guest.PeerStage);
    }

    [Fact]
    public void TheGridHoldsUntilBothQualifyThenTheGuestStartsAndCountsDownWithTheHost()
    {
        const uint frames = Object + 740, countdown = 0x800A9520;
        Lacking(0x80014BB4, 0x80016978, 0x8003EBF0, 0x800100F4, 0x8002E550);
        Action<CpuContext, IMemory> step = GranTurismo2.gt2_ovr1_race_screen_step_one_frame_and_say_whether_to_continue;
        Run(null, step, guestMemory);
        Assert.Equal(1, guestMemory.ReadU16(frames));

        // The host has loaded; the guest has said nothing of this race yet.
        host.SetStage(RoomStage.Qualified);
        Assert.Equal(1u, Run(host, step, hostMemory).V0);
        Assert.Equal(0, hostMemory.ReadU16(frames));
        // The guest has loaded too, and waits for the host to start.
        guest.SetStage(RoomStage.Qualified);
        Arrived(guestLink);
        Assert.Equal(1u, Run(guest, step, guestMemory).V0);
        Assert.Equal(1, guestMemory.ReadU16(frames));

        hostMemory.WriteU16(countdown, 180);
        Arrived(hostLink);
        Run(host, step, hostMemory);
        Arrived(guestLink);
        Run(guest, step, guestMemory);
        Assert.Equal(RoomStage.Racing, guest.Stage);
        Assert.Equal(2, guestMemory.ReadU16(frames));
        Assert.Equal(hostMemory.ReadU16(countdown), guestMemory.ReadU16(countdown));
    }
}
