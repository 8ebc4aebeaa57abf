/*
 * Stores 128 into both S1+94 and S1+95 and unwinds the 80-byte frame, matching case 2147878380
 * (0x800605EC) of gt2_main_race_switch_func1; unlike the neighbouring entries, it reads no record.
 */
namespace Recompiled;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

public static partial class GranTurismo2
{
    // Function at 0x800605EC
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800605EC(CpuContext c, IMemory m)
    {
        c.V0 = 128u;
        m.WriteU8(c.S1 + 94u, (byte)c.V0);
        m.WriteU8(c.S1 + 95u, (byte)c.V0);
        c.RA = m.ReadU32(c.SP + 76u);
        c.S2 = m.ReadU32(c.SP + 72u);
        c.S1 = m.ReadU32(c.SP + 68u);
        c.S0 = m.ReadU32(c.SP + 64u);
        c.SP = c.SP + 80u;
    }

}
