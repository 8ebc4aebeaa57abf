/*
 * Walks an index in S1 over entries, using a CpuContext register set and IMemory memory. One
 * called routine turns S2 and S1 into an entry pointer, and a second called routine tests the
 * bytes after that entry's first byte. The first byte then picks the outcome. On a value of 1, the
 * 34 bytes at entry+156 are copied to S2+34, and then moved down to S2. Each of the four methods
 * runs this sequence from a later starting point, so the later three rely on registers that
 * earlier steps would have set. Every exit that reaches the epilogue returns uint.MaxValue in V0,
 * reloads RA and S0–S3 from the stack and pops 40 bytes.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.Numerics;
using global::System.Runtime;
using global::System.Runtime.CompilerServices;
using global::System.Runtime.InteropServices;
using global::System.Buffers;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Clears the flag byte at S2+68, then repeats the two calls for S1, S1+1, … until an entry
    /// ends the search. Expects a 40-byte frame already in place with S0–S3 and RA saved at SP+16
    /// through SP+32, because every exit restores them from there.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010F88(CpuContext c, IMemory m)
    {
        // Cleared before the search, so the byte is still zero on return unless a path through L0
        // stores S3 into it.
        m.WriteU8(c.S2 + 68u, (byte)0);
        while (true)
        {
            c.A0 = c.S2;
            c.A1 = c.S1;
            // RA holds the return address the callee would see after a real call, so it is loaded
            // before each Dispatcher.Call.
            c.RA = 2147553176u;
            // First call, with A0 = S2 and A1 = the current index S1. Its V0 is kept in S0 and is
            // read below as the address of the entry.
            Dispatcher.Call(c, m, 2147553052u);
            c.S0 = c.V0;
            // A zero pointer ends the search without reading memory at S0. The method returns
            // uint.MaxValue through the epilogue.
            if (c.S0 == 0u)
            {
                c.A0 = c.S0 + 1u;
                break;
            }
            // The second call gets A0 = S0+1 (the byte after the entry's first byte), A1 = a fixed
            // address built from two constants, and A2 = 5.
            c.A0 = c.S0 + 1u;
            c.A1 = 2147549184u;
            c.A1 = c.A1 + 7576u;
            c.A2 = 5u;
            c.RA = 2147553204u;
            Dispatcher.Call(c, m, 2148065236u);
            // Only a zero result goes on to read the entry. V0 is preloaded with 255 on both
            // branches because L1 compares the entry's first byte against it.
            if (c.V0 == 0u)
            {
                c.V0 = 255u;
                goto L1;
            }
            c.V0 = 255u;
            // L0 is reached when the second call returns nonzero, or when the entry's first byte
            // is 255. The low byte of S3 goes to S2+68 and the loop ends.
            L0:
            m.WriteU8(c.S2 + 68u, (byte)c.S3);
            break;
            L1:
            c.V1 = m.ReadU8(c.S0);
            if (c.V1 == c.V0)
            {
                c.V0 = 1u;
                // Pending interrupts are polled before jumping back to L0.
                Irq.Poll(c, m);
                goto L0;
            }
            c.V0 = 1u;
            // Any first byte other than 1 (and not 255) skips both copies.
            if (c.V1 != c.V0)
            {
                c.A1 = c.S2 + 34u;
            }
            else
            {
                c.A1 = c.S2 + 34u;
                // The first copy runs from source S0+156 up to end S0+188, into destination S2+34.
                // That is two 16-byte chunks plus two single bytes, 34 bytes in all.
                c.V1 = c.S0 + 156u;
                // OR-ing the source and destination addresses and masking with 3 gives zero only
                // when both are 4-byte aligned. For example, S0 = 0x1000 and S2 = 0x2000 give
                // 0x109C | 0x2022, whose low bits are 2, so the unaligned path runs.
                c.V0 = c.V1 | c.A1;
                c.V0 = c.V0 & 3u;
                if (c.V0 == 0u)
                {
                    c.V0 = c.S0 + 188u;
                }
                else
                {
                    c.V0 = c.S0 + 188u;
                    while (true)
                    {
                        // Unaligned path: each 32-bit word is put together by ReadWordLeft at its
                        // highest byte address and ReadWordRight at its lowest. It is stored the
                        // same way, so no aligned word access is needed at either end.
                        c.A3 = m.ReadWordLeft(c.A3, c.V1 + 3u);
                        c.A3 = m.ReadWordRight(c.A3, c.V1);
                        c.T0 = m.ReadWordLeft(c.T0, c.V1 + 7u);
                        c.T0 = m.ReadWordRight(c.T0, c.V1 + 4u);
                        c.T1 = m.ReadWordLeft(c.T1, c.V1 + 11u);
                        c.T1 = m.ReadWordRight(c.T1, c.V1 + 8u);
                        c.T2 = m.ReadWordLeft(c.T2, c.V1 + 15u);
                        c.T2 = m.ReadWordRight(c.T2, c.V1 + 12u);
                        m.WriteWordLeft(c.A1 + 3u, c.A3);
                        m.WriteWordRight(c.A1, c.A3);
                        m.WriteWordLeft(c.A1 + 7u, c.T0);
                        m.WriteWordRight(c.A1 + 4u, c.T0);
                        m.WriteWordLeft(c.A1 + 11u, c.T1);
                        m.WriteWordRight(c.A1 + 8u, c.T1);
                        m.WriteWordLeft(c.A1 + 15u, c.T2);
                        m.WriteWordRight(c.A1 + 12u, c.T2);
                        // The loop stops when the source pointer equals the end address exactly,
                        // so the span must be a multiple of 16. The destination advances only on
                        // passes that continue, so it is bumped once more after the loop.
                        c.V1 = c.V1 + 16u;
                        if (c.V1 == c.V0)
                        {
                            break;
                        }
                        c.A1 = c.A1 + 16u;
                        // Interrupts are polled between chunks, so a long copy does not hold them
                        // off.
                        Irq.Poll(c, m);
                    }
                    // A1 now points 32 bytes past S2+34, where the two trailing bytes go.
                    c.A1 = c.A1 + 16u;
                    goto L2;
                }
                // Aligned path: the same 16-byte chunks, moved as four whole 32-bit words per
                // pass.
                while (true)
                {
                    c.A3 = m.ReadU32(c.V1);
                    c.T0 = m.ReadU32(c.V1 + 4u);
                    c.T1 = m.ReadU32(c.V1 + 8u);
                    c.T2 = m.ReadU32(c.V1 + 12u);
                    m.WriteU32(c.A1, c.A3);
                    m.WriteU32(c.A1 + 4u, c.T0);
                    m.WriteU32(c.A1 + 8u, c.T1);
                    m.WriteU32(c.A1 + 12u, c.T2);
                    c.V1 = c.V1 + 16u;
                    if (c.V1 == c.V0)
                    {
                        break;
                    }
                    c.A1 = c.A1 + 16u;
                    Irq.Poll(c, m);
                }
                c.A1 = c.A1 + 16u;
                L2:
                c.A3 = (uint)(sbyte)m.ReadU8(c.V1);
                c.T0 = (uint)(sbyte)m.ReadU8(c.V1 + 1u);
                m.WriteU8(c.A1, (byte)c.A3);
                m.WriteU8(c.A1 + 1u, (byte)c.T0);
                // The second copy moves the 34 bytes just written at S2+34..S2+67 down to
                // S2..S2+33. It uses the same alignment test and chunk scheme, with A0 as the
                // destination.
                c.A0 = c.S2;
                // The source starts at S2+34 and stops at S2+66, giving two 16-byte chunks before
                // the final two bytes.
                c.V1 = c.A0 + 34u;
                c.V0 = c.V1 | c.A0;
                c.V0 = c.V0 & 3u;
                if (c.V0 == 0u)
                {
                    c.V0 = c.A0 + 66u;
                }
                else
                {
                    c.V0 = c.A0 + 66u;
                    while (true)
                    {
                        c.A3 = m.ReadWordLeft(c.A3, c.V1 + 3u);
                        c.A3 = m.ReadWordRight(c.A3, c.V1);
                        c.T0 = m.ReadWordLeft(c.T0, c.V1 + 7u);
                        c.T0 = m.ReadWordRight(c.T0, c.V1 + 4u);
                        c.T1 = m.ReadWordLeft(c.T1, c.V1 + 11u);
                        c.T1 = m.ReadWordRight(c.T1, c.V1 + 8u);
                        c.T2 = m.ReadWordLeft(c.T2, c.V1 + 15u);
                        c.T2 = m.ReadWordRight(c.T2, c.V1 + 12u);
                        m.WriteWordLeft(c.A0 + 3u, c.A3);
                        m.WriteWordRight(c.A0, c.A3);
                        m.WriteWordLeft(c.A0 + 7u, c.T0);
                        m.WriteWordRight(c.A0 + 4u, c.T0);
                        m.WriteWordLeft(c.A0 + 11u, c.T1);
                        m.WriteWordRight(c.A0 + 8u, c.T1);
                        m.WriteWordLeft(c.A0 + 15u, c.T2);
                        m.WriteWordRight(c.A0 + 12u, c.T2);
                        c.V1 = c.V1 + 16u;
                        if (c.V1 == c.V0)
                        {
                            break;
                        }
                        c.A0 = c.A0 + 16u;
                        Irq.Poll(c, m);
                    }
                    c.A0 = c.A0 + 16u;
                    goto L3;
                }
                while (true)
                {
                    c.A3 = m.ReadU32(c.V1);
                    c.T0 = m.ReadU32(c.V1 + 4u);
                    c.T1 = m.ReadU32(c.V1 + 8u);
                    c.T2 = m.ReadU32(c.V1 + 12u);
                    m.WriteU32(c.A0, c.A3);
                    m.WriteU32(c.A0 + 4u, c.T0);
                    m.WriteU32(c.A0 + 8u, c.T1);
                    m.WriteU32(c.A0 + 12u, c.T2);
                    c.V1 = c.V1 + 16u;
                    if (c.V1 == c.V0)
                    {
                        break;
                    }
                    c.A0 = c.A0 + 16u;
                    Irq.Poll(c, m);
                }
                c.A0 = c.A0 + 16u;
                L3:
                c.A3 = (uint)(sbyte)m.ReadU8(c.V1);
                c.T0 = (uint)(sbyte)m.ReadU8(c.V1 + 1u);
                m.WriteU8(c.A0, (byte)c.A3);
                m.WriteU8(c.A0 + 1u, (byte)c.T0);
                // After both copies the loop exits. This path also returns uint.MaxValue, and
                // S2+68 stays as it was.
                break;
            }
            // Only reached for an entry whose first byte is neither 1 nor 255. The next pass asks
            // the first routine for index S1+1.
            c.S1 = c.S1 + 1u;
            Irq.Poll(c, m);
        }
        // Shared epilogue. V0 = uint.MaxValue on every exit; RA and S3 down to S0 are reloaded
        // from SP+32 down to SP+16, and the 40-byte frame is released. The same offsets appear in
        // all four methods.
        c.V0 = uint.MaxValue;
        c.RA = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Starts right after the first call has returned: V0 must hold its entry pointer, and S1, S2,
    /// S3 and the stack frame must be set as in entry_80010F88. It checks that one entry. Instead
    /// of looping, it goes on to the next index through Dispatcher.Call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010F98(CpuContext c, IMemory m)
    {
        // The pointer is copied to S0 because V0 is overwritten by the second call and reused as a
        // comparison value.
        c.S0 = c.V0;
        // A zero pointer goes straight to the epilogue at L4.
        if (c.S0 == 0u)
        {
            c.A0 = c.S0 + 1u;
        }
        else
        {
            c.A0 = c.S0 + 1u;
            c.A1 = 2147549184u;
            c.A1 = c.A1 + 7576u;
            c.A2 = 5u;
            c.RA = 2147553204u;
            // Same second call as in entry_80010F88: A0 = S0+1, a fixed address in A1, and 5 in
            // A2.
            Dispatcher.Call(c, m, 2148065236u);
            if (c.V0 == 0u)
            {
                c.V0 = 255u;
                goto L1;
            }
            c.V0 = 255u;
            // The flag store at S2+68 is followed by the epilogue, as in the first method.
            L0:
            m.WriteU8(c.S2 + 68u, (byte)c.S3);
            goto L4;
            L1:
            c.V1 = m.ReadU8(c.S0);
            if (c.V1 == c.V0)
            {
                c.V0 = 1u;
                Irq.Poll(c, m);
                goto L0;
            }
            c.V0 = 1u;
            if (c.V1 != c.V0)
            {
                c.A1 = c.S2 + 34u;
            }
            else
            {
                c.A1 = c.S2 + 34u;
                // The 34 bytes at S0+156 go to S2+34. The word-by-word path is used only if both
                // addresses are 4-byte aligned.
                c.V1 = c.S0 + 156u;
                c.V0 = c.V1 | c.A1;
                c.V0 = c.V0 & 3u;
                if (c.V0 == 0u)
                {
                    c.V0 = c.S0 + 188u;
                }
                else
                {
                    c.V0 = c.S0 + 188u;
                    while (true)
                    {
                        c.A3 = m.ReadWordLeft(c.A3, c.V1 + 3u);
                        c.A3 = m.ReadWordRight(c.A3, c.V1);
                        c.T0 = m.ReadWordLeft(c.T0, c.V1 + 7u);
                        c.T0 = m.ReadWordRight(c.T0, c.V1 + 4u);
                        c.T1 = m.ReadWordLeft(c.T1, c.V1 + 11u);
                        c.T1 = m.ReadWordRight(c.T1, c.V1 + 8u);
                        c.T2 = m.ReadWordLeft(c.T2, c.V1 + 15u);
                        c.T2 = m.ReadWordRight(c.T2, c.V1 + 12u);
                        m.WriteWordLeft(c.A1 + 3u, c.A3);
                        m.WriteWordRight(c.A1, c.A3);
                        m.WriteWordLeft(c.A1 + 7u, c.T0);
                        m.WriteWordRight(c.A1 + 4u, c.T0);
                        m.WriteWordLeft(c.A1 + 11u, c.T1);
                        m.WriteWordRight(c.A1 + 8u, c.T1);
                        m.WriteWordLeft(c.A1 + 15u, c.T2);
                        m.WriteWordRight(c.A1 + 12u, c.T2);
                        c.V1 = c.V1 + 16u;
                        if (c.V1 == c.V0)
                        {
                            break;
                        }
                        c.A1 = c.A1 + 16u;
                        Irq.Poll(c, m);
                    }
                    c.A1 = c.A1 + 16u;
                    goto L2;
                }
                while (true)
                {
                    c.A3 = m.ReadU32(c.V1);
                    c.T0 = m.ReadU32(c.V1 + 4u);
                    c.T1 = m.ReadU32(c.V1 + 8u);
                    c.T2 = m.ReadU32(c.V1 + 12u);
                    m.WriteU32(c.A1, c.A3);
                    m.WriteU32(c.A1 + 4u, c.T0);
                    m.WriteU32(c.A1 + 8u, c.T1);
                    m.WriteU32(c.A1 + 12u, c.T2);
                    c.V1 = c.V1 + 16u;
                    if (c.V1 == c.V0)
                    {
                        break;
                    }
                    c.A1 = c.A1 + 16u;
                    Irq.Poll(c, m);
                }
                c.A1 = c.A1 + 16u;
                // The two bytes after the 32-byte chunks are copied separately.
                L2:
                c.A3 = (uint)(sbyte)m.ReadU8(c.V1);
                c.T0 = (uint)(sbyte)m.ReadU8(c.V1 + 1u);
                m.WriteU8(c.A1, (byte)c.A3);
                m.WriteU8(c.A1 + 1u, (byte)c.T0);
                // The block at S2+34 is then moved down to S2, as in the first method.
                c.A0 = c.S2;
                c.V1 = c.A0 + 34u;
                c.V0 = c.V1 | c.A0;
                c.V0 = c.V0 & 3u;
                if (c.V0 == 0u)
                {
                    c.V0 = c.A0 + 66u;
                }
                else
                {
                    c.V0 = c.A0 + 66u;
                    while (true)
                    {
                        c.A3 = m.ReadWordLeft(c.A3, c.V1 + 3u);
                        c.A3 = m.ReadWordRight(c.A3, c.V1);
                        c.T0 = m.ReadWordLeft(c.T0, c.V1 + 7u);
                        c.T0 = m.ReadWordRight(c.T0, c.V1 + 4u);
                        c.T1 = m.ReadWordLeft(c.T1, c.V1 + 11u);
                        c.T1 = m.ReadWordRight(c.T1, c.V1 + 8u);
                        c.T2 = m.ReadWordLeft(c.T2, c.V1 + 15u);
                        c.T2 = m.ReadWordRight(c.T2, c.V1 + 12u);
                        m.WriteWordLeft(c.A0 + 3u, c.A3);
                        m.WriteWordRight(c.A0, c.A3);
                        m.WriteWordLeft(c.A0 + 7u, c.T0);
                        m.WriteWordRight(c.A0 + 4u, c.T0);
                        m.WriteWordLeft(c.A0 + 11u, c.T1);
                        m.WriteWordRight(c.A0 + 8u, c.T1);
                        m.WriteWordLeft(c.A0 + 15u, c.T2);
                        m.WriteWordRight(c.A0 + 12u, c.T2);
                        c.V1 = c.V1 + 16u;
                        if (c.V1 == c.V0)
                        {
                            break;
                        }
                        c.A0 = c.A0 + 16u;
                        Irq.Poll(c, m);
                    }
                    c.A0 = c.A0 + 16u;
                    goto L3;
                }
                while (true)
                {
                    c.A3 = m.ReadU32(c.V1);
                    c.T0 = m.ReadU32(c.V1 + 4u);
                    c.T1 = m.ReadU32(c.V1 + 8u);
                    c.T2 = m.ReadU32(c.V1 + 12u);
                    m.WriteU32(c.A0, c.A3);
                    m.WriteU32(c.A0 + 4u, c.T0);
                    m.WriteU32(c.A0 + 8u, c.T1);
                    m.WriteU32(c.A0 + 12u, c.T2);
                    c.V1 = c.V1 + 16u;
                    if (c.V1 == c.V0)
                    {
                        break;
                    }
                    c.A0 = c.A0 + 16u;
                    Irq.Poll(c, m);
                }
                c.A0 = c.A0 + 16u;
                L3:
                c.A3 = (uint)(sbyte)m.ReadU8(c.V1);
                c.T0 = (uint)(sbyte)m.ReadU8(c.V1 + 1u);
                m.WriteU8(c.A0, (byte)c.A3);
                m.WriteU8(c.A0 + 1u, (byte)c.T0);
                // After both copies this method also leaves through L4.
                goto L4;
            }
            // No-match case: S1 is advanced and interrupts are polled before the next index is
            // handled.
            c.S1 = c.S1 + 1u;
            Irq.Poll(c, m);
            // Control goes on at a fixed address through the dispatcher, without RA being set.
            // This method then returns without running L4, so SP and the saved registers are left
            // as they were.
            Dispatcher.Call(c, m, 2147553164u);
            return;
        }
        L4:
        c.V0 = uint.MaxValue;
        c.RA = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Starts after the second call: V0 must already hold that call's result, and S0 the entry
    /// pointer. S1, S2, S3 and the frame must be set as in the earlier methods. Apart from loading
    /// A2 = 5 first, it follows the same branches as entry_80010F98.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010FB0(CpuContext c, IMemory m)
    {
        c.A2 = 5u;
        // A nonzero result from the second call falls through to L0 with V0 = 255. Zero goes to L1
        // to read the entry's first byte.
        if (c.V0 == 0u)
        {
            c.V0 = 255u;
            goto L1;
        }
        c.V0 = 255u;
        L0:
        m.WriteU8(c.S2 + 68u, (byte)c.S3);
        goto L4;
        L1:
        c.V1 = m.ReadU8(c.S0);
        if (c.V1 == c.V0)
        {
            c.V0 = 1u;
            Irq.Poll(c, m);
            goto L0;
        }
        c.V0 = 1u;
        if (c.V1 != c.V0)
        {
            c.A1 = c.S2 + 34u;
        }
        else
        {
            c.A1 = c.S2 + 34u;
            // First copy: 34 bytes from S0+156 to S2+34, using whole words only if both addresses
            // are 4-byte aligned.
            c.V1 = c.S0 + 156u;
            c.V0 = c.V1 | c.A1;
            c.V0 = c.V0 & 3u;
            if (c.V0 == 0u)
            {
                c.V0 = c.S0 + 188u;
            }
            else
            {
                c.V0 = c.S0 + 188u;
                while (true)
                {
                    c.A3 = m.ReadWordLeft(c.A3, c.V1 + 3u);
                    c.A3 = m.ReadWordRight(c.A3, c.V1);
                    c.T0 = m.ReadWordLeft(c.T0, c.V1 + 7u);
                    c.T0 = m.ReadWordRight(c.T0, c.V1 + 4u);
                    c.T1 = m.ReadWordLeft(c.T1, c.V1 + 11u);
                    c.T1 = m.ReadWordRight(c.T1, c.V1 + 8u);
                    c.T2 = m.ReadWordLeft(c.T2, c.V1 + 15u);
                    c.T2 = m.ReadWordRight(c.T2, c.V1 + 12u);
                    m.WriteWordLeft(c.A1 + 3u, c.A3);
                    m.WriteWordRight(c.A1, c.A3);
                    m.WriteWordLeft(c.A1 + 7u, c.T0);
                    m.WriteWordRight(c.A1 + 4u, c.T0);
                    m.WriteWordLeft(c.A1 + 11u, c.T1);
                    m.WriteWordRight(c.A1 + 8u, c.T1);
                    m.WriteWordLeft(c.A1 + 15u, c.T2);
                    m.WriteWordRight(c.A1 + 12u, c.T2);
                    c.V1 = c.V1 + 16u;
                    if (c.V1 == c.V0)
                    {
                        break;
                    }
                    c.A1 = c.A1 + 16u;
                    Irq.Poll(c, m);
                }
                // Advances past the last chunk so the two trailing bytes land at S2+66 and S2+67.
                c.A1 = c.A1 + 16u;
                goto L2;
            }
            while (true)
            {
                c.A3 = m.ReadU32(c.V1);
                c.T0 = m.ReadU32(c.V1 + 4u);
                c.T1 = m.ReadU32(c.V1 + 8u);
                c.T2 = m.ReadU32(c.V1 + 12u);
                m.WriteU32(c.A1, c.A3);
                m.WriteU32(c.A1 + 4u, c.T0);
                m.WriteU32(c.A1 + 8u, c.T1);
                m.WriteU32(c.A1 + 12u, c.T2);
                c.V1 = c.V1 + 16u;
                if (c.V1 == c.V0)
                {
                    break;
                }
                c.A1 = c.A1 + 16u;
                Irq.Poll(c, m);
            }
            c.A1 = c.A1 + 16u;
            L2:
            c.A3 = (uint)(sbyte)m.ReadU8(c.V1);
            c.T0 = (uint)(sbyte)m.ReadU8(c.V1 + 1u);
            m.WriteU8(c.A1, (byte)c.A3);
            m.WriteU8(c.A1 + 1u, (byte)c.T0);
            // Second copy: 34 bytes from S2+34 down to S2.
            c.A0 = c.S2;
            c.V1 = c.A0 + 34u;
            c.V0 = c.V1 | c.A0;
            c.V0 = c.V0 & 3u;
            if (c.V0 == 0u)
            {
                c.V0 = c.A0 + 66u;
            }
            else
            {
                c.V0 = c.A0 + 66u;
                while (true)
                {
                    c.A3 = m.ReadWordLeft(c.A3, c.V1 + 3u);
                    c.A3 = m.ReadWordRight(c.A3, c.V1);
                    c.T0 = m.ReadWordLeft(c.T0, c.V1 + 7u);
                    c.T0 = m.ReadWordRight(c.T0, c.V1 + 4u);
                    c.T1 = m.ReadWordLeft(c.T1, c.V1 + 11u);
                    c.T1 = m.ReadWordRight(c.T1, c.V1 + 8u);
                    c.T2 = m.ReadWordLeft(c.T2, c.V1 + 15u);
                    c.T2 = m.ReadWordRight(c.T2, c.V1 + 12u);
                    m.WriteWordLeft(c.A0 + 3u, c.A3);
                    m.WriteWordRight(c.A0, c.A3);
                    m.WriteWordLeft(c.A0 + 7u, c.T0);
                    m.WriteWordRight(c.A0 + 4u, c.T0);
                    m.WriteWordLeft(c.A0 + 11u, c.T1);
                    m.WriteWordRight(c.A0 + 8u, c.T1);
                    m.WriteWordLeft(c.A0 + 15u, c.T2);
                    m.WriteWordRight(c.A0 + 12u, c.T2);
                    c.V1 = c.V1 + 16u;
                    if (c.V1 == c.V0)
                    {
                        break;
                    }
                    c.A0 = c.A0 + 16u;
                    Irq.Poll(c, m);
                }
                c.A0 = c.A0 + 16u;
                goto L3;
            }
            while (true)
            {
                c.A3 = m.ReadU32(c.V1);
                c.T0 = m.ReadU32(c.V1 + 4u);
                c.T1 = m.ReadU32(c.V1 + 8u);
                c.T2 = m.ReadU32(c.V1 + 12u);
                m.WriteU32(c.A0, c.A3);
                m.WriteU32(c.A0 + 4u, c.T0);
                m.WriteU32(c.A0 + 8u, c.T1);
                m.WriteU32(c.A0 + 12u, c.T2);
                c.V1 = c.V1 + 16u;
                if (c.V1 == c.V0)
                {
                    break;
                }
                c.A0 = c.A0 + 16u;
                Irq.Poll(c, m);
            }
            c.A0 = c.A0 + 16u;
            L3:
            c.A3 = (uint)(sbyte)m.ReadU8(c.V1);
            c.T0 = (uint)(sbyte)m.ReadU8(c.V1 + 1u);
            m.WriteU8(c.A0, (byte)c.A3);
            m.WriteU8(c.A0 + 1u, (byte)c.T0);
            goto L4;
        }
        // No-match case: the next index is taken up through the dispatcher, and no registers are
        // restored here.
        c.S1 = c.S1 + 1u;
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 2147553164u);
        return;
        L4:
        c.V0 = uint.MaxValue;
        c.RA = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Same as entry_80010FB0 except that A2 is left as found. V0 must hold the second call's
    /// result, and S0, S1, S2, S3 and the stack frame must already be set.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010FB4(CpuContext c, IMemory m)
    {
        // Zero means the entry's first byte is read at L1. Any other value records S3 at S2+68 and
        // returns.
        if (c.V0 == 0u)
        {
            c.V0 = 255u;
            goto L1;
        }
        c.V0 = 255u;
        L0:
        m.WriteU8(c.S2 + 68u, (byte)c.S3);
        goto L4;
        L1:
        c.V1 = m.ReadU8(c.S0);
        if (c.V1 == c.V0)
        {
            c.V0 = 1u;
            Irq.Poll(c, m);
            goto L0;
        }
        c.V0 = 1u;
        if (c.V1 != c.V0)
        {
            c.A1 = c.S2 + 34u;
        }
        else
        {
            // The destination is S2+34, and the source runs from S0+156 up to S0+188.
            c.A1 = c.S2 + 34u;
            c.V1 = c.S0 + 156u;
            c.V0 = c.V1 | c.A1;
            c.V0 = c.V0 & 3u;
            if (c.V0 == 0u)
            {
                c.V0 = c.S0 + 188u;
            }
            else
            {
                c.V0 = c.S0 + 188u;
                while (true)
                {
                    c.A3 = m.ReadWordLeft(c.A3, c.V1 + 3u);
                    c.A3 = m.ReadWordRight(c.A3, c.V1);
                    c.T0 = m.ReadWordLeft(c.T0, c.V1 + 7u);
                    c.T0 = m.ReadWordRight(c.T0, c.V1 + 4u);
                    c.T1 = m.ReadWordLeft(c.T1, c.V1 + 11u);
                    c.T1 = m.ReadWordRight(c.T1, c.V1 + 8u);
                    c.T2 = m.ReadWordLeft(c.T2, c.V1 + 15u);
                    c.T2 = m.ReadWordRight(c.T2, c.V1 + 12u);
                    m.WriteWordLeft(c.A1 + 3u, c.A3);
                    m.WriteWordRight(c.A1, c.A3);
                    m.WriteWordLeft(c.A1 + 7u, c.T0);
                    m.WriteWordRight(c.A1 + 4u, c.T0);
                    m.WriteWordLeft(c.A1 + 11u, c.T1);
                    m.WriteWordRight(c.A1 + 8u, c.T1);
                    m.WriteWordLeft(c.A1 + 15u, c.T2);
                    m.WriteWordRight(c.A1 + 12u, c.T2);
                    c.V1 = c.V1 + 16u;
                    if (c.V1 == c.V0)
                    {
                        break;
                    }
                    c.A1 = c.A1 + 16u;
                    Irq.Poll(c, m);
                }
                c.A1 = c.A1 + 16u;
                goto L2;
            }
            while (true)
            {
                c.A3 = m.ReadU32(c.V1);
                c.T0 = m.ReadU32(c.V1 + 4u);
                c.T1 = m.ReadU32(c.V1 + 8u);
                c.T2 = m.ReadU32(c.V1 + 12u);
                m.WriteU32(c.A1, c.A3);
                m.WriteU32(c.A1 + 4u, c.T0);
                m.WriteU32(c.A1 + 8u, c.T1);
                m.WriteU32(c.A1 + 12u, c.T2);
                c.V1 = c.V1 + 16u;
                if (c.V1 == c.V0)
                {
                    break;
                }
                c.A1 = c.A1 + 16u;
                Irq.Poll(c, m);
            }
            c.A1 = c.A1 + 16u;
            L2:
            c.A3 = (uint)(sbyte)m.ReadU8(c.V1);
            c.T0 = (uint)(sbyte)m.ReadU8(c.V1 + 1u);
            m.WriteU8(c.A1, (byte)c.A3);
            m.WriteU8(c.A1 + 1u, (byte)c.T0);
            // The 34 bytes at S2+34 are now moved down to the start of S2.
            c.A0 = c.S2;
            c.V1 = c.A0 + 34u;
            c.V0 = c.V1 | c.A0;
            c.V0 = c.V0 & 3u;
            if (c.V0 == 0u)
            {
                c.V0 = c.A0 + 66u;
            }
            else
            {
                c.V0 = c.A0 + 66u;
                while (true)
                {
                    c.A3 = m.ReadWordLeft(c.A3, c.V1 + 3u);
                    c.A3 = m.ReadWordRight(c.A3, c.V1);
                    c.T0 = m.ReadWordLeft(c.T0, c.V1 + 7u);
                    c.T0 = m.ReadWordRight(c.T0, c.V1 + 4u);
                    c.T1 = m.ReadWordLeft(c.T1, c.V1 + 11u);
                    c.T1 = m.ReadWordRight(c.T1, c.V1 + 8u);
                    c.T2 = m.ReadWordLeft(c.T2, c.V1 + 15u);
                    c.T2 = m.ReadWordRight(c.T2, c.V1 + 12u);
                    m.WriteWordLeft(c.A0 + 3u, c.A3);
                    m.WriteWordRight(c.A0, c.A3);
                    m.WriteWordLeft(c.A0 + 7u, c.T0);
                    m.WriteWordRight(c.A0 + 4u, c.T0);
                    m.WriteWordLeft(c.A0 + 11u, c.T1);
                    m.WriteWordRight(c.A0 + 8u, c.T1);
                    m.WriteWordLeft(c.A0 + 15u, c.T2);
                    m.WriteWordRight(c.A0 + 12u, c.T2);
                    c.V1 = c.V1 + 16u;
                    if (c.V1 == c.V0)
                    {
                        break;
                    }
                    c.A0 = c.A0 + 16u;
                    Irq.Poll(c, m);
                }
                c.A0 = c.A0 + 16u;
                goto L3;
            }
            while (true)
            {
                c.A3 = m.ReadU32(c.V1);
                c.T0 = m.ReadU32(c.V1 + 4u);
                c.T1 = m.ReadU32(c.V1 + 8u);
                c.T2 = m.ReadU32(c.V1 + 12u);
                m.WriteU32(c.A0, c.A3);
                m.WriteU32(c.A0 + 4u, c.T0);
                m.WriteU32(c.A0 + 8u, c.T1);
                m.WriteU32(c.A0 + 12u, c.T2);
                c.V1 = c.V1 + 16u;
                if (c.V1 == c.V0)
                {
                    break;
                }
                c.A0 = c.A0 + 16u;
                Irq.Poll(c, m);
            }
            c.A0 = c.A0 + 16u;
            L3:
            c.A3 = (uint)(sbyte)m.ReadU8(c.V1);
            c.T0 = (uint)(sbyte)m.ReadU8(c.V1 + 1u);
            m.WriteU8(c.A0, (byte)c.A3);
            m.WriteU8(c.A0 + 1u, (byte)c.T0);
            goto L4;
        }
        // No-match case: S1 advances, interrupts are polled, and control passes to a fixed address
        // without this frame being popped.
        c.S1 = c.S1 + 1u;
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 2147553164u);
        return;
        L4:
        c.V0 = uint.MaxValue;
        c.RA = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }
}
