/*
 * Same setup as entry_8003F5E0 but with no extra arguments. After 0x800350FC gets the second
 * entry's address + 8 and A0, the first entry's byte 1 is set to 2 instead of 1. The second
 * entry's halfword at +0 and its bytes at +2 and +3 are all zeroed.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8003F6B8(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 24, c.S2);
        c.S2 = c.A0;
        m.WriteU32(c.SP + 28, c.RA);
        m.WriteU32(c.SP + 20, c.S1);
        m.WriteU32(c.SP + 16, c.S0);
        c.RA = 0x8003F6D4;
        Dispatcher.Call(c, m, 0x8001236C);
        c.S1 = c.V0;
        c.RA = 0x8003F6DC;
        Dispatcher.Call(c, m, 0x800122D0);
        c.S0 = c.V0;
        c.A0 = c.S0 + 8;
        c.A1 = c.S2;
        c.RA = 0x8003F6EC;
        Dispatcher.Call(c, m, 0x800350FC);
        c.V0 = 2u;
        m.WriteU8(c.S1 + 1, (byte)c.V0);
        c.V0 = 1u;
        m.WriteU8(c.S1 + 0, (byte)c.V0);
        m.WriteU16(c.S1 + 2, (ushort)0);
        m.WriteU16(c.S0, (ushort)0);
        m.WriteU8(c.S0 + 2, (byte)0);
        m.WriteU8(c.S0 + 3, (byte)0);
        c.RA = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32u;
    }
}
