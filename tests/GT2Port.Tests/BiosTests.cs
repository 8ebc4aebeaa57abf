using System.Text;
using Recompiled;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using Xunit;

namespace GT2Port.Tests;

public class BiosTests
{
    private readonly ConsoleMemory m = new();
    private readonly CpuContext c = new() { SP = 0x801FFFF0 };

    public BiosTests() => Boot.Register();

    private void Put(uint address, string text)
    {
        var bytes = Encoding.ASCII.GetBytes(text + "\0");
        for (int i = 0; i < bytes.Length; i++)
            m.WriteU8(address + (uint)i, bytes[i]);
    }

    [Fact]
    public void StrncmpComparesAtMostNBytesAndStopsAtTheEnd()
    {
        Put(0x80100000, "ABCD");
        Put(0x80100010, "ABXD");
        Put(0x80100020, "AB");
        uint Strncmp(uint a, uint b, uint n)
        {
            (c.A0, c.A1, c.A2) = (a, b, n);
            GranTurismo2.strncmp(c, m);
            return c.V0;
        }
        Assert.Equal(0u, Strncmp(0x80100000, 0x80100010, 2));
        Assert.Equal(unchecked((uint)('C' - 'X')), Strncmp(0x80100000, 0x80100010, 4));
        Assert.Equal(0u, Strncmp(0x80100020, 0x80100020, 100));
    }

    [Fact]
    public void PrintfTakesArgumentsFromA1ToA3ThenFromTheStack()
    {
        Put(0x80100000, "%s|%5d|%-4x|%04X|%c|%.2s%%");
        Put(0x80100040, "car");
        Put(0x80100050, "gt2");
        (c.A0, c.A1, c.A2, c.A3) = (0x80100000, 0x80100040, unchecked((uint)-42), 0xAB);
        // The fifth word of the call and on sit at SP+16 and up.
        m.WriteU32(c.SP + 16, 0x1F);
        m.WriteU32(c.SP + 20, 'z');
        m.WriteU32(c.SP + 24, 0x80100050);
        string output = Captured.Out(() => GranTurismo2.printf(c, m));
        Assert.Equal("car|  -42|ab  |001F|z|gt%", output);
        Assert.Equal((uint)output.Length, c.V0);
    }

    [Fact]
    public void DeviceWaitsEndAtOnce()
    {
        // Starts an SPU transfer on DMA channel 4, then waits for that channel through the shared
        // wait: V0 is 0 when the channel went idle, its busy bit on timeout.
        (c.A0, c.A1, c.A2, c.A3) = (0x80100000, 0x1000, 256, 0);
        GranTurismo2.gt2_main_task0b210202(c, m);
        c.A0 = 4;
        Dispatcher.Call(c, m, 0x8007C32C);
        Assert.Equal(0u, c.V0);
        // The GPU wait's timeout path calls a routine this build does not hold.
        Assert.Null(Record.Exception(() => GranTurismo2.gt2_main_task07020(c, m)));
    }
}
