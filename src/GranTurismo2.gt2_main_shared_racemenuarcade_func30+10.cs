/*
 * Helpers built around a pool of 24-byte tree nodes, a 4-halfword record passed to one shared
 * dispatched call, a counter-driven slot sequence and a 16-byte entry chain, all passing arguments
 * and results through CpuContext registers. gt2_main_shared_racemenuarcade_func42 resets the pool.
 * gt2_main_func01100 then finds a node by 16-bit key or allocates one at the next grid position
 * kept in the pool header. gt2_main_shared_racemenuarcade_func43 decodes a node's source data once
 * into rows of short(+32)*8 bytes, the same stride gt2_main_shared_racemenuarcade_func431 uses for
 * addresses. gt2_main_func_15_0 claims a slot into a shared record, and gt2_main_func_15_00 is
 * then called repeatedly, returning 7 while steps remain and 0 when done.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Interrupts;
using static RecompOne.Runtime.Dispatch.Dispatcher;

namespace Recompiled;

/// <summary>
/// Partial class containing all decompiled PS1 MIPS functions.
/// </summary>
public static partial class GranTurismo2
{
    /// <summary>
    /// Function: gt2_main_shared_racemenuarcade_func30
    /// Stack Size: 32
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_racemenuarcade_func30(CpuContext c, IMemory m)
    {
        // Builds a 4-halfword record on the stack at SP+16 from the halfword at A0+14. It then
        // passes the record's address, with A1 set to a fixed table address and A2 = 0, to a
        // dispatched call. RA is kept at SP+24 across that call.
        c.SP -= 32;
        c.A1 = 2148139008;
        c.A1 += 2664;
        m.WriteU32(c.SP + 24, c.RA);
        c.V0 = m.ReadU16(c.A0 + 14);
        c.A2 = 0;
        // The low 6 bits times 16 become the first halfword, and bits 6 to 14 (mask 32704) shifted
        // down become the second; the last two are the constants 16 and 1. For example, 325 gives
        // 5*16 = 80 and 320>>6 = 5.
        c.V0 &= 63;
        c.V0 <<= 4;
        m.WriteU16(c.SP + 16, (ushort)c.V0);
        c.V1 = m.ReadU16(c.A0 + 14);
        c.V0 = 16;
        m.WriteU16(c.SP + 20, (ushort)c.V0);
        c.V0 = 1;
        c.A0 = c.SP + 16;
        m.WriteU16(c.SP + 22, (ushort)c.V0);
        c.V1 &= 32704;
        c.V1 >>= 6;
        m.WriteU16(c.SP + 18, (ushort)c.V1);
        c.RA = 2148004152;
        Call(c, m, 2147990128);
        c.RA = m.ReadU32(c.SP + 24);
        c.SP += 32;
    }

    /// <summary>
    /// Function: gt2_main_shared_racemenuarcade_func31
    /// Stack Size: 24
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_racemenuarcade_func31(CpuContext c, IMemory m)
    {
        // Makes the same call as gt2_main_shared_racemenuarcade_func30, but the record already
        // lives in the caller's structure. A0 points at its offset 4, and A1 is the word stored at
        // offset 0.
        c.SP -= 24;
        c.V0 = c.A0;
        c.A0 = c.V0 + 4;
        m.WriteU32(c.SP + 16, c.RA);
        c.A1 = m.ReadU32(c.V0);
        c.A2 = 0;
        c.RA = 2148004196;
        Call(c, m, 2147990128);
        c.RA = m.ReadU32(c.SP + 16);
        c.SP += 24;
    }

    /// <summary>
    /// Function: gt2_main_shared_racemenuarcade_func42
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_racemenuarcade_func42(CpuContext c, IMemory m)
    {
        // Resets the pool whose header is at A0. The list head (+20) and both grid counters (+28,
        // +30) are cleared, and the allocation cursor (+24) is rewound to the pool base stored at
        // +16. This must run before gt2_main_func01100 hands out nodes.
        c.V0 = m.ReadU32(c.A0 + 16);
        m.WriteU32(c.A0 + 20, 0);
        m.WriteU16(c.A0 + 30, 0);
        m.WriteU16(c.A0 + 28, 0);
        m.WriteU32(c.A0 + 24, c.V0);
    }

    /// <summary>
    /// Function: gt2_main_func01100
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_func01100(CpuContext c, IMemory m)
    {
        // The search starts at the head (+20). Each level tests the next bit of key A1 (mask A3 =
        // 1, 2, 4, ...) to choose the child pointer at node+0 (bit clear) or node+4 (bit set). A
        // node whose key at +12 equals A1 ends the search with V0 = that node.
        c.T2 = c.A0;
        c.A2 = m.ReadU32(c.T2 + 20);
        c.T0 = 0;
        c.T1 = c.T0;
        if (c.A2 == 0)
        {
            c.A3 = 1;
        }
        else
        {
            c.A3 = 1;

            while (true)
            {
                c.T1 = c.A1 & c.A3;
                c.A0 = m.ReadU16(c.A2 + 12);
                if (c.T1 == 0)
                {
                    c.V1 = c.A2;
                }
                else
                {
                    c.V1 = c.A2;
                    c.V1 = c.A2 + 4;
                }
                c.V0 = m.ReadU32(c.V1);
                if (c.A1 == c.A0)
                {
                    c.T0 = c.A2;

                    goto L0;
                }
                // T0 tracks the parent and T1 the last tested bit, so a new node can be linked
                // into exactly the slot where the search fell off.
                c.T0 = c.A2;
                c.A2 = c.V0;
                if (c.A2 == 0)
                {
                    break;
                }
                c.A3 <<= 1;
                Irq.Poll(c, m);
            }
            c.A3 <<= 1;
        }
        // When the key is not found, the new node is the 24 bytes at the cursor (+24), and the
        // cursor moves past it. With no parent (an empty tree), the node becomes the head at +20;
        // otherwise it goes into the parent's +0 or +4 slot, chosen by T1.
        c.A2 = m.ReadU32(c.T2 + 24);
        c.V1 = c.T2 + 20;
        c.V0 = c.A2 + 24;
        if (c.T0 == 0)
        {
            m.WriteU32(c.T2 + 24, c.V0);
        }
        else
        {
            m.WriteU32(c.T2 + 24, c.V0);
            if (c.T1 == 0)
            {
                c.V1 = c.T0;
            }
            else
            {
                c.V1 = c.T0;
                c.V1 = c.V1 + 4;
            }
        }
        m.WriteU32(c.V1, c.A2);
        // T0 is the signed column (+28) and A3 the signed row (+30). The column count is at +32,
        // and +35 holds a mode byte that is also copied into each node.
        c.T0 = (uint)(short)m.ReadU16(c.T2 + 28);
        c.A3 = (uint)(short)m.ReadU16(c.T2 + 30);
        c.T1 = (uint)(short)m.ReadU16(c.T2 + 4);
        c.T3 = (uint)(short)m.ReadU16(c.T2 + 6);
        c.T6 = (uint)(short)m.ReadU16(c.T2 + 32);
        c.T5 = (uint)(short)m.ReadU16(c.T2 + 12);
        c.V0 = m.ReadU8(c.T2 + 35);
        c.T4 = (uint)(short)m.ReadU16(c.T2 + 14);
        // The column step is always 16. The row step is 16 when the mode byte is 0; otherwise it
        // is 24 for rows below 10 and 256 + (row-10)*24 from row 10 on. For example, row 12 gives
        // 2*24 + 256 = 304, and row 3 gives 72.
        if (c.V0 != 0)
        {
            c.A0 = c.T0 << 4;
        }
        else
        {
            c.A0 = c.T0 << 4;
            c.V1 = c.A3 << 4;

            goto L2;
        }
        c.V0 = (uint)((int)c.A3 < 10 ? 1 : 0);
        if (c.V0 == 0)
        {
            c.V0 = c.A3 << 1;

            goto L1;
        }
        c.V0 = c.A3 << 1;
        c.V0 = c.V0 + c.A3;
        c.V1 = c.V0 << 3;

        goto L2;
        L0:
        c.V0 = c.A2;

        return;
        L1:
        c.V1 = c.A3 - 10;
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 3;
        c.V1 = c.V0 + 256;
        L2:
        c.V0 = c.T1 & 63;
        c.V0 <<= 2;
        c.T1 = c.V0 + c.A0;
        c.V0 = c.T3 & 255;
        c.T3 = c.V0 + c.V1;
        c.T0 = c.T0 + 1;
        m.WriteU16(c.A2 + 10, (ushort)c.V1);
        c.V1 = (uint)((int)c.T1 >> 8);
        c.V1 = c.T5 + c.V1;
        c.V0 = (uint)((int)c.T3 >> 4);
        c.V0 &= 16;
        c.V1 = c.V1 + c.V0;
        // A new node starts with no children, its key at +12 and the flag at +14 cleared, so
        // gt2_main_shared_racemenuarcade_func43 will decode it on first use.
        m.WriteU32(c.A2, 0);
        m.WriteU32(c.A2 + 4, 0);
        m.WriteU16(c.A2 + 12, (ushort)c.A1);
        m.WriteU16(c.A2 + 8, (ushort)c.A0);
        m.WriteU8(c.A2 + 14, 0);
        c.A0 = m.ReadU8(c.T2 + 35);
        c.V0 = (uint)((int)c.T0 < (int)c.T6 ? 1 : 0);
        m.WriteU16(c.A2 + 16, (ushort)c.T4);
        m.WriteU16(c.A2 + 18, (ushort)c.V1);
        m.WriteU8(c.A2 + 20, (byte)c.T1);
        m.WriteU8(c.A2 + 21, (byte)c.T3);
        // The column advances by one. Once it reaches the count at +32 it wraps to 0 and the row
        // advances; with 4 columns, column 3 is followed by column 0 of the next row.
        if (c.V0 != 0)
        {
            m.WriteU8(c.A2 + 15, (byte)c.A0);
        }
        else
        {
            m.WriteU8(c.A2 + 15, (byte)c.A0);
            c.T0 = 0;
            c.A3 = c.A3 + 1;
        }
        c.V0 = c.A2;
        m.WriteU16(c.T2 + 28, (ushort)c.T0);
        m.WriteU16(c.T2 + 30, (ushort)c.A3);
    }

    /// <summary>
    /// Function: gt2_main_shared_racemenuarcade_func431
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_racemenuarcade_func431(CpuContext c, IMemory m)
    {
        // Returns V0 = the word at A0 + A2 * (short at +32 * 8) + A1>>1, using an arithmetic
        // shift. For example, 4 columns, A2 = 10 and A1 = 6 give base + 320 + 3. HI and LO are
        // left holding the full 64-bit product.
        c.V0 = (uint)(short)m.ReadU16(c.A0 + 32);
        c.V0 <<= 3;
        long a = (long)(int)c.A2 * (long)(int)c.V0;
        c.LO = (uint)a;
        c.HI = (uint)(a >> 32);
        c.A1 = (uint)((int)c.A1 >> 1);
        c.V0 = m.ReadU32(c.A0);
        c.V1 = c.LO;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 + c.A1;
    }

    /// <summary>
    /// Function: gt2_main_shared_racemenuarcade_func43
    /// Stack Size: 32
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_racemenuarcade_func43(CpuContext c, IMemory m)
    {
        // S0 to S2 and RA are saved because the two dispatched calls may overwrite them; S2 is the
        // pool header and S1 the node.
        c.SP -= 32;
        m.WriteU32(c.SP + 24, c.S2);
        c.S2 = c.A0;
        m.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A1;
        m.WriteU32(c.SP + 28, c.RA);
        m.WriteU32(c.SP + 16, c.S0);
        c.A0 = m.ReadU16(c.S1 + 12);
        c.V0 = m.ReadU8(c.S1 + 14);
        // Decoding runs only while the node's byte at +14 is 0, and it is set to 1 at the end, so
        // each node is decoded once.
        if (c.V0 != 0)
        {
            // The key passed on has bits 7 and 15 cleared (mask 32639). The call's V0 becomes S0,
            // the source of the packed halfwords.
            c.A0 = c.A0 & 32639;
        }
        else
        {
            c.A0 = c.A0 & 32639;
            c.RA = 2148004660;
            Call(c, m, 2148009244);
            c.S0 = c.V0;
            c.A1 = m.ReadU16(c.S1 + 8);
            c.A2 = m.ReadU16(c.S1 + 10);
            c.A0 = c.S2;
            c.RA = 2148004680;
            // The second call gets the pool header and the node's two position halfwords (+8,
            // +10), and its V0 becomes T0, the destination for output rows.
            Call(c, m, 2148004564);
            c.T0 = c.V0;
            // T1 and T2 hold the previous pass's two packed lanes, zero before the first pass. T4
            // is a phase cycling 2, 1, 0, 3. T6 counts 16 passes (15 down to 0), and T9 points at
            // a 16-entry halfword table.
            c.T2 = 0;
            c.T1 = c.T2;
            c.T4 = 2;
            c.T6 = 15;
            c.V0 = 2148073472;
            c.T9 = c.V0 + 22864;
            c.T8 = 16;
            c.A0 = (uint)(short)m.ReadU16(c.S2 + 32);
            c.T7 = 256;
            // A0 = short(+32) << 2 here, and each advance is A0 << 1, giving a row stride of
            // short(+32)*8 bytes.
            c.A0 = c.A0 << ((int)c.T4 & 31);
            while (true)
            {
                c.A1 = m.ReadU16(c.S0);
                c.S0 = c.S0 + 2;
                c.V0 = 4;
                // On the last pass (T6 == 0) the halfword just read is replaced by 0, so the final
                // blend moves toward zero.
                if (c.T6 != 0)
                {
                    c.T5 = c.V0 - c.T4;
                }
                else
                {
                    c.T5 = c.V0 - c.T4;
                    c.A1 = 0;
                }
                // Each of the input halfword's four 4-bit fields indexes the table. Fields 0 and 1
                // are packed as (entry << 15) | entry into V1, and fields 2 and 3 likewise into
                // T3.
                c.V0 = c.A1 & 15;
                c.V0 = c.V0 << 1;
                c.V0 = c.V0 + c.T9;
                c.A2 = m.ReadU16(c.V0);
                c.V0 = c.A1 >> 3;
                c.V0 = c.V0 & 30;
                c.V0 = c.V0 + c.T9;
                c.A3 = m.ReadU16(c.V0);
                c.V0 = c.A1 >> 7;
                c.V0 = c.V0 & 30;
                c.V0 = c.V0 + c.T9;
                c.V1 = c.A2 << 15;
                c.V1 = c.V1 | c.A3;
                c.A2 = m.ReadU16(c.V0);
                c.V0 = c.A1 >> 12;
                c.V0 = c.V0 << 1;
                c.V0 = c.V0 + c.T9;
                c.A3 = m.ReadU16(c.V0);
                c.V0 = c.A2 << 15;
                // Phase 0 writes no row. Otherwise, for each lane, the code computes previous*T4 +
                // current*(4 - T4) by repeated additions; phase 3 weights the previous pass 3 and
                // the current 1, and phase 1 the reverse. Over 16 passes the phases give 12
                // written rows.
                if (c.T4 == 0)
                {
                    c.T3 = c.V0 | c.A3;
                }
                else
                {
                    c.T3 = c.V0 | c.A3;
                    c.A3 = 0;
                    c.V0 = c.T4 - 1;
                    if (c.V0 == 0)
                    {
                        c.A2 = c.T1;
                    }
                    else
                    {
                        c.A2 = c.T1;
                        c.A2 = c.T1 << 1;
                        c.A3 = c.T2;
                        c.V0 = c.T4 - 2;
                    }
                    if (c.V0 == 0)
                    {
                        c.A3 = c.A3 + c.T2;
                    }
                    else
                    {
                        c.A3 = c.A3 + c.T2;
                        c.A2 = c.A2 + c.T1;
                        c.A3 = c.A3 + c.T2;
                    }
                    c.V0 = c.T5 - 1;
                    if (c.V0 == 0)
                    {
                        c.A2 = c.A2 + c.V1;
                    }
                    else
                    {
                        c.A2 = c.A2 + c.V1;
                        c.A2 = c.A2 + c.V1;
                        c.A3 = c.A3 + c.T3;
                        c.V0 = c.T5 - 2;
                    }
                    if (c.V0 == 0)
                    {
                        c.A3 = c.A3 + c.T3;
                    }
                    else
                    {
                        c.A3 = c.A3 + c.T3;
                        c.A2 = c.A2 + c.V1;
                        c.A3 = c.A3 + c.T3;
                    }
                    // Each sum is read as six 5-bit fields at bits 0, 5, 10, 15, 20 and 25, and
                    // each adjacent pair forms one output byte, low field in bits 0-3 and high
                    // field in bits 4-7. A field of exactly 16 is clamped to 15, which becomes 240
                    // in the high position.
                    c.A1 = c.A2 & 31;
                    if (c.A1 != c.T8)
                    {
                        c.V0 = c.A2 >> 1;
                    }
                    else
                    {
                        c.V0 = c.A2 >> 1;
                        c.A1 = 15;
                    }
                    c.V0 = c.V0 & 496;
                    if (c.V0 != c.T7)
                    {
                        c.V0 = c.A1 | c.V0;
                    }
                    else
                    {
                        c.V0 = c.A1 | c.V0;
                        c.V0 = 240;
                        c.V0 = c.A1 | c.V0;
                    }
                    m.WriteU8(c.T0, (byte)c.V0);
                    c.V0 = c.A2 >> 10;
                    c.A1 = c.V0 & 31;
                    if (c.A1 != c.T8)
                    {
                        c.V0 = c.A2 >> 11;
                    }
                    else
                    {
                        c.V0 = c.A2 >> 11;
                        c.A1 = 15;
                    }
                    c.V0 = c.V0 & 496;
                    if (c.V0 != c.T7)
                    {
                        c.V0 = c.A1 | c.V0;
                    }
                    else
                    {
                        c.V0 = c.A1 | c.V0;
                        c.V0 = 240;
                        c.V0 = c.A1 | c.V0;
                    }
                    m.WriteU8(c.T0 + 1, (byte)c.V0);
                    c.V0 = c.A2 >> 20;
                    c.A1 = c.V0 & 31;
                    if (c.A1 != c.T8)
                    {
                        c.V0 = c.A2 >> 21;
                    }
                    else
                    {
                        c.V0 = c.A2 >> 21;
                        c.A1 = 15;
                    }
                    c.V0 = c.V0 & 496;
                    if (c.V0 != c.T7)
                    {
                        c.V0 = c.A1 | c.V0;
                    }
                    else
                    {
                        c.V0 = c.A1 | c.V0;
                        c.V0 = 240;
                        c.V0 = c.A1 | c.V0;
                    }
                    c.A1 = c.A3 & 31;
                    if (c.A1 != c.T8)
                    {
                        m.WriteU8(c.T0 + 2, (byte)c.V0);
                    }
                    else
                    {
                        m.WriteU8(c.T0 + 2, (byte)c.V0);
                        c.A1 = 15;
                    }
                    c.V0 = c.A3 >> 1;
                    c.V0 = c.V0 & 496;
                    if (c.V0 != c.T7)
                    {
                        c.V0 = c.A1 | c.V0;
                    }
                    else
                    {
                        c.V0 = c.A1 | c.V0;
                        c.V0 = 240;
                        c.V0 = c.A1 | c.V0;
                    }
                    m.WriteU8(c.T0 + 3, (byte)c.V0);
                    c.V0 = c.A3 >> 10;
                    c.A1 = c.V0 & 31;
                    if (c.A1 != c.T8)
                    {
                        c.V0 = c.A3 >> 11;
                    }
                    else
                    {
                        c.V0 = c.A3 >> 11;
                        c.A1 = 15;
                    }
                    c.V0 = c.V0 & 496;
                    if (c.V0 != c.T7)
                    {
                        c.V0 = c.A1 | c.V0;
                    }
                    else
                    {
                        c.V0 = c.A1 | c.V0;
                        c.V0 = 240;
                        c.V0 = c.A1 | c.V0;
                    }
                    m.WriteU8(c.T0 + 4, (byte)c.V0);
                    c.V0 = c.A3 >> 20;
                    c.A1 = c.V0 & 31;
                    if (c.A1 != c.T8)
                    {
                        c.V0 = c.A3 >> 21;
                    }
                    else
                    {
                        c.V0 = c.A3 >> 21;
                        c.A1 = 15;
                    }
                    c.V0 = c.V0 & 496;
                    if (c.V0 != c.T7)
                    {
                        c.V0 = c.A1 | c.V0;
                    }
                    else
                    {
                        c.V0 = c.A1 | c.V0;
                        c.V0 = 240;
                        c.V0 = c.A1 | c.V0;
                    }
                    m.WriteU8(c.T0 + 5, (byte)c.V0);
                    // After the six bytes, the halfword at +6 is zeroed and T0 moves on by one row
                    // stride.
                    c.V0 = c.A0 << 1;
                    m.WriteU16(c.T0 + 6, 0);
                    c.T0 = c.T0 + c.V0;
                }
                // The phase steps down modulo 4, and the current lanes become the previous ones
                // for the next pass.
                c.V0 = c.T4 - 1;
                c.T4 = c.V0 & 3;
                c.T1 = c.V1;
                c.T6 = c.T6 - 1;
                if ((int)c.T6 < 0)
                {
                    break;
                }
                c.T2 = c.T3;
                Irq.Poll(c, m);
            }
            c.T2 = c.T3;
            // Four zero rows of 8 bytes follow, so 16 rows are produced in all, and then the
            // node's +14 flag is set.
            c.V0 = c.A0 << 1;
            m.WriteU32(c.T0, 0);
            m.WriteU32(c.T0 + 4, 0);
            c.T0 = c.T0 + c.V0;
            m.WriteU32(c.T0, 0);
            m.WriteU32(c.T0 + 4, 0);
            c.T0 = c.T0 + c.V0;
            m.WriteU32(c.T0, 0);
            m.WriteU32(c.T0 + 4, 0);
            c.T0 = c.T0 + c.V0;
            c.V0 = 1;
            m.WriteU32(c.T0, 0);
            m.WriteU32(c.T0 + 4, 0);
            m.WriteU8(c.S1 + 14, (byte)c.V0);
        }
        c.RA = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP += 32;
    }

    /// <summary>
    /// Function: gt2_main_func_15_0
    /// Stack Size: 32
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_func_15_0(CpuContext c, IMemory m)
    {
        // Claims slot index A0 and returns 5 when the slot's byte +605 is neither 0 nor 3, 1 when
        // its first word is already nonzero, and 0 after taking it. The call at 2148015352 runs
        // first with 0 and last with its own first result, so it brackets the whole check.
        c.SP -= 32;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        c.A0 = 0;
        m.WriteU32(c.SP + 24, c.RA);
        m.WriteU32(c.SP + 20, c.S1);
        c.RA = 2148005316;
        Call(c, m, 2148015352);
        c.S1 = 5;
        c.A1 = 2149515264;
        c.A1 = c.A1 + 1760;
        // The slot address is base+1760 + 68 + A0*612, built from 9*A0 plus 144*A0, times 4; index
        // 2 gives 1224 + 68 = 1292.
        c.V1 = c.S0 << 3;
        c.V1 = c.V1 + c.S0;
        c.A0 = c.V1 << 4;
        c.V1 = c.V1 + c.A0;
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + 68;
        c.A1 = c.V1 + c.A1;
        c.V1 = m.ReadU8(c.A1 + 605);
        if (c.V1 == 0)
        {
            c.A0 = c.V0;
        }
        else
        {
            c.A0 = c.V0;
            c.V0 = 3;
            if (c.V1 != c.V0)
            {
                goto L0;
            }
        }
        c.V0 = m.ReadU32(c.A1);
        if (c.V0 != 0)
        {
            c.S1 = 1;
        }
        else
        {
            // Taking the slot stores its address in the shared record at base+1712, resets the
            // counter at +24, sets +46 to 5 and puts a nonzero word at the slot's offset 0. A
            // repeat call then returns 1 until gt2_main_func_15_00 clears that word.
            c.S1 = 1;
            c.S1 = 0;
            c.V0 = 2149515264;
            m.WriteU32(c.V0 + 1712, c.A1);
            c.V0 = c.V0 + 1712;
            c.V1 = 5;
            m.WriteU16(c.V0 + 24, 0);
            m.WriteU8(c.V0 + 46, (byte)c.V1);
            c.V0 = 2148007936;
            c.V0 = c.V0 - 2328;
            m.WriteU32(c.A1, c.V0);
        }
        L0:
        c.RA = 2148005448;
        Call(c, m, 2148015352);
        c.V0 = c.S1;
        c.RA = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP += 32;
    }

    /// <summary>
    /// Function: gt2_main_func_15_002
    /// Stack Size: 24
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_func_15_002(CpuContext c, IMemory m)
    {
        // Prepares a buffer at A0. A dispatched call receives the buffer, 0 and 128, and 17229 is
        // written at offset 0. The byte a second call returns for the buffer is then stored at
        // offset 127, with S0 keeping the buffer across both calls.
        c.SP -= 24;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        c.A1 = 0;
        m.WriteU32(c.SP + 20, c.RA);
        c.A2 = 128;
        c.RA = 2148005500;
        Call(c, m, 2148060720);
        c.A0 = c.S0;
        c.V0 = 17229;
        m.WriteU16(c.S0, (ushort)c.V0);
        c.RA = 2148005516;
        Call(c, m, 2148019064);
        m.WriteU8(c.S0 + 127, (byte)c.V0);
        c.RA = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP += 24;
    }

    /// <summary>
    /// Function: gt2_main_shared_menu_func10_replay_14
    /// Stack Size: 32
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_menu_func10_replay_14(CpuContext c, IMemory m)
    {
        // Follows the same sequence as gt2_main_func_15_002, except that offset 0 gets the
        // caller's 32-bit A1, which is held in S1 across the first call.
        c.SP -= 32;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A1;
        c.A1 = 0;
        m.WriteU32(c.SP + 24, c.RA);
        c.A2 = 128;
        c.RA = 2148005572;
        Call(c, m, 2148060720);
        c.A0 = c.S0;
        m.WriteU32(c.S0, c.S1);
        c.RA = 2148005584;
        Call(c, m, 2148019064);
        m.WriteU8(c.S0 + 127, (byte)c.V0);
        c.RA = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP += 32;
    }

    /// <summary>
    /// Function: gt2_main_func_15_00
    /// Stack Size: 32
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_func_15_00(CpuContext c, IMemory m)
    {
        // The arguments shift up one register: A1 is the mode, and A2 and A3 are two output
        // pointers. A0 then takes the record filled by gt2_main_func_15_0; S0 is the slot it
        // recorded, and V1 is the signed counter at +24.
        c.A3 = c.A2;
        c.A2 = c.A1;
        c.A1 = c.A0;
        c.A0 = 2149515264;
        c.A0 = c.A0 + 1712;
        c.SP -= 32;
        m.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A0;
        m.WriteU32(c.SP + 24, c.RA);
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = m.ReadU32(c.S1);
        c.V1 = (uint)(short)m.ReadU16(c.S1 + 24);
        // A nonzero mode skips all steps: the slot's first word is cleared and 0 is returned.
        if (c.A1 != 0)
        {
            c.V0 = 2149515264;
        }
        else
        {
            // Otherwise the buffer address (base+3052) goes to *A3 and the counter is incremented,
            // with the old value selecting the step. Each step that calls out returns 7.
            c.V0 = 2149515264;
            c.A1 = c.V0 + 3052;
            c.V0 = c.V1 + 1;
            m.WriteU32(c.A3, c.A1);
            m.WriteU16(c.S1 + 24, (ushort)c.V0);
            // Step 0 sets *A2 = 0 and hands the buffer to a call with 0 and 128. It then clears
            // the slot's byte +606 and passes the slot to another call.
            if (c.V1 != 0)
            {
                m.WriteU32(c.A2, 0);
            }
            else
            {
                m.WriteU32(c.A2, 0);
                c.A0 = c.A1;
                c.A1 = 0;
                c.A2 = 128;
                c.RA = 2148005704;
                Call(c, m, 2148060720);
                m.WriteU8(c.S0 + 606, 0);
                c.A0 = c.S0;
                c.RA = 2148005716;
                Call(c, m, 2148018400);
                c.V0 = 7;

                goto L0;
            }
            // Steps 1 to 15 set *A2 = step and pass the slot's 32-byte entry step-1 at offset 12;
            // for example, step 3 passes slot + 76.
            c.A0 = c.V1 - 1;
            c.V0 = (uint)((int)c.A0 < 15 ? 1 : 0);
            if (c.V0 == 0)
            {
                m.WriteU32(c.A2, c.V1);
            }
            else
            {
                m.WriteU32(c.A2, c.V1);
                c.A0 = c.A0 << 5;
                c.A0 = c.A0 + 12;
                c.A0 = c.S0 + c.A0;
                c.RA = 2148005756;
                Call(c, m, 2148018720);
                c.V0 = 7;

                goto L0;
            }
            // Steps 16 to 35 keep *A2 = step, and the call receives the buffer with A1 =
            // uint.MaxValue.
            c.A0 = c.V1 - 16;
            c.V0 = (uint)((int)c.A0 < 20 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.A0 = c.A1;
            }
            else
            {
                c.A0 = c.A1;
                c.A1 = uint.MaxValue;
                c.RA = 2148005788;
                Call(c, m, 2148005536);
                c.V0 = 7;

                goto L0;
            }
            // Step 36 sets *A2 = 0 and passes the buffer to one more call. Later steps also write
            // 0 but fall through: the slot goes to a final call, bytes +606 and +607 become 1, the
            // record's +46 is cleared, and the slot's first word is zeroed, so the result is 0.
            c.A0 = c.V1 - 36;
            if ((int)c.A0 > 0)
            {
                m.WriteU32(c.A2, 0);
            }
            else
            {
                m.WriteU32(c.A2, 0);
                c.A0 = c.A1;
                c.RA = 2148005816;
                Call(c, m, 2148005472);
                c.V0 = 7;

                goto L0;
            }
            c.A0 = c.S0;
            c.RA = 2148005832;
            Call(c, m, 2148017864);
            c.V0 = 1;
            m.WriteU8(c.S0 + 606, (byte)c.V0);
            m.WriteU8(c.S0 + 607, (byte)c.V0);
            m.WriteU8(c.S1 + 46, 0);
        }
        m.WriteU32(c.S0, 0);
        c.V0 = 0;
        L0:
        c.RA = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP += 32;
    }

    /// <summary>
    /// Function: gt2_main_race_func28_0
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func28_0(CpuContext c, IMemory m)
    {
        // Appends a 16-byte entry at the cursor stored at 2149384192-27668 and returns V0 = entry
        // + 8 for the caller to fill. With A0 word aligned, the left-word load and store at offset
        // 2 move only the low 24 bits of a word.
        c.A2 = m.ReadWordLeft(c.A2, c.A0 + 2);
        c.A3 = 2149384192;
        c.V0 = m.ReadU32(c.A3 - 27668);
        c.V1 = 3;
        m.WriteU8(c.V0 + 3, (byte)c.V1);
        m.WriteWordLeft(c.V0 + 2, c.A2);
        // The entry's low 24 bits take A0's old low 24 bits, and its top byte is 3. A0's low 24
        // bits then take the entry address, which pushes the entry onto the front of the list
        // headed at A0.
        c.V1 = c.V0 << 8;
        m.WriteWordLeft(c.A0 + 2, c.V1);
        // Bit 30 of A1 is toggled before the value is stored at entry+4. The cursor advances by
        // 16, so a cursor of 4096 gives entry 4096, a return value of 4104 and a next cursor of
        // 4112.
        c.V1 = 1073741824;
        c.A1 = c.A1 ^ c.V1;
        c.V1 = c.V0 + 16;
        m.WriteU32(c.V0 + 4, c.A1);
        c.V0 = c.V0 + 8;
        m.WriteU32(c.A3 - 27668, c.V1);
    }
}
