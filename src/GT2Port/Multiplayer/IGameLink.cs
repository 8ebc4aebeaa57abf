using System;

namespace GT2Port.Multiplayer;

/// <summary>
/// A non-blocking UDP datagram channel.
/// </summary>
public interface IGameLink : IDisposable
{
    /// <summary>Port the channel is bound locally.</summary>
    int BoundPort { get; }

    /// <summary>Bytes readable without blocking.</summary>
    int Available { get; }

    /// <summary>
    /// Reads one waiting datagram, if any. The sender's endpoint is passed by reference.
    /// </summary>
    byte[] Receive(ref System.Net.IPEndPoint from);

    /// <summary>Composes a destination for a remote address.</summary>
    System.Net.IPEndPoint HostAt(System.Net.IPAddress address, int hostPort);

    /// <summary>Sends a datagram.</summary>
    void Send(byte[] data, int length, System.Net.IPEndPoint to);
}
