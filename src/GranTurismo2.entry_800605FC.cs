/*
 * Copies bytes 70 and 74 of the 76-byte record selected by the halfword at S1+6064 into S1+108 and
 * S1+109, then unwinds the 80-byte frame; it matches case 2147878396 (0x800605FC) of
 * gt2_main_race_switch_func1.
 */
namespace Recompiled;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

public static partial class GranTurismo2
{
    // Function at 0x800605FC
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800605FC(CpuContext c, IMemory m)
    {
        c.V1 = (uint)(short)m.ReadU16(c.S1 + 6064u);
        // Same 76·n stride; n=4 gives 304, so the record is at S1+2744.
        c.V0 = c.V1 << 2;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + 2440u;
        c.V0 = c.S1 + c.V0;
        c.V1 = (uint)m.ReadU8(c.V0 + 70u);
        m.WriteU8(c.S1 + 108u, (byte)c.V1);
        c.V0 = (uint)m.ReadU8(c.V0 + 74u);
        m.WriteU8(c.S1 + 109u, (byte)c.V0);
        c.RA = m.ReadU32(c.SP + 76u);
        c.S2 = m.ReadU32(c.SP + 72u);
        c.S1 = m.ReadU32(c.SP + 68u);
        c.S0 = m.ReadU32(c.SP + 64u);
        c.SP = c.SP + 80u;
    }
}
