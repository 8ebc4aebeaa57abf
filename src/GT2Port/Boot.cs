using System.Net;
using System.Reflection;
using System.Text.RegularExpressions;
using GT2Port.Multiplayer;
using Recompiled;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace GT2Port;

/// <summary>
/// The port's start: sets up the console stand-in, registers the routines and runs the game's
/// entry.
/// </summary>
public static class Boot
{
    /// <summary>The six overlays; each loads at 0x80010000.</summary>
    public static IReadOnlyList<IOverlay> Overlays { get; } =
    [
        new Gt2_01DispatchTable(), new Gt2_02DispatchTable(), new Gt2_03DispatchTable(),
        new Gt2_04DispatchTable(), new Gt2_05DispatchTable(), new Gt2_06DispatchTable(),
    ];

    // A name that carries its address: func_80012345, entry_80012345, setjmp_resume_80012345,
    // entry_80012345_main. An overlay suffix such as _gt2_04 does not match.
    private static readonly Regex AddressName = new(@"^[a-z]+(?:_[a-z]+)*_(8[0-9A-Fa-f]{7})(?:_main)?$");

    private static bool registered;

    /// <summary>
    /// With no options boots alone; with <c>--host PORT --course CODE --car CODE</c> or
    /// <c>--join ADDRESS:PORT --car CODE</c> forms the room first, prints it, and boots in it.
    /// </summary>
    public static int Main(string[] args)
    {
        if (args.Length > 0)
        {
            MultiplayerRoom.Current = OpenRoom(args);
            if (MultiplayerRoom.Current == null)
                return 2;
        }
        var m = new ConsoleMemory();
        // The BIOS leaves SP at the top of RAM.
        var c = new CpuContext { SP = 0x801FFFF0 };
        Register();
        try
        {
            GranTurismo2.start(c, m);
            Console.WriteLine("start returned");
            return 0;
        }
        catch (MissingRoutineException e)
        {
            Console.WriteLine($"Boot stopped: this build holds no routine at 0x{e.Address:X8}");
            return 1;
        }
        catch (StackSwitchException e)
        {
            Console.WriteLine($"Boot stopped: a longjmp to 0x{e.ReturnAddress:X8} goes to another stack, "
                + "which this build cannot unwind");
            return 1;
        }
    }

    /// <summary>Forms the room the options ask for and prints it; null when the options are refused.</summary>
    private static MultiplayerRoom OpenRoom(string[] args)
    {
        string Option(string name) => Array.IndexOf(args, name) is int i and >= 0 && i + 1 < args.Length ? args[i + 1] : null;
        string host = Option("--host"), join = Option("--join"), course = Option("--course"), car = Option("--car");
        if (host != null && (course == null || !CourseTable.TryFind(course, out _)))
        {
            Console.WriteLine($"Unknown course '{course}'. The courses: {string.Join(", ", CourseTable.All.Select(c => c.Code))}");
            return null;
        }
        MultiplayerRoom room;
        if (host != null && join == null && car != null && int.TryParse(host, out int port))
        {
            var link = new UdpGameLink(port);
            Console.WriteLine($"Hosting on port {link.BoundPort}, waiting for a guest");
            room = MultiplayerRoom.Host(link, course, car);
        }
        else if (join != null && host == null && car != null && IPEndPoint.TryParse(join, out var address))
            room = MultiplayerRoom.Join(new UdpGameLink(0), address, car);
        else
        {
            Console.WriteLine("Options: --host PORT --course CODE --car CODE | --join ADDRESS:PORT --car CODE");
            return null;
        }
        // The host waits for its guest; the guest until it is welcomed, refused or left unanswered.
        if (room.Form(TimeSpan.MaxValue))
        {
            Console.WriteLine($"Room: {room.Phase}, course {CourseTable.DisplayName(room.CourseCode)}, "
                + $"host car {room.HostCar}, guest car {room.GuestCar}");
            return room;
        }
        Console.WriteLine($"Room: {room.Phase}");
        room.Dispose();
        return null;
    }

    /// <summary>
    /// Registers the overlay tables, every resident routine whose name carries an address outside
    /// all overlays, and those named by what they do at the addresses their callers use.
    /// </summary>
    public static void Register()
    {
        if (registered)
            return;
        registered = true;
        foreach (var overlay in Overlays)
            Dispatcher.RegisterOverlay(overlay);
        foreach (var method in typeof(GranTurismo2).GetMethods(BindingFlags.Public | BindingFlags.Static))
        {
            var match = AddressName.Match(method.Name);
            var parameters = method.GetParameters();
            if (!match.Success || parameters.Length != 2 || parameters[0].ParameterType != typeof(CpuContext)
                || parameters[1].ParameterType != typeof(IMemory))
                continue;
            uint address = Convert.ToUInt32(match.Groups[1].Value, 16);
            if (Overlays.Any(o => address >= o.Base && address < o.Base + o.Size))
                continue;
            Dispatcher.Register(address, method.CreateDelegate<Action<CpuContext, IMemory>>());
        }
        // Routines named by what they do, at the addresses their callers use.
        Dispatcher.Register(0x8005D6E0, GranTurismo2.gt2_main);
        Dispatcher.Register(0x8005D74C, GranTurismo2.gt2_main_vol_get_file_data_sector_offset);
        Dispatcher.Register(0x8005D9F0, GranTurismo2.gt2_main_task1);
        Dispatcher.Register(0x8005DA3C, GranTurismo2.gt2_load_overlay_default);
        Dispatcher.Register(0x8005DA7C, GranTurismo2.gt2_load_overlay);
        Dispatcher.Register(0x8007AD58, GranTurismo2.gt2_main_saveregisters);
        Dispatcher.Register(0x8007AD90, GranTurismo2.gt2_main_task201_reload_regs);
        Dispatcher.Register(0x80083B54, GranTurismo2.gt2_post_setjmp_gt2_setjmp_sharedovr_func1);
        Dispatcher.Register(0x80083B94, GranTurismo2.gt2_post_setjmp_gt2_main_arcade_func61);
    }
}
