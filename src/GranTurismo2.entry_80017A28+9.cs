/*
 * Each routine acts on an emulated CPU state: arguments arrive in A0–A2, the result leaves in V0,
 * and other routines are reached through Dispatcher.Call by numeric address after RA is loaded.
 * Routines that build a frame lower SP, store RA and the S registers they change, and reload them
 * before raising SP again, so those S registers are unchanged for their caller. entry_80017A28
 * turns bytes in the object at A0 and in a global record into a return code. entry_80017D1C picks
 * its work from a table indexed by a record byte, and the two entries after it finish inside its
 * 1528-byte frame. The rest derive fixed-point values from object fields, store them back and pass
 * them to further calls, calling Irq.Poll inside their loops.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;
public static partial class GranTurismo2
{
    /// <summary>
    /// Returns 4, 5, 7 or 11 in V0. Every path ends at L4, which reloads the saved registers, so
    /// any new exit must also pass through L4.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80017A28(CpuContext c, IMemory m)
    {
        // The 40-byte frame holds S0–S2 and RA at offsets 24–36, and bytes 16–21 serve as a
        // scratch buffer that a call in the L1 path fills.
        c.SP = c.SP - 40u;
        m.WriteU32(c.SP + 32u, c.S2);
        // S2 keeps the object passed in A0 for the whole routine, because A0 is reloaded for every
        // call.
        c.S2 = c.A0;
        m.WriteU32(c.SP + 36u, c.RA);
        m.WriteU32(c.SP + 28u, c.S1);
        m.WriteU32(c.SP + 24u, c.S0);
        m.WriteU8(c.S2 + 1488u, (byte)0);
        m.WriteU8(c.S2 + 759u, (byte)0);
        c.RA = 2147580492u;
        Dispatcher.Call(c, m, 2147578228u);
        c.V0 = 2149515264u;
        // This byte is signed. A value of 0 and a value of 2 both fall through to L3 and return 7,
        // so only other values reach the record checks.
        c.V0 = (uint)(sbyte)m.ReadU8(c.V0 - 2575u);
        if (c.V0 == 0u)
        {
            // S0 is 2 in both arms because it is the constant compared against here and against
            // the record byte later; on the L0 path it becomes the third argument A2.
            c.S0 = 2u;
        }
        else
        {
            c.S0 = 2u;
            if (c.V0 == c.S0)
            {
                c.V1 = 2149384192u;
            }
            else
            {
                c.V1 = 2149384192u;
                // V1 is a global base. S1 = base + 49020 is the record read and written from here
                // on, and base + 50600 holds a signed halfword.
                c.V1 = c.V1 - 26400u;
                c.A0 = 49020u;
                c.V0 = 50600u;
                c.V0 = c.V1 + c.V0;
                c.S1 = c.V1 + c.A0;
                c.V0 = (uint)(short)m.ReadU16(c.V0);
                c.V1 = (uint)m.ReadU8(c.S1 + 10u);
                // A1 becomes 1 when that halfword is positive and 0 otherwise, and it is still in
                // A1 at the call below.
                c.A1 = (uint)(0 < (int)c.V0 ? 1 : 0);
                c.V0 = 12u;
                // A record byte of 12 returns 7 without making the call.
                if (c.V1 == c.V0)
                {
                    c.V0 = 7u;
                    goto L4;
                }
                c.V0 = 7u;
                c.A0 = c.S2;
                c.RA = 2147580572u;
                Dispatcher.Call(c, m, 2147578368u);
                // The byte is read again after the call instead of reusing V1, so the branches
                // below see its value after the call. Traced: 2 jumps to L1; 1 goes to L0 with S0
                // still 2; 10 sets S0 to 11 and goes to L0; 11 goes to L1; any other value goes to
                // L2.
                c.V1 = (uint)m.ReadU8(c.S1 + 10u);
                if (c.V1 == c.S0)
                {
                    c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
                }
                else
                {
                    c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        c.V0 = 1u;
                    }
                    else
                    {
                        c.V0 = 1u;
                        if (c.V1 != c.V0) goto L2;
                        goto L0;
                    }
                    c.V0 = 10u;
                    if (c.V1 == c.V0)
                    {
                        c.V0 = 11u;
                    }
                    else
                    {
                        c.V0 = 11u;
                        if (c.V1 != c.V0) goto L2;
                        goto L1;
                    }
                    c.S0 = 11u;
                    // L0 needs the signed byte at S2+1032 to be 4. It then passes the object, the
                    // record byte and S0 (2 or 11) to one call and returns 4. Any other value
                    // continues at L2.
                    L0:
                    c.V1 = (uint)(sbyte)m.ReadU8(c.S2 + 1032u);
                    c.V0 = 4u;
                    if (c.V1 != c.V0)
                    {
                        c.A0 = c.S2;
                        goto L2;
                    }
                    c.A0 = c.S2;
                    c.A1 = (uint)m.ReadU8(c.S1 + 10u);
                    c.A2 = c.S0;
                    c.RA = 2147580672u;
                    Dispatcher.Call(c, m, 2147578124u);
                    c.V0 = 4u;
                    goto L4;
                }
                // L1 also needs the byte at S2+1032 to be 4, otherwise it continues at L2. S0 then
                // points at a signed halfword counter at base+50452, with a limit halfword right
                // after it.
                L1:
                c.V1 = (uint)(sbyte)m.ReadU8(c.S2 + 1032u);
                c.V0 = 4u;
                if (c.V1 != c.V0)
                {
                    c.V0 = 2149384192u;
                }
                else
                {
                    c.V0 = 2149384192u;
                    c.V0 = c.V0 - 26400u;
                    c.V1 = 50452u;
                    c.S0 = c.V0 + c.V1;
                    c.V0 = (uint)m.ReadU16(c.S0);
                    c.V1 = (uint)(short)m.ReadU16(c.S0 + 2u);
                    // The counter is incremented and stored before the comparison, so it grows on
                    // every pass through here, even after it has reached the limit.
                    c.V0 = c.V0 + 1u;
                    m.WriteU16(c.S0, (ushort)c.V0);
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                    // While the new count n is below the limit, it selects a word at S0+4+4n, a
                    // halfword at S0+28+2n and a block at S0+40+16n. Example: a count of 0 and a
                    // limit of 3 give n = 1, which reads S0+8 and S0+30 and passes S0+56.
                    if (c.V0 != 0u)
                    {
                        c.V0 = (uint)(short)m.ReadU16(c.S0);
                        c.V1 = (uint)(short)m.ReadU16(c.S2 + 1496u);
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.S0;
                        // The record byte at offset 10 is overwritten with the object's halfword
                        // at 1496 before the record goes to the call.
                        m.WriteU8(c.S1 + 10u, (byte)c.V1);
                        c.A1 = m.ReadU32(c.V0 + 4u);
                        c.A0 = c.S1;
                        c.RA = 2147580776u;
                        Dispatcher.Call(c, m, 2147870096u);
                        c.A0 = c.S1;
                        c.V0 = (uint)(short)m.ReadU16(c.S0);
                        c.A1 = (uint)(short)m.ReadU16(c.S0);
                        c.V0 = c.V0 << 1;
                        c.V0 = c.V0 + c.S0;
                        c.A1 = c.A1 << 4;
                        c.A1 = c.A1 + 40u;
                        c.V0 = (uint)(short)m.ReadU16(c.V0 + 28u);
                        c.A1 = c.A1 + c.S0;
                        m.WriteU8(c.A0 + 15u, (byte)c.V0);
                        c.RA = 2147580820u;
                        Dispatcher.Call(c, m, 2147870024u);
                        c.V1 = 1114112u;
                        c.V1 = c.V1 | 32768u;
                        c.A0 = 6u;
                        c.V0 = 2148204544u;
                        c.V0 = c.V0 - 27392u;
                        c.V0 = c.V0 + c.V1;
                        // A global byte is cleared before the last call, which gets A0 = 6; this
                        // path returns 4.
                        m.WriteU8(c.V0 + 22272u, (byte)0);
                        c.RA = 2147580852u;
                        Dispatcher.Call(c, m, 2147999776u);
                        c.V0 = 4u;
                        goto L4;
                    }
                    // Once the count has reached the limit, a limit below 2 returns 7 through L3.
                    // S1 is preset to 6 in both arms.
                    c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                    c.V0 = c.V0 ^ 1u;
                    if (c.V0 == 0u)
                    {
                        c.S1 = 6u;
                        goto L3;
                    }
                    c.S1 = 6u;
                    c.A0 = c.S0;
                    c.A1 = c.SP + 16u;
                    c.RA = 2147580888u;
                    // This call fills the six bytes at SP+16 to SP+21, which the loop below reads.
                    Dispatcher.Call(c, m, 2147870384u);
                    c.V1 = 0u;
                    c.A0 = c.SP + 16u;
                    c.V0 = c.A0 + c.V1;
                    // S1 ends as the index of the last zero byte among the six, or stays 6 when
                    // none is zero. Example: bytes 4, 0, 7, 0, 9, 1 leave S1 = 3.
                    while (true)
                    {
                        c.V0 = (uint)(sbyte)m.ReadU8(c.V0);
                        if (c.V0 == 0u)
                        {
                            c.S1 = c.V1;
                        }
                        c.V1 = c.V1 + 1u;
                        c.V0 = (uint)((int)c.V1 < 6 ? 1 : 0);
                        if (c.V0 == 0u) break;
                        c.V0 = c.A0 + c.V1;
                        Irq.Poll(c, m);
                    }
                    c.V0 = c.A0 + c.V1;
                    c.V0 = 2149384192u;
                    c.V0 = c.V0 - 26400u;
                    c.A0 = c.V0 + 184u;
                    c.V1 = 49020u;
                    c.V0 = c.V0 + c.V1;
                    c.A1 = (uint)(short)m.ReadU16(c.V0 + 1404u);
                    // A2 is that index plus one, so it ranges from 1 to 7; for example, S1 = 3
                    // passes 4.
                    c.A2 = c.S1 + 1u;
                    c.RA = 2147580968u;
                    Dispatcher.Call(c, m, 2147867584u);
                    // Only S1 == 0 runs the first call-and-wait sequence; any other value goes
                    // straight to the flag read.
                    if (c.S1 != 0u)
                    {
                        c.V0 = 2149384192u;
                    }
                    else
                    {
                        c.V0 = 2149384192u;
                        c.A0 = c.S2 + 908u;
                        c.A1 = 2147876864u;
                        c.A1 = c.A1 - 10992u;
                        c.RA = 2147580992u;
                        Dispatcher.Call(c, m, 2147775188u);
                        // The wait loop keeps calling until the result is 0 or 1. Results of 2 or
                        // more, and negative results, both poll interrupts and call again.
                        while (true)
                        {
                            c.A0 = c.S2 + 908u;
                            c.RA = 2147581000u;
                            Dispatcher.Call(c, m, 2148021224u);
                            c.V1 = c.V0;
                            c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                            if (c.V0 == 0u)
                            {
                                Irq.Poll(c, m);
                            }
                            else
                            {
                                if ((int)c.V1 >= 0) break;
                                c.V0 = 2149384192u;
                                Irq.Poll(c, m);
                            }
                        }
                        c.V0 = 2149384192u;
                    }
                    c.V0 = c.V0 - 26400u;
                    c.V1 = 49020u;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = (uint)(sbyte)m.ReadU8(c.V0 + 1408u);
                    c.V1 = 0u;
                    // With S1 nonzero, V1 stays 0, so that case always returns 7 through L3. With
                    // S1 zero, the second call-and-wait sequence runs only when the signed byte at
                    // record offset 1408 is nonzero.
                    if (c.S1 != 0u)
                    {
                        c.V0 = (uint)(c.V1 < c.V0 ? 1 : 0);
                    }
                    else
                    {
                        c.V0 = (uint)(c.V1 < c.V0 ? 1 : 0);
                        c.V1 = c.V0 & 1u;
                    }
                    if (c.V1 == 0u)
                    {
                        c.A0 = c.S2 + 908u;
                        goto L3;
                    }
                    c.A0 = c.S2 + 908u;
                    c.A1 = 2147876864u;
                    c.A1 = c.A1 - 10832u;
                    c.RA = 2147581076u;
                    // This uses the same call-then-wait pattern as above with a different second
                    // argument, and the routine then returns 7.
                    Dispatcher.Call(c, m, 2147775188u);
                    while (true)
                    {
                        c.A0 = c.S2 + 908u;
                        c.RA = 2147581084u;
                        Dispatcher.Call(c, m, 2148021224u);
                        c.V1 = c.V0;
                        c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                        if (c.V0 == 0u)
                        {
                            Irq.Poll(c, m);
                        }
                        else
                        {
                            if ((int)c.V1 >= 0) break;
                            c.V0 = 7u;
                            Irq.Poll(c, m);
                        }
                    }
                    c.V0 = 7u;
                    goto L4;
                }
                L2:
                c.A0 = c.S2;
                c.RA = 2147581124u;
                Dispatcher.Call(c, m, 2147578296u);
                c.A0 = (uint)(sbyte)m.ReadU8(c.S2 + 1032u);
                c.V0 = 1u;
                if (c.A0 == c.V0)
                {
                    c.V1 = c.A0;
                }
                else
                {
                    c.V1 = c.A0;
                    c.V0 = (uint)((int)c.A0 < 2 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        c.V0 = 7u;
                        goto L4;
                    }
                    c.V0 = 7u;
                    if (c.A0 != 0u) goto L4;
                    c.V0 = 11u;
                    goto L4;
                }
                c.V0 = 5u;
                goto L4;
            }
        }
        // L3 is the shared return-7 exit. L4 restores RA and S0–S2 from their frame slots and
        // releases the 40 bytes.
        L3:
        c.V0 = 7u;
        L4:
        c.RA = m.ReadU32(c.SP + 36u);
        c.S2 = m.ReadU32(c.SP + 32u);
        c.S1 = m.ReadU32(c.SP + 28u);
        c.S0 = m.ReadU32(c.SP + 24u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// This leaf entry only sets V0 to 6; it touches no stack and no memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80017D14(CpuContext c, IMemory m)
    {
        c.V0 = 6u;
    }

    /// <summary>
    /// Reads the byte at offset 10 of the same global record that entry_80017A28 uses, and only
    /// values 1 to 12 index the table. The byte minus 1 is compared unsigned against 12, so 0 wraps
    /// to a huge value and is rejected along with values above 12. Example: a byte of 3 reads the
    /// word at table + 8.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80017D1C(CpuContext c, IMemory m)
    {
        // The 1528-byte frame stores only RA, at SP+1520, and SP+16 serves as the buffer address
        // passed to three calls; the two entries below rely on this same frame.
        c.SP = c.SP - 1528u;
        c.V0 = 2149384192u;
        c.V0 = c.V0 - 26400u;
        c.V1 = 49020u;
        c.V0 = c.V0 + c.V1;
        m.WriteU32(c.SP + 1520u, c.RA);
        c.V0 = (uint)m.ReadU8(c.V0 + 10u);
        c.V1 = c.V0 - 1u;
        c.V0 = (uint)(c.V1 < 12u ? 1 : 0);
        if (c.V0 == 0u)
        {
            c.A1 = c.A0;
        }
        else
        {
            c.A1 = c.A0;
            c.V0 = 2147680256u;
            c.V0 = c.V0 - 3872u;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = m.ReadU32(c.V1);
            uint target = c.V0;
            // Two table values run, inline, the call sequence of entry_80017D6C_gt2_01 (with A1 =
            // 1) or of entry_80017D70 (with A1 holding the caller's A0). A third value skips
            // straight to the tail.
            if (target == 2147581292u || target == 2147581296u)
            {
                if (target == 2147581292u)
                {
                    c.A1 = 1u;
                }
                c.A0 = c.SP + 16u;
                c.RA = 2147581304u;
                Dispatcher.Call(c, m, 2147578936u);
                c.A0 = c.SP + 16u;
                c.RA = 2147581312u;
                Dispatcher.Call(c, m, 2147573576u);
                c.A0 = c.SP + 16u;
                c.A1 = 2u;
                c.RA = 2147581324u;
                Dispatcher.Call(c, m, 2147579032u);
            }
            else if (target != 2147581324u)
            {
                // Any other table value is dispatched directly, and this routine returns without
                // reloading RA or raising SP, so the dispatched code runs with the 1528-byte frame
                // still allocated.
                Dispatcher.Call(c, m, c.V0);
                return;
            }
        }
        // In the tail, the signed global byte at 2149515264 - 2574 chooses V0: a negative value or
        // 0 to 2 gives 1, 3 gives 4, and larger values return A0 as it stands.
        c.V0 = 2149515264u;
        c.V1 = (uint)(sbyte)m.ReadU8(c.V0 - 2574u);
        if ((int)c.V1 < 0)
        {
            c.A0 = 1u;
        }
        else
        {
            c.A0 = 1u;
            c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.V0 = 3u;
            }
            else
            {
                c.V0 = 3u;
                if (c.V1 == c.V0)
                {
                    c.A0 = 4u;
                }
            }
        }
        c.RA = m.ReadU32(c.SP + 1520u);
        c.V0 = c.A0;
        c.SP = c.SP + 1528u;
    }

    /// <summary>
    /// Runs on a frame it does not create. It needs SP already lowered by 1528 with RA saved at
    /// SP+1520, as entry_80017D1C leaves them, because it reloads that RA and adds 1528 to SP
    /// before returning. It sets A1 to 1, makes the three buffer calls, then picks V0 the same way
    /// as the tail of entry_80017D1C.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80017D6C_gt2_01(CpuContext c, IMemory m)
    {
        c.A1 = 1u;
        c.A0 = c.SP + 16u;
        c.RA = 2147581304u;
        Dispatcher.Call(c, m, 2147578936u);
        c.A0 = c.SP + 16u;
        c.RA = 2147581312u;
        Dispatcher.Call(c, m, 2147573576u);
        c.A0 = c.SP + 16u;
        c.A1 = 2u;
        c.RA = 2147581324u;
        Dispatcher.Call(c, m, 2147579032u);
        c.V0 = 2149515264u;
        c.V1 = (uint)(sbyte)m.ReadU8(c.V0 - 2574u);
        if ((int)c.V1 < 0)
        {
            c.A0 = 1u;
        }
        else
        {
            c.A0 = 1u;
            c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.V0 = 3u;
            }
            else
            {
                c.V0 = 3u;
                if (c.V1 == c.V0)
                {
                    c.A0 = 4u;
                }
            }
        }
        c.RA = m.ReadU32(c.SP + 1520u);
        c.V0 = c.A0;
        c.SP = c.SP + 1528u;
    }

    /// <summary>
    /// Same as entry_80017D6C_gt2_01 except that it leaves A1 as it was on entry, so the first call
    /// gets whatever A1 holds. The same frame precondition applies.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80017D70(CpuContext c, IMemory m)
    {
        c.A0 = c.SP + 16u;
        c.RA = 2147581304u;
        Dispatcher.Call(c, m, 2147578936u);
        c.A0 = c.SP + 16u;
        c.RA = 2147581312u;
        Dispatcher.Call(c, m, 2147573576u);
        c.A0 = c.SP + 16u;
        c.A1 = 2u;
        c.RA = 2147581324u;
        Dispatcher.Call(c, m, 2147579032u);
        c.V0 = 2149515264u;
        c.V1 = (uint)(sbyte)m.ReadU8(c.V0 - 2574u);
        if ((int)c.V1 < 0)
        {
            c.A0 = 1u;
        }
        else
        {
            c.A0 = 1u;
            c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.V0 = 3u;
            }
            else
            {
                c.V0 = 3u;
                if (c.V1 == c.V0)
                {
                    c.A0 = 4u;
                }
            }
        }
        c.RA = m.ReadU32(c.SP + 1520u);
        c.V0 = c.A0;
        c.SP = c.SP + 1528u;
    }

    /// <summary>
    /// Returns in V0 the address 2149318656 + 27680, which is kept in S0 across the calls. The two
    /// setup calls run only when the word at that address is zero, and the second call receives
    /// that address along with two other global addresses.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80017DC8(CpuContext c, IMemory m)
    {
        c.V0 = 2149318656u;
        c.V1 = m.ReadU32(c.V0 + 27680u);
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.V0 + 27680u;
        // RA is stored in both arms because the reload below happens on every path.
        if (c.V1 != 0u)
        {
            m.WriteU32(c.SP + 20u, c.RA);
        }
        else
        {
            m.WriteU32(c.SP + 20u, c.RA);
            c.RA = 2147581420u;
            Dispatcher.Call(c, m, 2147574568u);
            c.A1 = 2147680256u;
            c.A2 = 2148204544u;
            c.A0 = c.S0;
            c.A1 = c.A1 - 3760u;
            c.A2 = c.A2 - 29344u;
            c.RA = 2147581444u;
            Dispatcher.Call(c, m, 2148031292u);
        }
        c.V0 = c.S0;
        c.RA = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// This leaf routine computes V0 = ((|A1| - ((A0*40960 + 20480) / 1000 &gt;&gt; 1)) * 1000
    /// &gt;&gt; 12) &lt;&lt; 1 with arithmetic shifts. Example: A0 = 1 and A1 = 100 give 61440,
    /// then 61, then 30; 70 * 1000 = 70000 &gt;&gt; 12 = 17, so V0 = 34.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80017E18(CpuContext c, IMemory m)
    {
        c.V1 = 274857984u;
        c.V1 = c.V1 | 19923u;
        c.V0 = c.A0 << 2;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 13;
        c.V0 = c.V0 + 20480u;
        {
            // The high word of this signed product, shifted right by 6 with V0's sign bit
            // subtracted, is V0 / 1000 truncated toward zero; the subtraction adds 1 when V0 is
            // negative. Example: 61440 gives a high word of 3932, and 3932 >> 6 = 61.
            long aa_ = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)aa_;
            c.HI = (uint)(aa_ >>> 32);
        }
        c.V0 = (uint)((int)c.V0 >> 31);
        c.A2 = c.HI;
        c.V1 = (uint)((int)c.A2 >> 6);
        if ((int)c.A1 >= 0)
        {
            c.V1 = c.V1 - c.V0;
        }
        else
        {
            c.V1 = c.V1 - c.V0;
            c.A1 = 0u - c.A1;
        }
        c.V1 = (uint)((int)c.V1 >> 1);
        c.V1 = c.A1 - c.V1;
        // The shifts and adds form V1 * 1000: (V1*32 - V1) * 4 + V1 = 125*V1, then times 8.
        c.V0 = c.V1 << 5;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 3;
        c.V0 = (uint)((int)c.V0 >> 12);
        c.V0 = c.V0 << 1;
    }

    /// <summary>
    /// When the word at A0+2168 is zero, this only saves and restores registers. Otherwise it
    /// follows that pointer, then the word at its offset 2160, to a block of signed halfwords. It
    /// scales three of them by a shared power of two and writes results to the A0 object at 2172
    /// and the A1 object at 8, 10, 20 and 22, then makes a final call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80017E74(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 56u;
        m.WriteU32(c.SP + 44u, c.S3);
        c.S3 = c.A0;
        m.WriteU32(c.SP + 48u, c.RA);
        m.WriteU32(c.SP + 40u, c.S2);
        m.WriteU32(c.SP + 36u, c.S1);
        m.WriteU32(c.SP + 32u, c.S0);
        c.V0 = m.ReadU32(c.S3 + 2168u);
        if (c.V0 == 0u)
        {
            c.S2 = c.A1;
        }
        else
        {
            c.S2 = c.A1;
            c.V0 = m.ReadU32(c.V0 + 2160u);
            c.S1 = (uint)(short)m.ReadU16(c.V0 + 64u);
            c.A2 = (uint)(short)m.ReadU16(c.V0 + 72u);
            c.A1 = (uint)(short)m.ReadU16(c.V0 + 60u);
            c.V1 = (uint)m.ReadU16(c.V0 + 76u);
            c.A0 = (uint)(short)m.ReadU16(c.V0 + 68u);
            // A1 becomes |A1|, and A0 then takes the larger, compared signed, of itself and |A1|.
            if ((int)c.A1 >= 0)
            {
                c.V1 = c.V1 - 16u;
            }
            else
            {
                c.V1 = c.V1 - 16u;
                c.A1 = 0u - c.A1;
            }
            c.V0 = (uint)((int)c.A0 < (int)c.A1 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.A0 = c.A1;
            }
            // The shift amount is the unsigned halfword at offset 76 minus 16. A non-negative
            // amount shifts left, a negative one shifts right arithmetically, and counts are
            // masked to 0–31. Example: 18 shifts the three values left by 2, while 12 shifts them
            // right by 4.
            if ((int)c.V1 >= 0)
            {
                c.S1 = c.S1 << ((int)c.V1 & 31);
                c.A2 = c.A2 << ((int)c.V1 & 31);
                c.A0 = c.A0 << ((int)c.V1 & 31);
            }
            else
            {
                c.V1 = 0u - c.V1;
                c.S1 = (uint)((int)c.S1 >> ((int)c.V1 & 31));
                c.A2 = (uint)((int)c.A2 >> ((int)c.V1 & 31));
                c.A0 = (uint)((int)c.A0 >> ((int)c.V1 & 31));
            }
            c.V0 = c.A0 << 4;
            c.V1 = 0u - c.S1;
            m.WriteU32(c.S3 + 2172u, c.V0);
            // (x*32 - x)*4 + x is 125*x, so S2+8 gets -S1*125 >> 9. The shift is logical, but only
            // bits 9–24 of the product reach the stored halfword, so a negative product stores the
            // same bits as an arithmetic shift would: S1 = 64 gives -8000 and stores -16.
            c.V0 = c.V1 << 5;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 >> 9;
            m.WriteU16(c.S2 + 8u, (ushort)c.V0);
            c.V0 = c.A2 << 5;
            c.V0 = c.V0 - c.A2;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A2;
            c.V0 = c.V0 >> 9;
            m.WriteU16(c.S2 + 10u, (ushort)c.V0);
            // The pointer at S3+2168 is read again into S0 because the block pointer was held only
            // in V0, which has since been overwritten.
            c.S0 = m.ReadU32(c.S3 + 2168u);
            c.A0 = (uint)m.ReadU8(c.S2 + 104u);
            c.A1 = (uint)(short)m.ReadU16(c.S0 + 32u);
            c.RA = 2147581776u;
            // The same routine is called twice: first with the byte at S2+104 and the halfword at
            // S0+32, then with the byte at S2+105 and S0+48. Each V0 result is stored, to S2+20
            // and then S2+22, after the next call's arguments are loaded but before that call
            // replaces V0.
            Dispatcher.Call(c, m, 2147581464u);
            c.A0 = (uint)m.ReadU8(c.S2 + 105u);
            m.WriteU16(c.S2 + 20u, (ushort)c.V0);
            c.A1 = (uint)(short)m.ReadU16(c.S0 + 48u);
            c.RA = 2147581796u;
            Dispatcher.Call(c, m, 2147581464u);
            c.A0 = c.S3 + 2076u;
            c.A1 = c.SP + 16u;
            m.WriteU16(c.S2 + 22u, (ushort)c.V0);
            c.V0 = c.S1 << 4;
            // A three-word vector (0, 0, S1 << 4) built at SP+16 is passed by address, with A0 =
            // S3+2076.
            m.WriteU32(c.SP + 16u, 0u);
            m.WriteU32(c.SP + 20u, 0u);
            m.WriteU32(c.SP + 24u, c.V0);
            c.RA = 2147581828u;
            Dispatcher.Call(c, m, 2147987536u);
        }
        c.RA = m.ReadU32(c.SP + 48u);
        c.S3 = m.ReadU32(c.SP + 44u);
        c.S2 = m.ReadU32(c.SP + 40u);
        c.S1 = m.ReadU32(c.SP + 36u);
        c.S0 = m.ReadU32(c.SP + 32u);
        c.SP = c.SP + 56u;
    }

    /// <summary>
    /// Fills four 16-byte slots in the object at A0, at offsets 1996, 1998 and 2000 plus 16 per
    /// index 0–3. It then builds two four-halfword vectors on the stack and passes them, with the
    /// object's pointer at 2168 plus 64, to a final call. Indices 0 and 1 use the halfwords at 68,
    /// 1040, 1048 and 1052; indices 2 and 3 use those at 70, 1042, 1050 and 1054. Even indices
    /// negate the value from 68 or 70.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_ovr1_race_car_set_its_four_wheels_draw_angles(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 40u;
        m.WriteU32(c.SP + 32u, c.S0);
        c.S0 = c.A0;
        c.A1 = c.SP + 16u;
        m.WriteU32(c.SP + 36u, c.RA);
        c.A0 = m.ReadU32(c.S0 + 2168u);
        c.A2 = c.SP + 24u;
        c.RA = 2147581888u;
        // This call receives the object's pointer at 2168 and the stack areas at SP+16 and SP+24.
        Dispatcher.Call(c, m, 2147882244u);
        c.T5 = 0u;
        c.T3 = c.T5;
        c.T0 = c.T5;
        c.A3 = c.T5;
        c.T4 = c.T5;
        c.T1 = c.T5;
        c.A1 = c.T5;
        // T2 is 4096, from which each quotient is subtracted, and A2 walks the slots 16 bytes at a
        // time.
        c.T2 = 4096u;
        c.A2 = c.S0;
        while (true)
        {
            c.V0 = (uint)((int)c.A1 < 4 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = c.A1 & 2u;
                break;
            }
            c.V0 = c.A1 & 2u;
            if (c.V0 == 0u)
            {
                c.V0 = (uint)(short)m.ReadU16(c.S0 + 1052u);
                c.A3 = (uint)(short)m.ReadU16(c.S0 + 1040u);
                // The quotient is (halfword 1052 << 12) / halfword 1040, and T1 = 4096 - quotient;
                // for example, 512 and 2048 give 1024, so T1 = 3072. A zero divisor skips the
                // division and leaves LO, and therefore the quotient, as it was.
                c.V0 = c.V0 << 12;
                if (c.A3 != 0u)
                {
                    // The INT_MIN / -1 case sets LO = INT_MIN and HI = 0 explicitly instead of
                    // letting the C# division throw.
                    if (c.V0 == 2147483648u && c.A3 == uint.MaxValue) { c.LO = 2147483648u; c.HI = 0u; }
                    else { c.LO = (uint)((int)c.V0 / (int)c.A3); c.HI = (uint)((int)c.V0 % (int)c.A3); }
                }
                c.V0 = c.LO;
                c.A0 = (uint)(short)m.ReadU16(c.S0 + 68u);
                c.T3 = (uint)(short)m.ReadU16(c.S0 + 1048u);
                c.T1 = c.T2 - c.V0;
            }
            else
            {
                c.V0 = (uint)(short)m.ReadU16(c.S0 + 1054u);
                c.T0 = (uint)(short)m.ReadU16(c.S0 + 1042u);
                c.V0 = c.V0 << 12;
                if (c.T0 != 0u)
                {
                    if (c.V0 == 2147483648u && c.T0 == uint.MaxValue) { c.LO = 2147483648u; c.HI = 0u; }
                    else { c.LO = (uint)((int)c.V0 / (int)c.T0); c.HI = (uint)((int)c.V0 % (int)c.T0); }
                }
                c.V0 = c.LO;
                c.A0 = (uint)(short)m.ReadU16(c.S0 + 70u);
                c.T5 = (uint)(short)m.ReadU16(c.S0 + 1050u);
                c.T4 = c.T2 - c.V0;
            }
            c.V0 = c.A1 & 1u;
            if (c.V0 == 0u)
            {
                c.A0 = 0u - c.A0;
            }
            // The third value of each slot is the signed halfword at offset 36 + 8*index in the
            // block the object points to at 2168; the middle value is always 0.
            c.V0 = m.ReadU32(c.S0 + 2168u);
            c.V1 = c.A1 << 3;
            c.V0 = c.V0 + c.V1;
            c.V0 = (uint)(short)m.ReadU16(c.V0 + 36u);
            c.A1 = c.A1 + 1u;
            m.WriteU16(c.A2 + 1996u, (ushort)c.A0);
            m.WriteU16(c.A2 + 1998u, (ushort)0);
            m.WriteU16(c.A2 + 2000u, (ushort)c.V0);
            c.A2 = c.A2 + 16u;
            Irq.Poll(c, m);
        }
        // The object's halfword at 12 is scaled by 208 ((3v*4 + v)*16) to index the global record
        // table at base+49020. Bits 8–9 of the word at offset 100 then choose one of four
        // halfwords. Example: index 2 reads the word at record base + 516; if that word is 768,
        // (768 >> 7) & 6 = 6 picks the fourth halfword of the table at 2148073472 + 6768.
        c.A0 = 2149384192u;
        c.A0 = c.A0 - 26400u;
        c.V0 = 49020u;
        c.V1 = (uint)(short)m.ReadU16(c.S0 + 12u);
        c.A0 = c.A0 + c.V0;
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 4;
        c.V0 = c.V0 + c.A0;
        c.V1 = 2148073472u;
        c.V0 = m.ReadU32(c.V0 + 100u);
        c.V1 = c.V1 + 6768u;
        c.V0 = c.V0 >> 7;
        c.V0 = c.V0 & 6u;
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)(short)m.ReadU16(c.V0);
        c.A1 = c.SP + 16u;
        // Both stack vectors end with that same halfword. SP+16 gets (A3, T3, T1, it) from the
        // index 0–1 fields, and SP+24 gets (T0, T5, T4, it) from the index 2–3 fields.
        m.WriteU16(c.SP + 16u, (ushort)c.A3);
        m.WriteU16(c.SP + 18u, (ushort)c.T3);
        m.WriteU16(c.SP + 20u, (ushort)c.T1);
        m.WriteU16(c.SP + 24u, (ushort)c.T0);
        m.WriteU16(c.SP + 26u, (ushort)c.T5);
        m.WriteU16(c.SP + 28u, (ushort)c.T4);
        m.WriteU16(c.SP + 22u, (ushort)c.V0);
        m.WriteU16(c.SP + 30u, (ushort)c.V0);
        c.A0 = m.ReadU32(c.S0 + 2168u);
        c.A2 = c.SP + 24u;
        c.A0 = c.A0 + 64u;
        c.RA = 2147582192u;
        Dispatcher.Call(c, m, 2147881736u);
        c.RA = m.ReadU32(c.SP + 36u);
        c.S0 = m.ReadU32(c.SP + 32u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Makes the same call with A1 = 1 on two areas of the object at A0, first offset 16 and then
    /// offset 28. S0 holds the object so that the second address can still be formed after the
    /// first call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80018100_gt2_01(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        c.A0 = c.S0 + 16u;
        m.WriteU32(c.SP + 20u, c.RA);
        c.A1 = 1u;
        c.RA = 2147582236u;
        Dispatcher.Call(c, m, 2147983640u);
        c.A0 = c.S0 + 28u;
        c.A1 = 1u;
        c.RA = 2147582248u;
        Dispatcher.Call(c, m, 2147983640u);
        c.RA = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
}
