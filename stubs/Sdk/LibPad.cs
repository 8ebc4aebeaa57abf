// Stand-in for the SDK's pad library: one digital pad with no button held.
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace RecompOne.Runtime.Sdk;

public static class LibPad
{
    public static void PadInitDirect(CpuContext c, IMemory m) => c.V0 = 1;
    public static void PadStartCom(CpuContext c, IMemory m) => c.V0 = 1;
    public static void PadStopCom(CpuContext c, IMemory m) => c.V0 = 1;
    public static void PadGetState(CpuContext c, IMemory m) => c.V0 = 0;
    public static void PadInfoAct(CpuContext c, IMemory m) => c.V0 = 0;
    public static void PadSetAct(CpuContext c, IMemory m) => c.V0 = 0;
    public static void PadSetActAlign(CpuContext c, IMemory m) => c.V0 = 0;
}
