/*
 * Saves S0–S7, FP and RA in a 72-byte stack frame, reads two halfwords from a fixed record and a
 * third through a byte-indexed halfword table, then branches on the first halfword (S0): below 60,
 * 60 to 119, or 120 and above. The lowest range passes S1 and S0 to one routine and hands its
 * result, with the incoming A0, to a second. The two higher ranges derive a scale from S0, read
 * fields 184 to 198 of the structure at the incoming A0, and run a fixed series of calls on its
 * sub-block at +164, using a three-word block built at SP+16. Each then ends in one shared call
 * that takes the structure pointer, a value and two offsets. All paths meet at _01, which reloads
 * every saved register and releases the frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// A0 is a structure pointer kept in S7 throughout. Each call goes through Dispatcher.Call
    /// after RA is loaded with the address execution resumes at.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010608(CpuContext c, IMemory m)
    {
        // SP+32 to SP+68 hold the saved registers. SP+16 to SP+24 are reused as a three-word
        // argument block for the calls below.
        c.SP -= 72;
        m.WriteU32(c.SP + 60, c.S7);
        // A1 is built as a base minus an offset plus 4. The halfwords at A1+26 and A1+28 become S3
        // and S0.
        c.A1 = 2148204544u;
        c.A1 -= 27392u;
        c.A1 += 4u;
        c.V1 = 2147680256u;
        c.V0 = 2149384192u;
        c.V1 -= 3216u;
        m.WriteU32(c.SP + 68, c.RA);
        m.WriteU32(c.SP + 64, c.FP);
        m.WriteU32(c.SP + 56, c.S6);
        m.WriteU32(c.SP + 52, c.S5);
        m.WriteU32(c.SP + 48, c.S4);
        m.WriteU32(c.SP + 44, c.S3);
        m.WriteU32(c.SP + 40, c.S2);
        m.WriteU32(c.SP + 36, c.S1);
        m.WriteU32(c.SP + 32, c.S0);
        c.S0 = m.ReadU16(c.A1 + 28u);
        // This byte is doubled by the shift below, so it indexes halfword entries of the table
        // based at V1. The selected entry lands in S1.
        c.V0 = m.ReadU8(c.V0 - 26222u);
        c.S3 = m.ReadU16(c.A1 + 26u);
        c.V0 <<= 1;
        c.V0 += c.V1;
        c.S1 = m.ReadU16(c.V0);
        // S7 is taken while A0 is still the incoming argument, because A registers are reloaded
        // before each call and S7 is restored from the frame at exit.
        c.S7 = c.A0;
        c.RA = 2147550828u;
        Dispatcher.Call(c, m, 2147549692u);
        // The compare is signed, but S0 came from a 16-bit read and so is never negative. Values
        // below 60 take the short path.
        c.V0 = (int)c.S0 < (int)60u ? 1u : 0u;
        if (c.V0 == 0)
        {
            // S2 gets the same copy on both branches, so the 120-and-above path still has the
            // unreduced value after S0 is changed.
            c.S2 = c.S0;
            goto _00;
        }

        c.S2 = c.S0;
        // Short path: calls with (S1, 921, S0, 60), then passes that result as A1, with the
        // original A0, to the second routine and jumps straight to the restore.
        c.A0 = c.S1;
        c.A1 = 921u;
        c.A2 = c.S0;
        c.A3 = 60u;
        c.RA = 2147550860u;
        Dispatcher.Call(c, m, 2147550616u);
        c.A0 = c.S7;
        c.A1 = c.V0;
        c.RA = 2147550872u;
        Dispatcher.Call(c, m, 2147550088u);
        goto _01;
        _00:
        c.S0 -= 60u;
        c.V0 = (int)c.S0 < (int)60u ? 1u : 0u;
        if (c.V0 == 0)
        {
            c.S0 -= 6u;
            goto _02;
        }

        c.S0 -= 6u;
        // Middle path: S0 is now the original minus 66, clamped to 0 for originals 60..65, so it
        // ranges from 0 to 53.
        if ((int)c.S0 >= 0)
        {
            c.V1 = 1272578048u;
            goto _03;
        }

        c.V1 = 1272578048u;
        c.S0 = 0u;
        _03:
        c.V1 |= 4855u;
        // S0 << 12 is at most 53 << 12 = 217088, never negative. So the sign term subtracted below
        // is 0, and S1 is the high word of the signed 64-bit product shifted right by 4.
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
        // S6 (+184), S3 (+188 plus 19660) and S2 (+192) are later stored in that order as the
        // block at SP+16.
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
        c.S5 = c.S7 + 164u;
        c.A0 = c.S5;
        // The signed halfwords at +196 and +198 are offset by the two preceding call results. They
        // become A1 and A2 for the third call on the +164 block.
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
        c.A0 = 196608u;
        c.A0 |= 21692u;
        c.A1 = 131072u;
        c.A1 |= 32768u;
        c.A2 = c.S1;
        c.RA = 2147551084u;
        Dispatcher.Call(c, m, 2147550688u);
        c.A0 = c.S5;
        c.A1 = c.SP + 16u;
        // The block is reused with only its third word nonzero, set to the result just returned.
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
        // The second result is negated before being passed as A2.
        c.A2 = 0u - c.V0;
        c.A3 = 0u;
        c.RA = 2147551164u;
        Dispatcher.Call(c, m, 2147987592u);
        // The middle path ends with the shared call taking (S7, 160, 0, 0).
        c.A0 = c.S7;
        c.A1 = 160u;
        c.A2 = 0u;
        c.A3 = c.A2;
        goto _04;
        _02:
        c.S0 = c.S2 - 138u;
        if ((int)c.S0 >= 0)
        {
            c.A3 = c.S3 - 120u;
            goto _05;
        }

        c.A3 = c.S3 - 120u;
        c.S0 = 0u;
        _05:
        c.V1 = c.S0 << 12;
        c.V0 = c.S3 - 138u;
        // If S3 - 138 is zero, LO is left as it was, so FP takes whatever LO already held.
        // int.MinValue / -1 is handled apart because C# would throw OverflowException there.
        // Example: S2 = 150 and S3 = 160 give 49152 / 22, so FP = 2234.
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
        // These shifts and subtractions give 983 * A3. The times-5 and times-4 steps below make S0
        // = 19660 * A3, so A3 = 40 gives 786400.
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
        // The result is clamped to 0..80 in A2 and then negated, so the value passed lies in
        // -80..0.
        if ((int)c.V0 < 0)
        {
            c.A2 = c.S4;
            goto _06;
        }

        c.A2 = c.S4;
        c.A2 = c.V0;
        c.V0 = 80u;
        c.V0 = (int)c.V0 < (int)c.A2 ? 1u : 0u;
        if (c.V0 == 0)
        {
            c.A0 = c.S7 + 164u;
            goto _07;
        }

        c.A0 = c.S7 + 164u;
        c.A2 = 80u;
        _06:
        c.A0 = c.S7 + 164u;
        _07:
        c.A1 = c.S4;
        c.A2 = 0u - c.A2;
        c.A3 = 0u;
        c.RA = 2147551476u;
        Dispatcher.Call(c, m, 2147987592u);
        c.S6 = 0u;
        // 4294967216 is -80 as a 32-bit value. S6 and S5 become A2 and A3 of the shared call.
        c.S5 = 4294967216u;
        c.A0 = 450u;
        c.A1 = 921u;
        c.A2 = c.FP;
        c.RA = 2147551500u;
        Dispatcher.Call(c, m, 2147550688u);
        c.A1 = c.V0;
        c.V0 = 921u;
        c.V0 = (int)c.V0 < (int)c.A1 ? 1u : 0u;
        // The result is clamped to 450..921: above 921 becomes 921, below 450 becomes 450.
        if (c.V0 != 0)
        {
            c.S2 = 921u;
            goto _08;
        }

        c.S2 = 921u;
        c.S2 = c.A1;
        c.V0 = (int)c.S2 < (int)450u ? 1u : 0u;
        if (c.V0 == 0)
        {
            c.A0 = c.S7;
            goto _09;
        }

        c.A0 = c.S7;
        c.S2 = 450u;
        _08:
        c.A0 = c.S7;
        _09:
        c.A1 = c.S2;
        c.A2 = c.S6;
        c.A3 = c.S5;
        _04:
        c.RA = 2147551564u;
        Dispatcher.Call(c, m, 2147549320u);
        _01:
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
