/*
 * Blends the record for index A0 between two 92-byte snapshots in the block returned by
 * 0x800122C4. The signed halfword at block+184 selects S7 = block + flag*92, and entry_8003F09C
 * first refills the other snapshot, S6, from the record. With t the halfword at block+190, words
 * are mixed as weight 4096-t on the S7 value plus weight t on the S6 value through 0x80075A5C.
 * Halfword pairs go through 0x8003EFF0 and on to 0x80044EA4, and the word at record+1540 goes
 * through entry_8003F200.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8003F2F0(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 88u;
        m.WriteU32(c.SP + 52, c.S1);
        c.S1 = c.A0;
        m.WriteU32(c.SP + 48, c.S0);
        c.S0 = 2148204544u;
        c.S0 = c.S0 - 27392;
        c.S0 = c.S0 + 392;
        m.WriteU32(c.SP + 84, c.RA);
        m.WriteU32(c.SP + 80, c.FP);
        m.WriteU32(c.SP + 76, c.S7);
        m.WriteU32(c.SP + 72, c.S6);
        m.WriteU32(c.SP + 68, c.S5);
        m.WriteU32(c.SP + 64, c.S4);
        m.WriteU32(c.SP + 60, c.S3);
        m.WriteU32(c.SP + 56, c.S2);
        c.RA = 0x8003F330;
        Dispatcher.Call(c, m, 0x800122C4);
        // The record sits at base + A0*2880 + 44, built as A0*3, then times 15, then shifted left
        // by 6; for example, A0 = 5 gives 15, then 225, then 14400.
        c.A0 = c.S1 << 1;
        c.A0 = c.A0 + c.S1;
        c.V1 = c.A0 << 4;
        c.V1 = c.V1 - c.A0;
        c.V1 = c.V1 << 6;
        c.V1 = c.V1 + c.S0;
        c.S4 = c.V1 + 44;
        c.A1 = c.S4;
        c.S5 = 0u;
        c.S2 = c.S4;
        c.S0 = c.V0;
        c.A2 = (uint)(short)m.ReadU16(c.S0 + 184);
        c.V1 = 1u;
        // (1 - flag)*92 and flag*92 are each built as times 3, times 8, minus one, times 4; a flag
        // of 0 puts S6 at block+92 and S7 at block+0.
        c.V1 = c.V1 - c.A2;
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 << 2;
        c.S6 = c.S0 + c.V0;
        c.A0 = c.S6;
        c.V0 = c.A2 << 1;
        c.V0 = c.V0 + c.A2;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 - c.A2;
        c.V0 = c.V0 << 2;
        c.S7 = c.S0 + c.V0;
        // The snapshot must be taken before any blended value is written back below, or S6 would
        // hold blended values rather than the record's prior state.
        c.RA = 0x8003F3A0;
        Dispatcher.Call(c, m, 0x8003F09C);
        c.S1 = c.S6;
        c.S3 = c.S7;
        c.V1 = (uint)m.ReadU16(c.S0 + 190);
        // The two weights sum to 4096; for example, t = 1024 gives 3072 on S7 and 1024 on S6. They
        // sit in the high halves of SP+40 and FP, so an arithmetic right shift by 16 yields them
        // sign-extended.
        c.V0 = 4096u;
        c.V0 = c.V0 - c.V1;
        m.WriteU16(c.SP + 24, (ushort)c.V0);
        c.V0 = c.V0 << 16;
        m.WriteU16(c.SP + 32, (ushort)c.V1);
        c.FP = c.V1 << 16;
        m.WriteU32(c.SP + 40, c.V0);
        do
        {
            c.A1 = m.ReadU32(c.S3);
            c.S3 = c.S3 + 4;
            c.T0 = m.ReadU32(c.SP + 40);
            c.S5 = c.S5 + 1;
            c.A0 = (uint)(((int)c.T0) >> 16);
            c.RA = 0x8003F3E0;
            Dispatcher.Call(c, m, 0x80075A5C);
            c.A0 = (uint)(((int)c.FP) >> 16);
            c.A1 = m.ReadU32(c.S1);
            c.S1 = c.S1 + 4;
            c.S0 = c.V0;
            c.RA = 0x8003F3F4;
            Dispatcher.Call(c, m, 0x80075A5C);
            c.S0 = c.S0 + c.V0;
            m.WriteU32(c.S2 + 1628, c.S0);
            // Three passes blend snapshot words 0, 4 and 8 into record+1628, +1632 and +1636.
            c.V0 = c.S5 < 3 ? 1u : 0u;
            if (c.V0 == 0)
            {
                break;
            }
            c.S2 = c.S2 + 4;
            Irq.Poll(c, m);
        } while (true);
        c.S2 = c.S2 + 4;
        c.T0 = m.ReadU16(c.SP + 24);
        c.A1 = (uint)(short)m.ReadU16(c.S7 + 80);
        c.A3 = (uint)(short)m.ReadU16(c.S6 + 80);
        c.S2 = c.T0 << 16;
        c.S2 = (uint)(((int)c.S2) >> 16);
        c.T0 = m.ReadU16(c.SP + 32);
        c.A0 = c.S2;
        c.S1 = c.T0 << 16;
        c.S1 = (uint)(((int)c.S1) >> 16);
        c.A2 = c.S1;
        c.RA = 0x8003F434;
        Dispatcher.Call(c, m, 0x8003EFF0);
        c.S5 = c.V0;
        c.A0 = c.S2;
        c.A1 = (uint)(short)m.ReadU16(c.S7 + 82);
        c.A3 = (uint)(short)m.ReadU16(c.S6 + 82);
        c.A2 = c.S1;
        c.RA = 0x8003F44C;
        Dispatcher.Call(c, m, 0x8003EFF0);
        c.A0 = c.S2;
        c.A2 = c.S1;
        c.A1 = (uint)(short)m.ReadU16(c.S7 + 84);
        c.A3 = (uint)(short)m.ReadU16(c.S6 + 84);
        c.S0 = c.V0;
        c.RA = 0x8003F464;
        Dispatcher.Call(c, m, 0x8003EFF0);
        // The results for halfword offsets 80, 82 and 84 go as the fourth argument and as the
        // stack arguments at SP+16 and SP+20, along with three record addresses 8 bytes apart.
        c.A0 = c.S4 + 1640;
        c.A1 = c.S4 + 1648;
        c.A2 = c.S4 + 1656;
        c.A3 = c.S5;
        c.S3 = c.V0;
        m.WriteU32(c.SP + 16, c.S0);
        m.WriteU32(c.SP + 20, c.S3);
        c.RA = 0x8003F484;
        Dispatcher.Call(c, m, 0x80044EA4);
        c.V0 = m.ReadU32(c.S4 + 1628);
        c.V1 = m.ReadU32(c.S4 + 1632);
        m.WriteU32(c.S4 + 1664, c.V0);
        m.WriteU32(c.S4 + 1668, c.V1);
        c.A1 = m.ReadU32(c.S7 + 44);
        c.A0 = c.S2;
        c.RA = 0x8003F4A0;
        Dispatcher.Call(c, m, 0x80075A5C);
        c.A0 = c.S1;
        c.A1 = m.ReadU32(c.S6 + 44);
        c.S0 = c.V0;
        c.RA = 0x8003F4B0;
        Dispatcher.Call(c, m, 0x80075A5C);
        c.A0 = c.S2;
        c.S0 = c.S0 + c.V0;
        m.WriteU32(c.S4 + 1672, c.S0);
        c.A1 = (uint)(short)m.ReadU16(c.S7 + 88);
        c.A3 = (uint)(short)m.ReadU16(c.S6 + 88);
        c.A2 = c.S1;
        c.RA = 0x8003F4CC;
        Dispatcher.Call(c, m, 0x8003EFF0);
        c.S5 = c.V0;
        c.A0 = c.S2;
        c.A1 = (uint)(short)m.ReadU16(c.S7 + 90);
        c.A3 = (uint)(short)m.ReadU16(c.S6 + 90);
        c.A2 = c.S1;
        c.RA = 0x8003F4E4;
        Dispatcher.Call(c, m, 0x8003EFF0);
        // This call reuses S3, the result for offset 84, as its sixth argument.
        c.A0 = c.S4 + 1676;
        c.A1 = c.S4 + 1684;
        c.A2 = c.S4 + 1692;
        c.A3 = c.S5;
        m.WriteU32(c.SP + 16, c.V0);
        m.WriteU32(c.SP + 20, c.S3);
        c.RA = 0x8003F500;
        Dispatcher.Call(c, m, 0x80044EA4);
        // Snapshot offset 72 holds the copy of record+1540, so the blended result is written back
        // there.
        c.A0 = c.S2;
        c.A1 = m.ReadU32(c.S7 + 72);
        c.A3 = m.ReadU32(c.S6 + 72);
        c.A2 = c.S1;
        c.RA = 0x8003F514;
        Dispatcher.Call(c, m, 0x8003F200);
        m.WriteU32(c.S4 + 1540, c.V0);
        c.RA = m.ReadU32(c.SP + 84);
        c.FP = m.ReadU32(c.SP + 80);
        c.S7 = m.ReadU32(c.SP + 76);
        c.S6 = m.ReadU32(c.SP + 72);
        c.S5 = m.ReadU32(c.SP + 68);
        c.S4 = m.ReadU32(c.SP + 64);
        c.S3 = m.ReadU32(c.SP + 60);
        c.S2 = m.ReadU32(c.SP + 56);
        c.S1 = m.ReadU32(c.SP + 52);
        c.S0 = m.ReadU32(c.SP + 48);
        c.SP = c.SP + 88u;
    }
}
