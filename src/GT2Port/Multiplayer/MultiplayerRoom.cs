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
