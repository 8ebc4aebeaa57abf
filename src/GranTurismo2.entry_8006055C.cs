/*
 * Copies bytes 49, 52, 63 and 66 of the 76-byte record selected by the halfword at S1+6064 into
 * S1+102, 103, 106 and 107, then unwinds the 80-byte frame. These are the same four copies that
 * entry_800604C8 makes conditionally, and the body matches case 2147878236 (0x8006055C).
 */
namespace Recompiled;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

public static partial class GranTurismo2
{
    // Function at 0x8006055C
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8006055C(CpuContext c, IMemory m)
    {
        c.V1 = (uint)(short)m.ReadU16(c.S1 + 6064u);
        // 76·n again: n=2 gives 152, so the record is at S1+2592.
        c.V0 = c.V1 << 2;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 - c.V1;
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
