/*
 * Builds nine 16-bit values from two groups of 32-bit register inputs and stores them at the
 * address held in the stack word at SP+64. Each group is first scaled by a shift taken from a bit
 * count that Gte returns for the OR of the group's inputs, so that the squares fit in 32 bits. The
 * sum of squares goes through the routine dispatched at 2148012680, and each component is then
 * divided by that result with 12 fraction bits. The four methods are entry points at successive
 * places in one body and share the same tail. That tail writes the output, reloads RA, FP and
 * S0–S7 from SP+24..SP+60, and pops a 64-byte frame, so callers must already have built that
 * frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Full entry: scales and divides both groups, then builds the output. On entry it expects A2,
    /// S3 and S2 to hold the first group, V0 and FP to hold words ORed into the bit count, and the
    /// stack frame already populated.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010E88(CpuContext c, IMemory m)
    {
        // The word at SP+16 takes part in both bit counts: here with V0 and FP, later with FP
        // only.
        c.A3 = m.ReadU32(c.SP + 16u);
        c.V0 = c.A3 | c.V0;
        c.V0 = c.V0 | c.FP;
        // ORing the inputs lets a single bit count reflect the widest of them, because no input
        // has a bit set above the combined word's highest set bit.
        RecompOne.Runtime.Gte.Write(30, c.V0);
        c.V0 = 31u;
        c.V1 = RecompOne.Runtime.Gte.Read(31);
        // Shift amount = 31 - count - 14. For example, a count of 20 gives -3, so the values are
        // shifted left by 3. A count of 13 gives 4, so they are shifted right by 4.
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 - 14u;
        // A negative amount means the values are narrow, so they are widened with a left shift by
        // the negated amount. Otherwise they are narrowed with an arithmetic right shift, which
        // keeps their sign.
        if ((int)c.V0 < 0)
        {
            c.S1 = (uint)((int)c.A2 >> (int)((int)c.V0 & 31));
            c.V0 = 0u - c.V0;
            // After scaling, the first group sits in A0, S1 and V0. A0 and V0 hold the outer
            // components and S1 holds the middle one.
            c.A0 = c.S3 << (int)((int)c.V0 & 31);
            c.S1 = c.A2 << (int)((int)c.V0 & 31);
            c.V0 = c.S2 << (int)((int)c.V0 & 31);
        }
        else
        {
            c.S1 = (uint)((int)c.A2 >> (int)((int)c.V0 & 31));
            c.A0 = (uint)((int)c.S3 >> (int)((int)c.V0 & 31));
            c.V0 = (uint)((int)c.S2 >> (int)((int)c.V0 & 31));
        }
        {
            // Each square is formed as a 64-bit signed product, and only the low word in LO is
            // kept. The earlier scaling is what keeps the squares small enough for that to hold.
            var _m = (long)((int)c.A0) * (long)((int)c.A0);
            c.LO = (uint)_m;
            c.HI = (uint)(_m >> 32);
        }
        c.S6 = c.LO;
        {
            var _m = (long)((int)c.S1) * (long)((int)c.S1);
            c.LO = (uint)_m;
            c.HI = (uint)(_m >> 32);
        }
        c.V1 = c.LO;
        {
            var _m = (long)((int)c.V0) * (long)((int)c.V0);
            c.LO = (uint)_m;
            c.HI = (uint)(_m >> 32);
        }
        // Defaults used when the routine returns zero: S5 = 0 and S7 = 4096, i.e. 0 and 1.0 with
        // 12 fraction bits.
        c.S5 = 0u;
        c.S7 = 4096u;
        c.A1 = c.S5;
        // A0 receives the sum of all three squares as the routine's argument, and A1 is cleared to
        // zero.
        c.A0 = c.S6 + c.V1;
        c.S4 = c.LO;
        c.A0 = c.A0 + c.S4;
        // RA is set to the return address the callee would see. The tail reloads RA from the
        // stack, so this value does not outlive the method.
        c.RA = 2147553048u;
        Dispatcher.Call(c, m, 2148012680u);
        c.S0 = c.V0;
        // A zero result skips both divisions, which would otherwise have a zero divisor, and S5
        // and S7 keep their defaults.
        if (c.S0 == 0u)
        {
            c.A0 = c.S6 + c.S4;
        }
        else
        {
            c.A0 = c.S6 + c.S4;
            c.A1 = c.S5;
            c.RA = 2147553068u;
            // The second call takes only the outer squares, S6 + S4. Its result in V0 becomes the
            // numerator for S7, while S0 from the first call is the divisor for both S5 and S7.
            Dispatcher.Call(c, m, 2148012680u);
            c.V1 = c.S1 << 12;
            // Signed divide. If the divisor is zero, LO and HI are left unchanged. The one
            // overflowing case, 0x80000000 / -1, gives LO = 0x80000000 and HI = 0. Example: with
            // S1 = 2048 and S0 = 4096, (2048 << 12) / 4096 = 2048.
            if (c.S0 != 0u) { if (c.V1 == 0x80000000u && c.S0 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0u; } else { c.LO = (uint)((int)c.V1 / (int)c.S0); c.HI = (uint)((int)c.V1 % (int)c.S0); } }
            c.S5 = c.LO;
            c.V0 = c.V0 << 12;
            if (c.S0 != 0u) { if (c.V0 == 0x80000000u && c.S0 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0u; } else { c.LO = (uint)((int)c.V0 / (int)c.S0); c.HI = (uint)((int)c.V0 % (int)c.S0); } }
            c.S7 = c.LO;
        }
        // Second group: S3 and S2, with a bit count taken from the SP+16 word ORed with FP only.
        // The scaling follows the same 31 - count - 14 rule.
        c.A3 = m.ReadU32(c.SP + 16u);
        c.V0 = c.A3 | c.FP;
        RecompOne.Runtime.Gte.Write(30, c.V0);
        c.V0 = 31u;
        c.V1 = RecompOne.Runtime.Gte.Read(31);
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 - 14u;
        if ((int)c.V0 < 0)
        {
            c.S1 = (uint)((int)c.S3 >> (int)((int)c.V0 & 31));
            c.V0 = 0u - c.V0;
            c.S1 = c.S3 << (int)((int)c.V0 & 31);
            c.S2 = c.S2 << (int)((int)c.V0 & 31);
        }
        else
        {
            c.S1 = (uint)((int)c.S3 >> (int)((int)c.V0 & 31));
            c.S2 = (uint)((int)c.S2 >> (int)((int)c.V0 & 31));
        }
        {
            var _m = (long)((int)c.S1) * (long)((int)c.S1);
            c.LO = (uint)_m;
            c.HI = (uint)(_m >> 32);
        }
        c.V0 = c.LO;
        {
            var _m = (long)((int)c.S2) * (long)((int)c.S2);
            c.LO = (uint)_m;
            c.HI = (uint)(_m >> 32);
        }
        // Defaults for the second group: S3 = 0 and S0 = 4096, kept if the routine returns zero.
        c.S3 = 0u;
        c.S0 = 4096u;
        c.A1 = c.S3;
        c.V1 = c.LO;
        c.A0 = c.V0 + c.V1;
        c.RA = 2147553208u;
        // The argument is S1² + S2², the sum of the scaled second group. The result in V1 is the
        // divisor for both S3 and S0.
        Dispatcher.Call(c, m, 2148012680u);
        c.V1 = c.V0;
        if (c.V1 == 0u)
        {
            c.V0 = c.S1 << 12;
        }
        else
        {
            c.V0 = c.S1 << 12;
            // Same guarded signed divide, with V1 as the divisor. The outer branch already ensures
            // V1 is nonzero.
            if (c.V1 != 0u) { if (c.V0 == 0x80000000u && c.V1 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0u; } else { c.LO = (uint)((int)c.V0 / (int)c.V1); c.HI = (uint)((int)c.V0 % (int)c.V1); } }
            c.S3 = c.LO;
            c.V0 = c.S2 << 12;
            if (c.V1 != 0u) { if (c.V0 == 0x80000000u && c.V1 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0u; } else { c.LO = (uint)((int)c.V0 / (int)c.V1); c.HI = (uint)((int)c.V0 % (int)c.V1); } }
            c.S0 = c.LO;
        }
        // S3 and S5 are negated before the cross products. Example: S3 = 2048 and S5 = 1024 become
        // -2048 and -1024, and their product 2097152 shifted right by 12 gives 512.
        c.S3 = 0u - c.S3;
        c.S5 = 0u - c.S5;
        {
            // The cross products are 64-bit signed products kept as their low words, then brought
            // back to 12 fraction bits with an arithmetic right shift by 12 when stored.
            var _m = (long)((int)c.S3) * (long)((int)c.S5);
            c.LO = (uint)_m;
            c.HI = (uint)(_m >> 32);
        }
        c.A2 = c.LO;
        {
            var _m = (long)((int)c.S3) * (long)((int)c.S7);
            c.LO = (uint)_m;
            c.HI = (uint)(_m >> 32);
        }
        c.A0 = c.LO;
        // S0 is negated here. Both the value stored at offset 0 and the products S0*S5 and S0*S7
        // use the negated value.
        c.S0 = 0u - c.S0;
        {
            var _m = (long)((int)c.S0) * (long)((int)c.S5);
            c.LO = (uint)_m;
            c.HI = (uint)(_m >> 32);
        }
        c.V0 = 0u - c.S3;
        // The output address comes from SP+64, just above the 64-byte frame, and is read before SP
        // is popped.
        c.A3 = m.ReadU32(c.SP + 64u);
        c.A1 = c.LO;
        // Each store keeps only the low 16 bits of the value. Offsets 0 to 16 in steps of 2 give
        // nine halfwords, and offset 6 is always 0.
        m.WriteU16(c.A3, (ushort)c.S0);
        m.WriteU16(c.A3 + 6u, (ushort)0);
        {
            var _m = (long)((int)c.S0) * (long)((int)c.S7);
            c.LO = (uint)_m;
            c.HI = (uint)(_m >> 32);
        }
        m.WriteU16(c.A3 + 8u, (ushort)c.S7);
        m.WriteU16(c.A3 + 10u, (ushort)c.S5);
        // V0 holds -S3, which is the second group's quotient with its original sign.
        m.WriteU16(c.A3 + 12u, (ushort)c.V0);
        c.V0 = (uint)((int)c.A2 >> 12);
        c.V0 = 0u - c.V0;
        // Offset 2 gets -(S3*S5 >> 12) with the negated S3 and S5, so with the example above it
        // stores -512.
        m.WriteU16(c.A3 + 2u, (ushort)c.V0);
        c.V0 = (uint)((int)c.A0 >> 12);
        m.WriteU16(c.A3 + 4u, (ushort)c.V0);
        c.V0 = (uint)((int)c.A1 >> 12);
        c.V0 = 0u - c.V0;
        m.WriteU16(c.A3 + 14u, (ushort)c.V0);
        // LO still holds S0*S7 from the multiply issued before the stores, and it becomes offset
        // 16 after the shift by 12.
        c.V1 = c.LO;
        c.V0 = (uint)((int)c.V1 >> 12);
        m.WriteU16(c.A3 + 16u, (ushort)c.V0);
        // Reloads RA, FP and S7..S0 from SP+24..SP+60. Only then does the 64-byte pop run, so the
        // reads use the frame's base.
        c.RA = m.ReadU32(c.SP + 60u);
        c.FP = m.ReadU32(c.SP + 56u);
        c.S7 = m.ReadU32(c.SP + 52u);
        c.S6 = m.ReadU32(c.SP + 48u);
        c.S5 = m.ReadU32(c.SP + 44u);
        c.S4 = m.ReadU32(c.SP + 40u);
        c.S3 = m.ReadU32(c.SP + 36u);
        c.S2 = m.ReadU32(c.SP + 32u);
        c.S1 = m.ReadU32(c.SP + 28u);
        c.S0 = m.ReadU32(c.SP + 24u);
        c.SP = c.SP + 64u;
    }

    /// <summary>
    /// Entry partway into the same body, at the left-shift case. V0 must already hold the negative
    /// shift amount, and S3, A2 and S2 the unscaled first group. Everything after the shift matches
    /// func_80010E88.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010EC8(CpuContext c, IMemory m)
    {
        // Negating V0 turns it into the left-shift count. A count of 0 or above 32 is masked to
        // its low 5 bits by the & 31.
        c.V0 = 0u - c.V0;
        c.A0 = c.S3 << (int)((int)c.V0 & 31);
        c.S1 = c.A2 << (int)((int)c.V0 & 31);
        c.V0 = c.S2 << (int)((int)c.V0 & 31);
        {
            var _m = (long)((int)c.A0) * (long)((int)c.A0);
            c.LO = (uint)_m;
            c.HI = (uint)(_m >> 32);
        }
        c.S6 = c.LO;
        {
            var _m = (long)((int)c.S1) * (long)((int)c.S1);
            c.LO = (uint)_m;
            c.HI = (uint)(_m >> 32);
        }
        c.V1 = c.LO;
        {
            var _m = (long)((int)c.V0) * (long)((int)c.V0);
            c.LO = (uint)_m;
            c.HI = (uint)(_m >> 32);
        }
        c.S5 = 0u;
        c.S7 = 4096u;
        c.A1 = c.S5;
        c.A0 = c.S6 + c.V1;
        c.S4 = c.LO;
        c.A0 = c.A0 + c.S4;
        // The RA value and dispatch target are the same as in func_80010E88's first call, so the
        // callee cannot tell these entries apart.
        c.RA = 2147553048u;
        Dispatcher.Call(c, m, 2148012680u);
        c.S0 = c.V0;
        if (c.S0 == 0u)
        {
            c.A0 = c.S6 + c.S4;
        }
        else
        {
            c.A0 = c.S6 + c.S4;
            c.A1 = c.S5;
            c.RA = 2147553068u;
            Dispatcher.Call(c, m, 2148012680u);
            c.V1 = c.S1 << 12;
            if (c.S0 != 0u) { if (c.V1 == 0x80000000u && c.S0 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0u; } else { c.LO = (uint)((int)c.V1 / (int)c.S0); c.HI = (uint)((int)c.V1 % (int)c.S0); } }
            c.S5 = c.LO;
            c.V0 = c.V0 << 12;
            if (c.S0 != 0u) { if (c.V0 == 0x80000000u && c.S0 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0u; } else { c.LO = (uint)((int)c.V0 / (int)c.S0); c.HI = (uint)((int)c.V0 % (int)c.S0); } }
            c.S7 = c.LO;
        }
        // From here on the code is the second-group scaling and the shared tail, unchanged from
        // func_80010E88.
        c.A3 = m.ReadU32(c.SP + 16u);
        c.V0 = c.A3 | c.FP;
        RecompOne.Runtime.Gte.Write(30, c.V0);
        c.V0 = 31u;
        c.V1 = RecompOne.Runtime.Gte.Read(31);
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 - 14u;
        if ((int)c.V0 < 0)
        {
            c.S1 = (uint)((int)c.S3 >> (int)((int)c.V0 & 31));
            c.V0 = 0u - c.V0;
            c.S1 = c.S3 << (int)((int)c.V0 & 31);
            c.S2 = c.S2 << (int)((int)c.V0 & 31);
        }
        else
        {
            c.S1 = (uint)((int)c.S3 >> (int)((int)c.V0 & 31));
            c.S2 = (uint)((int)c.S2 >> (int)((int)c.V0 & 31));
        }
        {
            var _m = (long)((int)c.S1) * (long)((int)c.S1);
            c.LO = (uint)_m;
            c.HI = (uint)(_m >> 32);
        }
        c.V0 = c.LO;
        {
            var _m = (long)((int)c.S2) * (long)((int)c.S2);
            c.LO = (uint)_m;
            c.HI = (uint)(_m >> 32);
        }
        c.S3 = 0u;
        c.S0 = 4096u;
        c.A1 = c.S3;
        c.V1 = c.LO;
        c.A0 = c.V0 + c.V1;
        c.RA = 2147553208u;
        Dispatcher.Call(c, m, 2148012680u);
        c.V1 = c.V0;
        if (c.V1 == 0u)
        {
            c.V0 = c.S1 << 12;
        }
        else
        {
            c.V0 = c.S1 << 12;
            if (c.V1 != 0u) { if (c.V0 == 0x80000000u && c.V1 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0u; } else { c.LO = (uint)((int)c.V0 / (int)c.V1); c.HI = (uint)((int)c.V0 % (int)c.V1); } }
            c.S3 = c.LO;
            c.V0 = c.S2 << 12;
            if (c.V1 != 0u) { if (c.V0 == 0x80000000u && c.V1 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0u; } else { c.LO = (uint)((int)c.V0 / (int)c.V1); c.HI = (uint)((int)c.V0 % (int)c.V1); } }
            c.S0 = c.LO;
        }
        c.S3 = 0u - c.S3;
        c.S5 = 0u - c.S5;
        {
            var _m = (long)((int)c.S3) * (long)((int)c.S5);
            c.LO = (uint)_m;
            c.HI = (uint)(_m >> 32);
        }
        c.A2 = c.LO;
        {
            var _m = (long)((int)c.S3) * (long)((int)c.S7);
            c.LO = (uint)_m;
            c.HI = (uint)(_m >> 32);
        }
        c.A0 = c.LO;
        c.S0 = 0u - c.S0;
        {
            var _m = (long)((int)c.S0) * (long)((int)c.S5);
            c.LO = (uint)_m;
            c.HI = (uint)(_m >> 32);
        }
        c.V0 = 0u - c.S3;
        // The same 64-byte frame layout is required: the output pointer at SP+64 and the saved
        // registers at SP+24..SP+60.
        c.A3 = m.ReadU32(c.SP + 64u);
        c.A1 = c.LO;
        m.WriteU16(c.A3, (ushort)c.S0);
        m.WriteU16(c.A3 + 6u, (ushort)0);
        {
            var _m = (long)((int)c.S0) * (long)((int)c.S7);
            c.LO = (uint)_m;
            c.HI = (uint)(_m >> 32);
        }
        m.WriteU16(c.A3 + 8u, (ushort)c.S7);
        m.WriteU16(c.A3 + 10u, (ushort)c.S5);
        m.WriteU16(c.A3 + 12u, (ushort)c.V0);
        c.V0 = (uint)((int)c.A2 >> 12);
        c.V0 = 0u - c.V0;
        m.WriteU16(c.A3 + 2u, (ushort)c.V0);
        c.V0 = (uint)((int)c.A0 >> 12);
        m.WriteU16(c.A3 + 4u, (ushort)c.V0);
        c.V0 = (uint)((int)c.A1 >> 12);
        c.V0 = 0u - c.V0;
        m.WriteU16(c.A3 + 14u, (ushort)c.V0);
        c.V1 = c.LO;
        c.V0 = (uint)((int)c.V1 >> 12);
        m.WriteU16(c.A3 + 16u, (ushort)c.V0);
        c.RA = m.ReadU32(c.SP + 60u);
        c.FP = m.ReadU32(c.SP + 56u);
        c.S7 = m.ReadU32(c.SP + 52u);
        c.S6 = m.ReadU32(c.SP + 48u);
        c.S5 = m.ReadU32(c.SP + 44u);
        c.S4 = m.ReadU32(c.SP + 40u);
        c.S3 = m.ReadU32(c.SP + 36u);
        c.S2 = m.ReadU32(c.SP + 32u);
        c.S1 = m.ReadU32(c.SP + 28u);
        c.S0 = m.ReadU32(c.SP + 24u);
        c.SP = c.SP + 64u;
    }

    /// <summary>
    /// Entry at the squaring step. A0, S1 and V0 must already hold the scaled first group, and S2,
    /// S3, FP and the SP+16 word the second group's inputs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010ED8(CpuContext c, IMemory m)
    {
        {
            var _m = (long)((int)c.A0) * (long)((int)c.A0);
            c.LO = (uint)_m;
            c.HI = (uint)(_m >> 32);
        }
        c.S6 = c.LO;
        {
            var _m = (long)((int)c.S1) * (long)((int)c.S1);
            c.LO = (uint)_m;
            c.HI = (uint)(_m >> 32);
        }
        c.V1 = c.LO;
        {
            var _m = (long)((int)c.V0) * (long)((int)c.V0);
            c.LO = (uint)_m;
            c.HI = (uint)(_m >> 32);
        }
        c.S5 = 0u;
        c.S7 = 4096u;
        c.A1 = c.S5;
        // The sum S6 + V1 + S4 can wrap past 32 bits only if the caller's scaling left the values
        // wider than the scaling step would.
        c.A0 = c.S6 + c.V1;
        c.S4 = c.LO;
        c.A0 = c.A0 + c.S4;
        c.RA = 2147553048u;
        Dispatcher.Call(c, m, 2148012680u);
        c.S0 = c.V0;
        if (c.S0 == 0u)
        {
            c.A0 = c.S6 + c.S4;
        }
        else
        {
            c.A0 = c.S6 + c.S4;
            c.A1 = c.S5;
            c.RA = 2147553068u;
            Dispatcher.Call(c, m, 2148012680u);
            c.V1 = c.S1 << 12;
            if (c.S0 != 0u) { if (c.V1 == 0x80000000u && c.S0 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0u; } else { c.LO = (uint)((int)c.V1 / (int)c.S0); c.HI = (uint)((int)c.V1 % (int)c.S0); } }
            c.S5 = c.LO;
            c.V0 = c.V0 << 12;
            if (c.S0 != 0u) { if (c.V0 == 0x80000000u && c.S0 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0u; } else { c.LO = (uint)((int)c.V0 / (int)c.S0); c.HI = (uint)((int)c.V0 % (int)c.S0); } }
            c.S7 = c.LO;
        }
        c.A3 = m.ReadU32(c.SP + 16u);
        c.V0 = c.A3 | c.FP;
        RecompOne.Runtime.Gte.Write(30, c.V0);
        c.V0 = 31u;
        c.V1 = RecompOne.Runtime.Gte.Read(31);
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 - 14u;
        // The second group's scale is chosen independently of the first, so the two groups may be
        // shifted by different amounts.
        if ((int)c.V0 < 0)
        {
            c.S1 = (uint)((int)c.S3 >> (int)((int)c.V0 & 31));
            c.V0 = 0u - c.V0;
            c.S1 = c.S3 << (int)((int)c.V0 & 31);
            c.S2 = c.S2 << (int)((int)c.V0 & 31);
        }
        else
        {
            c.S1 = (uint)((int)c.S3 >> (int)((int)c.V0 & 31));
            c.S2 = (uint)((int)c.S2 >> (int)((int)c.V0 & 31));
        }
        {
            var _m = (long)((int)c.S1) * (long)((int)c.S1);
            c.LO = (uint)_m;
            c.HI = (uint)(_m >> 32);
        }
        c.V0 = c.LO;
        {
            var _m = (long)((int)c.S2) * (long)((int)c.S2);
            c.LO = (uint)_m;
            c.HI = (uint)(_m >> 32);
        }
        c.S3 = 0u;
        c.S0 = 4096u;
        c.A1 = c.S3;
        c.V1 = c.LO;
        c.A0 = c.V0 + c.V1;
        c.RA = 2147553208u;
        Dispatcher.Call(c, m, 2148012680u);
        c.V1 = c.V0;
        if (c.V1 == 0u)
        {
            c.V0 = c.S1 << 12;
        }
        else
        {
            c.V0 = c.S1 << 12;
            if (c.V1 != 0u) { if (c.V0 == 0x80000000u && c.V1 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0u; } else { c.LO = (uint)((int)c.V0 / (int)c.V1); c.HI = (uint)((int)c.V0 % (int)c.V1); } }
            c.S3 = c.LO;
            c.V0 = c.S2 << 12;
            if (c.V1 != 0u) { if (c.V0 == 0x80000000u && c.V1 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0u; } else { c.LO = (uint)((int)c.V0 / (int)c.V1); c.HI = (uint)((int)c.V0 % (int)c.V1); } }
            c.S0 = c.LO;
        }
        c.S3 = 0u - c.S3;
        c.S5 = 0u - c.S5;
        {
            var _m = (long)((int)c.S3) * (long)((int)c.S5);
            c.LO = (uint)_m;
            c.HI = (uint)(_m >> 32);
        }
        c.A2 = c.LO;
        {
            var _m = (long)((int)c.S3) * (long)((int)c.S7);
            c.LO = (uint)_m;
            c.HI = (uint)(_m >> 32);
        }
        c.A0 = c.LO;
        c.S0 = 0u - c.S0;
        {
            var _m = (long)((int)c.S0) * (long)((int)c.S5);
            c.LO = (uint)_m;
            c.HI = (uint)(_m >> 32);
        }
        c.V0 = 0u - c.S3;
        // Offsets 0, 8, 10 and 12 receive the quotients directly, and offsets 2, 4, 14 and 16
        // receive the shifted products.
        c.A3 = m.ReadU32(c.SP + 64u);
        c.A1 = c.LO;
        m.WriteU16(c.A3, (ushort)c.S0);
        m.WriteU16(c.A3 + 6u, (ushort)0);
        {
            var _m = (long)((int)c.S0) * (long)((int)c.S7);
            c.LO = (uint)_m;
            c.HI = (uint)(_m >> 32);
        }
        m.WriteU16(c.A3 + 8u, (ushort)c.S7);
        m.WriteU16(c.A3 + 10u, (ushort)c.S5);
        m.WriteU16(c.A3 + 12u, (ushort)c.V0);
        c.V0 = (uint)((int)c.A2 >> 12);
        c.V0 = 0u - c.V0;
        m.WriteU16(c.A3 + 2u, (ushort)c.V0);
        c.V0 = (uint)((int)c.A0 >> 12);
        m.WriteU16(c.A3 + 4u, (ushort)c.V0);
        c.V0 = (uint)((int)c.A1 >> 12);
        c.V0 = 0u - c.V0;
        m.WriteU16(c.A3 + 14u, (ushort)c.V0);
        c.V1 = c.LO;
        c.V0 = (uint)((int)c.V1 >> 12);
        m.WriteU16(c.A3 + 16u, (ushort)c.V0);
        c.RA = m.ReadU32(c.SP + 60u);
        c.FP = m.ReadU32(c.SP + 56u);
        c.S7 = m.ReadU32(c.SP + 52u);
        c.S6 = m.ReadU32(c.SP + 48u);
        c.S5 = m.ReadU32(c.SP + 44u);
        c.S4 = m.ReadU32(c.SP + 40u);
        c.S3 = m.ReadU32(c.SP + 36u);
        c.S2 = m.ReadU32(c.SP + 32u);
        c.S1 = m.ReadU32(c.SP + 28u);
        c.S0 = m.ReadU32(c.SP + 24u);
        c.SP = c.SP + 64u;
    }

    /// <summary>
    /// Entry at the second group only. S5 and S7 must already hold the first group's quotients,
    /// because the tail negates S5 and multiplies by both.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010F48(CpuContext c, IMemory m)
    {
        // Only the SP+16 word and FP feed this bit count. S3 and S2 are the unscaled second-group
        // values.
        c.A3 = m.ReadU32(c.SP + 16u);
        c.V0 = c.A3 | c.FP;
        RecompOne.Runtime.Gte.Write(30, c.V0);
        c.V0 = 31u;
        c.V1 = RecompOne.Runtime.Gte.Read(31);
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 - 14u;
        if ((int)c.V0 < 0)
        {
            c.S1 = (uint)((int)c.S3 >> (int)((int)c.V0 & 31));
            c.V0 = 0u - c.V0;
            c.S1 = c.S3 << (int)((int)c.V0 & 31);
            c.S2 = c.S2 << (int)((int)c.V0 & 31);
        }
        else
        {
            c.S1 = (uint)((int)c.S3 >> (int)((int)c.V0 & 31));
            c.S2 = (uint)((int)c.S2 >> (int)((int)c.V0 & 31));
        }
        {
            var _m = (long)((int)c.S1) * (long)((int)c.S1);
            c.LO = (uint)_m;
            c.HI = (uint)(_m >> 32);
        }
        c.V0 = c.LO;
        {
            var _m = (long)((int)c.S2) * (long)((int)c.S2);
            c.LO = (uint)_m;
            c.HI = (uint)(_m >> 32);
        }
        c.S3 = 0u;
        c.S0 = 4096u;
        c.A1 = c.S3;
        c.V1 = c.LO;
        c.A0 = c.V0 + c.V1;
        c.RA = 2147553208u;
        Dispatcher.Call(c, m, 2148012680u);
        c.V1 = c.V0;
        // A zero result leaves S3 = 0 and S0 = 4096. The stores then put 0 at offset 12 and -4096
        // at offset 0.
        if (c.V1 == 0u)
        {
            c.V0 = c.S1 << 12;
        }
        else
        {
            c.V0 = c.S1 << 12;
            if (c.V1 != 0u) { if (c.V0 == 0x80000000u && c.V1 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0u; } else { c.LO = (uint)((int)c.V0 / (int)c.V1); c.HI = (uint)((int)c.V0 % (int)c.V1); } }
            c.S3 = c.LO;
            c.V0 = c.S2 << 12;
            if (c.V1 != 0u) { if (c.V0 == 0x80000000u && c.V1 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0u; } else { c.LO = (uint)((int)c.V0 / (int)c.V1); c.HI = (uint)((int)c.V0 % (int)c.V1); } }
            c.S0 = c.LO;
        }
        c.S3 = 0u - c.S3;
        c.S5 = 0u - c.S5;
        {
            var _m = (long)((int)c.S3) * (long)((int)c.S5);
            c.LO = (uint)_m;
            c.HI = (uint)(_m >> 32);
        }
        c.A2 = c.LO;
        {
            var _m = (long)((int)c.S3) * (long)((int)c.S7);
            c.LO = (uint)_m;
            c.HI = (uint)(_m >> 32);
        }
        c.A0 = c.LO;
        c.S0 = 0u - c.S0;
        {
            var _m = (long)((int)c.S0) * (long)((int)c.S5);
            c.LO = (uint)_m;
            c.HI = (uint)(_m >> 32);
        }
        c.V0 = 0u - c.S3;
        c.A3 = m.ReadU32(c.SP + 64u);
        c.A1 = c.LO;
        m.WriteU16(c.A3, (ushort)c.S0);
        m.WriteU16(c.A3 + 6u, (ushort)0);
        {
            var _m = (long)((int)c.S0) * (long)((int)c.S7);
            c.LO = (uint)_m;
            c.HI = (uint)(_m >> 32);
        }
        m.WriteU16(c.A3 + 8u, (ushort)c.S7);
        m.WriteU16(c.A3 + 10u, (ushort)c.S5);
        m.WriteU16(c.A3 + 12u, (ushort)c.V0);
        // The shift by 12 is arithmetic, so negative products keep their sign. For example,
        // -2097152 >> 12 = -512.
        c.V0 = (uint)((int)c.A2 >> 12);
        c.V0 = 0u - c.V0;
        m.WriteU16(c.A3 + 2u, (ushort)c.V0);
        c.V0 = (uint)((int)c.A0 >> 12);
        m.WriteU16(c.A3 + 4u, (ushort)c.V0);
        c.V0 = (uint)((int)c.A1 >> 12);
        c.V0 = 0u - c.V0;
        m.WriteU16(c.A3 + 14u, (ushort)c.V0);
        c.V1 = c.LO;
        c.V0 = (uint)((int)c.V1 >> 12);
        // Offset 16 receives (-S0 * S7) >> 12. For example, S0 = 4096 and S7 = 4096 give -4096.
        m.WriteU16(c.A3 + 16u, (ushort)c.V0);
        c.RA = m.ReadU32(c.SP + 60u);
        c.FP = m.ReadU32(c.SP + 56u);
        c.S7 = m.ReadU32(c.SP + 52u);
        c.S6 = m.ReadU32(c.SP + 48u);
        c.S5 = m.ReadU32(c.SP + 44u);
        c.S4 = m.ReadU32(c.SP + 40u);
        c.S3 = m.ReadU32(c.SP + 36u);
        c.S2 = m.ReadU32(c.SP + 32u);
        c.S1 = m.ReadU32(c.SP + 28u);
        c.S0 = m.ReadU32(c.SP + 24u);
        // Popping 64 bytes restores SP to its value before the frame. Combined with the reloads
        // above, this returns control to the caller with its registers restored.
        c.SP = c.SP + 64u;
    }
}
