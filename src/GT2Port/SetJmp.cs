using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace GT2Port;

/// <summary>
/// setjmp / longjmp over the twelve-word buffer gt2_main_saveregisters_Impl fills: RA, SP, FP,
/// S0–S7, GP at A0..A0+44.
/// </summary>
public static class SetJmp
{
    /// <summary>Pre-hook of gt2_main_saveregisters: the original saves the registers itself.</summary>
    public static void SaveJmp(CpuContext c, IMemory m)
    {
    }

    /// <summary>
    /// Restores the registers saved at A0, returns A1 in V0 (1 when A1 is 0, as setjmp's second
    /// return is never 0) and unwinds to the innermost dispatcher call entered above the saved SP.
    /// A buffer saved below the current SP lies on another stack (an arcade task's, when the main
    /// side resumes the task), which unwinding cannot reach: the run ends there.
    /// </summary>
    public static void LongJmp(CpuContext c, IMemory m)
    {
        uint buffer = c.A0, savedRa = m.ReadU32(buffer), savedSp = m.ReadU32(buffer + 4u);
        if (savedSp < c.SP)
            throw new StackSwitchException(savedRa);
        c.RA = savedRa;
        c.SP = savedSp;
        c.FP = m.ReadU32(buffer + 8u);
        c.S0 = m.ReadU32(buffer + 12u);
        c.S1 = m.ReadU32(buffer + 16u);
        c.S2 = m.ReadU32(buffer + 20u);
        c.S3 = m.ReadU32(buffer + 24u);
        c.S4 = m.ReadU32(buffer + 28u);
        c.S5 = m.ReadU32(buffer + 32u);
        c.S6 = m.ReadU32(buffer + 36u);
        c.S7 = m.ReadU32(buffer + 40u);
        c.GP = m.ReadU32(buffer + 44u);
        c.V0 = c.A1 == 0 ? 1u : c.A1;
        throw new LongJmpException(c.RA, c.SP);
    }
}

/// <summary>Thrown by a longjmp to a buffer saved on another stack; names the RA it saved.</summary>
public sealed class StackSwitchException(uint returnAddress)
    : Exception($"longjmp to 0x{returnAddress:X8} on another stack")
{
    public uint ReturnAddress { get; } = returnAddress;
}
