// Stand-in for the recompiler runtime's CPU context: the console's R3000A registers by the
// names the recompiled routines use.
namespace RecompOne.Runtime.Context;

public sealed class CpuContext
{
    /// <summary>The zero register: reads 0, ignores writes.</summary>
    public uint Zero { get => 0; set { } }
    public uint ZERO { get => 0; set { } }
    public uint ZR { get => 0; set { } }

    public uint At, V0, V1, A0, A1, A2, A3;
    public uint T0, T1, T2, T3, T4, T5, T6, T7, T8, T9;
    public uint S0, S1, S2, S3, S4, S5, S6, S7;
    public uint K0, GP, SP, FP, RA;
    public uint LO, HI;

    /// <summary>Coprocessor 0 registers the routines touch.</summary>
    public uint EPC, SR, Cause;
}
