// Stand-in for the recompiler runtime's interrupt controller: where the console would take an
// interrupt. No device of this stand-in raises one.
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace RecompOne.Runtime.Interrupts;

public static class Irq
{
    public static void Poll(CpuContext c, IMemory m)
    {
    }
}
