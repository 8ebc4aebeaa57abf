/*
 * Builds a block of records at the address passed in A0 from indices taken from a buffer that the
 * routine at 2147969364 fills using the second argument. For each category, a halfword index from
 * that buffer is passed with the category number to the routine at 2147970860, which returns a
 * record pointer. The record's bytes are copied into that category's array at a fixed offset from
 * A0, and the index is written into a matching table of words. Extra entries come from query calls
 * (mostly 2147968368) that take an id and the saved second argument; a non-negative result is
 * looked up and copied into the next slot, and a negative result leaves that slot unwritten. S4
 * holds the destination base throughout, and the second argument stays at SP+204 because A1 is
 * reused for every call.
 */
namespace Recompiled
{
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Dispatch;
    using RecompOne.Runtime.Interrupts;
    using RecompOne.Runtime.Memory;
    using System.Runtime.CompilerServices;

    // Generated Output
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Takes the register file in c and memory in m and returns nothing in registers. Inputs
        /// are A0, the destination base, and A1, the source handed to the fill routine. Every
        /// callee-saved register it uses is stored in the prologue and reloaded in the epilogue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80015428(CpuContext c,IMemory m)
        {
            // Opens a 200-byte frame. Offsets 160 to 196 hold saved registers, a local buffer
            // starts at SP+16 for the fill routine, and SP+152 is scratch for the alternate query
            // near the end.
            c.SP -= 200U;
            // S4 is saved before it is overwritten. From here on it holds the destination base,
            // and every store in this routine addresses S4 plus a constant or plus a running slot
            // offset.
            m.WriteU32((c.SP + 176U),c.S4);
            c.S4 = c.A0;
            // The second argument goes to SP+204, four bytes above this frame, because A1 is
            // needed for every call's arguments. Each query loop reloads it from this slot instead
            // of trusting a register.
            m.WriteU32((c.SP + 204U),c.A1);
            // Sets the fill call's arguments: A0 becomes the original second argument and A1
            // points at the local buffer at SP+16.
            c.A0 = c.A1;
            c.A1 = (c.SP + 16U);
            m.WriteU32((c.SP + 196U),c.RA);
            m.WriteU32((c.SP + 192U),c.FP);
            // FP and S5 to S7 are saved because the two seven-pass loops use them as stride
            // counters for four parallel tables.
            m.WriteU32((c.SP + 188U),c.S7);
            m.WriteU32((c.SP + 184U),c.S6);
            m.WriteU32((c.SP + 180U),c.S5);
            m.WriteU32((c.SP + 172U),c.S3);
            m.WriteU32((c.SP + 168U),c.S2);
            m.WriteU32((c.SP + 164U),c.S1);
            m.WriteU32((c.SP + 160U),c.S0);
            // Each call first loads RA with an address inside this routine just past the call
            // site, as a jump-and-link would. Each call site sets its own value.
            c.RA = 2147570792U;
            // Fills the local buffer. The halfwords read afterwards from SP+20 up to SP+70 are the
            // starting indices for the categories handled below, so this call must come before any
            // lookup.
            Dispatcher.Call(c,m,2147969364U);
            // The halfword at SP+34 is the category 18 index. It is kept in S1 because it is both
            // the lookup argument and the value written into the index table.
            c.S1 = ((uint)m.ReadU16((c.SP + 34U)));
            c.A0 = 18U;
            c.A1 = c.S1;
            c.RA = 2147570808U;
            // Lookup routine used throughout: A0 is a category number and A1 an index, and V0
            // comes back as a pointer to that record, which is then read directly.
            Dispatcher.Call(c,m,2147970860U);
            c.V1 = c.V0;
            // For this first record, the byte at record+8 chooses the destination slot. The loop
            // entries below use fixed slots instead.
            c.A0 = ((uint)m.ReadU8((c.V1 + 8U)));
            c.A1 = (c.V1 + 64U);
            // Computes 76 times the slot by shifts and adds: (slot*4 + slot) = 5, *4 = 20, minus
            // slot = 19, *4 = 76. For slot 2 that gives 8, 10, 40, 38, 152, so the destination is
            // S4+152+2440 = S4+2592.
            c.V0 = (c.A0 << 2);
            c.V0 = (c.V0 + c.A0);
            c.V0 = (c.V0 << 2);
            c.V0 = (c.V0 - c.A0);
            c.V0 = (c.V0 << 2);
            c.V0 = (c.S4 + c.V0);
            c.V0 = (c.V0 + 2440U);
            // Copies 16 bytes per pass until the source reaches record+64, so it makes four
            // passes. The destination advances only when another pass follows, so after the break
            // it still points at the last chunk written.
            while (true)
            {
                c.A3 = m.ReadU32(c.V1);
                c.T0 = m.ReadU32((c.V1 + 4U));
                c.T1 = m.ReadU32((c.V1 + 8U));
                c.T2 = m.ReadU32((c.V1 + 12U));
                m.WriteU32(c.V0,c.A3);
                m.WriteU32((c.V0 + 4U),c.T0);
                m.WriteU32((c.V0 + 8U),c.T1);
                m.WriteU32((c.V0 + 12U),c.T2);
                c.V1 += 16U;
                if (c.V1 == c.A1) break;
                c.V0 += 16U;
                // Irq.Poll runs on each loop back-edge, so every pass except the last gives it a
                // turn during the copy.
                Irq.Poll(c,m);
            }
            // Steps the destination past the last 16-byte chunk, then copies the remaining 12
            // bytes. That totals 76 bytes, matching the slot stride, so consecutive slots abut
            // with no gap.
            c.V0 = (c.V0 + 16U);
            // Loop state: S2 counts passes and offsets the query id, S3 is the index-table offset
            // for slot 1 (4), and S0 is the record offset for slot 1 (76).
            c.S2 = 0U;
            c.S3 = 4U;
            c.S0 = 76U;
            c.A3 = m.ReadU32(c.V1);
            c.T0 = m.ReadU32((c.V1 + 4U));
            c.T1 = m.ReadU32((c.V1 + 8U));
            m.WriteU32(c.V0,c.A3);
            m.WriteU32((c.V0 + 4U),c.T0);
            m.WriteU32((c.V0 + 8U),c.T1);
            // The index goes to S4+2744+slot*4. Since 2744 = 2440 + 4*76, the index table starts
            // right after four 76-byte slots (slot 0 plus the three loop slots).
            c.V0 = (c.A0 << 2);
            c.V0 = (c.S4 + c.V0);
            m.WriteU32((c.V0 + 2744U),c.S1);
            // Three passes with ids 35, 36 and 37 fill slots 1 to 3, whatever slot byte the first
            // record carried.
            while (true)
            {
                c.A0 = (c.S2 + 35U);
                // Reloads the saved second argument, since A1 was replaced by the previous
                // lookup's index.
                c.A1 = m.ReadU32((c.SP + 204U));
                c.A2 = 0U;
                c.RA = 2147570956U;
                // Query routine: A0 is an id, A1 the saved argument and A2 zero. V0 comes back as
                // an index, and a negative value means there is nothing for that id.
                Dispatcher.Call(c,m,2147968368U);
                c.S1 = c.V0;
                // Tests the result as signed, so any value with the top bit set skips the copy and
                // the index write. That slot's bytes in the destination stay as they were.
                if ((int)c.S1 >= 0)
                {
                    c.A0 = 18U;
                    c.A1 = c.S1;
                    c.RA = 2147570976U;
                    Dispatcher.Call(c,m,2147970860U);
                    // Destination is S4+S0+2440. With S0 at 76, 152 and 228 on the three passes,
                    // that is slot 1, 2 or 3 of the 76-byte array.
                    c.V1 = (c.S4 + c.S0);
                    c.V1 = (c.V1 + 2440U);
                    // End of the 64-byte copy loop: it stops when the source reaches record+64,
                    // and the trailing 12 bytes follow as for the first record.
                    c.A0 = (c.V0 + 64U);
                    while (true)
                    {
                        c.A3 = m.ReadU32(c.V0);
                        c.T0 = m.ReadU32((c.V0 + 4U));
                        c.T1 = m.ReadU32((c.V0 + 8U));
                        c.T2 = m.ReadU32((c.V0 + 12U));
                        m.WriteU32(c.V1,c.A3);
                        m.WriteU32((c.V1 + 4U),c.T0);
                        m.WriteU32((c.V1 + 8U),c.T1);
                        m.WriteU32((c.V1 + 12U),c.T2);
                        c.V0 += 16U;
                        if (c.V0 == c.A0) break;
                        c.V1 += 16U;
                        Irq.Poll(c,m);
                    }
                    c.V1 = (c.V1 + 16U);
                    c.A3 = m.ReadU32(c.V0);
                    c.T0 = m.ReadU32((c.V0 + 4U));
                    c.T1 = m.ReadU32((c.V0 + 8U));
                    m.WriteU32(c.V1,c.A3);
                    m.WriteU32((c.V1 + 4U),c.T0);
                    m.WriteU32((c.V1 + 8U),c.T1);
                    // Index word for this slot: S4+S3+2744 with S3 at 4, 8 or 12.
                    c.V0 = (c.S4 + c.S3);
                    m.WriteU32((c.V0 + 2744U),c.S1);
                }
                else
                {
                    c.A0 = 18U;
                }
                // Advances the index offset by 4 and the counter by 1 on every pass, found or not,
                // so a missing id still uses up its slot. The exit test S2<3 ends the loop after
                // S2 reaches 3.
                c.S3 += (uint)(4);
                c.S2 += (uint)(1);
                c.V0 = (uint)(((int)c.S2 < 3) ? 1 : 0);
                if (c.V0 == 0U) break;
                // The 76-byte record offset advances only when another pass follows, on the same
                // back-edge as the poll.
                c.S0 += (uint)(76);
                Irq.Poll(c,m);
            }
            c.S0 += (uint)(76);
            // Category 0 uses the index at SP+20 with 12-byte records. The slot offset is
            // ((slot*2)+slot)*4 = 12*slot, so slot 1 lands at S4+2772 and its index word at
            // S4+2788.
            c.S1 = ((uint)m.ReadU16((c.SP + 20U)));
            c.A0 = 0U;
            c.A1 = c.S1;
            c.RA = 2147571100U;
            Dispatcher.Call(c,m,2147970860U);
            c.V1 = c.V0;
            c.A0 = ((uint)m.ReadU8((c.V1 + 8U)));
            c.S2 = 0U;
            c.V0 = (c.A0 << 1);
            c.V0 = (c.V0 + c.A0);
            c.V0 = (c.V0 << 2);
            c.V0 = (c.S4 + c.V0);
            c.A3 = m.ReadU32(c.V1);
            c.T0 = m.ReadU32((c.V1 + 4U));
            c.T1 = m.ReadU32((c.V1 + 8U));
            // Three words copy the whole 12-byte record. The index table at 2784 begins 24 bytes
            // after 2760, leaving room for two entries.
            m.WriteU32((c.V0 + 2760U),c.A3);
            m.WriteU32((c.V0 + 2764U),c.T0);
            m.WriteU32((c.V0 + 2768U),c.T1);
            c.V0 = (c.A0 << 2);
            c.V0 = (c.S4 + c.V0);
            m.WriteU32((c.V0 + 2784U),c.S1);
            // The loop starts with S0 = 1, which serves both as the query id and as the slot
            // number.
            c.S0 = (c.S2 + 1U);
            while (true)
            {
                c.A0 = c.S0;
                c.A1 = m.ReadU32((c.SP + 204U));
                c.A2 = 0U;
                c.RA = 2147571184U;
                Dispatcher.Call(c,m,2147968368U);
                c.S1 = c.V0;
                if ((int)c.S1 >= 0)
                {
                    c.A0 = 0U;
                    c.A1 = c.S1;
                    c.RA = 2147571204U;
                    Dispatcher.Call(c,m,2147970860U);
                    // Destination offset is 12*S0, computed as ((S0*2)+S0)*4. For S0 = 1 that is
                    // 12, giving S4+2772.
                    c.V1 = (c.S0 << 1);
                    c.V1 = (c.V1 + c.S0);
                    c.V1 = (c.V1 << 2);
                    c.V1 = (c.S4 + c.V1);
                    c.A3 = m.ReadU32(c.V0);
                    c.T0 = m.ReadU32((c.V0 + 4U));
                    c.T1 = m.ReadU32((c.V0 + 8U));
                    m.WriteU32((c.V1 + 2760U),c.A3);
                    m.WriteU32((c.V1 + 2764U),c.T0);
                    m.WriteU32((c.V1 + 2768U),c.T1);
                    c.V0 = (c.S0 << 2);
                    c.V0 = (c.S4 + c.V0);
                    m.WriteU32((c.V0 + 2784U),c.S1);
                }
                else
                {
                    c.A0 = 0U;
                }
                // S2 takes S0 and the loop exits once it is positive. Since S0 starts at 1, the
                // loop makes exactly one pass, querying id 1 into slot 1.
                c.S2 = c.S0;
                if ((int)c.S2 > 0) break;
                c.S0 = (c.S2 + 1U);
                Irq.Poll(c,m);
            }
            // Category 1 uses the index at SP+22. The shift uses S3, which was just set to 4,
            // masked to five bits as a shift amount, so the offset is 16*slot into the 16-byte
            // array at S4+2792. Index words sit at S4+2824.
            c.S0 = (c.S2 + 1U);
            c.A0 = 1U;
            c.S2 = 0U;
            c.S1 = ((uint)m.ReadU16((c.SP + 22U)));
            c.S3 = 4U;
            c.A1 = c.S1;
            c.RA = 2147571292U;
            Dispatcher.Call(c,m,2147970860U);
            c.V1 = c.V0;
            c.A0 = ((uint)m.ReadU8((c.V1 + 8U)));
            // S0 = 16 and S3 = 4 are the data and index offsets of slot 1.
            c.S0 = 16U;
            c.V0 = (c.A0 << ((int)c.S3 & 0x1F));
            c.V0 = (c.S4 + c.V0);
            c.A3 = m.ReadU32(c.V1);
            c.T0 = m.ReadU32((c.V1 + 4U));
            c.T1 = m.ReadU32((c.V1 + 8U));
            c.T2 = m.ReadU32((c.V1 + 12U));
            m.WriteU32((c.V0 + 2792U),c.A3);
            m.WriteU32((c.V0 + 2796U),c.T0);
            m.WriteU32((c.V0 + 2800U),c.T1);
            m.WriteU32((c.V0 + 2804U),c.T2);
            c.V0 = (c.A0 << 2);
            c.V0 = (c.S4 + c.V0);
            m.WriteU32((c.V0 + 2824U),c.S1);
            // A single pass: S2 goes from 0 to 1 and the positive test exits. The query id is
            // S2+2, which is 2.
            while (true)
            {
                c.A0 = (c.S2 + 2U);
                c.A1 = m.ReadU32((c.SP + 204U));
                c.A2 = 0U;
                c.RA = 2147571372U;
                Dispatcher.Call(c,m,2147968368U);
                c.S1 = c.V0;
                if ((int)c.S1 >= 0)
                {
                    c.A0 = 1U;
                    c.A1 = c.S1;
                    c.RA = 2147571392U;
                    Dispatcher.Call(c,m,2147970860U);
                    // Slot 1 of this category is S4+16+2792 = S4+2808, and its index word is
                    // S4+4+2824.
                    c.V1 = (c.S4 + c.S0);
                    c.A3 = m.ReadU32(c.V0);
                    c.T0 = m.ReadU32((c.V0 + 4U));
                    c.T1 = m.ReadU32((c.V0 + 8U));
                    c.T2 = m.ReadU32((c.V0 + 12U));
                    m.WriteU32((c.V1 + 2792U),c.A3);
                    m.WriteU32((c.V1 + 2796U),c.T0);
                    m.WriteU32((c.V1 + 2800U),c.T1);
                    m.WriteU32((c.V1 + 2804U),c.T2);
                    c.V0 = (c.S4 + c.S3);
                    m.WriteU32((c.V0 + 2824U),c.S1);
                }
                else
                {
                    c.A0 = 1U;
                }
                c.S3 += (uint)(4);
                c.S2 += (uint)(1);
                if ((int)c.S2 > 0) break;
                c.S0 += (uint)(16);
                Irq.Poll(c,m);
            }
            c.S0 += (uint)(16);
            // Category 22 uses the index at SP+38. The record pointer is kept in S3 because its
            // halfwords at +10, +12 and +14 index three further categories.
            c.S1 = ((uint)m.ReadU16((c.SP + 38U)));
            c.A0 = 22U;
            c.A1 = c.S1;
            c.RA = 2147571468U;
            Dispatcher.Call(c,m,2147970860U);
            c.S3 = c.V0;
            c.A3 = m.ReadU32(c.S3);
            c.T0 = m.ReadU32((c.S3 + 4U));
            c.T1 = m.ReadU32((c.S3 + 8U));
            c.T2 = m.ReadU32((c.S3 + 12U));
            // The 16-byte record is written three times: to 2832, 2960 and 2976. With a 16-byte
            // stride these are slots 0, 8 and 9 (2832 + 16*8 = 2960). Its index goes to the
            // matching words 2992, 3024 and 3028, which are 2992 plus 4 times 0, 8 and 9.
            m.WriteU32((c.S4 + 2832U),c.A3);
            m.WriteU32((c.S4 + 2836U),c.T0);
            m.WriteU32((c.S4 + 2840U),c.T1);
            m.WriteU32((c.S4 + 2844U),c.T2);
            m.WriteU32((c.S4 + 2992U),c.S1);
            c.A3 = m.ReadU32(c.S3);
            c.T0 = m.ReadU32((c.S3 + 4U));
            c.T1 = m.ReadU32((c.S3 + 8U));
            c.T2 = m.ReadU32((c.S3 + 12U));
            m.WriteU32((c.S4 + 2960U),c.A3);
            m.WriteU32((c.S4 + 2964U),c.T0);
            m.WriteU32((c.S4 + 2968U),c.T1);
            m.WriteU32((c.S4 + 2972U),c.T2);
            m.WriteU32((c.S4 + 3024U),c.S1);
            c.A3 = m.ReadU32(c.S3);
            c.T0 = m.ReadU32((c.S3 + 4U));
            c.T1 = m.ReadU32((c.S3 + 8U));
            c.T2 = m.ReadU32((c.S3 + 12U));
            m.WriteU32((c.S4 + 2976U),c.A3);
            m.WriteU32((c.S4 + 2980U),c.T0);
            m.WriteU32((c.S4 + 2984U),c.T1);
            m.WriteU32((c.S4 + 2988U),c.T2);
            m.WriteU32((c.S4 + 3028U),c.S1);
            // Category 24 is looked up with the halfword at record+10, and one 4-byte value is
            // taken from the result.
            c.A1 = ((uint)m.ReadU16((c.S3 + 10U)));
            c.A0 = 24U;
            c.RA = 2147571592U;
            Dispatcher.Call(c,m,2147970860U);
            // A ReadWordLeft at +3 followed by ReadWordRight at +0 fills all four bytes of A3 from
            // a possibly unaligned address, so A3's earlier contents do not survive.
            c.A3 = m.ReadWordLeft(c.A3 , (c.V0 + 3U));
            c.A3 = m.ReadWordRight(c.A3 , c.V0);
            // The WriteWordLeft/Right pair at +3 and +0 stores one word at 3032 without needing
            // alignment. The later targets 3064 and 3068 are slots 8 and 9 of this 4-byte array.
            m.WriteWordLeft((c.S4 + 3035U),c.A3);
            m.WriteWordRight((c.S4 + 3032U),c.A3);
            c.A3 = m.ReadWordLeft(c.A3 , (c.V0 + 3U));
            c.A3 = m.ReadWordRight(c.A3 , c.V0);
            m.WriteWordLeft((c.S4 + 3067U),c.A3);
            m.WriteWordRight((c.S4 + 3064U),c.A3);
            c.A3 = m.ReadWordLeft(c.A3 , (c.V0 + 3U));
            c.A3 = m.ReadWordRight(c.A3 , c.V0);
            m.WriteWordLeft((c.S4 + 3071U),c.A3);
            m.WriteWordRight((c.S4 + 3068U),c.A3);
            // Category 25 is looked up with the halfword at record+12. Its 64-byte block goes to
            // S4+3072.
            c.A1 = ((uint)m.ReadU16((c.S3 + 12U)));
            c.A0 = 25U;
            c.RA = 2147571664U;
            Dispatcher.Call(c,m,2147970860U);
            c.A1 = (c.S4 + 3072U);
            c.V1 = c.V0;
            // ORs the source and destination addresses and keeps the low two bits. Zero means both
            // are 4-byte aligned, so plain word copies can be used; otherwise the unaligned pairs
            // are used.
            c.V0 = (c.V1 | c.A1);
            c.V0 = (c.V0 & 3U);
            if (c.V0 == 0U)
            {
                c.A0 = c.V1;
                c.V0 = (c.V1 + 64U);
                // Aligned path: four passes of 16 bytes, ending when the source reaches the lookup
                // result plus 64.
                while (true)
                {
                    c.A3 = m.ReadU32(c.A0);
                    c.T0 = m.ReadU32((c.A0 + 4U));
                    c.T1 = m.ReadU32((c.A0 + 8U));
                    c.T2 = m.ReadU32((c.A0 + 12U));
                    m.WriteU32(c.A1,c.A3);
                    m.WriteU32((c.A1 + 4U),c.T0);
                    m.WriteU32((c.A1 + 8U),c.T1);
                    m.WriteU32((c.A1 + 12U),c.T2);
                    c.A0 += 16U;
                    if (c.A0 == c.V0) break;
                    c.A1 += 16U;
                    Irq.Poll(c,m);
                }
                // Both paths set A0 to 26, the category for the lookup at the end of this step, so
                // the branch choice does not change what follows.
                c.A1 += 16U;
                c.A0 = 26U;
            }
            else
            {
                c.A0 = c.V1;
                c.V0 = (c.V1 + 64U);
                // Unaligned path: each of the four words per pass is read and written with
                // Left/Right pairs. It copies the same 64 bytes as the aligned path.
                while (true)
                {
                    c.A3 = m.ReadWordLeft(c.A3 , (c.A0 + 3U));
                    c.A3 = m.ReadWordRight(c.A3 , c.A0);
                    c.T0 = m.ReadWordLeft(c.T0 , (c.A0 + 7U));
                    c.T0 = m.ReadWordRight(c.T0 , (c.A0 + 4U));
                    c.T1 = m.ReadWordLeft(c.T1 , (c.A0 + 11U));
                    c.T1 = m.ReadWordRight(c.T1 , (c.A0 + 8U));
                    c.T2 = m.ReadWordLeft(c.T2 , (c.A0 + 15U));
                    c.T2 = m.ReadWordRight(c.T2 , (c.A0 + 12U));
                    m.WriteWordLeft((c.A1 + 3U),c.A3);
                    m.WriteWordRight(c.A1,c.A3);
                    m.WriteWordLeft((c.A1 + 7U),c.T0);
                    m.WriteWordRight((c.A1 + 4U),c.T0);
                    m.WriteWordLeft((c.A1 + 11U),c.T1);
                    m.WriteWordRight((c.A1 + 8U),c.T1);
                    m.WriteWordLeft((c.A1 + 15U),c.T2);
                    m.WriteWordRight((c.A1 + 12U),c.T2);
                    c.A0 += 16U;
                    if (c.A0 == c.V0) break;
                    c.A1 += 16U;
                    Irq.Poll(c,m);
                }
                c.A1 += 16U;
                c.A0 = 26U;
            }
            // Sets up the seven-pass loop. S2 is the counter, FP = 8, S7 = 64, S6 = 4 and S5 = 16
            // are the slot-1 offsets in the 8-byte, 64-byte, index/4-byte and 16-byte tables.
            c.S2 = 0U;
            c.FP = 8U;
            c.S7 = 64U;
            c.S6 = 4U;
            // Category 26 is looked up with the halfword at record+14. The setup above runs before
            // this call and the loop reads those registers afterwards.
            c.A1 = ((uint)m.ReadU16((c.S3 + 14U)));
            c.S5 = 16U;
            c.RA = 2147571856U;
            Dispatcher.Call(c,m,2147970860U);
            // Eight bytes are copied as two unaligned words, to 3712, 3776 and 3784. With an
            // 8-byte stride these are slots 0, 8 and 9 (3712 + 8*8 = 3776). Only slot 0 received
            // the 64-byte block above.
            c.A3 = m.ReadWordLeft(c.A3 , (c.V0 + 3U));
            c.A3 = m.ReadWordRight(c.A3 , c.V0);
            c.T0 = m.ReadWordLeft(c.T0 , (c.V0 + 7U));
            c.T0 = m.ReadWordRight(c.T0 , (c.V0 + 4U));
            m.WriteWordLeft((c.S4 + 3715U),c.A3);
            m.WriteWordRight((c.S4 + 3712U),c.A3);
            m.WriteWordLeft((c.S4 + 3719U),c.T0);
            m.WriteWordRight((c.S4 + 3716U),c.T0);
            c.A3 = m.ReadWordLeft(c.A3 , (c.V0 + 3U));
            c.A3 = m.ReadWordRight(c.A3 , c.V0);
            c.T0 = m.ReadWordLeft(c.T0 , (c.V0 + 7U));
            c.T0 = m.ReadWordRight(c.T0 , (c.V0 + 4U));
            m.WriteWordLeft((c.S4 + 3779U),c.A3);
            m.WriteWordRight((c.S4 + 3776U),c.A3);
            m.WriteWordLeft((c.S4 + 3783U),c.T0);
            m.WriteWordRight((c.S4 + 3780U),c.T0);
            c.A3 = m.ReadWordLeft(c.A3 , (c.V0 + 3U));
            c.A3 = m.ReadWordRight(c.A3 , c.V0);
            c.T0 = m.ReadWordLeft(c.T0 , (c.V0 + 7U));
            c.T0 = m.ReadWordRight(c.T0 , (c.V0 + 4U));
            m.WriteWordLeft((c.S4 + 3787U),c.A3);
            m.WriteWordRight((c.S4 + 3784U),c.A3);
            m.WriteWordLeft((c.S4 + 3791U),c.T0);
            m.WriteWordRight((c.S4 + 3788U),c.T0);
            // Seven passes query ids 39 to 45 and fill slots 1 to 7 of all five parallel tables
            // from each found category 22 record.
            while (true)
            {
                c.A0 = (c.S2 + 39U);
                c.A1 = m.ReadU32((c.SP + 204U));
                c.A2 = 0U;
                c.RA = 2147571968U;
                Dispatcher.Call(c,m,2147968368U);
                c.S1 = c.V0;
                if ((int)c.S1 >= 0)
                {
                    c.A0 = 22U;
                    c.A1 = c.S1;
                    c.RA = 2147571992U;
                    Dispatcher.Call(c,m,2147970860U);
                    c.S3 = c.V0;
                    // V0 addresses the 16-byte slot (S4+S5+2832) and S0 addresses S4+S6, which
                    // serves both the index word at +2992 and the 4-byte value at +3032. For pass
                    // 0 these are S4+2848, S4+2996 and S4+3036.
                    c.V0 = (c.S4 + c.S5);
                    c.S0 = (c.S4 + c.S6);
                    c.A3 = m.ReadU32(c.S3);
                    c.T0 = m.ReadU32((c.S3 + 4U));
                    c.T1 = m.ReadU32((c.S3 + 8U));
                    c.T2 = m.ReadU32((c.S3 + 12U));
                    m.WriteU32((c.V0 + 2832U),c.A3);
                    m.WriteU32((c.V0 + 2836U),c.T0);
                    m.WriteU32((c.V0 + 2840U),c.T1);
                    m.WriteU32((c.V0 + 2844U),c.T2);
                    m.WriteU32((c.S0 + 2992U),c.S1);
                    // The freshly looked-up category 22 record in S3 supplies the category 24
                    // index from its +10 halfword, as for slot 0.
                    c.A1 = ((uint)m.ReadU16((c.S3 + 10U)));
                    c.A0 = 24U;
                    c.RA = 2147572052U;
                    Dispatcher.Call(c,m,2147970860U);
                    c.A3 = m.ReadWordLeft(c.A3 , (c.V0 + 3U));
                    c.A3 = m.ReadWordRight(c.A3 , c.V0);
                    m.WriteWordLeft((c.S0 + 3035U),c.A3);
                    m.WriteWordRight((c.S0 + 3032U),c.A3);
                    c.A1 = ((uint)m.ReadU16((c.S3 + 12U)));
                    c.A0 = 25U;
                    c.RA = 2147572084U;
                    Dispatcher.Call(c,m,2147970860U);
                    // The 64-byte destination is S4+S7+3072, so slot 1 is at S4+3136. Here the
                    // alignment test branches on non-zero first, so the unaligned copy comes first
                    // in this block.
                    c.V1 = (c.S4 + c.S7);
                    c.V1 = (c.V1 + 3072U);
                    c.A0 = c.V0;
                    c.V0 = (c.A0 | c.V1);
                    c.V0 = (c.V0 & 3U);
                    if (c.V0 != 0U)
                    {
                        c.V0 = (c.A0 + 64U);
                        while (true)
                        {
                            c.A3 = m.ReadWordLeft(c.A3 , (c.A0 + 3U));
                            c.A3 = m.ReadWordRight(c.A3 , c.A0);
                            c.T0 = m.ReadWordLeft(c.T0 , (c.A0 + 7U));
                            c.T0 = m.ReadWordRight(c.T0 , (c.A0 + 4U));
                            c.T1 = m.ReadWordLeft(c.T1 , (c.A0 + 11U));
                            c.T1 = m.ReadWordRight(c.T1 , (c.A0 + 8U));
                            c.T2 = m.ReadWordLeft(c.T2 , (c.A0 + 15U));
                            c.T2 = m.ReadWordRight(c.T2 , (c.A0 + 12U));
                            m.WriteWordLeft((c.V1 + 3U),c.A3);
                            m.WriteWordRight(c.V1,c.A3);
                            m.WriteWordLeft((c.V1 + 7U),c.T0);
                            m.WriteWordRight((c.V1 + 4U),c.T0);
                            m.WriteWordLeft((c.V1 + 11U),c.T1);
                            m.WriteWordRight((c.V1 + 8U),c.T1);
                            m.WriteWordLeft((c.V1 + 15U),c.T2);
                            m.WriteWordRight((c.V1 + 12U),c.T2);
                            c.A0 += 16U;
                            if (c.A0 == c.V0) break;
                            c.V1 += 16U;
                            Irq.Poll(c,m);
                        }
                        c.V1 = (c.V1 + 16U);
                    }
                    else
                    {
                        c.V0 = (c.A0 + 64U);
                        while (true)
                        {
                            c.A3 = m.ReadU32(c.A0);
                            c.T0 = m.ReadU32((c.A0 + 4U));
                            c.T1 = m.ReadU32((c.A0 + 8U));
                            c.T2 = m.ReadU32((c.A0 + 12U));
                            m.WriteU32(c.V1,c.A3);
                            m.WriteU32((c.V1 + 4U),c.T0);
                            m.WriteU32((c.V1 + 8U),c.T1);
                            m.WriteU32((c.V1 + 12U),c.T2);
                            c.A0 += 16U;
                            if (c.A0 == c.V0) break;
                            c.V1 += 16U;
                            Irq.Poll(c,m);
                        }
                        c.V1 = (c.V1 + 16U);
                    }
                    // Category 26 is looked up with the record's +14 halfword, and 8 bytes go to
                    // S4+FP+3712 (slot 1 is S4+3720).
                    c.A1 = ((uint)m.ReadU16((c.S3 + 14U)));
                    c.A0 = 26U;
                    c.RA = 2147572252U;
                    Dispatcher.Call(c,m,2147970860U);
                    c.V1 = (c.S4 + c.FP);
                    c.A3 = m.ReadWordLeft(c.A3 , (c.V0 + 3U));
                    c.A3 = m.ReadWordRight(c.A3 , c.V0);
                    c.T0 = m.ReadWordLeft(c.T0 , (c.V0 + 7U));
                    c.T0 = m.ReadWordRight(c.T0 , (c.V0 + 4U));
                    m.WriteWordLeft((c.V1 + 3715U),c.A3);
                    m.WriteWordRight((c.V1 + 3712U),c.A3);
                    m.WriteWordLeft((c.V1 + 3719U),c.T0);
                    m.WriteWordRight((c.V1 + 3716U),c.T0);
                }
                // Every stride advances on each pass, found or not, so the tables stay in step.
                // S2<7 gives passes 0 to 6, and S5 grows only on back-edges.
                c.FP += 8U;
                c.S7 += (uint)(64);
                c.S6 += (uint)(4);
                c.S2 += (uint)(1);
                c.V0 = (uint)(((int)c.S2 < 7) ? 1 : 0);
                if (c.V0 == 0U) break;
                c.S5 += 16U;
                Irq.Poll(c,m);
            }
            c.S5 += 16U;
            // Category 23 uses the index at SP+40 with 12-byte records. The copies go to 3792,
            // 3888 and 3900, which are slots 0, 8 and 9 (3792 + 12*8 = 3888). Index words go to
            // 3912, 3944 and 3948, and since 3912 = 3792 + 120, the index table begins after ten
            // 12-byte entries.
            c.S1 = ((uint)m.ReadU16((c.SP + 40U)));
            c.A0 = 23U;
            c.A1 = c.S1;
            c.RA = 2147572332U;
            Dispatcher.Call(c,m,2147970860U);
            c.S3 = c.V0;
            c.A3 = m.ReadU32(c.S3);
            c.T0 = m.ReadU32((c.S3 + 4U));
            c.T1 = m.ReadU32((c.S3 + 8U));
            m.WriteU32((c.S4 + 3792U),c.A3);
            m.WriteU32((c.S4 + 3796U),c.T0);
            m.WriteU32((c.S4 + 3800U),c.T1);
            m.WriteU32((c.S4 + 3912U),c.S1);
            c.A3 = m.ReadU32(c.S3);
            c.T0 = m.ReadU32((c.S3 + 4U));
            c.T1 = m.ReadU32((c.S3 + 8U));
            m.WriteU32((c.S4 + 3888U),c.A3);
            m.WriteU32((c.S4 + 3892U),c.T0);
            m.WriteU32((c.S4 + 3896U),c.T1);
            m.WriteU32((c.S4 + 3944U),c.S1);
            c.A3 = m.ReadU32(c.S3);
            c.T0 = m.ReadU32((c.S3 + 4U));
            c.T1 = m.ReadU32((c.S3 + 8U));
            m.WriteU32((c.S4 + 3900U),c.A3);
            m.WriteU32((c.S4 + 3904U),c.T0);
            m.WriteU32((c.S4 + 3908U),c.T1);
            m.WriteU32((c.S4 + 3948U),c.S1);
            // Here the category 24 index is the halfword at record+6, and its 4-byte value lands
            // at 3952, 3984 and 3988 (slots 0, 8, 9).
            c.A1 = ((uint)m.ReadU16((c.S3 + 6U)));
            c.A0 = 24U;
            c.RA = 2147572432U;
            Dispatcher.Call(c,m,2147970860U);
            c.A3 = m.ReadWordLeft(c.A3 , (c.V0 + 3U));
            c.A3 = m.ReadWordRight(c.A3 , c.V0);
            m.WriteWordLeft((c.S4 + 3955U),c.A3);
            m.WriteWordRight((c.S4 + 3952U),c.A3);
            c.A3 = m.ReadWordLeft(c.A3 , (c.V0 + 3U));
            c.A3 = m.ReadWordRight(c.A3 , c.V0);
            m.WriteWordLeft((c.S4 + 3987U),c.A3);
            m.WriteWordRight((c.S4 + 3984U),c.A3);
            c.A3 = m.ReadWordLeft(c.A3 , (c.V0 + 3U));
            c.A3 = m.ReadWordRight(c.A3 , c.V0);
            m.WriteWordLeft((c.S4 + 3991U),c.A3);
            m.WriteWordRight((c.S4 + 3988U),c.A3);
            // The category 25 index is the halfword at record+8. Its 64-byte block is copied three
            // times, to 3992, then 4504 (3992 + 64*8) and 4568 (3992 + 64*9), with a fresh
            // alignment test before each copy.
            c.A1 = ((uint)m.ReadU16((c.S3 + 8U)));
            c.A0 = 25U;
            c.RA = 2147572504U;
            Dispatcher.Call(c,m,2147970860U);
            c.A1 = (c.S4 + 3992U);
            c.A0 = c.V0;
            c.V0 = (c.A0 | c.A1);
            c.V0 = (c.V0 & 3U);
            if (c.V0 == 0U)
            {
                c.V1 = c.A0;
                c.V0 = (c.A0 + 64U);
                while (true)
                {
                    c.A3 = m.ReadU32(c.V1);
                    c.T0 = m.ReadU32((c.V1 + 4U));
                    c.T1 = m.ReadU32((c.V1 + 8U));
                    c.T2 = m.ReadU32((c.V1 + 12U));
                    m.WriteU32(c.A1,c.A3);
                    m.WriteU32((c.A1 + 4U),c.T0);
                    m.WriteU32((c.A1 + 8U),c.T1);
                    m.WriteU32((c.A1 + 12U),c.T2);
                    c.V1 += 16U;
                    if (c.V1 == c.V0) break;
                    c.A1 += 16U;
                    Irq.Poll(c,m);
                }
                // The advance of A1 is replaced at once by the next destination, so the following
                // copy starts at slot 8 rather than after slot 0.
                c.A1 = (c.A1 + 16U);
                c.A1 = (c.S4 + 4504U);
            }
            else
            {
                c.V1 = c.A0;
                c.V0 = (c.A0 + 64U);
                while (true)
                {
                    c.A3 = m.ReadWordLeft(c.A3 , (c.V1 + 3U));
                    c.A3 = m.ReadWordRight(c.A3 , c.V1);
                    c.T0 = m.ReadWordLeft(c.T0 , (c.V1 + 7U));
                    c.T0 = m.ReadWordRight(c.T0 , (c.V1 + 4U));
                    c.T1 = m.ReadWordLeft(c.T1 , (c.V1 + 11U));
                    c.T1 = m.ReadWordRight(c.T1 , (c.V1 + 8U));
                    c.T2 = m.ReadWordLeft(c.T2 , (c.V1 + 15U));
                    c.T2 = m.ReadWordRight(c.T2 , (c.V1 + 12U));
                    m.WriteWordLeft((c.A1 + 3U),c.A3);
                    m.WriteWordRight(c.A1,c.A3);
                    m.WriteWordLeft((c.A1 + 7U),c.T0);
                    m.WriteWordRight((c.A1 + 4U),c.T0);
                    m.WriteWordLeft((c.A1 + 11U),c.T1);
                    m.WriteWordRight((c.A1 + 8U),c.T1);
                    m.WriteWordLeft((c.A1 + 15U),c.T2);
                    m.WriteWordRight((c.A1 + 12U),c.T2);
                    c.V1 += 16U;
                    if (c.V1 == c.V0) break;
                    c.A1 += 16U;
                    Irq.Poll(c,m);
                }
                c.A1 = (c.A1 + 16U);
                c.A1 = (c.S4 + 4504U);
            }
            // The source A0 still points at the start of the looked-up block because the copy loop
            // walked V1. Only the destination changes, so alignment is tested again for the new
            // pair.
            c.V0 = (c.A0 | c.A1);
            c.V0 = (c.V0 & 3U);
            if (c.V0 == 0U)
            {
                c.V1 = c.A0;
                c.V0 = (c.A0 + 64U);
                while (true)
                {
                    c.A3 = m.ReadU32(c.V1);
                    c.T0 = m.ReadU32((c.V1 + 4U));
                    c.T1 = m.ReadU32((c.V1 + 8U));
                    c.T2 = m.ReadU32((c.V1 + 12U));
                    m.WriteU32(c.A1,c.A3);
                    m.WriteU32((c.A1 + 4U),c.T0);
                    m.WriteU32((c.A1 + 8U),c.T1);
                    m.WriteU32((c.A1 + 12U),c.T2);
                    c.V1 += 16U;
                    if (c.V1 == c.V0) break;
                    c.A1 += 16U;
                    Irq.Poll(c,m);
                }
                c.A1 = (c.A1 + 16U);
                c.A1 = (c.S4 + 4568U);
            }
            else
            {
                c.V1 = c.A0;
                c.V0 = (c.A0 + 64U);
                while (true)
                {
                    c.A3 = m.ReadWordLeft(c.A3 , (c.V1 + 3U));
                    c.A3 = m.ReadWordRight(c.A3 , c.V1);
                    c.T0 = m.ReadWordLeft(c.T0 , (c.V1 + 7U));
                    c.T0 = m.ReadWordRight(c.T0 , (c.V1 + 4U));
                    c.T1 = m.ReadWordLeft(c.T1 , (c.V1 + 11U));
                    c.T1 = m.ReadWordRight(c.T1 , (c.V1 + 8U));
                    c.T2 = m.ReadWordLeft(c.T2 , (c.V1 + 15U));
                    c.T2 = m.ReadWordRight(c.T2 , (c.V1 + 12U));
                    m.WriteWordLeft((c.A1 + 3U),c.A3);
                    m.WriteWordRight(c.A1,c.A3);
                    m.WriteWordLeft((c.A1 + 7U),c.T0);
                    m.WriteWordRight((c.A1 + 4U),c.T0);
                    m.WriteWordLeft((c.A1 + 11U),c.T1);
                    m.WriteWordRight((c.A1 + 8U),c.T1);
                    m.WriteWordLeft((c.A1 + 15U),c.T2);
                    m.WriteWordRight((c.A1 + 12U),c.T2);
                    c.V1 += 16U;
                    if (c.V1 == c.V0) break;
                    c.A1 += 16U;
                    Irq.Poll(c,m);
                }
                c.A1 = (c.A1 + 16U);
                c.A1 = (c.S4 + 4568U);
            }
            c.V0 = (c.A0 | c.A1);
            c.V0 = (c.V0 & 3U);
            if (c.V0 == 0U)
            {
                c.V1 = c.A0;
                c.V0 = (c.A0 + 64U);
                while (true)
                {
                    c.A3 = m.ReadU32(c.V1);
                    c.T0 = m.ReadU32((c.V1 + 4U));
                    c.T1 = m.ReadU32((c.V1 + 8U));
                    c.T2 = m.ReadU32((c.V1 + 12U));
                    m.WriteU32(c.A1,c.A3);
                    m.WriteU32((c.A1 + 4U),c.T0);
                    m.WriteU32((c.A1 + 8U),c.T1);
                    m.WriteU32((c.A1 + 12U),c.T2);
                    c.V1 += 16U;
                    if (c.V1 == c.V0) break;
                    c.A1 += 16U;
                    Irq.Poll(c,m);
                }
                c.A1 = (c.A1 + 16U);
                // Both paths reset S2 for the next loop.
                c.S2 = 0U;
            }
            else
            {
                c.V1 = c.A0;
                c.V0 = (c.A0 + 64U);
                while (true)
                {
                    c.A3 = m.ReadWordLeft(c.A3 , (c.V1 + 3U));
                    c.A3 = m.ReadWordRight(c.A3 , c.V1);
                    c.T0 = m.ReadWordLeft(c.T0 , (c.V1 + 7U));
                    c.T0 = m.ReadWordRight(c.T0 , (c.V1 + 4U));
                    c.T1 = m.ReadWordLeft(c.T1 , (c.V1 + 11U));
                    c.T1 = m.ReadWordRight(c.T1 , (c.V1 + 8U));
                    c.T2 = m.ReadWordLeft(c.T2 , (c.V1 + 15U));
                    c.T2 = m.ReadWordRight(c.T2 , (c.V1 + 12U));
                    m.WriteWordLeft((c.A1 + 3U),c.A3);
                    m.WriteWordRight(c.A1,c.A3);
                    m.WriteWordLeft((c.A1 + 7U),c.T0);
                    m.WriteWordRight((c.A1 + 4U),c.T0);
                    m.WriteWordLeft((c.A1 + 11U),c.T1);
                    m.WriteWordRight((c.A1 + 8U),c.T1);
                    m.WriteWordLeft((c.A1 + 15U),c.T2);
                    m.WriteWordRight((c.A1 + 12U),c.T2);
                    c.V1 += 16U;
                    if (c.V1 == c.V0) break;
                    c.A1 += 16U;
                    Irq.Poll(c,m);
                }
                c.A1 = (c.A1 + 16U);
                c.S2 = 0U;
            }
            // Strides for the category 23 tables: S7 = 64 for the 64-byte blocks, S6 = 4 for index
            // words and 4-byte values, and S5 = 12 for the records, each pointing at slot 1.
            c.S7 = 64U;
            c.S6 = 4U;
            c.S5 = 12U;
            // Queries the same ids, 39 to 45, as the category 22 loop. This time the result
            // indexes category 23, filling slots 1 to 7.
            while (true)
            {
                c.A0 = (c.S2 + 39U);
                c.A1 = m.ReadU32((c.SP + 204U));
                c.A2 = 0U;
                c.RA = 2147573008U;
                Dispatcher.Call(c,m,2147968368U);
                c.S1 = c.V0;
                if ((int)c.S1 >= 0)
                {
                    c.A0 = 23U;
                    c.A1 = c.S1;
                    c.RA = 2147573028U;
                    Dispatcher.Call(c,m,2147970860U);
                    c.S3 = c.V0;
                    // V0 = S4+S5 addresses the 12-byte slot at +3792, and S0 = S4+S6 serves both
                    // the index word at +3912 and the 4-byte value at +3952.
                    c.V0 = (c.S4 + c.S5);
                    c.S0 = (c.S4 + c.S6);
                    c.A3 = m.ReadU32(c.S3);
                    c.T0 = m.ReadU32((c.S3 + 4U));
                    c.T1 = m.ReadU32((c.S3 + 8U));
                    m.WriteU32((c.V0 + 3792U),c.A3);
                    m.WriteU32((c.V0 + 3796U),c.T0);
                    m.WriteU32((c.V0 + 3800U),c.T1);
                    m.WriteU32((c.S0 + 3912U),c.S1);
                    c.A1 = ((uint)m.ReadU16((c.S3 + 6U)));
                    c.A0 = 24U;
                    c.RA = 2147573080U;
                    Dispatcher.Call(c,m,2147970860U);
                    c.A3 = m.ReadWordLeft(c.A3 , (c.V0 + 3U));
                    c.A3 = m.ReadWordRight(c.A3 , c.V0);
                    m.WriteWordLeft((c.S0 + 3955U),c.A3);
                    m.WriteWordRight((c.S0 + 3952U),c.A3);
                    c.A1 = ((uint)m.ReadU16((c.S3 + 8U)));
                    c.A0 = 25U;
                    c.RA = 2147573112U;
                    Dispatcher.Call(c,m,2147970860U);
                    // The 64-byte destination is S4+S7+3992. Slot 1 is S4+4056 and slot 7 is
                    // S4+4440, which stays below the slot 8 copy already at 4504.
                    c.V1 = (c.S4 + c.S7);
                    c.V1 = (c.V1 + 3992U);
                    c.A0 = c.V0;
                    c.V0 = (c.A0 | c.V1);
                    c.V0 = (c.V0 & 3U);
                    if (c.V0 != 0U)
                    {
                        c.V0 = (c.A0 + 64U);
                        while (true)
                        {
                            c.A3 = m.ReadWordLeft(c.A3 , (c.A0 + 3U));
                            c.A3 = m.ReadWordRight(c.A3 , c.A0);
                            c.T0 = m.ReadWordLeft(c.T0 , (c.A0 + 7U));
                            c.T0 = m.ReadWordRight(c.T0 , (c.A0 + 4U));
                            c.T1 = m.ReadWordLeft(c.T1 , (c.A0 + 11U));
                            c.T1 = m.ReadWordRight(c.T1 , (c.A0 + 8U));
                            c.T2 = m.ReadWordLeft(c.T2 , (c.A0 + 15U));
                            c.T2 = m.ReadWordRight(c.T2 , (c.A0 + 12U));
                            m.WriteWordLeft((c.V1 + 3U),c.A3);
                            m.WriteWordRight(c.V1,c.A3);
                            m.WriteWordLeft((c.V1 + 7U),c.T0);
                            m.WriteWordRight((c.V1 + 4U),c.T0);
                            m.WriteWordLeft((c.V1 + 11U),c.T1);
                            m.WriteWordRight((c.V1 + 8U),c.T1);
                            m.WriteWordLeft((c.V1 + 15U),c.T2);
                            m.WriteWordRight((c.V1 + 12U),c.T2);
                            c.A0 += 16U;
                            if (c.A0 == c.V0) break;
                            c.V1 += 16U;
                            Irq.Poll(c,m);
                        }
                        c.V1 = (c.V1 + 16U);
                    }
                    else
                    {
                        c.V0 = (c.A0 + 64U);
                        while (true)
                        {
                            c.A3 = m.ReadU32(c.A0);
                            c.T0 = m.ReadU32((c.A0 + 4U));
                            c.T1 = m.ReadU32((c.A0 + 8U));
                            c.T2 = m.ReadU32((c.A0 + 12U));
                            m.WriteU32(c.V1,c.A3);
                            m.WriteU32((c.V1 + 4U),c.T0);
                            m.WriteU32((c.V1 + 8U),c.T1);
                            m.WriteU32((c.V1 + 12U),c.T2);
                            c.A0 += 16U;
                            if (c.A0 == c.V0) break;
                            c.V1 += 16U;
                            Irq.Poll(c,m);
                        }
                        c.V1 = (c.V1 + 16U);
                    }
                }
                // Strides advance on every pass. The 12-byte offset S5 moves only on back-edges,
                // and the loop exits when S2 reaches 7.
                c.S7 += (uint)(64);
                c.S6 += (uint)(4);
                c.S2 += (uint)(1);
                c.V0 = (uint)(((int)c.S2 < 7) ? 1 : 0);
                if (c.V0 == 0U) break;
                c.S5 += 12U;
                Irq.Poll(c,m);
            }
            c.S5 += 12U;
            // Category 17 uses the index at SP+32. The offset is ((slot*8)+slot)*4 = 36*slot, so
            // slot 1 lands at S4+4668.
            c.S1 = ((uint)m.ReadU16((c.SP + 32U)));
            c.A0 = 17U;
            c.A1 = c.S1;
            c.RA = 2147573308U;
            Dispatcher.Call(c,m,2147970860U);
            c.V1 = c.V0;
            c.A0 = ((uint)m.ReadU8((c.V1 + 8U)));
            c.A1 = (c.V1 + 32U);
            c.V0 = (c.A0 << 3);
            c.V0 = (c.V0 + c.A0);
            c.V0 = (c.V0 << 2);
            c.V0 = (c.S4 + c.V0);
            c.V0 = (c.V0 + 4632U);
            // Two 16-byte passes end when the source reaches record+32. The single word copied
            // after the loop brings the record to 36 bytes, the stride.
            while (true)
            {
                c.A3 = m.ReadU32(c.V1);
                c.T0 = m.ReadU32((c.V1 + 4U));
                c.T1 = m.ReadU32((c.V1 + 8U));
                c.T2 = m.ReadU32((c.V1 + 12U));
                m.WriteU32(c.V0,c.A3);
                m.WriteU32((c.V0 + 4U),c.T0);
                m.WriteU32((c.V0 + 8U),c.T1);
                m.WriteU32((c.V0 + 12U),c.T2);
                c.V1 += 16U;
                if (c.V1 == c.A1) break;
                c.V0 += 16U;
                Irq.Poll(c,m);
            }
            c.V0 = (c.V0 + 16U);
            c.S2 = 0U;
            c.S3 = 4U;
            // S0 = 36 and S3 = 4 are slot 1's offsets. The index table at 4776 equals 4632 + 4*36,
            // directly after four records.
            c.S0 = 36U;
            c.A3 = m.ReadU32(c.V1);
            m.WriteU32(c.V0,c.A3);
            c.V0 = (c.A0 << 2);
            c.V0 = (c.S4 + c.V0);
            m.WriteU32((c.V0 + 4776U),c.S1);
            // Three passes with ids 13 to 15 fill slots 1 to 3 with 36-byte copies, made of the
            // same two-chunk loop plus one trailing word.
            while (true)
            {
                c.A0 = (c.S2 + 13U);
                c.A1 = m.ReadU32((c.SP + 204U));
                c.A2 = 0U;
                c.RA = 2147573436U;
                Dispatcher.Call(c,m,2147968368U);
                c.S1 = c.V0;
                if ((int)c.S1 >= 0)
                {
                    c.A0 = 17U;
                    c.A1 = c.S1;
                    c.RA = 2147573456U;
                    Dispatcher.Call(c,m,2147970860U);
                    c.V1 = (c.S4 + c.S0);
                    c.V1 = (c.V1 + 4632U);
                    c.A0 = (c.V0 + 32U);
                    while (true)
                    {
                        c.A3 = m.ReadU32(c.V0);
                        c.T0 = m.ReadU32((c.V0 + 4U));
                        c.T1 = m.ReadU32((c.V0 + 8U));
                        c.T2 = m.ReadU32((c.V0 + 12U));
                        m.WriteU32(c.V1,c.A3);
                        m.WriteU32((c.V1 + 4U),c.T0);
                        m.WriteU32((c.V1 + 8U),c.T1);
                        m.WriteU32((c.V1 + 12U),c.T2);
                        c.V0 = (c.V0 + 16U);
                        if (c.V0 == c.A0) break;
                        c.V1 = (c.V1 + 16U);
                        Irq.Poll(c,m);
                    }
                    c.V1 = (c.V1 + 16U);
                    c.A3 = m.ReadU32(c.V0);
                    m.WriteU32(c.V1,c.A3);
                    c.V0 = (c.S4 + c.S3);
                    m.WriteU32((c.V0 + 4776U),c.S1);
                }
                else
                {
                    c.A0 = 17U;
                }
                c.S3 += (uint)(4);
                c.S2 += (uint)(1);
                c.V0 = (uint)(((int)c.S2 < 3) ? 1 : 0);
                if (c.V0 == 0U) break;
                c.S0 += (uint)(36);
                Irq.Poll(c,m);
            }
            c.S0 += (uint)(36);
            // Category 15 uses the index at SP+60. Shifting by S3 (4) gives 16*slot into the array
            // at 4792, with index words at 4856 (4792 + 4*16).
            c.A0 = 15U;
            c.S2 = 0U;
            c.S1 = ((uint)m.ReadU16((c.SP + 60U)));
            c.S3 = 4U;
            c.A1 = c.S1;
            c.RA = 2147573576U;
            Dispatcher.Call(c,m,2147970860U);
            c.V1 = c.V0;
            c.A0 = ((uint)m.ReadU8((c.V1 + 8U)));
            c.S0 = 16U;
            c.V0 = (c.A0 << (int)c.S3);
            c.V0 = (c.S4 + c.V0);
            c.A3 = m.ReadU32(c.V1);
            c.T0 = m.ReadU32((c.V1 + 4U));
            c.T1 = m.ReadU32((c.V1 + 8U));
            c.T2 = m.ReadU32((c.V1 + 12U));
            m.WriteU32((c.V0 + 4792U),c.A3);
            m.WriteU32((c.V0 + 4796U),c.T0);
            m.WriteU32((c.V0 + 4800U),c.T1);
            m.WriteU32((c.V0 + 4804U),c.T2);
            c.V0 = (c.A0 << 2);
            c.V0 = (c.S4 + c.V0);
            m.WriteU32((c.V0 + 4856U),c.S1);
            // Three passes with ids 3 to 5 fill slots 1 to 3 at S4+4808, 4824 and 4840.
            while (true)
            {
                c.A0 = (c.S2 + 3U);
                c.A1 = m.ReadU32((c.SP + 204U));
                c.A2 = 0U;
                c.RA = 2147573656U;
                Dispatcher.Call(c,m,2147968368U);
                c.S1 = c.V0;
                if ((int)c.S1 >= 0)
                {
                    c.A0 = 15U;
                    c.A1 = c.S1;
                    c.RA = 2147573676U;
                    Dispatcher.Call(c,m,2147970860U);
                    c.V1 = (c.S4 + c.S0);
                    c.A3 = m.ReadU32(c.V0);
                    c.T0 = m.ReadU32((c.V0 + 4U));
                    c.T1 = m.ReadU32((c.V0 + 8U));
                    c.T2 = m.ReadU32((c.V0 + 12U));
                    m.WriteU32((c.V1 + 4792U),c.A3);
                    m.WriteU32((c.V1 + 4796U),c.T0);
                    m.WriteU32((c.V1 + 4800U),c.T1);
                    m.WriteU32((c.V1 + 4804U),c.T2);
                    c.V0 = (c.S4 + c.S3);
                    m.WriteU32((c.V0 + 4856U),c.S1);
                }
                else
                {
                    c.A0 = 15U;
                }
                c.S3 += (uint)(4);
                c.S2 += (uint)(1);
                c.V0 = (uint)(((int)c.S2 < 3) ? 1 : 0);
                if (c.V0 == 0U) break;
                c.S0 += (uint)(16);
                Irq.Poll(c,m);
            }
            c.S0 += (uint)(16);
            // Category 14 uses the index at SP+58, with 12-byte entries at 4872 and index words at
            // 4920 (4872 + 4*12).
            c.A0 = 14U;
            c.S2 = 0U;
            c.S1 = ((uint)m.ReadU16((c.SP + 58U)));
            c.S3 = 4U;
            c.A1 = c.S1;
            c.RA = 2147573764U;
            Dispatcher.Call(c,m,2147970860U);
            c.V1 = c.V0;
            c.A0 = ((uint)m.ReadU8((c.V1 + 8U)));
            c.S0 = 12U;
            c.V0 = (c.A0 << 1);
            c.V0 = (c.V0 + c.A0);
            c.V0 = (c.V0 << 2);
            c.V0 = (c.S4 + c.V0);
            c.A3 = m.ReadU32(c.V1);
            c.T0 = m.ReadU32((c.V1 + 4U));
            c.T1 = m.ReadU32((c.V1 + 8U));
            m.WriteU32((c.V0 + 4872U),c.A3);
            m.WriteU32((c.V0 + 4876U),c.T0);
            m.WriteU32((c.V0 + 4880U),c.T1);
            c.V0 = (c.A0 << 2);
            c.V0 = (c.S4 + c.V0);
            m.WriteU32((c.V0 + 4920U),c.S1);
            // Three passes with ids 10 to 12 fill slots 1 to 3.
            while (true)
            {
                c.A0 = (c.S2 + 10U);
                c.A1 = m.ReadU32((c.SP + 204U));
                c.A2 = 0U;
                c.RA = 2147573844U;
                Dispatcher.Call(c,m,2147968368U);
                c.S1 = c.V0;
                if ((int)c.S1 >= 0)
                {
                    c.A0 = 14U;
                    c.A1 = c.S1;
                    c.RA = 2147573864U;
                    Dispatcher.Call(c,m,2147970860U);
                    c.V1 = (c.S4 + c.S0);
                    c.A3 = m.ReadU32(c.V0);
                    c.T0 = m.ReadU32((c.V0 + 4U));
                    c.T1 = m.ReadU32((c.V0 + 8U));
                    m.WriteU32((c.V1 + 4872U),c.A3);
                    m.WriteU32((c.V1 + 4876U),c.T0);
                    m.WriteU32((c.V1 + 4880U),c.T1);
                    c.V0 = (c.S4 + c.S3);
                    m.WriteU32((c.V0 + 4920U),c.S1);
                }
                else
                {
                    c.A0 = 14U;
                }
                c.S3 += (uint)(4);
                c.S2 += (uint)(1);
                c.V0 = (uint)(((int)c.S2 < 3) ? 1 : 0);
                if (c.V0 == 0U) break;
                c.S0 += 12U;
                Irq.Poll(c,m);
            }
            c.S0 += 12U;
            // Category 16 uses the index at SP+62, with 12-byte entries at 4936 and index words at
            // 4960 (room for two entries).
            c.A0 = 16U;
            c.S2 = 0U;
            c.S1 = ((uint)m.ReadU16((c.SP + 62U)));
            c.S3 = 4U;
            c.A1 = c.S1;
            c.RA = 2147573944U;
            Dispatcher.Call(c,m,2147970860U);
            c.V1 = c.V0;
            c.A0 = ((uint)m.ReadU8((c.V1 + 8U)));
            c.S0 = 12U;
            c.V0 = (c.A0 << 1);
            c.V0 = (c.V0 + c.A0);
            c.V0 = (c.V0 << 2);
            c.V0 = (c.S4 + c.V0);
            c.A3 = m.ReadU32(c.V1);
            c.T0 = m.ReadU32((c.V1 + 4U));
            c.T1 = m.ReadU32((c.V1 + 8U));
            m.WriteU32((c.V0 + 4936U),c.A3);
            m.WriteU32((c.V0 + 4940U),c.T0);
            m.WriteU32((c.V0 + 4944U),c.T1);
            c.V0 = (c.A0 << 2);
            c.V0 = (c.S4 + c.V0);
            m.WriteU32((c.V0 + 4960U),c.S1);
            // One pass only, because S2 becomes 1 and the positive test exits. Id 33 fills slot 1
            // at S4+4948.
            while (true)
            {
                c.A0 = (c.S2 + 33U);
                c.A1 = m.ReadU32((c.SP + 204U));
                c.A2 = 0U;
                c.RA = 2147574024U;
                Dispatcher.Call(c,m,2147968368U);
                c.S1 = c.V0;
                if ((int)c.S1 >= 0)
                {
                    c.A0 = 16U;
                    c.A1 = c.S1;
                    c.RA = 2147574044U;
                    Dispatcher.Call(c,m,2147970860U);
                    c.V1 = (c.S4 + c.S0);
                    c.A3 = m.ReadU32(c.V0);
                    c.T0 = m.ReadU32((c.V0 + 4U));
                    c.T1 = m.ReadU32((c.V0 + 8U));
                    m.WriteU32((c.V1 + 4936U),c.A3);
                    m.WriteU32((c.V1 + 4940U),c.T0);
                    m.WriteU32((c.V1 + 4944U),c.T1);
                    c.V0 = (c.S4 + c.S3);
                    m.WriteU32((c.V0 + 4960U),c.S1);
                }
                else
                {
                    c.A0 = 16U;
                }
                c.S3 += (uint)(4);
                c.S2 += (uint)(1);
                if ((int)c.S2 > 0) break;
                c.S0 += 12U;
                Irq.Poll(c,m);
            }
            c.S0 += 12U;
            // Category 10 uses the index at SP+52, with 12-byte entries at 4968 and index words at
            // 4992.
            c.A0 = 10U;
            c.S2 = 0U;
            c.S1 = ((uint)m.ReadU16((c.SP + 52U)));
            c.S3 = 4U;
            c.A1 = c.S1;
            c.RA = 2147574120U;
            Dispatcher.Call(c,m,2147970860U);
            c.V1 = c.V0;
            c.A0 = ((uint)m.ReadU8((c.V1 + 8U)));
            c.S0 = 12U;
            c.V0 = (c.A0 << 1);
            c.V0 = (c.V0 + c.A0);
            c.V0 = (c.V0 << 2);
            c.V0 = (c.S4 + c.V0);
            c.A3 = m.ReadU32(c.V1);
            c.T0 = m.ReadU32((c.V1 + 4U));
            c.T1 = m.ReadU32((c.V1 + 8U));
            m.WriteU32((c.V0 + 4968U),c.A3);
            m.WriteU32((c.V0 + 4972U),c.T0);
            m.WriteU32((c.V0 + 4976U),c.T1);
            c.V0 = (c.A0 << 2);
            c.V0 = (c.S4 + c.V0);
            m.WriteU32((c.V0 + 4992U),c.S1);
            // One pass with id 6 fills slot 1.
            while (true)
            {
                c.A0 = (c.S2 + 6U);
                c.A1 = m.ReadU32((c.SP + 204U));
                c.A2 = 0U;
                c.RA = 2147574200U;
                Dispatcher.Call(c,m,2147968368U);
                c.S1 = c.V0;
                if ((int)c.S1 >= 0)
                {
                    c.A0 = 10U;
                    c.A1 = c.S1;
                    c.RA = 2147574220U;
                    Dispatcher.Call(c,m,2147970860U);
                    c.V1 = (c.S4 + c.S0);
                    c.A3 = m.ReadU32(c.V0);
                    c.T0 = m.ReadU32((c.V0 + 4U));
                    c.T1 = m.ReadU32((c.V0 + 8U));
                    m.WriteU32((c.V1 + 4968U),c.A3);
                    m.WriteU32((c.V1 + 4972U),c.T0);
                    m.WriteU32((c.V1 + 4976U),c.T1);
                    c.V0 = (c.S4 + c.S3);
                    m.WriteU32((c.V0 + 4992U),c.S1);
                }
                else
                {
                    c.A0 = 10U;
                }
                c.S3 += (uint)(4);
                c.S2 += (uint)(1);
                if ((int)c.S2 > 0) break;
                c.S0 += 12U;
                Irq.Poll(c,m);
            }
            c.S0 += 12U;
            // Category 7 uses the index at SP+46, with 12-byte entries at 5000 and index words at
            // 5024.
            c.A0 = 7U;
            c.S2 = 0U;
            c.S1 = ((uint)m.ReadU16((c.SP + 46U)));
            c.S3 = 4U;
            c.A1 = c.S1;
            c.RA = 2147574296U;
            Dispatcher.Call(c,m,2147970860U);
            c.V1 = c.V0;
            c.A0 = ((uint)m.ReadU8((c.V1 + 8U)));
            c.S0 = 12U;
            c.V0 = (c.A0 << 1);
            c.V0 = (c.V0 + c.A0);
            c.V0 = (c.V0 << 2);
            c.V0 = (c.S4 + c.V0);
            c.A3 = m.ReadU32(c.V1);
            c.T0 = m.ReadU32((c.V1 + 4U));
            c.T1 = m.ReadU32((c.V1 + 8U));
            m.WriteU32((c.V0 + 5000U),c.A3);
            m.WriteU32((c.V0 + 5004U),c.T0);
            m.WriteU32((c.V0 + 5008U),c.T1);
            c.V0 = (c.A0 << 2);
            c.V0 = (c.S4 + c.V0);
            m.WriteU32((c.V0 + 5024U),c.S1);
            // One pass with id 32 fills slot 1.
            while (true)
            {
                c.A0 = (c.S2 + 32U);
                c.A1 = m.ReadU32((c.SP + 204U));
                c.A2 = 0U;
                c.RA = 2147574376U;
                Dispatcher.Call(c,m,2147968368U);
                c.S1 = c.V0;
                if ((int)c.S1 >= 0)
                {
                    c.A0 = 7U;
                    c.A1 = c.S1;
                    c.RA = 2147574396U;
                    Dispatcher.Call(c,m,2147970860U);
                    c.V1 = (c.S4 + c.S0);
                    c.A3 = m.ReadU32(c.V0);
                    c.T0 = m.ReadU32((c.V0 + 4U));
                    c.T1 = m.ReadU32((c.V0 + 8U));
                    m.WriteU32((c.V1 + 5000U),c.A3);
                    m.WriteU32((c.V1 + 5004U),c.T0);
                    m.WriteU32((c.V1 + 5008U),c.T1);
                    c.V0 = (c.S4 + c.S3);
                    m.WriteU32((c.V0 + 5024U),c.S1);
                }
                else
                {
                    c.A0 = 7U;
                }
                c.S3 += (uint)(4);
                c.S2 += (uint)(1);
                if ((int)c.S2 > 0) break;
                c.S0 += 12U;
                Irq.Poll(c,m);
            }
            c.S0 += 12U;
            // Category 8 uses the index at SP+48, with 12-byte entries at 5032 and index words at
            // 5056.
            c.A0 = 8U;
            c.S2 = 0U;
            c.S1 = ((uint)m.ReadU16((c.SP + 48U)));
            c.S3 = 4U;
            c.A1 = c.S1;
            c.RA = 2147574472U;
            Dispatcher.Call(c,m,2147970860U);
            c.V1 = c.V0;
            c.A0 = ((uint)m.ReadU8((c.V1 + 8U)));
            c.S0 = 12U;
            c.V0 = (c.A0 << 1);
            c.V0 = (c.V0 + c.A0);
            c.V0 = (c.V0 << 2);
            c.V0 = (c.S4 + c.V0);
            c.A3 = m.ReadU32(c.V1);
            c.T0 = m.ReadU32((c.V1 + 4U));
            c.T1 = m.ReadU32((c.V1 + 8U));
            m.WriteU32((c.V0 + 5032U),c.A3);
            m.WriteU32((c.V0 + 5036U),c.T0);
            m.WriteU32((c.V0 + 5040U),c.T1);
            c.V0 = (c.A0 << 2);
            c.V0 = (c.S4 + c.V0);
            m.WriteU32((c.V0 + 5056U),c.S1);
            // One pass with id 9 fills slot 1.
            while (true)
            {
                c.A0 = (c.S2 + 9U);
                c.A1 = m.ReadU32((c.SP + 204U));
                c.A2 = 0U;
                c.RA = 2147574552U;
                Dispatcher.Call(c,m,2147968368U);
                c.S1 = c.V0;
                if ((int)c.S1 >= 0)
                {
                    c.A0 = 8U;
                    c.A1 = c.S1;
                    c.RA = 2147574572U;
                    Dispatcher.Call(c,m,2147970860U);
                    c.V1 = (c.S4 + c.S0);
                    c.A3 = m.ReadU32(c.V0);
                    c.T0 = m.ReadU32((c.V0 + 4U));
                    c.T1 = m.ReadU32((c.V0 + 8U));
                    m.WriteU32((c.V1 + 5032U),c.A3);
                    m.WriteU32((c.V1 + 5036U),c.T0);
                    m.WriteU32((c.V1 + 5040U),c.T1);
                    c.V0 = (c.S4 + c.S3);
                    m.WriteU32((c.V0 + 5056U),c.S1);
                }
                else
                {
                    c.A0 = 8U;
                }
                c.S3 += (uint)(4);
                c.S2 += (uint)(1);
                if ((int)c.S2 > 0) break;
                c.S0 += 12U;
                Irq.Poll(c,m);
            }
            c.S0 += 12U;
            // Category 11 uses the index at SP+54, with 12-byte entries at 5064 and index words at
            // 5112 (5064 + 4*12).
            c.A0 = 11U;
            c.S2 = 0U;
            c.S1 = ((uint)m.ReadU16((c.SP + 54U)));
            c.S3 = 4U;
            c.A1 = c.S1;
            c.RA = 2147574648U;
            Dispatcher.Call(c,m,2147970860U);
            c.V1 = c.V0;
            c.A0 = ((uint)m.ReadU8((c.V1 + 8U)));
            c.S0 = 12U;
            c.V0 = (c.A0 << 1);
            c.V0 = (c.V0 + c.A0);
            c.V0 = (c.V0 << 2);
            c.V0 = (c.S4 + c.V0);
            c.A3 = m.ReadU32(c.V1);
            c.T0 = m.ReadU32((c.V1 + 4U));
            c.T1 = m.ReadU32((c.V1 + 8U));
            m.WriteU32((c.V0 + 5064U),c.A3);
            m.WriteU32((c.V0 + 5068U),c.T0);
            m.WriteU32((c.V0 + 5072U),c.T1);
            c.V0 = (c.A0 << 2);
            c.V0 = (c.S4 + c.V0);
            m.WriteU32((c.V0 + 5112U),c.S1);
            // Three passes with ids 29 to 31 fill slots 1 to 3.
            while (true)
            {
                c.A0 = (c.S2 + 29U);
                c.A1 = m.ReadU32((c.SP + 204U));
                c.A2 = 0U;
                c.RA = 2147574728U;
                Dispatcher.Call(c,m,2147968368U);
                c.S1 = c.V0;
                if ((int)c.S1 >= 0)
                {
                    c.A0 = 11U;
                    c.A1 = c.S1;
                    c.RA = 2147574748U;
                    Dispatcher.Call(c,m,2147970860U);
                    c.V1 = (c.S4 + c.S0);
                    c.A3 = m.ReadU32(c.V0);
                    c.T0 = m.ReadU32((c.V0 + 4U));
                    c.T1 = m.ReadU32((c.V0 + 8U));
                    m.WriteU32((c.V1 + 5064U),c.A3);
                    m.WriteU32((c.V1 + 5068U),c.T0);
                    m.WriteU32((c.V1 + 5072U),c.T1);
                    c.V0 = (c.S4 + c.S3);
                    m.WriteU32((c.V0 + 5112U),c.S1);
                }
                else
                {
                    c.A0 = 11U;
                }
                c.S3 += (uint)(4);
                c.S2 += (uint)(1);
                c.V0 = (uint)(((int)c.S2 < 3) ? 1 : 0);
                if (c.V0 == 0U) break;
                c.S0 += 12U;
                Irq.Poll(c,m);
            }
            c.S0 += 12U;
            // Category 9 uses the index at SP+50, with 12-byte entries at 5128 and index words at
            // 5152.
            c.A0 = 9U;
            c.S2 = 0U;
            c.S1 = ((uint)m.ReadU16((c.SP + 50U)));
            c.S3 = 4U;
            c.A1 = c.S1;
            c.RA = 2147574828U;
            Dispatcher.Call(c,m,2147970860U);
            c.V1 = c.V0;
            c.A0 = ((uint)m.ReadU8((c.V1 + 8U)));
            c.S0 = 12U;
            c.V0 = (c.A0 << 1);
            c.V0 = (c.V0 + c.A0);
            c.V0 = (c.V0 << 2);
            c.V0 = (c.S4 + c.V0);
            c.A3 = m.ReadU32(c.V1);
            c.T0 = m.ReadU32((c.V1 + 4U));
            c.T1 = m.ReadU32((c.V1 + 8U));
            m.WriteU32((c.V0 + 5128U),c.A3);
            m.WriteU32((c.V0 + 5132U),c.T0);
            m.WriteU32((c.V0 + 5136U),c.T1);
            c.V0 = (c.A0 << 2);
            c.V0 = (c.S4 + c.V0);
            m.WriteU32((c.V0 + 5152U),c.S1);
            // One pass with id 7 fills slot 1.
            while (true)
            {
                c.A0 = (c.S2 + 7U);
                c.A1 = m.ReadU32((c.SP + 204U));
                c.A2 = 0U;
                c.RA = 2147574908U;
                Dispatcher.Call(c,m,2147968368U);
                c.S1 = c.V0;
                if ((int)c.S1 >= 0)
                {
                    c.A0 = 9U;
                    c.A1 = c.S1;
                    c.RA = 2147574928U;
                    Dispatcher.Call(c,m,2147970860U);
                    c.V1 = (c.S4 + c.S0);
                    c.A3 = m.ReadU32(c.V0);
                    c.T0 = m.ReadU32((c.V0 + 4U));
                    c.T1 = m.ReadU32((c.V0 + 8U));
                    m.WriteU32((c.V1 + 5128U),c.A3);
                    m.WriteU32((c.V1 + 5132U),c.T0);
                    m.WriteU32((c.V1 + 5136U),c.T1);
                    c.V0 = (c.S4 + c.S3);
                    m.WriteU32((c.V0 + 5152U),c.S1);
                }
                else
                {
                    c.A0 = 9U;
                }
                c.S3 += (uint)(4);
                c.S2 += (uint)(1);
                if ((int)c.S2 > 0) break;
                c.S0 += 12U;
                Irq.Poll(c,m);
            }
            c.S0 += 12U;
            // Category 12 uses the index at SP+56 with 20-byte records. V1 = 4*slot is kept for
            // the index word, and V0 = (4*slot + slot)*4 = 20*slot. For slot 2, V1 = 8 and V0 =
            // 40, giving S4+5200 and index word S4+5268.
            c.A0 = 12U;
            c.S2 = 0U;
            c.S1 = ((uint)m.ReadU16((c.SP + 56U)));
            c.S3 = 20U;
            c.A1 = c.S1;
            c.RA = 2147575004U;
            Dispatcher.Call(c,m,2147970860U);
            c.A1 = c.V0;
            c.A0 = ((uint)m.ReadU8((c.A1 + 8U)));
            c.S0 = 4U;
            c.V1 = (c.A0 << 2);
            c.V0 = (c.V1 + c.A0);
            c.V0 = (c.V0 << 2);
            c.V0 = (c.S4 + c.V0);
            c.V1 = (c.S4 + c.V1);
            c.A3 = m.ReadU32(c.A1);
            c.T0 = m.ReadU32((c.A1 + 4U));
            c.T1 = m.ReadU32((c.A1 + 8U));
            c.T2 = m.ReadU32((c.A1 + 12U));
            m.WriteU32((c.V0 + 5160U),c.A3);
            m.WriteU32((c.V0 + 5164U),c.T0);
            m.WriteU32((c.V0 + 5168U),c.T1);
            m.WriteU32((c.V0 + 5172U),c.T2);
            // Five words are copied, four in one group and one more, so 20 bytes. The index table
            // at 5260 = 5160 + 5*20 follows five records.
            c.A3 = m.ReadU32((c.A1 + 16U));
            m.WriteU32((c.V0 + 5176U),c.A3);
            m.WriteU32((c.V1 + 5260U),c.S1);
            // Four passes (S2<4) with ids 46 to 49 fill slots 1 to 4. S3 steps by 20 through the
            // records and S0 by 4 through the index words.
            while (true)
            {
                c.A0 = (c.S2 + 46U);
                c.A1 = m.ReadU32((c.SP + 204U));
                c.A2 = 0U;
                c.RA = 2147575100U;
                Dispatcher.Call(c,m,2147968368U);
                c.S1 = c.V0;
                if ((int)c.S1 >= 0)
                {
                    c.A0 = 12U;
                    c.A1 = c.S1;
                    c.RA = 2147575120U;
                    Dispatcher.Call(c,m,2147970860U);
                    c.V1 = (c.S4 + c.S3);
                    c.A3 = m.ReadU32(c.V0);
                    c.T0 = m.ReadU32((c.V0 + 4U));
                    c.T1 = m.ReadU32((c.V0 + 8U));
                    c.T2 = m.ReadU32((c.V0 + 12U));
                    m.WriteU32((c.V1 + 5160U),c.A3);
                    m.WriteU32((c.V1 + 5164U),c.T0);
                    m.WriteU32((c.V1 + 5168U),c.T1);
                    m.WriteU32((c.V1 + 5172U),c.T2);
                    c.A3 = m.ReadU32((c.V0 + 16U));
                    m.WriteU32((c.V1 + 5176U),c.A3);
                    c.V0 = (c.S4 + c.S0);
                    m.WriteU32((c.V0 + 5260U),c.S1);
                }
                else
                {
                    c.A0 = 12U;
                }
                c.S3 += 20U;
                c.S2 += (uint)(1);
                c.V0 = (uint)(((int)c.S2 < 4) ? 1 : 0);
                if (c.V0 == 0U) break;
                c.S0 += (uint)(4);
                Irq.Poll(c,m);
            }
            c.S0 += (uint)(4);
            // Category 19 uses the index at SP+66, with 12-byte entries at 5280 and index words at
            // 5316 (5280 + 3*12).
            c.A0 = 19U;
            c.S2 = 0U;
            c.S1 = ((uint)m.ReadU16((c.SP + 66U)));
            c.S3 = 4U;
            c.A1 = c.S1;
            c.RA = 2147575220U;
            Dispatcher.Call(c,m,2147970860U);
            c.V1 = c.V0;
            c.A0 = ((uint)m.ReadU8((c.V1 + 8U)));
            c.S0 = 12U;
            c.V0 = (c.A0 << 1);
            c.V0 = (c.V0 + c.A0);
            c.V0 = (c.V0 << 2);
            c.V0 = (c.S4 + c.V0);
            c.A3 = m.ReadU32(c.V1);
            c.T0 = m.ReadU32((c.V1 + 4U));
            c.T1 = m.ReadU32((c.V1 + 8U));
            m.WriteU32((c.V0 + 5280U),c.A3);
            m.WriteU32((c.V0 + 5284U),c.T0);
            m.WriteU32((c.V0 + 5288U),c.T1);
            c.V0 = (c.A0 << 2);
            c.V0 = (c.S4 + c.V0);
            m.WriteU32((c.V0 + 5316U),c.S1);
            // Two passes (S2<2) with ids 16 and 17 fill slots 1 and 2.
            while (true)
            {
                c.A0 = (c.S2 + 16U);
                c.A1 = m.ReadU32((c.SP + 204U));
                c.A2 = 0U;
                c.RA = 2147575300U;
                Dispatcher.Call(c,m,2147968368U);
                c.S1 = c.V0;
                if ((int)c.S1 >= 0)
                {
                    c.A0 = 19U;
                    c.A1 = c.S1;
                    c.RA = 2147575320U;
                    Dispatcher.Call(c,m,2147970860U);
                    c.V1 = (c.S4 + c.S0);
                    c.A3 = m.ReadU32(c.V0);
                    c.T0 = m.ReadU32((c.V0 + 4U));
                    c.T1 = m.ReadU32((c.V0 + 8U));
                    m.WriteU32((c.V1 + 5280U),c.A3);
                    m.WriteU32((c.V1 + 5284U),c.T0);
                    m.WriteU32((c.V1 + 5288U),c.T1);
                    c.V0 = (c.S4 + c.S3);
                    m.WriteU32((c.V0 + 5316U),c.S1);
                }
                else
                {
                    c.A0 = 19U;
                }
                c.S3 += (uint)(4);
                c.S2 += (uint)(1);
                c.V0 = (uint)(((int)c.S2 < 2) ? 1 : 0);
                if (c.V0 == 0U) break;
                c.S0 += 12U;
                Irq.Poll(c,m);
            }
            c.S0 += 12U;
            // Category 20 uses the index at SP+64, with 12-byte entries at 5328 and index words at
            // 5376.
            c.A0 = 20U;
            c.S2 = 0U;
            c.S1 = ((uint)m.ReadU16((c.SP + 64U)));
            c.S3 = 4U;
            c.A1 = c.S1;
            c.RA = 2147575400U;
            Dispatcher.Call(c,m,2147970860U);
            c.V1 = c.V0;
            c.A0 = ((uint)m.ReadU8((c.V1 + 8U)));
            c.S0 = 12U;
            c.V0 = (c.A0 << 1);
            c.V0 = (c.V0 + c.A0);
            c.V0 = (c.V0 << 2);
            c.V0 = (c.S4 + c.V0);
            c.A3 = m.ReadU32(c.V1);
            c.T0 = m.ReadU32((c.V1 + 4U));
            c.T1 = m.ReadU32((c.V1 + 8U));
            m.WriteU32((c.V0 + 5328U),c.A3);
            m.WriteU32((c.V0 + 5332U),c.T0);
            m.WriteU32((c.V0 + 5336U),c.T1);
            c.V0 = (c.A0 << 2);
            c.V0 = (c.S4 + c.V0);
            m.WriteU32((c.V0 + 5376U),c.S1);
            // Three passes with ids 26 to 28 fill slots 1 to 3.
            while (true)
            {
                c.A0 = (c.S2 + 26U);
                c.A1 = m.ReadU32((c.SP + 204U));
                c.A2 = 0U;
                c.RA = 2147575480U;
                Dispatcher.Call(c,m,2147968368U);
                c.S1 = c.V0;
                if ((int)c.S1 >= 0)
                {
                    c.A0 = 20U;
                    c.A1 = c.S1;
                    c.RA = 2147575500U;
                    Dispatcher.Call(c,m,2147970860U);
                    c.V1 = (c.S4 + c.S0);
                    c.A3 = m.ReadU32(c.V0);
                    c.T0 = m.ReadU32((c.V0 + 4U));
                    c.T1 = m.ReadU32((c.V0 + 8U));
                    m.WriteU32((c.V1 + 5328U),c.A3);
                    m.WriteU32((c.V1 + 5332U),c.T0);
                    m.WriteU32((c.V1 + 5336U),c.T1);
                    c.V0 = (c.S4 + c.S3);
                    m.WriteU32((c.V0 + 5376U),c.S1);
                }
                else
                {
                    c.A0 = 20U;
                }
                c.S3 += (uint)(4);
                c.S2 += (uint)(1);
                c.V0 = (uint)(((int)c.S2 < 3) ? 1 : 0);
                if (c.V0 == 0U) break;
                c.S0 += 12U;
                Irq.Poll(c,m);
            }
            c.S0 += 12U;
            // Category 4 uses the index at SP+42. Here the slot byte is read from record+11, not
            // +8. Entries are 12 bytes at 5392 and index words are at 5440.
            c.A0 = 4U;
            c.S2 = 0U;
            c.S1 = ((uint)m.ReadU16((c.SP + 42U)));
            c.S3 = c.A0;
            c.A1 = c.S1;
            c.RA = 2147575580U;
            Dispatcher.Call(c,m,2147970860U);
            c.V1 = c.V0;
            c.A0 = ((uint)m.ReadU8((c.V1 + 11U)));
            c.S0 = 12U;
            c.V0 = (c.A0 << 1);
            c.V0 = (c.V0 + c.A0);
            c.V0 = (c.V0 << 2);
            c.V0 = (c.S4 + c.V0);
            c.A3 = m.ReadU32(c.V1);
            c.T0 = m.ReadU32((c.V1 + 4U));
            c.T1 = m.ReadU32((c.V1 + 8U));
            m.WriteU32((c.V0 + 5392U),c.A3);
            m.WriteU32((c.V0 + 5396U),c.T0);
            m.WriteU32((c.V0 + 5400U),c.T1);
            c.V0 = (c.A0 << 2);
            c.V0 = (c.S4 + c.V0);
            m.WriteU32((c.V0 + 5440U),c.S1);
            // Three passes with ids 18 to 20 fill slots 1 to 3.
            while (true)
            {
                c.A0 = (c.S2 + 18U);
                c.A1 = m.ReadU32((c.SP + 204U));
                c.A2 = 0U;
                c.RA = 2147575660U;
                Dispatcher.Call(c,m,2147968368U);
                c.S1 = c.V0;
                if ((int)c.S1 >= 0)
                {
                    c.A0 = 4U;
                    c.A1 = c.S1;
                    c.RA = 2147575680U;
                    Dispatcher.Call(c,m,2147970860U);
                    c.V1 = (c.S4 + c.S0);
                    c.A3 = m.ReadU32(c.V0);
                    c.T0 = m.ReadU32((c.V0 + 4U));
                    c.T1 = m.ReadU32((c.V0 + 8U));
                    m.WriteU32((c.V1 + 5392U),c.A3);
                    m.WriteU32((c.V1 + 5396U),c.T0);
                    m.WriteU32((c.V1 + 5400U),c.T1);
                    c.V0 = (c.S4 + c.S3);
                    m.WriteU32((c.V0 + 5440U),c.S1);
                }
                else
                {
                    c.A0 = 4U;
                }
                c.S3 += (uint)(4);
                c.S2 += (uint)(1);
                c.V0 = (uint)(((int)c.S2 < 3) ? 1 : 0);
                if (c.V0 == 0U) break;
                c.S0 += 12U;
                Irq.Poll(c,m);
            }
            c.S0 += 12U;
            // Category 5 uses the index at SP+44, and its slot byte comes from record+14. S3 and
            // S0 hold absolute addresses, S4+4 and S4+28, for slot 1's index word and record.
            c.A0 = 5U;
            c.S1 = ((uint)m.ReadU16((c.SP + 44U)));
            c.S2 = 1U;
            c.A1 = c.S1;
            c.RA = 2147575756U;
            Dispatcher.Call(c,m,2147970860U);
            c.S3 = (c.S4 + 4U);
            c.V1 = c.V0;
            c.A0 = ((uint)m.ReadU8((c.V1 + 14U)));
            c.S0 = (c.S4 + 28U);
            // Computes 28*slot as ((slot*8) - slot)*4. Slot 1 gives 28, so the record goes to
            // S4+5484.
            c.V0 = (c.A0 << 3);
            c.V0 = (c.V0 - c.A0);
            c.V0 = (c.V0 << 2);
            c.V0 = (c.S4 + c.V0);
            // Copies 28 bytes as a group of four words and a group of three. The index table at
            // 5596 = 5456 + 5*28 follows five records.
            c.A3 = m.ReadU32(c.V1);
            c.T0 = m.ReadU32((c.V1 + 4U));
            c.T1 = m.ReadU32((c.V1 + 8U));
            c.T2 = m.ReadU32((c.V1 + 12U));
            m.WriteU32((c.V0 + 5456U),c.A3);
            m.WriteU32((c.V0 + 5460U),c.T0);
            m.WriteU32((c.V0 + 5464U),c.T1);
            m.WriteU32((c.V0 + 5468U),c.T2);
            c.A3 = m.ReadU32((c.V1 + 16U));
            c.T0 = m.ReadU32((c.V1 + 20U));
            c.T1 = m.ReadU32((c.V1 + 24U));
            m.WriteU32((c.V0 + 5472U),c.A3);
            m.WriteU32((c.V0 + 5476U),c.T0);
            m.WriteU32((c.V0 + 5480U),c.T1);
            c.V0 = (c.A0 << 2);
            c.V0 = (c.S4 + c.V0);
            m.WriteU32((c.V0 + 5596U),c.S1);
            // The test sits at the top, so S2 takes 1 to 4 before exiting at 5, and the exit path
            // also leaves A1 = 5. Unlike the other loops, the counter here is the slot number
            // itself.
            while (true)
            {
                c.V0 = (uint)(((int)c.S2 < 5) ? 1 : 0);
                if (c.V0 == 0U)
                {
                    c.A1 = (c.S2 & 255U);
                    break;
                }
                // Uses the query at 2147968256 with a different argument order. A0 is the saved
                // second argument, A1 is the low byte of the slot number and A2 points at the
                // scratch area at SP+152. Its result is tested as signed like the others.
                c.A1 = (c.S2 & 255U);
                c.A0 = m.ReadU32((c.SP + 204U));
                c.A2 = (c.SP + 152U);
                c.RA = 2147575880U;
                Dispatcher.Call(c,m,2147968256U);
                c.S1 = c.V0;
                if ((int)c.S1 >= 0)
                {
                    c.A0 = 5U;
                    c.A1 = c.S1;
                    c.RA = 2147575900U;
                    Dispatcher.Call(c,m,2147970860U);
                    c.A3 = m.ReadU32(c.V0);
                    c.T0 = m.ReadU32((c.V0 + 4U));
                    c.T1 = m.ReadU32((c.V0 + 8U));
                    c.T2 = m.ReadU32((c.V0 + 12U));
                    m.WriteU32((c.S0 + 5456U),c.A3);
                    m.WriteU32((c.S0 + 5460U),c.T0);
                    m.WriteU32((c.S0 + 5464U),c.T1);
                    m.WriteU32((c.S0 + 5468U),c.T2);
                    c.A3 = m.ReadU32((c.V0 + 16U));
                    c.T0 = m.ReadU32((c.V0 + 20U));
                    c.T1 = m.ReadU32((c.V0 + 24U));
                    m.WriteU32((c.S0 + 5472U),c.A3);
                    m.WriteU32((c.S0 + 5476U),c.T0);
                    m.WriteU32((c.S0 + 5480U),c.T1);
                    m.WriteU32((c.S3 + 5596U),c.S1);
                }
                else
                {
                    c.A0 = 5U;
                }
                // S3 and S0 are pointers, so they step by 4 and 28 straight to the next slot's
                // index word and record.
                c.S3 += (uint)(4);
                c.S0 += 28U;
                c.S2 += (uint)(1);
                Irq.Poll(c,m);
            }
            // Category 27 uses the index at SP+68, with 16-byte entries (shift by S3 = 4) at 5616
            // and index words at 5648.
            c.A0 = 27U;
            c.S2 = 0U;
            c.S1 = ((uint)m.ReadU16((c.SP + 68U)));
            c.S3 = 4U;
            c.A1 = c.S1;
            c.RA = 2147576000U;
            Dispatcher.Call(c,m,2147970860U);
            c.V1 = c.V0;
            c.A0 = ((uint)m.ReadU8((c.V1 + 8U)));
            c.S0 = 16U;
            c.V0 = (c.A0 << (int)c.S3);
            c.V0 = (c.S4 + c.V0);
            c.A3 = m.ReadU32(c.V1);
            c.T0 = m.ReadU32((c.V1 + 4U));
            c.T1 = m.ReadU32((c.V1 + 8U));
            c.T2 = m.ReadU32((c.V1 + 12U));
            m.WriteU32((c.V0 + 5616U),c.A3);
            m.WriteU32((c.V0 + 5620U),c.T0);
            m.WriteU32((c.V0 + 5624U),c.T1);
            m.WriteU32((c.V0 + 5628U),c.T2);
            c.V0 = (c.A0 << 2);
            c.V0 = (c.S4 + c.V0);
            m.WriteU32((c.V0 + 5648U),c.S1);
            while (true)
            {
                // The query id is S2 itself, so this single pass asks for id 0 and fills slot 1.
                c.A0 = c.S2;
                c.A1 = m.ReadU32((c.SP + 204U));
                c.A2 = 0U;
                c.RA = 2147576080U;
                Dispatcher.Call(c,m,2147968368U);
                c.S1 = c.V0;
                if ((int)c.S1 >= 0)
                {
                    c.A0 = 27U;
                    c.A1 = c.S1;
                    c.RA = 2147576100U;
                    Dispatcher.Call(c,m,2147970860U);
                    c.V1 = (c.S4 + c.S0);
                    c.A3 = m.ReadU32(c.V0);
                    c.T0 = m.ReadU32((c.V0 + 4U));
                    c.T1 = m.ReadU32((c.V0 + 8U));
                    c.T2 = m.ReadU32((c.V0 + 12U));
                    m.WriteU32((c.V1 + 5616U),c.A3);
                    m.WriteU32((c.V1 + 5620U),c.T0);
                    m.WriteU32((c.V1 + 5624U),c.T1);
                    m.WriteU32((c.V1 + 5628U),c.T2);
                    c.V0 = (c.S4 + c.S3);
                    m.WriteU32((c.V0 + 5648U),c.S1);
                }
                else
                {
                    c.A0 = 27U;
                }
                c.S3 += (uint)(4);
                c.S2 += (uint)(1);
                if ((int)c.S2 > 0) break;
                c.S0 += (uint)(16);
                Irq.Poll(c,m);
            }
            c.S0 += (uint)(16);
            // Category 28 uses the index at SP+70, with 16-byte entries at 5656 and index words at
            // 5688.
            c.A0 = 28U;
            c.S2 = 0U;
            c.S1 = ((uint)m.ReadU16((c.SP + 70U)));
            c.S3 = 4U;
            c.A1 = c.S1;
            c.RA = 2147576184U;
            Dispatcher.Call(c,m,2147970860U);
            c.V1 = c.V0;
            c.A0 = ((uint)m.ReadU8((c.V1 + 8U)));
            c.S0 = 16U;
            c.V0 = (c.A0 << (int)c.S3);
            c.V0 = (c.S4 + c.V0);
            c.A3 = m.ReadU32(c.V1);
            c.T0 = m.ReadU32((c.V1 + 4U));
            c.T1 = m.ReadU32((c.V1 + 8U));
            c.T2 = m.ReadU32((c.V1 + 12U));
            m.WriteU32((c.V0 + 5656U),c.A3);
            m.WriteU32((c.V0 + 5660U),c.T0);
            m.WriteU32((c.V0 + 5664U),c.T1);
            m.WriteU32((c.V0 + 5668U),c.T2);
            c.V0 = (c.A0 << 2);
            c.V0 = (c.S4 + c.V0);
            m.WriteU32((c.V0 + 5688U),c.S1);
            // One pass with id 38 fills slot 1.
            while (true)
            {
                c.A0 = (c.S2 + 38U);
                c.A1 = m.ReadU32((c.SP + 204U));
                c.A2 = 0U;
                c.RA = 2147576264U;
                Dispatcher.Call(c,m,2147968368U);
                c.S1 = c.V0;
                if ((int)c.S1 >= 0)
                {
                    c.A0 = 28U;
                    c.A1 = c.S1;
                    c.RA = 2147576284U;
                    Dispatcher.Call(c,m,2147970860U);
                    c.V1 = (c.S4 + c.S0);
                    c.A3 = m.ReadU32(c.V0);
                    c.T0 = m.ReadU32((c.V0 + 4U));
                    c.T1 = m.ReadU32((c.V0 + 8U));
                    c.T2 = m.ReadU32((c.V0 + 12U));
                    m.WriteU32((c.V1 + 5656U),c.A3);
                    m.WriteU32((c.V1 + 5660U),c.T0);
                    m.WriteU32((c.V1 + 5664U),c.T1);
                    m.WriteU32((c.V1 + 5668U),c.T2);
                    c.V0 = (c.S4 + c.S3);
                    m.WriteU32((c.V0 + 5688U),c.S1);
                }
                else
                {
                    c.A0 = 28U;
                }
                c.S3 += (uint)(4);
                c.S2 += (uint)(1);
                if ((int)c.S2 > 0) break;
                c.S0 += (uint)(16);
                Irq.Poll(c,m);
            }
            c.S0 += (uint)(16);
            // Category 21 uses the index at SP+36 with 32-byte records (slot shifted left by 5) at
            // 5696. Index words are at 5888 = 5696 + 6*32, after six records.
            c.A0 = 21U;
            c.S2 = 0U;
            c.S1 = ((uint)m.ReadU16((c.SP + 36U)));
            c.S3 = 4U;
            c.A1 = c.S1;
            c.RA = 2147576368U;
            Dispatcher.Call(c,m,2147970860U);
            c.V1 = c.V0;
            c.A0 = ((uint)m.ReadU8((c.V1 + 8U)));
            c.S0 = 32U;
            c.V0 = (c.A0 << 5);
            c.V0 = (c.S4 + c.V0);
            c.A3 = m.ReadU32(c.V1);
            c.T0 = m.ReadU32((c.V1 + 4U));
            c.T1 = m.ReadU32((c.V1 + 8U));
            c.T2 = m.ReadU32((c.V1 + 12U));
            m.WriteU32((c.V0 + 5696U),c.A3);
            m.WriteU32((c.V0 + 5700U),c.T0);
            m.WriteU32((c.V0 + 5704U),c.T1);
            m.WriteU32((c.V0 + 5708U),c.T2);
            c.A3 = m.ReadU32((c.V1 + 16U));
            c.T0 = m.ReadU32((c.V1 + 20U));
            c.T1 = m.ReadU32((c.V1 + 24U));
            c.T2 = m.ReadU32((c.V1 + 28U));
            m.WriteU32((c.V0 + 5712U),c.A3);
            m.WriteU32((c.V0 + 5716U),c.T0);
            m.WriteU32((c.V0 + 5720U),c.T1);
            m.WriteU32((c.V0 + 5724U),c.T2);
            c.V0 = (c.A0 << 2);
            c.V0 = (c.S4 + c.V0);
            m.WriteU32((c.V0 + 5888U),c.S1);
            // Five passes with ids 21 to 25 fill slots 1 to 5. S0 steps by 32 and S3 by 4.
            while (true)
            {
                c.A0 = (c.S2 + 21U);
                c.A1 = m.ReadU32((c.SP + 204U));
                c.A2 = 0U;
                c.RA = 2147576480U;
                Dispatcher.Call(c,m,2147968368U);
                c.S1 = c.V0;
                if ((int)c.S1 >= 0)
                {
                    c.A0 = 21U;
                    c.A1 = c.S1;
                    c.RA = 2147576500U;
                    Dispatcher.Call(c,m,2147970860U);
                    c.V1 = (c.S4 + c.S0);
                    c.A3 = m.ReadU32(c.V0);
                    c.T0 = m.ReadU32((c.V0 + 4U));
                    c.T1 = m.ReadU32((c.V0 + 8U));
                    c.T2 = m.ReadU32((c.V0 + 12U));
                    m.WriteU32((c.V1 + 5696U),c.A3);
                    m.WriteU32((c.V1 + 5700U),c.T0);
                    m.WriteU32((c.V1 + 5704U),c.T1);
                    m.WriteU32((c.V1 + 5708U),c.T2);
                    c.A3 = m.ReadU32((c.V0 + 16U));
                    c.T0 = m.ReadU32((c.V0 + 20U));
                    c.T1 = m.ReadU32((c.V0 + 24U));
                    c.T2 = m.ReadU32((c.V0 + 28U));
                    m.WriteU32((c.V1 + 5712U),c.A3);
                    m.WriteU32((c.V1 + 5716U),c.T0);
                    m.WriteU32((c.V1 + 5720U),c.T1);
                    m.WriteU32((c.V1 + 5724U),c.T2);
                    c.V0 = (c.S4 + c.S3);
                    m.WriteU32((c.V0 + 5888U),c.S1);
                }
                else
                {
                    c.A0 = 21U;
                }
                c.S3 += (uint)(4);
                c.S2 += (uint)(1);
                c.V0 = (uint)(((int)c.S2 < 5) ? 1 : 0);
                if (c.V0 == 0U) break;
                c.S0 += 32U;
                Irq.Poll(c,m);
            }
            c.S0 += 32U;
            // Category 2 uses the index at SP+24. No slot byte is read; 24 bytes go to 5912 and
            // the index word follows at 5936.
            c.S1 = ((uint)m.ReadU16((c.SP + 24U)));
            c.A0 = 2U;
            c.A1 = c.S1;
            c.RA = 2147576612U;
            Dispatcher.Call(c,m,2147970860U);
            c.A3 = m.ReadU32(c.V0);
            c.T0 = m.ReadU32((c.V0 + 4U));
            c.T1 = m.ReadU32((c.V0 + 8U));
            c.T2 = m.ReadU32((c.V0 + 12U));
            m.WriteU32((c.S4 + 5912U),c.A3);
            m.WriteU32((c.S4 + 5916U),c.T0);
            m.WriteU32((c.S4 + 5920U),c.T1);
            m.WriteU32((c.S4 + 5924U),c.T2);
            c.A3 = m.ReadU32((c.V0 + 16U));
            c.T0 = m.ReadU32((c.V0 + 20U));
            m.WriteU32((c.S4 + 5928U),c.A3);
            m.WriteU32((c.S4 + 5932U),c.T0);
            m.WriteU32((c.S4 + 5936U),c.S1);
            // Category 3 uses the index at SP+26: 20 bytes go to 5940 and the index word to 5960.
            c.S1 = ((uint)m.ReadU16((c.SP + 26U)));
            c.A0 = 3U;
            c.A1 = c.S1;
            c.RA = 2147576680U;
            Dispatcher.Call(c,m,2147970860U);
            c.A3 = m.ReadU32(c.V0);
            c.T0 = m.ReadU32((c.V0 + 4U));
            c.T1 = m.ReadU32((c.V0 + 8U));
            c.T2 = m.ReadU32((c.V0 + 12U));
            m.WriteU32((c.S4 + 5940U),c.A3);
            m.WriteU32((c.S4 + 5944U),c.T0);
            m.WriteU32((c.S4 + 5948U),c.T1);
            m.WriteU32((c.S4 + 5952U),c.T2);
            c.A3 = m.ReadU32((c.V0 + 16U));
            m.WriteU32((c.S4 + 5956U),c.A3);
            m.WriteU32((c.S4 + 5960U),c.S1);
            // Category 6 uses the index at SP+28: 64 bytes through the loop plus 12 after it, so
            // 76 bytes from 5964. The index word lands at 6040 = 5964 + 76.
            c.S1 = ((uint)m.ReadU16((c.SP + 28U)));
            c.A0 = 6U;
            c.A1 = c.S1;
            c.RA = 2147576744U;
            Dispatcher.Call(c,m,2147970860U);
            c.V1 = (c.S4 + 5964U);
            c.A0 = (c.V0 + 64U);
            while (true)
            {
                c.A3 = m.ReadU32(c.V0);
                c.T0 = m.ReadU32((c.V0 + 4U));
                c.T1 = m.ReadU32((c.V0 + 8U));
                c.T2 = m.ReadU32((c.V0 + 12U));
                m.WriteU32(c.V1,c.A3);
                m.WriteU32((c.V1 + 4U),c.T0);
                m.WriteU32((c.V1 + 8U),c.T1);
                m.WriteU32((c.V1 + 12U),c.T2);
                c.V0 += 16U;
                if (c.V0 == c.A0) break;
                c.V1 += 16U;
                Irq.Poll(c,m);
            }
            c.V1 = (c.V1 + 16U);
            c.A3 = m.ReadU32(c.V0);
            c.T0 = m.ReadU32((c.V0 + 4U));
            c.T1 = m.ReadU32((c.V0 + 8U));
            m.WriteU32(c.V1,c.A3);
            m.WriteU32((c.V1 + 4U),c.T0);
            m.WriteU32((c.V1 + 8U),c.T1);
            m.WriteU32((c.S4 + 6040U),c.S1);
            // Category 13 uses the index at SP+30: 16 bytes go to 6044 and the index word to 6060,
            // the highest offset written from S4.
            c.S1 = ((uint)m.ReadU16((c.SP + 30U)));
            c.A0 = 13U;
            c.A1 = c.S1;
            c.RA = 2147576840U;
            Dispatcher.Call(c,m,2147970860U);
            c.A3 = m.ReadU32(c.V0);
            c.T0 = m.ReadU32((c.V0 + 4U));
            c.T1 = m.ReadU32((c.V0 + 8U));
            c.T2 = m.ReadU32((c.V0 + 12U));
            m.WriteU32((c.S4 + 6044U),c.A3);
            m.WriteU32((c.S4 + 6048U),c.T0);
            m.WriteU32((c.S4 + 6052U),c.T1);
            m.WriteU32((c.S4 + 6056U),c.T2);
            m.WriteU32((c.S4 + 6060U),c.S1);
            // Reloads every saved register from the same frame offsets used in the prologue. S4
            // gets the caller's value back, and SP moves back up by 200.
            c.RA = m.ReadU32((c.SP + 196U));
            c.FP = m.ReadU32((c.SP + 192U));
            c.S7 = m.ReadU32((c.SP + 188U));
            c.S6 = m.ReadU32((c.SP + 184U));
            c.S5 = m.ReadU32((c.SP + 180U));
            c.S4 = m.ReadU32((c.SP + 176U));
            c.S3 = m.ReadU32((c.SP + 172U));
            c.S2 = m.ReadU32((c.SP + 168U));
            c.S1 = m.ReadU32((c.SP + 164U));
            c.S0 = m.ReadU32((c.SP + 160U));
            c.SP = (c.SP + 200U);
        }
    }
}
