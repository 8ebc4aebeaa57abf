/*
 * Copies four bytes of the 76-byte record n at S1+2440+76·n, with n taken from S1+6064, into
 * S1+100, 101, 104 and 105. It then calls the routine at 2147874816 with A0 = S1. Unless that call
 * returns exactly 1, it also copies bytes 49, 52, 63 and 66 into S1+102, 103, 106 and 107. The
 * body matches case 2147878088 (0x800604C8) of gt2_main_race_switch_func1.
 */
namespace Recompiled;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

public static partial class GranTurismo2
{
    // Function at 0x800604C8
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800604C8(CpuContext c, IMemory m)
    {
        c.V1 = (uint)(short)m.ReadU16(c.S1 + 6064u);
        c.V0 = c.V1 << 2;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + 2440u;
        // S0 holds the record address across the call, because the code reads the record again
        // afterwards.
        c.S0 = c.S1 + c.V0;
        c.V0 = (uint)m.ReadU8(c.S0 + 42u);
        m.WriteU8(c.S1 + 100u, (byte)c.V0);
        c.V0 = (uint)m.ReadU8(c.S0 + 45u);
        m.WriteU8(c.S1 + 101u, (byte)c.V0);
        c.V0 = (uint)m.ReadU8(c.S0 + 56u);
        m.WriteU8(c.S1 + 104u, (byte)c.V0);
        c.V0 = (uint)m.ReadU8(c.S0 + 59u);
        c.A0 = c.S1;
        m.WriteU8(c.S1 + 105u, (byte)c.V0);
        // RA is set to the resume address before control passes to the routine at 2147874816.
        c.RA = 2147878176u;
        Dispatcher.Call(c, m, 2147874816u);
        // XOR with 1 yields zero only for a return value of exactly 1; 0, 2 or any other value
        // runs the second copy group.
        c.V0 = c.V0 ^ 1u;
        if (c.V0 != 0u)
        {
            c.V0 = (uint)m.ReadU8(c.S0 + 49u);
            m.WriteU8(c.S1 + 102u, (byte)c.V0);
            c.V0 = (uint)m.ReadU8(c.S0 + 52u);
            m.WriteU8(c.S1 + 103u, (byte)c.V0);
            c.V0 = (uint)m.ReadU8(c.S0 + 63u);
            m.WriteU8(c.S1 + 106u, (byte)c.V0);
            c.V0 = (uint)m.ReadU8(c.S0 + 66u);
            m.WriteU8(c.S1 + 107u, (byte)c.V0);
        }
        c.RA = m.ReadU32(c.SP + 76u);
        c.S2 = m.ReadU32(c.SP + 72u);
        c.S1 = m.ReadU32(c.SP + 68u);
        c.S0 = m.ReadU32(c.SP + 64u);
        c.SP = c.SP + 80u;
    }

}
