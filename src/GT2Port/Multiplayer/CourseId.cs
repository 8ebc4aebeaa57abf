namespace GT2Port.Multiplayer;

public static class CourseId
{
    private const int Rotate = 6;

    /// <summary>
    /// An empty code gives 0; "ab" gives (97 &lt;&lt; 6) + 98 = 6306.
    /// </summary>
    public static uint Of(string code)
    {
        uint acc = 0;
        foreach (char ch in code)
        {
            // 32 bit rotate
            acc = (acc << Rotate) | (acc >> (32 - Rotate));
            // Zero extend not sign extend int promotion
            acc += (byte)ch;
        }
        return acc;
    }
}
