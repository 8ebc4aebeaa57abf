/*
 * Fills a large destination block, whose address arrives in A0, with copies of records fetched by
 * 16-bit ID. A first call fills a local header at SP+16 with those IDs. For each selector, the
 * routine at 2147970860 turns the header's ID into a record pointer. The record is copied into a
 * fixed-stride slot table, and its ID goes into a 4-byte table packed right after the records.
 * Most selectors then ask 2147968368 (for selector 5, 2147968256) for extra IDs by index and fill
 * slots 1 and up, skipping any negative answer. S4 holds the base throughout.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Entry takes the destination base in A0 and a second argument in A1. That argument is handed
    /// to the header-filling call and reused for every extra-ID query. Every callee-saved register
    /// this code touches is saved in the frame and restored before return. The copies depend on the
    /// dispatched callees leaving S0 to S7 and FP intact, because loop counters and offsets live
    /// there across the calls.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_ovr5_load_event_task5(CpuContext c, IMemory m)
    {
        // Sets up a 200-byte frame. SP+16 onward receives the header, and SP+152 is scratch for
        // the selector-5 queries. SP+160 through SP+196 hold the saved registers.
        c.SP = c.SP - 200u;
        m.WriteU32(c.SP + 176u, c.S4);
        // S4 keeps the destination base for the whole routine. Every write below is S4 plus a
        // constant table offset plus a slot offset.
        c.S4 = c.A0;
        // SP+204 lies just above this 200-byte frame, in the caller's area. Parking the second
        // argument there lets each extra-ID query reload it after A1 has been reused.
        m.WriteU32(c.SP + 204u, c.A1);
        c.A0 = c.A1;
        // The header call gets the second argument in A0 and the local buffer SP+16 in A1. The
        // halfwords read later at SP+20 through SP+70 come from what this call leaves there.
        c.A1 = c.SP + 16u;
        m.WriteU32(c.SP + 196u, c.RA);
        m.WriteU32(c.SP + 192u, c.FP);
        m.WriteU32(c.SP + 188u, c.S7);
        m.WriteU32(c.SP + 184u, c.S6);
        m.WriteU32(c.SP + 180u, c.S5);
        m.WriteU32(c.SP + 172u, c.S3);
        m.WriteU32(c.SP + 168u, c.S2);
        m.WriteU32(c.SP + 164u, c.S1);
        m.WriteU32(c.SP + 160u, c.S0);
        // RA is loaded with the return address the callee expects, as a jump-and-link would,
        // before each dispatch.
        c.RA = 2147553732u;
        Dispatcher.Call(c, m, 2147969364u);
        // The ID is kept in S1 so it can be stored in the ID table after the lookup call has
        // clobbered the argument registers.
        c.S1 = m.ReadU16(c.SP + 34u);
        c.A0 = 18u;
        c.A1 = c.S1;
        c.RA = 2147553748u;
        Dispatcher.Call(c, m, 2147970860u);
        // The byte at offset 8 of the returned record picks the slot. The shifts multiply it by
        // 76: ((b*4+b)*4-b)*4 = 76b. For example, byte 2 gives 152, so the record lands at
        // S4+2592.
        c.V1 = c.V0;
        c.A0 = m.ReadU8(c.V1 + 8u);
        c.A1 = c.V1 + 64u;
        c.V0 = c.A0 << 2;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 - c.A0;
        c.V0 = c.V0 << 2;
        c.V0 = c.S4 + c.V0;
        c.V0 = c.V0 + 2440u;
        // Copies the 76-byte record as four 16-byte chunks while the source is below start+64. The
        // break comes before the destination advances, so the tail after the loop must advance it
        // once more.
        while (true)
        {
            c.A3 = m.ReadU32(c.V1);
            c.T0 = m.ReadU32(c.V1 + 4u);
            c.T1 = m.ReadU32(c.V1 + 8u);
            c.T2 = m.ReadU32(c.V1 + 12u);
            m.WriteU32(c.V0, c.A3);
            m.WriteU32(c.V0 + 4u, c.T0);
            m.WriteU32(c.V0 + 8u, c.T1);
            m.WriteU32(c.V0 + 12u, c.T2);
            c.V1 = c.V1 + 16u;
            if (c.V1 == c.A1)
                break;
            c.V0 = c.V0 + 16u;
            // Pending interrupts are serviced on each loop back edge, so long copies do not starve
            // them. The final pass exits without a poll.
            Irq.Poll(c, m);
        }
        // Three more words finish the 76-byte record, after 64 bytes in the loop and 12 here.
        c.V0 = c.V0 + 16u;
        // Loop state for the extras: S2 counts passes, S3 is the ID-table offset of slot 1, and S0
        // is the record offset of slot 1 (one stride of 76).
        c.S2 = 0u;
        c.S3 = 4u;
        c.S0 = 76u;
        c.A3 = m.ReadU32(c.V1);
        c.T0 = m.ReadU32(c.V1 + 4u);
        c.T1 = m.ReadU32(c.V1 + 8u);
        m.WriteU32(c.V0, c.A3);
        m.WriteU32(c.V0 + 4u, c.T0);
        m.WriteU32(c.V0 + 8u, c.T1);
        // The ID table starts at 2744, exactly four 76-byte slots past 2440. The primary ID is
        // stored at 2744 + 4b.
        c.V0 = c.A0 << 2;
        c.V0 = c.S4 + c.V0;
        m.WriteU32(c.V0 + 2744u, c.S1);
        // Three passes query indices 35, 36 and 37. Each ID found fills fixed slots 1, 2 and 3,
        // whatever the primary's index byte was. A primary whose byte is 1 to 3 is therefore
        // replaced when the matching query succeeds.
        while (true)
        {
            c.A0 = c.S2 + 35u;
            c.A1 = m.ReadU32(c.SP + 204u);
            c.A2 = 0u;
            c.RA = 2147553896u;
            Dispatcher.Call(c, m, 2147968368u);
            c.S1 = c.V0;
            // A negative result from the query means no ID for that index. The copy and the ID
            // store are skipped, and the slot keeps whatever it held before.
            if ((int)c.S1 < 0)
            {
                c.A0 = 18u;
            }
            else
            {
                c.A0 = 18u;
                c.A1 = c.S1;
                c.RA = 2147553916u;
                Dispatcher.Call(c, m, 2147970860u);
                // For pass k, S0 is 76(k+1), so the destination is S4 + 2440 + 76(k+1). For k = 0
                // that is S4+2516.
                c.V1 = c.S4 + c.S0;
                c.V1 = c.V1 + 2440u;
                c.A0 = c.V0 + 64u;
                while (true)
                {
                    c.A3 = m.ReadU32(c.V0);
                    c.T0 = m.ReadU32(c.V0 + 4u);
                    c.T1 = m.ReadU32(c.V0 + 8u);
                    c.T2 = m.ReadU32(c.V0 + 12u);
                    m.WriteU32(c.V1, c.A3);
                    m.WriteU32(c.V1 + 4u, c.T0);
                    m.WriteU32(c.V1 + 8u, c.T1);
                    m.WriteU32(c.V1 + 12u, c.T2);
                    c.V0 = c.V0 + 16u;
                    if (c.V0 == c.A0)
                        break;
                    c.V1 = c.V1 + 16u;
                    Irq.Poll(c, m);
                }
                c.V1 = c.V1 + 16u;
                c.A3 = m.ReadU32(c.V0);
                c.T0 = m.ReadU32(c.V0 + 4u);
                c.T1 = m.ReadU32(c.V0 + 8u);
                m.WriteU32(c.V1, c.A3);
                m.WriteU32(c.V1 + 4u, c.T0);
                m.WriteU32(c.V1 + 8u, c.T1);
                // S3 is 4(k+1), so the found ID lands in the slot matching the record just copied.
                c.V0 = c.S4 + c.S3;
                m.WriteU32(c.V0 + 2744u, c.S1);
            }
            c.S3 = c.S3 + 4u;
            c.S2 = c.S2 + 1u;
            // The signed test runs after the increment, so S2 values 0, 1 and 2 run and 3 ends the
            // loop. The record offset advances only when another pass follows.
            c.V0 = (uint)((int)c.S2 < 3 ? 1 : 0);
            if (c.V0 == 0u)
                break;
            c.S0 = c.S0 + 76u;
            Irq.Poll(c, m);
        }
        c.S0 = c.S0 + 76u;
        // Selector 0 uses the header halfword at SP+20 and 12-byte slots at 2760, computed as
        // (b*2+b)*4 = 12b. Byte 1 gives S4+2772. Its two-entry ID table starts at 2784.
        c.S1 = m.ReadU16(c.SP + 20u);
        c.A0 = 0u;
        c.A1 = c.S1;
        c.RA = 2147554040u;
        Dispatcher.Call(c, m, 2147970860u);
        c.V1 = c.V0;
        c.A0 = m.ReadU8(c.V1 + 8u);
        c.S2 = 0u;
        c.V0 = c.A0 << 1;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 2;
        c.V0 = c.S4 + c.V0;
        c.A3 = m.ReadU32(c.V1);
        c.T0 = m.ReadU32(c.V1 + 4u);
        c.T1 = m.ReadU32(c.V1 + 8u);
        m.WriteU32(c.V0 + 2760u, c.A3);
        m.WriteU32(c.V0 + 2764u, c.T0);
        m.WriteU32(c.V0 + 2768u, c.T1);
        c.V0 = c.A0 << 2;
        c.V0 = c.S4 + c.V0;
        m.WriteU32(c.V0 + 2784u, c.S1);
        // The loop is entered with S0 = 1 and breaks once S2 becomes 1, so exactly one extra pass
        // runs. It queries index 1 and fills slot 1.
        c.S0 = c.S2 + 1u;
        while (true)
        {
            c.A0 = c.S0;
            c.A1 = m.ReadU32(c.SP + 204u);
            c.A2 = 0u;
            c.RA = 2147554124u;
            Dispatcher.Call(c, m, 2147968368u);
            c.S1 = c.V0;
            if ((int)c.S1 < 0)
            {
                c.A0 = 0u;
            }
            else
            {
                c.A0 = 0u;
                c.A1 = c.S1;
                c.RA = 2147554144u;
                Dispatcher.Call(c, m, 2147970860u);
                // Slot offset is again 12 times S0. With S0 = 1 the extra record goes to S4+2772
                // and its ID to S4+2788.
                c.V1 = c.S0 << 1;
                c.V1 = c.V1 + c.S0;
                c.V1 = c.V1 << 2;
                c.V1 = c.S4 + c.V1;
                c.A3 = m.ReadU32(c.V0);
                c.T0 = m.ReadU32(c.V0 + 4u);
                c.T1 = m.ReadU32(c.V0 + 8u);
                m.WriteU32(c.V1 + 2760u, c.A3);
                m.WriteU32(c.V1 + 2764u, c.T0);
                m.WriteU32(c.V1 + 2768u, c.T1);
                c.V0 = c.S0 << 2;
                c.V0 = c.S4 + c.V0;
                m.WriteU32(c.V0 + 2784u, c.S1);
            }
            c.S2 = c.S0;
            if ((int)c.S2 > 0)
                break;
            c.S0 = c.S2 + 1u;
            Irq.Poll(c, m);
        }
        c.S0 = c.S2 + 1u;
        c.A0 = 1u;
        c.S2 = 0u;
        // Selector 1 takes its ID from SP+22. The shift by S3, which is 4 here, multiplies the
        // index byte by 16 for the 16-byte table at 2792. Byte 1 gives S4+2808. IDs go at 2824 +
        // 4b.
        c.S1 = m.ReadU16(c.SP + 22u);
        c.S3 = 4u;
        c.A1 = c.S1;
        c.RA = 2147554232u;
        Dispatcher.Call(c, m, 2147970860u);
        c.V1 = c.V0;
        c.A0 = m.ReadU8(c.V1 + 8u);
        c.S0 = 16u;
        c.V0 = c.A0 << ((int)c.S3 & 31);
        c.V0 = c.S4 + c.V0;
        c.A3 = m.ReadU32(c.V1);
        c.T0 = m.ReadU32(c.V1 + 4u);
        c.T1 = m.ReadU32(c.V1 + 8u);
        c.T2 = m.ReadU32(c.V1 + 12u);
        m.WriteU32(c.V0 + 2792u, c.A3);
        m.WriteU32(c.V0 + 2796u, c.T0);
        m.WriteU32(c.V0 + 2800u, c.T1);
        m.WriteU32(c.V0 + 2804u, c.T2);
        c.V0 = c.A0 << 2;
        c.V0 = c.S4 + c.V0;
        m.WriteU32(c.V0 + 2824u, c.S1);
        // One pass only, since S2 > 0 after the first increment. It queries index 2 and writes
        // slot 1, at record offset 16 and ID offset 4.
        while (true)
        {
            c.A0 = c.S2 + 2u;
            c.A1 = m.ReadU32(c.SP + 204u);
            c.A2 = 0u;
            c.RA = 2147554312u;
            Dispatcher.Call(c, m, 2147968368u);
            c.S1 = c.V0;
            if ((int)c.S1 < 0)
            {
                c.A0 = 1u;
            }
            else
            {
                c.A0 = 1u;
                c.A1 = c.S1;
                c.RA = 2147554332u;
                Dispatcher.Call(c, m, 2147970860u);
                c.V1 = c.S4 + c.S0;
                c.A3 = m.ReadU32(c.V0);
                c.T0 = m.ReadU32(c.V0 + 4u);
                c.T1 = m.ReadU32(c.V0 + 8u);
                c.T2 = m.ReadU32(c.V0 + 12u);
                m.WriteU32(c.V1 + 2792u, c.A3);
                m.WriteU32(c.V1 + 2796u, c.T0);
                m.WriteU32(c.V1 + 2800u, c.T1);
                m.WriteU32(c.V1 + 2804u, c.T2);
                c.V0 = c.S4 + c.S3;
                m.WriteU32(c.V0 + 2824u, c.S1);
            }
            c.S3 = c.S3 + 4u;
            c.S2 = c.S2 + 1u;
            if ((int)c.S2 > 0)
                break;
            c.S0 = c.S0 + 16u;
            Irq.Poll(c, m);
        }
        c.S0 = c.S0 + 16u;
        // Selector 22 (header SP+38) has no index byte: its record always fills slot 0 of the
        // 16-byte table at 2832. S3 keeps the record pointer for the three dependent lookups.
        c.S1 = m.ReadU16(c.SP + 38u);
        c.A0 = 22u;
        c.A1 = c.S1;
        c.RA = 2147554408u;
        Dispatcher.Call(c, m, 2147970860u);
        c.S3 = c.V0;
        c.A3 = m.ReadU32(c.S3);
        c.T0 = m.ReadU32(c.S3 + 4u);
        c.T1 = m.ReadU32(c.S3 + 8u);
        c.T2 = m.ReadU32(c.S3 + 12u);
        m.WriteU32(c.S4 + 2832u, c.A3);
        m.WriteU32(c.S4 + 2836u, c.T0);
        m.WriteU32(c.S4 + 2840u, c.T1);
        m.WriteU32(c.S4 + 2844u, c.T2);
        // The same 16 bytes and ID are copied again to 2960 and 2976, with IDs at 3024 and 3028.
        // These are slots 8 and 9 of the same stride (2832+8*16 = 2960, 2992+8*4 = 3024).
        m.WriteU32(c.S4 + 2992u, c.S1);
        c.A3 = m.ReadU32(c.S3);
        c.T0 = m.ReadU32(c.S3 + 4u);
        c.T1 = m.ReadU32(c.S3 + 8u);
        c.T2 = m.ReadU32(c.S3 + 12u);
        m.WriteU32(c.S4 + 2960u, c.A3);
        m.WriteU32(c.S4 + 2964u, c.T0);
        m.WriteU32(c.S4 + 2968u, c.T1);
        m.WriteU32(c.S4 + 2972u, c.T2);
        m.WriteU32(c.S4 + 3024u, c.S1);
        c.A3 = m.ReadU32(c.S3);
        c.T0 = m.ReadU32(c.S3 + 4u);
        c.T1 = m.ReadU32(c.S3 + 8u);
        c.T2 = m.ReadU32(c.S3 + 12u);
        m.WriteU32(c.S4 + 2976u, c.A3);
        m.WriteU32(c.S4 + 2980u, c.T0);
        m.WriteU32(c.S4 + 2984u, c.T1);
        m.WriteU32(c.S4 + 2988u, c.T2);
        m.WriteU32(c.S4 + 3028u, c.S1);
        // The selector-22 record's halfword at offset 10 is itself an ID for selector 24. One word
        // of that result goes to slots 0, 8 and 9 of the 4-byte table at 3032 (3032, 3064, 3068).
        c.A1 = m.ReadU16(c.S3 + 10u);
        c.A0 = 24u;
        c.RA = 2147554532u;
        Dispatcher.Call(c, m, 2147970860u);
        // The left/right word pair assembles a 32-bit value that may sit at any byte address. Left
        // takes the bytes up to address+3 and right takes those from the address, merging both
        // into A3. The store pair writes it back the same way.
        c.A3 = m.ReadWordLeft(c.A3, c.V0 + 3u);
        c.A3 = m.ReadWordRight(c.A3, c.V0);
        m.WriteWordLeft(c.S4 + 3035u, c.A3);
        m.WriteWordRight(c.S4 + 3032u, c.A3);
        c.A3 = m.ReadWordLeft(c.A3, c.V0 + 3u);
        c.A3 = m.ReadWordRight(c.A3, c.V0);
        m.WriteWordLeft(c.S4 + 3067u, c.A3);
        m.WriteWordRight(c.S4 + 3064u, c.A3);
        c.A3 = m.ReadWordLeft(c.A3, c.V0 + 3u);
        c.A3 = m.ReadWordRight(c.A3, c.V0);
        m.WriteWordLeft(c.S4 + 3071u, c.A3);
        m.WriteWordRight(c.S4 + 3068u, c.A3);
        // The halfword at offset 12 selects a selector-25 record whose first 64 bytes go to slot 0
        // of the 64-byte table at 3072.
        c.A1 = m.ReadU16(c.S3 + 12u);
        c.A0 = 25u;
        c.RA = 2147554604u;
        Dispatcher.Call(c, m, 2147970860u);
        c.A1 = c.S4 + 3072u;
        c.V1 = c.V0;
        // ORing source and destination and masking the low two bits tests that both are
        // word-aligned. Source ending in 4 with destination ending in 0 gives 0 and the plain word
        // copy. A source ending in 2 gives 2 and the byte-safe left/right copy.
        c.V0 = c.V1 | c.A1;
        c.V0 = c.V0 & 3u;
        if (c.V0 == 0u)
        {
            c.A0 = c.V1;
            c.V0 = c.V1 + 64u;
            while (true)
            {
                c.A3 = m.ReadU32(c.A0);
                c.T0 = m.ReadU32(c.A0 + 4u);
                c.T1 = m.ReadU32(c.A0 + 8u);
                c.T2 = m.ReadU32(c.A0 + 12u);
                m.WriteU32(c.A1, c.A3);
                m.WriteU32(c.A1 + 4u, c.T0);
                m.WriteU32(c.A1 + 8u, c.T1);
                m.WriteU32(c.A1 + 12u, c.T2);
                c.A0 = c.A0 + 16u;
                if (c.A0 == c.V0)
                    break;
                c.A1 = c.A1 + 16u;
                Irq.Poll(c, m);
            }
            c.A1 = c.A1 + 16u;
            // Selector 26 is preloaded in A0 on both paths, so the call that follows the branch
            // always receives it.
            c.A0 = 26u;
        }
        else
        {
            c.A0 = c.V1;
            c.V0 = c.V1 + 64u;
            while (true)
            {
                c.A3 = m.ReadWordLeft(c.A3, c.A0 + 3u);
                c.A3 = m.ReadWordRight(c.A3, c.A0);
                c.T0 = m.ReadWordLeft(c.T0, c.A0 + 7u);
                c.T0 = m.ReadWordRight(c.T0, c.A0 + 4u);
                c.T1 = m.ReadWordLeft(c.T1, c.A0 + 11u);
                c.T1 = m.ReadWordRight(c.T1, c.A0 + 8u);
                c.T2 = m.ReadWordLeft(c.T2, c.A0 + 15u);
                c.T2 = m.ReadWordRight(c.T2, c.A0 + 12u);
                m.WriteWordLeft(c.A1 + 3u, c.A3);
                m.WriteWordRight(c.A1, c.A3);
                m.WriteWordLeft(c.A1 + 7u, c.T0);
                m.WriteWordRight(c.A1 + 4u, c.T0);
                m.WriteWordLeft(c.A1 + 11u, c.T1);
                m.WriteWordRight(c.A1 + 8u, c.T1);
                m.WriteWordLeft(c.A1 + 15u, c.T2);
                m.WriteWordRight(c.A1 + 12u, c.T2);
                c.A0 = c.A0 + 16u;
                if (c.A0 == c.V0)
                    break;
                c.A1 = c.A1 + 16u;
                Irq.Poll(c, m);
            }
            c.A1 = c.A1 + 16u;
            c.A0 = 26u;
        }
        // Loop state for the seven extras: S2 counts passes. FP (8), S7 (64), S6 (4) and S5 (16)
        // are each slot 1 in the 8-byte, 64-byte, 4-byte and 16-byte tables.
        c.S2 = 0u;
        c.FP = 8u;
        c.S7 = 64u;
        c.S6 = 4u;
        // S3 still points at the selector-22 record from before the branch. Its halfword at offset
        // 14 is the selector-26 ID.
        c.A1 = m.ReadU16(c.S3 + 14u);
        c.S5 = 16u;
        c.RA = 2147554796u;
        Dispatcher.Call(c, m, 2147970860u);
        // Eight bytes of the selector-26 result go to slot 0 of the 8-byte table at 3712, then to
        // 3776 and 3784. Those are slots 8 and 9, since 3712+8*8 = 3776.
        c.A3 = m.ReadWordLeft(c.A3, c.V0 + 3u);
        c.A3 = m.ReadWordRight(c.A3, c.V0);
        c.T0 = m.ReadWordLeft(c.T0, c.V0 + 7u);
        c.T0 = m.ReadWordRight(c.T0, c.V0 + 4u);
        m.WriteWordLeft(c.S4 + 3715u, c.A3);
        m.WriteWordRight(c.S4 + 3712u, c.A3);
        m.WriteWordLeft(c.S4 + 3719u, c.T0);
        m.WriteWordRight(c.S4 + 3716u, c.T0);
        c.A3 = m.ReadWordLeft(c.A3, c.V0 + 3u);
        c.A3 = m.ReadWordRight(c.A3, c.V0);
        c.T0 = m.ReadWordLeft(c.T0, c.V0 + 7u);
        c.T0 = m.ReadWordRight(c.T0, c.V0 + 4u);
        m.WriteWordLeft(c.S4 + 3779u, c.A3);
        m.WriteWordRight(c.S4 + 3776u, c.A3);
        m.WriteWordLeft(c.S4 + 3783u, c.T0);
        m.WriteWordRight(c.S4 + 3780u, c.T0);
        c.A3 = m.ReadWordLeft(c.A3, c.V0 + 3u);
        c.A3 = m.ReadWordRight(c.A3, c.V0);
        c.T0 = m.ReadWordLeft(c.T0, c.V0 + 7u);
        c.T0 = m.ReadWordRight(c.T0, c.V0 + 4u);
        m.WriteWordLeft(c.S4 + 3787u, c.A3);
        m.WriteWordRight(c.S4 + 3784u, c.A3);
        m.WriteWordLeft(c.S4 + 3791u, c.T0);
        m.WriteWordRight(c.S4 + 3788u, c.T0);
        // Seven passes query indices 39 to 45. Each ID found fills slot k+1 of the 16-byte record
        // table and the ID table. It also fills the 4-byte, 64-byte and 8-byte tables through the
        // record's own fields at offsets 10, 12 and 14.
        while (true)
        {
            c.A0 = c.S2 + 39u;
            c.A1 = m.ReadU32(c.SP + 204u);
            c.A2 = 0u;
            c.RA = 2147554908u;
            Dispatcher.Call(c, m, 2147968368u);
            c.S1 = c.V0;
            if ((int)c.S1 >= 0)
            {
                c.A0 = 22u;
                c.A1 = c.S1;
                c.RA = 2147554932u;
                Dispatcher.Call(c, m, 2147970860u);
                c.S3 = c.V0;
                // For pass k = 2, S5 is 48 and S6 is 12, so the record goes to S4+2880. Its ID
                // goes to S4+3004 and the selector-24 word to S4+3044.
                c.V0 = c.S4 + c.S5;
                c.S0 = c.S4 + c.S6;
                c.A3 = m.ReadU32(c.S3);
                c.T0 = m.ReadU32(c.S3 + 4u);
                c.T1 = m.ReadU32(c.S3 + 8u);
                c.T2 = m.ReadU32(c.S3 + 12u);
                m.WriteU32(c.V0 + 2832u, c.A3);
                m.WriteU32(c.V0 + 2836u, c.T0);
                m.WriteU32(c.V0 + 2840u, c.T1);
                m.WriteU32(c.V0 + 2844u, c.T2);
                m.WriteU32(c.S0 + 2992u, c.S1);
                c.A1 = m.ReadU16(c.S3 + 10u);
                c.A0 = 24u;
                c.RA = 2147554992u;
                Dispatcher.Call(c, m, 2147970860u);
                c.A3 = m.ReadWordLeft(c.A3, c.V0 + 3u);
                c.A3 = m.ReadWordRight(c.A3, c.V0);
                m.WriteWordLeft(c.S0 + 3035u, c.A3);
                m.WriteWordRight(c.S0 + 3032u, c.A3);
                c.A1 = m.ReadU16(c.S3 + 12u);
                c.A0 = 25u;
                c.RA = 2147555024u;
                Dispatcher.Call(c, m, 2147970860u);
                // The 64-byte destination is S4 + 3072 + S7. Pass k = 2 gives S7 = 192, so
                // S4+3264. Alignment is retested each pass because the source comes from a new
                // lookup.
                c.V1 = c.S4 + c.S7;
                c.V1 = c.V1 + 3072u;
                c.A0 = c.V0;
                c.V0 = c.A0 | c.V1;
                c.V0 = c.V0 & 3u;
                if (c.V0 == 0u)
                {
                    c.V0 = c.A0 + 64u;
                    while (true)
                    {
                        c.A3 = m.ReadU32(c.A0);
                        c.T0 = m.ReadU32(c.A0 + 4u);
                        c.T1 = m.ReadU32(c.A0 + 8u);
                        c.T2 = m.ReadU32(c.A0 + 12u);
                        m.WriteU32(c.V1, c.A3);
                        m.WriteU32(c.V1 + 4u, c.T0);
                        m.WriteU32(c.V1 + 8u, c.T1);
                        m.WriteU32(c.V1 + 12u, c.T2);
                        c.A0 = c.A0 + 16u;
                        if (c.A0 == c.V0)
                            break;
                        c.V1 = c.V1 + 16u;
                        Irq.Poll(c, m);
                    }
                    c.V1 = c.V1 + 16u;
                }
                else
                {
                    c.V0 = c.A0 + 64u;
                    while (true)
                    {
                        c.A3 = m.ReadWordLeft(c.A3, c.A0 + 3u);
                        c.A3 = m.ReadWordRight(c.A3, c.A0);
                        c.T0 = m.ReadWordLeft(c.T0, c.A0 + 7u);
                        c.T0 = m.ReadWordRight(c.T0, c.A0 + 4u);
                        c.T1 = m.ReadWordLeft(c.T1, c.A0 + 11u);
                        c.T1 = m.ReadWordRight(c.T1, c.A0 + 8u);
                        c.T2 = m.ReadWordLeft(c.T2, c.A0 + 15u);
                        c.T2 = m.ReadWordRight(c.T2, c.A0 + 12u);
                        m.WriteWordLeft(c.V1 + 3u, c.A3);
                        m.WriteWordRight(c.V1, c.A3);
                        m.WriteWordLeft(c.V1 + 7u, c.T0);
                        m.WriteWordRight(c.V1 + 4u, c.T0);
                        m.WriteWordLeft(c.V1 + 11u, c.T1);
                        m.WriteWordRight(c.V1 + 8u, c.T1);
                        m.WriteWordLeft(c.V1 + 15u, c.T2);
                        m.WriteWordRight(c.V1 + 12u, c.T2);
                        c.A0 = c.A0 + 16u;
                        if (c.A0 == c.V0)
                            break;
                        c.V1 = c.V1 + 16u;
                        Irq.Poll(c, m);
                    }
                    c.V1 = c.V1 + 16u;
                }
                c.A1 = m.ReadU16(c.S3 + 14u);
                c.A0 = 26u;
                c.RA = 2147555192u;
                Dispatcher.Call(c, m, 2147970860u);
                // FP steps by 8, so pass k = 2 writes the selector-26 bytes at S4+3736.
                c.V1 = c.S4 + c.FP;
                c.A3 = m.ReadWordLeft(c.A3, c.V0 + 3u);
                c.A3 = m.ReadWordRight(c.A3, c.V0);
                c.T0 = m.ReadWordLeft(c.T0, c.V0 + 7u);
                c.T0 = m.ReadWordRight(c.T0, c.V0 + 4u);
                m.WriteWordLeft(c.V1 + 3715u, c.A3);
                m.WriteWordRight(c.V1 + 3712u, c.A3);
                m.WriteWordLeft(c.V1 + 3719u, c.T0);
                m.WriteWordRight(c.V1 + 3716u, c.T0);
            }
            // All four slot offsets advance together whether or not the pass found an ID. A
            // skipped index leaves a slot untouched rather than shifting later entries down.
            c.FP = c.FP + 8u;
            c.S7 = c.S7 + 64u;
            c.S6 = c.S6 + 4u;
            c.S2 = c.S2 + 1u;
            c.V0 = (uint)((int)c.S2 < 7 ? 1 : 0);
            if (c.V0 == 0u)
                break;
            c.S5 = c.S5 + 16u;
            Irq.Poll(c, m);
        }
        c.S5 = c.S5 + 16u;
        // Selector 23 (header SP+40) fills slot 0 of a 12-byte table at 3792, then copies to 3888
        // and 3900 (slots 8 and 9, as 3792+8*12 = 3888). Its ID goes into 3912, 3944 and 3948.
        c.S1 = m.ReadU16(c.SP + 40u);
        c.A0 = 23u;
        c.A1 = c.S1;
        c.RA = 2147555272u;
        Dispatcher.Call(c, m, 2147970860u);
        c.S3 = c.V0;
        c.A3 = m.ReadU32(c.S3);
        c.T0 = m.ReadU32(c.S3 + 4u);
        c.T1 = m.ReadU32(c.S3 + 8u);
        m.WriteU32(c.S4 + 3792u, c.A3);
        m.WriteU32(c.S4 + 3796u, c.T0);
        m.WriteU32(c.S4 + 3800u, c.T1);
        m.WriteU32(c.S4 + 3912u, c.S1);
        c.A3 = m.ReadU32(c.S3);
        c.T0 = m.ReadU32(c.S3 + 4u);
        c.T1 = m.ReadU32(c.S3 + 8u);
        m.WriteU32(c.S4 + 3888u, c.A3);
        m.WriteU32(c.S4 + 3892u, c.T0);
        m.WriteU32(c.S4 + 3896u, c.T1);
        m.WriteU32(c.S4 + 3944u, c.S1);
        c.A3 = m.ReadU32(c.S3);
        c.T0 = m.ReadU32(c.S3 + 4u);
        c.T1 = m.ReadU32(c.S3 + 8u);
        m.WriteU32(c.S4 + 3900u, c.A3);
        m.WriteU32(c.S4 + 3904u, c.T0);
        m.WriteU32(c.S4 + 3908u, c.T1);
        m.WriteU32(c.S4 + 3948u, c.S1);
        // Here the selector-24 ID is the halfword at offset 6. The word goes to the 4-byte table
        // at 3952, slots 0, 8 and 9 (3952, 3984, 3988).
        c.A1 = m.ReadU16(c.S3 + 6u);
        c.A0 = 24u;
        c.RA = 2147555372u;
        Dispatcher.Call(c, m, 2147970860u);
        c.A3 = m.ReadWordLeft(c.A3, c.V0 + 3u);
        c.A3 = m.ReadWordRight(c.A3, c.V0);
        m.WriteWordLeft(c.S4 + 3955u, c.A3);
        m.WriteWordRight(c.S4 + 3952u, c.A3);
        c.A3 = m.ReadWordLeft(c.A3, c.V0 + 3u);
        c.A3 = m.ReadWordRight(c.A3, c.V0);
        m.WriteWordLeft(c.S4 + 3987u, c.A3);
        m.WriteWordRight(c.S4 + 3984u, c.A3);
        c.A3 = m.ReadWordLeft(c.A3, c.V0 + 3u);
        c.A3 = m.ReadWordRight(c.A3, c.V0);
        m.WriteWordLeft(c.S4 + 3991u, c.A3);
        m.WriteWordRight(c.S4 + 3988u, c.A3);
        // The halfword at offset 8 picks a selector-25 record. Its 64 bytes are written three
        // times: 3992 (slot 0), 4504 (3992+8*64) and 4568 (slot 9).
        c.A1 = m.ReadU16(c.S3 + 8u);
        c.A0 = 25u;
        c.RA = 2147555444u;
        Dispatcher.Call(c, m, 2147970860u);
        c.A1 = c.S4 + 3992u;
        // A0 keeps the source start across all three copies because the loops walk V1. Each copy
        // restarts from the same 64 bytes and retests alignment against its own destination.
        c.A0 = c.V0;
        c.V0 = c.A0 | c.A1;
        c.V0 = c.V0 & 3u;
        if (c.V0 == 0u)
        {
            c.V1 = c.A0;
            c.V0 = c.A0 + 64u;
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
                    break;
                c.A1 = c.A1 + 16u;
                Irq.Poll(c, m);
            }
            c.A1 = c.A1 + 16u;
            // A1 is set to the slot-8 destination before the next alignment test.
            c.A1 = c.S4 + 4504u;
        }
        else
        {
            c.V1 = c.A0;
            c.V0 = c.A0 + 64u;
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
                    break;
                c.A1 = c.A1 + 16u;
                Irq.Poll(c, m);
            }
            c.A1 = c.A1 + 16u;
            c.A1 = c.S4 + 4504u;
        }
        c.V0 = c.A0 | c.A1;
        c.V0 = c.V0 & 3u;
        if (c.V0 == 0u)
        {
            c.V1 = c.A0;
            c.V0 = c.A0 + 64u;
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
                    break;
                c.A1 = c.A1 + 16u;
                Irq.Poll(c, m);
            }
            c.A1 = c.A1 + 16u;
            // A1 moves on to slot 9 for the third copy.
            c.A1 = c.S4 + 4568u;
        }
        else
        {
            c.V1 = c.A0;
            c.V0 = c.A0 + 64u;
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
                    break;
                c.A1 = c.A1 + 16u;
                Irq.Poll(c, m);
            }
            c.A1 = c.A1 + 16u;
            c.A1 = c.S4 + 4568u;
        }
        c.V0 = c.A0 | c.A1;
        c.V0 = c.V0 & 3u;
        if (c.V0 == 0u)
        {
            c.V1 = c.A0;
            c.V0 = c.A0 + 64u;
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
                    break;
                c.A1 = c.A1 + 16u;
                Irq.Poll(c, m);
            }
            c.A1 = c.A1 + 16u;
            // S2 is cleared on both paths so the following loop starts at pass 0.
            c.S2 = 0u;
        }
        else
        {
            c.V1 = c.A0;
            c.V0 = c.A0 + 64u;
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
                    break;
                c.A1 = c.A1 + 16u;
                Irq.Poll(c, m);
            }
            c.A1 = c.A1 + 16u;
            c.S2 = 0u;
        }
        // Loop state for the selector-23 extras: S7 is slot 1 of the 64-byte table at 3992, S6 the
        // 4-byte offset, and S5 the 12-byte record offset.
        c.S7 = 64u;
        c.S6 = 4u;
        c.S5 = 12u;
        // Queries the same indices 39 to 45 as the selector-22 loop but resolves them with
        // selector 23. It fills four tables per slot, with no 8-byte table.
        while (true)
        {
            c.A0 = c.S2 + 39u;
            c.A1 = m.ReadU32(c.SP + 204u);
            c.A2 = 0u;
            c.RA = 2147555948u;
            Dispatcher.Call(c, m, 2147968368u);
            c.S1 = c.V0;
            if ((int)c.S1 < 0)
            {
                c.A0 = 23u;
            }
            else
            {
                c.A0 = 23u;
                c.A1 = c.S1;
                c.RA = 2147555968u;
                Dispatcher.Call(c, m, 2147970860u);
                c.S3 = c.V0;
                // Pass k = 2 gives S5 = 36 and S6 = 12. The record goes to S4+3828, the ID to
                // S4+3924 and the word to S4+3964. S7 = 192 puts the 64 bytes at S4+4184.
                c.V0 = c.S4 + c.S5;
                c.S0 = c.S4 + c.S6;
                c.A3 = m.ReadU32(c.S3);
                c.T0 = m.ReadU32(c.S3 + 4u);
                c.T1 = m.ReadU32(c.S3 + 8u);
                m.WriteU32(c.V0 + 3792u, c.A3);
                m.WriteU32(c.V0 + 3796u, c.T0);
                m.WriteU32(c.V0 + 3800u, c.T1);
                m.WriteU32(c.S0 + 3912u, c.S1);
                c.A1 = m.ReadU16(c.S3 + 6u);
                c.A0 = 24u;
                c.RA = 2147556020u;
                Dispatcher.Call(c, m, 2147970860u);
                c.A3 = m.ReadWordLeft(c.A3, c.V0 + 3u);
                c.A3 = m.ReadWordRight(c.A3, c.V0);
                m.WriteWordLeft(c.S0 + 3955u, c.A3);
                m.WriteWordRight(c.S0 + 3952u, c.A3);
                c.A1 = m.ReadU16(c.S3 + 8u);
                c.A0 = 25u;
                c.RA = 2147556052u;
                Dispatcher.Call(c, m, 2147970860u);
                c.V1 = c.S4 + c.S7;
                c.V1 = c.V1 + 3992u;
                c.A0 = c.V0;
                c.V0 = c.A0 | c.V1;
                c.V0 = c.V0 & 3u;
                if (c.V0 == 0u)
                {
                    c.V0 = c.A0 + 64u;
                    while (true)
                    {
                        c.A3 = m.ReadU32(c.A0);
                        c.T0 = m.ReadU32(c.A0 + 4u);
                        c.T1 = m.ReadU32(c.A0 + 8u);
                        c.T2 = m.ReadU32(c.A0 + 12u);
                        m.WriteU32(c.V1, c.A3);
                        m.WriteU32(c.V1 + 4u, c.T0);
                        m.WriteU32(c.V1 + 8u, c.T1);
                        m.WriteU32(c.V1 + 12u, c.T2);
                        c.A0 = c.A0 + 16u;
                        if (c.A0 == c.V0)
                            break;
                        c.V1 = c.V1 + 16u;
                        Irq.Poll(c, m);
                    }
                    c.V1 = c.V1 + 16u;
                }
                else
                {
                    c.V0 = c.A0 + 64u;
                    while (true)
                    {
                        c.A3 = m.ReadWordLeft(c.A3, c.A0 + 3u);
                        c.A3 = m.ReadWordRight(c.A3, c.A0);
                        c.T0 = m.ReadWordLeft(c.T0, c.A0 + 7u);
                        c.T0 = m.ReadWordRight(c.T0, c.A0 + 4u);
                        c.T1 = m.ReadWordLeft(c.T1, c.A0 + 11u);
                        c.T1 = m.ReadWordRight(c.T1, c.A0 + 8u);
                        c.T2 = m.ReadWordLeft(c.T2, c.A0 + 15u);
                        c.T2 = m.ReadWordRight(c.T2, c.A0 + 12u);
                        m.WriteWordLeft(c.V1 + 3u, c.A3);
                        m.WriteWordRight(c.V1, c.A3);
                        m.WriteWordLeft(c.V1 + 7u, c.T0);
                        m.WriteWordRight(c.V1 + 4u, c.T0);
                        m.WriteWordLeft(c.V1 + 11u, c.T1);
                        m.WriteWordRight(c.V1 + 8u, c.T1);
                        m.WriteWordLeft(c.V1 + 15u, c.T2);
                        m.WriteWordRight(c.V1 + 12u, c.T2);
                        c.A0 = c.A0 + 16u;
                        if (c.A0 == c.V0)
                            break;
                        c.V1 = c.V1 + 16u;
                        Irq.Poll(c, m);
                    }
                    c.V1 = c.V1 + 16u;
                }
            }
            c.S7 = c.S7 + 64u;
            c.S6 = c.S6 + 4u;
            c.S2 = c.S2 + 1u;
            c.V0 = (uint)((int)c.S2 < 7 ? 1 : 0);
            if (c.V0 == 0u)
                break;
            c.S5 = c.S5 + 12u;
            Irq.Poll(c, m);
        }
        c.S5 = c.S5 + 12u;
        // Selector 17 (header SP+32) uses 36-byte slots at 4632: ((b*8)+b)*4 = 36b. Byte 2 gives
        // S4+4704. The record is copied as 32 bytes in the loop plus one trailing word, and IDs go
        // at 4776 + 4b.
        c.S1 = m.ReadU16(c.SP + 32u);
        c.A0 = 17u;
        c.A1 = c.S1;
        c.RA = 2147556248u;
        Dispatcher.Call(c, m, 2147970860u);
        c.V1 = c.V0;
        c.A0 = m.ReadU8(c.V1 + 8u);
        c.A1 = c.V1 + 32u;
        c.V0 = c.A0 << 3;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 2;
        c.V0 = c.S4 + c.V0;
        c.V0 = c.V0 + 4632u;
        while (true)
        {
            c.A3 = m.ReadU32(c.V1);
            c.T0 = m.ReadU32(c.V1 + 4u);
            c.T1 = m.ReadU32(c.V1 + 8u);
            c.T2 = m.ReadU32(c.V1 + 12u);
            m.WriteU32(c.V0, c.A3);
            m.WriteU32(c.V0 + 4u, c.T0);
            m.WriteU32(c.V0 + 8u, c.T1);
            m.WriteU32(c.V0 + 12u, c.T2);
            c.V1 = c.V1 + 16u;
            if (c.V1 == c.A1)
                break;
            c.V0 = c.V0 + 16u;
            Irq.Poll(c, m);
        }
        c.V0 = c.V0 + 16u;
        c.S2 = 0u;
        c.S3 = 4u;
        c.S0 = 36u;
        c.A3 = m.ReadU32(c.V1);
        m.WriteU32(c.V0, c.A3);
        c.V0 = c.A0 << 2;
        c.V0 = c.S4 + c.V0;
        m.WriteU32(c.V0 + 4776u, c.S1);
        // Three passes query indices 13 to 15 and fill slots 1 to 3. The record offset steps by 36
        // and the ID offset by 4.
        while (true)
        {
            c.A0 = c.S2 + 13u;
            c.A1 = m.ReadU32(c.SP + 204u);
            c.A2 = 0u;
            c.RA = 2147556376u;
            Dispatcher.Call(c, m, 2147968368u);
            c.S1 = c.V0;
            if ((int)c.S1 < 0)
            {
                c.A0 = 17u;
            }
            else
            {
                c.A0 = 17u;
                c.A1 = c.S1;
                c.RA = 2147556396u;
                Dispatcher.Call(c, m, 2147970860u);
                c.V1 = c.S4 + c.S0;
                c.V1 = c.V1 + 4632u;
                c.A0 = c.V0 + 32u;
                while (true)
                {
                    c.A3 = m.ReadU32(c.V0);
                    c.T0 = m.ReadU32(c.V0 + 4u);
                    c.T1 = m.ReadU32(c.V0 + 8u);
                    c.T2 = m.ReadU32(c.V0 + 12u);
                    m.WriteU32(c.V1, c.A3);
                    m.WriteU32(c.V1 + 4u, c.T0);
                    m.WriteU32(c.V1 + 8u, c.T1);
                    m.WriteU32(c.V1 + 12u, c.T2);
                    c.V0 = c.V0 + 16u;
                    if (c.V0 == c.A0)
                        break;
                    c.V1 = c.V1 + 16u;
                    Irq.Poll(c, m);
                }
                c.V1 = c.V1 + 16u;
                c.A3 = m.ReadU32(c.V0);
                m.WriteU32(c.V1, c.A3);
                c.V0 = c.S4 + c.S3;
                m.WriteU32(c.V0 + 4776u, c.S1);
            }
            c.S3 = c.S3 + 4u;
            c.S2 = c.S2 + 1u;
            c.V0 = (uint)((int)c.S2 < 3 ? 1 : 0);
            if (c.V0 == 0u)
                break;
            c.S0 = c.S0 + 36u;
            Irq.Poll(c, m);
        }
        c.S0 = c.S0 + 36u;
        // Selector 15 (header SP+60) puts 16-byte records at 4792 + 16b, using the same shift by
        // S3 = 4. IDs go at 4856 + 4b, four slots past the records.
        c.A0 = 15u;
        c.S2 = 0u;
        c.S1 = m.ReadU16(c.SP + 60u);
        c.S3 = 4u;
        c.A1 = c.S1;
        c.RA = 2147556516u;
        Dispatcher.Call(c, m, 2147970860u);
        c.V1 = c.V0;
        c.A0 = m.ReadU8(c.V1 + 8u);
        c.S0 = 16u;
        c.V0 = c.A0 << ((int)c.S3 & 31);
        c.V0 = c.S4 + c.V0;
        c.A3 = m.ReadU32(c.V1);
        c.T0 = m.ReadU32(c.V1 + 4u);
        c.T1 = m.ReadU32(c.V1 + 8u);
        c.T2 = m.ReadU32(c.V1 + 12u);
        m.WriteU32(c.V0 + 4792u, c.A3);
        m.WriteU32(c.V0 + 4796u, c.T0);
        m.WriteU32(c.V0 + 4800u, c.T1);
        m.WriteU32(c.V0 + 4804u, c.T2);
        c.V0 = c.A0 << 2;
        c.V0 = c.S4 + c.V0;
        m.WriteU32(c.V0 + 4856u, c.S1);
        // Three passes query indices 3 to 5 and fill slots 1 to 3, at 4808, 4824 and 4840.
        while (true)
        {
            c.A0 = c.S2 + 3u;
            c.A1 = m.ReadU32(c.SP + 204u);
            c.A2 = 0u;
            c.RA = 2147556596u;
            Dispatcher.Call(c, m, 2147968368u);
            c.S1 = c.V0;
            if ((int)c.S1 < 0)
            {
                c.A0 = 15u;
            }
            else
            {
                c.A0 = 15u;
                c.A1 = c.S1;
                c.RA = 2147556616u;
                Dispatcher.Call(c, m, 2147970860u);
                c.V1 = c.S4 + c.S0;
                c.A3 = m.ReadU32(c.V0);
                c.T0 = m.ReadU32(c.V0 + 4u);
                c.T1 = m.ReadU32(c.V0 + 8u);
                c.T2 = m.ReadU32(c.V0 + 12u);
                m.WriteU32(c.V1 + 4792u, c.A3);
                m.WriteU32(c.V1 + 4796u, c.T0);
                m.WriteU32(c.V1 + 4800u, c.T1);
                m.WriteU32(c.V1 + 4804u, c.T2);
                c.V0 = c.S4 + c.S3;
                m.WriteU32(c.V0 + 4856u, c.S1);
            }
            c.S3 = c.S3 + 4u;
            c.S2 = c.S2 + 1u;
            c.V0 = (uint)((int)c.S2 < 3 ? 1 : 0);
            if (c.V0 == 0u)
                break;
            c.S0 = c.S0 + 16u;
            Irq.Poll(c, m);
        }
        c.S0 = c.S0 + 16u;
        c.A0 = 14u;
        c.S2 = 0u;
        // Selector 14 (header SP+58) puts 12-byte records at 4872 + 12b and IDs at 4920 + 4b. Byte
        // 3, for instance, gives S4+4908.
        c.S1 = m.ReadU16(c.SP + 58u);
        c.S3 = 4u;
        c.A1 = c.S1;
        c.RA = 2147556704u;
        Dispatcher.Call(c, m, 2147970860u);
        c.V1 = c.V0;
        c.A0 = m.ReadU8(c.V1 + 8u);
        c.S0 = 12u;
        c.V0 = c.A0 << 1;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 2;
        c.V0 = c.S4 + c.V0;
        c.A3 = m.ReadU32(c.V1);
        c.T0 = m.ReadU32(c.V1 + 4u);
        c.T1 = m.ReadU32(c.V1 + 8u);
        m.WriteU32(c.V0 + 4872u, c.A3);
        m.WriteU32(c.V0 + 4876u, c.T0);
        m.WriteU32(c.V0 + 4880u, c.T1);
        c.V0 = c.A0 << 2;
        c.V0 = c.S4 + c.V0;
        m.WriteU32(c.V0 + 4920u, c.S1);
        // Three passes query indices 10 to 12. Slot k+1 lands at 4872 + 12(k+1).
        while (true)
        {
            c.A0 = c.S2 + 10u;
            c.A1 = m.ReadU32(c.SP + 204u);
            c.A2 = 0u;
            c.RA = 2147556784u;
            Dispatcher.Call(c, m, 2147968368u);
            c.S1 = c.V0;
            if ((int)c.S1 < 0)
            {
                c.A0 = 14u;
            }
            else
            {
                c.A0 = 14u;
                c.A1 = c.S1;
                c.RA = 2147556804u;
                Dispatcher.Call(c, m, 2147970860u);
                c.V1 = c.S4 + c.S0;
                c.A3 = m.ReadU32(c.V0);
                c.T0 = m.ReadU32(c.V0 + 4u);
                c.T1 = m.ReadU32(c.V0 + 8u);
                m.WriteU32(c.V1 + 4872u, c.A3);
                m.WriteU32(c.V1 + 4876u, c.T0);
                m.WriteU32(c.V1 + 4880u, c.T1);
                c.V0 = c.S4 + c.S3;
                m.WriteU32(c.V0 + 4920u, c.S1);
            }
            c.S3 = c.S3 + 4u;
            c.S2 = c.S2 + 1u;
            c.V0 = (uint)((int)c.S2 < 3 ? 1 : 0);
            if (c.V0 == 0u)
                break;
            c.S0 = c.S0 + 12u;
            Irq.Poll(c, m);
        }
        c.S0 = c.S0 + 12u;
        c.A0 = 16u;
        c.S2 = 0u;
        // Selector 16 (header SP+62) has a two-slot 12-byte table at 4936 with IDs at 4960.
        c.S1 = m.ReadU16(c.SP + 62u);
        c.S3 = 4u;
        c.A1 = c.S1;
        c.RA = 2147556884u;
        Dispatcher.Call(c, m, 2147970860u);
        c.V1 = c.V0;
        c.A0 = m.ReadU8(c.V1 + 8u);
        c.S0 = 12u;
        c.V0 = c.A0 << 1;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 2;
        c.V0 = c.S4 + c.V0;
        c.A3 = m.ReadU32(c.V1);
        c.T0 = m.ReadU32(c.V1 + 4u);
        c.T1 = m.ReadU32(c.V1 + 8u);
        m.WriteU32(c.V0 + 4936u, c.A3);
        m.WriteU32(c.V0 + 4940u, c.T0);
        m.WriteU32(c.V0 + 4944u, c.T1);
        c.V0 = c.A0 << 2;
        c.V0 = c.S4 + c.V0;
        m.WriteU32(c.V0 + 4960u, c.S1);
        while (true)
        {
            c.A0 = c.S2 + 33u;
            c.A1 = m.ReadU32(c.SP + 204u);
            c.A2 = 0u;
            c.RA = 2147556964u;
            Dispatcher.Call(c, m, 2147968368u);
            c.S1 = c.V0;
            if ((int)c.S1 < 0)
            {
                c.A0 = 16u;
            }
            else
            {
                c.A0 = 16u;
                c.A1 = c.S1;
                c.RA = 2147556984u;
                Dispatcher.Call(c, m, 2147970860u);
                c.V1 = c.S4 + c.S0;
                c.A3 = m.ReadU32(c.V0);
                c.T0 = m.ReadU32(c.V0 + 4u);
                c.T1 = m.ReadU32(c.V0 + 8u);
                m.WriteU32(c.V1 + 4936u, c.A3);
                m.WriteU32(c.V1 + 4940u, c.T0);
                m.WriteU32(c.V1 + 4944u, c.T1);
                c.V0 = c.S4 + c.S3;
                m.WriteU32(c.V0 + 4960u, c.S1);
            }
            c.S3 = c.S3 + 4u;
            c.S2 = c.S2 + 1u;
            // S2 reaches 1 after the only pass, so only index 33 is queried, filling slot 1 at
            // 4948.
            if ((int)c.S2 > 0)
                break;
            c.S0 = c.S0 + 12u;
            Irq.Poll(c, m);
        }
        c.S0 = c.S0 + 12u;
        c.A0 = 10u;
        c.S2 = 0u;
        // Selector 10 (header SP+52) puts two 12-byte slots at 4968 and IDs at 4992. The single
        // extra pass queries index 6.
        c.S1 = m.ReadU16(c.SP + 52u);
        c.S3 = 4u;
        c.A1 = c.S1;
        c.RA = 2147557060u;
        Dispatcher.Call(c, m, 2147970860u);
        c.V1 = c.V0;
        c.A0 = m.ReadU8(c.V1 + 8u);
        c.S0 = 12u;
        c.V0 = c.A0 << 1;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 2;
        c.V0 = c.S4 + c.V0;
        c.A3 = m.ReadU32(c.V1);
        c.T0 = m.ReadU32(c.V1 + 4u);
        c.T1 = m.ReadU32(c.V1 + 8u);
        m.WriteU32(c.V0 + 4968u, c.A3);
        m.WriteU32(c.V0 + 4972u, c.T0);
        m.WriteU32(c.V0 + 4976u, c.T1);
        c.V0 = c.A0 << 2;
        c.V0 = c.S4 + c.V0;
        m.WriteU32(c.V0 + 4992u, c.S1);
        while (true)
        {
            c.A0 = c.S2 + 6u;
            c.A1 = m.ReadU32(c.SP + 204u);
            c.A2 = 0u;
            c.RA = 2147557140u;
            Dispatcher.Call(c, m, 2147968368u);
            c.S1 = c.V0;
            if ((int)c.S1 < 0)
            {
                c.A0 = 10u;
            }
            else
            {
                c.A0 = 10u;
                c.A1 = c.S1;
                c.RA = 2147557160u;
                Dispatcher.Call(c, m, 2147970860u);
                c.V1 = c.S4 + c.S0;
                c.A3 = m.ReadU32(c.V0);
                c.T0 = m.ReadU32(c.V0 + 4u);
                c.T1 = m.ReadU32(c.V0 + 8u);
                m.WriteU32(c.V1 + 4968u, c.A3);
                m.WriteU32(c.V1 + 4972u, c.T0);
                m.WriteU32(c.V1 + 4976u, c.T1);
                c.V0 = c.S4 + c.S3;
                m.WriteU32(c.V0 + 4992u, c.S1);
            }
            c.S3 = c.S3 + 4u;
            c.S2 = c.S2 + 1u;
            if ((int)c.S2 > 0)
                break;
            c.S0 = c.S0 + 12u;
            Irq.Poll(c, m);
        }
        c.S0 = c.S0 + 12u;
        c.A0 = 7u;
        c.S2 = 0u;
        // Selector 7 (header SP+46) puts two 12-byte slots at 5000 and IDs at 5024. The single
        // extra pass queries index 32.
        c.S1 = m.ReadU16(c.SP + 46u);
        c.S3 = 4u;
        c.A1 = c.S1;
        c.RA = 2147557236u;
        Dispatcher.Call(c, m, 2147970860u);
        c.V1 = c.V0;
        c.A0 = m.ReadU8(c.V1 + 8u);
        c.S0 = 12u;
        c.V0 = c.A0 << 1;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 2;
        c.V0 = c.S4 + c.V0;
        c.A3 = m.ReadU32(c.V1);
        c.T0 = m.ReadU32(c.V1 + 4u);
        c.T1 = m.ReadU32(c.V1 + 8u);
        m.WriteU32(c.V0 + 5000u, c.A3);
        m.WriteU32(c.V0 + 5004u, c.T0);
        m.WriteU32(c.V0 + 5008u, c.T1);
        c.V0 = c.A0 << 2;
        c.V0 = c.S4 + c.V0;
        m.WriteU32(c.V0 + 5024u, c.S1);
        while (true)
        {
            c.A0 = c.S2 + 32u;
            c.A1 = m.ReadU32(c.SP + 204u);
            c.A2 = 0u;
            c.RA = 2147557316u;
            Dispatcher.Call(c, m, 2147968368u);
            c.S1 = c.V0;
            if ((int)c.S1 < 0)
            {
                c.A0 = 7u;
            }
            else
            {
                c.A0 = 7u;
                c.A1 = c.S1;
                c.RA = 2147557336u;
                Dispatcher.Call(c, m, 2147970860u);
                c.V1 = c.S4 + c.S0;
                c.A3 = m.ReadU32(c.V0);
                c.T0 = m.ReadU32(c.V0 + 4u);
                c.T1 = m.ReadU32(c.V0 + 8u);
                m.WriteU32(c.V1 + 5000u, c.A3);
                m.WriteU32(c.V1 + 5004u, c.T0);
                m.WriteU32(c.V1 + 5008u, c.T1);
                c.V0 = c.S4 + c.S3;
                m.WriteU32(c.V0 + 5024u, c.S1);
            }
            c.S3 = c.S3 + 4u;
            c.S2 = c.S2 + 1u;
            if ((int)c.S2 > 0)
                break;
            c.S0 = c.S0 + 12u;
            Irq.Poll(c, m);
        }
        c.S0 = c.S0 + 12u;
        c.A0 = 8u;
        c.S2 = 0u;
        // Selector 8 (header SP+48) puts two 12-byte slots at 5032 and IDs at 5056. The single
        // extra pass queries index 9.
        c.S1 = m.ReadU16(c.SP + 48u);
        c.S3 = 4u;
        c.A1 = c.S1;
        c.RA = 2147557412u;
        Dispatcher.Call(c, m, 2147970860u);
        c.V1 = c.V0;
        c.A0 = m.ReadU8(c.V1 + 8u);
        c.S0 = 12u;
        c.V0 = c.A0 << 1;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 2;
        c.V0 = c.S4 + c.V0;
        c.A3 = m.ReadU32(c.V1);
        c.T0 = m.ReadU32(c.V1 + 4u);
        c.T1 = m.ReadU32(c.V1 + 8u);
        m.WriteU32(c.V0 + 5032u, c.A3);
        m.WriteU32(c.V0 + 5036u, c.T0);
        m.WriteU32(c.V0 + 5040u, c.T1);
        c.V0 = c.A0 << 2;
        c.V0 = c.S4 + c.V0;
        m.WriteU32(c.V0 + 5056u, c.S1);
        while (true)
        {
            c.A0 = c.S2 + 9u;
            c.A1 = m.ReadU32(c.SP + 204u);
            c.A2 = 0u;
            c.RA = 2147557492u;
            Dispatcher.Call(c, m, 2147968368u);
            c.S1 = c.V0;
            if ((int)c.S1 < 0)
            {
                c.A0 = 8u;
            }
            else
            {
                c.A0 = 8u;
                c.A1 = c.S1;
                c.RA = 2147557512u;
                Dispatcher.Call(c, m, 2147970860u);
                c.V1 = c.S4 + c.S0;
                c.A3 = m.ReadU32(c.V0);
                c.T0 = m.ReadU32(c.V0 + 4u);
                c.T1 = m.ReadU32(c.V0 + 8u);
                m.WriteU32(c.V1 + 5032u, c.A3);
                m.WriteU32(c.V1 + 5036u, c.T0);
                m.WriteU32(c.V1 + 5040u, c.T1);
                c.V0 = c.S4 + c.S3;
                m.WriteU32(c.V0 + 5056u, c.S1);
            }
            c.S3 = c.S3 + 4u;
            c.S2 = c.S2 + 1u;
            if ((int)c.S2 > 0)
                break;
            c.S0 = c.S0 + 12u;
            Irq.Poll(c, m);
        }
        c.S0 = c.S0 + 12u;
        c.A0 = 11u;
        c.S2 = 0u;
        // Selector 11 (header SP+54) puts four 12-byte slots at 5064 and IDs at 5112.
        c.S1 = m.ReadU16(c.SP + 54u);
        c.S3 = 4u;
        c.A1 = c.S1;
        c.RA = 2147557588u;
        Dispatcher.Call(c, m, 2147970860u);
        c.V1 = c.V0;
        c.A0 = m.ReadU8(c.V1 + 8u);
        c.S0 = 12u;
        c.V0 = c.A0 << 1;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 2;
        c.V0 = c.S4 + c.V0;
        c.A3 = m.ReadU32(c.V1);
        c.T0 = m.ReadU32(c.V1 + 4u);
        c.T1 = m.ReadU32(c.V1 + 8u);
        m.WriteU32(c.V0 + 5064u, c.A3);
        m.WriteU32(c.V0 + 5068u, c.T0);
        m.WriteU32(c.V0 + 5072u, c.T1);
        c.V0 = c.A0 << 2;
        c.V0 = c.S4 + c.V0;
        m.WriteU32(c.V0 + 5112u, c.S1);
        // Three passes query indices 29 to 31 and fill slots 1 to 3.
        while (true)
        {
            c.A0 = c.S2 + 29u;
            c.A1 = m.ReadU32(c.SP + 204u);
            c.A2 = 0u;
            c.RA = 2147557668u;
            Dispatcher.Call(c, m, 2147968368u);
            c.S1 = c.V0;
            if ((int)c.S1 < 0)
            {
                c.A0 = 11u;
            }
            else
            {
                c.A0 = 11u;
                c.A1 = c.S1;
                c.RA = 2147557688u;
                Dispatcher.Call(c, m, 2147970860u);
                c.V1 = c.S4 + c.S0;
                c.A3 = m.ReadU32(c.V0);
                c.T0 = m.ReadU32(c.V0 + 4u);
                c.T1 = m.ReadU32(c.V0 + 8u);
                m.WriteU32(c.V1 + 5064u, c.A3);
                m.WriteU32(c.V1 + 5068u, c.T0);
                m.WriteU32(c.V1 + 5072u, c.T1);
                c.V0 = c.S4 + c.S3;
                m.WriteU32(c.V0 + 5112u, c.S1);
            }
            c.S3 = c.S3 + 4u;
            c.S2 = c.S2 + 1u;
            c.V0 = (uint)((int)c.S2 < 3 ? 1 : 0);
            if (c.V0 == 0u)
                break;
            c.S0 = c.S0 + 12u;
            Irq.Poll(c, m);
        }
        c.S0 = c.S0 + 12u;
        c.A0 = 9u;
        c.S2 = 0u;
        // Selector 9 (header SP+50) puts two 12-byte slots at 5128 and IDs at 5152. The single
        // extra pass queries index 7.
        c.S1 = m.ReadU16(c.SP + 50u);
        c.S3 = 4u;
        c.A1 = c.S1;
        c.RA = 2147557768u;
        Dispatcher.Call(c, m, 2147970860u);
        c.V1 = c.V0;
        c.A0 = m.ReadU8(c.V1 + 8u);
        c.S0 = 12u;
        c.V0 = c.A0 << 1;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 2;
        c.V0 = c.S4 + c.V0;
        c.A3 = m.ReadU32(c.V1);
        c.T0 = m.ReadU32(c.V1 + 4u);
        c.T1 = m.ReadU32(c.V1 + 8u);
        m.WriteU32(c.V0 + 5128u, c.A3);
        m.WriteU32(c.V0 + 5132u, c.T0);
        m.WriteU32(c.V0 + 5136u, c.T1);
        c.V0 = c.A0 << 2;
        c.V0 = c.S4 + c.V0;
        m.WriteU32(c.V0 + 5152u, c.S1);
        while (true)
        {
            c.A0 = c.S2 + 7u;
            c.A1 = m.ReadU32(c.SP + 204u);
            c.A2 = 0u;
            c.RA = 2147557848u;
            Dispatcher.Call(c, m, 2147968368u);
            c.S1 = c.V0;
            if ((int)c.S1 < 0)
            {
                c.A0 = 9u;
            }
            else
            {
                c.A0 = 9u;
                c.A1 = c.S1;
                c.RA = 2147557868u;
                Dispatcher.Call(c, m, 2147970860u);
                c.V1 = c.S4 + c.S0;
                c.A3 = m.ReadU32(c.V0);
                c.T0 = m.ReadU32(c.V0 + 4u);
                c.T1 = m.ReadU32(c.V0 + 8u);
                m.WriteU32(c.V1 + 5128u, c.A3);
                m.WriteU32(c.V1 + 5132u, c.T0);
                m.WriteU32(c.V1 + 5136u, c.T1);
                c.V0 = c.S4 + c.S3;
                m.WriteU32(c.V0 + 5152u, c.S1);
            }
            c.S3 = c.S3 + 4u;
            c.S2 = c.S2 + 1u;
            if ((int)c.S2 > 0)
                break;
            c.S0 = c.S0 + 12u;
            Irq.Poll(c, m);
        }
        c.S0 = c.S0 + 12u;
        c.A0 = 12u;
        c.S2 = 0u;
        // Selector 12 (header SP+56) uses 20-byte slots. V1 keeps 4b for the ID table while V0
        // becomes (4b+b)*4 = 20b. Byte 3 puts the record at S4+5220 and the ID at S4+5272.
        c.S1 = m.ReadU16(c.SP + 56u);
        c.S3 = 20u;
        c.A1 = c.S1;
        c.RA = 2147557944u;
        Dispatcher.Call(c, m, 2147970860u);
        c.A1 = c.V0;
        c.A0 = m.ReadU8(c.A1 + 8u);
        c.S0 = 4u;
        c.V1 = c.A0 << 2;
        c.V0 = c.V1 + c.A0;
        c.V0 = c.V0 << 2;
        c.V0 = c.S4 + c.V0;
        c.V1 = c.S4 + c.V1;
        c.A3 = m.ReadU32(c.A1);
        c.T0 = m.ReadU32(c.A1 + 4u);
        c.T1 = m.ReadU32(c.A1 + 8u);
        c.T2 = m.ReadU32(c.A1 + 12u);
        m.WriteU32(c.V0 + 5160u, c.A3);
        m.WriteU32(c.V0 + 5164u, c.T0);
        m.WriteU32(c.V0 + 5168u, c.T1);
        m.WriteU32(c.V0 + 5172u, c.T2);
        // The fifth word completes the 20-byte record.
        c.A3 = m.ReadU32(c.A1 + 16u);
        m.WriteU32(c.V0 + 5176u, c.A3);
        m.WriteU32(c.V1 + 5260u, c.S1);
        // Four passes query indices 46 to 49. The record offset starts at 20 and steps by 20 for
        // slots 1 to 4.
        while (true)
        {
            c.A0 = c.S2 + 46u;
            c.A1 = m.ReadU32(c.SP + 204u);
            c.A2 = 0u;
            c.RA = 2147558040u;
            Dispatcher.Call(c, m, 2147968368u);
            c.S1 = c.V0;
            if ((int)c.S1 < 0)
            {
                c.A0 = 12u;
            }
            else
            {
                c.A0 = 12u;
                c.A1 = c.S1;
                c.RA = 2147558060u;
                Dispatcher.Call(c, m, 2147970860u);
                c.V1 = c.S4 + c.S3;
                c.A3 = m.ReadU32(c.V0);
                c.T0 = m.ReadU32(c.V0 + 4u);
                c.T1 = m.ReadU32(c.V0 + 8u);
                c.T2 = m.ReadU32(c.V0 + 12u);
                m.WriteU32(c.V1 + 5160u, c.A3);
                m.WriteU32(c.V1 + 5164u, c.T0);
                m.WriteU32(c.V1 + 5168u, c.T1);
                m.WriteU32(c.V1 + 5172u, c.T2);
                c.A3 = m.ReadU32(c.V0 + 16u);
                m.WriteU32(c.V1 + 5176u, c.A3);
                c.V0 = c.S4 + c.S0;
                m.WriteU32(c.V0 + 5260u, c.S1);
            }
            c.S3 = c.S3 + 20u;
            c.S2 = c.S2 + 1u;
            c.V0 = (uint)((int)c.S2 < 4 ? 1 : 0);
            if (c.V0 == 0u)
                break;
            c.S0 = c.S0 + 4u;
            Irq.Poll(c, m);
        }
        c.S0 = c.S0 + 4u;
        c.A0 = 19u;
        c.S2 = 0u;
        // Selector 19 (header SP+66) puts three 12-byte slots at 5280 and IDs at 5316. Two passes
        // (S2 < 2) query indices 16 and 17.
        c.S1 = m.ReadU16(c.SP + 66u);
        c.S3 = 4u;
        c.A1 = c.S1;
        c.RA = 2147558160u;
        Dispatcher.Call(c, m, 2147970860u);
        c.V1 = c.V0;
        c.A0 = m.ReadU8(c.V1 + 8u);
        c.S0 = 12u;
        c.V0 = c.A0 << 1;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 2;
        c.V0 = c.S4 + c.V0;
        c.A3 = m.ReadU32(c.V1);
        c.T0 = m.ReadU32(c.V1 + 4u);
        c.T1 = m.ReadU32(c.V1 + 8u);
        m.WriteU32(c.V0 + 5280u, c.A3);
        m.WriteU32(c.V0 + 5284u, c.T0);
        m.WriteU32(c.V0 + 5288u, c.T1);
        c.V0 = c.A0 << 2;
        c.V0 = c.S4 + c.V0;
        m.WriteU32(c.V0 + 5316u, c.S1);
        while (true)
        {
            c.A0 = c.S2 + 16u;
            c.A1 = m.ReadU32(c.SP + 204u);
            c.A2 = 0u;
            c.RA = 2147558240u;
            Dispatcher.Call(c, m, 2147968368u);
            c.S1 = c.V0;
            if ((int)c.S1 < 0)
            {
                c.A0 = 19u;
            }
            else
            {
                c.A0 = 19u;
                c.A1 = c.S1;
                c.RA = 2147558260u;
                Dispatcher.Call(c, m, 2147970860u);
                c.V1 = c.S4 + c.S0;
                c.A3 = m.ReadU32(c.V0);
                c.T0 = m.ReadU32(c.V0 + 4u);
                c.T1 = m.ReadU32(c.V0 + 8u);
                m.WriteU32(c.V1 + 5280u, c.A3);
                m.WriteU32(c.V1 + 5284u, c.T0);
                m.WriteU32(c.V1 + 5288u, c.T1);
                c.V0 = c.S4 + c.S3;
                m.WriteU32(c.V0 + 5316u, c.S1);
            }
            c.S3 = c.S3 + 4u;
            c.S2 = c.S2 + 1u;
            c.V0 = (uint)((int)c.S2 < 2 ? 1 : 0);
            if (c.V0 == 0u)
                break;
            c.S0 = c.S0 + 12u;
            Irq.Poll(c, m);
        }
        c.S0 = c.S0 + 12u;
        c.A0 = 20u;
        c.S2 = 0u;
        // Selector 20 (header SP+64) puts four 12-byte slots at 5328 and IDs at 5376. Three passes
        // query indices 26 to 28.
        c.S1 = m.ReadU16(c.SP + 64u);
        c.S3 = 4u;
        c.A1 = c.S1;
        c.RA = 2147558340u;
        Dispatcher.Call(c, m, 2147970860u);
        c.V1 = c.V0;
        c.A0 = m.ReadU8(c.V1 + 8u);
        c.S0 = 12u;
        c.V0 = c.A0 << 1;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 2;
        c.V0 = c.S4 + c.V0;
        c.A3 = m.ReadU32(c.V1);
        c.T0 = m.ReadU32(c.V1 + 4u);
        c.T1 = m.ReadU32(c.V1 + 8u);
        m.WriteU32(c.V0 + 5328u, c.A3);
        m.WriteU32(c.V0 + 5332u, c.T0);
        m.WriteU32(c.V0 + 5336u, c.T1);
        c.V0 = c.A0 << 2;
        c.V0 = c.S4 + c.V0;
        m.WriteU32(c.V0 + 5376u, c.S1);
        while (true)
        {
            c.A0 = c.S2 + 26u;
            c.A1 = m.ReadU32(c.SP + 204u);
            c.A2 = 0u;
            c.RA = 2147558420u;
            Dispatcher.Call(c, m, 2147968368u);
            c.S1 = c.V0;
            if ((int)c.S1 < 0)
            {
                c.A0 = 20u;
            }
            else
            {
                c.A0 = 20u;
                c.A1 = c.S1;
                c.RA = 2147558440u;
                Dispatcher.Call(c, m, 2147970860u);
                c.V1 = c.S4 + c.S0;
                c.A3 = m.ReadU32(c.V0);
                c.T0 = m.ReadU32(c.V0 + 4u);
                c.T1 = m.ReadU32(c.V0 + 8u);
                m.WriteU32(c.V1 + 5328u, c.A3);
                m.WriteU32(c.V1 + 5332u, c.T0);
                m.WriteU32(c.V1 + 5336u, c.T1);
                c.V0 = c.S4 + c.S3;
                m.WriteU32(c.V0 + 5376u, c.S1);
            }
            c.S3 = c.S3 + 4u;
            c.S2 = c.S2 + 1u;
            c.V0 = (uint)((int)c.S2 < 3 ? 1 : 0);
            if (c.V0 == 0u)
                break;
            c.S0 = c.S0 + 12u;
            Irq.Poll(c, m);
        }
        c.S0 = c.S0 + 12u;
        c.A0 = 4u;
        c.S2 = 0u;
        // Selector 4 (header SP+42) puts 12-byte slots at 5392 and IDs at 5440. S3 starts at 4 by
        // reusing the selector value, which equals one ID-table step.
        c.S1 = m.ReadU16(c.SP + 42u);
        c.S3 = c.A0;
        c.A1 = c.S1;
        c.RA = 2147558520u;
        Dispatcher.Call(c, m, 2147970860u);
        c.V1 = c.V0;
        // This record type keeps its slot byte at offset 11 rather than 8.
        c.A0 = m.ReadU8(c.V1 + 11u);
        c.S0 = 12u;
        c.V0 = c.A0 << 1;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 2;
        c.V0 = c.S4 + c.V0;
        c.A3 = m.ReadU32(c.V1);
        c.T0 = m.ReadU32(c.V1 + 4u);
        c.T1 = m.ReadU32(c.V1 + 8u);
        m.WriteU32(c.V0 + 5392u, c.A3);
        m.WriteU32(c.V0 + 5396u, c.T0);
        m.WriteU32(c.V0 + 5400u, c.T1);
        c.V0 = c.A0 << 2;
        c.V0 = c.S4 + c.V0;
        m.WriteU32(c.V0 + 5440u, c.S1);
        while (true)
        {
            // Three passes query indices 18 to 20 and fill slots 1 to 3.
            c.A0 = c.S2 + 18u;
            c.A1 = m.ReadU32(c.SP + 204u);
            c.A2 = 0u;
            c.RA = 2147558600u;
            Dispatcher.Call(c, m, 2147968368u);
            c.S1 = c.V0;
            if ((int)c.S1 < 0)
            {
                c.A0 = 4u;
            }
            else
            {
                c.A0 = 4u;
                c.A1 = c.S1;
                c.RA = 2147558620u;
                Dispatcher.Call(c, m, 2147970860u);
                c.V1 = c.S4 + c.S0;
                c.A3 = m.ReadU32(c.V0);
                c.T0 = m.ReadU32(c.V0 + 4u);
                c.T1 = m.ReadU32(c.V0 + 8u);
                m.WriteU32(c.V1 + 5392u, c.A3);
                m.WriteU32(c.V1 + 5396u, c.T0);
                m.WriteU32(c.V1 + 5400u, c.T1);
                c.V0 = c.S4 + c.S3;
                m.WriteU32(c.V0 + 5440u, c.S1);
            }
            c.S3 = c.S3 + 4u;
            c.S2 = c.S2 + 1u;
            c.V0 = (uint)((int)c.S2 < 3 ? 1 : 0);
            if (c.V0 == 0u)
                break;
            c.S0 = c.S0 + 12u;
            Irq.Poll(c, m);
        }
        c.S0 = c.S0 + 12u;
        c.A0 = 5u;
        // Selector 5 (header SP+44) reads its slot byte at offset 14. It uses 28-byte slots,
        // (b*8-b)*4 = 28b, so byte 2 gives S4+5512. Seven words are copied, and IDs go at 5596 +
        // 4b.
        c.S1 = m.ReadU16(c.SP + 44u);
        c.S2 = 1u;
        c.A1 = c.S1;
        c.RA = 2147558696u;
        Dispatcher.Call(c, m, 2147970860u);
        // S3 and S0 hold absolute addresses for slot 1 (S4+4 and S4+28), not offsets. The stores
        // below add the table constants to them directly.
        c.S3 = c.S4 + 4u;
        c.V1 = c.V0;
        c.A0 = m.ReadU8(c.V1 + 14u);
        c.S0 = c.S4 + 28u;
        c.V0 = c.A0 << 3;
        c.V0 = c.V0 - c.A0;
        c.V0 = c.V0 << 2;
        c.V0 = c.S4 + c.V0;
        c.A3 = m.ReadU32(c.V1);
        c.T0 = m.ReadU32(c.V1 + 4u);
        c.T1 = m.ReadU32(c.V1 + 8u);
        c.T2 = m.ReadU32(c.V1 + 12u);
        m.WriteU32(c.V0 + 5456u, c.A3);
        m.WriteU32(c.V0 + 5460u, c.T0);
        m.WriteU32(c.V0 + 5464u, c.T1);
        m.WriteU32(c.V0 + 5468u, c.T2);
        c.A3 = m.ReadU32(c.V1 + 16u);
        c.T0 = m.ReadU32(c.V1 + 20u);
        c.T1 = m.ReadU32(c.V1 + 24u);
        m.WriteU32(c.V0 + 5472u, c.A3);
        m.WriteU32(c.V0 + 5476u, c.T0);
        m.WriteU32(c.V0 + 5480u, c.T1);
        c.V0 = c.A0 << 2;
        c.V0 = c.S4 + c.V0;
        m.WriteU32(c.V0 + 5596u, c.S1);
        while (true)
        {
            // The bound is tested at the top with S2 starting at 1, so passes run for S2 = 1 to 4,
            // filling slots 1 to 4.
            c.V0 = (uint)((int)c.S2 < 5 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.A1 = c.S2 & 255u;
                break;
            }
            // This query uses 2147968256 with a different argument order: the saved argument, the
            // pass number masked to a byte, and the scratch buffer at SP+152. A negative result is
            // skipped as before.
            c.A1 = c.S2 & 255u;
            c.A0 = m.ReadU32(c.SP + 204u);
            c.A2 = c.SP + 152u;
            c.RA = 2147558820u;
            Dispatcher.Call(c, m, 2147968256u);
            c.S1 = c.V0;
            if ((int)c.S1 < 0)
            {
                c.A0 = 5u;
            }
            else
            {
                c.A0 = 5u;
                c.A1 = c.S1;
                c.RA = 2147558840u;
                Dispatcher.Call(c, m, 2147970860u);
                c.A3 = m.ReadU32(c.V0);
                c.T0 = m.ReadU32(c.V0 + 4u);
                c.T1 = m.ReadU32(c.V0 + 8u);
                c.T2 = m.ReadU32(c.V0 + 12u);
                m.WriteU32(c.S0 + 5456u, c.A3);
                m.WriteU32(c.S0 + 5460u, c.T0);
                m.WriteU32(c.S0 + 5464u, c.T1);
                m.WriteU32(c.S0 + 5468u, c.T2);
                c.A3 = m.ReadU32(c.V0 + 16u);
                c.T0 = m.ReadU32(c.V0 + 20u);
                c.T1 = m.ReadU32(c.V0 + 24u);
                m.WriteU32(c.S0 + 5472u, c.A3);
                m.WriteU32(c.S0 + 5476u, c.T0);
                m.WriteU32(c.S0 + 5480u, c.T1);
                m.WriteU32(c.S3 + 5596u, c.S1);
            }
            c.S3 = c.S3 + 4u;
            c.S0 = c.S0 + 28u;
            c.S2 = c.S2 + 1u;
            Irq.Poll(c, m);
        }
        c.A0 = 27u;
        c.S2 = 0u;
        // Selector 27 (header SP+68) puts two 16-byte slots at 5616 and IDs at 5648. The single
        // extra pass queries index 0, since A0 is S2 itself.
        c.S1 = m.ReadU16(c.SP + 68u);
        c.S3 = 4u;
        c.A1 = c.S1;
        c.RA = 2147558940u;
        Dispatcher.Call(c, m, 2147970860u);
        c.V1 = c.V0;
        c.A0 = m.ReadU8(c.V1 + 8u);
        c.S0 = 16u;
        c.V0 = c.A0 << ((int)c.S3 & 31);
        c.V0 = c.S4 + c.V0;
        c.A3 = m.ReadU32(c.V1);
        c.T0 = m.ReadU32(c.V1 + 4u);
        c.T1 = m.ReadU32(c.V1 + 8u);
        c.T2 = m.ReadU32(c.V1 + 12u);
        m.WriteU32(c.V0 + 5616u, c.A3);
        m.WriteU32(c.V0 + 5620u, c.T0);
        m.WriteU32(c.V0 + 5624u, c.T1);
        m.WriteU32(c.V0 + 5628u, c.T2);
        c.V0 = c.A0 << 2;
        c.V0 = c.S4 + c.V0;
        m.WriteU32(c.V0 + 5648u, c.S1);
        while (true)
        {
            c.A0 = c.S2;
            c.A1 = m.ReadU32(c.SP + 204u);
            c.A2 = 0u;
            c.RA = 2147559020u;
            Dispatcher.Call(c, m, 2147968368u);
            c.S1 = c.V0;
            if ((int)c.S1 < 0)
            {
                c.A0 = 27u;
            }
            else
            {
                c.A0 = 27u;
                c.A1 = c.S1;
                c.RA = 2147559040u;
                Dispatcher.Call(c, m, 2147970860u);
                c.V1 = c.S4 + c.S0;
                c.A3 = m.ReadU32(c.V0);
                c.T0 = m.ReadU32(c.V0 + 4u);
                c.T1 = m.ReadU32(c.V0 + 8u);
                c.T2 = m.ReadU32(c.V0 + 12u);
                m.WriteU32(c.V1 + 5616u, c.A3);
                m.WriteU32(c.V1 + 5620u, c.T0);
                m.WriteU32(c.V1 + 5624u, c.T1);
                m.WriteU32(c.V1 + 5628u, c.T2);
                c.V0 = c.S4 + c.S3;
                m.WriteU32(c.V0 + 5648u, c.S1);
            }
            c.S3 = c.S3 + 4u;
            c.S2 = c.S2 + 1u;
            if ((int)c.S2 > 0)
                break;
            c.S0 = c.S0 + 16u;
            Irq.Poll(c, m);
        }
        c.S0 = c.S0 + 16u;
        c.A0 = 28u;
        c.S2 = 0u;
        // Selector 28 (header SP+70) puts two 16-byte slots at 5656 and IDs at 5688. The single
        // extra pass queries index 38.
        c.S1 = m.ReadU16(c.SP + 70u);
        c.S3 = 4u;
        c.A1 = c.S1;
        c.RA = 2147559124u;
        Dispatcher.Call(c, m, 2147970860u);
        c.V1 = c.V0;
        c.A0 = m.ReadU8(c.V1 + 8u);
        c.S0 = 16u;
        c.V0 = c.A0 << ((int)c.S3 & 31);
        c.V0 = c.S4 + c.V0;
        c.A3 = m.ReadU32(c.V1);
        c.T0 = m.ReadU32(c.V1 + 4u);
        c.T1 = m.ReadU32(c.V1 + 8u);
        c.T2 = m.ReadU32(c.V1 + 12u);
        m.WriteU32(c.V0 + 5656u, c.A3);
        m.WriteU32(c.V0 + 5660u, c.T0);
        m.WriteU32(c.V0 + 5664u, c.T1);
        m.WriteU32(c.V0 + 5668u, c.T2);
        c.V0 = c.A0 << 2;
        c.V0 = c.S4 + c.V0;
        m.WriteU32(c.V0 + 5688u, c.S1);
        while (true)
        {
            c.A0 = c.S2 + 38u;
            c.A1 = m.ReadU32(c.SP + 204u);
            c.A2 = 0u;
            c.RA = 2147559204u;
            Dispatcher.Call(c, m, 2147968368u);
            c.S1 = c.V0;
            if ((int)c.S1 < 0)
            {
                c.A0 = 28u;
            }
            else
            {
                c.A0 = 28u;
                c.A1 = c.S1;
                c.RA = 2147559224u;
                Dispatcher.Call(c, m, 2147970860u);
                c.V1 = c.S4 + c.S0;
                c.A3 = m.ReadU32(c.V0);
                c.T0 = m.ReadU32(c.V0 + 4u);
                c.T1 = m.ReadU32(c.V0 + 8u);
                c.T2 = m.ReadU32(c.V0 + 12u);
                m.WriteU32(c.V1 + 5656u, c.A3);
                m.WriteU32(c.V1 + 5660u, c.T0);
                m.WriteU32(c.V1 + 5664u, c.T1);
                m.WriteU32(c.V1 + 5668u, c.T2);
                c.V0 = c.S4 + c.S3;
                m.WriteU32(c.V0 + 5688u, c.S1);
            }
            c.S3 = c.S3 + 4u;
            c.S2 = c.S2 + 1u;
            if ((int)c.S2 > 0)
                break;
            c.S0 = c.S0 + 16u;
            Irq.Poll(c, m);
        }
        c.S0 = c.S0 + 16u;
        c.A0 = 21u;
        c.S2 = 0u;
        // Selector 21 (header SP+36) uses 32-byte slots, b shifted left by 5, at 5696, copied as
        // two 16-byte groups. Six slots fit before the ID table at 5888.
        c.S1 = m.ReadU16(c.SP + 36u);
        c.S3 = 4u;
        c.A1 = c.S1;
        c.RA = 2147559308u;
        Dispatcher.Call(c, m, 2147970860u);
        c.V1 = c.V0;
        c.A0 = m.ReadU8(c.V1 + 8u);
        c.S0 = 32u;
        c.V0 = c.A0 << 5;
        c.V0 = c.S4 + c.V0;
        c.A3 = m.ReadU32(c.V1);
        c.T0 = m.ReadU32(c.V1 + 4u);
        c.T1 = m.ReadU32(c.V1 + 8u);
        c.T2 = m.ReadU32(c.V1 + 12u);
        m.WriteU32(c.V0 + 5696u, c.A3);
        m.WriteU32(c.V0 + 5700u, c.T0);
        m.WriteU32(c.V0 + 5704u, c.T1);
        m.WriteU32(c.V0 + 5708u, c.T2);
        c.A3 = m.ReadU32(c.V1 + 16u);
        c.T0 = m.ReadU32(c.V1 + 20u);
        c.T1 = m.ReadU32(c.V1 + 24u);
        c.T2 = m.ReadU32(c.V1 + 28u);
        m.WriteU32(c.V0 + 5712u, c.A3);
        m.WriteU32(c.V0 + 5716u, c.T0);
        m.WriteU32(c.V0 + 5720u, c.T1);
        m.WriteU32(c.V0 + 5724u, c.T2);
        c.V0 = c.A0 << 2;
        c.V0 = c.S4 + c.V0;
        m.WriteU32(c.V0 + 5888u, c.S1);
        // Five passes query indices 21 to 25 and fill slots 1 to 5. The offset starts at 32 and
        // steps by 32.
        while (true)
        {
            c.A0 = c.S2 + 21u;
            c.A1 = m.ReadU32(c.SP + 204u);
            c.A2 = 0u;
            c.RA = 2147559420u;
            Dispatcher.Call(c, m, 2147968368u);
            c.S1 = c.V0;
            if ((int)c.S1 < 0)
            {
                c.A0 = 21u;
            }
            else
            {
                c.A0 = 21u;
                c.A1 = c.S1;
                c.RA = 2147559440u;
                Dispatcher.Call(c, m, 2147970860u);
                c.V1 = c.S4 + c.S0;
                c.A3 = m.ReadU32(c.V0);
                c.T0 = m.ReadU32(c.V0 + 4u);
                c.T1 = m.ReadU32(c.V0 + 8u);
                c.T2 = m.ReadU32(c.V0 + 12u);
                m.WriteU32(c.V1 + 5696u, c.A3);
                m.WriteU32(c.V1 + 5700u, c.T0);
                m.WriteU32(c.V1 + 5704u, c.T1);
                m.WriteU32(c.V1 + 5708u, c.T2);
                c.A3 = m.ReadU32(c.V0 + 16u);
                c.T0 = m.ReadU32(c.V0 + 20u);
                c.T1 = m.ReadU32(c.V0 + 24u);
                c.T2 = m.ReadU32(c.V0 + 28u);
                m.WriteU32(c.V1 + 5712u, c.A3);
                m.WriteU32(c.V1 + 5716u, c.T0);
                m.WriteU32(c.V1 + 5720u, c.T1);
                m.WriteU32(c.V1 + 5724u, c.T2);
                c.V0 = c.S4 + c.S3;
                m.WriteU32(c.V0 + 5888u, c.S1);
            }
            c.S3 = c.S3 + 4u;
            c.S2 = c.S2 + 1u;
            c.V0 = (uint)((int)c.S2 < 5 ? 1 : 0);
            if (c.V0 == 0u)
                break;
            c.S0 = c.S0 + 32u;
            Irq.Poll(c, m);
        }
        c.S0 = c.S0 + 32u;
        // The last four selectors have one record each at a fixed address, with no slot byte or
        // extra queries. Selector 2 (header SP+24) puts 24 bytes at 5912, with its ID right after
        // at 5936.
        c.S1 = m.ReadU16(c.SP + 24u);
        c.A0 = 2u;
        c.A1 = c.S1;
        c.RA = 2147559552u;
        Dispatcher.Call(c, m, 2147970860u);
        c.A3 = m.ReadU32(c.V0);
        c.T0 = m.ReadU32(c.V0 + 4u);
        c.T1 = m.ReadU32(c.V0 + 8u);
        c.T2 = m.ReadU32(c.V0 + 12u);
        m.WriteU32(c.S4 + 5912u, c.A3);
        m.WriteU32(c.S4 + 5916u, c.T0);
        m.WriteU32(c.S4 + 5920u, c.T1);
        m.WriteU32(c.S4 + 5924u, c.T2);
        c.A3 = m.ReadU32(c.V0 + 16u);
        c.T0 = m.ReadU32(c.V0 + 20u);
        m.WriteU32(c.S4 + 5928u, c.A3);
        m.WriteU32(c.S4 + 5932u, c.T0);
        m.WriteU32(c.S4 + 5936u, c.S1);
        // Selector 3 (header SP+26) puts 20 bytes at 5940, with its ID at 5960.
        c.S1 = m.ReadU16(c.SP + 26u);
        c.A0 = 3u;
        c.A1 = c.S1;
        c.RA = 2147559620u;
        Dispatcher.Call(c, m, 2147970860u);
        c.A3 = m.ReadU32(c.V0);
        c.T0 = m.ReadU32(c.V0 + 4u);
        c.T1 = m.ReadU32(c.V0 + 8u);
        c.T2 = m.ReadU32(c.V0 + 12u);
        m.WriteU32(c.S4 + 5940u, c.A3);
        m.WriteU32(c.S4 + 5944u, c.T0);
        m.WriteU32(c.S4 + 5948u, c.T1);
        m.WriteU32(c.S4 + 5952u, c.T2);
        c.A3 = m.ReadU32(c.V0 + 16u);
        m.WriteU32(c.S4 + 5956u, c.A3);
        m.WriteU32(c.S4 + 5960u, c.S1);
        // Selector 6 (header SP+28) puts 76 bytes at 5964, 64 in the loop plus 12 after it, with
        // its ID at 6040.
        c.S1 = m.ReadU16(c.SP + 28u);
        c.A0 = 6u;
        c.A1 = c.S1;
        c.RA = 2147559684u;
        Dispatcher.Call(c, m, 2147970860u);
        c.V1 = c.S4 + 5964u;
        c.A0 = c.V0 + 64u;
        while (true)
        {
            c.A3 = m.ReadU32(c.V0);
            c.T0 = m.ReadU32(c.V0 + 4u);
            c.T1 = m.ReadU32(c.V0 + 8u);
            c.T2 = m.ReadU32(c.V0 + 12u);
            m.WriteU32(c.V1, c.A3);
            m.WriteU32(c.V1 + 4u, c.T0);
            m.WriteU32(c.V1 + 8u, c.T1);
            m.WriteU32(c.V1 + 12u, c.T2);
            c.V0 = c.V0 + 16u;
            if (c.V0 == c.A0)
                break;
            c.V1 = c.V1 + 16u;
            Irq.Poll(c, m);
        }
        c.V1 = c.V1 + 16u;
        c.A3 = m.ReadU32(c.V0);
        c.T0 = m.ReadU32(c.V0 + 4u);
        c.T1 = m.ReadU32(c.V0 + 8u);
        m.WriteU32(c.V1, c.A3);
        m.WriteU32(c.V1 + 4u, c.T0);
        m.WriteU32(c.V1 + 8u, c.T1);
        m.WriteU32(c.S4 + 6040u, c.S1);
        c.S1 = m.ReadU16(c.SP + 30u);
        // Selector 13 (header SP+30) puts 16 bytes at 6044, with its ID at 6060.
        c.A0 = 13u;
        c.A1 = c.S1;
        c.RA = 2147559780u;
        Dispatcher.Call(c, m, 2147970860u);
        c.A3 = m.ReadU32(c.V0);
        c.T0 = m.ReadU32(c.V0 + 4u);
        c.T1 = m.ReadU32(c.V0 + 8u);
        c.T2 = m.ReadU32(c.V0 + 12u);
        m.WriteU32(c.S4 + 6044u, c.A3);
        m.WriteU32(c.S4 + 6048u, c.T0);
        m.WriteU32(c.S4 + 6052u, c.T1);
        m.WriteU32(c.S4 + 6056u, c.T2);
        m.WriteU32(c.S4 + 6060u, c.S1);
        // Registers are reloaded from the same offsets used at entry. After S4 is restored the
        // destination base is gone, so all writes must come before this. Adding 200 releases the
        // frame.
        c.RA = m.ReadU32(c.SP + 196u);
        c.FP = m.ReadU32(c.SP + 192u);
        c.S7 = m.ReadU32(c.SP + 188u);
        c.S6 = m.ReadU32(c.SP + 184u);
        c.S5 = m.ReadU32(c.SP + 180u);
        c.S4 = m.ReadU32(c.SP + 176u);
        c.S3 = m.ReadU32(c.SP + 172u);
        c.S2 = m.ReadU32(c.SP + 168u);
        c.S1 = m.ReadU32(c.SP + 164u);
        c.S0 = m.ReadU32(c.SP + 160u);
        c.SP = c.SP + 200u;
    }
}
