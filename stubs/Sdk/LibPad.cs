// Stand-in for the SDK's pad library: one digital pad in port 1 with no button held, and no pad
// in port 2, as the library would leave them in the buffers PadInitDirect was given.
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace RecompOne.Runtime.Sdk;

public static class LibPad
{
    // A0 and A1 are the two ports' buffers: status byte (0 ok, 0xFF no pad), id byte (0x41: a
    // digital pad), then the buttons as a halfword, active-low (0xFFFF: none held).
    public static void PadInitDirect(CpuContext c, IMemory m)
    {
        m.WriteU8(c.A0, 0);
        m.WriteU8(c.A0 + 1, 0x41);
        m.WriteU16(c.A0 + 2, 0xFFFF);
        m.WriteU8(c.A1, 0xFF);
    }

    public static void PadStartCom(CpuContext c, IMemory m) { }
    public static void PadStopCom(CpuContext c, IMemory m) { }

    // A0 is the port (0x00 port 1, 0x10 port 2): 2 (a pad without actuators, found and read) for
    // port 1, 0 (nothing connected) for port 2.
    public static void PadGetState(CpuContext c, IMemory m) => c.V0 = c.A0 == 0 ? 2u : 0u;

    // The digital pad has no actuators: none to count, none to set or align.
    public static void PadInfoAct(CpuContext c, IMemory m) => c.V0 = 0;
    public static void PadSetAct(CpuContext c, IMemory m) => c.V0 = 0;
    public static void PadSetActAlign(CpuContext c, IMemory m) => c.V0 = 0;
}
