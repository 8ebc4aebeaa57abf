// Stand-in for the SDK's LibApi critical sections.
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace RecompOne.Runtime.Sdk;

public static class LibApi
{
    public static void EnterCriticalSection(CpuContext c, IMemory m) => c.V0 = 1;
    public static void ExitCriticalSection(CpuContext c, IMemory m) { }
}
