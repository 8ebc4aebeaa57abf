/*
 * Steps the session in the block at 2149515264+1712 and returns a status in V0, writing one value
 * through the second argument and another through the third. Mode 0 branches on the state byte
 * +45, and mode 5 counts down byte +44. Any other mode clears the slot's first word and returns 0.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_menu_func10_replay_1(CpuContext c, IMemory m)
    {
        c.A3 = c.A2;
        c.A2 = c.A1;
        c.A1 = c.A0;
        c.A0 = 2149515264u;
        c.A0 = c.A0 + 1712u;
        c.SP = c.SP - 40u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 28u, c.S3);
        c.S3 = c.A2;
        m.WriteU32(c.SP + 24u, c.S2);
        c.S2 = c.A3;
        m.WriteU32(c.SP + 32u, c.RA);
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = m.ReadU32(c.S0);
        c.A3 = (uint)(sbyte)m.ReadU8(c.S0 + 4u);
        c.A2 = (uint)m.ReadU8(c.S0 + 45u);
        if (c.A1 == 0u)
        {
            c.V0 = 5u;
        }
        else
        {
            c.V0 = 5u;
            if (c.A1 == c.V0)
            {
                goto L5;
            }
            m.WriteU32(c.S1, 0u);
            goto L7;
        }
        // State 1 takes the check below, 2 goes to L2, 3 to L3, 0 to L0, and larger values go
        // straight to the timing step at L4.
        c.A0 = 1u;
        if (c.A2 == c.A0)
        {
            c.V0 = (uint)((int)c.A2 < 2 ? 1 : 0);
        }
        else
        {
            c.V0 = (uint)((int)c.A2 < 2 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V1 = 2u;
            }
            else
            {
                c.V1 = 2u;
                if (c.A2 == 0u)
                {
                    c.V0 = 7u;
                    goto L0;
                }
                c.V0 = 7u;
                goto L4;
            }
            if (c.A2 == c.V1)
            {
                c.V0 = 3u;
                goto L2;
            }
            c.V0 = 3u;
            if (c.A2 == c.V0)
            {
                c.A0 = c.S1;
                goto L3;
            }
            c.A0 = c.S1;
            goto L4;
            // State 0 becomes 2 only when byte +4 equals 7; L4 follows either way.
            L0:
            if (c.A3 != c.V0)
            {
                c.V0 = 2u;
                goto L4;
            }
            c.V0 = 2u;
            m.WriteU8(c.S0 + 45u, (byte)c.V0);
            goto L4;
        }
        // State 1 becomes 2, and a zero result from this dispatched check skips to the timing
        // step.
        c.A0 = 2149515264u;
        c.A0 = c.A0 + 3052u;
        c.V0 = 2u;
        c.A1 = m.ReadU32(c.S0 + 28u);
        c.A2 = 128u;
        m.WriteU8(c.S0 + 45u, (byte)c.V0);
        c.RA = 2147997892u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148061588u);
        if (c.V0 == 0u)
        {
            goto L4;
        }
        // Looks up halfword +26; a result of 0xFFFFFFFF ends the session with 0. Otherwise the
        // result plus 16 and 2149515264+3052 are written out, the state becomes 3 and 7 is
        // returned.
        L1:
        c.A1 = (uint)m.ReadU16(c.S0 + 26u);
        c.A0 = c.S1;
        c.RA = 2147997912u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148017788u);
        c.V1 = c.V0;
        c.V0 = uint.MaxValue;
        if (c.V1 == c.V0)
        {
            c.V0 = c.V1 + 16u;
            goto L6;
        }
        c.V0 = c.V1 + 16u;
        c.A0 = 2149515264u;
        c.A0 = c.A0 + 3052u;
        m.WriteU32(c.S3, c.V0);
        m.WriteU32(c.S2, c.A0);
        c.A1 = (uint)m.ReadU16(c.S0 + 26u);
        c.RA = 2147997956u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148005536u);
        c.V0 = 7u;
        c.V1 = 3u;
        m.WriteU8(c.S0 + 45u, (byte)c.V1);
        goto L9;
        // State 2 drops to 1, since A0 still holds 1, and 6 is returned.
        L2:
        c.V1 = (uint)m.ReadU16(c.S0 + 26u);
        c.V0 = 6u;
        m.WriteU8(c.S0 + 45u, (byte)c.A0);
        m.WriteU32(c.S3, c.V1);
        c.V1 = 2149515264u;
        c.V1 = c.V1 + 3052u;
        m.WriteU32(c.S2, c.V1);
        goto L9;
        // State 3 drops to 2, since V1 still holds 2; the lookup result and word +28 are written
        // out and 7 is returned.
        L3:
        c.A1 = (uint)m.ReadU16(c.S0 + 26u);
        m.WriteU8(c.S0 + 45u, (byte)c.V1);
        c.RA = 2147998016u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148017740u);
        m.WriteU32(c.S3, c.V0);
        c.V1 = m.ReadU32(c.S0 + 28u);
        c.V0 = 7u;
        m.WriteU32(c.S2, c.V1);
        goto L9;
        // +28 grows by 128 and goes through the third argument, while +40 shrinks by 128, with the
        // unsigned borrow test clamping it to 0. For example, 300 leaves 172, but 100 leaves 0,
        // which clears +46 and ends the session with 0.
        L4:
        c.V0 = m.ReadU32(c.S0 + 28u);
        c.V1 = m.ReadU32(c.S0 + 40u);
        c.V0 = c.V0 + 128u;
        c.A0 = c.V1 - 128u;
        c.V1 = (uint)(c.V1 < c.A0 ? 1 : 0);
        m.WriteU32(c.S0 + 28u, c.V0);
        if (c.V1 == 0u)
        {
            m.WriteU32(c.S2, c.V0);
        }
        else
        {
            m.WriteU32(c.S2, c.V0);
            c.A0 = 0u;
        }
        if (c.A0 != 0u)
        {
            m.WriteU32(c.S0 + 40u, c.A0);
        }
        else
        {
            m.WriteU32(c.S0 + 40u, c.A0);
            m.WriteU8(c.S0 + 46u, (byte)0);
            goto L6;
        }
        // The signed index +24 is incremented. A nonzero table pointer at +20 maps it through the
        // halfword at table+2*index, and +32 shifted right by 7 is added before the call.
        c.V0 = (uint)(short)m.ReadU16(c.S0 + 24u);
        c.V1 = m.ReadU32(c.S0 + 20u);
        c.A1 = m.ReadU32(c.S0 + 32u);
        c.V0 = c.V0 + 1u;
        if (c.V1 == 0u)
        {
            m.WriteU16(c.S0 + 24u, (ushort)c.V0);
        }
        else
        {
            m.WriteU16(c.S0 + 24u, (ushort)c.V0);
            c.V0 = c.V0 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = (uint)m.ReadU16(c.V0);
        }
        c.A0 = c.S0;
        c.A1 = c.A1 >> 7;
        c.A1 = c.V0 + c.A1;
        c.RA = 2147998140u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147997616u);
        c.A0 = c.S1;
        c.A1 = c.V0;
        // The result is kept at +26 for later steps, +44 restarts at 10, and the signed byte +4 is
        // returned.
        m.WriteU16(c.S0 + 26u, (ushort)c.A1);
        c.RA = 2147998156u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148017740u);
        m.WriteU32(c.S3, c.V0);
        c.V0 = 10u;
        m.WriteU8(c.S0 + 44u, (byte)c.V0);
        goto L8;
        // Mode 5 rewrites +28 and +26 through the out-pointers. Starting from 10, ten calls just
        // count +44 down and return byte +4, and the eleventh resets it to 10.
        L5:
        c.V1 = m.ReadU32(c.S0 + 28u);
        c.A0 = (uint)m.ReadU8(c.S0 + 44u);
        c.V0 = (uint)m.ReadU16(c.S0 + 26u);
        m.WriteU32(c.S2, c.V1);
        m.WriteU32(c.S3, c.V0);
        c.V0 = c.A0 - 1u;
        if (c.A0 != 0u)
        {
            m.WriteU8(c.S0 + 44u, (byte)c.V0);
            goto L8;
        }
        m.WriteU8(c.S0 + 44u, (byte)c.V0);
        c.V0 = 10u;
        m.WriteU8(c.S0 + 44u, (byte)c.V0);
        c.V0 = 7u;
        // Byte +4 equal to 7 with a state other than 3 re-enters the lookup at L1; otherwise the
        // session ends with 0.
        if (c.A3 != c.V0)
        {
            c.V0 = 3u;
        }
        else
        {
            c.V0 = 3u;
            if (c.A2 != c.V0)
            {
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                goto L1;
            }
        }
        L6:
        m.WriteU32(c.S1, 0u);
        L7:
        c.V0 = 0u;
        goto L9;
        L8:
        c.V0 = (uint)(sbyte)m.ReadU8(c.S0 + 4u);
        L9:
        c.RA = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }
}
