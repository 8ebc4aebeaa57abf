using GT2Port;
using Xunit;

namespace GT2Port.Tests;

public class BootTests
{
    [Fact]
    public void StartBootsAndNamesWhereItStopped()
    {
        var output = new StringWriter();
        var previous = Console.Out;
        Console.SetOut(output);
        int code;
        try
        {
            code = Boot.Main([]);
        }
        finally
        {
            Console.SetOut(previous);
        }
        Assert.Equal(1, code);
        Assert.Contains("no routine at 0x8008CE08", output.ToString());
    }
}
