/*
 * Runs a byte-coded sequencer for one object. gt2_main_task02100 walks 16 tracks of 40 bytes each,
 * starting 40 bytes into the object passed in A0. It counts each track's timer down by the
 * object's step value, and once the timer is no longer positive it decodes commands until a delay
 * pushes the timer back above zero. Commands with bit 7 set call out with the object, the track
 * and decoded operands in the register and stack layout that gt2_main_task021000 reads; that
 * routine matches records against a key, claims free entries in a shared ring of 25 slots of 28
 * bytes and fills them. The entry_ methods repeat the end, push and loop-end commands as separate
 * entry points and finish the same track step, so they depend on the registers and 56-byte frame
 * gt2_main_task02100 sets up.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Fills ring slots for one event: for each record of the group selected by the track whose
        /// key range holds A2, it claims the next free slot, fills it and makes three dispatched
        /// calls with a parameter block built on the stack. Records that find no free slot are
        /// skipped.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_task021000(CpuContext c, IMemory m)
        {
            // Reserves an 80-byte frame and saves RA, FP and S0–S7, restored in reverse at the
            // end. A3 is also spilled to the caller's argument area at SP+92 so its low byte can
            // be copied into each slot later.
            c.SP = (uint)((int)c.SP + -80);
            m.WriteU32((uint)((int)c.SP + 68), c.S7);
            // S7 keeps the object (A0), S5 the track (A1, set below) and S6 the key (A2, set
            // below) for the whole routine.
            c.S7 = c.A0;
            m.WriteU32((uint)((int)c.SP + 76), c.RA);
            m.WriteU32((uint)((int)c.SP + 72), c.FP);
            m.WriteU32((uint)((int)c.SP + 64), c.S6);
            m.WriteU32((uint)((int)c.SP + 60), c.S5);
            m.WriteU32((uint)((int)c.SP + 56), c.S4);
            m.WriteU32((uint)((int)c.SP + 52), c.S3);
            m.WriteU32((uint)((int)c.SP + 48), c.S2);
            m.WriteU32((uint)((int)c.SP + 44), c.S1);
            m.WriteU32((uint)((int)c.SP + 40), c.S0);
            m.WriteU32((uint)((int)c.SP + 92), c.A3);
            // The object's pointer at +24 is parked at SP+32 because T0 is reused; it leads to a
            // pointer table at +36 and an array of 20-byte records at +28.
            c.T0 = m.ReadU32((uint)((int)c.S7 + 24));
            c.S5 = c.A1;
            m.WriteU32((uint)((int)c.SP + 32), c.T0);
            // The track byte at +17 picks a pointer from the table. S4 then points at a group:
            // byte +0 is its entry count, byte +1 a level offset, +2 a signed scale, and the
            // record indices start at +4.
            c.V0 = (uint)m.ReadU8((uint)((int)c.S5 + 17));
            c.V1 = m.ReadU32((uint)((int)c.T0 + 36));
            c.V0 = c.V0 << 2;
            c.V0 = unchecked(c.V0 + c.V1);
            c.S4 = m.ReadU32(c.V0);
            c.V1 = (uint)m.ReadU16((uint)((int)c.S5 + 10));
            // Multiplies the track's u16 at +10 by the group's signed scale; the shift by 14 below
            // makes 16384 act as 1.0, so a scale of 8192 halves the track value.
            c.V0 = (uint)(short)m.ReadU16((uint)((int)c.S4 + 2));
            {
                long _m = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)_m;
                c.HI = (uint)((ulong)_m >> 32);
            }
            c.V1 = 2148073472u;
            c.V1 = unchecked(c.V1 + 184u);
            // A3 indexes a fixed u16 table, the same one gt2_main_task02100 reads through S5, and
            // that entry scales the result a second time.
            c.V0 = c.A3 << 1;
            c.V0 = unchecked(c.V0 + c.V1);
            c.T0 = c.LO;
            c.V1 = (uint)m.ReadU16(c.V0);
            // Example: track value 1000, scale 16384 gives 1000; a table entry of 8192 then gives
            // 500, which is kept at SP+36 for every matching record.
            c.V0 = (uint)((int)c.T0 >> 14);
            {
                long _m = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)_m;
                c.HI = (uint)((ulong)_m >> 32);
            }
            c.V1 = (uint)m.ReadU8((uint)((int)c.S5 + 16));
            c.V0 = (uint)m.ReadU8((uint)((int)c.S4 + 1));
            c.S6 = c.A2;
            // FP holds the track byte +16 plus the group byte +1; each record's byte +9 is added
            // to it later.
            c.FP = unchecked(c.V1 + c.V0);
            c.T0 = c.LO;
            c.T0 = (uint)((int)c.T0 >> 14);
            m.WriteU32((uint)((int)c.SP + 36), c.T0);
            c.V0 = (uint)m.ReadU8(c.S4);
            // A group with an entry count of zero skips the loop, so no slot is touched.
            if (c.V0 == 0u) {
                c.S3 = 0u;
            } else {
                c.S3 = 0u;
                c.V0 = unchecked(c.S4 + c.S3);
                while (true) { // entry_loop
                    // The entry byte at S4+4+S3 indexes the record array; records are 20 bytes
                    // (index*5*4), so index 3 lands at offset 60.
                    c.V1 = (uint)m.ReadU8((uint)((int)c.V0 + 4));
                    c.T0 = m.ReadU32((uint)((int)c.SP + 32));
                    c.V0 = c.V1 << 2;
                    c.V0 = unchecked(c.V0 + c.V1);
                    c.V1 = m.ReadU32((uint)((int)c.T0 + 28));
                    c.V0 = c.V0 << 2;
                    c.V1 = unchecked(c.V1 + c.V0);
                    c.V0 = (uint)m.ReadU8((uint)((int)c.V1 + 12));
                    // A record matches only when byte +12 <= key <= byte +13, with the key
                    // compared as signed. Example: with a range of 40..60, a key of 50 matches and
                    // a key of 61 goes to the next entry.
                    c.V0 = ((int)c.S6 < (int)c.V0) ? 1u : 0u;
                    if (c.V0 == 0u) {
                        c.V0 = (uint)m.ReadU8((uint)((int)c.V1 + 13));
                        c.V0 = ((int)c.V0 < (int)c.S6) ? 1u : 0u;
                        if (c.V0 != 0u) {
                            c.T0 = 2149515264u;
                        } else {
                            c.T0 = 2149515264u;
                            c.T0 = unchecked(c.T0 + 560u);
                            // The search starts after the slot claimed last: the byte at
                            // global+568 holds its index, and the slots are 28 bytes each from
                            // global+584, so S0 = base + index*28 (computed as index*7*4).
                            c.A1 = (uint)m.ReadU8((uint)((int)c.T0 + 8));
                            c.A0 = 0u;
                            c.T0 = 2149515264u;
                            c.T0 = unchecked(c.T0 + 584u);
                            c.V0 = c.A1 << 3;
                            c.V0 = unchecked(c.V0 - c.A1);
                            c.V0 = c.V0 << 2;
                            c.S0 = unchecked(c.V0 + c.T0);
                            c.A1 = unchecked(c.A1 + 1u);
                            // Checks at most 25 slots in ring order, with A1 tracking S0's index
                            // and wrapping from 24 back to 0 at the first slot. If no slot
                            // qualifies, the loop breaks, the record gets nothing and the
                            // remembered index stays unchanged.
                            while (true) { // slot_search_loop
                                c.V0 = 25u;
                                if (c.A1 != c.V0) {
                                    c.S0 = unchecked(c.S0 + 28u);
                                } else {
                                    c.S0 = unchecked(c.S0 + 28u);
                                    c.A1 = 0u;
                                    c.V0 = 2149515264u;
                                    c.S0 = unchecked(c.V0 + 584u);
                                }
                                c.V0 = (uint)(sbyte)m.ReadU8((uint)((int)c.S0 + 27));
                                // A slot counts as free when its byte at +27 is negative as a
                                // signed value, that is, when its high bit is set.
                                if ((int)c.V0 >= 0) {
                                    c.A0 = unchecked(c.A0 + 1u);
                                } else {
                                    c.A0 = unchecked(c.A0 + 1u);
                                    c.V0 = (uint)(short)m.ReadU16((uint)((int)c.V1 + 2));
                                    c.T0 = m.ReadU32((uint)((int)c.SP + 36));
                                    {
                                        // S2 = (the SP+36 value × the record's signed +2 scale) >>
                                        // 14; it is squared for the second call.
                                        long _m = (long)(int)c.T0 * (long)(int)c.V0;
                                        c.LO = (uint)_m;
                                        c.HI = (uint)((ulong)_m >> 32);
                                    }
                                    // A0 starts as key << 8; the track's signed +12 value may add
                                    // an offset to it below.
                                    c.A0 = c.S6 << 8;
                                    c.A2 = (uint)(short)m.ReadU16((uint)((int)c.S5 + 12));
                                    c.T0 = 2149515264u;
                                    c.V0 = (uint)m.ReadU8((uint)((int)c.V1 + 9));
                                    c.T0 = unchecked(c.T0 + 560u);
                                    // Stores the claimed index so the next search begins after
                                    // this slot.
                                    m.WriteU8((uint)((int)c.T0 + 8), (byte)c.A1);
                                    c.V0 = unchecked(c.FP + c.V0);
                                    // S1 = FP + record byte +9 − 128, clamped to 0..127. Example:
                                    // 100+64 gives 36; 100+200 gives 172, clamped to 127; 20+50
                                    // gives −58, clamped to 0.
                                    c.S1 = unchecked(c.V0 - 128u);
                                    c.T0 = c.LO;
                                    if ((int)c.S1 >= 0) {
                                        c.S2 = (uint)((int)c.T0 >> 14);
                                        c.V0 = ((int)c.S1 < 128) ? 1u : 0u;
                                        if (c.V0 == 0u) { c.S1 = 127u; }
                                    } else {
                                        c.S2 = (uint)((int)c.T0 >> 14);
                                        c.S1 = 0u;
                                    }
                                    // Slot layout: +0 object, +4 track, +8 group, +12 record, +16
                                    // time, +20 track u16 +10, +22 signed track +12, +24 key, +25
                                    // low byte of A3, +26 track byte +16. Byte +27 is not written
                                    // here; its address goes to the third call.
                                    m.WriteU32(c.S0, c.S7);
                                    m.WriteU32((uint)((int)c.S0 + 4), c.S5);
                                    m.WriteU32((uint)((int)c.S0 + 8), c.S4);
                                    m.WriteU32((uint)((int)c.S0 + 12), c.V1);
                                    c.V0 = m.ReadU32((uint)((int)c.S7 + 20));
                                    m.WriteU16((uint)((int)c.S0 + 22), (ushort)c.A2);
                                    m.WriteU8((uint)((int)c.S0 + 24), (byte)c.S6);
                                    c.T0 = (uint)m.ReadU8((uint)((int)c.SP + 92));
                                    m.WriteU8((uint)((int)c.S0 + 25), (byte)c.T0);
                                    // SP+96 is the caller's word at its own SP+16, just above this
                                    // 80-byte frame; the object's +20 step is added to it to form
                                    // the slot time.
                                    c.T0 = m.ReadU32((uint)((int)c.SP + 96));
                                    c.V0 = unchecked(c.T0 + c.V0);
                                    m.WriteU32((uint)((int)c.S0 + 16), c.V0);
                                    c.V0 = (uint)m.ReadU16((uint)((int)c.S5 + 10));
                                    m.WriteU16((uint)((int)c.S0 + 20), (ushort)c.V0);
                                    c.V0 = (uint)m.ReadU8((uint)((int)c.S5 + 16));
                                    m.WriteU8((uint)((int)c.S0 + 26), (byte)c.V0);
                                    c.V0 = m.ReadU32((uint)((int)c.V1 + 16));
                                    // Builds a parameter block at SP+16: +22 record u16 +0, +24
                                    // record word +16, +28 record u16 +6, +30 record byte +8, +31
                                    // record byte +10; +20 takes the first call's result.
                                    m.WriteU32((uint)((int)c.SP + 24), c.V0);
                                    c.V0 = (uint)m.ReadU16(c.V1);
                                    m.WriteU16((uint)((int)c.SP + 22), (ushort)c.V0);
                                    c.V0 = (uint)m.ReadU8((uint)((int)c.V1 + 8));
                                    m.WriteU8((uint)((int)c.SP + 30), (byte)c.V0);
                                    c.V0 = (uint)m.ReadU16((uint)((int)c.V1 + 6));
                                    m.WriteU16((uint)((int)c.SP + 28), (ushort)c.V0);
                                    c.V0 = (uint)m.ReadU8((uint)((int)c.V1 + 10));
                                    // When the track offset A2 is zero, A0 stays key<<8. A
                                    // positive offset is multiplied by record byte +15 and a
                                    // negative one by byte +14, then shifted right 5
                                    // arithmetically. Example: 64×32 gives 2048>>5 = 64; −64×16
                                    // gives −1024>>5 = −32.
                                    if (c.A2 == 0u) {
                                        m.WriteU8((uint)((int)c.SP + 31), (byte)c.V0);
                                    } else {
                                        m.WriteU8((uint)((int)c.SP + 31), (byte)c.V0);
                                        if ((int)c.A2 > 0) {
                                            c.V0 = (uint)m.ReadU8((uint)((int)c.V1 + 15));
                                            long _m = (long)(int)c.A2 * (long)(int)c.V0;
                                            c.LO = (uint)_m;
                                            c.HI = (uint)((ulong)_m >> 32);
                                        } else {
                                            c.V0 = (uint)m.ReadU8((uint)((int)c.V1 + 14));
                                            long _m = (long)(int)c.A2 * (long)(int)c.V0;
                                            c.LO = (uint)_m;
                                            c.HI = (uint)((ulong)_m >> 32);
                                        }
                                        c.T0 = c.LO;
                                        c.V0 = (uint)((int)c.T0 >> 5);
                                        c.A0 = unchecked(c.A0 + c.V0);
                                    }
                                    c.A1 = (uint)m.ReadU16((uint)((int)c.V1 + 4));
                                    // Each RA is the emulated return address, set before the
                                    // dispatcher runs the target.
                                    c.RA = 2147980992u;
                                    Dispatcher.Call(c, m, 2147984684u);
                                    {
                                        // A1 for the second call is S2² >> 14; for example, S2 =
                                        // 8192 gives 4096.
                                        long _m = (long)(int)c.S2 * (long)(int)c.S2;
                                        c.LO = (uint)_m;
                                        c.HI = (uint)((ulong)_m >> 32);
                                    }
                                    // The second call gets the block, that squared value and the
                                    // clamped S1. The third gets the address of slot byte +27 and
                                    // the block.
                                    c.A0 = unchecked(c.SP + 16u);
                                    c.A2 = c.S1;
                                    m.WriteU16((uint)((int)c.SP + 20), (ushort)c.V0);
                                    c.T0 = c.LO;
                                    c.A1 = (uint)((int)c.T0 >> 14);
                                    c.RA = 2147981020u;
                                    Dispatcher.Call(c, m, 2147983728u);
                                    c.A0 = unchecked(c.S0 + 27u);
                                    c.A1 = unchecked(c.SP + 16u);
                                    c.RA = 2147981032u;
                                    Dispatcher.Call(c, m, 2147984796u);
                                    // One slot per matching record: the search ends and the next
                                    // group entry is processed.
                                    goto next_entry;
                                }
                                c.V0 = ((int)c.A0 < 25) ? 1u : 0u;
                                if (c.V0 == 0u) { break; }
                                c.A1 = unchecked(c.A1 + 1u);
                                Irq.Poll(c, m);
                            } // close slot_search_loop
                            c.A1 = unchecked(c.A1 + 1u);
                            c.A1 = unchecked(c.A1 - 1u);
                        }
                    }
                next_entry: ;
                    // The count is re-read from the group byte on each pass, and the loop stops
                    // once S3 reaches it.
                    c.V0 = (uint)m.ReadU8(c.S4);
                    c.S3 = unchecked(c.S3 + 1u);
                    c.V0 = ((int)c.S3 < (int)c.V0) ? 1u : 0u;
                    if (c.V0 == 0u) { break; }
                    c.V0 = unchecked(c.S4 + c.S3);
                    Irq.Poll(c, m);
                } // close entry_loop
                c.V0 = unchecked(c.S4 + c.S3);
            }
            // Restores the saved registers and releases the 80-byte frame.
            c.RA = m.ReadU32((uint)((int)c.SP + 76));
            c.FP = m.ReadU32((uint)((int)c.SP + 72));
            c.S7 = m.ReadU32((uint)((int)c.SP + 68));
            c.S6 = m.ReadU32((uint)((int)c.SP + 64));
            c.S5 = m.ReadU32((uint)((int)c.SP + 60));
            c.S4 = m.ReadU32((uint)((int)c.SP + 56));
            c.S3 = m.ReadU32((uint)((int)c.SP + 52));
            c.S2 = m.ReadU32((uint)((int)c.SP + 48));
            c.S1 = m.ReadU32((uint)((int)c.SP + 44));
            c.S0 = m.ReadU32((uint)((int)c.SP + 40));
            c.SP = (uint)((int)c.SP + 80);
        }

        /// <summary>
        /// Steps all 16 tracks of the object in A0 once. Track layout as used here: +0 cursor (0
        /// means inactive), +4 signed timer, +8/+10/+12 u16 values, +16 and +17 bytes, +18 signed
        /// loop depth, +20+4·depth saved cursors, +36+depth loop counts.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_main_task02100(CpuContext c, IMemory m)
        {
            // The 56-byte frame and its save offsets match what the entry_ methods restore, since
            // they finish this same step.
            c.SP = (uint)((int)c.SP + -56);
            m.WriteU32((uint)((int)c.SP + 36), c.S3);
            c.S3 = c.A0;
            m.WriteU32((uint)((int)c.SP + 40), c.S4);
            c.S4 = 0u;
            m.WriteU32((uint)((int)c.SP + 32), c.S2);
            // S2 walks the track cursors and S1 the track timers (cursor+4); both advance by 40
            // per track, and S4 counts tracks up to 16.
            c.S2 = unchecked(c.S3 + 40u);
            c.V0 = 2148073472u;
            m.WriteU32((uint)((int)c.SP + 48), c.S6);
            // S6 points at a jump table for commands 0–6, and S5 at the u16 table that command
            // operands index.
            c.S6 = unchecked(c.V0 - 616u);
            c.V0 = 2148073472u;
            m.WriteU32((uint)((int)c.SP + 44), c.S5);
            c.S5 = unchecked(c.V0 + 184u);
            m.WriteU32((uint)((int)c.SP + 28), c.S1);
            c.S1 = unchecked(c.S3 + 44u);
            m.WriteU32((uint)((int)c.SP + 52), c.RA);
            m.WriteU32((uint)((int)c.SP + 24), c.S0);
            while (true) { // track_loop
                c.S0 = m.ReadU32(c.S2);
                // A track with a zero cursor is skipped and its timer is left unchanged.
                if (c.S0 != 0u) {
                    c.V1 = m.ReadU32(c.S1);
                    // Subtracts the object's step at +20. Example: with timer 10 and step 4, 6 is
                    // stored and the track waits; with timer 3, −1 triggers decoding.
                    c.V0 = m.ReadU32((uint)((int)c.S3 + 20));
                    c.V1 = unchecked(c.V1 - c.V0);
                    if ((int)c.V1 > 0) {
                        m.WriteU32(c.S1, c.V1);
                    } else {
                        m.WriteU32(c.S1, c.V1);
                        while (true) { // command_loop
                            // A command byte with bit 7 set is an event: its low 7 bits become A2,
                            // the next byte A3, then a variable-length value follows.
                            c.A2 = (uint)m.ReadU8(c.S0);
                            c.V0 = c.A2 & 128u;
                            if (c.V0 != 0u) {
                                c.S0 = unchecked(c.S0 + 1u);
                                c.A3 = (uint)m.ReadU8(c.S0);
                                c.S0 = unchecked(c.S0 + 1u);
                                c.A2 = c.A2 & 127u;
                                c.A0 = (uint)m.ReadU8(c.S0);
                                c.V0 = c.A0 & 128u;
                                if (c.V0 == 0u) {
                                    c.S0 = unchecked(c.S0 + 1u);
                                } else {
                                    c.S0 = unchecked(c.S0 + 1u);
                                    c.A0 = c.A0 & 127u;
                                    // Each byte of the value supplies 7 bits, and a set high bit
                                    // means another byte follows. Example: 0x81 0x00 gives 128;
                                    // 0x82 0x83 0x04 gives (2·128+3)·128+4 = 33156.
                                    while (true) {
                                        c.V0 = (uint)m.ReadU8(c.S0);
                                        c.S0 = unchecked(c.S0 + 1u);
                                        c.A0 = c.A0 << 7;
                                        c.V1 = c.V0 & 0x7F;
                                        c.V0 = c.V0 & 0x80;
                                        if (c.V0 == 0u) { break; }
                                        c.A0 = unchecked(c.A0 + c.V1);
                                        Irq.Poll(c, m);
                                    }
                                    c.A0 = unchecked(c.A0 + c.V1);
                                }
                                // Arguments: A0 the object, A1 the track, A2 and A3 as decoded,
                                // and at SP+16 the value plus the step plus the current
                                // non-positive timer, in the layout gt2_main_task021000 reads (it
                                // sees that word at SP+96).
                                c.A1 = c.S2;
                                c.V0 = m.ReadU32((uint)((int)c.S3 + 20));
                                c.V1 = m.ReadU32(c.S1);
                                c.V0 = unchecked(c.A0 + c.V0);
                                c.V0 = unchecked(c.V0 + c.V1);
                                c.A0 = c.S3;
                                m.WriteU32((uint)((int)c.SP + 16), c.V0);
                                c.RA = 2147981348u;
                                Dispatcher.Call(c, m, 2147980384u);
                            } else {
                                c.S0 = unchecked(c.S0 + 1u);
                                // Bit 6 forms a 14-bit value from the low 6 bits and the next
                                // byte, minus 8192, stored at track +12. Examples: 0x60 0x00 gives
                                // 0; 0x40 0x00 gives −8192; 0x7F 0xFF gives 8191.
                                c.V0 = c.A2 & 64u;
                                if (c.V0 != 0u) {
                                    c.V0 = c.A2 & 63u;
                                    c.V1 = (uint)m.ReadU8(c.S0);
                                    c.S0 = unchecked(c.S0 + 1u);
                                    c.V0 = c.V0 << 8;
                                    c.V1 = c.V1 | c.V0;
                                    c.V1 = unchecked(c.V1 - 8192u);
                                    m.WriteU16((uint)((int)c.S1 + 8), (ushort)c.V1);
                                } else {
                                    c.V0 = c.A2 & 63u;
                                    c.V0 = c.A2 & 32u;
                                    // Bit 5 pushes a loop: the depth at track+18 goes up by one,
                                    // the count (low 5 bits)+1 is stored at track+36+depth, and
                                    // the cursor after this byte is stored at track+20+4·depth.
                                    if (c.V0 != 0u) {
                                        c.V0 = c.A2 & 31u;
                                        c.V1 = (uint)(sbyte)m.ReadU8((uint)((int)c.S1 + 14));
                                        c.V0 = unchecked(c.V0 + 1u);
                                        c.V1 = unchecked(c.V1 + 1u);
                                        c.A0 = unchecked(c.S2 + c.V1);
                                        m.WriteU8((uint)((int)c.A0 + 36), (byte)c.V0);
                                        c.V0 = c.V1 << 2;
                                        c.V0 = unchecked(c.S2 + c.V0);
                                        m.WriteU32((uint)((int)c.V0 + 20), c.S0);
                                        m.WriteU8((uint)((int)c.S1 + 14), (byte)c.V1);
                                    } else {
                                        c.V0 = c.A2 & 31u;
                                        // Commands 0–6 with bits 7–5 clear go through the jump
                                        // table; commands 7–31 read no operand and go straight to
                                        // the delay.
                                        c.V0 = (c.A2 < 7u) ? 1u : 0u;
                                        if (c.V0 == 0u) {
                                            c.V0 = c.A2 << 2;
                                        } else {
                                            c.V0 = c.A2 << 2;
                                            c.V0 = unchecked(c.V0 + c.S6);
                                            c.V0 = m.ReadU32(c.V0);
                                            switch (c.V0) {
                                            // Ends the track: the cursor becomes 0, the delay is
                                            // not read and the timer keeps its current value.
                                            case 2147981480u:
                                                c.S0 = 0u;
                                                goto store_cursor;
                                            case 2147981488u:
                                                // Pushes a loop like bit 5 does, but takes the count
                                                // from the next byte.
                                                c.V0 = (uint)(sbyte)m.ReadU8((uint)((int)c.S1 + 14));
                                                c.V1 = (uint)m.ReadU8(c.S0);
                                                c.S0 = unchecked(c.S0 + 1u);
                                                c.A2 = unchecked(c.V0 + 1u);
                                                c.V0 = unchecked(c.S2 + c.A2);
                                                m.WriteU8((uint)((int)c.V0 + 36), (byte)c.V1);
                                                c.V0 = c.A2 << 2;
                                                c.V0 = unchecked(c.S2 + c.V0);
                                                m.WriteU32((uint)((int)c.V0 + 20), c.S0);
                                                m.WriteU8((uint)((int)c.S1 + 14), (byte)c.A2);
                                                break;
                                            case 2147981532u:
                                                // Loop end: a count of 0 pops the depth and
                                                // continues; 255 jumps back without decrementing, so
                                                // it repeats indefinitely; any other count is
                                                // decremented and jumps back. Example: a bit-5 push
                                                // with low bits 0 stores 1, so the body runs twice.
                                                c.V0 = (uint)(sbyte)m.ReadU8((uint)((int)c.S1 + 14));
                                                c.A1 = unchecked(c.S2 + c.V0);
                                                c.A0 = (uint)m.ReadU8((uint)((int)c.A1 + 36));
                                                c.V0 = (uint)m.ReadU8((uint)((int)c.S1 + 14));
                                                c.V1 = c.A0 & 255u;
                                                if (c.V1 == 0u) {
                                                    c.V0 = unchecked(c.V0 - 1u);
                                                    m.WriteU8((uint)((int)c.S1 + 14), (byte)c.V0);
                                                } else {
                                                    c.V0 = unchecked(c.V0 - 1u);
                                                    c.V0 = 255u;
                                                    if (c.V1 == c.V0) {
                                                        c.V0 = unchecked(c.A0 - 1u);
                                                    } else {
                                                        c.V0 = unchecked(c.A0 - 1u);
                                                        m.WriteU8((uint)((int)c.A1 + 36), (byte)c.V0);
                                                    }
                                                    c.V0 = (uint)(sbyte)m.ReadU8((uint)((int)c.S1 + 14));
                                                    c.V0 = c.V0 << 2;
                                                    c.V0 = unchecked(c.S2 + c.V0);
                                                    c.S0 = m.ReadU32((uint)((int)c.V0 + 20));
                                                }
                                                break;
                                            case 2147981616u:
                                                // Sets track byte +17, which gt2_main_task021000
                                                // uses to choose the group.
                                                c.V0 = (uint)m.ReadU8(c.S0);
                                                c.S0 = unchecked(c.S0 + 1u);
                                                m.WriteU8((uint)((int)c.S1 + 13), (byte)c.V0);
                                                break;
                                            case 2147981632u:
                                            {
                                                // The next byte indexes the u16 table. The value is
                                                // stored at track+8, and after scaling by the
                                                // object's u16 +6 >> 14 it is also stored at
                                                // track+10; an object scale of 16384 keeps the value
                                                // unchanged.
                                                c.V0 = (uint)m.ReadU8(c.S0);
                                                c.V0 = c.V0 << 1;
                                                c.V0 = unchecked(c.V0 + c.S5);
                                                c.V0 = (uint)m.ReadU16(c.V0);
                                                m.WriteU16((uint)((int)c.S1 + 4), (ushort)c.V0);
                                                c.V1 = (uint)m.ReadU16((uint)((int)c.S3 + 6));
                                                c.V0 = c.V0 & 65535u;
                                                long _m = (long)(int)c.V1 * (long)(int)c.V0;
                                                c.LO = (uint)_m;
                                                c.HI = (uint)((ulong)_m >> 32);
                                                c.S0 = unchecked(c.S0 + 1u);
                                                c.T0 = c.LO;
                                                c.V0 = (uint)((int)c.T0 >> 14);
                                                m.WriteU16((uint)((int)c.S1 + 6), (ushort)c.V0);
                                                break;
                                            }
                                            case 2147981692u:
                                                // Sets track byte +16, which gt2_main_task021000
                                                // adds into FP.
                                                c.V0 = (uint)m.ReadU8(c.S0);
                                                c.S0 = unchecked(c.S0 + 1u);
                                                m.WriteU8((uint)((int)c.S1 + 12), (byte)c.V0);
                                                break;
                                            case 2147981708u:
                                                // Reads three bytes as a big-endian 24-bit value
                                                // into object +8; for example, 0x01 0x02 0x03 gives
                                                // 0x010203.
                                                c.V0 = (uint)m.ReadU8(c.S0);
                                                c.V1 = (uint)m.ReadU8((uint)((int)c.S0 + 1));
                                                c.A0 = (uint)m.ReadU8((uint)((int)c.S0 + 2));
                                                c.S0 = unchecked(c.S0 + 3u);
                                                c.V0 = c.V0 << 16;
                                                c.V1 = c.V1 << 8;
                                                c.V0 = c.V0 | c.V1;
                                                c.V0 = c.V0 | c.A0;
                                                m.WriteU32((uint)((int)c.S3 + 8), c.V0);
                                                break;
                                            default:
                                                // Any other table target runs through the
                                                // dispatcher, and this method returns without
                                                // touching its frame.
                                                Dispatcher.Call(c, m, c.V0);
                                                return;
                                            }
                                        }
                                    }
                                }
                            }
                            // Read the variable-length delay before the next command
                            c.A2 = (uint)m.ReadU8(c.S0);
                            c.V0 = c.A2 & 128u;
                            if (c.V0 == 0u) {
                                c.S0 = unchecked(c.S0 + 1u);
                            } else {
                                c.S0 = unchecked(c.S0 + 1u);
                                c.A2 = c.A2 & 127u;
                                for (; ; ) {
                                    c.V0 = (uint)m.ReadU8(c.S0);
                                    c.S0 = unchecked(c.S0 + 1u);
                                    c.A0 = c.A2 << 7;
                                    c.V1 = c.V0 & 0x7F;
                                    c.V0 = c.V0 & 0x80;
                                    if (c.V0 == 0u) { break; }
                                    c.A2 = unchecked(c.A0 + c.V1);
                                    Irq.Poll(c, m);
                                }
                                c.A2 = unchecked(c.A0 + c.V1);
                            }
                            // Adds the delay to the timer. A positive result makes the track wait;
                            // otherwise the next command runs at once. Example: −3 + 5 gives 2, so
                            // the track waits.
                            c.V0 = m.ReadU32(c.S1);
                            c.V0 = unchecked(c.V0 + c.A2);
                            if ((int)c.V0 > 0) { break; }
                            m.WriteU32(c.S1, c.V0);
                            Irq.Poll(c, m);
                        } // close command_loop
                        m.WriteU32(c.S1, c.V0);
                    }
                store_cursor:
                    m.WriteU32(c.S2, c.S0);
                }
                // Advances to the next track's cursor and timer until all 16 are done.
                c.S4 = unchecked(c.S4 + 1u);
                c.S1 = unchecked(c.S1 + 40u);
                c.V0 = ((int)c.S4 < 16) ? 1u : 0u;
                if (c.V0 == 0u) { break; }
                c.S2 = unchecked(c.S2 + 40u);
                Irq.Poll(c, m);
            } // close track_loop
            c.S2 = unchecked(c.S2 + 40u);
            // Restores the saved registers and releases the 56-byte frame.
            c.RA = m.ReadU32((uint)((int)c.SP + 52));
            c.S6 = m.ReadU32((uint)((int)c.SP + 48));
            c.S5 = m.ReadU32((uint)((int)c.SP + 44));
            c.S4 = m.ReadU32((uint)((int)c.SP + 40));
            c.S3 = m.ReadU32((uint)((int)c.SP + 36));
            c.S2 = m.ReadU32((uint)((int)c.SP + 32));
            c.S1 = m.ReadU32((uint)((int)c.SP + 28));
            c.S0 = m.ReadU32((uint)((int)c.SP + 24));
            c.SP = unchecked(c.SP + 56u);
        }

        /// <summary>
        /// Finishes the end-track command for the track in S2 and steps to the next track. It
        /// relies on S1, S2, S4 and the 56-byte frame from gt2_main_task02100. When tracks remain,
        /// it dispatches onward; otherwise it restores that frame and returns on that method's
        /// behalf.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_800798A8(CpuContext c, IMemory m)
        {
            c.S0 = 0u;
            m.WriteU32(c.S2, c.S0);
            c.S4 = unchecked(c.S4 + 1u);
            c.S1 = unchecked(c.S1 + 40u);
            c.V0 = ((int)c.S4 < 16) ? 1u : 0u;
            if (c.V0 != 0u) {
                c.S2 = unchecked(c.S2 + 40u);
                Irq.Poll(c, m);
                // RA is not set here, so the dispatched target continues on the existing frame.
                Dispatcher.Call(c, m, 2147981192u);
                return;
            }
            c.S2 = unchecked(c.S2 + 40u);
            c.RA = m.ReadU32((uint)((int)c.SP + 52));
            c.S6 = m.ReadU32((uint)((int)c.SP + 48));
            c.S5 = m.ReadU32((uint)((int)c.SP + 44));
            c.S4 = m.ReadU32((uint)((int)c.SP + 40));
            c.S3 = m.ReadU32((uint)((int)c.SP + 36));
            c.S2 = m.ReadU32((uint)((int)c.SP + 32));
            c.S1 = m.ReadU32((uint)((int)c.SP + 28));
            c.S0 = m.ReadU32((uint)((int)c.SP + 24));
            c.SP = unchecked(c.SP + 56u);
        }

        /// <summary>
        /// Runs the push-with-count-byte command for the track in S1/S2, then reads the delay. A
        /// non-positive timer dispatches on to decode more commands; otherwise the cursor is stored
        /// and the method moves to the next track as entry_800798A8 does.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_800798B0(CpuContext c, IMemory m)
        {
            c.V0 = (uint)(sbyte)m.ReadU8((uint)((int)c.S1 + 14));
            c.V1 = (uint)m.ReadU8(c.S0);
            c.S0 = unchecked(c.S0 + 1u);
            c.A2 = unchecked(c.V0 + 1u);
            c.V0 = unchecked(c.S2 + c.A2);
            m.WriteU8((uint)((int)c.V0 + 36), (byte)c.V1);
            c.V0 = c.A2 << 2;
            c.V0 = unchecked(c.S2 + c.V0);
            m.WriteU32((uint)((int)c.V0 + 20), c.S0);
            m.WriteU8((uint)((int)c.S1 + 14), (byte)c.A2);
            c.A2 = (uint)m.ReadU8(c.S0);
            c.V0 = c.A2 & 128u;
            if (c.V0 == 0u) {
                c.S0 = unchecked(c.S0 + 1u);
            } else {
                c.S0 = unchecked(c.S0 + 1u);
                c.A2 = c.A2 & 127u;
                for (; ; ) {
                    c.V0 = (uint)m.ReadU8(c.S0);
                    c.S0 = unchecked(c.S0 + 1u);
                    c.A0 = c.A2 << 7;
                    c.V1 = c.V0 & 0x7F;
                    c.V0 = c.V0 & 0x80;
                    if (c.V0 == 0u) { break; }
                    c.A2 = unchecked(c.A0 + c.V1);
                    Irq.Poll(c, m);
                }
                c.A2 = unchecked(c.A0 + c.V1);
            }
            c.V0 = m.ReadU32(c.S1);
            c.V0 = unchecked(c.V0 + c.A2);
            // The timer is stored before dispatching so that the next command sees the updated
            // value.
            if ((int)c.V0 <= 0) {
                m.WriteU32(c.S1, c.V0);
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 2147981232u);
                return;
            }
            m.WriteU32(c.S1, c.V0);
            m.WriteU32(c.S2, c.S0);
            c.S4 = unchecked(c.S4 + 1u);
            c.S1 = unchecked(c.S1 + 40u);
            c.V0 = ((int)c.S4 < 16) ? 1u : 0u;
            if (c.V0 != 0u) {
                c.S2 = unchecked(c.S2 + 40u);
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 2147981192u);
                return;
            }
            c.S2 = unchecked(c.S2 + 40u);
            c.RA = m.ReadU32((uint)((int)c.SP + 52));
            c.S6 = m.ReadU32((uint)((int)c.SP + 48));
            c.S5 = m.ReadU32((uint)((int)c.SP + 44));
            c.S4 = m.ReadU32((uint)((int)c.SP + 40));
            c.S3 = m.ReadU32((uint)((int)c.SP + 36));
            c.S2 = m.ReadU32((uint)((int)c.SP + 32));
            c.S1 = m.ReadU32((uint)((int)c.SP + 28));
            c.S0 = m.ReadU32((uint)((int)c.SP + 24));
            c.SP = unchecked(c.SP + 56u);
        }

        /// <summary>
        /// Runs the loop-end command (pop on 0, repeat without decrementing on 255, otherwise
        /// decrement and jump back), then handles the delay and track advance in the same way as
        /// entry_800798B0, using the registers and frame from gt2_main_task02100.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_800798DC(CpuContext c, IMemory m)
        {
            c.V0 = (uint)(sbyte)m.ReadU8((uint)((int)c.S1 + 14));
            c.A1 = unchecked(c.S2 + c.V0);
            c.A0 = (uint)m.ReadU8((uint)((int)c.A1 + 36));
            c.V0 = (uint)m.ReadU8((uint)((int)c.S1 + 14));
            c.V1 = c.A0 & 255u;
            if (c.V1 == 0u) {
                c.V0 = unchecked(c.V0 - 1u);
                m.WriteU8((uint)((int)c.S1 + 14), (byte)c.V0);
            } else {
                c.V0 = unchecked(c.V0 - 1u);
                c.V0 = 255u;
                if (c.V1 == c.V0) {
                    c.V0 = unchecked(c.A0 - 1u);
                } else {
                    c.V0 = unchecked(c.A0 - 1u);
                    m.WriteU8((uint)((int)c.A1 + 36), (byte)c.V0);
                }
                c.V0 = (uint)(sbyte)m.ReadU8((uint)((int)c.S1 + 14));
                c.V0 = c.V0 << 2;
                c.V0 = unchecked(c.S2 + c.V0);
                c.S0 = m.ReadU32((uint)((int)c.V0 + 20));
            }
            c.A2 = (uint)m.ReadU8(c.S0);
            c.V0 = c.A2 & 128u;
            if (c.V0 == 0u) {
                c.S0 = unchecked(c.S0 + 1u);
            } else {
                c.S0 = unchecked(c.S0 + 1u);
                c.A2 = c.A2 & 127u;
                for (; ; ) {
                    c.V0 = (uint)m.ReadU8(c.S0);
                    c.S0 = unchecked(c.S0 + 1u);
                    c.A0 = c.A2 << 7;
                    c.V1 = c.V0 & 0x7F;
                    c.V0 = c.V0 & 0x80;
                    if (c.V0 == 0u) { break; }
                    c.A2 = unchecked(c.A0 + c.V1);
                    Irq.Poll(c, m);
                }
                c.A2 = unchecked(c.A0 + c.V1);
            }
            c.V0 = m.ReadU32(c.S1);
            c.V0 = unchecked(c.V0 + c.A2);
            if ((int)c.V0 <= 0) {
                m.WriteU32(c.S1, c.V0);
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 2147981232u);
                return;
            }
            m.WriteU32(c.S1, c.V0);
            m.WriteU32(c.S2, c.S0);
            c.S4 = unchecked(c.S4 + 1u);
            c.S1 = unchecked(c.S1 + 40u);
            c.V0 = ((int)c.S4 < 16) ? 1u : 0u;
            if (c.V0 != 0u) {
                c.S2 = unchecked(c.S2 + 40u);
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 2147981192u);
                return;
            }
            c.S2 = unchecked(c.S2 + 40u);
            c.RA = m.ReadU32((uint)((int)c.SP + 52));
            c.S6 = m.ReadU32((uint)((int)c.SP + 48));
            c.S5 = m.ReadU32((uint)((int)c.SP + 44));
            c.S4 = m.ReadU32((uint)((int)c.SP + 40));
            c.S3 = m.ReadU32((uint)((int)c.SP + 36));
            c.S2 = m.ReadU32((uint)((int)c.SP + 32));
            c.S1 = m.ReadU32((uint)((int)c.SP + 28));
            c.S0 = m.ReadU32((uint)((int)c.SP + 24));
            c.SP = unchecked(c.SP + 56u);
        }
    }
}
