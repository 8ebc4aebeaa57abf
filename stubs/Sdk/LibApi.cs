// Stand-in for the SDK's LibApi critical sections: as the BIOS call does, they turn the interrupt
// enable bit (IEc) and hardware interrupt mask bit (IM2) of SR, 0x401, off and on.
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace RecompOne.Runtime.Sdk;

public static class LibApi
{
    // 1 when interrupts were enabled before, 0 when they already were off.
    public static void EnterCriticalSection(CpuContext c, IMemory m)
    {
        c.V0 = (c.SR & 0x401) == 0x401 ? 1u : 0u;
        c.SR &= ~0x401u;
    }

    public static void ExitCriticalSection(CpuContext c, IMemory m) => c.SR |= 0x401;
}
