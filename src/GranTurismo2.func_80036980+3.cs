/*
 * Four routines work on emulated registers in CpuContext and on guest memory through IMemory,
 * taking arguments in A0/A1 and returning results in V0. func_80036980 moves an object (A0) to a
 * new state (A1, a byte at offset 1926), runs per-state setup chosen through a word table in guest
 * memory, and normally returns 1, or 0 when a lookup reports 0xFFFFFFFF. func_80036ACC chooses
 * state 1 or 5 from a latch byte, a flag bit and a global byte, then hands that choice to
 * func_80036980. func_80036BA0 returns 1 when a global word is nonzero or another routine returns
 * 2. func_80036BDC tests whether a wrapped value lies strictly between two fields of a table of
 * 40-byte entries. Saved registers and RA are spilled to a stack frame and reloaded at each
 * routine's shared exit.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.Arm;
using System.Runtime.Intrinsics.X86;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Keeps the object in S0, the requested state in S2 and a global byte in S1 across calls.
    /// Requested states 0–7 index a word table at 0x80040000+27652. Each word is compared with
    /// seven known addresses, each of which selects a setup block. Requests of 8 and above skip the
    /// table and go straight to the generic handling keyed on the current state.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80036980(CpuContext c, IMemory m)
    {
        c.SP -= 32u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 24u, c.S2);
        c.S2 = c.A1;
        c.V0 = 2148204544u;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = m.ReadU8(c.V0 - 3535u);
        c.V0 = (uint)(c.S2 < 8u ? 1 : 0);
        if (c.V0 == 0u)
        {
            m.WriteU32(c.SP + 28u, c.RA);
        }
        else
        {
            m.WriteU32(c.SP + 28u, c.RA);
            c.V0 = 2147745792u;
            c.V0 += 27652u;
            c.V1 = c.S2 << 2;
            c.V1 += c.V0;
            c.V0 = m.ReadU32(c.V1);
            switch (c.V0)
            {
                case 2147707340u: goto L_800369CC;
                case 2147707356u: goto L_800369DC;
                case 2147707412u: goto L_80036A14;
                case 2147707468u: goto L_80036A4C;
                case 2147707472u: goto L_80036A50;
                case 2147707504u: goto L_80036A70;
                case 2147707564u: goto L_80036AAC;
            }
            Dispatcher.Call(c, m, c.V0);
            return;
            // 0x800369CC
            L_800369CC:
            c.V0 = m.ReadU8(c.S0 + 1933u);
            c.V0 |= 8u;
            m.WriteU8(c.S0 + 1933u, (byte)c.V0);
            // 0x800369DC
            L_800369DC:
            c.V1 = m.ReadU8(c.S0 + 1929u);
            c.V0 = 3u;
            // When the byte at offset 1929 is already 3, no lookup is made: the new state is
            // stored and 1 returned.
            if (c.V1 == c.V0) goto L_80036AAC;
            c.A0 = c.V1;
            c.RA = 2147707380u;
            Dispatcher.Call(c, m, 2147707152u); // func_80036910 -> 2147707152;
            c.A1 = c.V0;
            c.V0 = 0xFFFFFFFFu;
            // A lookup result of 0xFFFFFFFF aborts with V0 = 0 and leaves the state byte at 1926
            // unchanged.
            if (c.A1 == c.V0)
            {
                c.V0 = 0u;
                goto L_80036AB4;
            }
            c.V0 = 0u;
            c.A0 = c.S0;
            c.RA = 2147707404u;
            // The lookup result, left in A1, is the second argument here; the new state is written
            // only after this call returns.
            Dispatcher.Call(c, m, 2147706796u); // func_800367AC -> 2147706796;
            m.WriteU8(c.S0 + 1926u, (byte)c.S2);
            goto L_80036AB0;
            // 0x80036A14
            L_80036A14:
            c.A0 = m.ReadU8(c.S0 + 1929u);
            c.RA = 2147707424u;
            Dispatcher.Call(c, m, 2147707208u); // func_80036948 -> 2147707208;
            c.A1 = c.V0;
            c.V0 = 0xFFFFFFFFu;
            if (c.A1 == c.V0)
            {
                c.V0 = 0u;
                goto L_80036AB4;
            }
            c.V0 = 0u;
            c.A0 = c.S0;
            c.RA = 2147707448u;
            Dispatcher.Call(c, m, 2147706796u); // func_800367AC -> 2147706796;
            c.A0 = m.ReadU8(c.S0 + 1116u);
            c.A1 = c.S1;
            c.RA = 2147707460u;
            // Passes the byte at offset 1116 together with the global byte captured in S1 on
            // entry.
            Dispatcher.Call(c, m, 2147745756u); // func_8003FFDC -> 2147745756;
            m.WriteU8(c.S0 + 1926u, (byte)c.S2);
            goto L_80036AB0;
            // 0x80036A4C
            L_80036A4C:
            m.WriteU8(c.S0 + 1928u, (byte)0);
        }
        // 0x80036A50
        L_80036A50:
        c.V1 = m.ReadU8(c.S0 + 1926u);
        // Generic path keyed on the old state in V1: old states 2, 3 and 4 all reach the block
        // that calls func_800358E0 with 6 and feeds its result to func_800367AC. For example, old
        // state 4 with a request of 5 takes that path and then stores 5.
        c.V0 = 2u;
        if (c.V1 == c.V0)
        {
            c.V0 = 4u;
        }
        else
        {
            c.V0 = 4u;
            if (c.V1 == c.V0)
            {
                c.V0 = 3u;
            }
            else
            {
                c.V0 = 3u;
                if (c.V1 != c.V0) goto L_80036A8C;
            }
        }
        // 0x80036A70
        L_80036A70:
        c.A0 = 6u;
        c.RA = 2147707512u;
        Dispatcher.Call(c, m, 2147703008u); // func_800358E0 -> 2147703008;
        c.A0 = c.S0;
        c.A1 = c.V0;
        c.RA = 2147707524u;
        Dispatcher.Call(c, m, 2147706796u); // func_800367AC -> 2147706796;
        m.WriteU8(c.S0 + 1926u, (byte)c.S2);
        goto L_80036AB0;
        // 0x80036A8C
        L_80036A8C:
        c.V0 = (uint)(sbyte)m.ReadU8(c.S0 + 1117u);
        // func_80036340 runs only when the old state is 0 and the signed byte at offset 1117 is 0;
        // any other old state just gets the new state stored.
        if (c.V0 == 0u && c.V1 == 0u)
        {
            c.A0 = c.S0;
            c.RA = 2147707564u;
            Dispatcher.Call(c, m, 2147705664u); // func_80036340 -> 2147705664;
        }
        // 0x80036AAC
        L_80036AAC:
        m.WriteU8(c.S0 + 1926u, (byte)c.S2);
        // 0x80036AB0
        L_80036AB0:
        c.V0 = 1u;
        // 0x80036AB4
        L_80036AB4:
        c.RA = m.ReadU32(c.SP + 28u);
        // Shared exit: V0 is 1 on every path that stored the new state and 0 after a failed
        // lookup.
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP += 32u;
    }

    /// <summary>
    /// Chooses a state for the object in A0 and applies it through func_80036980. The byte at
    /// offset 1788 is a latch. The first call sets it to 1 and returns early if the current state
    /// is 2, 3 or 4; once it is set, that check is skipped.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80036ACC(CpuContext c, IMemory m)
    {
        c.SP -= 24u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 20u, c.RA);
        c.V0 = m.ReadU8(c.S0 + 1788u);
        if (c.V0 != 0u)
        {
            c.V0 = 2148204544u;
        }
        else
        {
            c.V0 = 2148204544u;
            c.V0 = m.ReadU8(c.S0 + 1926u);
            c.V1 = 1u;
            c.V0 = c.V0 - 2u;
            // Subtracting 2 and then comparing unsigned against 3 tests 2 ≤ state ≤ 4 in one step;
            // state 0 wraps to 0xFFFFFFFE and fails.
            c.V0 = (uint)(c.V0 < 3u ? 1 : 0);
            if (c.V0 != 0u)
            {
                m.WriteU8(c.S0 + 1788u, (byte)c.V1);
                goto L_Return;
            }
            m.WriteU8(c.S0 + 1788u, (byte)c.V1);
            c.V0 = 2148204544u;
        }
        c.A0 = m.ReadU8(c.V0 - 3536u);
        c.RA = 2147707668u;
        // The global byte one address below the one func_80036980 reads is passed to
        // func_80060E94. The returned address holds a 16-bit field at +8, and bit 0x20 of that
        // field forces state 5.
        Dispatcher.Call(c, m, 2147880596u); // func_80060E94 -> 2147880596;
        c.V0 = m.ReadU16(c.V0 + 8u);
        c.V0 = c.V0 & 32u;
        if (c.V0 == 0u)
        {
            c.A0 = c.S0;
        }
        else
        {
            c.A0 = c.S0;
            c.A1 = 5u;
            goto L_CallSetState;
        }
        c.V0 = 2149384192u;
        c.V0 = c.V0 - 26400u;
        c.V1 = 49020u;
        c.V0 = c.V0 + c.V1;
        // Otherwise the byte at 0x801D0000-26400+49020+10 decides: values 3, 7, 8 and 11 select
        // state 5, and every other value selects state 1. For example, 8 fails the < 7 test inside
        // the < 9 branch and gets state 5, while 9 fails the == 11 test and gets state 1.
        c.V1 = m.ReadU8(c.V0 + 10u);
        c.V0 = (uint)((int)c.V1 < 9 ? 1 : 0);
        if (c.V0 == 0u)
        {
            c.V0 = (uint)((int)c.V1 < 7 ? 1 : 0);
        }
        else
        {
            c.V0 = (uint)((int)c.V1 < 7 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = 3u;
                goto L_StateFive;
            }
            c.V0 = 3u;
            if (c.V1 == c.V0)
            {
                c.A0 = c.S0;
                goto L_StateFive;
            }
            c.A0 = c.S0;
            c.A1 = 1u;
            goto L_CallSetState;
        }
        c.V0 = 11u;
        if (c.V1 != c.V0)
        {
            c.A0 = c.S0;
            goto L_StateOne;
        }
        c.A0 = c.S0;
        L_StateFive:
        c.A0 = c.S0;
        c.A1 = 5u;
        goto L_CallSetState;
        L_StateOne:
        c.A1 = 1u;
        L_CallSetState:
        c.RA = 2147707792u;
        // The V0 that func_80036980 returns is left unchanged as this routine's result.
        Dispatcher.Call(c, m, 2147707264u); // func_80036980 -> 2147707264;
        L_Return:
        c.RA = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP += 24u;
    }

    /// <summary>
    /// Returns 1 in V0 when the word at 0x80040000+28488 is nonzero, making no call. Otherwise it
    /// calls func_800418E8 and returns 1 only if that call returned 2, else 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80036BA0(CpuContext c, IMemory m)
    {
        c.V0 = 2147745792u;
        c.V0 = m.ReadU32(c.V0 + 28488u);
        c.SP -= 24u;
        if (c.V0 != 0u)
        {
            m.WriteU32(c.SP + 16u, c.RA);
        }
        else
        {
            m.WriteU32(c.SP + 16u, c.RA);
            c.RA = 2147707836u;
            Dispatcher.Call(c, m, 2147752168u); // func_800418E8 -> 2147752168;
            c.V1 = 2u;
            if (c.V0 != c.V1)
            {
                c.V0 = 0u;
                goto L_Return;
            }
            c.V0 = 0u;
        }
        c.V0 = 1u;
        L_Return:
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP += 24u;
    }

    /// <summary>
    /// Leaf routine with no stack frame: A0 is a value and A1 an entry index. It returns 0 when the
    /// table pointer at offset 24 of the structure named by the global at 0x801D0000-31384 is null,
    /// or when the table's leading count word is below 6 (signed).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80036BDC(CpuContext c, IMemory m)
    {
        c.V0 = 2149384192u;
        c.V0 = m.ReadU32(c.V0 - 31384u);
        c.A2 = m.ReadU32(c.V0 + 24u);
        if (c.A2 != 0u)
        {
            c.A3 = m.ReadU32(c.A2);
            c.V0 = (uint)((int)c.A3 < 6 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = 2148204544u;
                goto L_CheckRange;
            }
            c.V0 = 2148204544u;
        }
        c.V0 = 0u;
        return;
        L_CheckRange:
        c.V0 = c.V0 - 27392u;
        c.V1 = 46388u;
        c.V0 = c.V0 + c.V1;
        c.V0 = m.ReadU32(c.V0 + 16u);
        c.V1 = m.ReadU32(c.V0);
        // V1 is read through another global pointer. Adding its sign bit before the arithmetic
        // shift halves it rounding toward zero, and any A0 below that half gets V1 added. For
        // example, with V1 = 1000 an A0 of 100 becomes 1100, while an A0 of 600 stays 600.
        c.V0 = c.V1 >> 31;
        c.V0 = c.V1 + c.V0;
        c.V0 = (uint)((int)c.V0 >> 1);
        c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
        if (c.V0 == 0u)
        {
            c.A2 = c.A2 + 4u;
        }
        else
        {
            c.A2 = c.A2 + 4u;
            c.A0 = c.A0 + c.V1;
        }
        // (A1*4+A1)*8 gives the 40-byte entry stride. Entries start 4 bytes past the count, so +60
        // reads the +20 field of entry A1+1; for example, A1 = 2 reads table base + 144.
        c.V0 = c.A1 << 2;
        c.V0 = c.V0 + c.A1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.A2;
        c.V0 = m.ReadU32(c.V0 + 60u);
        c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
        if (c.V0 == 0u)
        {
            c.V0 = c.A3 - 2u;
        }
        else
        {
            // The second bound is the +20 field of the mirrored entry count-2-A1; for example,
            // count 10 and A1 = 2 give entry 6. The routine returns 1 only if A0 is strictly above
            // the first bound and strictly below this one, else 0.
            c.V0 = c.A3 - 2u;
            c.V0 = c.V0 - c.A1;
            c.V1 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            c.V1 = c.V1 << 3;
            c.V1 = c.V1 + c.A2;
            c.V1 = m.ReadU32(c.V1 + 20u);
            c.V1 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
            if (c.V1 != 0u)
            {
                c.V0 = 1u;
                return;
            }
            c.V0 = 1u;
        }
        c.V0 = 0u;
    }
}
