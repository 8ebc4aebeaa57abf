using System.Net;
using System.Net.Sockets;

namespace GT2Port.Multiplayer;

/// <summary>An <see cref="IGameLink"/> over a UDP socket bound to a local port (0: any).</summary>
public sealed class UdpGameLink(int port) : IGameLink
{
    private readonly UdpClient client = new(new IPEndPoint(IPAddress.Any, port));

    public int BoundPort => ((IPEndPoint)client.Client.LocalEndPoint!).Port;

    public int Available => client.Available;

    /// <summary>Null when no datagram waits.</summary>
    public byte[] Receive(ref IPEndPoint from)
    {
        try
        {
            return client.Available > 0 ? client.Receive(ref from) : null;
        }
        catch (SocketException e) when (e.SocketErrorCode == SocketError.ConnectionReset)
        {
            // Windows reports an earlier datagram that reached no listener here.
            return null;
        }
    }

    public IPEndPoint HostAt(IPAddress address, int hostPort) => new(address, hostPort);

    public void Send(byte[] data, int length, IPEndPoint to) => client.Send(data, length, to);

    public void Dispose() => client.Dispose();
}
