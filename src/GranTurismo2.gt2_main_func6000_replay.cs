/*
 * Runs one step of the session in the block at 2149515264+1712, whose word 0 points to the slot
 * claimed by gt2_main_shared_menu_func10_replay. A nonzero first argument clears slot byte +607
 * and slot word 0, then returns 0. Otherwise 2149515264+3052 goes through the third argument, and
 * the slot's byte table at +572 is scanned from the signed index at block+24. A zero byte ends in
 * a dispatched call and result 7. Reaching index 15 ends in another call, with slot word 0 cleared
 * and result 0.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_main_func6000_replay(CpuContext c, IMemory m)
    {
        // From here A1 holds the first argument, A2 the pointer that receives each new index, and
        // A3 the pointer for 2149515264+3052.
        c.A3 = c.A2;
        c.A2 = c.A1;
        c.A1 = c.A0;
        c.A0 = 2149515264u;
        c.A0 = c.A0 + 1712u;
        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A0;
        m.WriteU32(c.SP + 24u, c.S2);
        m.WriteU32(c.SP + 28u, c.RA);
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = m.ReadU32(c.S1);
        if (c.A1 != 0u)
        {
            c.S2 = c.A2;
        }
        else
        {
            c.S2 = c.A2;
            c.V0 = 2149515264u;
            c.V1 = (uint)(short)m.ReadU16(c.S1 + 24u);
            c.V0 = c.V0 + 3052u;
            // Index 0 runs setup. The first call gets the slot and block+40, and block+36 is
            // stored into the word it returns. The second call gets that word's address plus 8 and
            // the constant 2149384192-27416. The index is then re-read.
            if (c.V1 != 0u)
            {
                m.WriteU32(c.A3, c.V0);
            }
            else
            {
                m.WriteU32(c.A3, c.V0);
                m.WriteU8(c.S0 + 607u, (byte)0);
                c.A1 = m.ReadU32(c.S1 + 40u);
                c.A0 = c.S0;
                c.RA = 2147997100u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148018480u);
                c.A0 = c.V0 + 8u;
                c.A1 = 2149384192u;
                c.V1 = m.ReadU32(c.S1 + 36u);
                c.A1 = c.A1 - 27416u;
                m.WriteU32(c.V0, c.V1);
                c.RA = 2147997124u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148060892u);
                c.V1 = (uint)(short)m.ReadU16(c.S1 + 24u);
            }
            c.V0 = c.V1 + 572u;
            c.A3 = 15u;
            // Each new index goes through the counter pointer and into block+24. From 13, bytes
            // +585 and +586 are tested; if both are nonzero the index reaches 15 and the loop
            // stops.
            if (c.V1 == c.A3)
            {
                c.A2 = c.S0 + c.V0;
            }
            else
            {
                c.A2 = c.S0 + c.V0;
                c.V0 = c.V1 << 5;
                c.A1 = c.V0 + 12u;
                while (true)
                {
                    // A0 keeps slot + 32*index + 12 for the index just tested, and A2 keeps the
                    // tested byte's address; both reach the call at L0.
                    c.A0 = c.S0 + c.A1;
                    c.A1 = c.A1 + 32u;
                    c.V0 = (uint)(sbyte)m.ReadU8(c.A2);
                    c.V1 = c.V1 + 1u;
                    m.WriteU32(c.S2, c.V1);
                    if (c.V0 == 0u) 
                    {
                        m.WriteU16(c.S1 + 24u, (ushort)c.V1);
                        goto L0;
                    }
                    m.WriteU16(c.S1 + 24u, (ushort)c.V1);
                    if (c.V1 == c.A3)
                    {
                        break;
                    }
                    c.A2 = c.A2 + 1u;
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                }
                c.A2 = c.A2 + 1u;
            }
            c.A0 = c.S0;
            c.RA = 2147997200u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148017864u);
            // Byte +607 is set and block+46 cleared; gt2_main_shared_menuarcade_func0 returns
            // block+46 once slot word 0 is zero.
            c.V0 = 1u;
            m.WriteU8(c.S0 + 607u, (byte)c.V0);
            m.WriteU8(c.S1 + 46u, (byte)0);
            goto L1;
            L0:
            c.A1 = 2149515264u;
            c.A1 = c.A1 + 3052u;
            c.RA = 2147997228u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148018720u);
            c.V0 = 7u;
            goto L2;
        }
        m.WriteU8(c.S0 + 607u, (byte)0);
        L1:
        m.WriteU32(c.S0, 0u);
        c.V0 = 0u;
        L2:
        c.RA = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }
}
