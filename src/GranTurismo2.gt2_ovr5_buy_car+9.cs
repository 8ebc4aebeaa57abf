/*
 * Routines that check and apply purchases against a per-index record in memory. Each locates its
 * record at 16424 times an index, plus 15476, plus the base 2149384192 − 26400. It reads a signed
 * amount at record offset 16404, compares it with a cost, and reduces it by that cost only after a
 * commit or check call reports exactly 1. Part routines also address a 164-byte slot inside the
 * record and run kind-specific prerequisite checks first. Results leave in V0: 1 for success,
 * negative codes for each refusal.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Dispatch.Dispatcher;
using static Recompiled.GranTurismo2;
namespace Recompiled;
public static partial class GranTurismo2
{
    /// <summary>
    /// Buys with A0, A1, cost A2 and record index A3. It returns -1 when the amount is below the
    /// cost and -2 when the commit call at 2147610232 does not return 1. Otherwise it subtracts the
    /// cost and returns 1.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_ovr5_buy_car(CpuContext c, IMemory m)
    {
        // 208-byte frame. SP+16..28 carry the commit call's four stack arguments, SP+32 is a
        // buffer filled by the first call, SP+168 is an output area for a later call, and
        // SP+176..200 hold saved registers.
        c.SP -= (uint)208;
        m.WriteU32(c.SP + 184, c.S2);
        c.S2 = c.A0;
        m.WriteU32(c.SP + 196, c.S5);
        c.S5 = c.A1;
        m.WriteU32(c.SP + 192, c.S4);
        c.S4 = c.A2;
        c.A1 = c.SP + 32;
        c.V1 = 2149384192;
        c.V1 = c.V1 - (uint)26400;
        // A3*513, *4, +A3, then *8 gives A3*16424. Adding 15476 and the base in V1 yields S1. For
        // A3 = 2 this is 32848 + 15476 = 48324 bytes past 2149357792.
        c.V0 = c.A3 << 9;
        c.V0 = c.V0 + c.A3;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A3;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + (uint)15476;
        m.WriteU32(c.SP + 180, c.S1);
        c.S1 = c.V0 + c.V1;
        m.WriteU32(c.SP + 200, c.RA);
        m.WriteU32(c.SP + 188, c.S3);
        m.WriteU32(c.SP + 176, c.S0);
        c.RA = 2147580356;
        // This runs with the caller's A0 still in place and A1 pointing at the SP+32 buffer, which
        // the next call then reads.
        Call(c, m, 2147969364);
        c.A0 = c.S2;
        c.A1 = c.SP + 32;
        c.RA = 2147580368;
        // The result is kept in S3 and later passed as the second stack argument.
        Call(c, m, 2147579728);
        c.V1 = m.ReadU32(c.S1 + 16404);
        // Signed comparison: an amount below the cost in S4 returns -1 (4294967295) with no
        // further calls and nothing written.
        c.V1 = (uint)(((int)c.V1 < (int)c.S4) ?1:0);
        if (c.V1 == 0)
        {
            c.S3 = c.V0;
        }
        else
        {
            c.S3 = c.V0;
            c.V0 = 4294967295;
            goto L_80017A64;
        }
        c.A0 = c.S2;
        c.RA = 2147580404;
        Call(c, m, 2147580132);
        c.A0 = c.S2;
        // This call also receives the output area at SP+168. Its result and the previous one go to
        // V0 and S0 and become the last two stack arguments.
        c.A1 = c.SP + 168;
        c.S0 = c.V0;
        c.RA = 2147580420;
        Call(c, m, 2147579932);
        c.A0 = c.S1;
        c.A1 = c.S2;
        c.A2 = c.S5;
        c.A3 = c.SP + 32;
        // Stack arguments in order: cost, then the three earlier call results. Record, A0, A1 and
        // the SP+32 buffer travel in registers.
        m.WriteU32(c.SP + 16, c.S4);
        m.WriteU32(c.SP + 20, c.S3);
        m.WriteU32(c.SP + 24, c.S0);
        m.WriteU32(c.SP + 28, c.V0);
        c.RA = 2147580456;
        Call(c, m, 2147610232);
        // Only a commit result of exactly 1 reaches the deduction; anything else returns -2
        // (4294967294) and leaves the amount unchanged. Example: amount 5000 and cost 3000 store
        // 2000 and return 1.
        c.V0 = c.V0 ^ 1;
        if (c.V0 != 0)
        {
            c.V0 = 4294967294;
        }
        else
        {
            c.V0 = 4294967294;
            c.V1 = m.ReadU32(c.S1 + 16404);
            c.V0 = 1;
            c.V1 = c.V1 - c.S4;
            m.WriteU32(c.S1 + 16404, c.V1);
        }
        // Common exit; the -1 path arrives here with V0 already set.
        L_80017A64:
        c.RA = m.ReadU32(c.SP + 200);
        c.S5 = m.ReadU32(c.SP + 196);
        c.S4 = m.ReadU32(c.SP + 192);
        c.S3 = m.ReadU32(c.SP + 188);
        c.S2 = m.ReadU32(c.SP + 184);
        c.S1 = m.ReadU32(c.SP + 180);
        c.S0 = m.ReadU32(c.SP + 176);
        c.SP = c.SP + 208;
    }

    /// <summary>
    /// Returns 0 in V0 without touching the stack or memory.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80017A68(CpuContext c, IMemory m)
    {
        c.V0 = (uint)0;
    }

    /// <summary>
    /// Slot index in A0, record index in A1. It converts the slot's first word through 2147579860,
    /// calls 2147610028 with record and slot index, then passes a quarter of the converted value
    /// with the record to 2147870640. V0 is whatever that last call leaves.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80017A70(CpuContext c, IMemory m)
    {
        c.SP -= (uint)32;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        c.V1 = 2149384192;
        c.V1 = c.V1 - (uint)26400;
        c.V0 = c.A1 << 9;
        c.V0 = c.V0 + c.A1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + (uint)15476;
        m.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.V0 + c.V1;
        // Slot offset is S0*5, *8, +S0 (41*S0), then *4, giving 164*S0. The word at +4 is the one
        // the other routines treat as the slot start.
        c.V0 = c.S0 << 2;
        c.V0 = c.V0 + c.S0;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.S0;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.S1;
        m.WriteU32(c.SP + 24, c.RA);
        c.A0 = m.ReadU32(c.V0 + 4);
        c.RA = 2147580620;
        Call(c, m, 2147579860);
        c.A0 = c.S1;
        c.A1 = c.S0;
        c.S0 = c.V0;
        c.RA = 2147580636;
        Call(c, m, 2147610028);
        // Adding 3 to a negative value before the arithmetic shift makes the division by 4 round
        // toward zero. For example, -5 becomes -2 and shifts to -1; 10 shifts to 2.
        if ((int)c.S0  >= 0)
        {
            c.A0 = c.S1;
        }
        else
        {
            c.A0 = c.S1;
            c.S0 = c.S0 + (uint)3;
        }
        c.A1 = (uint)((int)c.S0 >> 2);
        c.RA = 2147580656;
        Call(c, m, 2147870640);
        c.RA = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Swaps A0 and A1 and calls the lookup at 2147968368 with an output word at SP+16, then
    /// returns that word. A negative lookup result overwrites it with -1 first, so callers then see
    /// -1.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_ovr5_get_part_price(CpuContext c, IMemory m)
    {
        c.SP -= (uint)32;
        m.WriteU32(c.SP + 24, c.RA);
        c.V0 = c.A0;
        c.A0 = c.A1;
        c.A1 = c.V0;
        c.A2 = c.SP + 16;
        c.RA = 2147580704;
        Call(c, m, 2147968368);
        if ((int)c.V0  >= 0)
        {
            c.V0 = 4294967295;
        }
        else
        {
            c.V0 = 4294967295;
            m.WriteU32(c.SP + 16, c.V0);
        }
        c.V0 = m.ReadU32(c.SP + 16);
        c.RA = m.ReadU32(c.SP + 24);
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Checks kind A1 for slot A0 of record A2 and returns 1 or a negative code. The codes are -8
    /// (lookup failed), -1 (amount below price), -3 (the kind's own check is nonzero), and -5, -6
    /// or -7 (prerequisite for kinds 19, 20 or 34 not met). It writes nothing outside its frame.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_ovr5_can_buy_part(CpuContext c, IMemory m)
    {
        c.SP -= (uint)40;
        m.WriteU32(c.SP + 24, c.S2);
        c.S2 = c.A1;
        c.V0 = 2149384192;
        c.V0 = c.V0 - (uint)26400;
        c.V1 = c.A2 << 9;
        c.V1 = c.V1 + c.A2;
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.A2;
        c.V1 = c.V1 << 3;
        c.V1 = c.V1 + (uint)15476;
        c.V1 = c.V1 + c.V0;
        c.V0 = c.A0 << 2;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 2;
        // S0 points 4 bytes into the 164-byte slot; its first word feeds both the price call and
        // the lookup.
        c.V0 = c.V0 + (uint)4;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.V1 + c.V0;
        m.WriteU32(c.SP + 32, c.RA);
        m.WriteU32(c.SP + 28, c.S3);
        m.WriteU32(c.SP + 20, c.S1);
        c.A0 = m.ReadU32(c.S0);
        c.S3 = c.V1;
        c.RA = 2147580840;
        // The price is held in S1 and compared with the amount only after the lookup succeeds.
        Call(c, m, 2147580676);
        c.A0 = c.S2;
        c.S1 = c.V0;
        c.A1 = m.ReadU32(c.S0);
        c.A2 = (uint)0;
        c.RA = 2147580860;
        Call(c, m, 2147968368);
        // A negative lookup result returns -8 (4294967288) before the amount is read.
        if ((int)c.V0  < 0)
        {
            c.V0 = 4294967288;
        }
        else
        {
            c.V0 = 4294967288;
            c.V0 = m.ReadU32(c.S3 + 16404);
            c.V0 = (uint)(((int)c.V0 < (int)c.S1) ?1:0);
            if (c.V0 != 0)
            {
                c.V0 = 4294967295;
            }
            else
            {
                c.V0 = 4294967295;
                c.A0 = c.S0;
                c.A1 = c.S2;
                c.RA = 2147580900;
                // Any nonzero result of this check on the requested kind returns -3 (4294967293).
                Call(c, m, 2147870836);
                if (c.V0 != 0)
                {
                    c.V0 = 4294967293;
                }
                else
                {
                    c.V0 = 4294967293;
                    // Prerequisites: kind 19 needs the check on kind 18, kind 20 needs kind 19,
                    // and kind 34 needs kind 20 to return exactly 1. Every other kind returns 1
                    // here. Example: kind 34 with a kind-20 result of 0 gives -7.
                    c.V0 = (uint)20;
                    if (c.S2 == c.V0)
                    {
                        c.V0 = (uint)(((int)c.S2 < 21) ?1:0);
                    }
                    else
                    {
                        c.V0 = (uint)(((int)c.S2 < 21) ?1:0);
                        if (c.V0 == 0)
                        {
                            c.V0 = (uint)19;
                        }
                        else
                        {
                            c.V0 = (uint)19;
                            if (c.S2 == c.V0)
                            {
                                c.V0 = (uint)1;
                                goto L_80018004;
                            }
                            c.V0 = (uint)1;
                            goto L_80018114;
                        }
                        c.V0 = (uint)34;
                        if (c.S2 == c.V0)
                        {
                            c.A0 = c.S0;
                            goto L_80017FC4;
                        }
                        c.A0 = c.S0;
                        c.V0 = (uint)1;
                        goto L_80018114;
                        // Kind 19 returns 1 only when the kind-18 check gives exactly 1, otherwise
                        // -5 (4294967291).
                        L_80018004:
                        c.A0 = c.S0;
                        c.A1 = (uint)18;
                        c.RA = 2147580976;
                        Call(c, m, 2147870836);
                        c.V0 = c.V0 ^ 1;
                        if (c.V0 == 0)
                        {
                            c.V0 = 4294967291;
                            goto L_80018108;
                        }
                        c.V0 = 4294967291;
                        goto L_80018114;
                    }
                    // Reached only for kind 20; a kind-19 result other than 1 returns -6
                    // (4294967290).
                    c.A0 = c.S0;
                    c.A1 = (uint)19;
                    c.RA = 2147581008;
                    Call(c, m, 2147870836);
                    c.V0 = c.V0 ^ 1;
                    if (c.V0 == 0)
                    {
                        c.V0 = 4294967290;
                        goto L_80018108;
                    }
                    c.V0 = 4294967290;
                    goto L_80018114;
                    // Kind 34: a kind-20 result other than 1 returns -7 (4294967289).
                    L_80017FC4:
                    c.A1 = (uint)20;
                    c.RA = 2147581036;
                    Call(c, m, 2147870836);
                    c.V1 = c.V0 ^ 1;
                    if (c.V1 != 0)
                    {
                        c.V0 = 4294967289;
                        goto L_80018114;
                    }
                    c.V0 = 4294967289;
                    // Shared success target for the three prerequisite paths.
                    L_80018108:
                    c.V0 = (uint)1;
                }
            }
        }
        L_80018114:
        c.RA = m.ReadU32(c.SP + 32);
        c.S3 = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 40;
    }

    /// <summary>
    /// Buys kind A1 for slot A0 of record A2. It fetches the price, then calls 2147580736 with the
    /// same three arguments. When that returns 1, it calls 2147870896 with slot address, kind and
    /// price, then subtracts the price from the amount at offset 16404. Any other result is
    /// returned unchanged, with nothing written.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_ovr5_buy_part(CpuContext c, IMemory m)
    {
        c.SP -= (uint)40;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 32, c.S4);
        m.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A2;
        c.V1 = 2149384192;
        c.V1 = c.V1 - (uint)26400;
        c.V0 = c.S1 << 9;
        c.V0 = c.V0 + c.S1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.S1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + (uint)15476;
        m.WriteU32(c.SP + 24, c.S2);
        c.S2 = c.V0 + c.V1;
        c.V0 = c.S0 << 2;
        c.V0 = c.V0 + c.S0;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.S0;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + (uint)4;
        m.WriteU32(c.SP + 28, c.S3);
        c.S3 = c.S2 + c.V0;
        m.WriteU32(c.SP + 36, c.RA);
        c.A0 = m.ReadU32(c.S3);
        c.S4 = c.A1;
        c.RA = 2147581192;
        Call(c, m, 2147580676);
        // A0 must take the slot index from S0 before S0 is overwritten with the price.
        c.A0 = c.S0;
        c.A1 = c.S4;
        c.A2 = c.S1;
        c.S0 = c.V0;
        c.RA = 2147581212;
        Call(c, m, 2147580736);
        c.V1 = c.V0;
        c.V0 = 1;
        if (c.V1 != c.V0)
        {
            c.V0 = c.V1;
        }
        else
        {
            c.V0 = c.V1;
            c.A0 = c.S3;
            c.A1 = c.S4;
            c.A2 = c.S0;
            c.RA = 2147581244;
            Call(c, m, 2147870896);
            // The amount is reduced only after the apply call; the result is then forced to 1.
            c.V1 = m.ReadU32(c.S2 + 16404);
            c.V0 = 1;
            c.V1 = c.V1 - c.S0;
            m.WriteU32(c.S2 + 16404, c.V1);
        }
        c.RA = m.ReadU32(c.SP + 36);
        c.S4 = m.ReadU32(c.SP + 32);
        c.S3 = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 40;
    }

    /// <summary>
    /// Applies kind A1 to slot A0 of record A2, with A3 used only for kind 34. The check on the
    /// kind must return exactly 1 (else -4) and the lookup must succeed (else -8). It then sets
    /// values in the structure at 2148204544+17552 according to the kind, ends with 2147577616 on
    /// slot and structure, and returns 1.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80017D6C_gt2_05(CpuContext c, IMemory m)
    {
        c.SP -= (uint)56;
        m.WriteU32(c.SP + 36, c.S3);
        c.S3 = c.A0;
        m.WriteU32(c.SP + 28, c.S1);
        c.S1 = c.A1;
        m.WriteU32(c.SP + 44, c.S5);
        c.S5 = c.A3;
        c.V1 = 2149384192;
        c.V1 = c.V1 - (uint)26400;
        c.V0 = c.A2 << 9;
        c.V0 = c.V0 + c.A2;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A2;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + (uint)15476;
        m.WriteU32(c.SP + 40, c.S4);
        c.S4 = c.V0 + c.V1;
        c.V0 = c.S3 << 2;
        c.V0 = c.V0 + c.S3;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.S3;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + (uint)4;
        m.WriteU32(c.SP + 32, c.S2);
        c.S2 = c.S4 + c.V0;
        c.A0 = c.S2;
        m.WriteU32(c.SP + 48, c.RA);
        m.WriteU32(c.SP + 24, c.S0);
        c.RA = 2147581408;
        Call(c, m, 2147870836);
        c.V0 = c.V0 ^ 1;
        // Result other than 1 returns -4 (4294967292).
        if (c.V0 != 0)
        {
            c.V0 = 4294967292;
        }
        else
        {
            c.V0 = 4294967292;
            c.A0 = c.S1;
            c.A1 = m.ReadU32(c.S2);
            c.A2 = (uint)0;
            c.RA = 2147581436;
            Call(c, m, 2147968368);
            if ((int)c.V0  >= 0)
            {
                c.V0 = (uint)34;
            }
            else
            {
                c.V0 = (uint)34;
                c.V0 = 4294967288;
                goto L_8001803C;
            }
            // Kind 34 sets index 19 from the signed halfword h at 2148204544+23672 and re-reads h
            // after that call. It then writes A3 to slot+4 and the word at structure+5464+28*h to
            // slot+140. Example: h = 3 reads offset 5548.
            if (c.S1 != c.V0)
            {
                c.V0 = (uint)(((int)c.S1 < 34) ?1:0);
            }
            else
            {
                c.V0 = (uint)(((int)c.S1 < 34) ?1:0);
                c.S0 = 2148204544;
                c.S0 = c.S0 + 17552;
                c.A0 = c.S0;
                c.S1 = 2148204544;
                c.A2 = (uint)SignExtend16(m.ReadU16(c.S1 + 23672));
                c.A1 = (uint)19;
                c.RA = 2147581488;
                Call(c, m, 2147871424);
                c.V1 = (uint)SignExtend16(m.ReadU16(c.S1 + 23672));
                c.A0 = c.S2;
                // h*8 − h is 7h, then *4 gives 28h.
                c.V0 = c.V1 << 3;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.S0;
                c.V0 = m.ReadU32(c.V0 + 5464);
                c.A1 = c.S0;
                m.WriteU32(c.A0 + 4, c.S5);
                m.WriteU32(c.A0 + 140, c.V0);
                goto L_800180D4;
            }
            // Only kinds 39–45 set indices 3 and 4 to kind − 38, so kind 41 writes 3 to both.
            // Kinds below 34, 35–38 and 46 upward take the SP+16 path.
            if (c.V0 != 0)
            {
                c.A0 = c.S1;
            }
            else
            {
                c.A0 = c.S1;
                c.V0 = (uint)(((int)c.S1 < 46) ?1:0);
                if (c.V0 == 0)
                {
                    c.V0 = (uint)(((int)c.S1 < 39) ?1:0);
                }
                else
                {
                    c.V0 = (uint)(((int)c.S1 < 39) ?1:0);
                    if (c.V0 != 0)
                    {
                        c.S0 = 2148204544;
                    }
                    else
                    {
                        c.S0 = 2148204544;
                        c.S0 = c.S0 + 17552;
                        c.A0 = c.S0;
                        c.A1 = (uint)3;
                        c.S1 = c.S1 - (uint)38;
                        c.A2 = c.S1;
                        c.RA = 2147581584;
                        Call(c, m, 2147871424);
                        c.A0 = c.S0;
                        c.A1 = (uint)4;
                        c.A2 = c.S1;
                        c.RA = 2147581600;
                        Call(c, m, 2147871424);
                        c.A0 = c.S2;
                        goto L_800180C8;
                    }
                }
            }
            // The call fills two signed halfwords at SP+16 and SP+18 from the kind in A0. They
            // become the index and value passed to 2147871424.
            c.A1 = c.SP + 16;
            c.RA = 2147581616;
            Call(c, m, 2147577964);
            c.S0 = 2148204544;
            c.S0 = c.S0 + 17552;
            c.A1 = (uint)SignExtend16(m.ReadU16(c.SP + 16));
            c.A2 = (uint)SignExtend16(m.ReadU16(c.SP + 18));
            c.A0 = c.S0;
            c.RA = 2147581640;
            Call(c, m, 2147871424);
            // The slot address is rebuilt because A0 was reused for the calls above.
            c.A0 = c.S3 << 2;
            c.A0 = c.A0 + c.S3;
            c.A0 = c.A0 << 3;
            c.A0 = c.A0 + c.S3;
            c.A0 = c.A0 << 2;
            c.A0 = c.A0 + (uint)4;
            c.A0 = c.S4 + c.A0;
            // The 39–45 path joins here with A0 already the slot address.
            L_800180C8:
            c.A1 = c.S0;
            // The kind-34 path joins here with A0 and A1 already set.
            L_800180D4:
            c.RA = 2147581680;
            Call(c, m, 2147577616);
            c.V0 = (uint)1;
        }
        L_8001803C:
        c.RA = m.ReadU32(c.SP + 48);
        c.S5 = m.ReadU32(c.SP + 44);
        c.S4 = m.ReadU32(c.SP + 40);
        c.S3 = m.ReadU32(c.SP + 36);
        c.S2 = m.ReadU32(c.SP + 32);
        c.S1 = m.ReadU32(c.SP + 28);
        c.S0 = m.ReadU32(c.SP + 24);
        c.SP = c.SP + 56;
    }

    /// <summary>
    /// Calls 2147872836 on entry A3 of the structure with -1 and 0. Then, if the lookup on kind A1
    /// and slot A0 of record A2 succeeds and the kind is outside 39–45, it calls again with the two
    /// halfwords the kind maps to. V0 carries no result code.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80017F18(CpuContext c, IMemory m)
    {
        c.SP -= (uint)48;
        m.WriteU32(c.SP + 28, c.S1);
        c.S1 = c.A0;
        m.WriteU32(c.SP + 32, c.S2);
        c.S2 = c.A1;
        c.V1 = c.A2;
        m.WriteU32(c.SP + 40, c.S4);
        c.S4 = c.A3;
        c.V0 = 2148204544;
        m.WriteU32(c.SP + 36, c.S3);
        c.S3 = c.V0 + 17552;
        c.A0 = c.S3;
        c.A1 = c.S4;
        c.A2 = 4294967295;
        c.A3 = (uint)0;
        c.V0 = 2149384192;
        c.V0 = c.V0 - (uint)26400;
        m.WriteU32(c.SP + 24, c.S0);
        c.S0 = c.V1 << 9;
        c.S0 = c.S0 + c.V1;
        c.S0 = c.S0 << 2;
        c.S0 = c.S0 + c.V1;
        c.S0 = c.S0 << 3;
        c.S0 = c.S0 + (uint)15476;
        m.WriteU32(c.SP + 44, c.RA);
        c.S0 = c.S0 + c.V0;
        c.RA = 2147581828;
        Call(c, m, 2147872836);
        c.A0 = c.S2;
        c.V0 = c.S1 << 2;
        c.V0 = c.V0 + c.S1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.S1;
        c.V0 = c.V0 << 2;
        // This reads the slot's first word at record + 164*A0 + 4, the lookup's second argument
        // elsewhere too.
        c.V0 = c.V0 + c.S0;
        c.A1 = m.ReadU32(c.V0 + 4);
        c.A2 = (uint)0;
        c.RA = 2147581868;
        Call(c, m, 2147968368);
        // A negative lookup result goes straight to the exit.
        if ((int)c.V0  < 0)
        {
            c.V0 = (uint)(((int)c.S2 < 46) ?1:0);
        }
        else
        {
            c.V0 = (uint)(((int)c.S2 < 46) ?1:0);
            // Kinds 46 upward and below 39 reach the second call; 39–45 skip it.
            if (c.V0 == 0)
            {
                c.V0 = (uint)(((int)c.S2 < 39) ?1:0);
            }
            else
            {
                c.V0 = (uint)(((int)c.S2 < 39) ?1:0);
                if (c.V0 == 0)
                {
                    goto L_80018054;
                }
            }
            c.A0 = c.S2;
            c.A1 = c.SP + 16;
            c.RA = 2147581904;
            Call(c, m, 2147577964);
            c.A0 = c.S3;
            c.A2 = (uint)SignExtend16(m.ReadU16(c.SP + 16));
            c.A3 = (uint)SignExtend16(m.ReadU16(c.SP + 18));
            c.A1 = c.S4;
            c.RA = 2147581924;
            Call(c, m, 2147872836);
        }
        L_80018054:
        c.RA = m.ReadU32(c.SP + 44);
        c.S4 = m.ReadU32(c.SP + 40);
        c.S3 = m.ReadU32(c.SP + 36);
        c.S2 = m.ReadU32(c.SP + 32);
        c.S1 = m.ReadU32(c.SP + 28);
        c.S0 = m.ReadU32(c.SP + 24);
        c.SP = c.SP + 48;
    }

    /// <summary>
    /// Calls 2147578856 with the caller's A0–A2 intact, then checks kind 45 on slot A0 of record
    /// A1. If flag A2 shares a set bit with that result, it calls 2147581292 with slot index, 45,
    /// 0, 0. Otherwise, when either signed halfword at structure+6070 or +6072 equals 7, it zeroes
    /// indices 3 and 4 and applies the structure to the slot.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_ovr5_load_event_task1(CpuContext c, IMemory m)
    {
        c.SP -= (uint)32;
        m.WriteU32(c.SP + 24, c.S2);
        c.S2 = c.A0;
        m.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A2;
        c.V0 = 2149384192;
        c.V0 = c.V0 - (uint)26400;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A1 << 9;
        c.S0 = c.S0 + c.A1;
        c.S0 = c.S0 << 2;
        c.S0 = c.S0 + c.A1;
        c.S0 = c.S0 << 3;
        c.S0 = c.S0 + (uint)15476;
        m.WriteU32(c.SP + 28, c.RA);
        c.S0 = c.S0 + c.V0;
        c.RA = 2147582024;
        Call(c, m, 2147578856);
        c.V0 = c.S2 << 2;
        c.V0 = c.V0 + c.S2;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.S2;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + (uint)4;
        c.S0 = c.S0 + c.V0;
        c.A0 = c.S0;
        c.A1 = (uint)45;
        c.RA = 2147582064;
        Call(c, m, 2147870836);
        // Bitwise AND, not logical: flag 2 with result 1 gives 0 and takes the other path.
        c.S1 = c.S1 & c.V0;
        if (c.S1 == 0)
        {
            c.A0 = c.S2;
        }
        else
        {
            c.A0 = c.S2;
            c.A1 = (uint)45;
            c.A2 = (uint)0;
            c.A3 = c.A2;
            c.RA = 2147582092;
            Call(c, m, 2147581292);
            goto L_80018160;
        }
        c.V0 = 2148204544;
        c.S1 = c.V0 + 17552;
        c.V0 = (uint)SignExtend16(m.ReadU16(c.S1 + 6070));
        c.V1 = (uint)SignExtend16(m.ReadU16(c.S1 + 6072));
        // x ^ 7 is zero only when x is 7, and the unsigned test x < 1 turns that zero into 1.
        // OR-ing both means either halfword equal to 7 is enough.
        c.V0 = c.V0 ^ 7;
        c.V0 = (uint)((c.V0 < 1) ?1:0);
        c.V1 = c.V1 ^ 7;
        c.V1 = (uint)((c.V1 < 1) ?1:0);
        c.V0 = c.V0 | c.V1;
        if (c.V0 == 0)
        {
            c.A0 = c.S1;
        }
        else
        {
            c.A0 = c.S1;
            c.A1 = (uint)3;
            c.A2 = (uint)0;
            c.RA = 2147582156;
            Call(c, m, 2147871424);
            c.A0 = c.S1;
            c.A1 = (uint)4;
            c.A2 = (uint)0;
            c.RA = 2147582172;
            Call(c, m, 2147871424);
            c.A0 = c.S0;
            c.A1 = c.S1;
            c.RA = 2147582184;
            Call(c, m, 2147577616);
        }
        L_80018160:
        c.RA = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Runs the check at 2147582416 with cost A2 and record index A3, returning its result unless
    /// it is 1. On 1, it converts A1 through 2147621644, stores the result into the structure
    /// through 2147621688, and applies the structure to slot A0. It then subtracts the cost from
    /// the amount at offset 16404 and returns 1.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80018100_gt2_05(CpuContext c, IMemory m)
    {
        c.SP -= (uint)40;
        m.WriteU32(c.SP + 24, c.S2);
        c.S2 = c.A0;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A1;
        m.WriteU32(c.SP + 28, c.S3);
        c.S3 = c.A2;
        c.A1 = c.A3;
        c.A0 = c.S3;
        c.V1 = 2149384192;
        c.V1 = c.V1 - (uint)26400;
        c.V0 = c.A1 << 9;
        c.V0 = c.V0 + c.A1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + (uint)15476;
        m.WriteU32(c.SP + 20, c.S1);
        m.WriteU32(c.SP + 32, c.RA);
        c.S1 = c.V0 + c.V1;
        c.RA = 2147582292;
        Call(c, m, 2147582416);
        c.V1 = c.V0;
        c.V0 = 1;
        if (c.V1 != c.V0)
        {
            c.V0 = c.V1;
        }
        else
        {
            c.V0 = c.V1;
            c.A0 = c.S0;
            c.RA = 2147582316;
            Call(c, m, 2147621644);
            c.S0 = 2148204544;
            c.S0 = c.S0 + 17552;
            c.A0 = c.S0;
            c.A1 = c.V0;
            c.RA = 2147582336;
            Call(c, m, 2147621688);
            // The slot address is rebuilt from A0 as record + 164*index + 4.
            c.A0 = c.S2 << 2;
            c.A0 = c.A0 + c.S2;
            c.A0 = c.A0 << 3;
            c.A0 = c.A0 + c.S2;
            c.A0 = c.A0 << 2;
            c.A0 = c.A0 + (uint)4;
            c.A0 = c.S1 + c.A0;
            c.A1 = c.S0;
            c.RA = 2147582372;
            Call(c, m, 2147577616);
            // The cost is deducted last, after the structure has been applied to the slot.
            c.V1 = m.ReadU32(c.S1 + 16404);
            c.V0 = 1;
            c.V1 = c.V1 - c.S3;
            m.WriteU32(c.S1 + 16404, c.V1);
        }
        c.RA = m.ReadU32(c.SP + 32);
        c.S3 = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 40;
    }

    // LH: the halfword read as a signed value.
    private static int SignExtend16(ushort value) => (short)value;
}
