/*
 * Runs timed sequences on an object passed in A0. The object's word at offset 456 points to a
 * state block holding a countdown at +20 and a signed ramp at +24, and its word at 452 points to a
 * second block. Setup methods arm the countdown at 24. Step methods decrement it, act on the call
 * that reaches zero, poll status routines through Dispatcher.Call and return a small code in V0.
 * Companion methods fill three-word entries from 12-byte records in the global block at
 * 2147811328, with a byte level copied into three bytes. All values travel through CpuContext
 * registers and IMemory, and methods that call out save RA and the S registers they use in a stack
 * frame.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Takes an object in A0 and a flag in A1 and advances the countdown in the state block at
    /// object + 456. It then polls two status routines and returns in V0 0 while waiting, 1 when
    /// the second status is 0, and 2 when it is -1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80023D74(CpuContext c, IMemory m)
    {
        // Opens a 48-byte frame with RA and S0 to S5 in slots 16 to 40; every exit path reaches
        // LB_FUNC_END, where they are reloaded.
        c.SP = c.SP - 48u;
        m.WriteU32(c.SP + 36u, c.S5);
        c.S5 = c.A0;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A1;
        m.WriteU32(c.SP + 40u, c.RA);
        m.WriteU32(c.SP + 32u, c.S4);
        m.WriteU32(c.SP + 28u, c.S3);
        m.WriteU32(c.SP + 24u, c.S2);
        m.WriteU32(c.SP + 20u, c.S1);
        // V1 is the state block. S1 = object + 420 is the pointer passed to both status routines
        // unless the flag in A1 is zero.
        c.V1 = m.ReadU32(c.S5 + 456u);
        c.S1 = c.S5 + 420u;
        c.V0 = m.ReadU32(c.V1 + 20u);
        // A counter of zero or below is left as is, so the countdown acts once and then stays idle
        // until something stores a new value, as func_800240D8 and func_80024400 do with 24.
        if ((int)c.V0 <= 0)
        {
            c.S3 = 0u;
        } else
        {
            c.S3 = 0u;
            c.V0 = c.V0 - 1u;
            // The decremented value is stored on both branches, and only the call that takes it
            // from 1 to 0 runs the two routines. For example, 1 becomes 0 and triggers them, while
            // 5 just becomes 4.
            if (c.V0 != 0u)
            {
                m.WriteU32(c.V1 + 20u, c.V0);
            } else
            {
                m.WriteU32(c.V1 + 20u, c.V0);
                // The two calls get 2147811328 + 9976 and 2148466688 + 14712, the same pair later
                // held in S4 and S2.
                c.A0 = 2147811328u;
                c.A0 = c.A0 + 9976u;
                c.RA = 2147630540u;
                Dispatcher.Call(c, m, 2147929712u);
                c.A0 = 2148466688u;
                c.A0 = c.A0 + 14712u;
                c.RA = 2147630552u;
                Dispatcher.Call(c, m, 2147933648u);
            }
        }

        // With A1 zero, S1 becomes 0, so both status calls receive 0 instead of object + 420.
        if (c.S0 != 0u)
        {
            c.V0 = 2147811328u;
        } else
        {
            c.V0 = 2147811328u;
            c.S1 = 0u;
        }
        c.S4 = c.V0 + 9976u;
        c.A0 = c.S4;
        c.A1 = c.S1;
        c.RA = 2147630580u;
        // S0 keeps the first status result; only its -3 case matters below.
        Dispatcher.Call(c, m, 2147930052u);
        c.S0 = c.V0;
        c.A0 = c.S4;
        c.V0 = 2148466688u;
        // The third argument is the signed halfword at 2148466688 + 14772 minus 5; for example, a
        // stored 20 passes 15.
        c.A2 = (uint)(short)m.ReadU16(c.V0 + 14772u);
        c.A1 = 5u;
        c.A2 = c.A2 - 5u;
        c.RA = 2147630608u;
        Dispatcher.Call(c, m, 2147931312u);
        // 4294967293 is -3 as a signed word; that result adds a call with 6 but leaves the return
        // code alone.
        c.V0 = 4294967293u;
        if (c.S0 != c.V0)
        {
            c.V0 = 2148466688u;
        } else
        {
            c.V0 = 2148466688u;
            c.A0 = 6u;
            c.RA = 2147630628u;
            Dispatcher.Call(c, m, 2147878976u);
            c.V0 = 2148466688u;
        }
        c.S2 = c.V0 + 14712u;
        c.A0 = c.S2;
        c.A1 = c.S1;
        c.RA = 2147630648u;
        // The second status decides the exit: -1 gives code 2, any other nonzero value returns 0
        // at once, and 0 gives code 1.
        Dispatcher.Call(c, m, 2147933764u);
        c.S0 = c.V0;
        c.V0 = uint.MaxValue;
        if (c.S0 != c.V0)
        {
            // Jumps straight to LB_FUNC_END with V0 = S3, which is still 0 here.
            if ((int)c.S0 < 0)
            {
                c.V0 = c.S3;
                goto LB_FUNC_END;
            }
            c.V0 = c.S3;
            if (c.S0 != 0u)
            {
                goto LB_FUNC_END;
            }
        } else
        {
            // Both finishing paths make the same three calls, passing 4 here and 3 on the
            // zero-status path, to 2147878976 and then the two release-style calls on S4 and S2.
            c.A0 = 4u;
            c.RA = 2147630696u;
            Dispatcher.Call(c, m, 2147878976u);
            c.A0 = c.S4;
            c.RA = 2147630704u;
            Dispatcher.Call(c, m, 2147929816u);
            c.A0 = c.S2;
            c.RA = 2147630712u;
            Dispatcher.Call(c, m, 2147933724u);
            c.S3 = 2u;
            goto LB_FUNC_RETURN;
        }
        // Reached only when the second status is exactly 0.
        c.A0 = 3u;
        c.RA = 2147630728u;
        Dispatcher.Call(c, m, 2147878976u);
        c.A0 = c.S4;
        c.RA = 2147630736u;
        Dispatcher.Call(c, m, 2147929816u);
        c.A0 = c.S2;
        c.RA = 2147630744u;
        Dispatcher.Call(c, m, 2147933724u);
        // Only this path passes the object and 2147811328 + 10224 to 2147571648 before setting
        // code 1.
        c.A0 = c.S5;
        c.A1 = 2147811328u;
        c.A1 = c.A1 + 10224u;
        c.RA = 2147630760u;
        Dispatcher.Call(c, m, 2147571648u);
        c.S3 = 1u;
        // LB_FUNC_RETURN copies the code from S3 into V0; the early exits enter LB_FUNC_END
        // directly with V0 already set.
        LB_FUNC_RETURN:
        c.V0 = c.S3;
        LB_FUNC_END:
        c.RA = m.ReadU32(c.SP + 40u);
        c.S5 = m.ReadU32(c.SP + 36u);
        c.S4 = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 48u;
    }

    /// <summary>
    /// Takes the object in A0 and a pointer in A1, whose word at +8 becomes the target S5, and
    /// prepares the block at object + 452. Unless a halfword in the global block is -1, it then
    /// writes two record entries and a level value derived from a ratio of two halfwords.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80023ED4(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 56u;
        m.WriteU32(c.SP + 52u, c.RA);
        m.WriteU32(c.SP + 48u, c.S6);
        m.WriteU32(c.SP + 44u, c.S5);
        m.WriteU32(c.SP + 40u, c.S4);
        m.WriteU32(c.SP + 36u, c.S3);
        m.WriteU32(c.SP + 32u, c.S2);
        m.WriteU32(c.SP + 28u, c.S1);
        m.WriteU32(c.SP + 24u, c.S0);
        // S5 and S6 stay valid across all the calls below because S registers survive them.
        c.S5 = m.ReadU32(c.A1 + 8u);
        c.S6 = m.ReadU32(c.A0 + 452u);
        c.A1 = 30u;
        c.A0 = c.S6;
        c.RA = 2147630860u;
        Dispatcher.Call(c, m, 2147921000u);
        c.A0 = c.S6;
        c.A1 = 2148663296u;
        c.A1 = c.A1 + 14352u;
        // Stored only after the call with 30 returns, so that call runs before S6 + 16 holds the
        // target.
        m.WriteU32(c.S6 + 16u, c.S5);
        c.RA = 2147630880u;
        Dispatcher.Call(c, m, 2147998336u);
        // 4288610304 | 65535 equals 0xFF9FFFFF, which clears bits 21 and 22 of the word at S6 +
        // 12. The OR with 2097152 then sets bit 21, so those two bits end as 01 whatever they
        // held.
        c.V1 = 4288610304u;
        c.V1 = c.V1 | 65535u;
        c.A0 = 2148466688u;
        c.A0 = c.A0 + 14712u;
        c.A1 = c.S5;
        c.V0 = m.ReadU32(c.S6 + 12u);
        c.A2 = c.S6;
        c.V0 = c.V0 & c.V1;
        c.V1 = 2097152u;
        c.V0 = c.V0 | c.V1;
        m.WriteU32(c.S6 + 12u, c.V0);
        c.RA = 2147630928u;
        Dispatcher.Call(c, m, 2147933932u);
        c.V0 = 2147811328u;
        c.S0 = c.V0 + 9976u;
        c.A0 = c.S0;
        c.A1 = c.S5 + 8u;
        c.RA = 2147630948u;
        Dispatcher.Call(c, m, 2147931404u);
        // V0 becomes 1 when the signed halfword at S0 + 38 is 0 or more, and V1 when it is below
        // -1. The block below therefore runs for every value except -1.
        c.V1 = (uint)(short)m.ReadU16(c.S0 + 38u);
        c.V0 = ~(0u | c.V1);
        c.V0 = c.V0 >> 31;
        c.V1 = (uint)((int)c.V1 < -1 ? 1 : 0);
        c.V0 = c.V0 | c.V1;
        if (c.V0 == 0u)
        {
            c.S4 = 2147811328u;
        } else
        {
            c.S4 = 2147811328u;
            // S2 is the halfword at +36 times 128, divided by the signed halfword at +20; for
            // example, 50 and 100 give 6400 / 100 = 64.
            c.S2 = (uint)(short)m.ReadU16(c.S0 + 36u);
            c.V0 = (uint)(short)m.ReadU16(c.S0 + 20u);
            c.S2 = c.S2 << 7;
            if (c.V0 != 0u)
            {
                // That single quotient would overflow a C# int division and throw, so LO and HI
                // get fixed values instead.
                if (c.S2 == 2147483648u && c.V0 == uint.MaxValue)
                {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                } else
                {
                    c.LO = (uint)((int)c.S2 / (int)c.V0);
                    c.HI = (uint)((int)c.S2 % (int)c.V0);
                }
            }
            c.S2 = c.LO;
            c.S1 = c.S4 + 9816u;
            c.A0 = c.S5;
            // S3 repeats the low byte of S2 in three bytes; for example, 64 becomes 64 + 16384 +
            // 4194304 = 4210752. It is passed with each record.
            c.S3 = c.S2 << 8;
            c.S3 = c.S2 | c.S3;
            c.V0 = c.S2 << 16;
            c.S3 = c.S3 | c.V0;
            c.A1 = c.S3;
            c.RA = 2147631032u;
            // The call returns in V0 the address where the next three words are written.
            Dispatcher.Call(c, m, 2148013176u);
            c.A1 = c.V0;
            c.S0 = 102u;
            // Each 12-byte record holds a word, halfwords at +4 and +6, and a halfword at +8.
            // Shifting left 16 then arithmetic right 17 sign-extends a halfword and halves it.
            c.V1 = (uint)m.ReadU16(c.S1 + 6u);
            c.V0 = (uint)m.ReadU16(c.S1 + 4u);
            c.V1 = c.V1 << 16;
            c.V1 = (uint)((int)c.V1 >> 17);
            // The upper half is 102 minus half the +6 value, and the lower half is 96 minus half
            // the +4 value. For example, 20 and 40 give (92 << 16) + 76; a negative lower part
            // borrows from the upper half.
            c.V1 = c.S0 - c.V1;
            c.V1 = c.V1 << 16;
            c.V1 = c.V1 + 96u;
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 17);
            c.V1 = c.V1 - c.V0;
            m.WriteU32(c.A1, c.V1);
            // Words 1 and 2 copy the record's first word and its word at +4 unchanged, and the
            // halfword at +8 goes to the next call.
            c.V0 = m.ReadU32(c.S4 + 9816u);
            m.WriteU32(c.A1 + 4u, c.V0);
            c.V0 = m.ReadU32(c.S1 + 4u);
            c.A0 = c.S5;
            m.WriteU32(c.A1 + 8u, c.V0);
            c.A1 = (uint)m.ReadU16(c.S1 + 8u);
            // S1 steps to the next 12-byte record. The second entry reuses S3 and 102 but centres
            // the lower half on 250 instead of 96.
            c.S1 = c.S1 + 12u;
            c.RA = 2147631120u;
            Dispatcher.Call(c, m, 2147998276u);
            c.A0 = c.S5;
            c.A1 = c.S3;
            c.RA = 2147631132u;
            Dispatcher.Call(c, m, 2148013176u);
            c.A1 = c.V0;
            c.V1 = (uint)m.ReadU16(c.S1 + 6u);
            c.V0 = (uint)m.ReadU16(c.S1 + 4u);
            c.V1 = c.V1 << 16;
            c.V1 = (uint)((int)c.V1 >> 17);
            c.S0 = c.S0 - c.V1;
            c.S0 = c.S0 << 16;
            c.S0 = c.S0 + 250u;
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 17);
            c.S0 = c.S0 - c.V0;
            m.WriteU32(c.A1, c.S0);
            c.V0 = m.ReadU32(c.S1);
            m.WriteU32(c.A1 + 4u, c.V0);
            c.V0 = m.ReadU32(c.S1 + 4u);
            m.WriteU32(c.A1 + 8u, c.V0);
            c.A1 = (uint)m.ReadU16(c.S1 + 8u);
            c.A0 = c.S5;
            c.RA = 2147631216u;
            Dispatcher.Call(c, m, 2147998276u);
            // Passes the level S2 and 128 with two global addresses; the returned word is stored
            // at S6 + 20.
            c.A0 = 2147811328u;
            c.A0 = c.A0 + 9912u;
            c.A1 = 2147811328u;
            c.A1 = c.A1 + 9936u;
            c.A2 = c.S2;
            c.A3 = 128u;
            c.RA = 2147631244u;
            Dispatcher.Call(c, m, 2147923272u);
            c.A0 = c.S6;
            c.A1 = 2148532224u;
            c.A1 = c.A1 - 30791u;
            c.A2 = 176u;
            c.A3 = 138u;
            m.WriteU32(c.A0 + 20u, c.V0);
            c.V0 = 1u;
            // The 1 at SP + 16 lies in the outgoing argument area as a fifth argument, alongside
            // S6, an address, 176 and 138.
            m.WriteU32(c.SP + 16u, c.V0);
            c.RA = 2147631280u;
            Dispatcher.Call(c, m, 2147921332u);
        }
        c.RA = m.ReadU32(c.SP + 52u);
        c.S6 = m.ReadU32(c.SP + 48u);
        c.S5 = m.ReadU32(c.SP + 44u);
        c.S4 = m.ReadU32(c.SP + 40u);
        c.S3 = m.ReadU32(c.SP + 36u);
        c.S2 = m.ReadU32(c.SP + 32u);
        c.S1 = m.ReadU32(c.SP + 28u);
        c.S0 = m.ReadU32(c.SP + 24u);
        c.SP = c.SP + 56u;
    }

    /// <summary>
    /// Starts a sequence. It sets the countdown at state + 20 to 24 and makes two guarded updates
    /// to flag bytes. It then calls 2147595996 on the block at 2147811328 + 10108, clears that
    /// block's byte at +20, and sets the ramp at state + 24 to 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800240D8(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 32u;
        c.V0 = 24u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = 2147811328u;
        m.WriteU32(c.SP + 28u, c.RA);
        m.WriteU32(c.SP + 24u, c.S2);
        m.WriteU32(c.SP + 20u, c.S1);
        c.V1 = m.ReadU32(c.A0 + 456u);
        c.S1 = c.S0 + 10068u;
        m.WriteU32(c.V1 + 20u, c.V0);
        // Bit 7 of the byte at 2147811328 + 10068 is set before the call and cleared again only if
        // the call returns nonzero, so a zero result leaves it set.
        c.V0 = (uint)m.ReadU8(c.S0 + 10068u);
        c.S2 = c.V1;
        c.V0 = c.V0 | 128u;
        m.WriteU8(c.S0 + 10068u, (byte)c.V0);
        c.RA = 2147631380u;
        Dispatcher.Call(c, m, 2147628560u);
        if (c.V0 != 0u)
        {
            c.V0 = (uint)m.ReadU8(c.S0 + 10068u);
            c.V0 = c.V0 & 127u;
            m.WriteU8(c.S0 + 10068u, (byte)c.V0);
        }
        // Same pattern for the byte 20 further on, at 2147811328 + 10088, around the second call.
        c.V0 = (uint)m.ReadU8(c.S1 + 20u);
        c.V0 = c.V0 | 128u;
        m.WriteU8(c.S1 + 20u, (byte)c.V0);
        c.RA = 2147631424u;
        Dispatcher.Call(c, m, 2147628672u);
        if (c.V0 == 0u)
        {
            c.S0 = 2147811328u;
        } else
        {
            c.S0 = 2147811328u;
            c.V0 = (uint)m.ReadU8(c.S1 + 20u);
            c.V0 = c.V0 & 127u;
            m.WriteU8(c.S1 + 20u, (byte)c.V0);
        }
        c.S0 = c.S0 + 10108u;
        c.A0 = c.S0;
        c.RA = 2147631460u;
        Dispatcher.Call(c, m, 2147595996u);
        // func_80024188 then grows the ramp value 1 by one per call, up to 12.
        c.V0 = 1u;
        m.WriteU8(c.S0 + 20u, (byte)0);
        m.WriteU32(c.S2 + 24u, c.V0);
        c.RA = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Per-call step for the sequence started by func_800240D8. It advances the countdown and moves
    /// the ramp, then polls the routine 2147596392 on the block at 2147811328 + 10108. It returns
    /// 0, 1 or 2 in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80024188(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 40u;
        m.WriteU32(c.SP + 32u, c.S4);
        c.S4 = c.A0;
        m.WriteU32(c.SP + 28u, c.S3);
        c.S3 = c.A1;
        m.WriteU32(c.SP + 36u, c.RA);
        m.WriteU32(c.SP + 24u, c.S2);
        m.WriteU32(c.SP + 20u, c.S1);
        m.WriteU32(c.SP + 16u, c.S0);
        c.S1 = m.ReadU32(c.S4 + 456u);
        c.S0 = c.S4 + 420u;
        // The countdown works as in func_80023D74, but the call reaching 0 passes the block at
        // 10108 to 2147596128.
        c.V0 = m.ReadU32(c.S1 + 20u);
        if ((int)c.V0 <= 0)
        {
            c.S2 = 0u;
        } else
        {
            c.S2 = 0u;
            c.V0 = c.V0 - 1u;
            if (c.V0 != 0u)
            {
                m.WriteU32(c.S1 + 20u, c.V0);
            } else
            {
                m.WriteU32(c.S1 + 20u, c.V0);
                c.A0 = 2147811328u;
                c.A0 = c.A0 + 10108u;
                c.RA = 2147631580u;
                Dispatcher.Call(c, m, 2147596128u);
            }
        }
        // A positive ramp grows by one and is capped at 12, a negative one steps toward zero, and
        // 0 stays 0. For example, 5 becomes 6, 12 stays 12, and -12 becomes -11.
        c.V1 = m.ReadU32(c.S1 + 24u);
        if ((int)c.V1 > 0)
        {
            c.V1 = c.V1 + 1u;
            c.V0 = (uint)((int)c.V1 < 13 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V1 = 12u;
            }
        }
        if ((int)c.V1 < 0)
        {
            c.V1 = c.V1 + 1u;
        }
        // The ramp is stored on both branches; a zero flag in A1 only swaps the status argument
        // object + 420 for 0.
        if (c.S3 != 0u)
        {
            m.WriteU32(c.S1 + 24u, c.V1);
        } else
        {
            m.WriteU32(c.S1 + 24u, c.V1);
            c.S0 = 0u;
        }
        c.V0 = 2147811328u;
        c.S3 = c.V0 + 10108u;
        c.A0 = c.S3;
        c.A1 = c.S0;
        c.RA = 2147631660u;
        // Status -1 calls 2147878976 with 4, sets the ramp to -12 and returns 2. Status -2 returns
        // 0 with no call, -3 calls it with 6 and returns 0, and -4 calls it with 0 and returns 0.
        // Zero or above, or below -4, goes to LB_2 and returns 1.
        Dispatcher.Call(c, m, 2147596392u);
        c.S0 = c.V0;
        c.V0 = 4294967293u;
        if (c.S0 == c.V0)
        {
            c.V0 = (uint)((int)c.S0 < -2 ? 1 : 0);
            goto LB_1;
        }
        c.V0 = (uint)((int)c.S0 < -2 ? 1 : 0);
        if (c.V0 == 0u)
        {
            c.V0 = 4294967292u;
        } else
        {
            c.V0 = 4294967292u;
            if (c.S0 != c.V0)
            {
                goto LB_2;
            }
            goto LB_0;
        }
        c.V0 = 4294967294u;
        if (c.S0 == c.V0)
        {
            c.V0 = uint.MaxValue;
            goto LB_3;
        }
        c.V0 = uint.MaxValue;
        if (c.S0 != c.V0)
        {
            goto LB_2;
        }
        goto LB_4;
        LB_0:
        c.A0 = 0u;
        c.RA = 2147631736u;
        Dispatcher.Call(c, m, 2147878976u);
        c.V0 = c.S2;
        goto LB_5;
        LB_1:
        c.A0 = 6u;
        c.RA = 2147631752u;
        Dispatcher.Call(c, m, 2147878976u);
        c.V0 = c.S2;
        goto LB_5;
        LB_4:
        c.A0 = 4u;
        c.RA = 2147631768u;
        Dispatcher.Call(c, m, 2147878976u);
        // 4294967284 is -12, so later calls step the ramp back up toward 0 and the level in
        // func_80024318 falls from 128.
        c.V0 = 4294967284u;
        m.WriteU32(c.S1 + 24u, c.V0);
        c.A0 = c.S3;
        c.RA = 2147631784u;
        Dispatcher.Call(c, m, 2147596272u);
        c.S2 = 2u;
        goto LB_3;
        LB_2:
        c.A0 = 3u;
        c.RA = 2147631800u;
        Dispatcher.Call(c, m, 2147878976u);
        c.A0 = 2147811328u;
        c.A0 = c.A0 + 10108u;
        c.RA = 2147631812u;
        Dispatcher.Call(c, m, 2147596272u);
        c.RA = 2147631820u;
        Dispatcher.Call(c, m, 2147637368u);
        // The halfword at 2148466688 + 14774 ends as 0 when the status was 0 and as 1 otherwise;
        // func_80024410 reads it to choose 5 or 6.
        c.V1 = 2148466688u;
        if (c.S0 == 0u)
        {
            m.WriteU16(c.V1 + 14774u, (ushort)0);
        } else
        {
            m.WriteU16(c.V1 + 14774u, (ushort)0);
            c.V0 = 1u;
            m.WriteU16(c.V1 + 14774u, (ushort)c.V0);
        }
        // Passes the object and 2147811328 + 10308 to 2147571648, the routine func_80023D74 calls
        // with 10224, before returning 1.
        c.A0 = c.S4;
        c.A1 = 2147811328u;
        c.A1 = c.A1 + 10308u;
        c.RA = 2147631856u;
        Dispatcher.Call(c, m, 2147571648u);
        c.S2 = 1u;
        LB_3:
        c.V0 = c.S2;
        LB_5:
        c.RA = m.ReadU32(c.SP + 36u);
        c.S4 = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Takes the object in A0 and a pointer in A1. It passes the word at A1 + 8, the block at
    /// object + 452 and the global block at 10108 to 2147597192, then writes one record entry
    /// scaled by the ramp at state + 24.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80024318(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 32u;
        c.V0 = c.A0;
        c.A0 = 2147811328u;
        c.A0 = c.A0 + 10108u;
        m.WriteU32(c.SP + 24u, c.RA);
        m.WriteU32(c.SP + 20u, c.S1);
        m.WriteU32(c.SP + 16u, c.S0);
        c.S1 = m.ReadU32(c.A1 + 8u);
        c.A2 = m.ReadU32(c.V0 + 452u);
        c.S0 = m.ReadU32(c.V0 + 456u);
        c.A1 = c.S1;
        c.RA = 2147631944u;
        Dispatcher.Call(c, m, 2147597192u);
        // A negative ramp uses its magnitude, so -12 and 12 both give full level.
        c.V0 = m.ReadU32(c.S0 + 24u);
        if ((int)c.V0 >= 0)
        {
            c.V1 = 715784192u;
        } else
        {
            c.V1 = 715784192u;
            c.V0 = 0u - c.V0;
        }
        // Multiplying by 715827883 and taking the high word shifted right once divides by 12, so
        // level = |ramp| * 128 / 12. For example, 6 gives 768 / 12 = 64 and 12 gives 128.
        c.V1 = c.V1 | 43691u;
        c.V0 = c.V0 << 7;
        {
            long a = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)a;
            c.HI = (uint)(a >> 32);
        }
        c.A0 = c.S1;
        c.V0 = (uint)((int)c.V0 >> 31);
        c.A3 = c.HI;
        c.A1 = (uint)((int)c.A3 >> 1);
        c.A1 = c.A1 - c.V0;
        // The level is copied into three bytes as in func_80023ED4 and passed with the word from
        // A1 + 8.
        c.V0 = c.A1 << 8;
        c.V0 = c.A1 | c.V0;
        c.A1 = c.A1 << 16;
        c.A1 = c.V0 | c.A1;
        c.RA = 2147632016u;
        Dispatcher.Call(c, m, 2148013176u);
        // Uses the single 12-byte record at 2147811328 + 9732, centred on 150 in the upper half
        // and 176 in the lower half.
        c.A2 = 2147811328u;
        c.A1 = c.A2 + 9732u;
        c.A0 = (uint)m.ReadU16(c.A1 + 6u);
        c.V1 = 150u;
        c.A0 = c.A0 << 16;
        c.A0 = (uint)((int)c.A0 >> 17);
        c.V1 = c.V1 - c.A0;
        c.V1 = c.V1 << 16;
        c.A0 = (uint)m.ReadU16(c.A1 + 4u);
        c.V1 = c.V1 + 176u;
        c.A0 = c.A0 << 16;
        c.A0 = (uint)((int)c.A0 >> 17);
        c.V1 = c.V1 - c.A0;
        m.WriteU32(c.V0, c.V1);
        c.V1 = m.ReadU32(c.A2 + 9732u);
        m.WriteU32(c.V0 + 4u, c.V1);
        c.V1 = m.ReadU32(c.A1 + 4u);
        m.WriteU32(c.V0 + 8u, c.V1);
        c.A1 = (uint)m.ReadU16(c.A1 + 8u);
        c.A0 = c.S1;
        c.RA = 2147632108u;
        Dispatcher.Call(c, m, 2147998276u);
        c.RA = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Re-arms the countdown at state + 20 to 24 without touching the ramp or flag bytes.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80024400(CpuContext c, IMemory m)
    {
        c.V1 = m.ReadU32(c.A0 + 456u);
        c.V0 = 24u;
        m.WriteU32(c.V1 + 20u, c.V0);
    }

    /// <summary>
    /// Advances the same countdown and returns 0 in V0 except on the call that takes it from 1 to
    /// 0. That call returns 5 when the halfword at 2148466688 + 14774 is 0 and 6 otherwise; a
    /// counter already at 0 or below keeps returning 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80024410(CpuContext c, IMemory m)
    {
        c.A0 = m.ReadU32(c.A0 + 456u);
        c.V0 = m.ReadU32(c.A0 + 20u);
        if ((int)c.V0 <= 0)
        {
            c.V1 = 0u;
        } else
        {
            c.V1 = 0u;
            c.V0 = c.V0 - 1u;
            if (c.V0 != 0u)
            {
                m.WriteU32(c.A0 + 20u, c.V0);
            } else
            {
                m.WriteU32(c.A0 + 20u, c.V0);
                c.V0 = 2148466688u;
                c.V0 = (uint)(short)m.ReadU16(c.V0 + 14774u);
                if (c.V0 == 0u)
                {
                    c.V1 = 5u;
                } else
                {
                    c.V1 = 5u;
                    c.V1 = 6u;
                }
            }
        }

        c.V0 = c.V1;
    }

    /// <summary>
    /// Returns at once and changes no register or memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80024454(CpuContext c, IMemory m)
    {
    }

    /// <summary>
    /// Loads the word at +8 of the structure pointed to by 2148466688 + 14824. Only when the byte
    /// at 2149384192 - 26400 is 0, it passes that word to 2148004212 and then twice to 2147937496,
    /// with an address and the address 17 bytes later.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002445C(CpuContext c, IMemory m)
    {
        c.V0 = 2148466688u;
        c.V1 = 2149384192u;
        c.V0 = m.ReadU32(c.V0 + 14824u);
        c.V1 = (uint)m.ReadU8(c.V1 - 26400u);
        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 24u, c.RA);
        m.WriteU32(c.SP + 20u, c.S1);
        m.WriteU32(c.SP + 16u, c.S0);
        c.S1 = m.ReadU32(c.V0 + 8u);
        if (c.V1 == 0u)
        {
            c.A0 = c.S1;
            c.RA = 2147632272u;
            Dispatcher.Call(c, m, 2148004212u);
            c.A0 = c.S1;
            c.S0 = 2149515264u;
            c.S0 = c.S0 - 1223u;
            c.A1 = c.S0;
            c.RA = 2147632292u;
            Dispatcher.Call(c, m, 2147937496u);
            c.A0 = c.S1;
            c.A1 = c.S0 + 17u;
            c.RA = 2147632304u;
            Dispatcher.Call(c, m, 2147937496u);
        }
        c.RA = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Moves its A0 argument into A1 and passes it with the same word to 2147937496, under the same
    /// zero-byte condition as func_8002445C.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800244C4(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24u;
        c.V0 = 2148466688u;
        c.V1 = 2149384192u;
        c.V0 = m.ReadU32(c.V0 + 14824u);
        c.V1 = (uint)m.ReadU8(c.V1 - 26400u);
        c.A1 = c.A0;
        m.WriteU32(c.SP + 16u, c.RA);
        c.A0 = m.ReadU32(c.V0 + 8u);
        if (c.V1 == 0u)
        {
            c.RA = 2147632372u;
            Dispatcher.Call(c, m, 2147937496u);
        }
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

}
