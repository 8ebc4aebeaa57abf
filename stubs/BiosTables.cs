// Stand-in for the console BIOS's function tables at 0xA0, 0xB0 and 0xC0 (function number in T1).
using System;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace RecompOne.Runtime.Dispatch;

public static class BiosTables
{
    public static void CallA0(CpuContext c, IMemory m) => c.V0 = 0;
    public static void CallB0(CpuContext c, IMemory m) => c.V0 = 0;
    public static void CallC0(CpuContext c, IMemory m) => c.V0 = 0;
}
