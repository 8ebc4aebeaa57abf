/*
 * Writes one 8-byte entry at S2 and returns 1 in V0 when the signed halfword index at S4+6108 is 5
 * or more; below 5 it writes nothing and returns S0 unchanged.
 */
namespace Recompiled;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

public static partial class GranTurismo2
{
    // Function at 0x8006039C
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8006039C(CpuContext c, IMemory m)
    {
        c.V1 = (uint)(short)m.ReadU16(c.S4 + 6108u);
        // Signed test, so a negative index also takes the no-write path.
        c.V0 = (uint)((int)c.V1 < 5 ? 1 : 0);
        if (c.V0 != 0u)
        {
            c.V0 = c.S0;
        }
        else
        {
            c.V0 = c.S0;
            c.V0 = (uint)m.ReadU8(c.S4 + 111u);
            m.WriteU16(c.S2, (ushort)c.V0);
            // The record is at S4+5696 plus 32 times the index; index 5 gives S4+5856. The fields
            // are: +0 the byte at S4+111, +2 record byte 24, +4 record byte 25, and +6 the
            // constant 1.
            c.V0 = c.V1 << 5;
            c.V0 = c.V0 + 5696u;
            c.V0 = c.S4 + c.V0;
            c.V1 = (uint)m.ReadU8(c.V0 + 25u);
            c.S0 = 1u;
            m.WriteU16(c.S2 + 4u, (ushort)c.V1);
            c.V1 = (uint)m.ReadU8(c.V0 + 24u);
            c.V0 = c.S0;
            m.WriteU16(c.S2 + 6u, (ushort)c.V0);
            m.WriteU16(c.S2 + 2u, (ushort)c.V1);
            c.V0 = c.S0;
        }
        // Same 96-byte frame layout and restore as in entry_800602D4.
        c.RA = m.ReadU32(c.SP + 92u);
        c.S6 = m.ReadU32(c.SP + 88u);
        c.S5 = m.ReadU32(c.SP + 84u);
        c.S4 = m.ReadU32(c.SP + 80u);
        c.S3 = m.ReadU32(c.SP + 76u);
        c.S2 = m.ReadU32(c.SP + 72u);
        c.S1 = m.ReadU32(c.SP + 68u);
        c.S0 = m.ReadU32(c.SP + 64u);
        c.SP = c.SP + 96u;
    }

}
