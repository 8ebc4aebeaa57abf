/*
 * Moves a block of memory from a source pointer in V1 to a destination in A0, using the CPU
 * context c for registers and the memory m for data, then leaves uint.MaxValue in V0 and pops a
 * 40-byte stack frame. In the first method the source is S2+34 and the destination is S2, which
 * gives a 34-byte move. Every other method resumes the same sequence part way through, and the
 * registers it reads must already hold what the earlier steps would have left. The copy uses whole
 * 32-bit words when both pointers are 4-byte aligned and left/right partial-word pairs otherwise,
 * 16 bytes per pass. Irq.Poll runs before each further pass, and two trailing bytes and the
 * register restore end the sequence.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;
public static partial class GranTurismo2 {
    /// <summary>
    /// Begins at the end test of an earlier 16-byte copy into A1, then runs the full move from
    /// S2+34 to S2.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80011068(CpuContext c, IMemory m) {
    // V1 has not reached V0, so that earlier copy is unfinished: A1 still takes its 16-byte step
    // and control goes back to its loop head at 0x80011044; the return keeps the rest of this
    // method from running in the same call.
    if (c.V1 != c.V0) {
        c.A1 = c.A1 + 16;
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x80011044);
        return;
    }
    // That loop is done. The two bytes at V1 and V1+1 go to the advanced A1; they are loaded
    // sign-extended but stored truncated to a byte, so each value written equals the byte read.
    c.A1 = c.A1 + 16;
    c.A3 = (uint)(sbyte)m.ReadU8(c.V1);
    c.T0 = (uint)(sbyte)m.ReadU8(c.V1 + 1);
    m.WriteU8(c.A1, (byte)c.A3);
    m.WriteU8(c.A1 + 1, (byte)c.T0);
    // The source starts 34 bytes past the destination; for example S2 = 0x1000 gives V1 = 0x1022.
    c.A0 = c.S2;
    c.V1 = c.A0 + 34;
    // OR-ing both addresses and masking with 3 gives zero only when both have their low two bits
    // clear. For S2 = 0x1000, 0x1022 | 0x1000 = 0x1022 and & 3 = 2, so the partial-word loop runs.
    c.V0 = c.V1 | c.A0;
    c.V0 = c.V0 & 3;
    if (c.V0 == 0) {
        // The end marker A0+66 is tested against the source pointer V1, not A0. With V1 = A0+34
        // the loop makes two passes of 16 bytes: for S2 = 0x1000, V1 goes 0x1022, 0x1032, then
        // 0x1042 matches the marker.
        c.V0 = c.A0 + 66;
        while (true) {
            // All four words of a block are read before any is written.
            c.A3 = m.ReadU32(c.V1);
            c.T0 = m.ReadU32(c.V1 + 4);
            c.T1 = m.ReadU32(c.V1 + 8);
            c.T2 = m.ReadU32(c.V1 + 12);
            m.WriteU32(c.A0, c.A3);
            m.WriteU32((c.A0 + 4), c.T0);
            m.WriteU32((c.A0 + 8), c.T1);
            m.WriteU32((c.A0 + 12), c.T2);
            c.V1 = c.V1 + 16;
            // The test comes before A0 advances, so on exit A0 still points at the last block
            // written.
            if (c.V1 == c.V0) {
                break;
            }
            c.A0 = c.A0 + 16;
            Irq.Poll(c, m);
        }
        // The last pass's 16-byte step is applied here so A0 lines up with V1 for the trailing
        // bytes; for S2 = 0x1000 A0 becomes 0x1020.
        c.A0 = c.A0 + 16;
    }
    else {
        c.V0 = c.A0 + 66;
        while (true) {
            // Each register is built from a left read at the word's highest byte address
            // (offset+3) and a right read at its lowest. Each call merges into the register's
            // current contents, which is why the old value is passed in, and only the pair
            // together yields the whole word.
            c.A3 = m.ReadWordLeft(c.A3, (c.V1 + 3));
            c.A3 = m.ReadWordRight(c.A3, c.V1);
            c.T0 = m.ReadWordLeft(c.T0, (c.V1 + 7));
            c.T0 = m.ReadWordRight(c.T0, (c.V1 + 4));
            c.T1 = m.ReadWordLeft(c.T1, (c.V1 + 11));
            c.T1 = m.ReadWordRight(c.T1, (c.V1 + 8));
            c.T2 = m.ReadWordLeft(c.T2, (c.V1 + 15));
            c.T2 = m.ReadWordRight(c.T2, (c.V1 + 12));
            // Stores mirror the reads: a left write at offset+3 and a right write at offset
            // together cover the four destination bytes whatever A0's alignment.
            m.WriteWordLeft((c.A0 + 3), c.A3);
            m.WriteWordRight(c.A0, c.A3);
            m.WriteWordLeft((c.A0 + 7), c.T0);
            m.WriteWordRight((c.A0 + 4), c.T0);
            m.WriteWordLeft((c.A0 + 11), c.T1);
            m.WriteWordRight((c.A0 + 8), c.T1);
            m.WriteWordLeft((c.A0 + 15), c.T2);
            m.WriteWordRight((c.A0 + 12), c.T2);
            c.V1 = c.V1 + 16;
            if (c.V1 == c.V0) {
                break;
            }
            c.A0 = c.A0 + 16;
            Irq.Poll(c, m);
        }
        c.A0 = c.A0 + 16;
    }
    // These two bytes bring the first method's move to 34: 32 from the loop plus 2. For S2 =
    // 0x1000 they come from 0x1042 and 0x1043 and land at 0x1020 and 0x1021, so the destination
    // ends below where the source starts.
    c.A3 = (uint)(sbyte)m.ReadU8(c.V1);
    c.T0 = (uint)(sbyte)m.ReadU8(c.V1 + 1);
    m.WriteU8(c.A0, (byte)c.A3);
    m.WriteU8(c.A0 + 1, (byte)c.T0);
    // The result is all ones, −1 as signed. RA and S0 to S3 are reloaded from SP+16..SP+32 before
    // SP drops by 40, since those offsets are relative to the frame still in place.
    c.V0 = uint.MaxValue;
    c.RA = m.ReadU32(c.SP + 32);
    c.S3 = m.ReadU32(c.SP + 28);
    c.S2 = m.ReadU32(c.SP + 24);
    c.S1 = m.ReadU32(c.SP + 20);
    c.S0 = m.ReadU32(c.SP + 16);
    c.SP = c.SP + 40;
    }
    /// <summary>
    /// Resumes at the alignment test with V1 and A0 already set by the caller; from there the copy,
    /// tail and frame pop match the first method.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80011088(CpuContext c, IMemory m) {
    c.V0 = c.V1 | c.A0;
    c.V0 = c.V0 & 3;
    if (c.V0 == 0) {
        c.V0 = c.A0 + 66;
        while (true) {
            c.A3 = m.ReadU32(c.V1);
            c.T0 = m.ReadU32(c.V1 + 4);
            c.T1 = m.ReadU32(c.V1 + 8);
            c.T2 = m.ReadU32(c.V1 + 12);
            m.WriteU32(c.A0, c.A3);
            m.WriteU32((c.A0 + 4), c.T0);
            m.WriteU32((c.A0 + 8), c.T1);
            m.WriteU32((c.A0 + 12), c.T2);
            c.V1 = c.V1 + 16;
            if (c.V1 == c.V0) {
                break;
            }
            c.A0 = c.A0 + 16;
            Irq.Poll(c, m);
        }
        c.A0 = c.A0 + 16;
    }
    else {
        c.V0 = c.A0 + 66;
        while (true) {
            c.A3 = m.ReadWordLeft(c.A3, (c.V1 + 3));
            c.A3 = m.ReadWordRight(c.A3, c.V1);
            c.T0 = m.ReadWordLeft(c.T0, (c.V1 + 7));
            c.T0 = m.ReadWordRight(c.T0, (c.V1 + 4));
            c.T1 = m.ReadWordLeft(c.T1, (c.V1 + 11));
            c.T1 = m.ReadWordRight(c.T1, (c.V1 + 8));
            c.T2 = m.ReadWordLeft(c.T2, (c.V1 + 15));
            c.T2 = m.ReadWordRight(c.T2, (c.V1 + 12));
            m.WriteWordLeft((c.A0 + 3), c.A3);
            m.WriteWordRight(c.A0, c.A3);
            m.WriteWordLeft((c.A0 + 7), c.T0);
            m.WriteWordRight((c.A0 + 4), c.T0);
            m.WriteWordLeft((c.A0 + 11), c.T1);
            m.WriteWordRight((c.A0 + 8), c.T1);
            m.WriteWordLeft((c.A0 + 15), c.T2);
            m.WriteWordRight((c.A0 + 12), c.T2);
            c.V1 = c.V1 + 16;
            if (c.V1 == c.V0) {
                break;
            }
            c.A0 = c.A0 + 16;
            Irq.Poll(c, m);
        }
        c.A0 = c.A0 + 16;
    }
    c.A3 = (uint)(sbyte)m.ReadU8(c.V1);
    c.T0 = (uint)(sbyte)m.ReadU8(c.V1 + 1);
    m.WriteU8(c.A0, (byte)c.A3);
    m.WriteU8(c.A0 + 1, (byte)c.T0);
    c.V0 = uint.MaxValue;
    c.RA = m.ReadU32(c.SP + 32);
    c.S3 = m.ReadU32(c.SP + 28);
    c.S2 = m.ReadU32(c.SP + 24);
    c.S1 = m.ReadU32(c.SP + 20);
    c.S0 = m.ReadU32(c.SP + 16);
    c.SP = c.SP + 40;
    }
    /// <summary>
    /// Resumes just after the mask, so V0 must already hold (V1 | A0) &amp; 3; zero selects the
    /// word loop.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80011090(CpuContext c, IMemory m) {
    if (c.V0 == 0) {
        c.V0 = c.A0 + 66;
        while (true) {
            c.A3 = m.ReadU32(c.V1);
            c.T0 = m.ReadU32(c.V1 + 4);
            c.T1 = m.ReadU32(c.V1 + 8);
            c.T2 = m.ReadU32(c.V1 + 12);
            m.WriteU32(c.A0, c.A3);
            m.WriteU32((c.A0 + 4), c.T0);
            m.WriteU32((c.A0 + 8), c.T1);
            m.WriteU32((c.A0 + 12), c.T2);
            c.V1 = c.V1 + 16;
            if (c.V1 == c.V0) {
                break;
            }
            c.A0 = c.A0 + 16;
            Irq.Poll(c, m);
        }
        c.A0 = c.A0 + 16;
    }
    else {
        c.V0 = c.A0 + 66;
        while (true) {
            c.A3 = m.ReadWordLeft(c.A3, (c.V1 + 3));
            c.A3 = m.ReadWordRight(c.A3, c.V1);
            c.T0 = m.ReadWordLeft(c.T0, (c.V1 + 7));
            c.T0 = m.ReadWordRight(c.T0, (c.V1 + 4));
            c.T1 = m.ReadWordLeft(c.T1, (c.V1 + 11));
            c.T1 = m.ReadWordRight(c.T1, (c.V1 + 8));
            c.T2 = m.ReadWordLeft(c.T2, (c.V1 + 15));
            c.T2 = m.ReadWordRight(c.T2, (c.V1 + 12));
            m.WriteWordLeft((c.A0 + 3), c.A3);
            m.WriteWordRight(c.A0, c.A3);
            m.WriteWordLeft((c.A0 + 7), c.T0);
            m.WriteWordRight((c.A0 + 4), c.T0);
            m.WriteWordLeft((c.A0 + 11), c.T1);
            m.WriteWordRight((c.A0 + 8), c.T1);
            m.WriteWordLeft((c.A0 + 15), c.T2);
            m.WriteWordRight((c.A0 + 12), c.T2);
            c.V1 = c.V1 + 16;
            if (c.V1 == c.V0) {
                break;
            }
            c.A0 = c.A0 + 16;
            Irq.Poll(c, m);
        }
        c.A0 = c.A0 + 16;
    }
    c.A3 = (uint)(sbyte)m.ReadU8(c.V1);
    c.T0 = (uint)(sbyte)m.ReadU8(c.V1 + 1);
    m.WriteU8(c.A0, (byte)c.A3);
    m.WriteU8(c.A0 + 1, (byte)c.T0);
    c.V0 = uint.MaxValue;
    c.RA = m.ReadU32(c.SP + 32);
    c.S3 = m.ReadU32(c.SP + 28);
    c.S2 = m.ReadU32(c.SP + 24);
    c.S1 = m.ReadU32(c.SP + 20);
    c.S0 = m.ReadU32(c.SP + 16);
    c.SP = c.SP + 40;
    }
    /// <summary>
    /// Enters the partial-word loop with no alignment test, recomputing the end marker from the A0
    /// given on entry.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80011094(CpuContext c, IMemory m) {
    c.V0 = c.A0 + 66;
    while (true) {
        c.A3 = m.ReadWordLeft(c.A3, (c.V1 + 3));
        c.A3 = m.ReadWordRight(c.A3, c.V1);
        c.T0 = m.ReadWordLeft(c.T0, (c.V1 + 7));
        c.T0 = m.ReadWordRight(c.T0, (c.V1 + 4));
        c.T1 = m.ReadWordLeft(c.T1, (c.V1 + 11));
        c.T1 = m.ReadWordRight(c.T1, (c.V1 + 8));
        c.T2 = m.ReadWordLeft(c.T2, (c.V1 + 15));
        c.T2 = m.ReadWordRight(c.T2, (c.V1 + 12));
        m.WriteWordLeft((c.A0 + 3), c.A3);
        m.WriteWordRight(c.A0, c.A3);
        m.WriteWordLeft((c.A0 + 7), c.T0);
        m.WriteWordRight((c.A0 + 4), c.T0);
        m.WriteWordLeft((c.A0 + 11), c.T1);
        m.WriteWordRight((c.A0 + 8), c.T1);
        m.WriteWordLeft((c.A0 + 15), c.T2);
        m.WriteWordRight((c.A0 + 12), c.T2);
        c.V1 = c.V1 + 16;
        if (c.V1 == c.V0) {
            break;
        }
        c.A0 = c.A0 + 16;
        Irq.Poll(c, m);
    }
    c.A0 = c.A0 + 16;
    c.A3 = (uint)(sbyte)m.ReadU8(c.V1);
    c.T0 = (uint)(sbyte)m.ReadU8(c.V1 + 1);
    m.WriteU8(c.A0, (byte)c.A3);
    m.WriteU8(c.A0 + 1, (byte)c.T0);
    c.V0 = uint.MaxValue;
    c.RA = m.ReadU32(c.SP + 32);
    c.S3 = m.ReadU32(c.SP + 28);
    c.S2 = m.ReadU32(c.SP + 24);
    c.S1 = m.ReadU32(c.SP + 20);
    c.S0 = m.ReadU32(c.SP + 16);
    c.SP = c.SP + 40;
    }
    /// <summary>
    /// Resumes inside a partial-word pass after A3 is complete and T0's left half has been merged,
    /// so T0 is finished by its right read. Further passes are not looped here but continue at the
    /// loop head 0x80011098 through the dispatcher.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800110A4(CpuContext c, IMemory m) {
    c.T0 = m.ReadWordRight(c.T0, (c.V1 + 4));
    c.T1 = m.ReadWordLeft(c.T1, (c.V1 + 11));
    c.T1 = m.ReadWordRight(c.T1, (c.V1 + 8));
    c.T2 = m.ReadWordLeft(c.T2, (c.V1 + 15));
    c.T2 = m.ReadWordRight(c.T2, (c.V1 + 12));
    m.WriteWordLeft((c.A0 + 3), c.A3);
    m.WriteWordRight(c.A0, c.A3);
    m.WriteWordLeft((c.A0 + 7), c.T0);
    m.WriteWordRight((c.A0 + 4), c.T0);
    m.WriteWordLeft((c.A0 + 11), c.T1);
    m.WriteWordRight((c.A0 + 8), c.T1);
    m.WriteWordLeft((c.A0 + 15), c.T2);
    m.WriteWordRight((c.A0 + 12), c.T2);
    c.V1 = c.V1 + 16;
    // Same back-edge as the loop: A0 steps by 16 and interrupts are polled before control moves to
    // the loop head.
    if (c.V1 != c.V0) {
        c.A0 = c.A0 + 16;
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x80011098);
        return;
    }
    c.A0 = c.A0 + 16;
    c.A3 = (uint)(sbyte)m.ReadU8(c.V1);
    c.T0 = (uint)(sbyte)m.ReadU8(c.V1 + 1);
    m.WriteU8(c.A0, (byte)c.A3);
    m.WriteU8(c.A0 + 1, (byte)c.T0);
    c.V0 = uint.MaxValue;
    c.RA = m.ReadU32(c.SP + 32);
    c.S3 = m.ReadU32(c.SP + 28);
    c.S2 = m.ReadU32(c.SP + 24);
    c.S1 = m.ReadU32(c.SP + 20);
    c.S0 = m.ReadU32(c.SP + 16);
    c.SP = c.SP + 40;
    }
    /// <summary>
    /// Resumes with A3 and T0 complete and the left half of T1 already merged.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800110AC(CpuContext c, IMemory m) {
    c.T1 = m.ReadWordRight(c.T1, (c.V1 + 8));
    c.T2 = m.ReadWordLeft(c.T2, (c.V1 + 15));
    c.T2 = m.ReadWordRight(c.T2, (c.V1 + 12));
    m.WriteWordLeft((c.A0 + 3), c.A3);
    m.WriteWordRight(c.A0, c.A3);
    m.WriteWordLeft((c.A0 + 7), c.T0);
    m.WriteWordRight((c.A0 + 4), c.T0);
    m.WriteWordLeft((c.A0 + 11), c.T1);
    m.WriteWordRight((c.A0 + 8), c.T1);
    m.WriteWordLeft((c.A0 + 15), c.T2);
    m.WriteWordRight((c.A0 + 12), c.T2);
    c.V1 = c.V1 + 16;
    if (c.V1 != c.V0) {
        c.A0 = c.A0 + 16;
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x80011098);
        return;
    }
    c.A0 = c.A0 + 16;
    c.A3 = (uint)(sbyte)m.ReadU8(c.V1);
    c.T0 = (uint)(sbyte)m.ReadU8(c.V1 + 1);
    m.WriteU8(c.A0, (byte)c.A3);
    m.WriteU8(c.A0 + 1, (byte)c.T0);
    c.V0 = uint.MaxValue;
    c.RA = m.ReadU32(c.SP + 32);
    c.S3 = m.ReadU32(c.SP + 28);
    c.S2 = m.ReadU32(c.SP + 24);
    c.S1 = m.ReadU32(c.SP + 20);
    c.S0 = m.ReadU32(c.SP + 16);
    c.SP = c.SP + 40;
    }
    /// <summary>
    /// Resumes with three words complete; only T2 remains to be read.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800110B0(CpuContext c, IMemory m) {
    c.T2 = m.ReadWordLeft(c.T2, (c.V1 + 15));
    c.T2 = m.ReadWordRight(c.T2, (c.V1 + 12));
    m.WriteWordLeft((c.A0 + 3), c.A3);
    m.WriteWordRight(c.A0, c.A3);
    m.WriteWordLeft((c.A0 + 7), c.T0);
    m.WriteWordRight((c.A0 + 4), c.T0);
    m.WriteWordLeft((c.A0 + 11), c.T1);
    m.WriteWordRight((c.A0 + 8), c.T1);
    m.WriteWordLeft((c.A0 + 15), c.T2);
    m.WriteWordRight((c.A0 + 12), c.T2);
    c.V1 = c.V1 + 16;
    if (c.V1 != c.V0) {
        c.A0 = c.A0 + 16;
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x80011098);
        return;
    }
    c.A0 = c.A0 + 16;
    c.A3 = (uint)(sbyte)m.ReadU8(c.V1);
    c.T0 = (uint)(sbyte)m.ReadU8(c.V1 + 1);
    m.WriteU8(c.A0, (byte)c.A3);
    m.WriteU8(c.A0 + 1, (byte)c.T0);
    c.V0 = uint.MaxValue;
    c.RA = m.ReadU32(c.SP + 32);
    c.S3 = m.ReadU32(c.SP + 28);
    c.S2 = m.ReadU32(c.SP + 24);
    c.S1 = m.ReadU32(c.SP + 20);
    c.S0 = m.ReadU32(c.SP + 16);
    c.SP = c.SP + 40;
    }
    /// <summary>
    /// Resumes with all four source words in A3, T0, T1 and T2, at the first store.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800110B8(CpuContext c, IMemory m) {
    m.WriteWordLeft((c.A0 + 3), c.A3);
    m.WriteWordRight(c.A0, c.A3);
    m.WriteWordLeft((c.A0 + 7), c.T0);
    m.WriteWordRight((c.A0 + 4), c.T0);
    m.WriteWordLeft((c.A0 + 11), c.T1);
    m.WriteWordRight((c.A0 + 8), c.T1);
    m.WriteWordLeft((c.A0 + 15), c.T2);
    m.WriteWordRight((c.A0 + 12), c.T2);
    c.V1 = c.V1 + 16;
    if (c.V1 != c.V0) {
        c.A0 = c.A0 + 16;
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x80011098);
        return;
    }
    c.A0 = c.A0 + 16;
    c.A3 = (uint)(sbyte)m.ReadU8(c.V1);
    c.T0 = (uint)(sbyte)m.ReadU8(c.V1 + 1);
    m.WriteU8(c.A0, (byte)c.A3);
    m.WriteU8(c.A0 + 1, (byte)c.T0);
    c.V0 = uint.MaxValue;
    c.RA = m.ReadU32(c.SP + 32);
    c.S3 = m.ReadU32(c.SP + 28);
    c.S2 = m.ReadU32(c.SP + 24);
    c.S1 = m.ReadU32(c.SP + 20);
    c.S0 = m.ReadU32(c.SP + 16);
    c.SP = c.SP + 40;
    }
    /// <summary>
    /// Resumes after the left half of the first word has already been stored at A0+3.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800110BC(CpuContext c, IMemory m) {
    m.WriteWordRight(c.A0, c.A3);
    m.WriteWordLeft((c.A0 + 7), c.T0);
    m.WriteWordRight((c.A0 + 4), c.T0);
    m.WriteWordLeft((c.A0 + 11), c.T1);
    m.WriteWordRight((c.A0 + 8), c.T1);
    m.WriteWordLeft((c.A0 + 15), c.T2);
    m.WriteWordRight((c.A0 + 12), c.T2);
    c.V1 = c.V1 + 16;
    if (c.V1 != c.V0) {
        c.A0 = c.A0 + 16;
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x80011098);
        return;
    }
    c.A0 = c.A0 + 16;
    c.A3 = (uint)(sbyte)m.ReadU8(c.V1);
    c.T0 = (uint)(sbyte)m.ReadU8(c.V1 + 1);
    m.WriteU8(c.A0, (byte)c.A3);
    m.WriteU8(c.A0 + 1, (byte)c.T0);
    c.V0 = uint.MaxValue;
    c.RA = m.ReadU32(c.SP + 32);
    c.S3 = m.ReadU32(c.SP + 28);
    c.S2 = m.ReadU32(c.SP + 24);
    c.S1 = m.ReadU32(c.SP + 20);
    c.S0 = m.ReadU32(c.SP + 16);
    c.SP = c.SP + 40;
    }
    /// <summary>
    /// Resumes with the first word stored and the left half of the second stored at A0+7.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800110C4(CpuContext c, IMemory m) {
    m.WriteWordRight((c.A0 + 4), c.T0);
    m.WriteWordLeft((c.A0 + 11), c.T1);
    m.WriteWordRight((c.A0 + 8), c.T1);
    m.WriteWordLeft((c.A0 + 15), c.T2);
    m.WriteWordRight((c.A0 + 12), c.T2);
    c.V1 = c.V1 + 16;
    if (c.V1 != c.V0) {
        c.A0 = c.A0 + 16;
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x80011098);
        return;
    }
    c.A0 = c.A0 + 16;
    c.A3 = (uint)(sbyte)m.ReadU8(c.V1);
    c.T0 = (uint)(sbyte)m.ReadU8(c.V1 + 1);
    m.WriteU8(c.A0, (byte)c.A3);
    m.WriteU8(c.A0 + 1, (byte)c.T0);
    c.V0 = uint.MaxValue;
    c.RA = m.ReadU32(c.SP + 32);
    c.S3 = m.ReadU32(c.SP + 28);
    c.S2 = m.ReadU32(c.SP + 24);
    c.S1 = m.ReadU32(c.SP + 20);
    c.S0 = m.ReadU32(c.SP + 16);
    c.SP = c.SP + 40;
    }
    /// <summary>
    /// Resumes at the final store of a pass, the right half of the fourth word at A0+12.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800110D4(CpuContext c, IMemory m) {
    m.WriteWordRight((c.A0 + 12), c.T2);
    c.V1 = c.V1 + 16;
    if (c.V1 != c.V0) {
        c.A0 = c.A0 + 16;
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x80011098);
        return;
    }
    c.A0 = c.A0 + 16;
    c.A3 = (uint)(sbyte)m.ReadU8(c.V1);
    c.T0 = (uint)(sbyte)m.ReadU8(c.V1 + 1);
    m.WriteU8(c.A0, (byte)c.A3);
    m.WriteU8(c.A0 + 1, (byte)c.T0);
    c.V0 = uint.MaxValue;
    c.RA = m.ReadU32(c.SP + 32);
    c.S3 = m.ReadU32(c.SP + 28);
    c.S2 = m.ReadU32(c.SP + 24);
    c.S1 = m.ReadU32(c.SP + 20);
    c.S0 = m.ReadU32(c.SP + 16);
    c.SP = c.SP + 40;
    }
    /// <summary>
    /// Resumes the word-aligned loop at its stores, with the four words already loaded; further
    /// passes continue at that loop's head 0x800110ec.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800110FC(CpuContext c, IMemory m) {
    m.WriteU32(c.A0, c.A3);
    m.WriteU32((c.A0 + 4), c.T0);
    m.WriteU32((c.A0 + 8), c.T1);
    m.WriteU32((c.A0 + 12), c.T2);
    c.V1 = c.V1 + 16;
    if (c.V1 != c.V0) {
        c.A0 = c.A0 + 16;
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x800110ec);
        return;
    }
    c.A0 = c.A0 + 16;
    c.A3 = (uint)(sbyte)m.ReadU8(c.V1);
    c.T0 = (uint)(sbyte)m.ReadU8(c.V1 + 1);
    m.WriteU8(c.A0, (byte)c.A3);
    m.WriteU8(c.A0 + 1, (byte)c.T0);
    c.V0 = uint.MaxValue;
    c.RA = m.ReadU32(c.SP + 32);
    c.S3 = m.ReadU32(c.SP + 28);
    c.S2 = m.ReadU32(c.SP + 24);
    c.S1 = m.ReadU32(c.SP + 20);
    c.S0 = m.ReadU32(c.SP + 16);
    c.SP = c.SP + 40;
    }
    /// <summary>
    /// Resumes at the pointer step after a full aligned block has been stored.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8001110C(CpuContext c, IMemory m) {
    c.V1 = c.V1 + 16;
    if (c.V1 != c.V0) {
        c.A0 = c.A0 + 16;
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x800110ec);
        return;
    }
    c.A0 = c.A0 + 16;
    c.A3 = (uint)(sbyte)m.ReadU8(c.V1);
    c.T0 = (uint)(sbyte)m.ReadU8(c.V1 + 1);
    m.WriteU8(c.A0, (byte)c.A3);
    m.WriteU8(c.A0 + 1, (byte)c.T0);
    c.V0 = uint.MaxValue;
    c.RA = m.ReadU32(c.SP + 32);
    c.S3 = m.ReadU32(c.SP + 28);
    c.S2 = m.ReadU32(c.SP + 24);
    c.S1 = m.ReadU32(c.SP + 20);
    c.S0 = m.ReadU32(c.SP + 16);
    c.SP = c.SP + 40;
    }
    /// <summary>
    /// Resumes after the first trailing byte is stored, so only the byte at A0+1 is written before
    /// the result and the frame pop.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80011124(CpuContext c, IMemory m) {
    m.WriteU8(c.A0 + 1, (byte)c.T0);
    c.V0 = uint.MaxValue;
    c.RA = m.ReadU32(c.SP + 32);
    c.S3 = m.ReadU32(c.SP + 28);
    c.S2 = m.ReadU32(c.SP + 24);
    c.S1 = m.ReadU32(c.SP + 20);
    c.S0 = m.ReadU32(c.SP + 16);
    c.SP = c.SP + 40;
    }
    /// <summary>
    /// Stores the byte at A0+1 as the tail does, but then adds one to S1 and continues at
    /// 0x80010f8c instead of returning, so the frame stays in place and nothing is reloaded from
    /// it.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80011128(CpuContext c, IMemory m) {
    m.WriteU8(c.A0 + 1, (byte)(c.T0));
    c.S1 = c.S1 + 1;
    Irq.Poll(c, m);
    Dispatcher.Call(c, m, 0x80010f8c);
    }
    /// <summary>
    /// Reloads only S1 and S0 before releasing the 40-byte frame; RA, S2 and S3 keep whatever
    /// values they hold on entry.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80011144(CpuContext c, IMemory m) {
    c.S1 = m.ReadU32(c.SP + 20);
    c.S0 = m.ReadU32(c.SP + 16);
    c.SP = c.SP + 40;
    }
}
