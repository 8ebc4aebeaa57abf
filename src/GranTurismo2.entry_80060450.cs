/*
 * Copies bytes 31 and 34 of the current 76-byte record into S1+96 and S1+97, then pops the 80-byte
 * frame; the body matches case 2147877968 (0x80060450) of gt2_main_race_switch_func1.
 */
namespace Recompiled;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

public static partial class GranTurismo2
{
    // Function at 0x80060450
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80060450(CpuContext c, IMemory m)
    {
        c.V1 = (uint)(short)m.ReadU16(c.S1 + 6064u);
        // The shifts compute 76·n as ((4n+n)·4−n)·4; for n=3 that is 228, so the record sits at
        // S1+2668.
        c.V0 = c.V1 << 2;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + 2440u;
        c.V0 = c.S1 + c.V0;
        c.V1 = (uint)m.ReadU8(c.V0 + 31u);
        m.WriteU8(c.S1 + 96u, (byte)c.V1);
        c.V0 = (uint)m.ReadU8(c.V0 + 34u);
        m.WriteU8(c.S1 + 97u, (byte)c.V0);
        c.RA = m.ReadU32(c.SP + 76u);
        c.S2 = m.ReadU32(c.SP + 72u);
        c.S1 = m.ReadU32(c.SP + 68u);
        c.S0 = m.ReadU32(c.SP + 64u);
        c.SP = c.SP + 80u;
    }

}
