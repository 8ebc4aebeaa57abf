/*
 * Fills two entries obtained from 0x8001236C (S0) and 0x800122D0 (S4). After passing S4+8 and A0
 * to 0x800350FC, it sets bytes 0 and 1 of the first entry to 1 and clears its halfword at +2. It
 * stores the low 16 bits of A1 at S4+0, the low byte of A2 at S4+2, and a value from 0 to 2 at
 * S4+3.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8003F5E0(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 40u;
        m.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A0;
        m.WriteU32(c.SP + 24, c.S2);
        c.S2 = c.A1;
        m.WriteU32(c.SP + 28, c.S3);
        c.S3 = c.A2;
        m.WriteU32(c.SP + 36, c.RA);
        m.WriteU32(c.SP + 32, c.S4);
        m.WriteU32(c.SP + 16, c.S0);
        c.RA = 0x8003F60C;
        Dispatcher.Call(c, m, 0x8001236C);
        c.S0 = c.V0;
        c.RA = 0x8003F614;
        Dispatcher.Call(c, m, 0x800122D0);
        c.S4 = c.V0;
        c.A0 = c.S4 + 8;
        c.A1 = c.S1;
        c.RA = 0x8003F624;
        Dispatcher.Call(c, m, 0x800350FC);
        c.V0 = 1u;
        m.WriteU8(c.S0 + 1, (byte)c.V0);
        m.WriteU8(c.S0 + 0, (byte)c.V0);
        c.V0 = 2149384192u;
        c.V0 = c.V0 - 26400;
        c.V1 = 49020;
        c.V0 = c.V0 + c.V1;
        m.WriteU16(c.S0 + 2, (ushort)0);
        m.WriteU16(c.S4, (ushort)c.S2);
        m.WriteU8(c.S4 + 2, (byte)c.S3);
        c.V1 = m.ReadU8(c.V0 + 8);
        c.V0 = 1u;
        // The word at a fixed address is offset by 50 when the flag byte equals 1 and by 100
        // otherwise.
        if (c.V1 != c.V0)
        {
            c.V0 = 2147745792u;
            c.V0 = m.ReadU32(c.V0 + 28516);
            c.A0 = c.V0 + 100;
        }
        else
        {
            c.V0 = 2147745792u;
            c.V0 = m.ReadU32(c.V0 + 28516);
            c.A0 = c.V0 + 50;
        }
        // Multiplying by 0xAAAAAAAB and shifting HI right by 1 gives A0/3 for any unsigned 32-bit
        // A0, so V0 becomes A0 mod 3; for example, 107 gives 35 with remainder 2.
        c.V0 = 2863267840u;
        c.V0 = c.V0 | 43691;
        //multu c.A0,c.V0
        {
            System.UInt64 multResult = (System.UInt64)(c.A0) * (System.UInt64)(c.V0);
            c.LO = (System.UInt32)multResult;
            c.HI = (System.UInt32)(multResult >> 32);
        }
        c.A3 = c.HI;
        c.V1 = c.A3 >> 1;
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.A0 - c.V0;
        m.WriteU8(c.S4 + 3, (byte)c.V0);
        c.RA = m.ReadU32(c.SP + 36);
        c.S4 = m.ReadU32(c.SP + 32);
        c.S3 = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 40u;
    }
}
