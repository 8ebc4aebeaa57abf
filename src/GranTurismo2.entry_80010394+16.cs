/*
 * Copies a 0x8C000-byte block in 16-byte chunks from a source address derived from a word in
 * memory to a fixed destination, then calls the routine at 0x80010228 and releases the 24-byte
 * stack frame, reloading RA and S0 from it. entry_80010394 runs the whole sequence, starting from
 * the tail of a preceding loop. The other entries resume the same sequence part-way, and each
 * expects the registers to hold what the skipped steps would have left there. The copy moves whole
 * words when source and destination are both 4-byte aligned, and uses left/right partial-word
 * accesses otherwise. The entries that resume inside a loop body do not loop locally: when another
 * chunk remains, they poll interrupts and re-enter through Dispatcher.Call at the loop head.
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
    /// Full sequence: first the last step of a preceding loop that stores through V1 and counts
    /// with S0, then the block copy, then the call and the frame release.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010394(CpuContext c, IMemory m)
    {
        // This is the fourth word of the preceding loop's 16-byte chunk. S0 advances by the same
        // 16 bytes, and that loop ends when S0 equals V0.
        m.WriteU32(c.V1 + 12, c.T2);
        c.S0 = c.S0 + 16;
        // V1 steps 16 on both branches, so it always points past the chunk just stored. While S0
        // is short of V0, control returns to the preceding loop's head at 0x80010378 after an
        // interrupt poll.
        if (c.S0 != c.V0)
        {
            c.V1 = c.V1 + 16;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80010378u);
        }
        else
        {
            c.V1 = c.V1 + 16;
            // Derived: 0x800B0000 - 26672 = 0x800B0000 - 0x6830 = 0x800A97D0. This destination is
            // kept in A0.
            c.V0 = 0x800B0000;
            c.V0 = (uint)((int)c.V0 - 26672);
            c.A0 = c.V0;
            c.V0 = 0x801E0000;
            // The offset is sign-extended from 16 bits. 13828 is positive, so the word is read
            // from 0x801E3604.
            c.V0 = m.ReadU32(c.V0 + (uint)(short)13828);
            // The mask 0xFFFFF800 clears the low 11 bits, rounding down to a multiple of 2048. For
            // example, 0x00012345 becomes 0x00012000.
            c.V1 = 4294965248u;
            c.V0 = c.V0 & c.V1;
            // Source = rounded word + destination, so the source always lies a multiple of 2048
            // bytes past A0, wrapping in 32 bits.
            c.V1 = c.V0 + c.A0;
            // ORing the two addresses and keeping bits 0–1 gives a nonzero value if either address
            // is not 4-byte aligned. For example, a source ending in 0x02 yields 2 and selects the
            // partial-word path.
            c.V0 = c.V1 | c.A0;
            c.V0 = c.V0 & 3;
            if (c.V0 != 0)
            {
                // Length is 0x80000 | 0xC000 = 0x8C000 = 573440 bytes. V0 becomes the end of the
                // source range.
                c.V0 = 524288u;
                c.V0 = c.V0 | 49152;
                c.V0 = c.V1 + c.V0;
                // The exit test compares for equality after each 16-byte step. It lands exactly on
                // V0 because 573440 is 35840 chunks of 16.
                while (true)
                {
					// i fixes this chunk's source address before V1 is advanced at the bottom.
					uint i = c.V1;
					// Each register is rebuilt from two partial reads covering bytes i..i+3. The
					// current register value is passed in so each half merges only the bytes it
					// covers.
					c.A3 = m.ReadWordLeft(c.A3, i + 3);
                    c.A3 = m.ReadWordRight(c.A3, i);
                    c.T0 = m.ReadWordLeft(c.T0, i + 7);
                    c.T0 = m.ReadWordRight(c.T0, i + 4);
                    c.T1 = m.ReadWordLeft(c.T1, i + 11);
                    c.T1 = m.ReadWordRight(c.T1, i + 8);
                    c.T2 = m.ReadWordLeft(c.T2, i + 15);
                    c.T2 = m.ReadWordRight(c.T2, i + 12);
                    // Stores are likewise split into left and right halves, so an unaligned A0
                    // still receives all four bytes of each word.
                    m.WriteWordLeft(c.A0 + 3, c.A3);
                    m.WriteWordRight(c.A0, c.A3);
                    m.WriteWordLeft(c.A0 + 7, c.T0);
                    m.WriteWordRight(c.A0 + 4, c.T0);
                    m.WriteWordLeft(c.A0 + 11, c.T1);
                    m.WriteWordRight(c.A0 + 8, c.T1);
                    m.WriteWordLeft(c.A0 + 15, c.T2);
                    m.WriteWordRight(c.A0 + 12, c.T2);
                    // V1 is advanced before the test, so the loop stops right after copying the
                    // chunk that ends at V0.
                    c.V1 = c.V1 + 16;
                    if (c.V1 == c.V0)
                    {
                        break;
                    }
                    else
                    {
                        // A0 is advanced here when continuing and after the loop on exit. It
                        // therefore moves 16 per chunk and ends just past the last chunk written.
                        c.A0 = c.A0 + 16;
                        // Interrupts are polled once per continuing iteration, never after the
                        // final chunk.
                        Irq.Poll(c, m);
                    }
                }
                c.A0 = c.A0 + 16;
            }
            else
            {
                c.V0 = 524288u;
                c.V0 = c.V0 | 49152;
                c.V0 = c.V1 + c.V0;
                while (true)
                {
                    // Aligned path: all four words of a chunk are loaded before any is stored,
                    // with the same end test and pointer stepping as the partial-word loop.
                    c.A3 = m.ReadU32(c.V1);
                    c.T0 = m.ReadU32(c.V1 + 4);
                    c.T1 = m.ReadU32(c.V1 + 8);
                    c.T2 = m.ReadU32(c.V1 + 12);
                    m.WriteU32(c.A0, c.A3);
                    m.WriteU32(c.A0 + 4, c.T0);
                    m.WriteU32(c.A0 + 8, c.T1);
                    m.WriteU32(c.A0 + 12, c.T2);
                    c.V1 = c.V1 + 16;
                    if (c.V1 == c.V0)
                    {
                        break;
                    }
                    else
                    {
                        c.A0 = c.A0 + 16;
                        Irq.Poll(c, m);
                    }
                }
                c.A0 = c.A0 + 16;
            }

            // RA is set before the call so the callee sees 0x8001046C as its return address. RA
            // and S0 are reloaded from SP+20 and SP+16, and the 24-byte frame is popped, only
            // after the call returns, because the callee may use RA and S0.
            c.RA = 0x8001046Cu;
            Dispatcher.Call(c, m, 0x80010228u);
            c.RA = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }
    }

    /// <summary>
    /// Resumes at the load of the source word. V0 must already hold 0x801E0000 and A0 the
    /// destination 0x800A97D0. The rest matches the copy and epilogue of entry_80010394.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800103B4(CpuContext c, IMemory m)
    {
        // Same read as in entry_80010394: with V0 = 0x801E0000 the address is 0x801E3604.
        c.V0 = m.ReadU32(c.V0 + (uint)(short)13828);
        c.V1 = 4294965248u;
        c.V0 = c.V0 & c.V1;
        c.V1 = c.V0 + c.A0;
        c.V0 = c.V1 | c.A0;
        c.V0 = c.V0 & 3;
        if (c.V0 != 0)
        {
            c.V0 = 524288u;
            c.V0 = c.V0 | 49152;
            c.V0 = c.V1 + c.V0;
            while (true)
            {
				uint i = c.V1;
				c.A3 = m.ReadWordLeft(c.A3, i + 3u);
                c.A3 = m.ReadWordRight(c.A3, i);
                c.T0 = m.ReadWordLeft(c.T0, i + 7);
                c.T0 = m.ReadWordRight(c.T0, i + 4);
                c.T1 = m.ReadWordLeft(c.T1, i + 11);
                c.T1 = m.ReadWordRight(c.T1, i + 8);
                c.T2 = m.ReadWordLeft(c.T2, i + 15);
                c.T2 = m.ReadWordRight(c.T2, i + 12);
                m.WriteWordLeft(c.A0 + 3, c.A3);
                m.WriteWordRight(c.A0, c.A3);
                m.WriteWordLeft(c.A0 + 7, c.T0);
                m.WriteWordRight(c.A0 + 4, c.T0);
                m.WriteWordLeft(c.A0 + 11, c.T1);
                m.WriteWordRight(c.A0 + 8, c.T1);
                m.WriteWordLeft(c.A0 + 15, c.T2);
                m.WriteWordRight(c.A0 + 12, c.T2);
                c.V1 = c.V1 + 16;
                if (c.V1 == c.V0)
                {
                    break;
                }
                else
                {
                    c.A0 = c.A0 + 16;
                    Irq.Poll(c, m);
                }
            }
            c.A0 = c.A0 + 16;
        }
        else
        {
            c.V0 = 524288u;
            c.V0 = c.V0 | 49152;
            c.V0 = c.V1 + c.V0;
            while (true)
            {
                c.A3 = m.ReadU32(c.V1);
                c.T0 = m.ReadU32(c.V1 + 4);
                c.T1 = m.ReadU32(c.V1 + 8);
                c.T2 = m.ReadU32(c.V1 + 12);
                m.WriteU32(c.A0, c.A3);
                m.WriteU32(c.A0 + 4, c.T0);
                m.WriteU32(c.A0 + 8, c.T1);
                m.WriteU32(c.A0 + 12, c.T2);
                c.V1 = c.V1 + 16;
                if (c.V1 == c.V0)
                {
                    break;
                }
                else
                {
                    c.A0 = c.A0 + 16;
                    Irq.Poll(c, m);
                }
            }
            c.A0 = c.A0 + 16;
        }

        c.RA = 0x8001046Cu;
        Dispatcher.Call(c, m, 0x80010228u);
        c.RA = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Resumes after rounding. V0 must hold the word already masked to a multiple of 2048 and A0
    /// the destination, and the source in V1 is derived from them.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800103C0(CpuContext c, IMemory m)
    {
        c.V1 = c.V0 + c.A0;
        c.V0 = c.V1 | c.A0;
        c.V0 = c.V0 & 3;
        if (c.V0 != 0)
        {
            c.V0 = 524288u;
            c.V0 = c.V0 | 49152;
            c.V0 = c.V1 + c.V0;
            while (true)
            {
				uint i = c.V1;
				c.A3 = m.ReadWordLeft(c.A3, i + 3u);
                c.A3 = m.ReadWordRight(c.A3, i);
                c.T0 = m.ReadWordLeft(c.T0, i + 7);
                c.T0 = m.ReadWordRight(c.T0, i + 4);
                c.T1 = m.ReadWordLeft(c.T1, i + 11);
                c.T1 = m.ReadWordRight(c.T1, i + 8);
                c.T2 = m.ReadWordLeft(c.T2, i + 15);
                c.T2 = m.ReadWordRight(c.T2, i + 12);
                m.WriteWordLeft(c.A0 + 3, c.A3);
                m.WriteWordRight(c.A0, c.A3);
                m.WriteWordLeft(c.A0 + 7, c.T0);
                m.WriteWordRight(c.A0 + 4, c.T0);
                m.WriteWordLeft(c.A0 + 11, c.T1);
                m.WriteWordRight(c.A0 + 8, c.T1);
                m.WriteWordLeft(c.A0 + 15, c.T2);
                m.WriteWordRight(c.A0 + 12, c.T2);
                c.V1 = c.V1 + 16;
                if (c.V1 == c.V0)
                {
                    break;
                }
                else
                {
                    c.A0 = c.A0 + 16;
                    Irq.Poll(c, m);
                }
            }
            c.A0 = c.A0 + 16;
        }
        else
        {
            c.V0 = 524288u;
            c.V0 = c.V0 | 49152;
            c.V0 = c.V1 + c.V0;
            while (true)
            {
                c.A3 = m.ReadU32(c.V1);
                c.T0 = m.ReadU32(c.V1 + 4);
                c.T1 = m.ReadU32(c.V1 + 8);
                c.T2 = m.ReadU32(c.V1 + 12);
                m.WriteU32(c.A0, c.A3);
                m.WriteU32(c.A0 + 4, c.T0);
                m.WriteU32(c.A0 + 8, c.T1);
                m.WriteU32(c.A0 + 12, c.T2);
                c.V1 = c.V1 + 16;
                if (c.V1 == c.V0)
                {
                    break;
                }
                else
                {
                    c.A0 = c.A0 + 16;
                    Irq.Poll(c, m);
                }
            }
            c.A0 = c.A0 + 16;
        }

        c.RA = 0x8001046Cu;
        Dispatcher.Call(c, m, 0x80010228u);
        c.RA = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Resumes at the alignment test. V0 must hold source OR destination and V1 the source; only
    /// the low two bits of V0 matter.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800103C8(CpuContext c, IMemory m)
    {
        c.V0 = c.V0 & 3;
        if (c.V0 != 0)
        {
            c.V0 = 524288u;
            c.V0 = c.V0 | 49152;
            c.V0 = c.V1 + c.V0;
            while (true)
            {
				uint i = c.V1;
				c.A3 = m.ReadWordLeft(c.A3, i + 3u);
                c.A3 = m.ReadWordRight(c.A3, i);
                c.T0 = m.ReadWordLeft(c.T0, i + 7);
                c.T0 = m.ReadWordRight(c.T0, i + 4);
                c.T1 = m.ReadWordLeft(c.T1, i + 11);
                c.T1 = m.ReadWordRight(c.T1, i + 8);
                c.T2 = m.ReadWordLeft(c.T2, i + 15);
                c.T2 = m.ReadWordRight(c.T2, i + 12);
                m.WriteWordLeft(c.A0 + 3, c.A3);
                m.WriteWordRight(c.A0, c.A3);
                m.WriteWordLeft(c.A0 + 7, c.T0);
                m.WriteWordRight(c.A0 + 4, c.T0);
                m.WriteWordLeft(c.A0 + 11, c.T1);
                m.WriteWordRight(c.A0 + 8, c.T1);
                m.WriteWordLeft(c.A0 + 15, c.T2);
                m.WriteWordRight(c.A0 + 12, c.T2);
                c.V1 = c.V1 + 16;
                if (c.V1 == c.V0)
                {
                    break;
                }
                else
                {
                    c.A0 = c.A0 + 16;
                    Irq.Poll(c, m);
                }
            }
            c.A0 = c.A0 + 16;
        }
        else
        {
            c.V0 = 524288u;
            c.V0 = c.V0 | 49152;
            c.V0 = c.V1 + c.V0;
            while (true)
            {
                c.A3 = m.ReadU32(c.V1);
                c.T0 = m.ReadU32(c.V1 + 4);
                c.T1 = m.ReadU32(c.V1 + 8);
                c.T2 = m.ReadU32(c.V1 + 12);
                m.WriteU32(c.A0, c.A3);
                m.WriteU32(c.A0 + 4, c.T0);
                m.WriteU32(c.A0 + 8, c.T1);
                m.WriteU32(c.A0 + 12, c.T2);
                c.V1 = c.V1 + 16;
                if (c.V1 == c.V0)
                {
                    break;
                }
                else
                {
                    c.A0 = c.A0 + 16;
                    Irq.Poll(c, m);
                }
            }
            c.A0 = c.A0 + 16;
        }

        c.RA = 0x8001046Cu;
        Dispatcher.Call(c, m, 0x80010228u);
        c.RA = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Enters the partial-word loop with V0 holding the byte count and V1 the source. V0 is turned
    /// into the end address, so a count that is not a multiple of 16 would never match the equality
    /// test.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800103D8(CpuContext c, IMemory m)
    {
        c.V0 = c.V1 + c.V0;
        while (true)
        {
			uint i = c.V1;
			c.A3 = m.ReadWordLeft(c.A3, i + 3u);
            c.A3 = m.ReadWordRight(c.A3, i);
            c.T0 = m.ReadWordLeft(c.T0, i + 7);
            c.T0 = m.ReadWordRight(c.T0, i + 4);
            c.T1 = m.ReadWordLeft(c.T1, i + 11);
            c.T1 = m.ReadWordRight(c.T1, i + 8);
            c.T2 = m.ReadWordLeft(c.T2, i + 15);
            c.T2 = m.ReadWordRight(c.T2, i + 12);
            m.WriteWordLeft(c.A0 + 3, c.A3);
            m.WriteWordRight(c.A0, c.A3);
            m.WriteWordLeft(c.A0 + 7, c.T0);
            m.WriteWordRight(c.A0 + 4, c.T0);
            m.WriteWordLeft(c.A0 + 11, c.T1);
            m.WriteWordRight(c.A0 + 8, c.T1);
            m.WriteWordLeft(c.A0 + 15, c.T2);
            m.WriteWordRight(c.A0 + 12, c.T2);
            c.V1 = c.V1 + 16;
            if (c.V1 == c.V0)
            {
                break;
            }
            else
            {
                c.A0 = c.A0 + 16;
                Irq.Poll(c, m);
            }
        }

        c.A0 = c.A0 + 16;
        c.RA = 0x8001046Cu;
        Dispatcher.Call(c, m, 0x80010228u);
        c.RA = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Resumes the first chunk of the partial-word loop after the left half of A3 was read. A3 must
    /// hold that partial value, and V1, V0 and A0 the loop state.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800103E0(CpuContext c, IMemory m)
    {
		uint i = c.V1;
		c.A3 = m.ReadWordRight(c.A3, i);
        c.T0 = m.ReadWordLeft(c.T0, i + 7);
        c.T0 = m.ReadWordRight(c.T0, i + 4);
        c.T1 = m.ReadWordLeft(c.T1, i + 11);
        c.T1 = m.ReadWordRight(c.T1, i + 8);
        c.T2 = m.ReadWordLeft(c.T2, i + 15);
        c.T2 = m.ReadWordRight(c.T2, i + 12);
        m.WriteWordLeft(c.A0 + 3, c.A3);
        m.WriteWordRight(c.A0, c.A3);
        m.WriteWordLeft(c.A0 + 7, c.T0);
        m.WriteWordRight(c.A0 + 4, c.T0);
        m.WriteWordLeft(c.A0 + 11, c.T1);
        m.WriteWordRight(c.A0 + 8, c.T1);
        m.WriteWordLeft(c.A0 + 15, c.T2);
        m.WriteWordRight(c.A0 + 12, c.T2);
        c.V1 = c.V1 + 16;
        // Continuing does not loop here: A0 is advanced, interrupts are polled and control
        // re-enters the loop head at 0x800103DC through the dispatcher.
        if (c.V1 != c.V0)
        {
            c.A0 = c.A0 + 16;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x800103DCu);
        }
        else
        {
            // Last chunk: the same A0 step, call and frame release as the end of the full loop.
            c.A0 = c.A0 + 16;
            c.RA = 0x8001046Cu;
            Dispatcher.Call(c, m, 0x80010228u);
            c.RA = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }
    }

    /// <summary>
    /// Resumes with A3 complete and T0 holding only its left half, read from i+7. The remaining
    /// partial reads and all eight stores follow.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800103E8(CpuContext c, IMemory m)
    {
		uint i = c.V1;
		c.T0 = m.ReadWordRight(c.T0, i + 4u);
        c.T1 = m.ReadWordLeft(c.T1, i + 11);
        c.T1 = m.ReadWordRight(c.T1, i + 8);
        c.T2 = m.ReadWordLeft(c.T2, i + 15);
        c.T2 = m.ReadWordRight(c.T2, i + 12);
        m.WriteWordLeft(c.A0 + 3, c.A3);
        m.WriteWordRight(c.A0, c.A3);
        m.WriteWordLeft(c.A0 + 7, c.T0);
        m.WriteWordRight(c.A0 + 4, c.T0);
        m.WriteWordLeft(c.A0 + 11, c.T1);
        m.WriteWordRight(c.A0 + 8, c.T1);
        m.WriteWordLeft(c.A0 + 15, c.T2);
        m.WriteWordRight(c.A0 + 12, c.T2);
        c.V1 = c.V1 + 16;
        if (c.V1 != c.V0)
        {
            c.A0 = c.A0 + 16;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x800103DCu);
        }
        else
        {
            c.A0 = c.A0 + 16;
            c.RA = 0x8001046Cu;
            Dispatcher.Call(c, m, 0x80010228u);
            c.RA = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }
    }

    /// <summary>
    /// Resumes with A3 and T0 complete and T1 holding its left half from i+11.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800103F0(CpuContext c, IMemory m)
    {
		uint i = c.V1;
		c.T1 = m.ReadWordRight(c.T1, i + 8u);
        c.T2 = m.ReadWordLeft(c.T2, i + 15);
        c.T2 = m.ReadWordRight(c.T2, i + 12);
        m.WriteWordLeft(c.A0 + 3, c.A3);
        m.WriteWordRight(c.A0, c.A3);
        m.WriteWordLeft(c.A0 + 7, c.T0);
        m.WriteWordRight(c.A0 + 4, c.T0);
        m.WriteWordLeft(c.A0 + 11, c.T1);
        m.WriteWordRight(c.A0 + 8, c.T1);
        m.WriteWordLeft(c.A0 + 15, c.T2);
        m.WriteWordRight(c.A0 + 12, c.T2);
        c.V1 = c.V1 + 16;
        if (c.V1 != c.V0)
        {
            c.A0 = c.A0 + 16;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x800103DCu);
        }
        else
        {
            c.A0 = c.A0 + 16;
            c.RA = 0x8001046Cu;
            Dispatcher.Call(c, m, 0x80010228u);
            c.RA = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }
    }

    /// <summary>
    /// Resumes after the first word was stored. T0, T1 and T2 must already hold the words for A0+4
    /// through A0+15.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010404(CpuContext c, IMemory m)
    {
        m.WriteWordLeft(c.A0 + 7, c.T0);
        m.WriteWordRight(c.A0 + 4, c.T0);
        m.WriteWordLeft(c.A0 + 11, c.T1);
        m.WriteWordRight(c.A0 + 8, c.T1);
        m.WriteWordLeft(c.A0 + 15, c.T2);
        m.WriteWordRight(c.A0 + 12, c.T2);
        // V1 still points at the chunk just copied; this step moves it to the next chunk before
        // the end test.
        c.V1 = c.V1 + 16;
        if (c.V1 != c.V0)
        {
            c.A0 = c.A0 + 16;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x800103DCu);
        }
        else
        {
            c.A0 = c.A0 + 16;
            c.RA = 0x8001046Cu;
            Dispatcher.Call(c, m, 0x80010228u);
            c.RA = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }
    }

    /// <summary>
    /// Resumes at the end test. V1 must already be advanced past the copied chunk, and A0 still
    /// points at it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010420(CpuContext c, IMemory m)
    {
        if (c.V1 != c.V0)
        {
            c.A0 = c.A0 + 16;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x800103DCu);
        }
        else
        {
            c.A0 = c.A0 + 16;
            c.RA = 0x8001046Cu;
            Dispatcher.Call(c, m, 0x80010228u);
            c.RA = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }
    }

    /// <summary>
    /// Only the tail: A0 must already be advanced past the last chunk. Calls 0x80010228 with return
    /// address 0x8001046C and then pops the 24-byte frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010428(CpuContext c, IMemory m)
    {
        c.RA = 0x8001046Cu;
        Dispatcher.Call(c, m, 0x80010228u);
        c.RA = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Resumes the aligned path with V0 holding 0x80000. ORing in 0xC000 gives the 0x8C000 length,
    /// which then becomes the end address.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001042C(CpuContext c, IMemory m)
    {
        c.V0 = c.V0 | 49152;
        c.V0 = c.V1 + c.V0;
        while (true)
        {
            c.A3 = m.ReadU32(c.V1);
            c.T0 = m.ReadU32(c.V1 + 4);
            c.T1 = m.ReadU32(c.V1 + 8);
            c.T2 = m.ReadU32(c.V1 + 12);
            m.WriteU32(c.A0, c.A3);
            m.WriteU32(c.A0 + 4, c.T0);
            m.WriteU32(c.A0 + 8, c.T1);
            m.WriteU32(c.A0 + 12, c.T2);
            c.V1 = c.V1 + 16;
            if (c.V1 == c.V0)
            {
                break;
            }
            else
            {
                c.A0 = c.A0 + 16;
                Irq.Poll(c, m);
            }
        }

        c.A0 = c.A0 + 16;
        c.RA = 0x8001046Cu;
        Dispatcher.Call(c, m, 0x80010228u);
        c.RA = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Resumes the aligned path with V0 holding the byte count 0x8C000 and V1 the source.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010434(CpuContext c, IMemory m)
    {
        c.V0 = c.V1 + c.V0;
        while (true)
        {
            c.A3 = m.ReadU32(c.V1);
            c.T0 = m.ReadU32(c.V1 + 4);
            c.T1 = m.ReadU32(c.V1 + 8);
            c.T2 = m.ReadU32(c.V1 + 12);
            m.WriteU32(c.A0, c.A3);
            m.WriteU32(c.A0 + 4, c.T0);
            m.WriteU32(c.A0 + 8, c.T1);
            m.WriteU32(c.A0 + 12, c.T2);
            c.V1 = c.V1 + 16;
            if (c.V1 == c.V0)
            {
                break;
            }
            else
            {
                c.A0 = c.A0 + 16;
                Irq.Poll(c, m);
            }
        }

        c.A0 = c.A0 + 16;
        c.RA = 0x8001046Cu;
        Dispatcher.Call(c, m, 0x80010228u);
        c.RA = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Resumes the aligned body after A3 was loaded from V1. Continuing chunks re-enter the aligned
    /// loop head at 0x80010438 through the dispatcher.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001043C(CpuContext c, IMemory m)
    {
        c.T0 = m.ReadU32(c.V1 + 4);
        c.T1 = m.ReadU32(c.V1 + 8);
        c.T2 = m.ReadU32(c.V1 + 12);
        m.WriteU32(c.A0, c.A3);
        m.WriteU32(c.A0 + 4, c.T0);
        m.WriteU32(c.A0 + 8, c.T1);
        m.WriteU32(c.A0 + 12, c.T2);
        c.V1 = c.V1 + 16;
        if (c.V1 != c.V0)
        {
            c.A0 = c.A0 + 16;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80010438u);
        }
        else
        {
            c.A0 = c.A0 + 16;
            c.RA = 0x8001046Cu;
            Dispatcher.Call(c, m, 0x80010228u);
            c.RA = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }
    }

    /// <summary>
    /// Resumes with A3 and T0 loaded; T1 and T2 are read here before the four stores.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010440(CpuContext c, IMemory m)
    {
        c.T1 = m.ReadU32(c.V1 + 8);
        c.T2 = m.ReadU32(c.V1 + 12);
        m.WriteU32(c.A0, c.A3);
        m.WriteU32(c.A0 + 4, c.T0);
        m.WriteU32(c.A0 + 8, c.T1);
        m.WriteU32(c.A0 + 12, c.T2);
        c.V1 = c.V1 + 16;
        if (c.V1 != c.V0)
        {
            c.A0 = c.A0 + 16;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80010438u);
        }
        else
        {
            c.A0 = c.A0 + 16;
            c.RA = 0x8001046Cu;
            Dispatcher.Call(c, m, 0x80010228u);
            c.RA = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }
    }

    /// <summary>
    /// Resumes after the first two words of the chunk were stored. T1 and T2 must still hold the
    /// words for A0+8 and A0+12.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010450(CpuContext c, IMemory m)
    {
        m.WriteU32(c.A0 + 8, c.T1);
        m.WriteU32(c.A0 + 12, c.T2);
        c.V1 = c.V1 + 16;
        if (c.V1 != c.V0)
        {
            c.A0 = c.A0 + 16;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80010438u);
        }
        else
        {
            c.A0 = c.A0 + 16;
            c.RA = 0x8001046Cu;
            Dispatcher.Call(c, m, 0x80010228u);
            c.RA = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }
    }

    /// <summary>
    /// Resumes after three stores; only the word at A0+12 remains before the end test.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010454(CpuContext c, IMemory m)
    {
        m.WriteU32(c.A0 + 12, c.T2);
        c.V1 = c.V1 + 16;
        if (c.V1 != c.V0)
        {
            c.A0 = c.A0 + 16;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80010438u);
        }
        else
        {
            c.A0 = c.A0 + 16;
            c.RA = 0x8001046Cu;
            Dispatcher.Call(c, m, 0x80010228u);
            c.RA = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }
    }
}
