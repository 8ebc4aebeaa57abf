/*
 * Measures a zero-terminated byte string and manages a list-selection record whose fields sit at
 * fixed byte offsets: a signed item count at +0, option bits at +2 and +22, a paging step at +4,
 * the current index at +6, timers from +24 to +38 and a handler address at +40. The code follows
 * the MIPS register convention held in CpuContext: arguments go in A0–A2, the result comes back in
 * V0, and saved S registers are restored before return. Memory goes through IMemory, and Irq.Poll
 * runs between loop passes. One routine stores the handler and resets the timers, and it must run
 * before any routine that calls through +40. The other routines reset timers, start a countdown,
 * advance everything once per call, move or clamp the index, or turn a timer into a 0..128 value.
 * Each handler call passes an event code in A0, a pointer to a stack slot holding the record
 * address in A1, and an item index in A2.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Sums a width for the zero-terminated byte string whose address is at A0+28, using the record
    /// at A1, and returns it in V0. Each byte contributes its own amount plus the signed spacing
    /// byte at A0+10. Example: "12" with a fixed amount of 8 and spacing 1 gives 8+1+8+1 = 18. An
    /// empty string returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_arcaderace_func12_10(CpuContext c, IMemory m)
    {
        // The 48-byte frame saves S0–S5 and RA because the loop keeps its state in S registers
        // across the two dispatched calls.
        c.SP -= 48u;
        m.WriteU32(c.SP + 28u, c.S3);
        c.S3 = c.A0;
        m.WriteU32(c.SP + 32u, c.S4);
        c.S4 = c.A1;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = 0;
        m.WriteU32(c.SP + 40u, c.RA);
        m.WriteU32(c.SP + 36u, c.S5);
        m.WriteU32(c.SP + 24u, c.S2);
        m.WriteU32(c.SP + 20u, c.S1);
        // This call gets A1's record in A0 and the word at A0+16 in A1. Its V0 is overwritten
        // right after, so it runs only for its effect on state before measuring.
        c.A1 = m.ReadU32(c.S3 + 16u);
        c.S1 = m.ReadU32(c.S3 + 28u);
        c.A0 = c.S4;
        c.RA = 2147929408u;
        Dispatcher.Call(c, m, 2147998336u);
        // The first byte is read twice: unsigned in A0 for the digit test, and sign-extended in V0
        // for the end test.
        c.A0 = (uint)m.ReadU8(c.S1);
        c.V0 = (uint)(sbyte)m.ReadU8(c.S1);
        // S2 is the fixed per-character amount from byte +8 of A1's record. Digits and spaces use
        // it instead of the lookup call.
        c.S2 = (uint)m.ReadU8(c.S4 + 8u);
        // An empty string skips the loop, so S0 stays 0; S1 is still advanced past the terminator.
        if (c.V0 == 0u)
        {
            c.S1 = c.S1 + 1u;
        }
        else
        {
            c.S1 = c.S1 + 1u;
            c.S5 = 32u;
            while (true)
            {
                c.V0 = c.A0 - 48u;
                // Unsigned compare: bytes below '0' wrap to large values, so only '0'..'9'
                // (48..57) pass.
                c.V0 = (uint)(c.V0 < 10u ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.V0 = c.A0 << 24;
                    c.S0 = c.S0 + c.S2;
                }
                else
                {
                    c.V0 = c.A0 << 24;
                    // Sign-extends the byte to match the sign-extended next byte passed in A2, so
                    // bytes 128..255 become negative here.
                    c.A1 = (uint)((int)c.V0 >> 24);
                    // 32 is the space character, which takes the fixed amount just like a digit.
                    if (c.A1 != c.S5)
                    {
                        // The lookup gets the current byte in A1 and the following byte in A2, and
                        // its V0 is added to the total.
                        c.A2 = (uint)(sbyte)m.ReadU8(c.S1);
                        c.A0 = c.S4;
                        c.RA = 2147929480u;
                        Dispatcher.Call(c, m, 2147998840u);
                        c.S0 = c.S0 + c.V0;
                    }
                    else
                    {
                        c.S0 = c.S0 + c.S2;
                    }
                }
                c.A0 = (uint)m.ReadU8(c.S1);
                // Spacing is signed, so a negative value at +10 shrinks the total.
                c.V0 = (uint)(sbyte)m.ReadU8(c.S3 + 10u);
                c.V1 = (uint)(sbyte)m.ReadU8(c.S1);
                c.S1 = c.S1 + 1u;
                // The terminator test comes after the spacing is loaded, so the last character's
                // spacing is added after the loop instead of here.
                if (c.V1 == 0u)
                {
                    break;
                }
                c.S0 = c.S0 + c.V0;
                Irq.Poll(c, m);
            }
            // Adds the final character's spacing, making the total n amounts plus n spacings for
            // an n-byte string.
            c.S0 = c.S0 + c.V0;
        }
        c.V0 = c.S0;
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
    /// Initialises the record at A0. It stores the handler address from A1 at +40 and A2 at +44,
    /// sets +38 to -1 and +26/+28 to 6, and clears +6, +24, +32, +34 and +36. Unless bit 0 of +22
    /// is set, it then calls the handler with code 0 for each index from 0 to count-1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func16_12(CpuContext c, IMemory m)
    {
        c.SP -= 56u;
        m.WriteU32(c.SP + 44u, c.S1);
        c.S1 = c.A0;
        m.WriteU32(c.SP + 48u, c.RA);
        m.WriteU32(c.SP + 40u, c.S0);
        // SP+16 holds the record address. Handlers receive SP+16 in A1, a pointer to a slot
        // containing the record rather than the record itself.
        m.WriteU32(c.SP + 16u, c.S1);
        c.V1 = (uint)m.ReadU16(c.S1 + 22u);
        // All ones truncated to 16 bits stores -1 at +38, a value the per-frame routine leaves
        // unchanged.
        c.V0 = 4294967295u;
        m.WriteU16(c.S1 + 38u, (ushort)c.V0);
        c.V0 = 6u;
        m.WriteU16(c.S1 + 6u, (ushort)0);
        m.WriteU16(c.S1 + 34u, (ushort)0);
        m.WriteU16(c.S1 + 32u, (ushort)0);
        m.WriteU16(c.S1 + 24u, (ushort)0);
        m.WriteU16(c.S1 + 28u, (ushort)c.V0);
        m.WriteU16(c.S1 + 26u, (ushort)c.V0);
        m.WriteU16(c.S1 + 36u, (ushort)0);
        m.WriteU32(c.S1 + 40u, c.A1);
        c.V1 = c.V1 & 1;
        if (c.V1 != 0)
        {
            m.WriteU32(c.S1 + 44u, c.A2);
        }
        else
        {
            m.WriteU32(c.S1 + 44u, c.A2);
            // The count at +0 is signed, so zero or negative counts make no calls.
            c.V0 = (uint)(short)m.ReadU16(c.S1);
            if ((int)c.V0 <= 0)
            {
                c.S0 = 0u;
            }
            else
            {
                c.S0 = 0u;
                c.A0 = 0u;
                while (true)
                {
                    c.A1 = c.SP + 16u;
                    // The handler address and the count are re-read each pass, so a handler that
                    // changes +40 or +0 affects the remaining passes.
                    c.V0 = m.ReadU32(c.S1 + 40u);
                    c.A2 = c.S0;
                    c.RA = 2147929672u;
                    Dispatcher.Call(c, m, c.V0);
                    c.V0 = (uint)(short)m.ReadU16(c.S1);
                    c.S0 = c.S0 + 1u;
                    c.V0 = (uint)((int)c.S0 < (int)c.V0 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    c.A0 = 0u;
                    Irq.Poll(c, m);
                }
                c.A0 = 0u;
            }
        }
        c.RA = m.ReadU32(c.SP + 48u);
        c.S1 = m.ReadU32(c.SP + 44u);
        c.S0 = m.ReadU32(c.SP + 40u);
        c.SP = c.SP + 56u;
    }

    /// <summary>
    /// Resets the timers of the record at A0 without touching its index or handler. +26 and +28
    /// become 6, +24, +32, +36 and +38 become 0, and +34 becomes 30. Unless bit value 128 of +22 is
    /// set, it then calls the handler with code 7 and the index from +6. Zeroing +38 puts the
    /// per-frame routine on its non-negative path.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_sharedovr_func8(CpuContext c, IMemory m)
    {
        c.SP -= 48u;
        c.A1 = c.A0;
        c.V0 = 6u;
        m.WriteU32(c.SP + 40u, c.RA);
        // The slot at SP+16 gets the record address that handlers read through A1.
        m.WriteU32(c.SP + 16u, c.A1);
        m.WriteU16(c.A1 + 28u, (ushort)c.V0);
        m.WriteU16(c.A1 + 26u, (ushort)c.V0);
        c.V0 = (uint)m.ReadU16(c.A1 + 22u);
        c.V1 = 30u;
        m.WriteU16(c.A1 + 34u, (ushort)0);
        m.WriteU16(c.A1 + 32u, (ushort)0);
        m.WriteU16(c.A1 + 24u, (ushort)0);
        m.WriteU16(c.A1 + 36u, (ushort)0);
        m.WriteU16(c.A1 + 38u, (ushort)0);
        c.V0 = c.V0 & 128;
        if (c.V0 != 0u)
        {
            m.WriteU16(c.A1 + 34u, (ushort)c.V1);
        }
        else
        {
            m.WriteU16(c.A1 + 34u, (ushort)c.V1);
            c.A0 = 7u;
            c.V0 = m.ReadU32(c.A1 + 40u);
            // The index at +6 is sign-extended before being passed in A2.
            c.A2 = (uint)(short)m.ReadU16(c.A1 + 6u);
            c.A1 = c.SP + 16u;
            c.RA = 2147929800u;
            Dispatcher.Call(c, m, c.V0);
        }
        c.RA = m.ReadU32(c.SP + 40u);
        c.SP = c.SP + 48u;
    }

    /// <summary>
    /// Starts a countdown on the record at A0: +38 gets -65 and +36 takes the value of +20. Unless
    /// bit value 4 of +22 is set, the handler is called with code 2 for each index except the
    /// current one at +6.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_racemenuarcade_func2(CpuContext c, IMemory m)
    {
        c.SP -= 56u;
        m.WriteU32(c.SP + 44u, c.S1);
        c.S1 = c.A0;
        m.WriteU32(c.SP + 48u, c.RA);
        m.WriteU32(c.SP + 40u, c.S0);
        m.WriteU32(c.SP + 16u, c.S1);
        c.A0 = (uint)m.ReadU16(c.S1 + 20u);
        c.V1 = (uint)m.ReadU16(c.S1 + 22u);
        // The low 16 bits store -65 at +38. The per-frame routine raises +38 by one per call and
        // sends code 2 on the call that reaches -58, the seventh call.
        c.V0 = 4294967231u;
        m.WriteU16(c.S1 + 38u, (ushort)c.V0);
        c.V1 = c.V1 & 4;
        if (c.V1 != 0u)
        {
            m.WriteU16(c.S1 + 36u, (ushort)c.A0);
        }
        else
        {
            m.WriteU16(c.S1 + 36u, (ushort)c.A0);
            // The count is re-read after each call; non-positive counts skip the loop.
            c.V0 = (uint)(short)m.ReadU16(c.S1);
            if ((int)c.V0 <= 0)
            {
                c.S0 = 0u;
            }
            else
            {
                c.S0 = 0u;
                while (true)
                {
                    c.V0 = (uint)(short)m.ReadU16(c.S1 + 6u);
                    // The current index is skipped, so with count 4 and index 1 the handler sees
                    // 0, 2 and 3.
                    if (c.S0 == c.V0)
                    {
                        c.A0 = 2u;
                    }
                    else
                    {
                        c.A0 = 2u;
                        c.V0 = m.ReadU32(c.S1 + 40u);
                        c.A1 = c.SP + 16u;
                        c.A2 = c.S0;
                        c.RA = 2147929916u;
                        Dispatcher.Call(c, m, c.V0);
                    }
                    c.V0 = (uint)(short)m.ReadU16(c.S1);
                    c.S0 = c.S0 + 1u;
                    c.V0 = (uint)((int)c.S0 < (int)c.V0 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    Irq.Poll(c, m);
                }
            }
        }
        c.RA = m.ReadU32(c.SP + 48u);
        c.S1 = m.ReadU32(c.SP + 44u);
        c.S0 = m.ReadU32(c.SP + 40u);
        c.SP = c.SP + 56u;
    }

    /// <summary>
    /// Returns in V0 a value scaled so that 0..N maps to 0..128, where N is the signed halfword at
    /// +20. The value comes from +36 when +38 is -1 or more, and from a ramp on +38 otherwise.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_racemenuarcade_funcB(CpuContext c, IMemory m)
    {
        c.A1 = (uint)(short)m.ReadU16(c.A0 + 38u);
        // A +38 below -1 means the countdown begun at -65 is still running.
        c.V0 = (uint)((int)c.A1 < -1 ? 1 : 0);
        if (c.V0 != 0u)
        {
            c.V1 = (uint)(short)m.ReadU16(c.A0 + 20u);
            c.V0 = c.V1 - 59u;
            // The ramp is (N - 59) - (+38), clamped to 0..N. Example: N = 100 and +38 = -10 give
            // 41 + 10 = 51; +38 = -65 gives 106, clamped to 100.
            c.A1 = c.V0 - c.A1;
            if ((int)c.A1 >= 0)
            {
                c.V0 = (uint)((int)c.V1 < (int)c.A1 ? 1 : 0);
            }
            else
            {
                c.V0 = (uint)((int)c.V1 < (int)c.A1 ? 1 : 0);
                // Negative ramp values clamp to 0, and the compare is redone against 0 so the
                // upper clamp cannot fire.
                c.A1 = 0u;
                c.V0 = (uint)((int)c.V1 < (int)c.A1 ? 1 : 0);
            }
            if (c.V0 != 0u)
            {
                // The upper clamp keeps the value at or below N.
                c.A1 = c.V1;
            }
        }
        else
        {
            c.A1 = (uint)(short)m.ReadU16(c.A0 + 36u);
        }
        c.V1 = (uint)(short)m.ReadU16(c.A0 + 20u);
        // Multiplies by 128 before dividing, so 51 with N = 100 gives 6528 / 100 = 65, and N
        // itself gives 128.
        c.V0 = c.A1 << 7;
        // With N = 0 the divide is skipped and V0 takes the current contents of LO.
        if (c.V1 != 0u)
        {
            // INT_MIN / -1 is the one signed quotient that overflows 32 bits, and C# would throw
            // on it. It is given the fixed result LO = INT_MIN, HI = 0.
            if (c.V0 == 2147483648u && c.V1 == 4294967295u)
            {
                c.LO = 2147483648u;
                c.HI = 0u;
            }
            else
            {
                c.LO = (uint)((int)c.V0 / (int)c.V1);
                c.HI = (uint)((int)c.V0 % (int)c.V1);
            }
        }
        c.V0 = c.LO;
    }

    /// <summary>
    /// Per-call update of the record at A0, with an optional input block at A1 whose words at +4
    /// and +12 carry bit flags. It sends code 3 per index and steps the +32 and +34 timers. When
    /// +38 is negative it runs the +38/+36 countdown; otherwise it advances the counters, moves the
    /// index at +6 from input bits and steps the +24/+26 sequence. V0 returns -2, -1, -3, -4 or the
    /// index, as traced below.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_sharedovr_funcA(CpuContext c, IMemory m)
    {
        c.SP -= 72u;
        m.WriteU32(c.SP + 44u, c.S1);
        c.S1 = c.A0;
        m.WriteU32(c.SP + 60u, c.S5);
        c.S5 = c.A1;
        m.WriteU32(c.SP + 52u, c.S3);
        // S3 is the result, -2 unless an input branch below replaces it.
        c.S3 = 4294967294u;
        m.WriteU32(c.SP + 48u, c.S2);
        c.S2 = 0u;
        m.WriteU32(c.SP + 64u, c.RA);
        m.WriteU32(c.SP + 56u, c.S4);
        m.WriteU32(c.SP + 40u, c.S0);
        m.WriteU32(c.SP + 16u, c.S1);
        // SP+16 holds the record and SP+24 the input block, so handlers reading through A1 can
        // reach both.
        m.WriteU32(c.SP + 24u, c.S5);
        c.V0 = (uint)m.ReadU16(c.S1 + 22u);
        // S4 stays -1 unless a direction or paging bit is handled, and only then do the code 5 and
        // 6 calls run.
        c.S4 = 4294967295u;
        c.V0 = c.V0 & 8;
        if (c.V0 != 0u)
        {
            // +30 is cleared every call and set to 1 only when an input block is present on the
            // non-negative path.
            m.WriteU8(c.S1 + 30u, (byte)0);
        }
        else
        {
            m.WriteU8(c.S1 + 30u, (byte)0);
            c.V0 = (uint)(short)m.ReadU16(c.S1);
            c.V0 = (uint)((int)c.S2 < (int)c.V0 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.S0 = c.S2;
            }
            else
            {
                c.S0 = c.S2;
                c.A0 = 3u;
                while (true)
                {
                    c.A1 = c.SP + 16u;
                    c.V0 = m.ReadU32(c.S1 + 40u);
                    c.A2 = c.S0;
                    c.RA = 2147930172u;
                    Dispatcher.Call(c, m, c.V0);
                    c.V0 = (uint)(short)m.ReadU16(c.S1);
                    c.S0 = c.S0 + 1u;
                    c.V0 = (uint)((int)c.S0 < (int)c.V0 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    c.A0 = 3u;
                    Irq.Poll(c, m);
                }
                c.A0 = 3u;
            }
        }
        // Moves +32 one step toward zero: -8 becomes -7, 8 becomes 7 and 0 stays 0. A negative
        // value is raised and re-read first, so the decrement below cannot also fire in that call.
        c.V0 = (uint)(short)m.ReadU16(c.S1 + 32u);
        c.V1 = (uint)m.ReadU16(c.S1 + 32u);
        if ((int)c.V0 < 0)
        {
            c.V0 = c.V1 + 1u;
            m.WriteU16(c.S1 + 32u, (ushort)c.V0);
            c.V0 = (uint)(short)m.ReadU16(c.S1 + 32u);
            c.V1 = (uint)m.ReadU16(c.S1 + 32u);
        }
        if ((int)c.V0 <= 0)
        {
            c.V0 = c.V1 - 1u;
        }
        else
        {
            c.V0 = c.V1 - 1u;
            m.WriteU16(c.S1 + 32u, (ushort)c.V0);
        }
        // +34 counts 0..60 and wraps to 0 on reaching 61; the shift pair sign-extends the 16-bit
        // value for the compare.
        c.V0 = (uint)m.ReadU16(c.S1 + 34u);
        c.V0 = c.V0 + 1u;
        m.WriteU16(c.S1 + 34u, (ushort)c.V0);
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V0 = (uint)((int)c.V0 < 61 ? 1 : 0);
        if (c.V0 == 0u)
        {
            m.WriteU16(c.S1 + 34u, (ushort)0);
        }
        c.V1 = (uint)(short)m.ReadU16(c.S1 + 38u);
        c.A0 = (uint)m.ReadU16(c.S1 + 38u);
        // A non-negative +38 selects the active path; a negative one selects the countdown path
        // further down.
        if ((int)c.V1 >= 0)
        {
            c.V0 = 4294967295u;
            c.V0 = (uint)m.ReadU16(c.S1 + 36u);
            c.V1 = (uint)(short)m.ReadU16(c.S1 + 20u);
            c.V0 = c.V0 + 1u;
            m.WriteU16(c.S1 + 36u, (ushort)c.V0);
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            // +36 rises by one per call and is capped at +20. Example: +20 = 40 and +36 = 40 gives
            // 41, which is stored back as 40.
            c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
            c.V0 = (uint)m.ReadU16(c.S1 + 20u);
            if (c.V1 != 0u)
            {
                m.WriteU16(c.S1 + 36u, (ushort)c.V0);
            }
            c.V0 = (uint)m.ReadU16(c.S1 + 38u);
            c.V0 = c.V0 + 1u;
            m.WriteU16(c.S1 + 38u, (ushort)c.V0);
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            // +38 cycles 0..45, resetting to 0 when it reaches 46.
            c.V0 = (uint)((int)c.V0 < 46 ? 1 : 0);
            if (c.V0 == 0u)
            {
                m.WriteU16(c.S1 + 38u, (ushort)0);
            }
            // Without an input block the index and the -2 result stay unchanged.
            if (c.S5 == 0u)
            {
                c.V0 = 1u;
            }
            else
            {
                c.V0 = 1u;
                m.WriteU8(c.S1 + 30u, (byte)c.V0);
                c.A0 = m.ReadU32(c.S5 + 4u);
                // Any bit of mask 0x500 in the word at +4 returns -1 and leaves the index alone.
                c.V0 = c.A0 & 1280u;
                if (c.V0 != 0u)
                {
                    c.V0 = c.A0 & 2560u;
                    c.S3 = 4294967295u;
                }
                else
                {
                    // Mask 0xA00 calls the handler with code 8 for the current index. A zero reply
                    // returns -4; any other reply returns the index itself.
                    c.V0 = c.A0 & 2560u;
                    c.S0 = (uint)(short)m.ReadU16(c.S1 + 6u);
                    if (c.V0 != 0u)
                    {
                        c.A1 = c.SP + 16u;
                        c.S3 = c.S0;
                        c.A0 = 8u;
                        c.V0 = m.ReadU32(c.S1 + 40u);
                        c.A2 = c.S3;
                        c.RA = 2147930556u;
                        Dispatcher.Call(c, m, c.V0);
                        if (c.V0 == 0u)
                        {
                            c.S3 = 4294967292u;
                        }
                    }
                    else
                    {
                        c.A1 = c.SP + 16u;
                        c.V0 = m.ReadU32(c.S5 + 12u);
                        // Direction bits come from the two input words ORed together, so a bit in
                        // either word counts.
                        c.A0 = c.A0 | c.V0;
                        // Bit 0 steps the index back by one. Below 0 it wraps to count-1 when bit
                        // value 4 of +2 is set, else it stays at 0.
                        c.V0 = c.A0 & 1u;
                        if (c.V0 == 0u)
                        {
                            c.V0 = c.A0 & 2u;
                        }
                        else
                        {
                            c.V0 = c.A0 & 2u;
                            // S2 keeps the index before the move; it is passed with code 5 later.
                            c.S2 = c.S0;
                            c.S0 = c.S0 - 1u;
                            if ((int)c.S0 >= 0)
                            {
                                c.S4 = 5u;
                            }
                            else
                            {
                                c.S4 = 5u;
                                c.V0 = (uint)m.ReadU16(c.S1 + 2u);
                                c.V0 = c.V0 & 4;
                                if (c.V0 == 0u)
                                {
                                    c.S0 = 0u;
                                }
                                else
                                {
                                    c.S0 = 0u;
                                    c.V0 = (uint)(short)m.ReadU16(c.S1);
                                    c.S0 = c.V0 - 1u;
                                }
                            }
                            c.V0 = (uint)(short)m.ReadU16(c.S1 + 6u);
                            // Only a real change sets result -3, sets +32 to -8 and clears +34. At
                            // index 0 without wrap nothing changes.
                            if (c.S0 == c.V0)
                            {
                                c.V0 = 4294967288u;
                            }
                            else
                            {
                                c.V0 = 4294967288u;
                                c.S3 = 4294967293u;
                                m.WriteU16(c.S1 + 32u, (ushort)c.V0);
                                m.WriteU16(c.S1 + 34u, (ushort)0);
                            }
                            c.V0 = c.A0 & 2;
                        }
                        // Bit 1 steps forward by one from the index bit 0 may already have moved.
                        // At count or beyond it wraps to 0 when bit value 4 of +2 is set, else it
                        // stays at count-1. A change from +6 sets +32 to 8.
                        if (c.V0 != 0u)
                        {
                            c.S2 = c.S0;
                            c.V1 = (uint)(short)m.ReadU16(c.S1);
                            c.S0 = c.S0 + 1u;
                            c.V0 = (uint)((int)c.S0 < (int)c.V1 ? 1 : 0);
                            if (c.V0 != 0u)
                            {
                                c.S4 = 5u;
                            }
                            else
                            {
                                c.S4 = 5u;
                                c.V0 = (uint)m.ReadU16(c.S1 + 2u);
                                c.V0 = c.V0 & 4;
                                if (c.V0 == 0u)
                                {
                                    c.S0 = c.V1 - 1u;
                                }
                                else
                                {
                                    c.S0 = c.V1 - 1u;
                                    c.S0 = 0u;
                                }
                            }
                            c.V0 = (uint)(short)m.ReadU16(c.S1 + 6u);
                            if (c.S0 == c.V0)
                            {
                                c.V0 = 8u;
                            }
                            else
                            {
                                c.V0 = 8u;
                                c.S3 = 4294967293u;
                                m.WriteU16(c.S1 + 32u, (ushort)c.V0);
                                m.WriteU16(c.S1 + 34u, (ushort)0);
                            }
                        }
                        // Bit value 16 of +2 enables paging by the signed step at +4, triggered by
                        // input bit values 4 (back) and 8 (forward).
                        c.V0 = (uint)m.ReadU16(c.S1 + 2u);
                        c.V0 = c.V0 & 16u;
                        if (c.V0 == 0u)
                        {
                            c.V0 = c.A0 & 4u;
                        }
                        else
                        {
                            c.V0 = c.A0 & 4u;
                            if (c.V0 == 0u)
                            {
                                c.V0 = c.A0 & 8u;
                            }
                            else
                            {
                                c.V0 = c.A0 & 8u;
                                // Paging back lands at index - step - 1, clamped at 0: index 10
                                // and step 5 give 4. It always sets -3, sets +32 to -8 and clears
                                // +34, even when the index is unchanged.
                                c.V0 = (uint)(short)m.ReadU16(c.S1 + 4u);
                                c.S2 = c.S0;
                                c.V0 = c.S0 - c.V0;
                                c.S0 = c.V0 - 1u;
                                if ((int)c.S0 >= 0)
                                {
                                    c.S4 = 5u;
                                }
                                else
                                {
                                    c.S4 = 5u;
                                    c.S0 = 0u;
                                }
                                c.S3 = 4294967293u;
                                c.V0 = 4294967288u;
                                m.WriteU16(c.S1 + 32u, (ushort)c.V0);
                                m.WriteU16(c.S1 + 34u, (ushort)0);
                                c.V0 = c.A0 & 8u;
                            }
                            if (c.V0 != 0u)
                            {
                                c.S2 = c.S0;
                                // Paging forward lands at index + step - 1, capped at count-1.
                                // Index 10, step 5 and count 12 give 14, capped to 11.
                                c.V0 = (uint)(short)m.ReadU16(c.S1 + 4u);
                                c.V1 = (uint)(short)m.ReadU16(c.S1);
                                c.V0 = c.S2 + c.V0;
                                c.S0 = c.V0 - 1u;
                                c.V0 = (uint)((int)c.S0 < (int)c.V1 ? 1 : 0);
                                if (c.V0 != 0u)
                                {
                                    c.S4 = 5u;
                                }
                                else
                                {
                                    c.S4 = 5u;
                                    c.S0 = c.V1 - 1u;
                                }
                                c.S3 = 4294967293u;
                                c.V0 = 8u;
                                m.WriteU16(c.S1 + 32u, (ushort)c.V0);
                                m.WriteU16(c.S1 + 34u, (ushort)0);
                            }
                        }
                        // With S4 = 5 the handler gets code 5 with the index before the last move
                        // (S2), then code 6 with the new index, even when the two are equal.
                        if ((int)c.S4 < 0)
                        {
                            c.A0 = c.S4;
                        }
                        else
                        {
                            c.A0 = c.S4;
                            c.A1 = c.SP + 16u;
                            c.V0 = m.ReadU32(c.S1 + 40u);
                            c.A2 = c.S2;
                            c.RA = 2147930924u;
                            Dispatcher.Call(c, m, c.V0);
                            c.A0 = 6u;
                            c.A1 = c.SP + 16u;
                            c.V0 = m.ReadU32(c.S1 + 40u);
                            c.A2 = c.S0;
                            c.RA = 2147930948u;
                            Dispatcher.Call(c, m, c.V0);
                        }
                        // The index at +6 is written on every pass through this input branch,
                        // moved or not.
                        m.WriteU16(c.S1 + 6u, (ushort)c.S0);
                    }
                }
            }
            // While +24 is below count, +26 counts down once per call. On reaching 0 or below, the
            // handler gets code 1 for index +24 unless bit value 2 of +22 is set; then +24
            // advances and +26 reloads from +28. With +28 = 6 this fires every sixth call.
            c.V0 = (uint)(short)m.ReadU16(c.S1 + 24u);
            c.V1 = (uint)(short)m.ReadU16(c.S1);
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.V0 = c.S3;
                while (true)
                {
                    c.V0 = (uint)m.ReadU16(c.S1 + 26u);
                    c.V0 = c.V0 - 1u;
                    m.WriteU16(c.S1 + 26u, (ushort)c.V0);
                    c.V0 = c.V0 << 16;
                    if ((int)c.V0 <= 0)
                    {
                        c.V0 = (uint)m.ReadU16(c.S1 + 22u);
                        c.V0 = c.V0 & 2;
                        if (c.V0 != 0u)
                        {
                            c.A0 = 1u;
                        }
                        else
                        {
                            c.A0 = 1u;
                            c.A2 = (uint)(short)m.ReadU16(c.S1 + 24u);
                            c.V0 = m.ReadU32(c.S1 + 40u);
                            c.A1 = c.SP + 16u;
                            c.RA = 2147931044u;
                            Dispatcher.Call(c, m, c.V0);
                        }
                        c.V0 = (uint)m.ReadU16(c.S1 + 24u);
                        c.V1 = (uint)m.ReadU16(c.S1 + 28u);
                        c.V0 = c.V0 + 1u;
                        m.WriteU16(c.S1 + 26u, (ushort)c.V1);
                        m.WriteU16(c.S1 + 24u, (ushort)c.V0);
                    }
                    c.V0 = (uint)(short)m.ReadU16(c.S1 + 24u);
                    c.A0 = (uint)(short)m.ReadU16(c.S1);
                    c.V1 = (uint)(short)m.ReadU16(c.S1 + 26u);
                    c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                    // The loop repeats only while +24 is below count and +26 is negative, which
                    // after a reload happens only when +28 holds a negative value.
                    c.V1 = c.V1 >> 31;
                    c.V0 = c.V0 & c.V1;
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    Irq.Poll(c, m);
                }
            }
        }
        else
        {
            // A +38 of exactly -1 is left as is, and the result stays -2.
            c.V0 = 4294967295u;
            if (c.V1 == c.V0)
            {
                c.V1 = c.A0 + 1u;
            }
            else
            {
                c.V1 = c.A0 + 1u;
                c.V0 = (uint)m.ReadU16(c.S1 + 22u);
                c.V0 = c.V0 & 4;
                if (c.V0 != 0u)
                {
                    m.WriteU16(c.S1 + 38u, (ushort)c.V1);
                }
                else
                {
                    m.WriteU16(c.S1 + 38u, (ushort)c.V1);
                    // Counting up from -65, the handler gets code 2 for the current index on the
                    // call that reaches -58, unless bit value 4 of +22 is set.
                    c.V0 = c.V1 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V1 = 4294967238u;
                    if (c.V0 != c.V1)
                    {
                        c.A0 = 2u;
                    }
                    else
                    {
                        c.A0 = 2u;
                        c.A2 = (uint)(short)m.ReadU16(c.S1 + 6u);
                        c.V0 = m.ReadU32(c.S1 + 40u);
                        c.A1 = c.SP + 16u;
                        c.RA = 2147930360u;
                        Dispatcher.Call(c, m, c.V0);
                    }
                }
                // +36 falls by one per call on this path and stops at 0.
                c.V0 = (uint)m.ReadU16(c.S1 + 36u);
                c.V0 = c.V0 - 1u;
                m.WriteU16(c.S1 + 36u, (ushort)c.V0);
                c.V0 = c.V0 << 16;
                if ((int)c.V0 >= 0)
                {
                    c.V0 = c.S3;
                }
                else
                {
                    c.V0 = c.S3;
                    m.WriteU16(c.S1 + 36u, (ushort)0);
                }
            }
        }
        c.V0 = c.S3;
        c.RA = m.ReadU32(c.SP + 64u);
        c.S5 = m.ReadU32(c.SP + 60u);
        c.S4 = m.ReadU32(c.SP + 56u);
        c.S3 = m.ReadU32(c.SP + 52u);
        c.S2 = m.ReadU32(c.SP + 48u);
        c.S1 = m.ReadU32(c.SP + 44u);
        c.S0 = m.ReadU32(c.SP + 40u);
        c.SP = c.SP + 72u;
    }

    /// <summary>
    /// Moves the index of the record at A0 to A1, clamped to 0..count-1. It sets +32 to -8 or 8 for
    /// a move down or up and always clears +34. When the index changes it calls code 5 for the old
    /// index and code 6 for the new one. Example: count 10, index 3, A1 = 12 gives 9, +32 = 8, then
    /// calls (5, 3) and (6, 9).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_racemenu_func511(CpuContext c, IMemory m)
    {
        c.SP -= 56u;
        m.WriteU32(c.SP + 44u, c.S1);
        c.S1 = c.A0;
        m.WriteU32(c.SP + 48u, c.RA);
        m.WriteU32(c.SP + 40u, c.S0);
        c.A0 = (uint)(short)m.ReadU16(c.S1 + 6u);
        c.S0 = c.A1;
        m.WriteU32(c.SP + 16u, c.S1);
        c.V1 = (uint)(short)m.ReadU16(c.S1);
        c.V0 = (uint)((int)c.S0 < (int)c.V1 ? 1 : 0);
        if (c.V0 != 0u)
        {
            c.A2 = c.A0;
        }
        else
        {
            c.A2 = c.A0;
            // The upper clamp runs first, so a count of 0 yields -1 here, which the lower clamp
            // turns into 0.
            c.S0 = c.V1 - 1u;
        }
        if ((int)c.S0 >= 0)
        {
            c.V0 = (uint)((int)c.S0 < (int)c.A0 ? 1 : 0);
        }
        else
        {
            c.V0 = (uint)((int)c.S0 < (int)c.A0 ? 1 : 0);
            c.S0 = 0u;
            c.V0 = (uint)((int)c.S0 < (int)c.A0 ? 1 : 0);
        }
        // +32 is left alone when the index does not move.
        if (c.V0 == 0u)
        {
            c.V0 = 4294967288u;
        }
        else
        {
            c.V0 = 4294967288u;
            m.WriteU16(c.S1 + 32u, (ushort)c.V0);
        }
        c.V0 = (uint)((int)c.A0 < (int)c.S0 ? 1 : 0);
        if (c.V0 == 0u)
        {
            c.V0 = 8u;
        }
        else
        {
            c.V0 = 8u;
            m.WriteU16(c.S1 + 32u, (ushort)c.V0);
        }
        if (c.S0 == c.A2)
        {
            m.WriteU16(c.S1 + 34u, (ushort)0);
        }
        else
        {
            m.WriteU16(c.S1 + 34u, (ushort)0);
            c.A0 = 5u;
            c.V0 = m.ReadU32(c.S1 + 40u);
            c.A1 = c.SP + 16u;
            c.RA = 2147931264u;
            Dispatcher.Call(c, m, c.V0);
            c.A0 = 6u;
            c.A1 = c.SP + 16u;
            c.V0 = m.ReadU32(c.S1 + 40u);
            c.A2 = c.S0;
            c.RA = 2147931288u;
            Dispatcher.Call(c, m, c.V0);
        }
        // The clamped index is stored even when unchanged.
        m.WriteU16(c.S1 + 6u, (ushort)c.S0);
        c.RA = m.ReadU32(c.SP + 48u);
        c.S1 = m.ReadU32(c.SP + 44u);
        c.S0 = m.ReadU32(c.SP + 40u);
        c.SP = c.SP + 56u;
    }

    /// <summary>
    /// Clamps the index at +6 of the record at A0 into A1..A2, then into 0..count-1, and stores it
    /// without calling any handler. Hitting either bound of A1..A2 clears +32; the count clamp does
    /// not. Example: +6 = 2, A1 = 5, A2 = 8 and count 7 give 5 and clear +32; with count 4 that 5
    /// becomes 3.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_racemenuarcade_funcC(CpuContext c, IMemory m)
    {
        c.V1 = (uint)(short)m.ReadU16(c.A0 + 6u);
        c.V0 = (uint)((int)c.V1 < (int)c.A1 ? 1 : 0);
        if (c.V0 == 0u)
        {
            c.V0 = (uint)((int)c.A2 < (int)c.V1 ? 1 : 0);
        }
        else
        {
            c.V0 = (uint)((int)c.A2 < (int)c.V1 ? 1 : 0);
            c.V1 = c.A1;
            m.WriteU16(c.A0 + 32u, (ushort)0);
            // The upper-bound test is redone on the raised value, so when A1 exceeds A2 the result
            // is A2.
            c.V0 = (uint)((int)c.A2 < (int)c.V1 ? 1 : 0);
        }
        if (c.V0 != 0u)
        {
            c.V1 = c.A2;
            m.WriteU16(c.A0 + 32u, (ushort)0);
        }
        c.A1 = (uint)(short)m.ReadU16(c.A0);
        c.V0 = (uint)((int)c.V1 < (int)c.A1 ? 1 : 0);
        if (c.V0 == 0u)
        {
            c.V1 = c.A1 - 1u;
        }
        // A count of 0 gives -1 above, which becomes 0 here.
        if ((int)c.V1 < 0)
        {
            c.V1 = 0u;
        }
        m.WriteU16(c.A0 + 6u, (ushort)c.V1);
        return;
    }
}
