using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using Xunit;

namespace GT2Port.Tests;

public class OverlayTests
{
    [Fact]
    public void CallsIntoTheOverlayAreaReachTheOverlayLastLoaded()
    {
        Boot.Register();
        var m = new ConsoleMemory();
        try
        {
            Assert.Equal(0x80010088u, Assert.Throws<MissingRoutineException>(
                () => Dispatcher.Call(new CpuContext(), m, 0x80010088)).Address);

            // Index 5 is gt2_06, whose routine at 0x80010088 stores A1 at A0+68.
            Load(m, 5, 0x800114E0);
            Dispatcher.Call(new CpuContext { A0 = 0x80100000, A1 = 0x1234 }, m, 0x80010088);
            Assert.Equal(0x1234u, m.ReadU32(0x80100044));

            // Index 0 is gt2_01, whose routine there writes the width 320 at A0+4; index 6 names
            // no overlay and leaves gt2_01 active.
            Load(m, 0, 0x80011F64);
            Load(m, 6, 0x80011F64);
            Run(() => Dispatcher.Call(new CpuContext { SP = 0x801FFFF0, A0 = 0x80100100 }, m, 0x80010088));
            Assert.Equal(320, m.ReadU16(0x80100104));
        }
        finally
        {
            Dispatcher.ActiveOverlay = null;
        }
    }

    [Fact]
    public void VolLookupReturnsItsSectorAndTracesItsIndex()
    {
        Boot.Register();
        var m = new ConsoleMemory();
        // Entry 3's byte offset sits at 0x801E3600 + 3 * 4.
        m.WriteU32(0x801E360C, 0x57FF);
        var c = new CpuContext { A0 = 3 };
        string error = Captured.Error(() => Dispatcher.Call(c, m, 0x8005D74C));
        Assert.Equal(0x57FFu / 2048, c.V0);
        Assert.Contains("VOL entry 3", error);
    }

    [Fact]
    public void OverlayRoutinesRunWithTheirOwnConstants()
    {
        Boot.Register();
        var m = new ConsoleMemory();
        try
        {
            // gt2_03's routine at 0x8001336C returns the resident table at 0x8007F4A8.
            Dispatcher.ActiveOverlay = Boot.Overlays[2];
            var c = new CpuContext { SP = 0x801FFFF0 };
            Dispatcher.Call(c, m, 0x8001336C);
            Assert.Equal(0x8007F4A8u, c.V0);

            // gt2_01's countdown at 0x80050EE4: armed with 24, the first call counts to 23 and
            // answers 1, still running.
            Dispatcher.ActiveOverlay = Boot.Overlays[0];
            m.WriteU32(0x801D0000 - 28508, 0x80100000);
            m.WriteU32(0x80100000 + 456, 0x80101000);
            m.WriteU16(0x80101000 + 20, 24);
            Dispatcher.Call(c, m, 0x80050EE4);
            Assert.Equal(23, m.ReadU16(0x80101000 + 20));
            Assert.Equal(1u, c.V0);
        }
        finally
        {
            Dispatcher.ActiveOverlay = null;
        }
    }

    [Fact]
    public void AnUpdatePassWithTheGlobalByteSetOnlyRebuildsTheViewport()
    {
        Boot.Register();
        var m = new ConsoleMemory();
        try
        {
            // gt2_01's pass at 0x800100F4: with the byte at 0x800B0000 - 27364 set, 0x800102D8
            // rebuilds the viewport (320 by 240 at the record) and goes on to the resident drawer.
            // The pad's bit 256, which 0x800109FC reads to halve the height, is not read.
            Dispatcher.ActiveOverlay = Boot.Overlays[0];
            m.WriteU8(0x800B0000 - 27364, 1);
            m.WriteU32(0x80100000 + 156, 0x80101000);
            m.WriteU32(0x80101000 + 108, 256);
            var c = new CpuContext { SP = 0x801FFFF0, A0 = 0x80100000 };
            Assert.Equal(0x8007B320u, Assert.Throws<MissingRoutineException>(
                () => Dispatcher.Call(c, m, 0x800100F4)).Address);
            Assert.Equal(320, m.ReadU16(0x80100004));
            Assert.Equal(240, m.ReadU16(0x80100006));
        }
        finally
        {
            Dispatcher.ActiveOverlay = null;
        }
    }

    // The loader's own body goes on to routines this build lacks, after the hook has run.
    private static void Load(IMemory m, uint index, uint entry) =>
        Run(() => Dispatcher.Call(new CpuContext { SP = 0x801FFFF0, A0 = index, A1 = entry }, m, 0x8005DA7C));

    private static void Run(Action call)
    {
        try
        {
            call();
        }
        catch (MissingRoutineException)
        {
        }
    }
}
