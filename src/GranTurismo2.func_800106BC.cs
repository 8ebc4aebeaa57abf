/*
 * Continues the 60..119 path from the point where the multiplier is completed. It ORs 4855 into
 * whatever V1 holds, so the caller must already have loaded V1's upper half and S0 (0..53), S7 and
 * the 72-byte frame with saved registers. It derives S1 from the 64-bit product, runs the call
 * series on the block at S7+164, makes the shared call with (S7, 160, 0, 0), then restores
 * registers and releases the frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800106BC(CpuContext c, IMemory m)
    {
        c.V1 |= 4855u;
        c.V0 = c.S0 << 12;
        long hilo0 = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)hilo0;
        c.HI = (uint)(hilo0 >> 32);
        c.A0 = 0u;
        c.A1 = 1472u;
        // The arithmetic shift yields -1 for a negative product input and 0 otherwise. Subtracting
        // it rounds S1 toward zero.
        c.V0 = (uint)((int)c.V0 >> 31);
        c.S3 = m.ReadU32(c.S7 + 188u);
        c.S6 = m.ReadU32(c.S7 + 184u);
        c.S2 = m.ReadU32(c.S7 + 192u);
        c.S3 += 19660u;
        c.T0 = c.HI;
        c.S1 = (uint)((int)c.T0 >> 4);
        c.S1 -= c.V0;
        c.A2 = c.S1;
        c.RA = 2147550968u;
        Dispatcher.Call(c, m, 2147550688u);
        c.A0 = 170u;
        c.A1 = 0u;
        c.A2 = c.S1;
        c.S4 = c.V0;
        c.RA = 2147550988u;
        Dispatcher.Call(c, m, 2147550688u);
        // The three routines at the +164 block receive it in A0 each time. The second one also
        // receives A1 pointing at SP+16.
        c.S5 = c.S7 + 164u;
        c.A0 = c.S5;
        c.V1 = (uint)(short)m.ReadU16(c.S7 + 196u);
        c.S0 = (uint)(short)m.ReadU16(c.S7 + 198u);
        c.S4 = c.V1 + c.S4;
        c.S0 += c.V0;
        c.RA = 2147551016u;
        Dispatcher.Call(c, m, 2147987296u);
        c.A0 = c.S5;
        c.A1 = c.SP + 16u;
        m.WriteU32(c.SP + 16u, c.S6);
        m.WriteU32(c.SP + 20u, c.S3);
        m.WriteU32(c.SP + 24u, c.S2);
        c.RA = 2147551040u;
        Dispatcher.Call(c, m, 2147987536u);
        c.A0 = c.S5;
        c.A1 = c.S4;
        c.A2 = c.S0;
        c.A3 = 0u;
        c.RA = 2147551060u;
        Dispatcher.Call(c, m, 2147987592u);
        // The pair of constant arguments is built by OR-ing a low half into an upper half.
        c.A0 = 196608u;
        c.A0 |= 21692u;
        c.A1 = 131072u;
        c.A1 |= 32768u;
        c.A2 = c.S1;
        c.RA = 2147551084u;
        Dispatcher.Call(c, m, 2147550688u);
        c.A0 = c.S5;
        c.A1 = c.SP + 16u;
        m.WriteU32(c.SP + 16u, 0u);
        m.WriteU32(c.SP + 20u, 0u);
        m.WriteU32(c.SP + 24u, c.V0);
        c.RA = 2147551108u;
        Dispatcher.Call(c, m, 2147987536u);
        c.A0 = 0u;
        c.A1 = 140u;
        c.A2 = c.S1;
        c.RA = 2147551124u;
        Dispatcher.Call(c, m, 2147550688u);
        c.S4 = c.V0;
        c.A0 = 0u;
        c.A1 = 256u;
        c.A2 = c.S1;
        c.RA = 2147551144u;
        Dispatcher.Call(c, m, 2147550688u);
        c.A0 = c.S5;
        c.A1 = c.S4;
        c.A2 = 0u - c.V0;
        c.A3 = 0u;
        c.RA = 2147551164u;
        Dispatcher.Call(c, m, 2147987592u);
        // A2 and A3 are both zero for this final call.
        c.A0 = c.S7;
        c.A1 = 160u;
        c.A2 = 0u;
        c.A3 = c.A2;
        c.RA = 2147551564u;
        Dispatcher.Call(c, m, 2147549320u);
        c.RA = m.ReadU32(c.SP + 68);
        c.FP = m.ReadU32(c.SP + 64);
        c.S7 = m.ReadU32(c.SP + 60);
        c.S6 = m.ReadU32(c.SP + 56);
        c.S5 = m.ReadU32(c.SP + 52);
        c.S4 = m.ReadU32(c.SP + 48);
        c.S3 = m.ReadU32(c.SP + 44);
        c.S2 = m.ReadU32(c.SP + 40);
        c.S1 = m.ReadU32(c.SP + 36);
        c.S0 = m.ReadU32(c.SP + 32);
        c.SP += 72;
    }

}
