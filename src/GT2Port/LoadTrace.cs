using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace GT2Port;

public static class LoadTrace
{
    /// <summary>Pre-hook of gt2_main_vol_get_file_data_sector_offset: names the VOL entry (A0).</summary>
    public static void Reading(CpuContext c, IMemory m) => Console.Error.WriteLine($"VOL entry {c.A0}");
}
