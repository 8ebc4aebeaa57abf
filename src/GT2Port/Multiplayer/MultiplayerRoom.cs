namespace GT2Port.Multiplayer;

/// <summary>The surface a course is driven on.</summary>
public enum CourseSurface
{
    /// <summary>
    /// Explicit numbers stay fixed if members are reordered.
    /// </summary>
    Tarmac = 0,
    Dirt = 1,
}

/// <summary>
/// Where a room is in its race.
/// </summary>
public enum RoomStage : byte
{
    /// <summary>
    /// Byte values follow order: Racing 0, Qualifying 1, Qualified 2.
    /// </summary>
    Racing,
    Qualifying,
    Qualified,
}

/// <summary>What crosses the link: the first byte of every datagram, one kind per thing that crosses.</summary>
public enum Datagram : byte { Knock, Welcome, Full, Stage, Phase, Answer, Countdown, Matrices }

/// <summary>
/// A room of two players over an <see cref="IGameLink"/>: the host, and one guest who knocks with its
/// car and is answered with the course and the host's car (Welcome), or refused (Full).
/// </summary>
public sealed class MultiplayerRoom : IDisposable
{
    /// <summary>How long a guest waits for the host to answer its knock.</summary>
    private static readonly TimeSpan KnockWait = TimeSpan.FromSeconds(3);

    private readonly IGameLink link;
    private readonly Dictionary<Datagram, Queue<byte[]>> waiting = new();
    private readonly System.Diagnostics.Stopwatch sinceKnock = new();
    private System.Net.IPEndPoint peer;

    private MultiplayerRoom(IGameLink link) => this.link = link;

    /// <summary>The room in play for the hooks; null when playing alone.</summary>
    public static MultiplayerRoom Current { get; set; }

    public SessionPhase Phase { get; private set; } = SessionPhase.Browsing;
    public bool IsHost { get; private set; }
    public RoomStage Stage { get; private set; }
    public RoomStage PeerStage { get; private set; }
    public string CourseCode { get; private set; }
    public string HostCar { get; private set; }
    public string GuestCar { get; private set; }

    /// <summary>The host has its guest; the guest has been welcomed.</summary>
    public bool Formed => IsHost ? GuestCar != null : Phase == SessionPhase.Joined;

    public static MultiplayerRoom Host(IGameLink link, string courseCode, string car)
        => new(link) { IsHost = true, Phase = SessionPhase.Hosting, CourseCode = courseCode, HostCar = car };

    /// <summary>Knocks on the host with this side's car.</summary>
    public static MultiplayerRoom Join(IGameLink link, System.Net.IPEndPoint host, string car)
    {
        var room = new MultiplayerRoom(link) { Phase = SessionPhase.Knocking, peer = host, GuestCar = car };
        room.Send(Datagram.Knock, System.Text.Encoding.ASCII.GetBytes(car));
        room.sinceKnock.Start();
        return room;
    }

    /// <summary>Polls until the room is formed or Disconnected, or the timeout ends; true when formed.</summary>
    public bool Form(TimeSpan timeout)
    {
        var clock = System.Diagnostics.Stopwatch.StartNew();
        for (Poll(); !Formed && Phase != SessionPhase.Disconnected && clock.Elapsed < timeout; Poll())
            Thread.Sleep(5);
        return Formed;
    }

    /// <summary>
    /// Handles every datagram waiting on the link, without blocking: knocks, welcome, full and stage
    /// here; the payloads of the other kinds are kept for <see cref="Receive"/>.
    /// </summary>
    public void Poll()
    {
        var from = new System.Net.IPEndPoint(System.Net.IPAddress.Any, 0);
        for (byte[] data; Phase != SessionPhase.Disconnected && (data = link.Receive(ref from)) != null;)
        {
            if (data.Length == 0)
                continue;
            var kind = (Datagram)data[0];
            byte[] payload = data[1..];
            if (kind == Datagram.Knock && IsHost)
            {
                // The same guest knocking again is answered again.
                if (peer == null || peer.Equals(from))
                {
                    peer = from;
                    GuestCar = System.Text.Encoding.ASCII.GetString(payload);
                    Send(Datagram.Welcome, System.Text.Encoding.ASCII.GetBytes(CourseCode + "\0" + HostCar));
                }
                else
                    SendTo(from, Datagram.Full, []);
                continue;
            }
            if (!from.Equals(peer))
                continue;
            switch (kind)
            {
                case Datagram.Welcome when Phase == SessionPhase.Knocking:
                    string[] parts = System.Text.Encoding.ASCII.GetString(payload).Split('\0');
                    (CourseCode, HostCar) = (parts[0], parts[1]);
                    Phase = SessionPhase.Joined;
                    break;
                case Datagram.Full when Phase == SessionPhase.Knocking:
                    Phase = SessionPhase.Disconnected;
                    break;
                case Datagram.Stage:
                    PeerStage = (RoomStage)payload[0];
                    break;
                case Datagram.Phase or Datagram.Answer or Datagram.Countdown or Datagram.Matrices:
                    if (!waiting.TryGetValue(kind, out var queue))
                        waiting[kind] = queue = new Queue<byte[]>();
                    queue.Enqueue(payload);
                    break;
            }
        }
        if (Phase == SessionPhase.Knocking && sinceKnock.Elapsed > KnockWait)
            Phase = SessionPhase.Disconnected;
    }

    /// <summary>Sets this side's stage and sends it as its byte value.</summary>
    public void SetStage(RoomStage stage)
    {
        Stage = stage;
        Send(Datagram.Stage, [(byte)stage]);
    }

    /// <summary>One datagram of that kind to the other side; nothing while there is none.</summary>
    public void Send(Datagram kind, byte[] payload)
    {
        if (peer != null && Phase != SessionPhase.Disconnected)
            SendTo(peer, kind, payload);
    }

    /// <summary>
    /// The next payload of that kind, polling the link while it waits; null when none came in time or
    /// the room is Disconnected.
    /// </summary>
    public byte[] Receive(Datagram kind, TimeSpan timeout)
    {
        var clock = System.Diagnostics.Stopwatch.StartNew();
        while (true)
        {
            Poll();
            if (Phase == SessionPhase.Disconnected)
                return null;
            if (waiting.TryGetValue(kind, out var queue) && queue.Count > 0)
                return queue.Dequeue();
            if (clock.Elapsed >= timeout)
                return null;
            Thread.Sleep(1);
        }
    }

    public void Dispose() => link.Dispose();

    private void SendTo(System.Net.IPEndPoint to, Datagram kind, byte[] payload)
    {
        byte[] data = [(byte)kind, .. payload];
        link.Send(data, data.Length, to);
    }
}
