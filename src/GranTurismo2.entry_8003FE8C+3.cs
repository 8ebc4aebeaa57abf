/*
 * Keeps a shared table of 20-byte records at a fixed base minus 30912, laid out as 400 bytes per
 * slot, 80 bytes per row and 20 bytes per record, with two halves selected by a byte offset of 0
 * or 1. entry_8003FE8C fills every record for six slots and sets a selector word at base minus
 * 31224 to 1. entry_800400CC replaces that word with 1 minus its old value on each call and writes
 * only the half it selects. entry_8003FFDC resets the marker bytes for one slot and for every row
 * of other slots that refers to it. entry_80040454 is a standalone signed range test, and the
 * three looping methods call Irq.Poll as their loops repeat.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Initialises the record table for six slots (S0), five rows per slot (A2), four records per
    /// row and both halves (T9 = 0 and 1): in each record the byte at offset T9 becomes 15, and the
    /// words at offsets 4 + 4*T9 and 12 + 4*T9 become 0. It also sets 30 halfwords at base minus
    /// 31216 to 4096 and 30 bytes each at base minus 31152 and minus 31120 to 0xFF, indexed by
    /// 5*slot + row; these are rewritten with the same values for every record and half.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8003FE8C(CpuContext c, IMemory m)
    {
        // Reserves 24 bytes of stack for S0–S4, which are restored from the same slots before
        // returning.
        c.SP -= 24;
        c.T9 = 0;
        c.V0 = 2149384192;

        m.WriteU32(c.SP + 4, c.S1);

        // S1 is the record table base, the same address the other two table methods compute into
        // T6 or S7.
        c.S1 = c.V0 - 30912;
        m.WriteU32(c.SP + 12, c.S3);

        c.S3 = 15;
        c.V0 = 2149384192;
        m.WriteU32(c.SP + 16, c.S4);

        c.S4 = c.V0 - 31216;
        m.WriteU32(c.SP + 8, c.S2);

        m.WriteU32(c.SP + 0, c.S0);
        while (true)
        {
            // T9 picks the half being written; only 0 and 1 are visited.
            c.V0 = (uint)((int)c.T9 < 2 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.S0 = 0;
                break;
            }

            c.S0 = 0;
            // S2 = 4*T9 is this half's extra byte offset for the word pair cleared in the second
            // inner loop.
            c.S2 = c.T9 << 2;
            // T6, T5 and T8 advance with the slot index by 10, 5 and 400 bytes, the strides of the
            // halfword array, the byte arrays and the record table.
            c.T6 = c.S0;
            c.T5 = c.S0;
            c.T8 = c.S0;
            while (true)
            {
                c.V0 = (uint)((int)c.S0 < 6 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.A2 = 0;
                    break;
                }

                c.A2 = 0;
                c.T4 = c.T8;
                c.A3 = c.A2;
                while (true)
                {
                    c.V0 = (uint)((int)c.A2 < 5 ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        c.A0 = 0;
                        break;
                    }

                    c.A0 = 0;
                    c.A1 = c.A3;
                    c.V1 = c.T9;
                    while (true)
                    {
                        // Address = table + T9 + 20*record + 80*row + 400*slot; for slot 1, row 2,
                        // record 3, half 1 that is table + 1 + 60 + 160 + 400 = table + 621.
                        c.V0 = c.V1 + c.A1;
                        c.V0 = c.V0 + c.T4;
                        c.V0 = c.V0 + c.S1;
                        m.WriteU8(c.V0 + 0, (byte)c.S3);

                        c.A0 = c.A0 + 1;
                        c.V0 = (uint)((int)c.A0 < 4 ? 1 : 0);
                        if (c.V0 == 0)
                        {
                            break;
                        }

                        c.V1 = c.V1 + 20;
                        Irq.Poll(c, m);
                    }

                    c.V1 = c.V1 + 20;
                    c.A1 = 0;
                    c.T3 = c.A3;
                    // T2 points at halfword 5*slot + row of the array at base minus 31216, since
                    // T6 already holds 10*slot and the row is doubled.
                    c.V0 = c.A2 << 1;
                    c.V0 = c.V0 + c.T6;
                    c.T2 = c.V0 + c.S4;
                    c.T7 = 4096;
                    c.V0 = 2149384192;
                    c.V0 = c.V0 - 31152;
                    // V1 = row + 5*slot indexes both byte arrays; T0 and V1 become the addresses
                    // in the arrays at base minus 31152 and minus 31120.
                    c.V1 = c.A2 + c.T5;
                    c.T0 = c.V1 + c.V0;
                    // 0xFFFFFFFF is cut to 0xFF by the byte writes below.
                    c.T1 = 0xFFFFFFFF;
                    c.V0 = 2149384192;
                    c.V0 = c.V0 - 31120;
                    c.V1 = c.V1 + c.V0;
                    c.A0 = c.S2;
                    while (true)
                    {
                        // A0 starts at 4*T9 and grows by 20, so offsets 4 and 12 from it reach
                        // record words 4 and 12 for half 0, or 8 and 16 for half 1.
                        c.V0 = c.A0 + c.T3;
                        c.A0 = c.A0 + 20;
                        c.A1 = c.A1 + 1;
                        c.V0 = c.V0 + c.T4;
                        c.V0 = c.V0 + c.S1;
                        m.WriteU32(c.V0 + 4, 0);
                        m.WriteU32(c.V0 + 12, 0);
                        c.V0 = (uint)((int)c.A1 < 4 ? 1 : 0);
                        m.WriteU16(c.T2 + 0, (ushort)c.T7);
                        m.WriteU8(c.T0 + 0, (byte)c.T1);
                        if (c.V0 == 0)
                        {
                            break;
                        }

                        // The loop exit skips this write, so it is repeated after the loop to
                        // cover the last pass.
                        m.WriteU8(c.V1 + 0, (byte)c.T1);
                        Irq.Poll(c, m);
                    }

                    m.WriteU8(c.V1 + 0, (byte)c.T1);
                    c.A3 = c.A3 + 80;
                    c.A2 = c.A2 + 1;
                    Irq.Poll(c, m);
                }

                c.T6 = c.T6 + 10;
                c.T5 = c.T5 + 5;
                c.T8 = c.T8 + 400;
                c.S0 = c.S0 + 1;
                Irq.Poll(c, m);
            }

            c.T9 = c.T9 + 1;
            Irq.Poll(c, m);
        }

        c.V1 = 2149384192;
        c.S4 = m.ReadU32(c.SP + 16);
        c.S3 = m.ReadU32(c.SP + 12);
        c.S2 = m.ReadU32(c.SP + 8);
        c.S1 = m.ReadU32(c.SP + 4);
        c.S0 = m.ReadU32(c.SP + 0);
        c.V0 = 1;
        // Setting the selector to 1 means the next call of entry_800400CC computes 1 - 1 = 0 and
        // writes half 0.
        m.WriteU32((uint)(c.V1 - 31224 + 0), c.V0);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Resets marker bytes to 15 in both halves for slot A0 out of A1 slots: first rows 0 through
    /// A1-2 of slot A0 itself, then, in every other slot, the single row that stands for slot A0.
    /// It uses no stack frame and returns with A2 equal to A0; the result words of the records are
    /// left as they are.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8003FFDC(CpuContext c, IMemory m)
    {

        c.T3 = 0;
        // T7 = A1 - 1 is a slot's row count, one row per other slot; with A1 = 0 or 1 the first
        // row loop does nothing.
        c.T7 = c.A1 - 1;
        c.V0 = 2149384192;
        c.T6 = c.V0 - 30912;
        c.T5 = 15;

        while (true)
        {
            c.V0 = (uint)((int)c.T3 < 2 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.A2 = c.A0;
                return;
            }

            c.A2 = c.A0;

            c.T0 = 0;
            // T4 = ((A0*2 + A0) << 3) + A0 = 25*A0, so T1 = T4 << 4 = 400*A0, the byte offset of
            // slot A0; A0 = 3 gives 75 and 1200.
            c.V0 = c.A2 << 1;

            c.V0 = c.V0 + c.A2;
            c.V0 = c.V0 << 3;
            c.T4 = c.V0 + c.A2;

            c.A3 = c.T0;
            while (true)
            {
                c.V0 = (uint)((int)c.T0 < (int)c.T7 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.A2 = 0;
                    break;
                }

                c.A2 = 0;
                c.T2 = c.A3;
                c.T1 = c.T4 << 4;
                c.V1 = c.T3;
                while (true)
                {
                    // Marks byte T3 of record k in row T0 of slot A0: table + T3 + 20*k + 80*T0 +
                    // 400*A0.
                    c.V0 = c.V1 + c.T2;
                    c.V0 = c.V0 + c.T1;
                    c.V0 = c.V0 + c.T6;
                    m.WriteU8(c.V0 + 0, (byte)c.T5);

                    c.A2 = c.A2 + 1;
                    c.V0 = (uint)((int)c.A2 < 4 ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        break;
                    }

                    c.V1 = c.V1 + 20;
                    Irq.Poll(c, m);
                }

                c.V1 = c.V1 + 20;
                c.A3 = c.A3 + 80;
                c.T0 = c.T0 + 1;
                Irq.Poll(c, m);
            }

            // A2 is 0 on every exit from the row loop, so the other-slot scan starts at slot 0,
            // with T1 = 0 as its 400-byte offset.
            c.T1 = c.A2;
            while (true)
            {
                c.V0 = (uint)((int)c.A2 < (int)c.A1 ? 1 : 0);
                if (c.V0 == 0)
                {
                    break;
                }

                // Slot A0 has no row for itself, so it is skipped here.
                if (c.A2 == c.A0)
                {
                    c.V0 = (uint)((int)c.A0 < (int)c.A2 ? 1 : 0);
                }
                else
                {
                    // T0 becomes the row that stands for slot A0 inside slot A2: A0 when A0 < A2
                    // and A0 - 1 when A0 > A2, since rows skip their own slot. With A0 = 1, slot 0
                    // uses row 0 and slot 2 uses row 1, the same order entry_800400CC uses.
                    c.V0 = (uint)((int)c.A0 < (int)c.A2 ? 1 : 0);
                    c.V0 = c.V0 ^ 1;
                    c.T0 = c.A0 - c.V0;

                    c.A3 = 0;
                    // T2 = ((T0 << 2) + T0) << 4 = 80*T0, the byte offset of that row.
                    c.V0 = c.T0 << 2;
                    c.V0 = c.V0 + c.T0;
                    c.T2 = c.V0 << 4;
                    c.T0 = c.T1;
                    c.V1 = c.T3;
                    while (true)
                    {
                        c.V0 = c.V1 + c.T2;
                        c.V0 = c.V0 + c.T0;
                        c.V0 = c.V0 + c.T6;
                        m.WriteU8(c.V0 + 0, (byte)c.T5);

                        c.A3 = c.A3 + 1;
                        c.V0 = (uint)((int)c.A3 < 4 ? 1 : 0);
                        if (c.V0 == 0)
                        {
                            break;
                        }

                        c.V1 = c.V1 + 20;
                        Irq.Poll(c, m);
                    }

                    c.V1 = c.V1 + 20;
                }

                c.T1 = c.T1 + 400;
                c.A2 = c.A2 + 1;
                Irq.Poll(c, m);
            }

            c.T3 = c.T3 + 1;
            Irq.Poll(c, m);
        }
    }

    /// <summary>
    /// For each of A1 objects from A0 (stride 2880) that passes two byte checks, walks every other
    /// passing object whose third position word lies close enough. Into its own slot's row for that
    /// object, in the half chosen by the flipped selector, it writes four points of the other
    /// object taken relative to its own position. Each point is combined with two 16-bit factors,
    /// divided by 4096 and stored with a bitmask of limit tests, or gets the byte 15 when a
    /// difference is out of range. Rows for objects failing a check keep their old contents.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800400CC(CpuContext c, IMemory m)
    {
        // 80-byte frame holding S0–S7 and FP at offsets 40–72 and scratch at 0–36; A0 and A1 are
        // spilled to SP+80 and SP+84 and reread from there because both registers are reused.
        c.SP -= 80;
        m.WriteU32(c.SP + 44, c.S1);

        c.S1 = 0;
        m.WriteU32(c.SP + 72, c.FP);

        // FP holds 4, the value of the byte at +1929 that excludes an object.
        c.FP = 4;
        m.WriteU32(c.SP + 64, c.S6);

        // S6 = SP+16, also stored at SP+28, is where each point's two coordinate differences are
        // written.
        c.S6 = c.SP + 16;
        m.WriteU32(c.SP + 60, c.S5);

        // S5 = 0xFFFF0000 (-65536 as int) and S4 = 65535 bound the point differences in the range
        // test below.
        c.S5 = 4294901760;
        m.WriteU32(c.SP + 56, c.S4);

        c.S4 = 65535;
        m.WriteU32(c.SP + 52, c.S3);

        c.S3 = c.S1;
        m.WriteU32(c.SP + 48, c.S2);

        m.WriteU32(c.SP + 80, c.A0);
        c.S2 = c.A0;
        c.A0 = 2149384192;
        c.V1 = m.ReadU32((uint)(c.A0 - 31224 + 0));
        c.V0 = 1;
        m.WriteU32(c.SP + 68, c.S7);

        m.WriteU32(c.SP + 40, c.S0);

        m.WriteU32(c.SP + 84, c.A1);
        m.WriteU32(c.SP + 28, c.S6);
        // The selector becomes 1 minus its old value, so calls after entry_8003FE8C see 0, 1, 0
        // and so on; T6 rereads it for each object and picks byte T6 and words 4 + 4*T6 and 12 +
        // 4*T6 of each record.
        c.V0 = c.V0 - c.V1;
        m.WriteU32((uint)(c.A0 - 31224 + 0), c.V0);


        while (true)
        {
            c.S7 = m.ReadU32(c.SP + 84);

            // S1 is the index i of the current object, S2 its base address and S3 = 400*i its slot
            // offset in the table.
            c.V0 = (uint)((int)c.S1 < (int)c.S7 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V1 = 2149384192;
                break;
            }

            c.V1 = 2149384192;

            c.T4 = c.S2 + 44;
            c.V0 = (uint)m.ReadU8(c.T4 + 1118);

            c.T6 = m.ReadU32((uint)(c.V1 - 31224 + 0));
            // An object takes part only if its byte at T4+1118 is 0 and its byte at T4+1929 is not
            // 4.
            if (c.V0 == 0)
            {
                c.V0 = (uint)m.ReadU8(c.T4 + 1929);
                if (c.V0 == c.FP)
                {
                    c.T5 = 0;
                }
                else
                {
                    c.T5 = 0;
                    c.T7 = c.T5;
                    c.S6 = 2148073472;

                    // Two 16-bit tables indexed by the low 12 bits of the halfword at T4+1608,
                    // doubled into a byte offset, so index 0–4095 is reachable.
                    c.S6 = c.S6 + 12624;
                    c.S7 = 2148073472;
                    c.S7 = c.S7 + 14672;
                    m.WriteU32(c.SP + 24, c.S3);

                    c.V0 = (uint)m.ReadU16(c.T4 + 1608);
                    // T8 walks object j from the first object, also stepping 2880 bytes.
                    c.T8 = m.ReadU32(c.SP + 80);
                    c.V0 = c.V0 & 4095;
                    c.V0 = c.V0 << 1;
                    c.V1 = c.V0 + c.S6;
                    c.V0 = c.V0 + c.S7;
                    // S0 and T9 are sign-extended factors, used later as T9*dx + S0*dy and -S0*dx
                    // + T9*dy.
                    c.S0 = (uint)(short)m.ReadU16(c.V1 + 0);
                    c.T9 = (uint)(short)m.ReadU16(c.V0 + 0);
                    while (true)
                    {
                        c.S6 = m.ReadU32(c.SP + 84);

                        c.V0 = (uint)((int)c.T5 < (int)c.S6 ? 1 : 0);
                        if (c.V0 == 0)
                        {
                            break;
                        }

                        // j equal to i is skipped without advancing T7, so T7 = 80*row counts only
                        // other objects, matching entry_8003FFDC's row order.
                        if (c.S1 == c.T5)
                        {
                            c.T3 = c.T8 + 44;
                        }
                        else
                        {
                            c.T3 = c.T8 + 44;
                            c.V0 = (uint)m.ReadU8(c.T3 + 1118);
                            if (c.V0 == 0)
                            {
                                c.V0 = (uint)m.ReadU8(c.T3 + 1929);
                                if (c.V0 == c.FP)
                                {
                                    c.A0 = 0;
                                }
                                else
                                {
                                    c.A0 = 0;

                                    c.A1 = c.SP;
                                    c.V1 = c.T4;
                                    while (true)
                                    {
                                        // Copies three words of object i from T4+1628 to SP+0..8
                                        // as its reference position.
                                        c.V0 = m.ReadU32(c.V1 + 1628);

                                        c.V1 = c.V1 + 4;
                                        c.A0 = c.A0 + 1;
                                        m.WriteU32(c.A1 + 0, c.V0);

                                        c.V0 = (uint)((int)c.A0 < 3 ? 1 : 0);
                                        if (c.V0 == 0)
                                        {
                                            break;
                                        }

                                        c.A1 = c.A1 + 4;
                                        Irq.Poll(c, m);
                                    }

                                    c.A1 = c.A1 + 4;
                                    // dz = object j's word at T3+1636 minus object i's third word;
                                    // the xor test goes on only when -8192 - dz and 8192 - dz
                                    // differ in sign or the second is zero, i.e. -8192 < dz <=
                                    // 8192. dz = 100 gives -8292 and 8092 (xor negative, go on);
                                    // dz = 9000 gives -17192 and -808 (xor positive, row
                                    // untouched).
                                    c.A0 = m.ReadU32(c.T3 + 1636);
                                    c.V0 = m.ReadU32(c.SP + 8);
                                    c.V1 = 4294959104;

                                    c.A0 = c.A0 - c.V0;
                                    c.V1 = c.V1 - c.A0;
                                    c.V0 = 8192;
                                    c.V0 = c.V0 - c.A0;
                                    c.V1 = c.V1 ^ c.V0;
                                    if ((int)c.V1 > 0)
                                    {
                                        c.T2 = 0;
                                    }
                                    else
                                    {
                                        c.T2 = 0;
                                    
                                        // T1 = table + 400*i + 80*row, the first of the row's four
                                        // records; it moves by 20 per point.
                                        c.S7 = 2149384192;
                                    
                                        c.S7 = c.S7 - 30912;
                                        c.S6 = m.ReadU32(c.SP + 24);
                                    
                                        c.V0 = c.T7 + c.S7;
                                        c.T1 = c.S6 + c.V0;
                                        while (true)
                                        {
                                            c.V0 = (uint)((int)c.T2 < 4 ? 1 : 0);
                                            if (c.V0 == 0)
                                            {
                                                c.A0 = 0;
                                                break;
                                            }

                                            c.A0 = 0;
                                            c.A3 = m.ReadU32(c.SP + 28);

                                            c.A2 = c.SP;
                                            // Point k of object j is two words at T3 + 1716 + 32*b
                                            // + 8*k, where b is the byte at T3+1715, so each b
                                            // selects a 32-byte set of four points.
                                            c.A1 = c.T2 << 3;
                                            while (true)
                                            {
                                                c.V1 = m.ReadU32(c.A2 + 0);

                                                c.A2 = c.A2 + 4;
                                                c.V0 = (uint)m.ReadU8(c.T3 + 1715);
                                                c.A0 = c.A0 + 1;
                                                c.V0 = c.V0 << 5;
                                                c.V0 = c.A1 + c.V0;
                                                
                                                c.V0 = c.T3 + c.V0;
                                                c.V0 = m.ReadU32(c.V0 + 1716);
                                                c.A1 = c.A1 + 4;
                                                // Stores dx at SP+16 and dy at SP+20, relative to
                                                // object i's first two position words.
                                                c.V0 = c.V0 - c.V1;
                                                m.WriteU32(c.A3 + 0, c.V0);

                                                c.V0 = (uint)((int)c.A0 < 2 ? 1 : 0);
                                                if (c.V0 == 0)
                                                {
                                                    break;
                                                }
                                                c.A3 = c.A3 + 4;
                                                Irq.Poll(c, m);
                                            }

                                            c.A3 = c.A3 + 4;
                                            c.A1 = m.ReadU32(c.SP + 20);
                                            // Same sign-difference test as for dz: dy, then dx,
                                            // must each satisfy -65536 < d <= 65535.
                                            c.V1 = c.S5 - c.A1;

                                            c.V0 = c.S4 - c.A1;
                                            c.V1 = c.V1 ^ c.V0;
                                            bool inRange = false;
                                            if ((int)c.V1 > 0)
                                            {
                                                c.V1 = c.T1 + c.T6;
                                            }
                                            else
                                            {
                                                c.V1 = c.T1 + c.T6;
                                                c.A0 = m.ReadU32(c.SP + 16);

                                                c.V1 = c.S5 - c.A0;
                                                c.V0 = c.S4 - c.A0;
                                                c.V1 = c.V1 ^ c.V0;
                                                inRange = (int)c.V1 <= 0;

                                                c.V1 = c.T1 + c.T6;
                                            }

                                            // A point out of range gets marker 15 in byte T6 of
                                            // its record and keeps its old words.
                                            if (!inRange)
                                            {
                                                c.V0 = 15;
                                                m.WriteU8(c.V1 + 0, (byte)c.V0);
                                            }
                                            else
                                            {
                                                // Forms the 64-bit T9*dx + S0*dy, adding the
                                                // low-word carry to the high word by hand; the pair
                                                // stored at SP+32 is only scratch.
                                                long product = (long)(int)c.T9 * (int)c.A0;
                                                c.LO = (uint)product;
                                                c.HI = (uint)(product >> 32);
                                            
                                                c.V1 = c.HI;
                                                c.V0 = c.LO;
                                            
                                                long crossProduct = (long)(int)c.S0 * (int)c.A1;
                                                c.LO = (uint)crossProduct;
                                                c.HI = (uint)(crossProduct >> 32);
                                            
                                                c.S7 = c.HI;
                                                c.S6 = c.LO;

                                                m.WriteU32(c.SP + 32, c.S6);
                                                m.WriteU32(c.SP + 36, c.S7);

                                                c.A2 = c.V0 + c.S6;

                                                c.A0 = (uint)(c.A2 < c.S6 ? 1 : 0);
                                                c.A3 = c.V1 + c.S7;

                                                c.A3 = c.A3 + c.A0;
                                                // T0 = record + 4*T6, so the results land in words 4
                                                // and 12 in half 0, or 8 and 16 in half 1, the words
                                                // entry_8003FE8C clears.
                                                c.V0 = c.T6 << 2;
                                                // For a negative sum, 4095 is added with carry
                                                // before the 12-bit shift so that division by 4096
                                                // truncates toward zero: -4097 becomes -2 and then
                                                // -1, not -2. Only the low 32 bits of the quotient
                                                // are kept.
                                                if ((int)c.A3 >= 0)
                                                {
                                                    c.T0 = c.T1 + c.V0;
                                                }
                                                else
                                                {
                                                    c.T0 = c.T1 + c.V0;
                                                    c.A2 = c.A2 + 4095;
                                                    
                                                    c.V0 = (uint)(c.A2 < 4095 ? 1 : 0);
                                                    c.A3 = c.A3 + c.V0;
                                                }
                                                c.A2 = c.A2 >> 12;
                                                // Joins the high word's low 12 bits with the low
                                                // word's upper 20 bits to form the shifted low word.
                                                c.V0 = c.A3 << 20;
                                                c.A2 = c.A2 | c.V0;
                                                c.A3 = (uint)((int)c.A3 >> 12);
                                                
                                                m.WriteU32(c.T0 + 4, c.A2);
                                                c.V1 = m.ReadU32(c.SP + 16);

                                                // Second value (-S0*dx + T9*dy)/4096, with the same
                                                // carry and rounding steps; T9 = 4096, S0 = 0, dx =
                                                // 1000, dy = -300 gives 1000 and -300.
                                                c.V0 = 0 - c.S0;
                                                long depthProduct = (long)(int)c.V0 * (int)c.V1;
                                                c.LO = (uint)depthProduct;
                                                c.HI = (uint)(depthProduct >> 32);
                                            
                                                c.A1 = c.HI;
                                                c.A0 = c.LO;
                                            
                                                c.V0 = m.ReadU32(c.SP + 20);

                                                long depthCrossProduct = (long)(int)c.T9 * (int)c.V0;
                                                c.LO = (uint)depthCrossProduct;
                                                c.HI = (uint)(depthCrossProduct >> 32);
                                            
                                                c.S7 = c.HI;
                                                c.S6 = c.LO;
                                                
                                                m.WriteU32(c.SP + 32, c.S6);
                                                m.WriteU32(c.SP + 36, c.S7);

                                                c.A0 = c.A0 + c.S6;
                                                c.V0 = (uint)(c.A0 < c.S6 ? 1 : 0);
                                                c.A1 = c.A1 + c.S7;

                                                c.A1 = c.A1 + c.V0;
                                                if ((int)c.A1 < 0)
                                                {
                                                    c.A0 = c.A0 + 4095;
                                                    c.V0 = (uint)(c.A0 < 4095 ? 1 : 0);
                                                    c.A1 = c.A1 + c.V0;
                                                }

                                                c.A0 = c.A0 >> 12;
                                                c.V0 = c.A1 << 20;
                                                c.A0 = c.A0 | c.V0;
                                                
                                                c.A1 = (uint)((int)c.A1 >> 12);
                                                m.WriteU32(c.T0 + 12, c.A0);

                                                // The mask starts at 8 when object i's word at T4+0
                                                // is less than the second value, and gains 4 when
                                                // the second value is below minus the word at T4+4.
                                                c.V1 = m.ReadU32(c.T4 + 0);
                                                c.V0 = (uint)m.ReadU16(c.T4 + 8);

                                                c.V1 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
                                                c.A1 = c.V1 << 3;
                                                c.V0 = c.V0 << 16;
                                                // The halfword at T4+8 is sign-extended, then halved
                                                // toward zero by adding its sign bit before the
                                                // arithmetic shift: -5 becomes -4 and then -2, while
                                                // 5 becomes 2.
                                                c.V1 = (uint)((int)c.V0 >> 16);
                                                c.V0 = c.V0 >> 31;

                                                c.V1 = c.V1 + c.V0;
                                                c.V0 = m.ReadU32(c.T4 + 4);
                                                c.V0 = 0 - c.V0;

                                                c.A0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
                                                if (c.A0 == 0)
                                                {
                                                    c.V1 = (uint)((int)c.V1 >> 1);

                                                }
                                                else
                                                {
                                                    c.V1 = (uint)((int)c.V1 >> 1);

                                                    c.A1 = c.A1 | 4;
                                                }
                                                c.V0 = 0 - c.V1;

                                                // Bit 2 is set when the first value is below minus
                                                // that half-width and bit 1 when it is above it; a
                                                // mask of 0 means all four tests passed.
                                                c.V0 = (uint)((int)c.A2 < (int)c.V0 ? 1 : 0);
                                                if (c.V0 == 0)
                                                {
                                                    c.V0 = (uint)((int)c.V1 < (int)c.A2 ? 1 : 0);
                                                }
                                                else
                                                {
                                                    c.V0 = (uint)((int)c.V1 < (int)c.A2 ? 1 : 0);
                                                    c.A1 = c.A1 | 2;
                                                }

                                                if (c.V0 == 0)
                                                {
                                                    c.V0 = c.T1 + c.T6;
                                                }
                                                else
                                                {
                                                    c.V0 = c.T1 + c.T6;
                                                    c.A1 = c.A1 | 1;
                                                }

                                                // The mask goes into byte T6 of the record, the same
                                                // byte entry_8003FE8C and entry_8003FFDC set to 15.
                                                m.WriteU8(c.V0 + 0, (byte)c.A1);
                                            }
                                            c.T1 = c.T1 + 20;
                                            c.T2 = c.T2 + 1;
                                            Irq.Poll(c, m);
                                        }
                                    }
                                }
                            }

                            // T7 advances for every j other than i, even when j failed a check, so
                            // row numbers stay fixed by object index.
                            c.T7 = c.T7 + 80;
                        }

                        c.T8 = c.T8 + 2880;
                        c.T5 = c.T5 + 1;
                        Irq.Poll(c, m);
                    }
                }
            }

            
            
            c.S3 = c.S3 + 400;
            c.S2 = c.S2 + 2880;
            c.S1 = c.S1 + 1;
            Irq.Poll(c, m);
        }

        c.FP = m.ReadU32(c.SP + 72);

        c.S7 = m.ReadU32(c.SP + 68);

        c.S6 = m.ReadU32(c.SP + 64);

        c.S5 = m.ReadU32(c.SP + 60);

        c.S4 = m.ReadU32(c.SP + 56);

        c.S3 = m.ReadU32(c.SP + 52);

        c.S2 = m.ReadU32(c.SP + 48);

        c.S1 = m.ReadU32(c.SP + 44);

        c.S0 = m.ReadU32(c.SP + 40);

        c.SP = c.SP + 80;
    }

    /// <summary>
    /// Sets V0 to 1 only when A0 &lt;= A1 &lt;= A2 as signed integers, otherwise to 0; A0 = 2, A1 =
    /// 5, A2 = 5 gives 1, while A2 = 4 gives 0. A0 is overwritten with the first comparison result.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80040454(CpuContext c, IMemory m)
    {
        c.A0 = (uint)((int)c.A1 < (int)c.A0 ? 1 : 0);
        if (c.A0 != 0)
        {
            c.V0 = 0;
            return;
        }

        c.V0 = 0;
        c.V1 = (uint)((int)c.A2 < (int)c.A1 ? 1 : 0);
        if (c.V1 == 0)
        {
            c.V0 = 1;
            return;
        }

        c.V0 = 1;
        c.V0 = 0;
    }
}
