/*
 * Copies four fixed-size records from four base pointers into one destination block at V0, then
 * bumps S2, polls interrupts and hands control to the routine at 0x800104F0 through the
 * dispatcher. It copies 11 bytes from A3+5500, 11 from A2+5512 and 11 from A1+5524 into
 * V0+11..V0+43, then 20 bytes from A0+28376 into V0+62..V0+81. Each word is moved with a
 * left/right pair so that unaligned source and destination addresses work. The six entry points
 * are successive suffixes of one instruction run. The later ones resume partway through the first
 * record and rely on T1–T4 already holding the values the skipped steps would have produced.
 */
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Full entry: runs every step of the copy from the first record's address setup onward. It
        /// reads only A0–A3, V0 and S2 as inputs. It leaves T1–T4 holding the last values it
        /// loaded, with T4 = A0+28376.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_8001053C(RecompOne.Runtime.Context.CpuContext c, IMemory m)
        {
            // T4 is the source cursor for the first record. The uint addition wraps modulo 2^32,
            // so a base near the top of the address space wraps rather than faulting here.
            c.T4 = c.A3 + 5500u;
            // The ReadWordLeft at T4+3 and ReadWordRight at T4 each merge part of the aligned
            // memory word into the previous T1. Together they assemble all four bytes starting at
            // T4, whatever its alignment. For example, T4 = 0x1003 yields bytes 0x1003..0x1006.
            c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3u);
            c.T1 = m.ReadWordRight(c.T1, c.T4);
            c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7u);
            c.T2 = m.ReadWordRight(c.T2, c.T4 + 4u);
            // The byte is sign-extended into T3 by the (sbyte) cast. Only its low 8 bits are
            // written back below, so the stored byte equals the source byte.
            c.T3 = (uint)(sbyte)m.ReadU8(c.T4 + 8u);
            // The store pair mirrors the load pair: WriteWordLeft at +14 and WriteWordRight at +11
            // together write T1's four bytes at V0+11..V0+14. The second word then goes to
            // V0+15..V0+18.
            m.WriteWordLeft(c.V0 + 14u, c.T1);
            m.WriteWordRight(c.V0 + 11u, c.T1);
            m.WriteWordLeft(c.V0 + 18u, c.T2);
            m.WriteWordRight(c.V0 + 15u, c.T2);
            // With the three single bytes at 19, 20 and 21, the first record fills V0+11..V0+21
            // contiguously, 11 bytes in all. For V0 = 0x2000 that is 0x200B..0x2015.
            m.WriteU8(c.V0 + 19u, (byte)c.T3);
            // T1 and T2 can be reloaded here only because their words were already stored above.
            // Reordering these reads before those writes would corrupt the destination.
            c.T1 = (uint)(sbyte)m.ReadU8(c.T4 + 9u);
            c.T2 = (uint)(sbyte)m.ReadU8(c.T4 + 10u);
            m.WriteU8(c.V0 + 20u, (byte)c.T1);
            m.WriteU8(c.V0 + 21u, (byte)c.T2);
            // Second record, same 11-byte layout, from A2+5512 into V0+22..V0+32. The source
            // offsets of the first three records step by 12 (5500, 5512, 5524) while the
            // destination runs step by 11, so the runs pack end to end.
            c.T4 = c.A2 + 5512u;
            c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3u);
            c.T1 = m.ReadWordRight(c.T1, c.T4);
            c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7u);
            c.T2 = m.ReadWordRight(c.T2, c.T4 + 4u);
            c.T3 = (uint)(sbyte)m.ReadU8(c.T4 + 8u);
            m.WriteWordLeft(c.V0 + 25u, c.T1);
            m.WriteWordRight(c.V0 + 22u, c.T1);
            m.WriteWordLeft(c.V0 + 29u, c.T2);
            m.WriteWordRight(c.V0 + 26u, c.T2);
            m.WriteU8(c.V0 + 30u, (byte)c.T3);
            c.T1 = (uint)(sbyte)m.ReadU8(c.T4 + 9u);
            c.T2 = (uint)(sbyte)m.ReadU8(c.T4 + 10u);
            m.WriteU8(c.V0 + 31u, (byte)c.T1);
            m.WriteU8(c.V0 + 32u, (byte)c.T2);
            // Third record, again 11 bytes, from A1+5524 into V0+33..V0+43. After this, V0+11
            // through V0+43 is one unbroken 33-byte run.
            c.T4 = c.A1 + 5524u;
            c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3u);
            c.T1 = m.ReadWordRight(c.T1, c.T4);
            c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7u);
            c.T2 = m.ReadWordRight(c.T2, c.T4 + 4u);
            c.T3 = (uint)(sbyte)m.ReadU8(c.T4 + 8u);
            m.WriteWordLeft(c.V0 + 36u, c.T1);
            m.WriteWordRight(c.V0 + 33u, c.T1);
            m.WriteWordLeft(c.V0 + 40u, c.T2);
            m.WriteWordRight(c.V0 + 37u, c.T2);
            m.WriteU8(c.V0 + 41u, (byte)c.T3);
            c.T1 = (uint)(sbyte)m.ReadU8(c.T4 + 9u);
            c.T2 = (uint)(sbyte)m.ReadU8(c.T4 + 10u);
            m.WriteU8(c.V0 + 42u, (byte)c.T1);
            m.WriteU8(c.V0 + 43u, (byte)c.T2);
            // Fourth record is 20 bytes, five words at source offsets 0, 4, 8, 12 and 16, copied
            // to V0+62..V0+81. Bytes V0+44..V0+61 are not written by this method.
            c.T4 = c.A0 + 28376u;
            c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3u);
            c.T1 = m.ReadWordRight(c.T1, c.T4);
            c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7u);
            c.T2 = m.ReadWordRight(c.T2, c.T4 + 4u);
            // A third unaligned word is loaded into T3 here, unlike the single byte the earlier
            // records used, so T3 must not be treated as a sign-extended byte after this point.
            c.T3 = m.ReadWordLeft(c.T3, c.T4 + 11u);
            c.T3 = m.ReadWordRight(c.T3, c.T4 + 8u);
            m.WriteWordLeft(c.V0 + 65u, c.T1);
            m.WriteWordRight(c.V0 + 62u, c.T1);
            m.WriteWordLeft(c.V0 + 69u, c.T2);
            m.WriteWordRight(c.V0 + 66u, c.T2);
            m.WriteWordLeft(c.V0 + 73u, c.T3);
            m.WriteWordRight(c.V0 + 70u, c.T3);
            // The last two words reuse T1 and T2, which is valid only because the words previously
            // held there were stored just above.
            c.T1 = m.ReadWordLeft(c.T1, c.T4 + 15u);
            c.T1 = m.ReadWordRight(c.T1, c.T4 + 12u);
            c.T2 = m.ReadWordLeft(c.T2, c.T4 + 19u);
            c.T2 = m.ReadWordRight(c.T2, c.T4 + 16u);
            m.WriteWordLeft(c.V0 + 77u, c.T1);
            m.WriteWordRight(c.V0 + 74u, c.T1);
            m.WriteWordLeft(c.V0 + 81u, c.T2);
            m.WriteWordRight(c.V0 + 78u, c.T2);
            // S2 is advanced by exactly one on every path through this method, after all copies
            // are finished.
            c.S2 = c.S2 + 1u;
            // Interrupts are polled after the copy and the S2 update, so a handler run here sees
            // the destination block fully written.
            Irq.Poll(c, m);
            // Control continues at the routine for address 0x800104F0. This method does nothing
            // after the call returns.
            Dispatcher.Call(c, m, 0x800104F0u);
        }
        /// <summary>
        /// Entry that resumes right after the first record's T4 setup and left-half load of T1. The
        /// caller must already have T4 = A3+5500 and T1 holding the merged left part; otherwise,
        /// for an unaligned T4, bytes of the first word come from stale T1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80010544(RecompOne.Runtime.Context.CpuContext c, IMemory m)
        {
            // Completes the first word. ReadWordRight supplies only the bytes from T4 up to the
            // end of its aligned word, so on an unaligned address the rest of T1 must already be
            // correct.
            c.T1 = m.ReadWordRight(c.T1, c.T4);
            c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7u);
            c.T2 = m.ReadWordRight(c.T2, c.T4 + 4u);
            c.T3 = (uint)(sbyte)m.ReadU8(c.T4 + 8u);
            m.WriteWordLeft(c.V0 + 14u, c.T1);
            m.WriteWordRight(c.V0 + 11u, c.T1);
            m.WriteWordLeft(c.V0 + 18u, c.T2);
            m.WriteWordRight(c.V0 + 15u, c.T2);
            m.WriteU8(c.V0 + 19u, (byte)c.T3);
            c.T1 = (uint)(sbyte)m.ReadU8(c.T4 + 9u);
            c.T2 = (uint)(sbyte)m.ReadU8(c.T4 + 10u);
            m.WriteU8(c.V0 + 20u, (byte)c.T1);
            m.WriteU8(c.V0 + 21u, (byte)c.T2);
            // From here the steps match the full entry exactly: second, third and fourth records,
            // then the S2 increment, the poll and the dispatch.
            c.T4 = c.A2 + 5512u;
            c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3u);
            c.T1 = m.ReadWordRight(c.T1, c.T4);
            c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7u);
            c.T2 = m.ReadWordRight(c.T2, c.T4 + 4u);
            c.T3 = (uint)(sbyte)m.ReadU8(c.T4 + 8u);
            m.WriteWordLeft(c.V0 + 25u, c.T1);
            m.WriteWordRight(c.V0 + 22u, c.T1);
            m.WriteWordLeft(c.V0 + 29u, c.T2);
            m.WriteWordRight(c.V0 + 26u, c.T2);
            m.WriteU8(c.V0 + 30u, (byte)c.T3);
            c.T1 = (uint)(sbyte)m.ReadU8(c.T4 + 9u);
            c.T2 = (uint)(sbyte)m.ReadU8(c.T4 + 10u);
            m.WriteU8(c.V0 + 31u, (byte)c.T1);
            m.WriteU8(c.V0 + 32u, (byte)c.T2);
            c.T4 = c.A1 + 5524u;
            c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3u);
            c.T1 = m.ReadWordRight(c.T1, c.T4);
            c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7u);
            c.T2 = m.ReadWordRight(c.T2, c.T4 + 4u);
            c.T3 = (uint)(sbyte)m.ReadU8(c.T4 + 8u);
            m.WriteWordLeft(c.V0 + 36u, c.T1);
            m.WriteWordRight(c.V0 + 33u, c.T1);
            m.WriteWordLeft(c.V0 + 40u, c.T2);
            m.WriteWordRight(c.V0 + 37u, c.T2);
            m.WriteU8(c.V0 + 41u, (byte)c.T3);
            c.T1 = (uint)(sbyte)m.ReadU8(c.T4 + 9u);
            c.T2 = (uint)(sbyte)m.ReadU8(c.T4 + 10u);
            m.WriteU8(c.V0 + 42u, (byte)c.T1);
            m.WriteU8(c.V0 + 43u, (byte)c.T2);
            c.T4 = c.A0 + 28376u;
            c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3u);
            c.T1 = m.ReadWordRight(c.T1, c.T4);
            c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7u);
            c.T2 = m.ReadWordRight(c.T2, c.T4 + 4u);
            c.T3 = m.ReadWordLeft(c.T3, c.T4 + 11u);
            c.T3 = m.ReadWordRight(c.T3, c.T4 + 8u);
            m.WriteWordLeft(c.V0 + 65u, c.T1);
            m.WriteWordRight(c.V0 + 62u, c.T1);
            m.WriteWordLeft(c.V0 + 69u, c.T2);
            m.WriteWordRight(c.V0 + 66u, c.T2);
            m.WriteWordLeft(c.V0 + 73u, c.T3);
            m.WriteWordRight(c.V0 + 70u, c.T3);
            c.T1 = m.ReadWordLeft(c.T1, c.T4 + 15u);
            c.T1 = m.ReadWordRight(c.T1, c.T4 + 12u);
            c.T2 = m.ReadWordLeft(c.T2, c.T4 + 19u);
            c.T2 = m.ReadWordRight(c.T2, c.T4 + 16u);
            m.WriteWordLeft(c.V0 + 77u, c.T1);
            m.WriteWordRight(c.V0 + 74u, c.T1);
            m.WriteWordLeft(c.V0 + 81u, c.T2);
            m.WriteWordRight(c.V0 + 78u, c.T2);
            c.S2 = c.S2 + 1u;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x800104F0u);
        }
        /// <summary>
        /// Entry that starts at the second word of the first record. It requires T4 = A3+5500 and
        /// T1 already holding the complete first word, since T1 is stored below without being
        /// loaded here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80010548(RecompOne.Runtime.Context.CpuContext c, IMemory m)
        {
            // T2 is assembled from the left/right pair as in the full entry. T1 is left untouched
            // until it is stored at V0+11.
            c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7u);
            c.T2 = m.ReadWordRight(c.T2, c.T4 + 4u);
            c.T3 = (uint)(sbyte)m.ReadU8(c.T4 + 8u);
            m.WriteWordLeft(c.V0 + 14u, c.T1);
            m.WriteWordRight(c.V0 + 11u, c.T1);
            m.WriteWordLeft(c.V0 + 18u, c.T2);
            m.WriteWordRight(c.V0 + 15u, c.T2);
            m.WriteU8(c.V0 + 19u, (byte)c.T3);
            c.T1 = (uint)(sbyte)m.ReadU8(c.T4 + 9u);
            c.T2 = (uint)(sbyte)m.ReadU8(c.T4 + 10u);
            m.WriteU8(c.V0 + 20u, (byte)c.T1);
            m.WriteU8(c.V0 + 21u, (byte)c.T2);
            // Everything from the second record onward runs identically to the full entry, so the
            // only differences between entry points are which initial loads are skipped.
            c.T4 = c.A2 + 5512u;
            c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3u);
            c.T1 = m.ReadWordRight(c.T1, c.T4);
            c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7u);
            c.T2 = m.ReadWordRight(c.T2, c.T4 + 4u);
            c.T3 = (uint)(sbyte)m.ReadU8(c.T4 + 8u);
            m.WriteWordLeft(c.V0 + 25u, c.T1);
            m.WriteWordRight(c.V0 + 22u, c.T1);
            m.WriteWordLeft(c.V0 + 29u, c.T2);
            m.WriteWordRight(c.V0 + 26u, c.T2);
            m.WriteU8(c.V0 + 30u, (byte)c.T3);
            c.T1 = (uint)(sbyte)m.ReadU8(c.T4 + 9u);
            c.T2 = (uint)(sbyte)m.ReadU8(c.T4 + 10u);
            m.WriteU8(c.V0 + 31u, (byte)c.T1);
            m.WriteU8(c.V0 + 32u, (byte)c.T2);
            c.T4 = c.A1 + 5524u;
            c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3u);
            c.T1 = m.ReadWordRight(c.T1, c.T4);
            c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7u);
            c.T2 = m.ReadWordRight(c.T2, c.T4 + 4u);
            c.T3 = (uint)(sbyte)m.ReadU8(c.T4 + 8u);
            m.WriteWordLeft(c.V0 + 36u, c.T1);
            m.WriteWordRight(c.V0 + 33u, c.T1);
            m.WriteWordLeft(c.V0 + 40u, c.T2);
            m.WriteWordRight(c.V0 + 37u, c.T2);
            m.WriteU8(c.V0 + 41u, (byte)c.T3);
            c.T1 = (uint)(sbyte)m.ReadU8(c.T4 + 9u);
            c.T2 = (uint)(sbyte)m.ReadU8(c.T4 + 10u);
            m.WriteU8(c.V0 + 42u, (byte)c.T1);
            m.WriteU8(c.V0 + 43u, (byte)c.T2);
            c.T4 = c.A0 + 28376u;
            c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3u);
            c.T1 = m.ReadWordRight(c.T1, c.T4);
            c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7u);
            c.T2 = m.ReadWordRight(c.T2, c.T4 + 4u);
            c.T3 = m.ReadWordLeft(c.T3, c.T4 + 11u);
            c.T3 = m.ReadWordRight(c.T3, c.T4 + 8u);
            m.WriteWordLeft(c.V0 + 65u, c.T1);
            m.WriteWordRight(c.V0 + 62u, c.T1);
            m.WriteWordLeft(c.V0 + 69u, c.T2);
            m.WriteWordRight(c.V0 + 66u, c.T2);
            m.WriteWordLeft(c.V0 + 73u, c.T3);
            m.WriteWordRight(c.V0 + 70u, c.T3);
            c.T1 = m.ReadWordLeft(c.T1, c.T4 + 15u);
            c.T1 = m.ReadWordRight(c.T1, c.T4 + 12u);
            c.T2 = m.ReadWordLeft(c.T2, c.T4 + 19u);
            c.T2 = m.ReadWordRight(c.T2, c.T4 + 16u);
            m.WriteWordLeft(c.V0 + 77u, c.T1);
            m.WriteWordRight(c.V0 + 74u, c.T1);
            m.WriteWordLeft(c.V0 + 81u, c.T2);
            m.WriteWordRight(c.V0 + 78u, c.T2);
            c.S2 = c.S2 + 1u;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x800104F0u);
        }
        /// <summary>
        /// Entry that resumes after the left half of T2 has been merged. It requires T4 = A3+5500,
        /// T1 complete and T2 partly loaded. Only the right-half load of the second word and the
        /// byte at T4+8 are performed before storing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_8001054C(RecompOne.Runtime.Context.CpuContext c, IMemory m)
        {
            // This right-half merge finishes T2. With an unaligned T4+4, the bytes it does not
            // cover must come from the caller's earlier left-half load.
            c.T2 = m.ReadWordRight(c.T2, c.T4 + 4u);
            c.T3 = (uint)(sbyte)m.ReadU8(c.T4 + 8u);
            m.WriteWordLeft(c.V0 + 14u, c.T1);
            m.WriteWordRight(c.V0 + 11u, c.T1);
            m.WriteWordLeft(c.V0 + 18u, c.T2);
            m.WriteWordRight(c.V0 + 15u, c.T2);
            m.WriteU8(c.V0 + 19u, (byte)c.T3);
            c.T1 = (uint)(sbyte)m.ReadU8(c.T4 + 9u);
            c.T2 = (uint)(sbyte)m.ReadU8(c.T4 + 10u);
            m.WriteU8(c.V0 + 20u, (byte)c.T1);
            m.WriteU8(c.V0 + 21u, (byte)c.T2);
            // The second, third and fourth records and the closing steps follow unchanged from
            // here.
            c.T4 = c.A2 + 5512u;
            c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3u);
            c.T1 = m.ReadWordRight(c.T1, c.T4);
            c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7u);
            c.T2 = m.ReadWordRight(c.T2, c.T4 + 4u);
            c.T3 = (uint)(sbyte)m.ReadU8(c.T4 + 8u);
            m.WriteWordLeft(c.V0 + 25u, c.T1);
            m.WriteWordRight(c.V0 + 22u, c.T1);
            m.WriteWordLeft(c.V0 + 29u, c.T2);
            m.WriteWordRight(c.V0 + 26u, c.T2);
            m.WriteU8(c.V0 + 30u, (byte)c.T3);
            c.T1 = (uint)(sbyte)m.ReadU8(c.T4 + 9u);
            c.T2 = (uint)(sbyte)m.ReadU8(c.T4 + 10u);
            m.WriteU8(c.V0 + 31u, (byte)c.T1);
            m.WriteU8(c.V0 + 32u, (byte)c.T2);
            c.T4 = c.A1 + 5524u;
            c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3u);
            c.T1 = m.ReadWordRight(c.T1, c.T4);
            c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7u);
            c.T2 = m.ReadWordRight(c.T2, c.T4 + 4u);
            c.T3 = (uint)(sbyte)m.ReadU8(c.T4 + 8u);
            m.WriteWordLeft(c.V0 + 36u, c.T1);
            m.WriteWordRight(c.V0 + 33u, c.T1);
            m.WriteWordLeft(c.V0 + 40u, c.T2);
            m.WriteWordRight(c.V0 + 37u, c.T2);
            m.WriteU8(c.V0 + 41u, (byte)c.T3);
            c.T1 = (uint)(sbyte)m.ReadU8(c.T4 + 9u);
            c.T2 = (uint)(sbyte)m.ReadU8(c.T4 + 10u);
            m.WriteU8(c.V0 + 42u, (byte)c.T1);
            m.WriteU8(c.V0 + 43u, (byte)c.T2);
            c.T4 = c.A0 + 28376u;
            c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3u);
            c.T1 = m.ReadWordRight(c.T1, c.T4);
            c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7u);
            c.T2 = m.ReadWordRight(c.T2, c.T4 + 4u);
            c.T3 = m.ReadWordLeft(c.T3, c.T4 + 11u);
            c.T3 = m.ReadWordRight(c.T3, c.T4 + 8u);
            m.WriteWordLeft(c.V0 + 65u, c.T1);
            m.WriteWordRight(c.V0 + 62u, c.T1);
            m.WriteWordLeft(c.V0 + 69u, c.T2);
            m.WriteWordRight(c.V0 + 66u, c.T2);
            m.WriteWordLeft(c.V0 + 73u, c.T3);
            m.WriteWordRight(c.V0 + 70u, c.T3);
            c.T1 = m.ReadWordLeft(c.T1, c.T4 + 15u);
            c.T1 = m.ReadWordRight(c.T1, c.T4 + 12u);
            c.T2 = m.ReadWordLeft(c.T2, c.T4 + 19u);
            c.T2 = m.ReadWordRight(c.T2, c.T4 + 16u);
            m.WriteWordLeft(c.V0 + 77u, c.T1);
            m.WriteWordRight(c.V0 + 74u, c.T1);
            m.WriteWordLeft(c.V0 + 81u, c.T2);
            m.WriteWordRight(c.V0 + 78u, c.T2);
            c.S2 = c.S2 + 1u;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x800104F0u);
        }
        /// <summary>
        /// Entry that starts at the first record's byte load. T1 and T2 must already hold both
        /// complete words, and T4 must point at the first record's source so that T4+8..T4+10 are
        /// read correctly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80010550(RecompOne.Runtime.Context.CpuContext c, IMemory m)
        {
            // Only this byte comes from memory before the stores. The two words written just after
            // it are whatever the caller left in T1 and T2.
            c.T3 = (uint)(sbyte)m.ReadU8(c.T4 + 8u);
            m.WriteWordLeft(c.V0 + 14u, c.T1);
            m.WriteWordRight(c.V0 + 11u, c.T1);
            m.WriteWordLeft(c.V0 + 18u, c.T2);
            m.WriteWordRight(c.V0 + 15u, c.T2);
            m.WriteU8(c.V0 + 19u, (byte)c.T3);
            c.T1 = (uint)(sbyte)m.ReadU8(c.T4 + 9u);
            c.T2 = (uint)(sbyte)m.ReadU8(c.T4 + 10u);
            m.WriteU8(c.V0 + 20u, (byte)c.T1);
            m.WriteU8(c.V0 + 21u, (byte)c.T2);
            // From here on the second record begins. Its cursor is recomputed from A2, so a wrong
            // incoming T4 affects only the first record.
            c.T4 = c.A2 + 5512u;
            c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3u);
            c.T1 = m.ReadWordRight(c.T1, c.T4);
            c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7u);
            c.T2 = m.ReadWordRight(c.T2, c.T4 + 4u);
            c.T3 = (uint)(sbyte)m.ReadU8(c.T4 + 8u);
            m.WriteWordLeft(c.V0 + 25u, c.T1);
            m.WriteWordRight(c.V0 + 22u, c.T1);
            m.WriteWordLeft(c.V0 + 29u, c.T2);
            m.WriteWordRight(c.V0 + 26u, c.T2);
            m.WriteU8(c.V0 + 30u, (byte)c.T3);
            c.T1 = (uint)(sbyte)m.ReadU8(c.T4 + 9u);
            c.T2 = (uint)(sbyte)m.ReadU8(c.T4 + 10u);
            m.WriteU8(c.V0 + 31u, (byte)c.T1);
            m.WriteU8(c.V0 + 32u, (byte)c.T2);
            c.T4 = c.A1 + 5524u;
            c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3u);
            c.T1 = m.ReadWordRight(c.T1, c.T4);
            c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7u);
            c.T2 = m.ReadWordRight(c.T2, c.T4 + 4u);
            c.T3 = (uint)(sbyte)m.ReadU8(c.T4 + 8u);
            m.WriteWordLeft(c.V0 + 36u, c.T1);
            m.WriteWordRight(c.V0 + 33u, c.T1);
            m.WriteWordLeft(c.V0 + 40u, c.T2);
            m.WriteWordRight(c.V0 + 37u, c.T2);
            m.WriteU8(c.V0 + 41u, (byte)c.T3);
            c.T1 = (uint)(sbyte)m.ReadU8(c.T4 + 9u);
            c.T2 = (uint)(sbyte)m.ReadU8(c.T4 + 10u);
            m.WriteU8(c.V0 + 42u, (byte)c.T1);
            m.WriteU8(c.V0 + 43u, (byte)c.T2);
            c.T4 = c.A0 + 28376u;
            c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3u);
            c.T1 = m.ReadWordRight(c.T1, c.T4);
            c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7u);
            c.T2 = m.ReadWordRight(c.T2, c.T4 + 4u);
            c.T3 = m.ReadWordLeft(c.T3, c.T4 + 11u);
            c.T3 = m.ReadWordRight(c.T3, c.T4 + 8u);
            m.WriteWordLeft(c.V0 + 65u, c.T1);
            m.WriteWordRight(c.V0 + 62u, c.T1);
            m.WriteWordLeft(c.V0 + 69u, c.T2);
            m.WriteWordRight(c.V0 + 66u, c.T2);
            m.WriteWordLeft(c.V0 + 73u, c.T3);
            m.WriteWordRight(c.V0 + 70u, c.T3);
            c.T1 = m.ReadWordLeft(c.T1, c.T4 + 15u);
            c.T1 = m.ReadWordRight(c.T1, c.T4 + 12u);
            c.T2 = m.ReadWordLeft(c.T2, c.T4 + 19u);
            c.T2 = m.ReadWordRight(c.T2, c.T4 + 16u);
            m.WriteWordLeft(c.V0 + 77u, c.T1);
            m.WriteWordRight(c.V0 + 74u, c.T1);
            m.WriteWordLeft(c.V0 + 81u, c.T2);
            m.WriteWordRight(c.V0 + 78u, c.T2);
            c.S2 = c.S2 + 1u;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x800104F0u);
        }
        /// <summary>
        /// Entry that begins with the stores. T1, T2 and T3 must already hold the first record's
        /// two words and byte, and T4 must equal A3+5500 because the two trailing bytes are still
        /// read from T4+9 and T4+10.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80010554(RecompOne.Runtime.Context.CpuContext c, IMemory m)
        {
            // None of the first three values are loaded in this entry. What reaches V0+11..V0+19
            // is taken directly from the incoming registers.
            m.WriteWordLeft(c.V0 + 14u, c.T1);
            m.WriteWordRight(c.V0 + 11u, c.T1);
            m.WriteWordLeft(c.V0 + 18u, c.T2);
            m.WriteWordRight(c.V0 + 15u, c.T2);
            m.WriteU8(c.V0 + 19u, (byte)c.T3);
            c.T1 = (uint)(sbyte)m.ReadU8(c.T4 + 9u);
            c.T2 = (uint)(sbyte)m.ReadU8(c.T4 + 10u);
            m.WriteU8(c.V0 + 20u, (byte)c.T1);
            m.WriteU8(c.V0 + 21u, (byte)c.T2);
            // The remaining records are copied exactly as in the full entry, overwriting T1–T4 as
            // they go.
            c.T4 = c.A2 + 5512u;
            c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3u);
            c.T1 = m.ReadWordRight(c.T1, c.T4);
            c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7u);
            c.T2 = m.ReadWordRight(c.T2, c.T4 + 4u);
            c.T3 = (uint)(sbyte)m.ReadU8(c.T4 + 8u);
            m.WriteWordLeft(c.V0 + 25u, c.T1);
            m.WriteWordRight(c.V0 + 22u, c.T1);
            m.WriteWordLeft(c.V0 + 29u, c.T2);
            m.WriteWordRight(c.V0 + 26u, c.T2);
            m.WriteU8(c.V0 + 30u, (byte)c.T3);
            c.T1 = (uint)(sbyte)m.ReadU8(c.T4 + 9u);
            c.T2 = (uint)(sbyte)m.ReadU8(c.T4 + 10u);
            m.WriteU8(c.V0 + 31u, (byte)c.T1);
            m.WriteU8(c.V0 + 32u, (byte)c.T2);
            c.T4 = c.A1 + 5524u;
            c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3u);
            c.T1 = m.ReadWordRight(c.T1, c.T4);
            c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7u);
            c.T2 = m.ReadWordRight(c.T2, c.T4 + 4u);
            c.T3 = (uint)(sbyte)m.ReadU8(c.T4 + 8u);
            m.WriteWordLeft(c.V0 + 36u, c.T1);
            m.WriteWordRight(c.V0 + 33u, c.T1);
            m.WriteWordLeft(c.V0 + 40u, c.T2);
            m.WriteWordRight(c.V0 + 37u, c.T2);
            m.WriteU8(c.V0 + 41u, (byte)c.T3);
            c.T1 = (uint)(sbyte)m.ReadU8(c.T4 + 9u);
            c.T2 = (uint)(sbyte)m.ReadU8(c.T4 + 10u);
            m.WriteU8(c.V0 + 42u, (byte)c.T1);
            m.WriteU8(c.V0 + 43u, (byte)c.T2);
            // The fourth record's cursor is recomputed from A0 here as in every entry, so only A0
            // and V0 decide where its 20 bytes are read and written.
            c.T4 = c.A0 + 28376u;
            c.T1 = m.ReadWordLeft(c.T1, c.T4 + 3u);
            c.T1 = m.ReadWordRight(c.T1, c.T4);
            c.T2 = m.ReadWordLeft(c.T2, c.T4 + 7u);
            c.T2 = m.ReadWordRight(c.T2, c.T4 + 4u);
            c.T3 = m.ReadWordLeft(c.T3, c.T4 + 11u);
            c.T3 = m.ReadWordRight(c.T3, c.T4 + 8u);
            m.WriteWordLeft(c.V0 + 65u, c.T1);
            m.WriteWordRight(c.V0 + 62u, c.T1);
            m.WriteWordLeft(c.V0 + 69u, c.T2);
            m.WriteWordRight(c.V0 + 66u, c.T2);
            m.WriteWordLeft(c.V0 + 73u, c.T3);
            m.WriteWordRight(c.V0 + 70u, c.T3);
            c.T1 = m.ReadWordLeft(c.T1, c.T4 + 15u);
            c.T1 = m.ReadWordRight(c.T1, c.T4 + 12u);
            c.T2 = m.ReadWordLeft(c.T2, c.T4 + 19u);
            c.T2 = m.ReadWordRight(c.T2, c.T4 + 16u);
            m.WriteWordLeft(c.V0 + 77u, c.T1);
            m.WriteWordRight(c.V0 + 74u, c.T1);
            m.WriteWordLeft(c.V0 + 81u, c.T2);
            m.WriteWordRight(c.V0 + 78u, c.T2);
            // The closing sequence matches every other entry: one increment of S2, an interrupt
            // poll, then the dispatch to 0x800104F0.
            c.S2 = c.S2 + 1u;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x800104F0u);
        }
    }
}
