/*
 * Restores the record for index A0 (at base + A0*2880 + 44, as in entry_8003F2F0) from the
 * snapshot at block + (1 - flag)*92 using entry_8003F16C, where the block comes from 0x800122C4
 * and flag is the halfword at block+184. It then stores 1 - flag back, so 0 becomes 1 and 1
 * becomes 0. This makes the restored snapshot the one entry_8003F2F0 next treats as S7.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8003F548(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 24, c.S2);
        c.S2 = c.A0;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = 2148204544u;
        c.S0 = c.S0 - 27392;
        c.S0 = c.S0 + 392;
        m.WriteU32(c.SP + 28, c.RA);
        m.WriteU32(c.SP + 20, c.S1);
        c.RA = 0x8003F570;
        Dispatcher.Call(c, m, 0x800122C4);
        c.S1 = c.V0;
        c.V0 = c.S2 << 1;
        c.V0 = c.V0 + c.S2;
        c.A0 = c.V0 << 4;
        c.A0 = c.A0 - c.V0;
        c.A0 = c.A0 << 6;
        c.A0 = c.A0 + c.S0;
        c.S0 = 1u;
        c.V0 = (uint)(short)m.ReadU16(c.S1 + 184);
        c.A0 = c.A0 + 44;
        c.V0 = c.S0 - c.V0;
        c.A1 = c.V0 << ((int)c.S0 & 31);
        c.A1 = c.A1 + c.V0;
        c.A1 = c.A1 << 3;
        c.A1 = c.A1 - c.V0;
        c.A1 = c.A1 << 2;
        c.A1 = c.S1 + c.A1;
        c.RA = 0x8003F5B8;
        Dispatcher.Call(c, m, 0x8003F16C);
        c.V0 = m.ReadU16(c.S1 + 184);
        c.S0 = c.S0 - c.V0;
        m.WriteU16(c.S1 + 184, (ushort)c.S0);
        c.RA = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32u;
    }
}
