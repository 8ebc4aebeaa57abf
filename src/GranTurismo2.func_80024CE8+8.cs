/*
 * Runs a state machine built around one object G, whose pointer is kept in the word at 2148466688
 * + 14824. func_80025194 installs that pointer, a state table at G+12 and three copied 12-byte
 * vectors, and func_8002504C fills G's sub-blocks from fixed templates. func_80024FE8 makes a
 * table entry current by storing its index at G+0 and its code address at G+4, then calls it with
 * A0 = 0. func_80025274 is the step driver: it refreshes five 148-byte blocks, calls the current
 * entry with A0 = 1, and follows the code that comes back, switching entries until it gets -1, 8
 * or 10. Three of the other routines take that same 0/1 argument and turn a state-table entry, or
 * a halfword the driver stored, into such a code in V0.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Reads the current state, the signed halfword entry at the table pointer G+12 indexed by the
    /// signed halfword at G+16, and maps it to a code in V0. A0 = 0 first stores pointers at G+40
    /// and G+44, zeroes G+76 and calls 2147632704, then falls into the same check. A0 = 1 goes
    /// straight to the check, and any other A0 returns -1. Traced results: state 2 gives 4, state 4
    /// gives 1, state 1 gives -1, state 0 gives 6 or 5, and anything else gives 5.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80024CE8(CpuContext c, IMemory m)
    {
        // S0 holds G, S1 starts at -1 and S2 holds 1 for the whole body. Every exit goes through
        // L3, which restores the four registers saved in this 32-byte frame.
        c.SP = c.SP - 32u;
        c.V0 = 2148466688u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = m.ReadU32(c.V0 + 14824u);
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = uint.MaxValue;
        m.WriteU32(c.SP + 24u, c.S2);
        c.S2 = 1u;
        if (c.A0 == c.S2)
        {
            m.WriteU32(c.SP + 28u, c.RA);
        }
        else
        {
            m.WriteU32(c.SP + 28u, c.RA);
            // The compare is signed, so values of 2 or more, and below them negative values, both
            // return -1 without touching G.
            c.V0 = (uint)((int)c.A0 < 2 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = c.S1;
                goto L3;
            }
            c.V0 = c.S1;
            if (c.A0 != 0u)
            {
                goto L3;
            }
            // Mode 0 does not return after calling 2147632704. It continues into the state check
            // with S1 still -1.
            c.V0 = 2149515264u;
            c.V0 = c.V0 - 2266u;
            m.WriteU32(c.S0 + 40u, c.V0);
            c.V0 = 2147614720u;
            c.V0 = c.V0 + 29804u;
            m.WriteU16(c.S0 + 76u, (ushort)0);
            m.WriteU32(c.S0 + 44u, c.V0);
            c.RA = 2147634500u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147632704u);
        }
        // The index is sign-extended and doubled, so index 3 reads the halfword at table + 6. The
        // entry is also sign-extended, which sends a negative entry to the default code 5.
        c.A1 = (uint)(short)m.ReadU16(c.S0 + 16u);
        c.V0 = m.ReadU32(c.S0 + 12u);
        c.V1 = c.A1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V1 = (uint)(short)m.ReadU16(c.V0);
        // State 1 keeps S1 = -1 and reaches L2 with that value.
        if (c.V1 == c.S2)
        {
            c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
        }
        else
        {
            c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = 2u;
            }
            else
            {
                c.V0 = 2u;
                if (c.V1 == 0u)
                {
                    c.S1 = 5u;
                    goto L1;
                }
                c.S1 = 5u;
                c.V0 = c.S1;
                goto L3;
            }
            // V0 holds 2 here, so this tests for state 2, which returns 4 through S1.
            if (c.V1 == c.V0)
            {
                c.V0 = 4u;
            }
            else
            {
                c.V0 = 4u;
                // State 4 goes to L0. State 3 and anything above 4 return 5.
                if (c.V1 == c.V0)
                {
                    c.S1 = 5u;
                    goto L0;
                }
                c.S1 = 5u;
                c.V0 = c.S1;
                goto L3;
            }
            c.S1 = 4u;
            goto L2;
            // Stores a pointer at G+36, calls 2147632784 and returns 1.
            L0:
            c.V0 = 2149515264u;
            c.V0 = c.V0 - 2164u;
            m.WriteU32(c.S0 + 36u, c.V0);
            c.RA = 2147634604u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147632784u);
            c.S1 = 1u;
            goto L2;
            // State 0 passes the pointer kept at G+896 (set to G+900 by func_80025238) to
            // 2147918036. A nonzero result returns 6, and zero returns 5.
            L1:
            c.A0 = m.ReadU32(c.S0 + 896u);
            c.S1 = 6u;
            c.RA = 2147634624u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147918036u);
            if (c.V0 != 0u)
            {
                c.V0 = c.S1;
                goto L3;
            }
            // This V0 = 6 is overwritten at L2, because S1 is set to 5 first.
            c.V0 = c.S1;
            c.S1 = 5u;
        }
        L2:
        c.V0 = c.S1;
        L3:
        c.RA = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Takes the same 0/1 argument, but works on the block at G+384 and the halfword at G+532 that
    /// func_80025274 fills from it. A0 = 0 calls 2147935112 on G+384, stores the G+40 and G+44
    /// pointers, calls 2147632704 and returns -1. With A0 = 1, a state other than 2 calls
    /// 2147935228 on G+384 and returns 3. In state 2, a halfword of 0 calls 2147878976 with A0 = 1
    /// and returns 2, a halfword of 1 or -1 returns 10, and any other value returns -1.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80024DE8(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 20u, c.S1);
        c.V0 = 2148466688u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = m.ReadU32(c.V0 + 14824u);
        c.V0 = 1u;
        m.WriteU32(c.SP + 24u, c.RA);
        // This is read before the mode test so the state-2 branch can use it. Sign extension lets
        // 0xFFFF compare equal to S1 = -1.
        c.A1 = (uint)(short)m.ReadU16(c.S0 + 532u);
        if (c.A0 == c.V0)
        {
            c.S1 = uint.MaxValue;
        }
        else
        {
            c.S1 = uint.MaxValue;
            c.V0 = (uint)((int)c.A0 < 2 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = c.S1;
                goto L1;
            }
            c.V0 = c.S1;
            if (c.A0 != 0u)
            {
                goto L1;
            }
            c.A0 = c.S0 + 384u;
            c.RA = 2147634732u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147935112u);
            c.V0 = 2149515264u;
            c.V0 = c.V0 - 2193u;
            m.WriteU32(c.S0 + 40u, c.V0);
            c.V0 = 2147614720u;
            c.V0 = c.V0 + 29804u;
            m.WriteU32(c.S0 + 44u, c.V0);
            c.RA = 2147634760u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147632704u);
            c.V0 = c.S1;
            goto L1;
        }
        c.V0 = (uint)(short)m.ReadU16(c.S0 + 16u);
        c.V1 = m.ReadU32(c.S0 + 12u);
        c.V0 = c.V0 << 1;
        c.V1 = c.V1 + c.V0;
        c.V1 = (uint)(short)m.ReadU16(c.V1);
        c.V0 = 2u;
        if (c.V1 != c.V0)
        {
            c.A0 = c.S0 + 384u;
            c.RA = 2147634808u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147935228u);
            c.S1 = 3u;
        }
        else if (c.A1 != 0u)
        {
            // Among negative values, only -1, which equals S1, reaches L0 and returns 10.
            if ((int)c.A1 <= 0)
            {
                if (c.A1 == c.S1)
                {
                    c.V0 = c.S1;
                    goto L0;
                }
                c.V0 = c.S1;
                goto L1;
            }
            // A0 is still 1 on this path, so the only positive halfword that gives 10 is 1.
            if (c.A1 != c.A0)
            {
                c.V0 = c.S1;
                goto L1;
            }
            c.V0 = c.S1;
            L0:
            c.S1 = 10u;
        }
        else
        {
            c.A0 = 1u;
            c.RA = 2147634872u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147878976u);
            c.S1 = 2u;
        }
        c.V0 = c.S1;
        L1:
        c.RA = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Does the same for the block at G+80 and its result halfword at G+228. A0 = 0 calls
    /// 2147878976 with A0 = 0, calls 2147935112 on G+80, clears the byte at G+205 (block + 125),
    /// stores the G+40 and G+44 pointers, calls 2147632704 and returns -1. With A0 = 1, states 2
    /// and 4 call 2147935228 on G+80 and return 3. Other states read the G+228 halfword: 0 calls
    /// 2147878976 with A0 = 1 and returns 2, 1 or -1 returns 10, and anything else returns -1.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80024ED4(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 24u, c.S2);
        c.V0 = 2148466688u;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = m.ReadU32(c.V0 + 14824u);
        c.V0 = 1u;
        m.WriteU32(c.SP + 28u, c.RA);
        m.WriteU32(c.SP + 16u, c.S0);
        c.A1 = (uint)(short)m.ReadU16(c.S1 + 228u);
        if (c.A0 == c.V0)
        {
            c.S2 = uint.MaxValue;
        }
        else
        {
            c.S2 = uint.MaxValue;
            c.V0 = (uint)((int)c.A0 < 2 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = c.S2;
                goto L3;
            }
            c.V0 = c.S2;
            if (c.A0 != 0u)
            {
                goto L3;
            }
            c.A0 = 0u;
            c.RA = 2147634972u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147878976u);
            // S0 keeps G+80 across the call, so the byte store at S0 + 125 hits the same block.
            // func_8002504C sets the matching byte of the G+232 block to 1.
            c.S0 = c.S1 + 80u;
            c.A0 = c.S0;
            c.RA = 2147634984u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147935112u);
            c.V0 = 2149515264u;
            c.V0 = c.V0 - 1641u;
            m.WriteU8(c.S0 + 125u, (byte)0);
            m.WriteU32(c.S1 + 40u, c.V0);
            c.V0 = 2147614720u;
            c.V0 = c.V0 + 29804u;
            m.WriteU32(c.S1 + 44u, c.V0);
            c.RA = 2147635016u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147632704u);
            c.V0 = c.S2;
            goto L3;
        }
        c.V0 = (uint)(short)m.ReadU16(c.S1 + 16u);
        c.V1 = m.ReadU32(c.S1 + 12u);
        c.V0 = c.V0 << 1;
        c.V1 = c.V1 + c.V0;
        c.V1 = (uint)(short)m.ReadU16(c.V1);
        c.V0 = 2u;
        // States 2 and 4 both reach the shared call below. V0 = 4 is loaded in both arms, but only
        // the second arm tests it.
        if (c.V1 == c.V0)
        {
            c.V0 = 4u;
        }
        else
        {
            c.V0 = 4u;
            if (c.V1 != c.V0)
            {
                goto L0;
            }
        }
        c.A0 = c.S1 + 80u;
        c.RA = 2147635072u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147935228u);
        c.S2 = 3u;
        goto L2;
        L0:
        if (c.A1 != 0u)
        {
            if ((int)c.A1 <= 0)
            {
                if (c.A1 == c.S2)
                {
                    c.V0 = c.S2;
                    goto L1;
                }
                c.V0 = c.S2;
                goto L3;
            }
            // A0 still equals 1 here, so a positive halfword other than 1 returns -1.
            if (c.A1 != c.A0)
            {
                c.V0 = c.S2;
                goto L3;
            }
            c.V0 = c.S2;
            L1:
            c.S2 = 10u;
        }
        else
        {
            c.A0 = 1u;
            c.RA = 2147635136u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147878976u);
            c.S2 = 2u;
        }
        L2:
        c.V0 = c.S2;
        L3:
        c.RA = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Returns -1 in V0 and touches nothing else.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80024FE0(CpuContext c, IMemory m)
    {
        c.V0 = uint.MaxValue;
    }

    /// <summary>
    /// Makes entry A0 current and enters it. A nonnegative A0 reads the word at (2147811328 +
    /// 10724) + A0 * 4, so A0 = 3 reads offset 12. Any negative A0 uses the fixed address
    /// 2147614720 + 20448 instead. The address goes to G+4 and the low 16 bits of A0 go to G+0. The
    /// target is then called with A0 = A1 = 0. Only negative indices are screened, so callers must
    /// pass an index that lies inside the table.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80024FE8(CpuContext c, IMemory m)
    {
        c.V0 = 2148466688u;
        c.A1 = m.ReadU32(c.V0 + 14824u);
        c.SP = c.SP - 24u;
        if ((int)c.A0 >= 0)
        {
            m.WriteU32(c.SP + 16u, c.RA);
        }
        else
        {
            m.WriteU32(c.SP + 16u, c.RA);
            c.V0 = 2147614720u;
            c.V0 = c.V0 + 20448u;
            goto L0;
        }
        c.V0 = 2147811328u;
        c.V0 = c.V0 + 10724u;
        c.V1 = c.A0 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = m.ReadU32(c.V1);
        L0:
        m.WriteU32(c.A1 + 4u, c.V0);
        m.WriteU16(c.A1, (ushort)c.A0);
        c.A0 = 0u;
        // The call target is read back from G+4, the field just written, rather than taken from
        // V0.
        c.V0 = m.ReadU32(c.A1 + 4u);
        c.A1 = c.A0;
        c.RA = 2147635260u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
        // V0 is not touched after the call, so the entered code's result passes straight back as
        // this function's result.
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Fills G from templates at offsets above 2147811328. It copies 28 bytes into G+52, then
    /// forces the halfword at G+76 to -1. It runs 2147934668 with A2 = 0 on each 148-byte block at
    /// G+80, G+232, G+384, G+536 and G+688, each template 48 bytes past the previous one. It copies
    /// 56 bytes into G+840..G+895. It ends by pointing G+40 and G+44 at 2147614720 + 29804 and
    /// calling 2147632704.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8002504C(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 32u;
        c.A1 = 2147811328u;
        c.A1 = c.A1 + 10420u;
        c.V0 = 2148466688u;
        c.A2 = 0u;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = m.ReadU32(c.V0 + 14824u);
        c.V0 = 2147811328u;
        m.WriteU32(c.SP + 24u, c.RA);
        m.WriteU32(c.SP + 16u, c.S0);
        // A0 for the first block call is set here; the template copy uses only A3, T0, T1 and T2,
        // so the arguments survive it.
        c.A0 = c.S1 + 80u;
        c.T2 = c.V0 + 10392u;
        c.A3 = m.ReadU32(c.T2);
        c.T0 = m.ReadU32(c.T2 + 4u);
        c.T1 = m.ReadU32(c.T2 + 8u);
        m.WriteU32(c.S1 + 52u, c.A3);
        m.WriteU32(c.S1 + 56u, c.T0);
        m.WriteU32(c.S1 + 60u, c.T1);
        c.A3 = m.ReadU32(c.T2 + 12u);
        c.T0 = m.ReadU32(c.T2 + 16u);
        c.T1 = m.ReadU32(c.T2 + 20u);
        m.WriteU32(c.S1 + 64u, c.A3);
        m.WriteU32(c.S1 + 68u, c.T0);
        m.WriteU32(c.S1 + 72u, c.T1);
        c.A3 = m.ReadU32(c.T2 + 24u);
        m.WriteU32(c.S1 + 76u, c.A3);
        // This runs after the word copy, so it overwrites two of the four bytes copied to G+76.
        // func_80025274 only rewrites this halfword while it is non-negative.
        c.V0 = uint.MaxValue;
        m.WriteU16(c.S1 + 76u, (ushort)c.V0);
        c.RA = 2147635396u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147934668u);
        c.S0 = c.S1 + 232u;
        c.A0 = c.S0;
        c.A1 = 2147811328u;
        c.A1 = c.A1 + 10468u;
        c.A2 = 0u;
        c.RA = 2147635420u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147934668u);
        c.A0 = c.S1 + 384u;
        c.A1 = 2147811328u;
        c.A1 = c.A1 + 10516u;
        c.A2 = 0u;
        c.V0 = 1u;
        // Byte 125 of the G+232 block is set after its initializer has run.
        m.WriteU8(c.S0 + 125u, (byte)c.V0);
        c.RA = 2147635448u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147934668u);
        c.A0 = c.S1 + 536u;
        c.A1 = 2147811328u;
        c.A1 = c.A1 + 10564u;
        c.A2 = 0u;
        c.RA = 2147635468u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147934668u);
        // Copies 48 bytes in 16-byte steps while V0 runs up to A0 = base + 10708. The body runs
        // three times, writing G+840, G+856 and G+872, and V1 is not advanced on the last pass.
        c.V1 = c.S1 + 840u;
        c.V0 = 2147811328u;
        c.V0 = c.V0 + 10660u;
        c.A0 = c.V0 + 48u;
        while (true)
        {
            c.A3 = m.ReadU32(c.V0);
            c.T0 = m.ReadU32(c.V0 + 4u);
            c.T1 = m.ReadU32(c.V0 + 8u);
            c.T2 = m.ReadU32(c.V0 + 12u);
            m.WriteU32(c.V1, c.A3);
            m.WriteU32(c.V1 + 4u, c.T0);
            m.WriteU32(c.V1 + 8u, c.T1);
            m.WriteU32(c.V1 + 12u, c.T2);
            c.V0 = c.V0 + 16u;
            if (c.V0 == c.A0)
            {
                break;
            }
            c.V1 = c.V1 + 16u;
            Irq.Poll(c, m);
        }
        // Moves V1 to G+888 for the final 8 bytes, so the copy stops just below the G+896 pointer
        // that func_80025238 sets.
        c.V1 = c.V1 + 16u;
        c.A0 = c.S1 + 688u;
        c.A1 = 2147811328u;
        c.A1 = c.A1 + 10612u;
        c.A2 = 0u;
        c.A3 = m.ReadU32(c.V0);
        c.T0 = m.ReadU32(c.V0 + 4u);
        m.WriteU32(c.V1, c.A3);
        m.WriteU32(c.V1 + 4u, c.T0);
        c.RA = 2147635564u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147934668u);
        c.V0 = 2147614720u;
        c.V0 = c.V0 + 29804u;
        m.WriteU32(c.S1 + 40u, c.V0);
        m.WriteU32(c.S1 + 44u, c.V0);
        c.RA = 2147635584u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147632704u);
        c.RA = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Installs a new object from the record at A0. Word 0 becomes G and is stored at 2148466688 +
    /// 14824. The 12-byte vectors pointed to by A0+12, A0+16 and A0+20 are copied to 2148466688 +
    /// 14864, + 14832 and + 14848. The words at A0+4 and A0+8 go to G+8 and G+12, the state table
    /// read by the 0/1 routines. The halfword at A0+24 goes to G+48. V0 is left holding G + 33668.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80025194(CpuContext c, IMemory m)
    {
        c.A1 = m.ReadU32(c.A0);
        c.V1 = m.ReadU32(c.A0 + 12u);
        c.V0 = 2148466688u;
        c.T1 = c.V0 + 14864u;
        c.A2 = m.ReadU32(c.V1);
        c.A3 = m.ReadU32(c.V1 + 4u);
        c.T0 = m.ReadU32(c.V1 + 8u);
        m.WriteU32(c.T1, c.A2);
        m.WriteU32(c.T1 + 4u, c.A3);
        m.WriteU32(c.T1 + 8u, c.T0);
        c.V1 = m.ReadU32(c.A0 + 16u);
        c.V0 = 2148466688u;
        c.T1 = c.V0 + 14832u;
        c.A2 = m.ReadU32(c.V1);
        c.A3 = m.ReadU32(c.V1 + 4u);
        c.T0 = m.ReadU32(c.V1 + 8u);
        m.WriteU32(c.T1, c.A2);
        m.WriteU32(c.T1 + 4u, c.A3);
        m.WriteU32(c.T1 + 8u, c.T0);
        c.V1 = m.ReadU32(c.A0 + 20u);
        c.V0 = 2148466688u;
        c.T1 = c.V0 + 14848u;
        c.A2 = m.ReadU32(c.V1);
        c.A3 = m.ReadU32(c.V1 + 4u);
        c.T0 = m.ReadU32(c.V1 + 8u);
        m.WriteU32(c.T1, c.A2);
        m.WriteU32(c.T1 + 4u, c.A3);
        m.WriteU32(c.T1 + 8u, c.T0);
        c.V0 = m.ReadU32(c.A0 + 4u);
        m.WriteU32(c.A1 + 8u, c.V0);
        c.V0 = m.ReadU32(c.A0 + 8u);
        m.WriteU32(c.A1 + 12u, c.V0);
        c.V0 = 2148466688u;
        m.WriteU32(c.V0 + 14824u, c.A1);
        c.V0 = 33668u;
        c.V1 = (uint)m.ReadU16(c.A0 + 24u);
        c.V0 = c.A1 + c.V0;
        m.WriteU16(c.A1 + 48u, (ushort)c.V1);
    }

    /// <summary>
    /// Stores G+900 at G+896 and passes it to 2147917880. It then calls 2147635276 and, with A0 =
    /// 0, 2147635176. These two numbers equal 0x8002504C and 0x80024FE8, the addresses in the names
    /// of the template fill and the entry switch shown here.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80025238(CpuContext c, IMemory m)
    {
        c.V0 = 2148466688u;
        c.V0 = m.ReadU32(c.V0 + 14824u);
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.RA);
        c.A0 = c.V0 + 900u;
        m.WriteU32(c.V0 + 896u, c.A0);
        c.RA = 2147635796u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147917880u);
        c.RA = 2147635804u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147635276u);
        c.A0 = 0u;
        c.RA = 2147635812u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147635176u);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Runs one step. It calls 2147925604 on G+52, then 2147935292 on each of the five blocks with
    /// this call's A0 as A1, and keeps each result's low 16 bits at block + 148. It then calls the
    /// current entry from G+4 with A0 = 1, and the loop below acts on the code returned.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80025274(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 32u;
        c.V0 = 2148466688u;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = m.ReadU32(c.V0 + 14824u);
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 24u, c.S2);
        c.S2 = 0u;
        m.WriteU32(c.SP + 28u, c.RA);
        c.A0 = c.S1 + 52u;
        c.RA = 2147635872u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147925604u);
        c.A0 = c.S1 + 80u;
        c.A1 = c.S0;
        c.RA = 2147635884u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147935292u);
        c.A0 = c.S1 + 232u;
        c.A1 = c.S0;
        // Each store sits after the next call's arguments are set but before that call runs, so V0
        // is saved before it is replaced. Results go to G+228, G+380, G+532, G+684 and G+836.
        m.WriteU16(c.S1 + 228u, (ushort)c.V0);
        c.RA = 2147635900u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147935292u);
        c.A0 = c.S1 + 384u;
        c.A1 = c.S0;
        m.WriteU16(c.S1 + 380u, (ushort)c.V0);
        c.RA = 2147635916u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147935292u);
        c.A0 = c.S1 + 536u;
        c.A1 = c.S0;
        m.WriteU16(c.S1 + 532u, (ushort)c.V0);
        c.RA = 2147635932u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147935292u);
        c.A0 = c.S1 + 688u;
        c.A1 = c.S0;
        m.WriteU16(c.S1 + 684u, (ushort)c.V0);
        c.RA = 2147635948u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147935292u);
        // S2 (0) is passed as A1, and it is also the return value when the loop ends on code -1.
        c.A0 = 1u;
        c.V1 = m.ReadU32(c.S1 + 4u);
        c.A1 = c.S2;
        m.WriteU16(c.S1 + 836u, (ushort)c.V0);
        c.RA = 2147635968u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V1);
        c.A0 = c.V0;
        // Worked example: code 5 goes to L0, which calls 2147635176 with A0 = 5 to make entry 5
        // current and enter it, and that result becomes the next code. Code -1 returns 0, code 8
        // enters entry 8 and returns 3, and code 10 returns 1. Any other value, including 11 and
        // up, switches again.
        while (true)
        {
            c.V0 = 10u;
            if (c.A0 == c.V0)
            {
                c.V0 = (uint)((int)c.A0 < 11 ? 1 : 0);
            }
            else
            {
                c.V0 = (uint)((int)c.A0 < 11 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.V0 = uint.MaxValue;
                    goto L0;
                }
                c.V0 = uint.MaxValue;
                if (c.A0 == c.V0)
                {
                    c.V0 = 8u;
                    break;
                }
                c.V0 = 8u;
                if (c.A0 != c.V0)
                {
                    goto L0;
                }
                c.A0 = c.V0;
                c.RA = 2147636016u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147635176u);
                c.S2 = 3u;
                break;
            }
            // For code 10, a non-negative halfword at G+76 is replaced by the complement of the
            // halfword at G+56. A value of 5 there writes 0xFFFA, which reads as -6. Next, the
            // G+40 and G+44 pointers are reset and 2147632704 runs. Finally, entry -1, the fixed
            // negative-index address, is entered before returning 1.
            c.V1 = c.S1 + 52u;
            c.V0 = (uint)(short)m.ReadU16(c.V1 + 24u);
            if ((int)c.V0 < 0)
            {
                c.V0 = 2147614720u;
            }
            else
            {
                c.V0 = 2147614720u;
                c.V0 = (uint)m.ReadU16(c.V1 + 4u);
                c.V0 = ~(0u | c.V0);
                m.WriteU16(c.V1 + 24u, (ushort)c.V0);
                c.V0 = 2147614720u;
            }
            c.V0 = c.V0 + 29804u;
            m.WriteU32(c.S1 + 40u, c.V0);
            m.WriteU32(c.S1 + 44u, c.V0);
            c.RA = 2147636080u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147632704u);
            c.A0 = uint.MaxValue;
            c.RA = 2147636088u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147635176u);
            c.S2 = 1u;
            break;
            L0:
            c.RA = 2147636104u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147635176u);
            c.A0 = c.V0;
            Irq.Poll(c, m);
        }
        // S2 is 0, 1 or 3, depending on which code ended the loop.
        c.V0 = c.S2;
        c.RA = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }
}
