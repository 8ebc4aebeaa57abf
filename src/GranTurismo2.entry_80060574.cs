/*
 * Finishes a record lookup from whatever V0 holds on entry, then makes the four copies of
 * entry_8006055C and unwinds the same 80-byte frame.
 */
namespace Recompiled;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

public static partial class GranTurismo2
{
    // Function at 0x80060574
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80060574(CpuContext c, IMemory m)
    {
        // The record is at S1+2440+4·V0. With V0 = 19·n, as the 76·n sequence holds after its
        // subtraction step, this is record n; for example, V0 = 38 gives S1+2592.
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + 2440u;
        c.V0 = c.S1 + c.V0;
        c.V1 = (uint)m.ReadU8(c.V0 + 49u);
        m.WriteU8(c.S1 + 102u, (byte)c.V1);
        c.V1 = (uint)m.ReadU8(c.V0 + 52u);
        m.WriteU8(c.S1 + 103u, (byte)c.V1);
        c.V1 = (uint)m.ReadU8(c.V0 + 63u);
        m.WriteU8(c.S1 + 106u, (byte)c.V1);
        c.V0 = (uint)m.ReadU8(c.V0 + 66u);
        m.WriteU8(c.S1 + 107u, (byte)c.V0);
        c.RA = m.ReadU32(c.SP + 76u);
        c.S2 = m.ReadU32(c.SP + 72u);
        c.S1 = m.ReadU32(c.SP + 68u);
        c.S0 = m.ReadU32(c.SP + 64u);
        c.SP = c.SP + 80u;
    }

}
