/*
 * Claims the 612-byte slot picked by the second argument and returns 5 if slot byte +605 is set, 1
 * if the slot's first word is nonzero, and 8 if the dispatched lookup fails. Otherwise it fills
 * the shared block at 2149515264+1712 and returns 0. The body runs between two calls to one
 * routine, the first given 0 and the last given the first call's result.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_menu_func10_replay(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 56u;
        m.WriteU32(c.SP + 28u, c.S3);
        c.S3 = m.ReadU32(c.SP + 76u);
        m.WriteU32(c.SP + 36u, c.S5);
        c.S5 = c.A0;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A1;
        m.WriteU32(c.SP + 48u, c.FP);
        c.FP = c.A2;
        m.WriteU32(c.SP + 40u, c.S6);
        c.S6 = c.A3;
        m.WriteU32(c.SP + 44u, c.S7);
        c.S7 = m.ReadU32(c.SP + 72u);
        c.A0 = 0u;
        m.WriteU32(c.SP + 52u, c.RA);
        m.WriteU32(c.SP + 32u, c.S4);
        m.WriteU32(c.SP + 24u, c.S2);
        m.WriteU32(c.SP + 20u, c.S1);
        c.RA = 2147997348u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148015352u);
        c.S1 = 5u;
        c.A1 = 2149515264u;
        c.A1 = c.A1 + 1760u;
        // Slot = 2149515264+1760+68+612*A1, built as 9*A1 + 144*A1, times 4. For example, A1 = 2
        // gives 1292 past base+1760.
        c.V1 = c.S0 << 3;
        c.V1 = c.V1 + c.S0;
        c.A0 = c.V1 << 4;
        c.V1 = c.V1 + c.A0;
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + 68u;
        c.S2 = c.V1 + c.A1;
        c.V1 = (uint)m.ReadU8(c.S2 + 605u);
        if (c.V1 != 0u)
        {
            c.S4 = c.V0;
        }
        else
        {
            c.S4 = c.V0;
            c.V0 = m.ReadU32(c.S2);
            if (c.V0 != 0u)
            {
                c.S1 = 1u;
            }
            else
            {
                c.S1 = 1u;
                c.A0 = c.S2;
                c.V0 = 2149515264u;
                c.S0 = c.V0 + 1712u;
                c.A1 = c.FP;
                // The block keeps the slot, the first argument at +4, the fifth at +32 and the
                // seventh at +20. It also keeps the fourth argument minus 128 at +28, which the
                // first timing step in gt2_main_shared_menu_func10_replay_1 restores.
                m.WriteU32(c.V0 + 1712u, c.S2);
                m.WriteU8(c.S0 + 4u, (byte)c.S5);
                c.V0 = m.ReadU32(c.SP + 80u);
                c.A2 = c.S0 + 5u;
                m.WriteU32(c.S0 + 32u, c.S7);
                m.WriteU32(c.S0 + 20u, c.V0);
                c.V0 = c.S6 - 128u;
                m.WriteU32(c.S0 + 28u, c.V0);
                c.RA = 2147997472u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148018300u);
                if (c.V0 == 0u)
                {
                    c.S1 = 8u;
                }
                else
                {
                    c.S1 = 8u;
                    c.V1 = m.ReadU32(c.V0);
                    c.V0 = uint.MaxValue;
                    // Index -1 makes that routine's first increment land on entry 0.
                    m.WriteU16(c.S0 + 24u, (ushort)c.V0);
                    c.V0 = 5u;
                    m.WriteU8(c.S0 + 45u, (byte)0);
                    // A zero sixth argument is replaced by the looked-up word minus the fifth
                    // argument. +36 keeps the value, and +40 gets it plus 128, the countdown that
                    // is cut by 128 per step.
                    if (c.S3 != 0u)
                    {
                        m.WriteU8(c.S0 + 46u, (byte)c.V0);
                    }
                    else
                    {
                        m.WriteU8(c.S0 + 46u, (byte)c.V0);
                        c.S3 = c.V1 - c.S7;
                    }
                    c.S1 = 0u;
                    c.V0 = c.S3 + 128u;
                    m.WriteU32(c.S0 + 40u, c.V0);
                    c.V0 = 2148007936u;
                    c.V0 = c.V0 - 10240u;
                    m.WriteU32(c.S0 + 36u, c.S3);
                    // The constant in the slot's first word marks the slot taken, so a second
                    // claim returns 1.
                    m.WriteU32(c.S2, c.V0);
                }
            }
        }
        c.A0 = c.S4;
        c.RA = 2147997548u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148015352u);
        c.V0 = c.S1;
        c.RA = m.ReadU32(c.SP + 52u);
        c.FP = m.ReadU32(c.SP + 48u);
        c.S7 = m.ReadU32(c.SP + 44u);
        c.S6 = m.ReadU32(c.SP + 40u);
        c.S5 = m.ReadU32(c.SP + 36u);
        c.S4 = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 56u;
    }
}
