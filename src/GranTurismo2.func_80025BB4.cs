/*
 * Takes the next entry from the ring at A0+8 through func_80026130 and records A1 and A2 at
 * +60/+62 and the entry's halves +4/+6 at +64/+66. It then swaps the words at +68 and +72 and
 * hands the entry and the old +68 word to routine 0x8002635C. Last it lowers the ring count with
 * func_800261A8. The old +68 word is stored at +76 and returned; func_80025B44 checks that slot.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80025BB4(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 40;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A1;
        m.WriteU32(c.SP + 24, c.S2);
        c.S2 = c.A2;
        m.WriteU32(c.SP + 28, c.S3);
        c.S3 = c.S0 + 8;
        m.WriteU32(c.SP + 32, c.RA);
        c.A0 = c.S3;
        c.RA = 0x80025BE4;
        Dispatcher.Call(c, m, 0x80026130);
        m.WriteU16(c.S0 + 60, (ushort)c.S1);
        m.WriteU16(c.S0 + 62, (ushort)c.S2);
        c.V1 = m.ReadU16(c.V0 + 4);
        c.S1 = m.ReadU32(c.S0 + 68);
        m.WriteU16(c.S0 + 64, (ushort)c.V1);
        c.A1 = m.ReadU16(c.V0 + 6);
        c.V1 = m.ReadU32(c.S0 + 72);
        c.A0 = c.V0;
        // Swap example: +68=X and +72=Y become +68=Y and +72=X, and X goes to 0x8002635C and +76,
        // so the next call hands over Y.
        m.WriteU32(c.S0 + 72, c.S1);
        m.WriteU16(c.S0 + 66, (ushort)c.A1);
        c.A1 = c.S1;
        m.WriteU32(c.S0 + 68, c.V1);
        c.RA = 0x80025C18;
        Dispatcher.Call(c, m, 0x8002635C);
        c.A0 = c.S3;
        c.RA = 0x80025C20;
        Dispatcher.Call(c, m, 0x800261A8);
        c.V0 = c.S1;
        m.WriteU32(c.S0 + 76, c.V0);
        c.RA = m.ReadU32(c.SP + 32);
        c.S3 = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 40;
        return;
    }
}
