using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using Xunit;

namespace GT2Port.Tests;

public class SetJmpTests
{
    private const uint Stack = 0x801FFE00;

    [Fact]
    public void GameMainLoadsItsOverlayAndLongJmpsBackIntoTask1()
    {
        Boot.Register();
        var m = new ConsoleMemory();
        // Routines this build lacks on gt2_main's way answer as returning, for this memory only.
        foreach (uint address in new uint[] { 0x80085A98, 0x80010E14, 0x80078370, 0x800783DC, 0x8007AB74,
                     0x80082FAC, 0x8008C908, 0x8005D9BC })
            Dispatcher.Register(address, (_, mem) =>
            {
                if (mem != m)
                    throw new MissingRoutineException(address);
            });
        // gt2_load_overlay_default(5) takes its entry from word 5 of the table at 0x80091174:
        // gt2_06's 0x80011314 adds one to the word at A0 + 320, A0 being the first of the words
        // the loader stores for gt2_main_task1 (0 here).
        m.WriteU32(0x80091188, 0x80011314);
        m.WriteU32(0x80000140, 41);
        var c = new CpuContext { SP = Stack, RA = 0x8005D698, S0 = 7 };
        try
        {
            Dispatcher.ActiveOverlay = null;
            Dispatcher.Call(c, m, 0x8005D6E0);
            Assert.Equal("gt2_06", Dispatcher.ActiveOverlay.Name);
        }
        finally
        {
            Dispatcher.ActiveOverlay = null;
        }
        Assert.Equal(42u, m.ReadU32(0x80000140));
        Assert.Equal((0u, Stack, 0x8005D698u, 7u), (c.V0, c.SP, c.RA, c.S0));
    }

    [Fact]
    public void LongJmpToAnotherStackEndsTheRun()
    {
        Boot.Register();
        var m = new ConsoleMemory();
        // An arcade task saves its registers at 0x801C9538 on its own stack, below the main one.
        var c = new CpuContext { SP = 0x80180000, A0 = 0x801C9538, RA = 0x80083B54 };
        Dispatcher.Call(c, m, 0x8007AD58);
        // Back on the main stack, entry_80083CE8 longjmps to that buffer.
        c.SP = Stack;
        Assert.Equal(0x80083B54u, Assert.Throws<StackSwitchException>(() => Dispatcher.Call(c, m, 0x80083CE8)).ReturnAddress);
    }
}
