using Recompiled;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using Xunit;

namespace GT2Port.Tests;

public class SetJmpTests
{
    private const uint Stack = 0x801FFE00;

    [Fact]
    public void LongJmpComesBackWhereTheRegistersWereSaved()
    {
        // 0x80083B54 is where gt2_main_arcade_func60's setjmp returns; no resume routine is there.
        var (c, saved) = SetJmpThenLongJmp(new ConsoleMemory(), 0x80083B54);
        Assert.Equal(1u, c.V0);
        Assert.Equal(saved, Registers(c));
    }

    [Fact]
    public void LongJmpGoesOnInTheResumeRoutineOfTheSavedReturnAddress()
    {
        var m = new ConsoleMemory();
        m.WriteU32(Stack + 16, 0x8005D700);
        // setjmp_resume_80083CCC turns the longjmp's 1 into 0 and pops its routine's frame.
        var (c, _) = SetJmpThenLongJmp(m, 0x80083CCC);
        Assert.Equal((0u, Stack + 24, 0x8005D700u), (c.V0, c.SP, c.RA));
    }

    // Saves the registers at 0x801C9538 returning to returnAddress, then runs entry_80083CE8 from
    // there: it longjmps to that buffer with A1 = 1 through 0x8007AD90, the address the routines
    // call gt2_main_task201_reload_regs by (its name carries none, so the start leaves it out).
    private static (CpuContext, uint[]) SetJmpThenLongJmp(IMemory m, uint returnAddress)
    {
        Boot.Register();
        Dispatcher.Register(0x8007AD90, GranTurismo2.gt2_main_task201_reload_regs);
        var c = new CpuContext
        {
            RA = returnAddress, SP = Stack, FP = Stack + 64, GP = 0x800A0000, A0 = 0x801C9538,
            S0 = 1, S1 = 2, S2 = 3, S3 = 4, S4 = 5, S5 = 6, S6 = 7, S7 = 8,
        };
        GranTurismo2.gt2_main_saveregisters(c, m);
        Assert.Equal(0u, c.V0);
        var saved = Registers(c);
        c.SP -= 256;
        c.FP = c.GP = c.S0 = c.S1 = c.S2 = c.S3 = c.S4 = c.S5 = c.S6 = c.S7 = 0;
        Dispatcher.Call(c, m, 0x80083CE8);
        return (c, saved);
    }

    private static uint[] Registers(CpuContext c) =>
        [c.RA, c.SP, c.FP, c.S0, c.S1, c.S2, c.S3, c.S4, c.S5, c.S6, c.S7, c.GP];
}
