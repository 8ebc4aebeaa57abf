/*
 * Makes one dispatched call per byte of the zero-terminated string at A1 for the record at A0,
 * passing the byte, a running position started from signed halfword +24, and halfword +26. Between
 * two bytes, a second dispatched call gets the record, the current byte and the next one, and its
 * result is added to the position. The position lives only in S3, so +24 is left unchanged.
 * Returns 0, and an empty string makes no calls.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_unknown_task18_0(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 48u;
        m.WriteU32(c.SP + 32u, c.S4);
        c.S4 = c.A0;
        m.WriteU32(c.SP + 24u, c.S2);
        c.S2 = c.A1;
        m.WriteU32(c.SP + 40u, c.RA);
        m.WriteU32(c.SP + 36u, c.S5);
        m.WriteU32(c.SP + 28u, c.S3);
        m.WriteU32(c.SP + 20u, c.S1);
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = (uint)(sbyte)m.ReadU8(c.S2);
        c.S2 = c.S2 + 1u;
        c.S3 = (uint)(short)m.ReadU16(c.S4 + 24u);
        c.S5 = (uint)(short)m.ReadU16(c.S4 + 26u);
        while (true)
        {
            // For example, with bytes p and q, p gets the start position, the pair call for (p, q)
            // yields d, and q gets start + d; the last byte gets no pair call.
            c.S1 = c.S0;
            if (c.S1 == 0u)
            {
                c.A0 = c.S4;
                break;
            }
            c.A0 = c.S4;
            // The byte is only masked to 8 bits here, without the bit 8 that gt2_unknown_task16_0
            // adds, while the pair call receives the sign-extended bytes.
            c.A1 = c.S1 & 255u;
            c.A2 = c.S3;
            c.A3 = c.S5;
            c.RA = 2147998704u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147999036u);
            c.S0 = (uint)(sbyte)m.ReadU8(c.S2);
            if (c.S0 == 0u)
            {
                c.S2 = c.S2 + 1u;
                break;
            }
            c.S2 = c.S2 + 1u;
            c.A0 = c.S4;
            c.A1 = c.S1;
            c.A2 = c.S0;
            c.RA = 2147998736u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147998840u);
            c.S3 = c.S3 + c.V0;
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        }
        c.RA = m.ReadU32(c.SP + 40u);
        c.S5 = m.ReadU32(c.SP + 36u);
        c.S4 = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.V0 = 0u;
        c.SP = c.SP + 48u;
    }
}
