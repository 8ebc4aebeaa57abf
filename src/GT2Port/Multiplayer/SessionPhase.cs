namespace GT2Port.Multiplayer;

/// <summary>What the multiplayer room browser is doing right now.</summary>
public enum SessionPhase
{
    /// <summary>Not connected to anything.</summary>
    Browsing,
    /// <summary>Running the race as host.</summary>
    Hosting,
    /// <summary>Connected to a host's race as a client.</summary>
    Joined,
    /// <summary>The connection was lost or could not be made.</summary>
    Disconnected,
    /// <summary>Asking a host for a place.</summary>
    Knocking,
}
