namespace Recompiled;

/// <summary>
/// Store-width helpers: the part of a register that SH and SB write.
/// </summary>
public static class RecompilerRuntime
{
    /// <summary>SH: the register's low halfword.</summary>
    public static ushort To16(uint value) => (ushort)value;

    /// <summary>SB: the register's low byte.</summary>
    public static byte To8(uint value) => (byte)value;
}
