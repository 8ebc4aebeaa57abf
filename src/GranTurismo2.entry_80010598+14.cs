/*
 * Copies fixed-size byte runs into a destination block at V0: T2, T3 and bytes 9 and 10 of the
 * record at T4 fill V0+26..32, eleven bytes from A1+5524 fill V0+33..43, and twenty bytes from
 * A0+28376 fill V0+62..81. Every method runs the tail of one shared copy sequence, each starting
 * further along it. A caller entering at a later method must already have T1–T4, V0, A0 and A1 set
 * as the skipped steps would have left them. All data moves through CpuContext registers and
 * IMemory, and no method returns a value. Every path ends the same way: S2 rises by one, Irq.Poll
 * runs, and Dispatcher.Call passes control to 0x800104F0 with T1 to T4 left by the last copy step.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Longest entry: T2 must already hold four bytes and T3 one byte, and T4 must address the
    /// first record; this entry stores them at V0+26..30, then performs both remaining runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010598(CpuContext c, IMemory m)
    {
        // Each Left/Right write pair addresses the two ends of one four-byte span (here V0+29 and
        // V0+26), so together they store all four bytes of T2 at that span, whatever its
        // alignment.
        m.WriteWordLeft(c.V0 + 29U, c.T2);
        m.WriteWordRight(c.V0 + 26U, c.T2);
        m.WriteU8(c.V0 + 30U, (byte)c.T3);
        // Bytes are read sign-extended into the register, but the (byte) casts on the writes keep
        // only the low eight bits. A byte 0xF0 is therefore stored back as 0xF0; only the register
        // keeps the widened 0xFFFFFFF0.
        c.T1 = (uint)(sbyte)m.ReadU8(c.T4 + 9U);
        c.T2 = (uint)(sbyte)m.ReadU8(c.T4 + 10U);
        m.WriteU8(c.V0 + 31U, (byte)c.T1);
        m.WriteU8(c.V0 + 32U, (byte)c.T2);
        // T4 is repointed at the second source; uint addition wraps, so for example A1 =
        // 0x80100000 gives 0x80101594. The eleven bytes at T4+0..10 land at V0+33..43.
        c.T4 = c.A1 + 5524U;
        // The old register value is passed in because each half of the pair replaces only part of
        // it. After both reads, the register holds exactly the four bytes T4+0..3 and nothing of
        // its earlier contents.
        c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3U);
        c.T1 = m.ReadWordRight(c.T1, c.T4);
        c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7U);
        c.T2 = m.ReadWordRight(c.T2, c.T4 + 4U);
        // Byte 8 is read on its own rather than as part of a word, so the second run is eleven
        // bytes long, not twelve.
        c.T3 = (uint)(sbyte)m.ReadU8(c.T4 + 8U);
        m.WriteWordLeft(c.V0 + 36U, c.T1);
        m.WriteWordRight(c.V0 + 33U, c.T1);
        m.WriteWordLeft(c.V0 + 40U, c.T2);
        m.WriteWordRight(c.V0 + 37U, c.T2);
        m.WriteU8(c.V0 + 41U, (byte)c.T3);
        // These byte reads reuse T1 and T2, overwriting the words just stored; the stores above
        // have to come first, or V0+33..40 would receive these bytes instead.
        c.T1 = (uint)(sbyte)m.ReadU8(c.T4 + 9U);
        c.T2 = (uint)(sbyte)m.ReadU8(c.T4 + 10U);
        m.WriteU8(c.V0 + 42U, (byte)c.T1);
        m.WriteU8(c.V0 + 43U, (byte)c.T2);
        // Third source: for example, A0 = 0x80000000 gives T4 = 0x80006ED8. Throughout this run,
        // destination offset equals source offset plus 62.
        c.T4 = c.A0 + 28376U;
        c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3U);
        c.T1 = m.ReadWordRight(c.T1, c.T4);
        c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7U);
        c.T2 = m.ReadWordRight(c.T2, c.T4 + 4U);
        // Three words are held at once in T1, T2 and T3 before any is stored. The last two words
        // reuse T1 and T2, so the stores in between must stay ahead of those reloads.
        c.T3 = m.ReadWordLeft(c.T3, c.T4 + 11U);
        c.T3 = m.ReadWordRight(c.T3, c.T4 + 8U);
        m.WriteWordLeft(c.V0 + 65U, c.T1);
        m.WriteWordRight(c.V0 + 62U, c.T1);
        m.WriteWordLeft(c.V0 + 69U, c.T2);
        m.WriteWordRight(c.V0 + 66U, c.T2);
        m.WriteWordLeft(c.V0 + 73U, c.T3);
        m.WriteWordRight(c.V0 + 70U, c.T3);
        // Source bytes 12..19 follow in T1 and T2; T3 keeps bytes 8..11 afterwards, since it is
        // not reloaded.
        c.T1 = m.ReadWordLeft(c.T1, c.T4 + 15U);
        c.T1 = m.ReadWordRight(c.T1, c.T4 + 12U);
        c.T2 = m.ReadWordLeft(c.T2, c.T4 + 19U);
        c.T2 = m.ReadWordRight(c.T2, c.T4 + 16U);
        m.WriteWordLeft(c.V0 + 77U, c.T1);
        m.WriteWordRight(c.V0 + 74U, c.T1);
        m.WriteWordLeft(c.V0 + 81U, c.T2);
        m.WriteWordRight(c.V0 + 78U, c.T2);
        // S2 rises by exactly one on every path, whichever entry ran, and the poll gives pending
        // interrupts a turn before control moves on.
        c.S2 += 1U;
        Irq.Poll(c, m);
        // When the target runs, T1 holds source bytes 12..15, T2 bytes 16..19, T3 bytes 8..11, and
        // T4 still equals A0+28376.
        Dispatcher.Call(c, m, 0x800104F0U);
    }

    /// <summary>
    /// Starts one step later: T1 must already hold byte 9 of the first record, and T4 must still
    /// address that record, since only byte 10 is read here. V0+26..30 is not written, so it must
    /// already be filled.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800105A8(CpuContext c, IMemory m)
    {
        c.T2 = (uint)(sbyte)m.ReadU8(c.T4 + 10U);
        m.WriteU8(c.V0 + 31U, (byte)c.T1);
        m.WriteU8(c.V0 + 32U, (byte)c.T2);
        c.T4 = c.A1 + 5524U;
        c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3U);
        c.T1 = m.ReadWordRight(c.T1, c.T4);
        c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7U);
        c.T2 = m.ReadWordRight(c.T2, c.T4 + 4U);
        c.T3 = (uint)(sbyte)m.ReadU8(c.T4 + 8U);
        m.WriteWordLeft(c.V0 + 36U, c.T1);
        m.WriteWordRight(c.V0 + 33U, c.T1);
        m.WriteWordLeft(c.V0 + 40U, c.T2);
        m.WriteWordRight(c.V0 + 37U, c.T2);
        m.WriteU8(c.V0 + 41U, (byte)c.T3);
        c.T1 = (uint)(sbyte)m.ReadU8(c.T4 + 9U);
        c.T2 = (uint)(sbyte)m.ReadU8(c.T4 + 10U);
        m.WriteU8(c.V0 + 42U, (byte)c.T1);
        m.WriteU8(c.V0 + 43U, (byte)c.T2);
        c.T4 = c.A0 + 28376U;
        c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3U);
        c.T1 = m.ReadWordRight(c.T1, c.T4);
        c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7U);
        c.T2 = m.ReadWordRight(c.T2, c.T4 + 4U);
        c.T3 = m.ReadWordLeft(c.T3, c.T4 + 11U);
        c.T3 = m.ReadWordRight(c.T3, c.T4 + 8U);
        m.WriteWordLeft(c.V0 + 65U, c.T1);
        m.WriteWordRight(c.V0 + 62U, c.T1);
        m.WriteWordLeft(c.V0 + 69U, c.T2);
        m.WriteWordRight(c.V0 + 66U, c.T2);
        m.WriteWordLeft(c.V0 + 73U, c.T3);
        m.WriteWordRight(c.V0 + 70U, c.T3);
        c.T1 = m.ReadWordLeft(c.T1, c.T4 + 15U);
        c.T1 = m.ReadWordRight(c.T1, c.T4 + 12U);
        c.T2 = m.ReadWordLeft(c.T2, c.T4 + 19U);
        c.T2 = m.ReadWordRight(c.T2, c.T4 + 16U);
        m.WriteWordLeft(c.V0 + 77U, c.T1);
        m.WriteWordRight(c.V0 + 74U, c.T1);
        m.WriteWordLeft(c.V0 + 81U, c.T2);
        m.WriteWordRight(c.V0 + 78U, c.T2);
        c.S2 += 1U;
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x800104F0U);
    }

    /// <summary>
    /// Enters with T1 and T2 already loaded from bytes 9 and 10 of the first record, and stores
    /// only those two bytes before moving on to the A1+5524 run.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800105AC(CpuContext c, IMemory m)
    {
        m.WriteU8(c.V0 + 31U, (byte)c.T1);
        m.WriteU8(c.V0 + 32U, (byte)c.T2);
        c.T4 = c.A1 + 5524U;
        c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3U);
        c.T1 = m.ReadWordRight(c.T1, c.T4);
        c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7U);
        c.T2 = m.ReadWordRight(c.T2, c.T4 + 4U);
        c.T3 = (uint)(sbyte)m.ReadU8(c.T4 + 8U);
        m.WriteWordLeft(c.V0 + 36U, c.T1);
        m.WriteWordRight(c.V0 + 33U, c.T1);
        m.WriteWordLeft(c.V0 + 40U, c.T2);
        m.WriteWordRight(c.V0 + 37U, c.T2);
        m.WriteU8(c.V0 + 41U, (byte)c.T3);
        c.T1 = (uint)(sbyte)m.ReadU8(c.T4 + 9U);
        c.T2 = (uint)(sbyte)m.ReadU8(c.T4 + 10U);
        m.WriteU8(c.V0 + 42U, (byte)c.T1);
        m.WriteU8(c.V0 + 43U, (byte)c.T2);
        c.T4 = c.A0 + 28376U;
        c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3U);
        c.T1 = m.ReadWordRight(c.T1, c.T4);
        c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7U);
        c.T2 = m.ReadWordRight(c.T2, c.T4 + 4U);
        c.T3 = m.ReadWordLeft(c.T3, c.T4 + 11U);
        c.T3 = m.ReadWordRight(c.T3, c.T4 + 8U);
        m.WriteWordLeft(c.V0 + 65U, c.T1);
        m.WriteWordRight(c.V0 + 62U, c.T1);
        m.WriteWordLeft(c.V0 + 69U, c.T2);
        m.WriteWordRight(c.V0 + 66U, c.T2);
        m.WriteWordLeft(c.V0 + 73U, c.T3);
        m.WriteWordRight(c.V0 + 70U, c.T3);
        c.T1 = m.ReadWordLeft(c.T1, c.T4 + 15U);
        c.T1 = m.ReadWordRight(c.T1, c.T4 + 12U);
        c.T2 = m.ReadWordLeft(c.T2, c.T4 + 19U);
        c.T2 = m.ReadWordRight(c.T2, c.T4 + 16U);
        m.WriteWordLeft(c.V0 + 77U, c.T1);
        m.WriteWordRight(c.V0 + 74U, c.T1);
        m.WriteWordLeft(c.V0 + 81U, c.T2);
        m.WriteWordRight(c.V0 + 78U, c.T2);
        c.S2 += 1U;
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x800104F0U);
    }

    /// <summary>
    /// Begins inside the second run: T4 must already equal A1+5524, and T1 must hold the left half
    /// read from T4+3. The right-half read here then completes bytes 0..3. A different T4 would mix
    /// bytes from two places.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800105BC(CpuContext c, IMemory m)
    {
        c.T1 = m.ReadWordRight(c.T1, c.T4);
        c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7U);
        c.T2 = m.ReadWordRight(c.T2, c.T4 + 4U);
        c.T3 = (uint)(sbyte)m.ReadU8(c.T4 + 8U);
        m.WriteWordLeft(c.V0 + 36U, c.T1);
        m.WriteWordRight(c.V0 + 33U, c.T1);
        m.WriteWordLeft(c.V0 + 40U, c.T2);
        m.WriteWordRight(c.V0 + 37U, c.T2);
        m.WriteU8(c.V0 + 41U, (byte)c.T3);
        c.T1 = (uint)(sbyte)m.ReadU8(c.T4 + 9U);
        c.T2 = (uint)(sbyte)m.ReadU8(c.T4 + 10U);
        m.WriteU8(c.V0 + 42U, (byte)c.T1);
        m.WriteU8(c.V0 + 43U, (byte)c.T2);
        c.T4 = c.A0 + 28376U;
        c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3U);
        c.T1 = m.ReadWordRight(c.T1, c.T4);
        c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7U);
        c.T2 = m.ReadWordRight(c.T2, c.T4 + 4U);
        c.T3 = m.ReadWordLeft(c.T3, c.T4 + 11U);
        c.T3 = m.ReadWordRight(c.T3, c.T4 + 8U);
        m.WriteWordLeft(c.V0 + 65U, c.T1);
        m.WriteWordRight(c.V0 + 62U, c.T1);
        m.WriteWordLeft(c.V0 + 69U, c.T2);
        m.WriteWordRight(c.V0 + 66U, c.T2);
        m.WriteWordLeft(c.V0 + 73U, c.T3);
        m.WriteWordRight(c.V0 + 70U, c.T3);
        c.T1 = m.ReadWordLeft(c.T1, c.T4 + 15U);
        c.T1 = m.ReadWordRight(c.T1, c.T4 + 12U);
        c.T2 = m.ReadWordLeft(c.T2, c.T4 + 19U);
        c.T2 = m.ReadWordRight(c.T2, c.T4 + 16U);
        m.WriteWordLeft(c.V0 + 77U, c.T1);
        m.WriteWordRight(c.V0 + 74U, c.T1);
        m.WriteWordLeft(c.V0 + 81U, c.T2);
        m.WriteWordRight(c.V0 + 78U, c.T2);
        c.S2 += 1U;
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x800104F0U);
    }

    /// <summary>
    /// Expects T1 already complete for bytes 0..3 of the A1+5524 run and T4 pointing there; this
    /// entry loads T2 and byte 8 itself.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800105C0(CpuContext c, IMemory m)
    {
        c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7U);
        c.T2 = m.ReadWordRight(c.T2, c.T4 + 4U);
        c.T3 = (uint)(sbyte)m.ReadU8(c.T4 + 8U);
        m.WriteWordLeft(c.V0 + 36U, c.T1);
        m.WriteWordRight(c.V0 + 33U, c.T1);
        m.WriteWordLeft(c.V0 + 40U, c.T2);
        m.WriteWordRight(c.V0 + 37U, c.T2);
        m.WriteU8(c.V0 + 41U, (byte)c.T3);
        c.T1 = (uint)(sbyte)m.ReadU8(c.T4 + 9U);
        c.T2 = (uint)(sbyte)m.ReadU8(c.T4 + 10U);
        m.WriteU8(c.V0 + 42U, (byte)c.T1);
        m.WriteU8(c.V0 + 43U, (byte)c.T2);
        c.T4 = c.A0 + 28376U;
        c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3U);
        c.T1 = m.ReadWordRight(c.T1, c.T4);
        c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7U);
        c.T2 = m.ReadWordRight(c.T2, c.T4 + 4U);
        c.T3 = m.ReadWordLeft(c.T3, c.T4 + 11U);
        c.T3 = m.ReadWordRight(c.T3, c.T4 + 8U);
        m.WriteWordLeft(c.V0 + 65U, c.T1);
        m.WriteWordRight(c.V0 + 62U, c.T1);
        m.WriteWordLeft(c.V0 + 69U, c.T2);
        m.WriteWordRight(c.V0 + 66U, c.T2);
        m.WriteWordLeft(c.V0 + 73U, c.T3);
        m.WriteWordRight(c.V0 + 70U, c.T3);
        c.T1 = m.ReadWordLeft(c.T1, c.T4 + 15U);
        c.T1 = m.ReadWordRight(c.T1, c.T4 + 12U);
        c.T2 = m.ReadWordLeft(c.T2, c.T4 + 19U);
        c.T2 = m.ReadWordRight(c.T2, c.T4 + 16U);
        m.WriteWordLeft(c.V0 + 77U, c.T1);
        m.WriteWordRight(c.V0 + 74U, c.T1);
        m.WriteWordLeft(c.V0 + 81U, c.T2);
        m.WriteWordRight(c.V0 + 78U, c.T2);
        c.S2 += 1U;
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x800104F0U);
    }

    /// <summary>
    /// Expects T1 and T2 both complete; only byte 8 of the second run is loaded before the stores.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800105C8(CpuContext c, IMemory m)
    {
        c.T3 = (uint)(sbyte)m.ReadU8(c.T4 + 8U);
        m.WriteWordLeft(c.V0 + 36U, c.T1);
        m.WriteWordRight(c.V0 + 33U, c.T1);
        m.WriteWordLeft(c.V0 + 40U, c.T2);
        m.WriteWordRight(c.V0 + 37U, c.T2);
        m.WriteU8(c.V0 + 41U, (byte)c.T3);
        c.T1 = (uint)(sbyte)m.ReadU8(c.T4 + 9U);
        c.T2 = (uint)(sbyte)m.ReadU8(c.T4 + 10U);
        m.WriteU8(c.V0 + 42U, (byte)c.T1);
        m.WriteU8(c.V0 + 43U, (byte)c.T2);
        c.T4 = c.A0 + 28376U;
        c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3U);
        c.T1 = m.ReadWordRight(c.T1, c.T4);
        c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7U);
        c.T2 = m.ReadWordRight(c.T2, c.T4 + 4U);
        c.T3 = m.ReadWordLeft(c.T3, c.T4 + 11U);
        c.T3 = m.ReadWordRight(c.T3, c.T4 + 8U);
        m.WriteWordLeft(c.V0 + 65U, c.T1);
        m.WriteWordRight(c.V0 + 62U, c.T1);
        m.WriteWordLeft(c.V0 + 69U, c.T2);
        m.WriteWordRight(c.V0 + 66U, c.T2);
        m.WriteWordLeft(c.V0 + 73U, c.T3);
        m.WriteWordRight(c.V0 + 70U, c.T3);
        c.T1 = m.ReadWordLeft(c.T1, c.T4 + 15U);
        c.T1 = m.ReadWordRight(c.T1, c.T4 + 12U);
        c.T2 = m.ReadWordLeft(c.T2, c.T4 + 19U);
        c.T2 = m.ReadWordRight(c.T2, c.T4 + 16U);
        m.WriteWordLeft(c.V0 + 77U, c.T1);
        m.WriteWordRight(c.V0 + 74U, c.T1);
        m.WriteWordLeft(c.V0 + 81U, c.T2);
        m.WriteWordRight(c.V0 + 78U, c.T2);
        c.S2 += 1U;
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x800104F0U);
    }

    /// <summary>
    /// Skips the store of T1, so V0+33..36 must already be written. T2, T3 and T4 must still hold
    /// the second run's second word, byte 8 and base.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800105D4(CpuContext c, IMemory m)
    {
        m.WriteWordLeft(c.V0 + 40U, c.T2);
        m.WriteWordRight(c.V0 + 37U, c.T2);
        m.WriteU8(c.V0 + 41U, (byte)c.T3);
        c.T1 = (uint)(sbyte)m.ReadU8(c.T4 + 9U);
        c.T2 = (uint)(sbyte)m.ReadU8(c.T4 + 10U);
        m.WriteU8(c.V0 + 42U, (byte)c.T1);
        m.WriteU8(c.V0 + 43U, (byte)c.T2);
        c.T4 = c.A0 + 28376U;
        c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3U);
        c.T1 = m.ReadWordRight(c.T1, c.T4);
        c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7U);
        c.T2 = m.ReadWordRight(c.T2, c.T4 + 4U);
        c.T3 = m.ReadWordLeft(c.T3, c.T4 + 11U);
        c.T3 = m.ReadWordRight(c.T3, c.T4 + 8U);
        m.WriteWordLeft(c.V0 + 65U, c.T1);
        m.WriteWordRight(c.V0 + 62U, c.T1);
        m.WriteWordLeft(c.V0 + 69U, c.T2);
        m.WriteWordRight(c.V0 + 66U, c.T2);
        m.WriteWordLeft(c.V0 + 73U, c.T3);
        m.WriteWordRight(c.V0 + 70U, c.T3);
        c.T1 = m.ReadWordLeft(c.T1, c.T4 + 15U);
        c.T1 = m.ReadWordRight(c.T1, c.T4 + 12U);
        c.T2 = m.ReadWordLeft(c.T2, c.T4 + 19U);
        c.T2 = m.ReadWordRight(c.T2, c.T4 + 16U);
        m.WriteWordLeft(c.V0 + 77U, c.T1);
        m.WriteWordRight(c.V0 + 74U, c.T1);
        m.WriteWordLeft(c.V0 + 81U, c.T2);
        m.WriteWordRight(c.V0 + 78U, c.T2);
        c.S2 += 1U;
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x800104F0U);
    }

    /// <summary>
    /// Starts at the last two bytes of the second run, reading them from T4+9 and T4+10, then
    /// performs the whole twenty-byte run from A0+28376.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800105E0(CpuContext c, IMemory m)
    {
        c.T1 = (uint)(sbyte)m.ReadU8(c.T4 + 9U);
        c.T2 = (uint)(sbyte)m.ReadU8(c.T4 + 10U);
        m.WriteU8(c.V0 + 42U, (byte)c.T1);
        m.WriteU8(c.V0 + 43U, (byte)c.T2);
        c.T4 = c.A0 + 28376U;
        c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3U);
        c.T1 = m.ReadWordRight(c.T1, c.T4);
        c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7U);
        c.T2 = m.ReadWordRight(c.T2, c.T4 + 4U);
        c.T3 = m.ReadWordLeft(c.T3, c.T4 + 11U);
        c.T3 = m.ReadWordRight(c.T3, c.T4 + 8U);
        m.WriteWordLeft(c.V0 + 65U, c.T1);
        m.WriteWordRight(c.V0 + 62U, c.T1);
        m.WriteWordLeft(c.V0 + 69U, c.T2);
        m.WriteWordRight(c.V0 + 66U, c.T2);
        m.WriteWordLeft(c.V0 + 73U, c.T3);
        m.WriteWordRight(c.V0 + 70U, c.T3);
        c.T1 = m.ReadWordLeft(c.T1, c.T4 + 15U);
        c.T1 = m.ReadWordRight(c.T1, c.T4 + 12U);
        c.T2 = m.ReadWordLeft(c.T2, c.T4 + 19U);
        c.T2 = m.ReadWordRight(c.T2, c.T4 + 16U);
        m.WriteWordLeft(c.V0 + 77U, c.T1);
        m.WriteWordRight(c.V0 + 74U, c.T1);
        m.WriteWordLeft(c.V0 + 81U, c.T2);
        m.WriteWordRight(c.V0 + 78U, c.T2);
        c.S2 += 1U;
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x800104F0U);
    }

    /// <summary>
    /// Begins midway through loading the third run: T4 must equal A0+28376, T1 must hold bytes
    /// 0..3, and T2 its left half from T4+7.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010600(CpuContext c, IMemory m)
    {
        c.T2 = m.ReadWordRight(c.T2, c.T4 + 4U);
        c.T3 = m.ReadWordLeft(c.T3, c.T4 + 11U);
        c.T3 = m.ReadWordRight(c.T3, c.T4 + 8U);
        m.WriteWordLeft(c.V0 + 65U, c.T1);
        m.WriteWordRight(c.V0 + 62U, c.T1);
        m.WriteWordLeft(c.V0 + 69U, c.T2);
        m.WriteWordRight(c.V0 + 66U, c.T2);
        m.WriteWordLeft(c.V0 + 73U, c.T3);
        m.WriteWordRight(c.V0 + 70U, c.T3);
        c.T1 = m.ReadWordLeft(c.T1, c.T4 + 15U);
        c.T1 = m.ReadWordRight(c.T1, c.T4 + 12U);
        c.T2 = m.ReadWordLeft(c.T2, c.T4 + 19U);
        c.T2 = m.ReadWordRight(c.T2, c.T4 + 16U);
        m.WriteWordLeft(c.V0 + 77U, c.T1);
        m.WriteWordRight(c.V0 + 74U, c.T1);
        m.WriteWordLeft(c.V0 + 81U, c.T2);
        m.WriteWordRight(c.V0 + 78U, c.T2);
        c.S2 += 1U;
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x800104F0U);
    }

    /// <summary>
    /// Needs T1 and T2 complete and T3 holding its left half from T4+11; the right-half read here
    /// finishes bytes 8..11.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010608(CpuContext c, IMemory m)
    {
        c.T3 = m.ReadWordRight(c.T3, c.T4 + 8U);
        m.WriteWordLeft(c.V0 + 65U, c.T1);
        m.WriteWordRight(c.V0 + 62U, c.T1);
        m.WriteWordLeft(c.V0 + 69U, c.T2);
        m.WriteWordRight(c.V0 + 66U, c.T2);
        m.WriteWordLeft(c.V0 + 73U, c.T3);
        m.WriteWordRight(c.V0 + 70U, c.T3);
        c.T1 = m.ReadWordLeft(c.T1, c.T4 + 15U);
        c.T1 = m.ReadWordRight(c.T1, c.T4 + 12U);
        c.T2 = m.ReadWordLeft(c.T2, c.T4 + 19U);
        c.T2 = m.ReadWordRight(c.T2, c.T4 + 16U);
        m.WriteWordLeft(c.V0 + 77U, c.T1);
        m.WriteWordRight(c.V0 + 74U, c.T1);
        m.WriteWordLeft(c.V0 + 81U, c.T2);
        m.WriteWordRight(c.V0 + 78U, c.T2);
        c.S2 += 1U;
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x800104F0U);
    }

    /// <summary>
    /// The first three words of the third run must already be in T1, T2 and T3. This entry stores
    /// them, then copies bytes 12..19.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001060C(CpuContext c, IMemory m)
    {
        m.WriteWordLeft(c.V0 + 65U, c.T1);
        m.WriteWordRight(c.V0 + 62U, c.T1);
        m.WriteWordLeft(c.V0 + 69U, c.T2);
        m.WriteWordRight(c.V0 + 66U, c.T2);
        m.WriteWordLeft(c.V0 + 73U, c.T3);
        m.WriteWordRight(c.V0 + 70U, c.T3);
        c.T1 = m.ReadWordLeft(c.T1, c.T4 + 15U);
        c.T1 = m.ReadWordRight(c.T1, c.T4 + 12U);
        c.T2 = m.ReadWordLeft(c.T2, c.T4 + 19U);
        c.T2 = m.ReadWordRight(c.T2, c.T4 + 16U);
        m.WriteWordLeft(c.V0 + 77U, c.T1);
        m.WriteWordRight(c.V0 + 74U, c.T1);
        m.WriteWordLeft(c.V0 + 81U, c.T2);
        m.WriteWordRight(c.V0 + 78U, c.T2);
        c.S2 += 1U;
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x800104F0U);
    }

    /// <summary>
    /// Only the right-hand store of T1 at V0+62 happens here; the bytes the left-hand store at
    /// V0+65 would cover must already be in place.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010610(CpuContext c, IMemory m)
    {
        m.WriteWordRight(c.V0 + 62U, c.T1);
        m.WriteWordLeft(c.V0 + 69U, c.T2);
        m.WriteWordRight(c.V0 + 66U, c.T2);
        m.WriteWordLeft(c.V0 + 73U, c.T3);
        m.WriteWordRight(c.V0 + 70U, c.T3);
        c.T1 = m.ReadWordLeft(c.T1, c.T4 + 15U);
        c.T1 = m.ReadWordRight(c.T1, c.T4 + 12U);
        c.T2 = m.ReadWordLeft(c.T2, c.T4 + 19U);
        c.T2 = m.ReadWordRight(c.T2, c.T4 + 16U);
        m.WriteWordLeft(c.V0 + 77U, c.T1);
        m.WriteWordRight(c.V0 + 74U, c.T1);
        m.WriteWordLeft(c.V0 + 81U, c.T2);
        m.WriteWordRight(c.V0 + 78U, c.T2);
        c.S2 += 1U;
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x800104F0U);
    }

    /// <summary>
    /// Stores only the last eight bytes of the third run, from T1 and T2 as loaded earlier; both
    /// registers reach the dispatch target unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010634(CpuContext c, IMemory m)
    {
        m.WriteWordLeft(c.V0 + 77U, c.T1);
        m.WriteWordRight(c.V0 + 74U, c.T1);
        m.WriteWordLeft(c.V0 + 81U, c.T2);
        m.WriteWordRight(c.V0 + 78U, c.T2);
        c.S2 += 1U;
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x800104F0U);
    }

    /// <summary>
    /// Stores just the final four bytes, V0+78..81, from T2.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001063C(CpuContext c, IMemory m)
    {
        m.WriteWordLeft(c.V0 + 81U, c.T2);
        m.WriteWordRight(c.V0 + 78U, c.T2);
        c.S2 += 1U;
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x800104F0U);
    }

    /// <summary>
    /// Performs no copying, only the shared tail, so S2 still gains one and interrupts are still
    /// polled before the dispatch.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010644(CpuContext c, IMemory m)
    {
        c.S2 += 1U;
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x800104F0U);
    }
}
