using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace GT2Port;

public static class OverlayHook
{
    /// <summary>
    /// Pre-hook of gt2_load_overlay: makes the overlay being loaded the active one. A0 is its
    /// index in disc order, 0 to 5 for gt2_01 to gt2_06: index 0 goes with entry 0x80011F64,
    /// gt2_01's entry point, and index 5 with 0x800114E0 in gt2_06. The entry (A1) cannot tell
    /// them apart, as all six load at 0x80010000. Any other index leaves the active overlay as
    /// it was.
    /// </summary>
    public static void ActivateFromEntry(CpuContext c, IMemory m)
    {
        string name = $"gt2_{c.A0 + 1:D2}";
        Dispatcher.ActiveOverlay = Dispatcher.RegisteredOverlays.FirstOrDefault(o => o.Name == name)
            ?? Dispatcher.ActiveOverlay;
    }
}
