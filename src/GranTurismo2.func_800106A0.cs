/*
 * Runs the same steps as func_80010608 from its label _00 onward, for a first halfword of 60 or
 * more. It has no prologue: the caller must already have lowered SP by 72, saved S0–S7, FP and RA
 * at SP+32 to SP+68, and loaded S7 with the structure pointer and S0, S2 and S3 with the
 * halfwords. The value in S0 splits 60..119, which scales by a 64-bit multiply, from 120 and
 * above, which scales by a division. Both branches run a call series on the block at S7+164 and
 * finish with one shared call. It then reloads the saved registers and releases the frame it did
 * not create.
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
    public static void func_800106A0(CpuContext c, IMemory m)
    {
        // S0 must still be the unreduced halfword. After subtracting 60, a value under 60 means
        // the original was 60..119.
        c.S0 -= 60u;
        c.V0 = (int)c.S0 < (int)60u ? 1u : 0u;
        if (c.V0 == 0)
        {
            c.S0 -= 6u;
            goto _00;
        }

        c.S0 -= 6u;
        // For originals 60..65, S0 - 66 is negative and is clamped to 0.
        if ((int)c.S0 >= 0)
        {
            c.V1 = 1272578048u;
            goto _01;
        }

        c.V1 = 1272578048u;
        c.S0 = 0u;
        _01:
        c.V1 |= 4855u;
        // Because S0 ≤ 53, the shifted value is non-negative. The subtracted sign term is
        // therefore 0, and S1 is HI arithmetically shifted right by 4.
        c.V0 = c.S0 << 12;
        long hilo0 = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)hilo0;
        c.HI = (uint)(hilo0 >> 32);
        c.A0 = 0u;
        c.A1 = 1472u;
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
        // S5 points at the sub-block at S7+164. It is the first argument to each of the three
        // routines called on it below.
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
        // The structure's words at +184, +188 (plus 19660) and +192 are written to SP+16 onward,
        // and A1 points there.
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
        // The second of the two results is negated before the call.
        c.A2 = 0u - c.V0;
        c.A3 = 0u;
        c.RA = 2147551164u;
        Dispatcher.Call(c, m, 2147987592u);
        c.A0 = c.S7;
        c.A1 = 160u;
        c.A2 = 0u;
        c.A3 = c.A2;
        goto _02;
        _00:
        c.S0 = c.S2 - 138u;
        if ((int)c.S0 >= 0)
        {
            c.A3 = c.S3 - 120u;
            goto _03;
        }

        c.A3 = c.S3 - 120u;
        c.S0 = 0u;
        _03:
        c.V1 = c.S0 << 12;
        c.V0 = c.S3 - 138u;
        // A zero divisor leaves LO unchanged, so FP inherits the stale LO. The
        // MinValue-over-minus-one case is set by hand to avoid an OverflowException.
        if (c.V0 == 0u)
        {
        }
        else if (c.V1 == 2147483648u && c.V0 == 4294967295u)
        {
            c.LO = 2147483648u;
            c.HI = 0u;
        }
        else
        {
            c.LO = (uint)((int)c.V1 / (int)c.V0);
            c.HI = (uint)((int)c.V1 % (int)c.V0);
        }

        c.FP = c.LO;
        c.A0 = 24u;
        c.A1 = 170u;
        c.A2 = 52428u;
        // The shift-and-subtract chain ends at S0 = 19660 * A3. For example, A3 = 2 gives 39320.
        c.S0 = c.A3 << 5;
        c.S0 -= c.A3;
        c.S0 <<= 2;
        c.S0 -= c.A3;
        c.S0 <<= 3;
        c.S0 -= c.A3;
        c.S6 = m.ReadU32(c.S7 + 184u);
        c.S2 = m.ReadU32(c.S7 + 192u);
        c.V0 = m.ReadU32(c.S7 + 188u);
        c.V1 = (uint)(short)m.ReadU16(c.S7 + 196u);
        c.S5 = c.V0 + c.A2;
        // 2048 is added to the signed halfword at +196, and the result is later passed as A1.
        c.S4 = c.V1 + 2048u;
        c.V0 = c.S0 << 2;
        c.S0 += c.V0;
        c.S0 <<= 2;
        c.A2 = c.FP;
        c.RA = 2147551296u;
        Dispatcher.Call(c, m, 2147550688u);
        c.S1 = c.S7 + 164u;
        c.V1 = (uint)(short)m.ReadU16(c.S7 + 198u);
        c.A0 = c.S1;
        c.S3 = c.V1 + c.V0;
        c.RA = 2147551316u;
        Dispatcher.Call(c, m, 2147987296u);
        c.A0 = c.S1;
        c.A1 = c.SP + 16u;
        m.WriteU32(c.SP + 16u, c.S6);
        m.WriteU32(c.SP + 20u, c.S5);
        m.WriteU32(c.SP + 24u, c.S2);
        c.RA = 2147551340u;
        Dispatcher.Call(c, m, 2147987536u);
        c.A0 = c.S1;
        c.A1 = c.S4;
        c.A2 = c.S3;
        c.A3 = 0u;
        c.RA = 2147551360u;
        Dispatcher.Call(c, m, 2147987592u);
        c.A0 = 327680u;
        c.A0 |= 54460u;
        c.A1 = c.S0;
        c.A2 = c.FP;
        c.RA = 2147551380u;
        Dispatcher.Call(c, m, 2147550688u);
        c.A0 = c.S1;
        c.A1 = c.SP + 16u;
        m.WriteU32(c.SP + 16u, 0u);
        m.WriteU32(c.SP + 20u, 0u);
        m.WriteU32(c.SP + 24u, c.V0);
        c.RA = 2147551404u;
        Dispatcher.Call(c, m, 2147987536u);
        c.S4 = 0u;
        c.A0 = 80u;
        c.A1 = c.S4;
        c.A2 = c.FP;
        c.RA = 2147551424u;
        Dispatcher.Call(c, m, 2147550688u);
        // A negative result becomes 0, and a result over 80 becomes 80. The clamped value is
        // negated into A2.
        if ((int)c.V0 < 0)
        {
            c.A2 = c.S4;
            goto _04;
        }

        c.A2 = c.S4;
        c.A2 = c.V0;
        c.V0 = 80u;
        c.V0 = (int)c.V0 < (int)c.A2 ? 1u : 0u;
        if (c.V0 == 0)
        {
            c.A0 = c.S7 + 164u;
            goto _05;
        }

        c.A0 = c.S7 + 164u;
        c.A2 = 80u;
        _04:
        c.A0 = c.S7 + 164u;
        _05:
        c.A1 = c.S4;
        c.A2 = 0u - c.A2;
        c.A3 = 0u;
        c.RA = 2147551476u;
        Dispatcher.Call(c, m, 2147987592u);
        c.S6 = 0u;
        c.S5 = 4294967216u;
        c.A0 = 450u;
        c.A1 = 921u;
        c.A2 = c.FP;
        c.RA = 2147551500u;
        Dispatcher.Call(c, m, 2147550688u);
        c.A1 = c.V0;
        c.V0 = 921u;
        // This result is clamped into S2 between 450 and 921 before the shared call.
        c.V0 = (int)c.V0 < (int)c.A1 ? 1u : 0u;
        if (c.V0 != 0)
        {
            c.S2 = 921u;
            goto _06;
        }

        c.S2 = 921u;
        c.S2 = c.A1;
        c.V0 = (int)c.S2 < (int)450u ? 1u : 0u;
        if (c.V0 == 0)
        {
            c.A0 = c.S7;
            goto _07;
        }

        c.A0 = c.S7;
        c.S2 = 450u;
        _06:
        c.A0 = c.S7;
        _07:
        c.A1 = c.S2;
        c.A2 = c.S6;
        c.A3 = c.S5;
        // Both branches arrive here with A0 to A3 already loaded.
        _02:
        c.RA = 2147551564u;
        Dispatcher.Call(c, m, 2147549320u);
        // The saved registers are restored from the caller's frame, and SP is raised by 72.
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
