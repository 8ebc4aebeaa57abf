/*
 * Runs a block-by-block streaming state machine and a set of small helpers around it, all working
 * through a CPU register context c and memory m. entry_80021968 fills a state block at 2148270080
 * - 27372 with two stack buffers, a destination, a byte limit and a start offset, then calls
 * 0x8007CFDC and 0x8007AB14. entry_800218DC checks a sequence number, passes the first buffer to
 * 0x80089F18 and runs the handler at 0x80021608 on the state block. entry_800218BC clears the
 * progress fields. The other methods look up records through the table pointers at 2148073472 +
 * 10348 and + 10352, or append word-counted packets to a chain whose header pointer, word count
 * and last emitted value live in globals.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Dispatch;
using static RecompOne.Runtime.Dispatch.Dispatcher;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Advances the state block passed in A0 by one 2048-byte block from the buffer at [A0+0]. The
    /// state byte at +36 picks the work: 0 hands off the partial first block, 1 appends to the
    /// destination at [+4], 2 appends to the second buffer at [+8] and flushes it every 4096 bytes,
    /// and 3 means done. Byte +37 is set to 1 on every call. V0 is 1 only when the call is entered
    /// in state 3, and 0 otherwise.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80021608(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A0;
        c.V0 = 1u;
        m.WriteU32(c.SP + 24u, c.RA);
        m.WriteU32(c.SP + 16u, c.S0);
        // The source, the destination and the second buffer are loaded up front; A2 is still
        // needed by the state 1 overflow step.
        c.A0 = m.ReadU32(c.S1 + 0u);
        c.A1 = m.ReadU32(c.S1 + 4u);
        c.V1 = (uint)m.ReadU8(c.S1 + 36u);
        c.A2 = m.ReadU32(c.S1 + 8u);
        c.S0 = 1u;
        m.WriteU8(c.S1 + 37u, (byte)c.V0);
        if (c.V1 == c.S0)
        {
            // In state 1 the block goes to [+4] plus the running byte total kept at +12.
            c.V0 = m.ReadU32(c.S1 + 12u);
            c.A1 = c.A1 + c.V0;
            // OR-ing both addresses and masking with 3 tests whether both are word aligned; if
            // either is not, the other loop is taken.
            c.V0 = c.A0 | c.A1;
            c.V0 = c.V0 & 3u;
            if (c.V0 == 0u)
            {
                c.V1 = c.A0;
                c.V0 = c.A0 + 2048u;
                // Copies 2048 bytes as 128 passes of four words. The end test comes before the
                // destination step, and Irq.Poll runs between passes.
                while (true)
                {
                    c.A3 = m.ReadU32(c.V1 + 0u);
                    c.T0 = m.ReadU32(c.V1 + 4u);
                    c.T1 = m.ReadU32(c.V1 + 8u);
                    c.T2 = m.ReadU32(c.V1 + 12u);
                    m.WriteU32(c.A1 + 0u, c.A3);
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
            }
            else
            {
                // This is the same 2048-byte copy, but each word is read and written through
                // paired left/right partial-word accesses, so neither address has to be aligned.
                c.V1 = c.A0;
                c.V0 = c.A0 + 2048u;
                while (true)
                {
                    c.A3 = m.ReadWordLeft(c.A3, c.V1 + 3u);
                    c.A3 = m.ReadWordRight(c.A3, c.V1 + 0u);
                    c.T0 = m.ReadWordLeft(c.T0, c.V1 + 7u);
                    c.T0 = m.ReadWordRight(c.T0, c.V1 + 4u);
                    c.T1 = m.ReadWordLeft(c.T1, c.V1 + 11u);
                    c.T1 = m.ReadWordRight(c.T1, c.V1 + 8u);
                    c.T2 = m.ReadWordLeft(c.T2, c.V1 + 15u);
                    c.T2 = m.ReadWordRight(c.T2, c.V1 + 12u);
                    m.WriteWordLeft(c.A1 + 3u, c.A3);
                    m.WriteWordRight(c.A1 + 0u, c.A3);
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
            }
            c.A1 = c.A1 + 16u;
            // Adds 2048 to the total at +12 but keeps the old total in S0; once the new total
            // reaches 16384 (unsigned), the block is split.
            c.S0 = m.ReadU32(c.S1 + 12u);
            c.V0 = c.S0 + 2048u;
            m.WriteU32(c.S1 + 12u, c.V0);
            c.V0 = c.V0 < 16384u ? 1u : 0u;
            if (c.V0 == 0u)
            {
                c.V0 = 0u;
                // S0 becomes the part of this block past 16384. Example: an old total of 15872
                // gives 15872 - 14336 = 1536, and A0 = source + 2048 - 1536 = source + 512.
                // 0x8008DFC4 then gets that address, the second buffer [+8] and the count 1536.
                c.S0 = c.S0 - 14336u;
                c.A0 = c.A0 + 2048u;
                c.A0 = c.A0 - c.S0;
                c.A1 = c.A2;
                c.A2 = c.S0;
                c.RA = 0x80021770;
                Dispatcher.Call(c, m, 0x8008DFC4);
                c.V0 = 2u;
                // Records that count as the second buffer's fill level at +24 and switches to
                // state 2.
                m.WriteU32(c.S1 + 24u, c.S0);
                m.WriteU8(c.S1 + 36u, (byte)c.V0);
            }
            c.V0 = 0u;
        }
        else
        {
            // The state is read as a byte, so this signed test leaves only state 0 here; state 1
            // was taken above.
            c.V0 = (int)c.V1 < 2 ? 1u : 0u;
            if (c.V0 != 0u)
            {
                c.V0 = 0u;
                if (c.V1 == 0u)
                {
                    // Skips the first [+16] bytes of the block and calls 0x8008DFC4 with source +
                    // [+16], the destination [+4] and 2048 - [+16]. The total at +12 is set to
                    // that same count, so the next state 1 block lands right after it. Example:
                    // [+16] = 512 gives a count and total of 1536.
                    c.V1 = m.ReadU32(c.S1 + 16u);
                    c.V0 = 2048u;
                    c.A0 = c.A0 + c.V1;
                    c.A2 = c.V1;
                    c.A2 = c.V0 - c.A2;
                    c.V0 = c.V0 - c.V1;
                    m.WriteU32(c.S1 + 12u, c.V0);
                    c.RA = 0x80021690;
                    Dispatcher.Call(c, m, 0x8008DFC4);
                    // Writes S0 as the new state; S0 was set to 1 before the call.
                    m.WriteU8(c.S1 + 36u, (byte)c.S0);
                    c.V0 = 0u;
                }
            }
            else
            {
                c.V0 = 2u;
                if (c.V1 == c.V0)
                {
                    // State 2 writes to the second buffer [+8] plus its fill level at +24.
                    c.V0 = m.ReadU32(c.S1 + 24u);
                    c.A1 = c.A2 + c.V0;
                    c.V0 = c.A0 | c.A1;
                    c.V0 = c.V0 & 3u;
                    if (c.V0 == 0u)
                    {
                        // Same 2048-byte copy as in state 1, here stepping A0 itself as the source
                        // cursor.
                        c.V0 = c.A0 + 2048u;
                        while (true)
                        {
                            c.A3 = m.ReadU32(c.A0 + 0u);
                            c.T0 = m.ReadU32(c.A0 + 4u);
                            c.T1 = m.ReadU32(c.A0 + 8u);
                            c.T2 = m.ReadU32(c.A0 + 12u);
                            m.WriteU32(c.A1 + 0u, c.A3);
                            m.WriteU32(c.A1 + 4u, c.T0);
                            m.WriteU32(c.A1 + 8u, c.T1);
                            m.WriteU32(c.A1 + 12u, c.T2);
                            c.A0 = c.A0 + 16u;
                            if (c.A0 == c.V0)
                            {
                                break;
                            }
                            c.A1 = c.A1 + 16u;
                            Irq.Poll(c, m);
                        }
                    }
                    else
                    {
                        c.V0 = c.A0 + 2048u;
                        while (true)
                        {
                            c.A3 = m.ReadWordLeft(c.A3, c.A0 + 3u);
                            c.A3 = m.ReadWordRight(c.A3, c.A0 + 0u);
                            c.T0 = m.ReadWordLeft(c.T0, c.A0 + 7u);
                            c.T0 = m.ReadWordRight(c.T0, c.A0 + 4u);
                            c.T1 = m.ReadWordLeft(c.T1, c.A0 + 11u);
                            c.T1 = m.ReadWordRight(c.T1, c.A0 + 8u);
                            c.T2 = m.ReadWordLeft(c.T2, c.A0 + 15u);
                            c.T2 = m.ReadWordRight(c.T2, c.A0 + 12u);
                            m.WriteWordLeft(c.A1 + 3u, c.A3);
                            m.WriteWordRight(c.A1 + 0u, c.A3);
                            m.WriteWordLeft(c.A1 + 7u, c.T0);
                            m.WriteWordRight(c.A1 + 4u, c.T0);
                            m.WriteWordLeft(c.A1 + 11u, c.T1);
                            m.WriteWordRight(c.A1 + 8u, c.T1);
                            m.WriteWordLeft(c.A1 + 15u, c.T2);
                            m.WriteWordRight(c.A1 + 12u, c.T2);
                            c.A0 = c.A0 + 16u;
                            if (c.A0 == c.V0)
                            {
                                break;
                            }
                            c.A1 = c.A1 + 16u;
                            Irq.Poll(c, m);
                        }
                    }
                    c.A1 = c.A1 + 16u;
                    // Both the overall total at +12 and the second-buffer fill at +24 grow by
                    // 2048.
                    c.V0 = m.ReadU32(c.S1 + 12u);
                    c.V1 = m.ReadU32(c.S1 + 24u);
                    c.V0 = c.V0 + 2048u;
                    c.V1 = c.V1 + 2048u;
                    m.WriteU32(c.S1 + 24u, c.V1);
                    c.V1 = c.V1 < 4096u ? 1u : 0u;
                    m.WriteU32(c.S1 + 12u, c.V0);
                    // When the fill reaches 4096, calls 0x8007BA70 with the address of the
                    // halfwords at +28, the second buffer and 0, then calls 0x8007AF30. The
                    // halfword at +30 then steps by 8.
                    if (c.V1 == 0u)
                    {
                        c.A0 = c.S1 + 28u;
                        c.A1 = m.ReadU32(c.S1 + 8u);
                        c.A2 = 0u;
                        c.RA = 0x8002184C;
                        Dispatcher.Call(c, m, 0x8007BA70);
                        c.RA = 0x80021854;
                        Dispatcher.Call(c, m, 0x8007AF30);
                        c.A1 = m.ReadU32(c.S1 + 8u);
                        c.A2 = m.ReadU32(c.S1 + 24u);
                        c.V0 = (uint)m.ReadU16(c.S1 + 30u);
                        // Calls 0x8008DFC4 with [+8] + 4096, [+8] and the fill minus 4096, and
                        // stores that reduced fill. Example: an overflow of 1536 grows to 3584 (no
                        // flush), then to 5632, which flushes and leaves 1536.
                        c.A0 = c.A1 + 4096u;
                        c.A2 = c.A2 - 4096u;
                        c.V0 = c.V0 + 8u;
                        m.WriteU16(c.S1 + 30u, (ushort)c.V0);
                        m.WriteU32(c.S1 + 24u, c.A2);
                        c.RA = 0x80021878;
                        Dispatcher.Call(c, m, 0x8008DFC4);
                    }
                    // Moves to state 3 once the total at +12 reaches the limit at +20; the
                    // comparison is unsigned.
                    c.V0 = m.ReadU32(c.S1 + 12u);
                    c.V1 = m.ReadU32(c.S1 + 20u);
                    c.V0 = c.V0 < c.V1 ? 1u : 0u;
                    if (c.V0 == 0u)
                    {
                        c.V0 = 3u;
                        m.WriteU8(c.S1 + 36u, (byte)c.V0);
                    }
                    c.V0 = 0u;
                }
                else
                {
                    // For any state above 2 nothing is copied, and only state 3 returns 1.
                    c.V0 = 3u;
                    c.V0 = c.V1 == c.V0 ? 1u : 0u;
                }
            }
        }
        c.RA = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Rewinds the stream state block by clearing the total at +12, the state at +36, the flag at
    /// +37, the fill at +24 and the halfword at +30. It leaves the buffer pointers, destination,
    /// limit, start offset and the halfwords at +28, +32 and +34 untouched.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800218BC(CpuContext c, IMemory m)
    {
        c.V0 = 2148270080u;
        c.V0 = c.V0 - 27372u;
        m.WriteU32(c.V0 + 12u, 0u);
        m.WriteU8(c.V0 + 36u, (byte)0);
        m.WriteU8(c.V0 + 37u, (byte)0);
        m.WriteU32(c.V0 + 24u, 0u);
        m.WriteU16(c.V0 + 30u, (ushort)0);
    }

    /// <summary>
    /// Handles one step for sequence number A0, with A1 passed on as A2. The expected number at +68
    /// of the block at 2149515264 + 1296 is first copied to +96. On a match it advances by one,
    /// 0x80089F18 gets the first stream buffer, 512 and A1, and 0x80021608 runs on the state block.
    /// Returns 8 on a mismatch, 0 after a step, and 2 when the stream reports done, which also
    /// clears byte +359.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800218DC(CpuContext c, IMemory m)
    {
        c.A2 = c.A1;
        c.A1 = c.A0;
        c.A0 = 2149515264u;
        c.A0 = c.A0 + 1296u;
        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A0;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = 8u;
        c.A0 = 2148270080u;
        m.WriteU32(c.SP + 24u, c.S2);
        c.S2 = c.A0 - 27372u;
        m.WriteU32(c.SP + 28u, c.RA);
        c.V0 = m.ReadU32(c.S1 + 68u);
        c.V1 = c.A1 + 1u;
        m.WriteU32(c.S1 + 96u, c.V0);
        if (c.A1 == c.V0)
        {
            c.S0 = 0u;
            m.WriteU32(c.S1 + 68u, c.V1);
            // A0 still holds 2148270080, so this reads word +0 of the state block, the first
            // stream buffer.
            c.A0 = m.ReadU32(c.A0 - 27372u);
            c.A1 = 512u;
            c.RA = 0x80021934;
            Dispatcher.Call(c, m, 0x80089F18);
            c.A0 = c.S2;
            c.RA = 0x8002193C;
            Dispatcher.Call(c, m, 0x80021608);
            // A nonzero result means the stream was already in state 3.
            if (c.V0 != 0u)
            {
                m.WriteU8(c.S1 + 359u, (byte)0);
                c.S0 = 2u;
            }
        }
        c.V0 = c.S0;
        c.RA = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Sets up a stream and returns A2. The 8224-byte frame holds the first buffer at SP+16 (2048
    /// bytes) and the second at SP+2064 (6144 bytes). Their addresses go into the state block
    /// together with the destination A0, the limit A2 and the halfwords 768, 256 and 8 at +28, +32
    /// and +34. The progress fields are cleared as in entry_800218BC.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80021968(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 8224u;
        m.WriteU32(c.SP + 8216u, c.S2);
        c.S2 = c.A1;
        m.WriteU32(c.SP + 8212u, c.S1);
        c.S1 = c.A2;
        c.V1 = 2148270080u;
        m.WriteU32(c.SP + 8208u, c.S0);
        c.S0 = c.V1 - 27372u;
        m.WriteU32(c.SP + 8220u, c.RA);
        m.WriteU32(c.S0 + 4u, c.A0);
        c.A0 = 0u;
        c.V0 = c.SP + 16u;
        m.WriteU32(c.V1 - 27372u, c.V0);
        c.V0 = c.SP + 2064u;
        m.WriteU32(c.S0 + 8u, c.V0);
        c.V0 = 768u;
        m.WriteU16(c.S0 + 28u, (ushort)c.V0);
        c.V0 = 256u;
        m.WriteU16(c.S0 + 32u, (ushort)c.V0);
        c.V0 = 8u;
        m.WriteU16(c.S0 + 34u, (ushort)c.V0);
        c.V0 = 2149384192u;
        // A1 is split into a count of 2048-byte units and a byte offset below 2048, and the count
        // is shifted by the word at 2149384192 - 27672. Example: A1 = 5000 with that word at 100
        // gives 2 and 904, so S2 = 102 * 2048 + 904 = 209800.
        c.V1 = c.S2 >> 11;
        m.WriteU8(c.S0 + 36u, (byte)0);
        m.WriteU8(c.S0 + 37u, (byte)0);
        c.V0 = m.ReadU32(c.V0 - 27672u);
        c.A3 = c.A0;
        m.WriteU32(c.S0 + 24u, 0u);
        m.WriteU16(c.S0 + 30u, (ushort)0);
        m.WriteU32(c.S0 + 20u, c.S1);
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 11;
        c.V1 = c.S2 & 2047u;
        c.S2 = c.V0 | c.V1;
        // 0x8007CFDC gets A0 = 0, A3 = 0 and the rebased unit number S2 >> 11, which is 102 in the
        // example.
        c.A1 = c.S2 >> 11;
        c.RA = 0x800219F8;
        Dispatcher.Call(c, m, 0x8007CFDC);
        c.A0 = 2147614720u;
        c.A0 = c.A0 + 6332u;
        // The byte offset (904 in the example) goes to halfword +56 of the block at 2149515264 +
        // 1296, to the start offset at +16 that state 0 uses, and to 0x8007AB14 as A1.
        c.A1 = c.S2 & 2047u;
        c.V1 = 2149515264u;
        c.V1 = c.V1 + 1296u;
        c.V0 = 2147614720u;
        c.V0 = c.V0 + 6364u;
        m.WriteU16(c.V1 + 56u, (ushort)c.A1);
        m.WriteU32(c.V1 + 44u, c.V0);
        m.WriteU32(c.S0 + 16u, c.A1);
        c.RA = 0x80021A24;
        Dispatcher.Call(c, m, 0x8007AB14);
        c.V0 = c.S1;
        c.RA = m.ReadU32(c.SP + 8220u);
        c.S2 = m.ReadU32(c.SP + 8216u);
        c.S1 = m.ReadU32(c.SP + 8212u);
        c.S0 = m.ReadU32(c.SP + 8208u);
        c.SP = c.SP + 8224u;
    }

    /// <summary>
    /// Returns whatever 0x80077D5C returns for the table pointer at 2148073472 + 10352, A1 = 0 and
    /// index A0. gt2_ovr5_get_event_data uses the result as a record address.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80021A40(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24u;
        c.A2 = c.A0;
        c.V0 = 2148073472u;
        c.A0 = m.ReadU32(c.V0 + 10352u);
        m.WriteU32(c.SP + 16u, c.RA);
        c.A1 = 0u;
        c.RA = 0x80021A5C;
        Dispatcher.Call(c, m, 0x80077D5C);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Searches the table at 2148073472 + 10352 linearly, using the halfword at +14 as the entry
    /// count. For each index it takes the record from 0x80021A40 and passes the record's first
    /// halfword to 0x80077D88 with A1 = 0. That result and the argument A0 then go to 0x8008CF00.
    /// The first index where this returns 0 ends the search, and that record's address is returned;
    /// an empty table or no hit returns 0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_ovr5_get_event_data(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 40u;
        c.V0 = 2148073472u;
        m.WriteU32(c.SP + 28u, c.S3);
        c.S3 = m.ReadU32(c.V0 + 10352u);
        m.WriteU32(c.SP + 32u, c.S4);
        c.S4 = c.A0;
        m.WriteU32(c.SP + 36u, c.RA);
        m.WriteU32(c.SP + 24u, c.S2);
        m.WriteU32(c.SP + 20u, c.S1);
        m.WriteU32(c.SP + 16u, c.S0);
        c.S2 = (uint)m.ReadU16(c.S3 + 14u);
        c.S0 = 0u;
        bool found = false;
        if (c.S2 != 0u)
        {
            while (true)
            {
                c.A0 = c.S0;
                c.RA = 0x80021AAC;
                Dispatcher.Call(c, m, 0x80021A40);
                c.A0 = c.S3;
                c.S1 = c.V0;
                c.A2 = (uint)m.ReadU16(c.S1 + 0u);
                c.A1 = 0u;
                c.RA = 0x80021AC0;
                Dispatcher.Call(c, m, 0x80077D88);
                c.A0 = c.S4;
                c.A1 = c.V0;
                c.RA = 0x80021ACC;
                Dispatcher.Call(c, m, 0x8008CF00);
                // The index is bumped before the match test, so on a hit S0 is one past the match;
                // only S1, the record, is returned.
                c.S0 = c.S0 + 1u;
                if (c.V0 == 0u)
                {
                    found = true;
                    break;
                }
                c.V0 = (int)c.S0 < (int)c.S2 ? 1u : 0u;
                if (c.V0 == 0u)
                {
                    break;
                }
                Irq.Poll(c, m);
            }
        }
        c.V0 = found ? c.S1 : 0u;
        c.RA = m.ReadU32(c.SP + 36u);
        c.S4 = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Returns the result of 0x80077E80 for the table pointer at 2148073472 + 10348, A1 = 29 and
    /// the argument as A2.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_ovr5_get_main_car_part_number_by_car_id(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24u;
        c.A2 = c.A0;
        c.V0 = 2148073472u;
        c.A0 = m.ReadU32(c.V0 + 10348u);
        m.WriteU32(c.SP + 16u, c.RA);
        c.A1 = 29u;
        c.RA = 0x80021B28;
        Dispatcher.Call(c, m, 0x80077E80);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Fills word +0 and halfword +56 of the structure at A0 from the record that 0x80077D5C
    /// returns for table +10348, A1 = 29 and index A1. Word +0 becomes the record's first word ORed
    /// with a 5-bit byte field shifted left by 8, and halfword +56 becomes A1.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80021B38(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 48u;
        m.WriteU32(c.SP + 32u, c.S4);
        c.S4 = c.A0;
        m.WriteU32(c.SP + 36u, c.S5);
        c.S5 = c.A1;
        c.A1 = 29u;
        c.V0 = 2148073472u;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = m.ReadU32(c.V0 + 10348u);
        c.A2 = c.S5;
        m.WriteU32(c.SP + 40u, c.RA);
        m.WriteU32(c.SP + 28u, c.S3);
        m.WriteU32(c.SP + 24u, c.S2);
        m.WriteU32(c.SP + 16u, c.S0);
        c.A0 = c.S1;
        c.RA = 0x80021B78;
        Dispatcher.Call(c, m, 0x80077D5C);
        c.S0 = c.V0;
        c.S3 = m.ReadU32(c.S0 + 0u);
        c.S2 = (uint)m.ReadU8(c.S0 + 7u);
        c.V0 = c.S2 & 31u;
        // When the record's first word is 0, a second lookup with A1 = 5 and the halfword at A0+28
        // decides which byte is used: a nonzero byte at +14 of that record selects byte +6 instead
        // of byte +7.
        if (c.S3 == 0u)
        {
            c.A0 = c.S1;
            c.A2 = (uint)m.ReadU16(c.S4 + 28u);
            c.A1 = 5u;
            c.RA = 0x80021B9C;
            Dispatcher.Call(c, m, 0x80077D5C);
            c.V0 = (uint)m.ReadU8(c.V0 + 14u);
            if (c.V0 == 0u)
            {
                c.V0 = c.S2 & 31u;
            }
            else
            {
                c.S2 = (uint)m.ReadU8(c.S0 + 6u);
                c.V0 = c.S2 & 31u;
            }
        }
        // Example: with a first word of 0 and chosen byte 37, 37 & 31 = 5 and 5 << 8 = 1280, so
        // 1280 is stored.
        c.V0 = c.V0 << 8;
        c.V0 = c.S3 | c.V0;
        m.WriteU32(c.S4 + 0u, c.V0);
        m.WriteU16(c.S4 + 56u, (ushort)c.S5);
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
    /// Returns byte +7 (or byte +6 when A1 is nonzero) of the record that 0x80077D5C returns for
    /// table +10348, A1 = 29 and the value 0x80021B0C gives for A0. Unlike entry_80021B38, this
    /// does not mask the byte.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80021BEC(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.S0);
        m.WriteU32(c.SP + 20u, c.RA);
        c.S0 = c.A1;
        c.RA = 0x80021C00;
        Dispatcher.Call(c, m, 0x80021B0C);
        c.V1 = 2148073472u;
        c.A1 = 29u;
        c.A0 = m.ReadU32(c.V1 + 10348u);
        c.A2 = c.V0;
        c.RA = 0x80021C14;
        Dispatcher.Call(c, m, 0x80077D5C);
        c.V1 = (uint)m.ReadU8(c.V0 + 7u);
        if (c.S0 != 0u)
        {
            c.V1 = (uint)m.ReadU8(c.V0 + 6u);
        }
        c.RA = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.V0 = c.V1;
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Starts a packet chain at A0. It records A0 as the current header and clears the word count
    /// at 2147811328 + 10824. It sets the cached last value at +10820 to 4294967295, so
    /// entry_80021CB4 emits its next value unless that value is 4294967295. Returns A0 + 4, the
    /// first word after the header.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80021C38(CpuContext c, IMemory m)
    {
        c.V0 = 2148270080u;
        m.WriteU32(c.V0 - 27332u, c.A0);
        c.V0 = 2147811328u;
        c.V1 = 2147811328u;
        m.WriteU8(c.V0 + 10824u, (byte)0);
        c.V0 = 4294967295u;
        m.WriteU32(c.V1 + 10820u, c.V0);
        c.V0 = c.A0 + 4u;
    }

    /// <summary>
    /// Reserves A1 words at write position A0 in the current packet and returns where to write
    /// them. If count + A1 reaches 17 (signed), the current header gets the count in byte +3 and A0
    /// &lt;&lt; 8 through the left partial-word store at +2. A0 then becomes the new header, the
    /// words start at A0 + 4, and the count restarts at A1. Example: count 14 with A1 = 3 gives 17
    /// and opens a new packet; count 13 gives 16 and stays.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80021C5C(CpuContext c, IMemory m)
    {
        c.T0 = 2147811328u;
        c.A2 = (uint)m.ReadU8(c.T0 + 10824u);
        c.V0 = c.A2 + c.A1;
        c.V0 = (int)c.V0 < 17 ? 1u : 0u;
        c.A3 = c.A0;
        if (c.V0 == 0u)
        {
            c.V1 = 2148270080u;
            c.V0 = m.ReadU32(c.V1 - 27332u);
            c.A0 = c.A3 << 8;
            m.WriteU8(c.V0 + 3u, (byte)c.A2);
            c.V0 = m.ReadU32(c.V1 - 27332u);
            m.WriteWordLeft(c.V0 + 2u, c.A0);
            c.A2 = 0u;
            m.WriteU32(c.V1 - 27332u, c.A3);
            c.A3 = c.A3 + 4u;
            m.WriteU8(c.T0 + 10824u, (byte)0);
        }
        c.V0 = c.A2 + c.A1;
        m.WriteU8(c.T0 + 10824u, (byte)c.V0);
        c.V0 = c.A3;
    }

    /// <summary>
    /// Emits value A1 as one word unless it equals the cached last value at 2147811328 + 10820, in
    /// which case A0 is returned unchanged. On a change it updates the cache first, reserves one
    /// word through 0x80021C5C, stores A1 there and returns the position after it.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80021CB4(CpuContext c, IMemory m)
    {
        c.V1 = 2147811328u;
        c.V0 = m.ReadU32(c.V1 + 10820u);
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A1;
        m.WriteU32(c.SP + 20u, c.RA);
        if (c.V0 == c.S0)
        {
            c.V0 = c.A0;
        }
        else
        {
            c.A1 = 1u;
            m.WriteU32(c.V1 + 10820u, c.S0);
            c.RA = 0x80021CDC;
            Dispatcher.Call(c, m, 0x80021C5C);
            c.V1 = c.V0;
            c.V0 = c.V1 + 4u;
            m.WriteU32(c.V1, c.S0);
        }
        c.RA = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Closes the current packet by storing the count in header byte +3 and writing 4294967040,
    /// whose three upper bytes are all ones, through the left partial-word store at header + 2.
    /// Returns the header address and leaves the count and header globals as they are.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80021D00(CpuContext c, IMemory m)
    {
        c.V1 = 2148270080u;
        c.V0 = 2147811328u;
        c.A0 = m.ReadU32(c.V1 - 27332u);
        c.V0 = (uint)m.ReadU8(c.V0 + 10824u);
        c.A1 = 4294967040u;
        m.WriteU8(c.A0 + 3u, (byte)c.V0);
        c.V0 = m.ReadU32(c.V1 - 27332u);
        m.WriteWordLeft(c.V0 + 2u, c.A1);
        c.V0 = m.ReadU32(c.V1 - 27332u);
    }

    /// <summary>
    /// Emits a three-word entry built from A1, unless bit 512 of the word at 2148204544 - 29320 is
    /// set and the packed value S0 is 0; in that case A0 is returned unchanged.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80021D30(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 32u;
        // From the low halfword, bits 0-5 times 16 become S2 and bits 8-15 times 8 become S1; bits
        // 6-7 are dropped. Example: a low half of 517 gives S2 = 5 * 16 = 80 and S1 = 2 * 8 = 16.
        c.V0 = c.A1 & 63u;
        m.WriteU32(c.SP + 24u, c.S2);
        c.S2 = c.V0 << 4;
        c.V0 = c.A1 >> 5;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.V0 & 2040u;
        // The high halfword holds three 5-bit fields, each moved to the top of its own byte in S0:
        // bits 0-4 to 3-7, bits 5-9 to 11-15, and bits 10-14 to 19-23. Example: a high half of 31
        // gives S0 = 248.
        c.A1 = c.A1 >> 16;
        c.V1 = c.A1 & 32767u;
        c.A1 = c.A1 & 31u;
        c.A1 = c.A1 << 3;
        c.V0 = c.V1 << 6;
        c.V1 = (uint)((int)c.V1 >> 7);
        c.V1 = c.V1 & 248u;
        c.V0 = c.V0 & 63488u;
        c.A1 = c.A1 | c.V0;
        c.V0 = 2148204544u;
        c.V0 = m.ReadU32(c.V0 - 29320u);
        c.V1 = c.V1 << 16;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A1 | c.V1;
        c.V0 = c.V0 & 512u;
        m.WriteU32(c.SP + 28u, c.RA);
        if (c.V0 != 0u && c.S0 == 0u)
        {
            c.V0 = c.A0;
        }
        else
        {
            // Reserves three words through 0x80021C5C. The first gets S0 ORed with 1610612736,
            // followed by the halfwords S2, S1, 16 and 8, and the return value is the position
            // past all three words.
            c.A1 = 3u;
            c.RA = 0x80021DA0;
            Dispatcher.Call(c, m, 0x80021C5C);
            c.A0 = c.V0;
            c.V0 = c.A0 + 12u;
            c.A0 = c.A0 - 4u;
            c.V1 = 1610612736u;
            c.V1 = c.S0 | c.V1;
            m.WriteU32(c.A0 + 4u, c.V1);
            c.V1 = 16u;
            m.WriteU16(c.A0 + 12u, (ushort)c.V1);
            c.V1 = 8u;
            m.WriteU16(c.A0 + 8u, (ushort)c.S2);
            m.WriteU16(c.A0 + 10u, (ushort)c.S1);
            m.WriteU16(c.A0 + 14u, (ushort)c.V1);
        }
        c.RA = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }
}
