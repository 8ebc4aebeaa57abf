/*
 * Combines two values, A1 and A3, on a cyclic range whose length S1 is read through a pointer at a
 * fixed address. It calls 0x80075A5C once with weight A0 and the first value and once with weight
 * A2 and the second, and returns the sum in V0. When the two values are more than half the length
 * apart, one is first shifted by the length so the pair is close, and a negative sum is then
 * raised by the length.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8003F200(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 32u;
        c.V0 = 2148204544u;
        c.V0 = c.V0 - 27392;
        c.V1 = 46388;
        c.V0 = c.V0 + c.V1;
        m.WriteU32(c.SP + 28, c.RA);
        m.WriteU32(c.SP + 24, c.S2);
        m.WriteU32(c.SP + 20, c.S1);
        m.WriteU32(c.SP + 16, c.S0);
        c.V0 = m.ReadU32(c.V0 + 16);
        c.S1 = m.ReadU32(c.V0 + 0);
        c.S2 = c.A3;
        // Adding the sign bit before the arithmetic shift halves S1 and rounds toward zero, so -7
        // gives -3.
        c.V0 = c.S1 >> 31;
        c.V0 = c.S1 + c.V0;
        c.V1 = (uint)(((int)c.V0) >> 1);
        c.V0 = c.A1 + c.V1;
        c.V0 = ((int)c.V0 < (int)c.S2) ? 1u : 0u;
        bool wrap;
        // Example with S1 = 100: A1 = 10 and A3 = 90 give 10 + 50 < 90, so the second value
        // becomes 90 - 100 = -10.
        if (c.V0 == 0)
        {
            c.S0 = c.A2;
            c.V0 = c.S2 + c.V1;
            c.V0 = ((int)c.V0 < (int)c.A1) ? 1u : 0u;
            if (c.V0 == 0)
            {
                c.A0 = c.A0 << 16;
                c.A0 = (uint)(((int)c.A0) >> 16);
                c.RA = 0x8003F2C0;
                Dispatcher.Call(c, m, 0x80075A5C);
                c.A0 = c.S0 << 16;
                c.A0 = (uint)(((int)c.A0) >> 16);
                c.A1 = c.S2;
                wrap = false;
            }
            else
            {
                c.A0 = c.A0 << 16;
                c.A0 = (uint)(((int)c.A0) >> 16);
                c.A1 = c.A1 - c.S1;
                c.RA = 0x8003F28C;
                Dispatcher.Call(c, m, 0x80075A5C);
                c.A0 = c.S0 << 16;
                c.A0 = (uint)(((int)c.A0) >> 16);
                c.A1 = c.S2;
                wrap = true;
            }
        }
        else
        {
            c.S0 = c.A2;
            c.A0 = c.A0 << 16;
            c.A0 = (uint)(((int)c.A0) >> 16);
            c.RA = 0x8003F25C;
            Dispatcher.Call(c, m, 0x80075A5C);
            c.A0 = c.S0 << 16;
            c.A0 = (uint)(((int)c.A0) >> 16);
            c.A1 = c.S2 - c.S1;
            wrap = true;
        }
        c.S0 = c.V0;
        c.RA = wrap ? 0x8003F2A0u : 0x8003F2D4u;
        Dispatcher.Call(c, m, 0x80075A5C);
        c.V0 = c.S0 + c.V0;
        if (wrap && (int)c.V0 < 0)
        {
            c.V0 = c.V0 + c.S1;
        }
        c.RA = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32u;
    }
}
