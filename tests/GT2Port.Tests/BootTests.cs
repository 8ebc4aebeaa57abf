using GT2Port;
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
}
