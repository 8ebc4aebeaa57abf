/*
 * Refills bytes +5 and +6 of the 12-byte record at the first argument, using the second argument
 * as the word to look up. A nonzero selector (masked to six bits) goes through the byte table at
 * global+5664 and 0x80060D28. A zero selector draws one element through 0x80060BEC and 0x80083AE0,
 * using the fourth argument as the draw's input.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class GranTurismo2
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012130(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 40;
        m.WriteU32(c.SP + 28, c.S1);
        c.S1 = c.A0;
        c.A0 = c.A1;
        m.WriteU32(c.SP + 24, c.S0);
        c.S0 = c.A3;
        // Only the low six bits of the selector are used, so values above 63 wrap. The table byte
        // is passed sign-extended but stored unsigned at +5, and the call's result is stored at
        // +6.
        if (c.A2 == 0u)
        {
            m.WriteU32(c.SP + 32, c.RA);
        }
        else
        {
            m.WriteU32(c.SP + 32, c.RA);
            c.V0 = 2148073472u;
            c.V0 = c.V0 + 5664u;
            c.V1 = c.A2 & 63u;
            c.V1 = c.V1 + c.V0;
            c.A1 = (uint)m.ReadU8(c.V1);
            c.S0 = c.A1;
            c.A1 = c.A1 << 24;
            c.A1 = (uint)((int)c.A1 >> 24);
            c.RA = 0x80012178;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80060D28);
            m.WriteU8(c.S1 + 5u, (byte)c.S0);
            goto StoreValue;
        }
        // The draw is index = result modulo the count. The byte array is read at that index, and
        // the halfword array at twice that index.
        c.A1 = c.SP + 16u;
        c.A2 = c.SP + 20u;
        c.RA = 0x8001218C;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80060BEC);
        c.A0 = c.S0;
        c.S0 = c.V0;
        c.RA = 0x80012198;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80083AE0);
        if (c.S0 != 0u) { c.LO = c.V0 / c.S0; c.HI = c.V0 % c.S0; }
        c.V1 = c.HI;
        c.V0 = m.ReadU32(c.SP + 20);
        c.V0 = c.V0 + c.V1;
        c.S0 = (uint)m.ReadU8(c.V0);
        c.V0 = m.ReadU32(c.SP + 16);
        c.V1 = c.V1 << 1;
        c.V1 = c.V1 + c.V0;
        c.V0 = (uint)m.ReadU16(c.V1);
        m.WriteU8(c.S1 + 5u, (byte)c.S0);
    StoreValue:
        m.WriteU16(c.S1 + 6u, (ushort)c.V0);
        c.RA = m.ReadU32(c.SP + 32);
        c.S1 = m.ReadU32(c.SP + 28);
        c.S0 = m.ReadU32(c.SP + 24);
        c.SP = c.SP + 40;
        return;
    }
}
