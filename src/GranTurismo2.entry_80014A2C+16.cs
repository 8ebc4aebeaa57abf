/*
 * These methods drive a register-level routine: CpuContext holds the registers and IMemory the
 * memory, and each method updates fields of the record addressed by S5. Many paths store a call's
 * result at S5+444, 3 at S5+452, 0 or 1 at S5+448 and 8 at S5+412, then call target 2147878976
 * with A0 set to 1 or 0. Every call goes through Dispatcher.Call after RA is set, and several
 * paths rely on S0, S1, S4 and S5 keeping their values across those calls. All methods except
 * entry_80014E60 end by reloading V0, S0–S7, FP and RA from an 88-byte frame at SP and releasing
 * it, so that frame must already hold those values on entry. entry_80014E60 sets up and releases
 * its own 24-byte frame.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class GranTurismo2
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80014A2C(CpuContext c, IMemory m)
    {
        // 2149318656 + 12416 gives 2149331072, the base address that several methods in this class
        // pass in A0.
        c.A0 = 2149318656u;
        c.A0 = c.A0 + 12416u;
        c.RA = 2147568184u;
        Dispatcher.Call(c, m, 2147605820u);

        // A0 is computed before the store to S5+504 so it is ready as the argument for the next
        // call. That call's result in V0 is then stored at S5+444.
        c.A0 = c.S5 + 764u;
        c.V0 = 1u;
        m.WriteU32(c.S5 + 504u, c.V0);
        c.RA = 2147568200u;
        Dispatcher.Call(c, m, 2147604108u);

        // On this path S5+448 gets 0. entry_80014B2C writes 1 there instead, after making the same
        // call.
        c.A0 = 1u;
        m.WriteU32(c.S5 + 444u, c.V0);
        c.V0 = 3u;
        m.WriteU8(c.S5 + 452u, (byte)c.V0);
        c.V0 = 8u;
        m.WriteU32(c.S5 + 448u, 0u);
        m.WriteU16(c.S5 + 412u, (ushort)c.V0);
        c.RA = 2147569196u;
        Dispatcher.Call(c, m, 2147878976u);

        // Shared epilogue: V0 is taken from SP+44 and the saved registers from SP+48..84. Adding
        // 88 to SP pops the frame, so these reads must come first.
        c.V0 = m.ReadU32(c.SP + 44u);
        c.RA = m.ReadU32(c.SP + 84u);
        c.FP = m.ReadU32(c.SP + 80u);
        c.S7 = m.ReadU32(c.SP + 76u);
        c.S6 = m.ReadU32(c.SP + 72u);
        c.S5 = m.ReadU32(c.SP + 68u);
        c.S4 = m.ReadU32(c.SP + 64u);
        c.S3 = m.ReadU32(c.SP + 60u);
        c.S2 = m.ReadU32(c.SP + 56u);
        c.S1 = m.ReadU32(c.SP + 52u);
        c.S0 = m.ReadU32(c.SP + 48u);
        c.SP = c.SP + 88u;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80014A68(CpuContext c, IMemory m)
    {
        // S0 and S1 hold the base 2149331072 and the S5+764 address through the calls below. The
        // fallback branch reuses S1 without recomputing it.
        c.A0 = c.S5 + 804u;
        c.S0 = 2149318656u;
        c.S0 = c.S0 + 12416u;
        c.S1 = c.S5 + 764u;
        c.RA = 2147568252u;
        Dispatcher.Call(c, m, 2147591252u);

        // The first call's result is stored at offset 16 of the base block before that block is
        // passed to the next call.
        m.WriteU32(c.S0 + 16u, c.V0);
        c.A0 = c.S0;
        c.RA = 2147568264u;
        Dispatcher.Call(c, m, 2147605932u);

        c.S4 = c.V0;
        // A nonzero result is kept as the value for S5+444. On zero, S5+504 is set to 1 and the
        // same call entry_80014A2C makes on S5+764 supplies the value instead.
        if (c.S4 != 0u)
        {
            c.A0 = 1u;
        }
        else
        {
            c.A0 = 1u;
            c.V0 = 1u;
            m.WriteU32(c.S5 + 504u, c.V0);
            c.A0 = c.S1;
            c.RA = 2147568292u;
            Dispatcher.Call(c, m, 2147604108u);
            c.S4 = c.V0;
            c.A0 = 1u;
        }

        c.V0 = 3u;
        m.WriteU8(c.S5 + 452u, (byte)c.V0);
        c.V0 = 8u;
        m.WriteU32(c.S5 + 444u, c.S4);
        m.WriteU32(c.S5 + 448u, 0u);
        m.WriteU16(c.S5 + 412u, (ushort)c.V0);
        c.RA = 2147569196u;
        Dispatcher.Call(c, m, 2147878976u);

        c.V0 = m.ReadU32(c.SP + 44u);
        c.RA = m.ReadU32(c.SP + 84u);
        c.FP = m.ReadU32(c.SP + 80u);
        c.S7 = m.ReadU32(c.SP + 76u);
        c.S6 = m.ReadU32(c.SP + 72u);
        c.S5 = m.ReadU32(c.SP + 68u);
        c.S4 = m.ReadU32(c.SP + 64u);
        c.S3 = m.ReadU32(c.SP + 60u);
        c.S2 = m.ReadU32(c.SP + 56u);
        c.S1 = m.ReadU32(c.SP + 52u);
        c.S0 = m.ReadU32(c.SP + 48u);
        c.SP = c.SP + 88u;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80014AC8(CpuContext c, IMemory m)
    {
        // S0 = 1 is both stored at S5+504 and reused later as the value for S5+448 on the nonzero
        // branch. This relies on S0 surviving the call.
        c.S0 = 1u;
        m.WriteU32(c.S5 + 504u, c.S0);
        c.A0 = 2149318656u;
        c.A0 = c.A0 + 12416u;
        c.RA = 2147568348u;
        Dispatcher.Call(c, m, 2147605712u);

        // The two branches differ only in the call made on S5+764 and in S5+448: 1 when the test
        // call returned nonzero, 0 otherwise. V0 is left at 8 on both paths for the shared S5+412
        // store.
        if (c.V0 != 0u)
        {
            c.A0 = c.S5 + 764u;
            c.RA = 2147568364u;
            Dispatcher.Call(c, m, 2147604096u);
            m.WriteU32(c.S5 + 444u, c.V0);
            c.V0 = 3u;
            m.WriteU8(c.S5 + 452u, (byte)c.V0);
            c.V0 = 8u;
            m.WriteU32(c.S5 + 448u, c.S0);
        }
        else
        {
            c.A0 = c.S5 + 764u;
            c.RA = 2147568396u;
            Dispatcher.Call(c, m, 2147604108u);
            m.WriteU32(c.S5 + 444u, c.V0);
            c.V0 = 3u;
            m.WriteU8(c.S5 + 452u, (byte)c.V0);
            c.V0 = 8u;
            m.WriteU32(c.S5 + 448u, 0u);
        }

        // The store happens after the branches join, so S5+412 gets 8 on either path.
        m.WriteU16(c.S5 + 412u, (ushort)c.V0);
        c.A0 = 1u;
        c.RA = 2147569196u;
        Dispatcher.Call(c, m, 2147878976u);

        c.V0 = m.ReadU32(c.SP + 44u);
        c.RA = m.ReadU32(c.SP + 84u);
        c.FP = m.ReadU32(c.SP + 80u);
        c.S7 = m.ReadU32(c.SP + 76u);
        c.S6 = m.ReadU32(c.SP + 72u);
        c.S5 = m.ReadU32(c.SP + 68u);
        c.S4 = m.ReadU32(c.SP + 64u);
        c.S3 = m.ReadU32(c.SP + 60u);
        c.S2 = m.ReadU32(c.SP + 56u);
        c.S1 = m.ReadU32(c.SP + 52u);
        c.S0 = m.ReadU32(c.SP + 48u);
        c.SP = c.SP + 88u;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80014B2C(CpuContext c, IMemory m)
    {
        c.A0 = c.S5 + 764u;
        c.RA = 2147568436u;
        Dispatcher.Call(c, m, 2147604108u);

        c.A0 = 1u;
        m.WriteU32(c.S5 + 444u, c.V0);
        // A0 already holds 1, so copying it stores 1 at S5+448.
        c.V0 = c.A0;
        m.WriteU32(c.S5 + 448u, c.V0);
        c.V0 = 3u;
        m.WriteU8(c.S5 + 452u, (byte)c.V0);
        c.V0 = 8u;
        m.WriteU16(c.S5 + 412u, (ushort)c.V0);
        c.RA = 2147569196u;
        Dispatcher.Call(c, m, 2147878976u);
        c.V0 = m.ReadU32(c.SP + 44u);
        c.RA = m.ReadU32(c.SP + 84u);
        c.FP = m.ReadU32(c.SP + 80u);
        c.S7 = m.ReadU32(c.SP + 76u);
        c.S6 = m.ReadU32(c.SP + 72u);
        c.S5 = m.ReadU32(c.SP + 68u);
        c.S4 = m.ReadU32(c.SP + 64u);
        c.S3 = m.ReadU32(c.SP + 60u);
        c.S2 = m.ReadU32(c.SP + 56u);
        c.S1 = m.ReadU32(c.SP + 52u);
        c.S0 = m.ReadU32(c.SP + 48u);
        c.SP = c.SP + 88u;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80014B58(CpuContext c, IMemory m)
    {
        // A0 is not set here, so this call uses whatever A0 held on entry. Its result is kept in
        // S3 for the next call.
        c.RA = 2147568480u;
        Dispatcher.Call(c, m, 2147579184u);

        c.S3 = c.V0;
        c.A0 = c.S5;
        // Arguments: A0 = record, A1 = 3, A2 and A3 = the S3 result. Five more words go at
        // SP+16..32 as 0, -1, 0, 0, -1, since V0 holds uint.MaxValue.
        c.A1 = 3u;
        c.A2 = c.S3;
        c.A3 = c.A2;
        c.V0 = uint.MaxValue;
        m.WriteU32(c.SP + 16u, 0u);
        m.WriteU32(c.SP + 20u, c.V0);
        m.WriteU32(c.SP + 24u, 0u);
        m.WriteU32(c.SP + 28u, 0u);
        m.WriteU32(c.SP + 32u, c.V0);

        c.RA = 2147568528u;
        Dispatcher.Call(c, m, 2147566408u);

        c.A0 = 1u;
        c.V0 = 4u;
        // This path writes 4 to S5+412 rather than the 8 used elsewhere, and it does not touch
        // S5+444, 448 or 452.
        m.WriteU16(c.S5 + 412u, (ushort)c.V0);

        c.RA = 2147569196u;
        Dispatcher.Call(c, m, 2147878976u);
        c.V0 = m.ReadU32(c.SP + 44u);
        c.RA = m.ReadU32(c.SP + 84u);
        c.FP = m.ReadU32(c.SP + 80u);
        c.S7 = m.ReadU32(c.SP + 76u);
        c.S6 = m.ReadU32(c.SP + 72u);
        c.S5 = m.ReadU32(c.SP + 68u);
        c.S4 = m.ReadU32(c.SP + 64u);
        c.S3 = m.ReadU32(c.SP + 60u);
        c.S2 = m.ReadU32(c.SP + 56u);
        c.S1 = m.ReadU32(c.SP + 52u);
        c.S0 = m.ReadU32(c.SP + 48u);
        c.SP = c.SP + 88u;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80014BA0(CpuContext c, IMemory m)
    {
        c.A0 = 2149318656u;
        // SP+92 lies 4 bytes past the end of this 88-byte frame. The word there is used as a
        // pointer, and the value at its offset 16 becomes S3.
        c.T0 = m.ReadU32(c.SP + 92u);
        c.A0 = c.A0 + 12416u;
        c.S3 = m.ReadU32(c.T0 + 16u);
        c.A2 = 0u;
        c.A1 = c.S3;
        c.RA = 2147568572u;
        Dispatcher.Call(c, m, 2147605160u);

        // Same call shape as entry_80014B58 but with A1 = 1 and S3 from the pointer above. This
        // method returns right after it, without the call to 2147878976.
        c.A0 = c.S5;
        c.A1 = 1u;
        c.A2 = c.S3;
        c.A3 = c.A2;
        c.V0 = uint.MaxValue;
        m.WriteU32(c.SP + 16u, 0u);
        m.WriteU32(c.SP + 20u, c.V0);
        m.WriteU32(c.SP + 24u, 0u);
        m.WriteU32(c.SP + 28u, 0u);
        m.WriteU32(c.SP + 32u, c.V0);

        c.RA = 2147568616u;
        Dispatcher.Call(c, m, 2147566408u);
        c.V0 = m.ReadU32(c.SP + 44u);
        c.RA = m.ReadU32(c.SP + 84u);
        c.FP = m.ReadU32(c.SP + 80u);
        c.S7 = m.ReadU32(c.SP + 76u);
        c.S6 = m.ReadU32(c.SP + 72u);
        c.S5 = m.ReadU32(c.SP + 68u);
        c.S4 = m.ReadU32(c.SP + 64u);
        c.S3 = m.ReadU32(c.SP + 60u);
        c.S2 = m.ReadU32(c.SP + 56u);
        c.S1 = m.ReadU32(c.SP + 52u);
        c.S0 = m.ReadU32(c.SP + 48u);
        c.SP = c.SP + 88u;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80014BF0(CpuContext c, IMemory m)
    {
        // 2148204544 - 29342 = 2148175202. The halfword there is sign-extended into A1, so a
        // stored 65535 arrives as 4294967295.
        c.V0 = 2148204544u;
        c.S0 = 2149318656u;
        c.S0 = c.S0 + 12416u;
        c.A1 = (uint)(short)m.ReadU16(c.V0 - 29342u);

        c.A0 = c.S0;
        c.RA = 2147568648u;
        Dispatcher.Call(c, m, 2147605048u);

        // The second call on the same base supplies the value written to S5+444. Its result is
        // used even when zero, unlike entry_80014D40, which skips the stores on zero.
        c.A0 = c.S0;
        c.RA = 2147568656u;
        Dispatcher.Call(c, m, 2147606508u);

        c.A0 = 1u;
        m.WriteU32(c.S5 + 444u, c.V0);
        c.V0 = 3u;
        m.WriteU8(c.S5 + 452u, (byte)c.V0);
        c.V0 = 8u;
        m.WriteU32(c.S5 + 504u, 0u);
        m.WriteU32(c.S5 + 448u, 0u);
        m.WriteU16(c.S5 + 412u, (ushort)c.V0);

        c.RA = 2147569196u;
        Dispatcher.Call(c, m, 2147878976u);

        c.V0 = m.ReadU32(c.SP + 44u);
        c.RA = m.ReadU32(c.SP + 84u);
        c.FP = m.ReadU32(c.SP + 80u);
        c.S7 = m.ReadU32(c.SP + 76u);
        c.S6 = m.ReadU32(c.SP + 72u);
        c.S5 = m.ReadU32(c.SP + 68u);
        c.S4 = m.ReadU32(c.SP + 64u);
        c.S3 = m.ReadU32(c.SP + 60u);
        c.S2 = m.ReadU32(c.SP + 56u);
        c.S1 = m.ReadU32(c.SP + 52u);
        c.S0 = m.ReadU32(c.SP + 48u);
        c.SP = c.SP + 88u;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80014C34(CpuContext c, IMemory m)
    {
        c.V0 = 2148204544u;
        c.S0 = 2149318656u;
        c.S0 = c.S0 + 12416u;
        // Same sign-extended halfword as entry_80014BF0. Only the target of the first call differs
        // between the two methods.
        c.A1 = (uint)(short)m.ReadU16(c.V0 - 29342u);

        c.A0 = c.S0;
        c.RA = 2147568716u;
        Dispatcher.Call(c, m, 2147605144u);

        c.A0 = c.S0;
        c.RA = 2147568724u;
        Dispatcher.Call(c, m, 2147606508u);

        c.A0 = 1u;
        m.WriteU32(c.S5 + 444u, c.V0);

        c.V0 = 3u;
        m.WriteU8(c.S5 + 452u, (byte)c.V0);

        c.V0 = 8u;

        m.WriteU32(c.S5 + 504u, 0u);

        m.WriteU32(c.S5 + 448u, 0u);

        m.WriteU16(c.S5 + 412u, (ushort)c.V0);

        c.RA = 2147569196u;
        Dispatcher.Call(c, m, 2147878976u);
        c.V0 = m.ReadU32(c.SP + 44u);
        c.RA = m.ReadU32(c.SP + 84u);
        c.FP = m.ReadU32(c.SP + 80u);
        c.S7 = m.ReadU32(c.SP + 76u);
        c.S6 = m.ReadU32(c.SP + 72u);
        c.S5 = m.ReadU32(c.SP + 68u);
        c.S4 = m.ReadU32(c.SP + 64u);
        c.S3 = m.ReadU32(c.SP + 60u);
        c.S2 = m.ReadU32(c.SP + 56u);
        c.S1 = m.ReadU32(c.SP + 52u);
        c.S0 = m.ReadU32(c.SP + 48u);
        c.SP = c.SP + 88u;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80014C78(CpuContext c, IMemory m)
    {
        c.RA = 2147568768u;
        Dispatcher.Call(c, m, 2147582580u);

        // A zero result skips all updates, and A0 = 0 goes to the final call.
        if (c.V0 == 0u)
        {
            // Only the other branch uses the index arithmetic. Here V0 is computed but not read
            // again before the call.
            c.V0 = c.S7 << 2;
            c.A0 = 0u;
        }
        else
        {
            // Index arithmetic: 4*S7, +S7 = 5*S7, <<3 = 40*S7, +S7 = 41*S7, <<2 = 164*S7, giving a
            // 164-byte stride. For S7 = 2, the halfword read is at 2149373268 + 328 + 166.
            c.V0 = c.S7 << 2;
            c.V0 = c.V0 + c.S7;
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.S7;
            c.V0 = c.V0 << 2;
            c.T0 = 2149384192u;
            c.T0 = c.T0 - 10924u;
            c.V0 = c.V0 + c.T0;
            c.V0 = (uint)m.ReadU16(c.V0 + 166u);

            // A zero halfword in the selected entry ends the method with A0 = 0 and no writes.
            if (c.V0 == 0u)
            {
                c.T0 = 2149384192u;
                c.A0 = 0u;
            }
            else
            {
                c.T0 = 2149384192u;
                c.T0 = c.T0 - 10924u;
                // The word at 2149373268 + 16404 is lowered by 50 in place. As uint arithmetic, a
                // value below 50 wraps around.
                c.V0 = m.ReadU32(c.T0 + 16404u);
                c.A0 = c.S5 + 764u;
                c.V0 = c.V0 - 50u;
                m.WriteU32(c.T0 + 16404u, c.V0);
                c.V0 = 3u;
                // The halfword at S5+462 gets 3 before the call on S5+764. A0 is then 1 for the
                // final call.
                m.WriteU16(c.S5 + 462u, (ushort)c.V0);
                c.RA = 2147568852u;
                Dispatcher.Call(c, m, 2147602692u);
                c.A0 = 1u;
            }
        }

        c.RA = 2147569196u;
        Dispatcher.Call(c, m, 2147878976u);

        c.V0 = m.ReadU32(c.SP + 44u);
        c.RA = m.ReadU32(c.SP + 84u);
        c.FP = m.ReadU32(c.SP + 80u);
        c.S7 = m.ReadU32(c.SP + 76u);
        c.S6 = m.ReadU32(c.SP + 72u);
        c.S5 = m.ReadU32(c.SP + 68u);
        c.S4 = m.ReadU32(c.SP + 64u);
        c.S3 = m.ReadU32(c.SP + 60u);
        c.S2 = m.ReadU32(c.SP + 56u);
        c.S1 = m.ReadU32(c.SP + 52u);
        c.S0 = m.ReadU32(c.SP + 48u);
        c.SP = c.SP + 88u;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80014CDC(CpuContext c, IMemory m)
    {
        c.A0 = c.S5 + 764u;
        c.RA = 2147568868u;
        Dispatcher.Call(c, m, 2147604120u);

        c.S4 = c.V0;
        // The result of the call on S5+764 decides the path. Zero leaves the record unchanged and
        // passes A0 = 0. Nonzero is stored at S5+444 along with the usual 3, 0 and 8.
        if (c.S4 == 0u)
        {
            c.A0 = 1u;
            c.A0 = 0u;
        }
        else
        {
            c.A0 = 1u;
            c.V0 = 3u;
            m.WriteU8(c.S5 + 452u, (byte)c.V0);
            c.V0 = 8u;
            m.WriteU32(c.S5 + 444u, c.S4);
            m.WriteU32(c.S5 + 448u, 0u);
            m.WriteU16(c.S5 + 412u, (ushort)c.V0);
        }

        c.RA = 2147569196u;
        Dispatcher.Call(c, m, 2147878976u);

        c.V0 = m.ReadU32(c.SP + 44u);
        c.RA = m.ReadU32(c.SP + 84u);
        c.FP = m.ReadU32(c.SP + 80u);
        c.S7 = m.ReadU32(c.SP + 76u);
        c.S6 = m.ReadU32(c.SP + 72u);
        c.S5 = m.ReadU32(c.SP + 68u);
        c.S4 = m.ReadU32(c.SP + 64u);
        c.S3 = m.ReadU32(c.SP + 60u);
        c.S2 = m.ReadU32(c.SP + 56u);
        c.S1 = m.ReadU32(c.SP + 52u);
        c.S0 = m.ReadU32(c.SP + 48u);
        c.SP = c.SP + 88u;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80014D0C(CpuContext c, IMemory m)
    {
        // 2149515264 - 2576 = 2149512688. A byte at +5, a word at +8 and a halfword at +12 of that
        // block are filled from the sub-object at S5+764.
        c.V1 = 2149515264u;
        c.V1 = c.V1 - 2576u;
        c.A0 = c.S5 + 764u;
        m.WriteU8(c.V1 + 5u, (byte)0);

        c.V0 = m.ReadU32(c.A0 + 4u);

        m.WriteU32(c.V1 + 8u, c.V0);

        // The halfword read from S5+764+1360 is sign-extended, then truncated back to 16 bits by
        // the store, so its bit pattern is copied unchanged.
        c.V0 = (uint)(short)m.ReadU16(c.A0 + 1360u);

        m.WriteU16(c.V1 + 12u, (ushort)c.V0);
        c.V0 = 1u;
        // Sets the byte at S5+113 to 1. This method makes no calls and goes straight to the
        // epilogue.
        m.WriteU8(c.S5 + 113u, (byte)c.V0);

        c.V0 = m.ReadU32(c.SP + 44u);
        c.RA = m.ReadU32(c.SP + 84u);
        c.FP = m.ReadU32(c.SP + 80u);
        c.S7 = m.ReadU32(c.SP + 76u);
        c.S6 = m.ReadU32(c.SP + 72u);
        c.S5 = m.ReadU32(c.SP + 68u);
        c.S4 = m.ReadU32(c.SP + 64u);
        c.S3 = m.ReadU32(c.SP + 60u);
        c.S2 = m.ReadU32(c.SP + 56u);
        c.S1 = m.ReadU32(c.SP + 52u);
        c.S0 = m.ReadU32(c.SP + 48u);
        c.SP = c.SP + 88u;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80014D40(CpuContext c, IMemory m)
    {
        c.A0 = 2149318656u;
        c.A0 = c.A0 + 12416u;
        c.RA = 2147568972u;
        Dispatcher.Call(c, m, 2147606508u);

        c.S4 = c.V0;
        // Same zero test as entry_80014CDC, but on the base 2149331072. The nonzero path also
        // clears S5+504.
        if (c.S4 == 0u)
        {
            c.A0 = 1u;
            c.A0 = 0u;
        }
        else
        {
            c.A0 = 1u;
            c.V0 = 3u;
            m.WriteU8(c.S5 + 452u, (byte)c.V0);
            c.V0 = 8u;
            m.WriteU32(c.S5 + 504u, 0u);
            m.WriteU32(c.S5 + 444u, c.S4);
            m.WriteU32(c.S5 + 448u, 0u);
            m.WriteU16(c.S5 + 412u, (ushort)c.V0);
        }

        c.RA = 2147569196u;
        Dispatcher.Call(c, m, 2147878976u);
        c.V0 = m.ReadU32(c.SP + 44u);
        c.RA = m.ReadU32(c.SP + 84u);
        c.FP = m.ReadU32(c.SP + 80u);
        c.S7 = m.ReadU32(c.SP + 76u);
        c.S6 = m.ReadU32(c.SP + 72u);
        c.S5 = m.ReadU32(c.SP + 68u);
        c.S4 = m.ReadU32(c.SP + 64u);
        c.S3 = m.ReadU32(c.SP + 60u);
        c.S2 = m.ReadU32(c.SP + 56u);
        c.S1 = m.ReadU32(c.SP + 52u);
        c.S0 = m.ReadU32(c.SP + 48u);
        c.SP = c.SP + 88u;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80014D78(CpuContext c, IMemory m)
    {
        // 2147483648 | 46 = 2147483694, a fixed value with the top bit set. It is stored at S5+444
        // without any call producing it.
        c.S4 = 2147483648u;
        c.S4 = c.S4 | 46u;

        c.A0 = 1u;

        c.V0 = 3u;
        m.WriteU8(c.S5 + 452u, (byte)c.V0);

        c.V0 = 8u;

        m.WriteU32(c.S5 + 444u, c.S4);

        m.WriteU32(c.S5 + 448u, 0u);

        m.WriteU16(c.S5 + 412u, (ushort)c.V0);
        c.RA = 2147569196u;
        Dispatcher.Call(c, m, 2147878976u);
        c.V0 = m.ReadU32(c.SP + 44u);
        c.RA = m.ReadU32(c.SP + 84u);
        c.FP = m.ReadU32(c.SP + 80u);
        c.S7 = m.ReadU32(c.SP + 76u);
        c.S6 = m.ReadU32(c.SP + 72u);
        c.S5 = m.ReadU32(c.SP + 68u);
        c.S4 = m.ReadU32(c.SP + 64u);
        c.S3 = m.ReadU32(c.SP + 60u);
        c.S2 = m.ReadU32(c.SP + 56u);
        c.S1 = m.ReadU32(c.SP + 52u);
        c.S0 = m.ReadU32(c.SP + 48u);
        c.SP = c.SP + 88u;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80014DA0(CpuContext c, IMemory m)
    {
        // SP+96 is 8 bytes past this frame. Zero there selects A1 = uint.MaxValue, and any other
        // value selects A1 = 1, for the call on S5+804.
        c.T0 = m.ReadU32(c.SP + 96u);
        if (c.T0 == 0u)
        {
            c.A1 = 1u;
            c.A0 = c.S5 + 804u;
            c.A1 = uint.MaxValue;
        }
        else
        {
            c.A1 = 1u;
            c.A0 = c.S5 + 804u;
        }

        c.RA = 2147569096u;
        Dispatcher.Call(c, m, 2147591472u);

        c.A0 = 1u;

        c.RA = 2147569196u;
        Dispatcher.Call(c, m, 2147878976u);
        c.V0 = m.ReadU32(c.SP + 44u);
        c.RA = m.ReadU32(c.SP + 84u);
        c.FP = m.ReadU32(c.SP + 80u);
        c.S7 = m.ReadU32(c.SP + 76u);
        c.S6 = m.ReadU32(c.SP + 72u);
        c.S5 = m.ReadU32(c.SP + 68u);
        c.S4 = m.ReadU32(c.SP + 64u);
        c.S3 = m.ReadU32(c.SP + 60u);
        c.S2 = m.ReadU32(c.SP + 56u);
        c.S1 = m.ReadU32(c.SP + 52u);
        c.S0 = m.ReadU32(c.SP + 48u);
        c.SP = c.SP + 88u;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80014DD0(CpuContext c, IMemory m)
    {
        // Unsigned compare: (FP - 20) < 51 holds only for FP from 20 to 70. FP = 71 gives 51 and
        // fails. FP = 5 wraps to 4294967281 and fails too.
        c.A1 = c.FP - 20u;

        c.V0 = (uint)(c.A1 < 51u ? 1 : 0);

        // callExit decides whether the call to 2147878976 runs. Only the out-of-range case with S2
        // == 0 clears it.
        bool callExit = true;
        if (c.V0 == 0u)
        {
            c.S0 = 2149318656u;
            if (c.S2 == 0u)
            {
                // Zeroing SP+44 makes the epilogue return 0 in V0 on both out-of-range paths.
                m.WriteU32(c.SP + 44u, 0u);
                callExit = false;
            }
            else
            {
                m.WriteU32(c.SP + 44u, 0u);
                c.A0 = 0u;
            }
        }
        else
        {
            c.S0 = 2149318656u;
            c.S0 = c.S0 + 12416u;
            // A1 still holds FP - 20, which lies between 0 and 50 here, and is passed as the
            // second argument with the base.
            c.A0 = c.S0;
            c.RA = 2147569132u;
            Dispatcher.Call(c, m, 2147605284u);

            c.A0 = c.S0;
            c.RA = 2147569140u;
            Dispatcher.Call(c, m, 2147606508u);

            c.A0 = 1u;
            m.WriteU32(c.S5 + 444u, c.V0);
            c.V0 = 3u;
            m.WriteU8(c.S5 + 452u, (byte)c.V0);
            c.V0 = 8u;
            m.WriteU32(c.S5 + 504u, 0u);
            m.WriteU32(c.S5 + 448u, 0u);
            m.WriteU16(c.S5 + 412u, (ushort)c.V0);
        }

        if (callExit)
        {
            c.RA = 2147569196u;
            Dispatcher.Call(c, m, 2147878976u);
        }

        c.V0 = m.ReadU32(c.SP + 44u);
        c.RA = m.ReadU32(c.SP + 84u);
        c.FP = m.ReadU32(c.SP + 80u);
        c.S7 = m.ReadU32(c.SP + 76u);
        c.S6 = m.ReadU32(c.SP + 72u);
        c.S5 = m.ReadU32(c.SP + 68u);
        c.S4 = m.ReadU32(c.SP + 64u);
        c.S3 = m.ReadU32(c.SP + 60u);
        c.S2 = m.ReadU32(c.SP + 56u);
        c.S1 = m.ReadU32(c.SP + 52u);
        c.S0 = m.ReadU32(c.SP + 48u);
        c.SP = c.SP + 88u;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80014E2C(CpuContext c, IMemory m)
    {
        // Epilogue only: it reloads V0 and the saved registers from the 88-byte frame and releases
        // it, with no other effect.
        c.V0 = m.ReadU32(c.SP + 44u);
        c.RA = m.ReadU32(c.SP + 84u);
        c.FP = m.ReadU32(c.SP + 80u);
        c.S7 = m.ReadU32(c.SP + 76u);
        c.S6 = m.ReadU32(c.SP + 72u);
        c.S5 = m.ReadU32(c.SP + 68u);
        c.S4 = m.ReadU32(c.SP + 64u);
        c.S3 = m.ReadU32(c.SP + 60u);
        c.S2 = m.ReadU32(c.SP + 56u);
        c.S1 = m.ReadU32(c.SP + 52u);
        c.S0 = m.ReadU32(c.SP + 48u);
        c.SP = c.SP + 88u;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80014E60(CpuContext c, IMemory m)
    {
        // A 24-byte frame keeps S0 and RA across the call. S0 holds the A0 pointer so it can be
        // used and returned after the call.
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.S0);
        m.WriteU32(c.SP + 20u, c.RA);
        c.S0 = c.A0;
        c.RA = 2147569268u;
        Dispatcher.Call(c, m, 2148007564u);

        c.V0 = c.S0;
        // After the call, the word at the pointer is set to 2147626076 and its byte at +33 to 1.
        // V0 returns the pointer itself.
        c.V1 = 2147614720u;
        c.V1 = c.V1 + 11356u;
        m.WriteU32(c.V0, c.V1);
        c.V1 = 1u;
        m.WriteU8(c.V0 + 33u, (byte)c.V1);

        // Restores RA and S0 from the frame before popping it, so the caller sees S0 unchanged.
        c.RA = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
        return;
    }
}
