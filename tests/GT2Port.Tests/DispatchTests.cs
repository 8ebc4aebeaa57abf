using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using Xunit;

namespace GT2Port.Tests;

public class DispatchTests
{
    [Fact]
    public void ResidentRoutineRunsByItsAddress()
    {
        Boot.Register();
        var m = new ConsoleMemory();
        var c = new CpuContext { SP = 0x801FFFF0 };
        for (uint i = 0; i < 4; i++)
            m.WriteU32(0x80100000 + 4 * i, 0xDEADBEEF);
        c.A0 = 0x80100000;
        c.A1 = 3;
        // 0x8008C314 writes zero to A1 words from A0.
        Dispatcher.Call(c, m, 0x8008C314);
        Assert.Equal([0u, 0u, 0u, 0xDEADBEEF], Enumerable.Range(0, 4).Select(i => m.ReadU32(0x80100000 + 4 * (uint)i)));
    }
}
