/*
 * Continues entry_8002D308's body from its 0x8002D3E8 case, relying on that method's frame: saved
 * registers at SP+64..100, the first argument at SP+104, and A2/A3 held in S3/S4. It sets FP to 1
 * and S7 to 14988 bytes past 0x801D0000-26400, runs the shared tail, and ends with
 * entry_8002D308's epilogue. Unlike entry_8002D3C4, it leaves SP+56 untouched, so the flag keeps
 * the 0 that entry_8002D308 stores at its start.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>Recompiled from MIPS function: 0x8002D3E8</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8002D3E8(CpuContext c, IMemory m)
    {
        // With S5 and S6 cleared, the optional branches below are skipped if the called routines
        // keep S registers.
        c.S5 = 0u;
        c.S6 = c.S5;
        c.FP = 1u;
        c.V0 = 0x801D0000u;
        c.V0 = c.V0 - 26400u;
        c.S7 = c.V0 + 14988u;
        c.A0 = c.SP + 24u;
        c.V0 = 0x801C0000u;
        c.S2 = c.V0 + 27762u;
        c.A1 = c.S2;
        c.A2 = c.S3;
        c.A3 = c.S4 + 20u;
        m.WriteU32(c.SP + 16u, 0u);
        c.RA = 0x8002D55C;
        Dispatcher.Call(c, m, 0x8006AE28);
        c.V1 = c.V0;
        c.S1 = 0x80030000u;
        c.S0 = c.S1 - 1824u;
        c.A1 = c.S0;
        // Same halfword triple as entry_8002D308's tail: +0 = S3 - result - 2, +4 = result + 5, +2
        // = S4 + 15.
        c.V0 = c.S3 - c.V1;
        c.A0 = m.ReadU32(c.SP + 104u);
        c.V0 = c.V0 - 2u;
        m.WriteU16(c.S1 - 1824u, (ushort)(c.V0));
        c.V0 = c.V1 + 5u;
        m.WriteU16(c.S0 + 4u, (ushort)(c.V0));
        c.V0 = c.S4 + 15u;
        m.WriteU16(c.S0 + 2u, (ushort)(c.V0));
        c.RA = 0x8002D590;
        Dispatcher.Call(c, m, 0x8006B77C);
        if (c.S5 == 0u)
        {
            c.A0 = c.SP + 24u;
        }
        else
        {
            c.A0 = c.SP + 24u;
            c.A1 = c.S2 + 7u;
            c.A2 = c.S3;
            c.A3 = c.S4 + 58u;
            m.WriteU32(c.SP + 16u, 0u);
            c.RA = 0x8002D5AC;
            Dispatcher.Call(c, m, 0x8006AE28);
            c.V1 = c.V0;
            c.A1 = c.S0;
            c.V0 = c.S3 - c.V1;
            c.A0 = m.ReadU32(c.SP + 104u);
            c.V0 = c.V0 - 2u;
            m.WriteU16(c.S1 - 1824u, (ushort)(c.V0));
            c.V0 = c.V1 + 5u;
            m.WriteU16(c.A1 + 4u, (ushort)(c.V0));
            c.V0 = c.S4 + 53u;
            m.WriteU16(c.A1 + 2u, (ushort)(c.V0));
            c.RA = 0x8002D5D8;
            Dispatcher.Call(c, m, 0x8006B77C);
        }
        if (c.S6 == 0u)
        {
            c.A0 = c.SP + 24u;
        }
        else
        {
            c.A0 = c.SP + 24u;
            c.V0 = 0x800B0000u;
            c.A1 = m.ReadU32(c.V0 - 27356u);
            c.A2 = c.S3;
            c.A3 = c.S4 + 32u;
            c.RA = 0x8002D5F4;
            Dispatcher.Call(c, m, 0x8002D058);
        }
        if (c.S5 == 0u)
        {
            c.A0 = c.SP + 24u;
        }
        else
        {
            c.A0 = c.SP + 24u;
            c.T0 = 0x801D0000u;
            c.T0 = c.T0 + 24200u;
            c.A1 = c.T0 + 208u;
            c.A2 = c.S3;
            c.A3 = c.S4 + 70u;
            c.RA = 0x8002D614;
            Dispatcher.Call(c, m, 0x8002D058);
        }
        if (c.FP == 0u)
        {
            c.A0 = c.SP + 24u;
        }
        else
        {
            c.A0 = c.SP + 24u;
            c.A1 = c.S7;
            c.A2 = c.S3;
            // With SP+56 at 0, entry_8002D20C takes its zero-flag path through 0x80068734 and
            // 0x8006B3F4.
            c.T0 = m.ReadU32(c.SP + 56u);
            c.A3 = c.S4 + 32u;
            m.WriteU32(c.SP + 16u, c.T0);
            c.RA = 0x8002D634;
            Dispatcher.Call(c, m, 0x8002D20C);
        }
        // Pops entry_8002D308's frame, so this method must be entered only while that frame is
        // live.
        c.RA = m.ReadU32(c.SP + 100u);
        c.FP = m.ReadU32(c.SP + 96u);
        c.S7 = m.ReadU32(c.SP + 92u);
        c.S6 = m.ReadU32(c.SP + 88u);
        c.S5 = m.ReadU32(c.SP + 84u);
        c.S4 = m.ReadU32(c.SP + 80u);
        c.S3 = m.ReadU32(c.SP + 76u);
        c.S2 = m.ReadU32(c.SP + 72u);
        c.S1 = m.ReadU32(c.SP + 68u);
        c.S0 = m.ReadU32(c.SP + 64u);
        c.SP = c.SP + 104u;
        return;
    }
}
