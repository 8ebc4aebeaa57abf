/*
 * Walks a counted array of 28-byte records and, for each one, loads values into a fixed work area
 * at 528482304 and the Gte unit through several dispatched routines, then appends output items to
 * a shared buffer. The second argument points at the record count followed by the records. The
 * first argument supplies a block whose bytes +8..+111 are copied into the work area each pass,
 * plus the dividend at +120. For each record an object is looked up, and unless flag bits from a
 * call say otherwise, its two element arrays become 40-byte and 52-byte items, each linked into a
 * table slot picked from a Gte result. The output cursor is a global word, held at work area +104
 * while items are written and stored back at the end of the record.
 */
#pragma warning disable CS8981

namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

public static partial class GranTurismo2
{
    /// <summary>
    /// A0 points to the source block described above and A1 to the counted record array. Nothing is
    /// returned; every result is a memory write or the effect of a dispatched call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001F7F8(CpuContext c, IMemory m)
    {
        // Reserves an 88-byte frame: adding 4294967208 to the 32-bit SP wraps around to SP − 88,
        // and the epilogue adds 88 back.
        c.SP = c.SP + 4294967208;
        // RA, FP and S0–S7 are saved at the top of the frame so the body can reuse them freely;
        // the epilogue reloads them from the same offsets.
        m.WriteU32(c.SP + 84, c.RA);
        m.WriteU32(c.SP + 80, c.FP);
        m.WriteU32(c.SP + 76, c.S7);
        m.WriteU32(c.SP + 72, c.S6);
        m.WriteU32(c.SP + 68, c.S5);
        m.WriteU32(c.SP + 64, c.S4);
        m.WriteU32(c.SP + 60, c.S3);
        m.WriteU32(c.SP + 56, c.S2);
        m.WriteU32(c.SP + 52, c.S1);
        m.WriteU32(c.SP + 48, c.S0);
        // Both arguments are stored just above the frame at SP+88 and SP+92 because A0 and A1 are
        // overwritten before every call; the body reloads them from there.
        m.WriteU32(c.SP + 88, c.A0);
        m.WriteU32(c.SP + 92, c.A1);
        // SP+16 holds the record index, starting at zero and kept in memory across the calls in
        // the loop body.
        m.WriteU32(c.SP + 16, 0);
        while (true)
        {
            // The array pointer and index are reloaded on every pass because S4 and S5 are reused
            // as scratch later in the pass.
            c.S4 = m.ReadU32(c.SP + 92);
            c.S5 = m.ReadU32(c.SP + 16);
            c.V0 = m.ReadU32(c.S4);
            // Unsigned compare of the index against the count in the array's first word; once the
            // index reaches the count, or the count is zero, the loop ends and the epilogue runs.
            c.V0 = c.S5 < c.V0 ? 1u : 0u;
            if (c.V0 == 0)
            {
                c.S2 = 528482304;
                break;
            }
            // S2 and A0 both point at work area +156, the block passed to the two calls below and
            // to the call after the copy.
            c.S2 = 528482304;
            c.S2 = c.S2 | 156;
            c.A0 = 528482304;
            c.A0 = c.A0 | 156;
            // Record address = array + 4 + index·28: shifting left by 3 and subtracting gives
            // 7·index, and shifting left by 2 gives 28·index. For index 2 that is 56 + 4 = 60
            // bytes past the array start.
            c.S0 = c.S5 << 3;
            c.S0 = c.S0 - c.S5;
            c.S0 = c.S0 << 2;
            c.S0 = c.S0 + 4;
            c.S0 = c.S4 + c.S0;
            // The three words at record +16, +20 and +24 are copied to work area +176, +180 and
            // +184 before the first call.
            c.S5 = 528482304;
            c.S5 = c.S5 | 176;
            c.S6 = m.ReadU32(c.S0 + 16);
            c.S7 = m.ReadU32(c.S0 + 20);
            c.S4 = m.ReadU32(c.S0 + 24);
            m.WriteU32(c.S5, c.S6);
            m.WriteU32(c.S5 + 4, c.S7);
            m.WriteU32(c.S5 + 8, c.S4);
            // Signed halfwords from record +0, +2 and +4 go to A2, A1 and A3, and the one at +2 is
            // negated before the call.
            c.A2 = (uint)(short)m.ReadU16(c.S0);
            c.A1 = (uint)(short)m.ReadU16(c.S0 + 2);
            c.A3 = (uint)(short)m.ReadU16(c.S0 + 4);
            c.A1 = 0 - c.A1;
            c.RA = 2147612832;
            Dispatcher.Call(c, m, 2148012916);
            // A0 is set again to work area +156 for the second call instead of relying on its
            // value after the first call.
            c.A0 = 528482304;
            c.A0 = c.A0 | 156;
            // The second call takes the signed halfwords at record +8 and +10, plus the negated
            // halfword at +12.
            c.A1 = (uint)(short)m.ReadU16(c.S0 + 8);
            c.A3 = (uint)(short)m.ReadU16(c.S0 + 12);
            c.A2 = (uint)(short)m.ReadU16(c.S0 + 10);
            c.A3 = 0 - c.A3;
            c.RA = 2147612860;
            Dispatcher.Call(c, m, 2147988060);
            // A3 is the work area base, which is the copy destination below. The address built
            // here is 2148204544 − 27392 (the wrapped add) plus 46388. The word at its +20 is a
            // table base, indexed by the record's signed halfword at +6 times 4, and the word at
            // that entry +4 becomes S0.
            c.A3 = 528482304;
            c.V0 = 46388;
            c.S7 = 2148204544;
            c.S7 = c.S7 + 4294939904;
            c.V0 = c.S7 + c.V0;
            c.S6 = m.ReadU32(c.SP + 88);
            // S1 keeps the record's signed halfword at +14; it is the divisor after the next call.
            c.S1 = (uint)(short)m.ReadU16(c.S0 + 14);
            c.V1 = (uint)(short)m.ReadU16(c.S0 + 6);
            c.V0 = m.ReadU32(c.V0 + 20);
            c.A2 = c.S6 + 8;
            c.A0 = c.S6 + 104;
            c.V1 = c.V1 << 2;
            c.V0 = c.V0 + c.V1;
            c.S0 = m.ReadU32(c.V0 + 4);
            // Copies 16 bytes per pass from first argument +8 until the source reaches first
            // argument +104, which is six passes and 96 bytes. The destination is bumped only
            // after the exit test, so the line after the loop adds the last 16.
            while (true)
            {
                c.S4 = m.ReadU32(c.A2);
                c.S5 = m.ReadU32(c.A2 + 4);
                c.S6 = m.ReadU32(c.A2 + 8);
                c.S7 = m.ReadU32(c.A2 + 12);
                m.WriteU32(c.A3, c.S4);
                m.WriteU32(c.A3 + 4, c.S5);
                m.WriteU32(c.A3 + 8, c.S6);
                m.WriteU32(c.A3 + 12, c.S7);
                c.A2 = c.A2 + 16;
                if (c.A2 == c.A0)
                {
                    break;
                }
                c.A3 = c.A3 + 16;
                Irq.Poll(c, m);
            }
            // The final 8 bytes, argument +104..+111, land at work area +96..+103. The work area
            // base now holds a 104-byte copy of argument +8..+111.
            c.A3 = c.A3 + 16;
            c.A0 = 528482304;
            c.A1 = c.S2;
            c.S4 = m.ReadU32(c.A2);
            c.S5 = m.ReadU32(c.A2 + 4);
            m.WriteU32(c.A3, c.S4);
            m.WriteU32(c.A3 + 4, c.S5);
            c.RA = 2147612988;
            Dispatcher.Call(c, m, 2147987464);
            c.S4 = m.ReadU32(c.SP + 88);
            // The dividend is the word at first argument +120 shifted left by 12. Example: 3 << 12
            // = 12288, and with a divisor of 4, LO becomes 3072.
            c.A2 = m.ReadU32(c.S4 + 120);
            c.A2 = c.A2 << 12;
            // A zero divisor skips the division, so LO keeps whatever it already held. INT_MIN /
            // −1 is handled separately because it would throw in .NET; it yields LO = INT_MIN and
            // HI = 0.
            if (c.S1 != 0)
            {
                if (c.A2 == 2147483648 && c.S1 == 4294967295)
                {
                    c.LO = 2147483648;
                    c.HI = 0;
                }
                else 
                {
                    c.LO = (uint)((int)c.A2 / (int)c.S1);
                    c.HI = (uint)((int)c.A2 % (int)c.S1);
                }
            }
            // The quotient is the third argument of a call with S0 and work area +20. That call's
            // V0 result is then passed with S0 to a second call, which returns an index or −1.
            c.A2 = c.LO;
            c.A0 = c.S0;
            c.S4 = 528482304;
            c.A1 = c.S4 | 20;
            c.RA = 2147613032;
            Dispatcher.Call(c, m, 2147987000);
            c.A0 = c.S0;
            c.A1 = c.V0;
            c.RA = 2147613044;
            Dispatcher.Call(c, m, 2147987188);
            c.V1 = c.V0;
            c.V0 = 4294967295;
            // A result of −1 (4294967295) skips all output for this record, and control goes
            // straight to the index increment.
            if (c.V1 == c.V0)
            {
                c.A0 = c.S4;
            }
            else 
            {
                c.A0 = c.S4;
                // Entries are 8 bytes, so S3 is the word at S0 + 8 + index·8; for example, index 3
                // reads S0 + 32.
                c.V0 = c.V1 << 3;
                c.V0 = c.V0 + 4;
                c.V0 = c.S0 + c.V0;
                c.S3 = m.ReadU32(c.V0 + 4);
                c.A1 = 4096;
                // Passes the work area base, 4096, the object's signed halfword at +84, and 12.
                c.A2 = (uint)(short)m.ReadU16(c.S3 + 84);
                c.A3 = 12;
                c.RA = 2147613092;
                Dispatcher.Call(c, m, 2147989664);
                c.A0 = c.S4;
                c.A1 = c.S3 + 68;
                c.A2 = c.S3 + 76;
                c.RA = 2147613108;
                // This call gets the object's +68 and +76 addresses. Its result is kept at SP+20:
                // the low 5 bits gate item output here, and bits 16..21 pick the final call.
                Dispatcher.Call(c, m, 2147989752);
                m.WriteU32(c.SP + 20, c.V0);
                c.V0 = c.V0 & 31;
                // If any of the low five bits is set, no items are built and neither of the two
                // final calls is made.
                if (c.V0 != 0)
                {
                    c.V0 = 2149384192;
                }
                else 
                {
                    // Loads the global output cursor (at 2149384192 − 27668) into work area +104,
                    // and the following global word minus 8192 into +108. Each item written below
                    // advances the copy at +104.
                    c.V0 = 2149384192;
                    c.V1 = 2149384192;
                    c.A0 = m.ReadU32(c.V0 + 4294939628);
                    c.V0 = m.ReadU32(c.V1 + 4294939632);
                    c.V0 = c.V0 - 8192;
                    c.At = 528482304;
                    m.WriteU32(c.At + 104, c.A0);
                    c.At = 528482304;
                    m.WriteU32(c.At + 108, c.V0);
                    // The unsigned count at object +64 and the array at +36 describe 28-byte
                    // elements, so T7 = base + count·28 marks the end. A zero count skips this
                    // loop.
                    c.V1 = (uint)m.ReadU16(c.S3 + 64);
                    c.T4 = m.ReadU32(c.S3 + 36);
                    if (c.V1 == 0)
                    {
                        c.T1 = c.S4;
                    }
                    else 
                    {
                        c.T1 = c.S4;
                        c.V0 = c.V1 << 3;
                        c.V0 = c.V0 - c.V1;
                        c.V0 = c.V0 << 2;
                        c.T7 = c.T4 + c.V0;
                        // T3 is the output cursor. Gte control 8 and 9 receive work area +1010 and
                        // −(work area +1008 << 16), and controls 10..12 are zeroed for this loop.
                        // After the loop all five are reloaded from work area +44..+60.
                        c.T3 = m.ReadU32(c.T1 + 104);
                        c.V0 = (uint)m.ReadU16(c.T1 + 1008);
                        c.V1 = (uint)m.ReadU16(c.T1 + 1010);
                        c.V0 = c.V0 << 16;
                        c.V0 = 0 - c.V0;
                        Gte.WriteControl(8, c.V1);
                        Gte.WriteControl(9, c.V0);
                        c.S5 = 0;
                        Gte.WriteControl(10, c.S5);
                        Gte.WriteControl(11, c.S5);
                        Gte.WriteControl(12, c.S5);
                        // T2 runs 12 bytes ahead of T4, so T2 − 8, T2 − 4 and T2 + 4..+12 address
                        // element +4, +8 and +16..+24; a wrapped offset such as 4294967292 means
                        // −4. T0 stays 32 bytes past the cursor.
                        c.T2 = c.T4 + 12;
                        c.T0 = c.T3 + 32;
                        while (true)
                        {
                            // Element +8 is split in two. Its low half goes to Gte data 9 before
                            // the first Execute, and its high half is added to the arithmetic high
                            // half of element +0.
                            c.V0 = m.ReadU32(c.T2 + 4294967292);
                            c.A2 = m.ReadU32(c.T4);
                            c.A3 = m.ReadU32(c.T2 + 4294967288);
                            c.V1 = c.V0 & 65535;
                            c.V0 = c.V0 >> 16;
                            Gte.Write(9, c.V1);
                            Gte.Execute(1246486546);
                            // Builds four packed halfword pairs at work area +156, +164, +172 and
                            // +180. The first halves are element +0's low half minus or plus Gte
                            // data 9. The second halves are element +0's high half, with element
                            // +8's high half added in the first two pairs. Only the low 16 bits of
                            // each value are stored.
                            c.V1 = (uint)((int)c.A2 >> 16);
                            c.V0 = c.V1 + c.V0;
                            m.WriteU16(c.T1 + 158, (ushort)c.V0);
                            m.WriteU16(c.T1 + 166, (ushort)c.V0);
                            m.WriteU16(c.T1 + 174, (ushort)c.V1);
                            m.WriteU16(c.T1 + 182, (ushort)c.V1);
                            c.V0 = Gte.Read(9);
                            c.V1 = Gte.Read(10);
                            c.A0 = c.A2 - c.V0;
                            c.A1 = c.A3 + c.V1;
                            c.V0 = c.A2 + c.V0;
                            c.A2 = c.A3 - c.V1;
                            m.WriteU16(c.T1 + 156, (ushort)c.A0);
                            m.WriteU16(c.T1 + 164, (ushort)c.V0);
                            m.WriteU16(c.T1 + 172, (ushort)c.A0);
                            m.WriteU16(c.T1 + 180, (ushort)c.V0);
                            // Element +4 minus Gte data 10 goes to data 1, and element +4 plus
                            // data 10 goes to data 3 and 5. These pair with the packed words from
                            // +164, +156 and +172 loaded into data 0, 2 and 4 for the second
                            // Execute.
                            Gte.Write(1, c.A2);
                            Gte.Write(3, c.A1);
                            Gte.Write(5, c.A1);
                            Gte.LoadWord(0, m.ReadU32(c.T1 + 164));
                            Gte.LoadWord(2, m.ReadU32(c.T1 + 156));
                            Gte.LoadWord(4, m.ReadU32(c.T1 + 172));
                            Gte.Execute(1244135472);
                            // Element +16, +20 and +24 are copied to item +12, +20 and +28 (T0 −
                            // 20, − 12 and − 4).
                            c.V1 = m.ReadU32(c.T2 + 4);
                            c.A0 = m.ReadU32(c.T2 + 8);
                            c.V0 = m.ReadU32(c.T2 + 12);
                            m.WriteU32(c.T0 + 4294967276, c.V1);
                            m.WriteU32(c.T0 + 4294967284, c.A0);
                            m.WriteU32(c.T0 + 4294967292, c.V0);
                            m.WriteWordLeft(c.T0 + 5, c.V0);
                            // Control 31 from the second Execute is kept in A0, and data 17..19 in
                            // A1, A2 and T5, before the third Execute replaces them. Data 12 and
                            // 13 go to item +16 and +8.
                            c.A0 = Gte.ReadControl(31);
                            c.A1 = Gte.Read(17);
                            c.A2 = Gte.Read(18);
                            c.T5 = Gte.Read(19);
                            Gte.LoadWord(0, m.ReadU32(c.T1 + 180));
                            m.WriteU32(c.T0 + 4294967280, Gte.StoreWord(12));
                            m.WriteU32(c.T0 + 4294967272, Gte.StoreWord(13));
                            Gte.Execute(1243086849);
                            // After the third Execute, the word 150994944 goes to item +0, element
                            // +12 to item +4, and data 13 to item +24.
                            c.T6 = m.ReadU32(c.T1 + 100);
                            c.V1 = m.ReadU32(c.T2);
                            c.V0 = 150994944;
                            m.WriteU32(c.T3, c.V0);
                            m.WriteU32(c.T0 + 4294967268, c.V1);
                            c.A3 = m.ReadU32(c.T1 + 152);
                            c.V0 = Gte.ReadControl(31);
                            m.WriteU32(c.T0 + 4294967288, Gte.StoreWord(13));
                            // If either control-31 reading has its top bit set, the item is
                            // dropped. Data 14 is still stored at item +32, but the cursor does
                            // not move, so the next element reuses the same 40 bytes.
                            c.V0 = c.A0 | c.V0;
                            if ((int)c.V0 < 0)
                            {
                                m.WriteU32(c.T0, Gte.StoreWord(14));
                            }
                            else 
                            {
                                m.WriteU32(c.T0, Gte.StoreWord(14));
                                // Slot index = (data17 + data18 + data19 + new data19) >> 2,
                                // shifted left by the work area +152 value and then arithmetically
                                // right by 13, with 4096 and above capped at 4095. Example: 4000,
                                // 4004, 4008 and 4012 average 4006; with a shift of 11, 4006 << 11
                                // = 8204288, and >> 13 gives 1001, so the slot is table + 4004.
                                c.V0 = Gte.Read(19);
                                c.V1 = c.A1 + c.A2;
                                c.V1 = c.V1 + c.T5;
                                c.V1 = c.V1 + c.V0;
                                c.A1 = (uint)((int)c.V1 >> 2);
                                c.A1 = c.A1 << ((int)c.A3 & 31);
                                c.A1 = (uint)((int)c.A1 >> 13);
                                c.V0 = (uint)((int)c.A1 < 4096 ? 1 : 0);
                                if (c.V0 != 0)
                                {
                                    c.V0 = c.A1 << 2;
                                }
                                else 
                                {
                                    c.V0 = c.A1 << 2;
                                    c.A1 = 4095;
                                    c.V0 = c.A1 << 2;
                                }
                                // T6 is the table base from work area +100. The three partial-word
                                // accesses splice the item in: the slot's old link is read, the
                                // slot receives the item address (shifted by 8 to line up), and
                                // the item's first word receives the old link. The newest item
                                // therefore heads that slot's chain.
                                c.V0 = c.T6 + c.V0;
                                c.V1 = c.T3 << 8;
                                c.A0 = m.ReadWordLeft(c.A0, c.V0 + 2);
                                m.WriteWordLeft(c.V0 + 2, c.V1);
                                m.WriteWordLeft(c.T3 + 2, c.A0);
                                // Each accepted item occupies 40 bytes, so the cursor and T0 move
                                // together.
                                c.T0 = c.T0 + 40;
                                c.T3 = c.T3 + 40;
                            }
                            c.T4 = c.T4 + 28;
                            // The loop ends when T4 reaches the end computed from the count.
                            if (c.T4 == c.T7)
                            {
                                break;
                            }
                            c.T2 = c.T2 + 28;
                            Irq.Poll(c, m);
                        }
                        c.T2 = c.T2 + 28;
                        // Stores the advanced cursor at work area +104, then restores Gte control
                        // 8..12 from work area +44..+60.
                        m.WriteU32(c.T1 + 104, c.T3);
                        c.V0 = m.ReadU32(c.T1 + 44);
                        c.V1 = m.ReadU32(c.T1 + 48);
                        Gte.WriteControl(8, c.V0);
                        c.V0 = m.ReadU32(c.T1 + 52);
                        Gte.WriteControl(9, c.V1);
                        c.V1 = m.ReadU32(c.T1 + 56);
                        Gte.WriteControl(10, c.V0);
                        c.V0 = m.ReadU32(c.T1 + 60);
                        Gte.WriteControl(11, c.V1);
                        Gte.WriteControl(12, c.V0);
                    }
                    // The second array has an unsigned count at object +66 and a base at +40, with
                    // 20-byte elements (count·5·4); its end is saved at SP+24. A zero count skips
                    // it.
                    c.V1 = (uint)m.ReadU16(c.S3 + 66);
                    c.S1 = m.ReadU32(c.S3 + 40);
                    if (c.V1 == 0)
                    {
                        c.V0 = c.V1 << 2;
                    }
                    else 
                    {
                        c.V0 = c.V1 << 2;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 << 2;
                        c.V0 = c.S1 + c.V0;
                        // Signed halfwords from 2148073472 + 12624 + 512 and + 2560 are saved at
                        // SP+28 and SP+32 as the multipliers for the two products below.
                        c.S6 = 2148073472;
                        c.S6 = c.S6 + 12624;
                        c.T7 = 528482304;
                        c.T7 = m.ReadU32(c.T7 + 104);
                        c.V1 = 528482304;
                        c.V1 = m.ReadU32(c.V1 + 100);
                        c.S7 = 2148073472;
                        m.WriteU32(c.SP + 24, c.V0);
                        // SP+36 holds the table base minus 32, so for the same index this loop's
                        // slots sit 8 entries before those of the first loop.
                        c.V1 = c.V1 - 32;
                        m.WriteU32(c.SP + 36, c.V1);
                        c.S6 = (uint)(short)m.ReadU16(c.S6 + 512);
                        c.S7 = c.S7 + 12624;
                        m.WriteU32(c.SP + 28, c.S6);
                        c.S7 = (uint)(short)m.ReadU16(c.S7 + 2560);
                        c.S4 = 0;
                        m.WriteU32(c.SP + 32, c.S7);
                        // Gte control 28 is cleared. FP, S2 and T9 hold the byte constants 128,
                        // 160 and 96 written into every item. T6 = cursor + 49, so each item's
                        // offsets are reached as wrapped offsets from T6.
                        Gte.WriteControl(28, c.S4);
                        c.FP = 128;
                        c.S2 = 160;
                        c.T9 = 96;
                        // SP+40 points at element +16 and is advanced by 20 along with S1 on each
                        // pass.
                        c.S5 = c.S1 + 16;
                        c.T6 = c.T7 + 49;
                        m.WriteU32(c.SP + 40, c.S5);
                        while (true)
                        {
                            // Reads element +0, +4 and +16. Element +4's arithmetic high half goes
                            // to control 27, and elements +0 and +4 go to data 0 and 1 before the
                            // Execute.
                            c.S6 = m.ReadU32(c.SP + 40);
                            c.A3 = 528482304;
                            c.A3 = (uint)m.ReadU16(c.A3 + 152);
                            c.V1 = m.ReadU32(c.S1);
                            c.V0 = m.ReadU32(c.S6 + 4294967284);
                            c.T0 = m.ReadU32(c.S6);
                            c.A0 = (uint)((int)c.V0 >> 16);
                            Gte.WriteControl(27, c.A0);
                            Gte.Write(0, c.V1);
                            Gte.Write(1, c.V0);
                            Gte.Execute(1243086849);
                            c.A0 = Gte.ReadControl(31);
                            c.A1 = Gte.Read(19);
                            // A negative control-31 value skips this element with no output;
                            // otherwise four 52-byte items are built.
                            if ((int)c.A0 >= 0)
                            {
                                // Data 14 is split into a signed low half V1 and high half S0.
                                // Data 19 is scaled to a slot index as in the first loop and
                                // capped at 4095.
                                c.A2 = Gte.Read(24);
                                c.V0 = Gte.Read(14);
                                c.A1 = c.A1 << ((int)c.A3 & 31);
                                c.A1 = (uint)((int)c.A1 >> 13);
                                c.V1 = c.V0 << 16;
                                c.S0 = (uint)((int)c.V0 >> 16);
                                c.V0 = (uint)((int)c.A1 < 4096 ? 1 : 0);
                                if (c.V0 != 0)
                                {
                                    c.V1 = (uint)((int)c.V1 >> 16);
                                }
                                else 
                                {
                                    c.V1 = (uint)((int)c.V1 >> 16);
                                    c.A1 = 4095;
                                }
                                // Data 24 is scaled by the work area +152 value relative to 10: a
                                // value of 12 shifts it right by 2, and 8 shifts it left by 2. It
                                // is then shifted right 15 more.
                                c.A0 = c.A3 - 10;
                                c.S7 = m.ReadU32(c.SP + 36);
                                c.V0 = c.A1 << 2;
                                if ((int)c.A0 < 0)
                                {
                                    c.T8 = c.S7 + c.V0;
                                    c.V0 = 0 - c.A0;
                                    c.A2 = c.A2 << ((int)c.V0 & 31);
                                }
                                else 
                                {
                                    c.T8 = c.S7 + c.V0;
                                    c.A2 = (uint)((int)c.A2 >> ((int)c.A0 & 31));
                                }
                                c.A2 = (uint)((int)c.A2 >> 15);
                                // Masking element +16 with (16646144|65278) clears the lowest bit
                                // of each of its low three bytes, so shifting right by 1 halves
                                // each byte on its own. The next two steps repeat this by 2 and 3,
                                // leaving T4, T3 and T5 at about 1/2, 1/8 and 1/64 of each byte.
                                // Example: byte 200 becomes 100, 25 and 3. All three then get the
                                // top-byte bits of 1040187392.
                                c.T4 = 16646144;
                                c.T4 = c.T4 | 65278;
                                c.T4 = c.T0 & c.T4;
                                c.T4 = c.T4 >> 1;
                                c.T3 = 16515072;
                                c.T3 = c.T3 | 64764;
                                c.T3 = c.T4 & c.T3;
                                c.T3 = c.T3 >> 2;
                                c.S4 = m.ReadU32(c.SP + 28);
                                c.T5 = 16252928;
                                c.T5 = c.T5 | 63736;
                                c.T5 = c.T3 & c.T5;
                                c.T5 = c.T5 >> 3;
                                // Two 64-bit products of A2 with the SP+28 and SP+32 multipliers
                                // are formed, and only the low 32 bits in LO are used. Each is
                                // taken both >> 13 and >> 12: A1 and T0 from the first, A2 and T2
                                // from the second.
                                long _len655To670 = (long)(int)c.S4 * (long)(int)c.A2;
                                c.LO = (uint) _len655To670;
                                c.HI = (uint) (_len655To670 >> 32);
                                c.S5 = 1040187392;
                                c.T4 = c.T4 | c.S5;
                                c.T3 = c.T3 | c.S5;
                                c.S4 = m.ReadU32(c.SP + 32);
                                c.T5 = c.T5 | c.S5;
                                // The (V1, S0) pair goes to offsets +32 and +34 of all four items;
                                // T6 − 17, +35, +87 and +139 are cursor + 32, + 84, + 136 and +
                                // 188.
                                m.WriteU16(c.T6 + 4294967279, (ushort)c.V1);
                                m.WriteU16(c.T6 + 35, (ushort)c.V1);
                                m.WriteU16(c.T6 + 87, (ushort)c.V1);
                                c.T0 = c.LO;
                                m.WriteU16(c.T6 + 139, (ushort)c.V1);
                                m.WriteU16(c.T6 + 4294967281, (ushort)c.S0);
                                long _len726To741 = (long)(int)c.S4 * (long)(int)c.A2;
                                c.LO = (uint) _len726To741;
                                c.HI = (uint) (_len726To741 >> 32);
                                m.WriteU16(c.T6 + 37, (ushort)c.S0);
                                m.WriteU16(c.T6 + 89, (ushort)c.S0);
                                m.WriteU16(c.T6 + 141, (ushort)c.S0);
                                c.A1 = (uint)((int)c.T0 >> 13);
                                // The remaining halfwords of all four items are written here, in
                                // advance. Each is derived from V1 or S0 by adding and subtracting
                                // the >> 13 and >> 12 values of the two products. The per-item
                                // blocks below leave these halfwords untouched.
                                c.V0 = c.V1 - c.A1;
                                c.T0 = (uint)((int)c.T0 >> 12);
                                m.WriteU16(c.T6 + 4294967255, (ushort)c.V0);
                                m.WriteU16(c.T6 + 11, (ushort)c.V0);
                                c.V0 = c.V0 + c.T0;
                                m.WriteU16(c.T6 + 63, (ushort)c.V0);
                                m.WriteU16(c.T6 + 115, (ushort)c.V0);
                                c.T2 = c.LO;
                                c.A2 = (uint)((int)c.T2 >> 13);
                                c.A3 = c.V1 - c.A2;
                                c.A0 = c.A3 - c.A1;
                                c.T2 = (uint)((int)c.T2 >> 12);
                                c.T1 = c.A3 + c.T2;
                                c.V1 = c.T1 - c.A1;
                                m.WriteU16(c.T6 + 4294967267, (ushort)c.A0);
                                c.A0 = c.A0 + c.T0;
                                m.WriteU16(c.T6 + 23, (ushort)c.V1);
                                c.V1 = c.V1 + c.T0;
                                c.V0 = c.S0 + c.A2;
                                c.A1 = c.S0 - c.A1;
                                m.WriteU16(c.T6 + 127, (ushort)c.V1);
                                c.V1 = c.A1 + c.A2;
                                c.T0 = c.A1 + c.T0;
                                c.A2 = c.T0 + c.A2;
                                m.WriteU16(c.T6 + 4294967257, (ushort)c.V0);
                                m.WriteU16(c.T6 + 13, (ushort)c.V0);
                                c.V0 = c.V0 - c.T2;
                                m.WriteU16(c.T6 + 4294967269, (ushort)c.V1);
                                c.V1 = c.V1 - c.T2;
                                m.WriteU16(c.T6 + 25, (ushort)c.A2);
                                c.A2 = c.A2 - c.T2;
                                m.WriteU16(c.T6 + 4294967291, (ushort)c.A3);
                                m.WriteU16(c.T6 + 47, (ushort)c.T1);
                                m.WriteU16(c.T6 + 75, (ushort)c.A0);
                                m.WriteU16(c.T6 + 99, (ushort)c.A3);
                                m.WriteU16(c.T6 + 151, (ushort)c.T1);
                                m.WriteU16(c.T6 + 4294967293, (ushort)c.A1);
                                m.WriteU16(c.T6 + 49, (ushort)c.T0);
                                m.WriteU16(c.T6 + 65, (ushort)c.V0);
                                m.WriteU16(c.T6 + 77, (ushort)c.V1);
                                m.WriteU16(c.T6 + 101, (ushort)c.A1);
                                m.WriteU16(c.T6 + 117, (ushort)c.V0);
                                m.WriteU16(c.T6 + 129, (ushort)c.A2);
                                m.WriteU16(c.T6 + 153, (ushort)c.T0);
                                // First item: the word 201326592 at +0; T3, T5, T4 and T3 at +4,
                                // +16, +28 and +40; halfwords 32599 at +14 and 41 at +26; and byte
                                // pairs at +12, +24, +36 and +48. The items differ only in these
                                // pairs: (160,64), (128,64), (160,96), (128,96) here, then 191
                                // replacing 128, then 127 replacing 64, then both.
                                c.S5 = 201326592;
                                m.WriteU32(c.T7, c.S5);
                                m.WriteU32(c.T6 + 4294967251, c.T3);
                                c.S6 = 32599;
                                c.S7 = 41;
                                c.S4 = 64;
                                c.S5 = c.S4;
                                c.V0 = c.T7 << 8;
                                m.WriteU32(c.T6 + 4294967263, c.T5);
                                m.WriteU32(c.T6 + 4294967275, c.T4);
                                m.WriteU32(c.T6 + 4294967287, c.T3);
                                m.WriteU16(c.T6 + 4294967261, (ushort)c.S6);
                                m.WriteU16(c.T6 + 4294967273, (ushort)c.S7);
                                m.WriteU8(c.T6 + 4294967259, (byte)c.S2);
                                m.WriteU8(c.T6 + 4294967260, (byte)c.S4);
                                m.WriteU8(c.T6 + 4294967271, (byte)c.FP);
                                m.WriteU8(c.T6 + 4294967272, (byte)c.S5);
                                m.WriteU8(c.T6 + 4294967283, (byte)c.S2);
                                m.WriteU8(c.T6 + 4294967284, (byte)c.T9);
                                m.WriteU8(c.T6 + 4294967295, (byte)c.FP);
                                m.WriteU8(c.T6, (byte)c.T9);
                                // All four items are linked into the same slot T8 in turn, so the
                                // last one written ends up first in that chain. Each item advances
                                // the cursor by 52.
                                c.V1 = m.ReadWordLeft(c.V1, c.T8 + 2);
                                m.WriteWordLeft(c.T8 + 2, c.V0);
                                m.WriteWordLeft(c.T7 + 2, c.V1);
                                c.T6 = c.T6 + 52;
                                c.T7 = c.T7 + 52;
                                c.S6 = 201326592;
                                c.S7 = 32599;
                                c.S4 = 41;
                                c.S5 = 64;
                                m.WriteU32(c.T7, c.S6);
                                c.S6 = 191;
                                m.WriteU16(c.T6 + 4294967261, (ushort)c.S7);
                                c.S7 = c.S5;
                                m.WriteU16(c.T6 + 4294967273, (ushort)c.S4);
                                c.S4 = c.S6;
                                c.V0 = c.T7 << 8;
                                m.WriteU32(c.T6 + 4294967251, c.T3);
                                m.WriteU32(c.T6 + 4294967263, c.T5);
                                m.WriteU32(c.T6 + 4294967275, c.T4);
                                m.WriteU32(c.T6 + 4294967287, c.T3);
                                m.WriteU8(c.T6 + 4294967259, (byte)c.S2);
                                m.WriteU8(c.T6 + 4294967260, (byte)c.S5);
                                m.WriteU8(c.T6 + 4294967271, (byte)c.S6);
                                m.WriteU8(c.T6 + 4294967272, (byte)c.S7);
                                m.WriteU8(c.T6 + 4294967283, (byte)c.S2);
                                m.WriteU8(c.T6 + 4294967284, (byte)c.T9);
                                m.WriteU8(c.T6 + 4294967295, (byte)c.S4);
                                m.WriteU8(c.T6, (byte)c.T9);
                                c.V1 = m.ReadWordLeft(c.V1, c.T8 + 2);
                                m.WriteWordLeft(c.T8 + 2, c.V0);
                                m.WriteWordLeft(c.T7 + 2, c.V1);
                                c.T6 = c.T6 + 52;
                                c.T7 = c.T7 + 52;
                                c.S5 = 201326592;
                                c.S6 = 32599;
                                c.S7 = 41;
                                c.S4 = 127;
                                m.WriteU32(c.T7, c.S5);
                                c.S5 = c.S4;
                                c.V0 = c.T7 << 8;
                                m.WriteU32(c.T6 + 4294967251, c.T3);
                                m.WriteU32(c.T6 + 4294967263, c.T5);
                                m.WriteU32(c.T6 + 4294967275, c.T4);
                                m.WriteU32(c.T6 + 4294967287, c.T3);
                                m.WriteU16(c.T6 + 4294967261, (ushort)c.S6);
                                m.WriteU16(c.T6 + 4294967273, (ushort)c.S7);
                                m.WriteU8(c.T6 + 4294967259, (byte)c.S2);
                                m.WriteU8(c.T6 + 4294967260, (byte)c.S4);
                                m.WriteU8(c.T6 + 4294967271, (byte)c.FP);
                                m.WriteU8(c.T6 + 4294967272, (byte)c.S5);
                                m.WriteU8(c.T6 + 4294967283, (byte)c.S2);
                                m.WriteU8(c.T6 + 4294967284, (byte)c.T9);
                                m.WriteU8(c.T6 + 4294967295, (byte)c.FP);
                                m.WriteU8(c.T6, (byte)c.T9);
                                c.V1 = m.ReadWordLeft(c.V1, c.T8 + 2);
                                m.WriteWordLeft(c.T8 + 2, c.V0);
                                m.WriteWordLeft(c.T7 + 2, c.V1);
                                c.T6 = c.T6 + 52;
                                c.T7 = c.T7 + 52;
                                c.S6 = 201326592;
                                c.S7 = 32599;
                                c.S4 = 41;
                                c.S5 = 127;
                                m.WriteU32(c.T7, c.S6);
                                c.S6 = 191;
                                m.WriteU16(c.T6 + 4294967261, (ushort)c.S7);
                                c.S7 = c.S5;
                                m.WriteU16(c.T6 + 4294967273, (ushort)c.S4);
                                c.S4 = c.S6;
                                c.V0 = c.T7 << 8;
                                m.WriteU32(c.T6 + 4294967251, c.T3);
                                m.WriteU32(c.T6 + 4294967263, c.T5);
                                m.WriteU32(c.T6 + 4294967275, c.T4);
                                m.WriteU32(c.T6 + 4294967287, c.T3);
                                m.WriteU8(c.T6 + 4294967259, (byte)c.S2);
                                m.WriteU8(c.T6 + 4294967260, (byte)c.S5);
                                m.WriteU8(c.T6 + 4294967271, (byte)c.S6);
                                m.WriteU8(c.T6 + 4294967272, (byte)c.S7);
                                m.WriteU8(c.T6 + 4294967283, (byte)c.S2);
                                m.WriteU8(c.T6 + 4294967284, (byte)c.T9);
                                m.WriteU8(c.T6 + 4294967295, (byte)c.S4);
                                m.WriteU8(c.T6, (byte)c.T9);
                                c.V1 = m.ReadWordLeft(c.V1, c.T8 + 2);
                                m.WriteWordLeft(c.T8 + 2, c.V0);
                                m.WriteWordLeft(c.T7 + 2, c.V1);
                                c.T6 = c.T6 + 52;
                                c.T7 = c.T7 + 52;
                            }
                            // Moves to the next 20-byte element; the loop ends when S1 reaches the
                            // end saved at SP+24.
                            c.S1 = c.S1 + 20;
                            c.S5 = m.ReadU32(c.SP + 40);
                            c.S6 = m.ReadU32(c.SP + 24);
                            c.S5 = c.S5 + 20;
                            if (c.S1 == c.S6)
                            {
                                break;
                            }
                            m.WriteU32(c.SP + 40, c.S5);
                            Irq.Poll(c, m);
                        }
                        // The cursor after all items is written back to work area +104.
                        m.WriteU32(c.SP + 40, c.S5);
                        c.At = 528482304;
                        m.WriteU32(c.At + 104, c.T7);
                    }
                    // Bits 16..21 of the SP+20 result choose the routine that receives the object
                    // S3: zero calls 2147588952, and any other value calls 2147598716.
                    c.S7 = m.ReadU32(c.SP + 20);
                    c.V0 = c.S7 >> 16;
                    c.V0 = c.V0 & 63;
                    if (c.V0 == 0)
                    {
                        c.A0 = c.S3;
                        c.RA = 2147614664;
                        Dispatcher.Call(c, m, 2147588952);
                    }
                    else 
                    {
                        c.A0 = c.S3;
                        c.RA = 2147614680;
                        Dispatcher.Call(c, m, 2147598716);
                    }
                    // Copies the work area cursor back to the global word it was loaded from, so
                    // the next record's items start after these.
                    c.V1 = 528482304;
                    c.V1 = m.ReadU32(c.V1 + 104);
                    c.V0 = 2149384192;
                    m.WriteU32(c.V0 + 4294939628, c.V1);
                }
            }
            // Advances the record index; this is reached whether or not any output was built.
            c.S4 = m.ReadU32(c.SP + 16);
            c.S4 = c.S4 + 1;
            m.WriteU32(c.SP + 16, c.S4);
            Irq.Poll(c, m);
        }
        // Restores the saved registers and releases the 88-byte frame.
        c.RA = m.ReadU32(c.SP + 84);
        c.FP = m.ReadU32(c.SP + 80);
        c.S7 = m.ReadU32(c.SP + 76);
        c.S6 = m.ReadU32(c.SP + 72);
        c.S5 = m.ReadU32(c.SP + 68);
        c.S4 = m.ReadU32(c.SP + 64);
        c.S3 = m.ReadU32(c.SP + 60);
        c.S2 = m.ReadU32(c.SP + 56);
        c.S1 = m.ReadU32(c.SP + 52);
        c.S0 = m.ReadU32(c.SP + 48);
        c.SP = c.SP + 88;
    }
}
