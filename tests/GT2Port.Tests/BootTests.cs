/*
 * Runs the boot entry two ways: Main stops with exit code 1 and prints the address with no
 * routine, and start stops at that same address after setting up a new stack.
 */
using GT2Port;
using Recompiled;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using Xunit;

namespace GT2Port.Tests;

public class BootTests
{
    [Fact]
    public void StartBootsAndNamesWhereItStopped()
    {
        int code = 0;
        string output = Captured.Out(() => code = Boot.Main([]));
        Assert.Equal(1, code);
        Assert.Contains("no routine at 0x8008CE08", output);
    }

    [Fact]
    public void StartMovesToTheStackTheWordAt0x800A8CC4Names()
    {
        Boot.Register();
        var m = new ConsoleMemory();
        m.WriteU32(0x800A8CC4, 0x80180000);
        var c = new CpuContext { SP = 0x801FFFF0, RA = 0x80001234 };
        Assert.Equal(0x8008CE08u, Assert.Throws<MissingRoutineException>(() => GranTurismo2.start(c, m)).Address);
        // The new SP is the word stored at 0x800A8CC4 less a 24-byte frame: 0x80180000 - 24 =
        // 0x8017FFE8.
        Assert.Equal(0x80180000u - 24, c.SP);
        // The caller's SP and RA are kept for the way back.
        Assert.Equal(0x801FFFF0u, m.ReadU32(0x80091168));
        Assert.Equal(0x80001234u, m.ReadU32(0x80091170));
    }
}
