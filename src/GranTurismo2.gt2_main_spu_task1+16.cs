/*
 * Fills halfword fields and tables at fixed addresses and keeps several in-memory structures: a
 * singly linked list whose head word sits 560 bytes past the 2149515264 base, with divisor and
 * scale halfwords beside it; objects that each carry sixteen 40-byte records; and a table of
 * 40-byte slots reached through a signed byte handle, where a negative handle means no slot.
 * Methods take inputs from the CpuContext argument registers and leave results in V0; those that
 * call out through Dispatcher.Call first save RA and the S registers they use on the stack. One
 * list method pushes a node at the head, one unlinks a given node, and one stores the scale
 * halfword and then calls a routine on each node. Three handle methods read the handle byte,
 * locate the slot at 40 times the handle, and write their field only when the slot's owner word
 * equals the handle's address. Long loops call Irq.Poll between iterations.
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
    /// Takes a selector in the low byte of A0 and arguments in A1 and A2. Selectors 7 and 8 rewrite
    /// fields of the selector's 64-byte entry in the table 11940 bytes past the 2148073472 base,
    /// and selector 7 also stores one derived halfword. For any selector, the entry is then copied
    /// into the block 448 bytes past the T3 base while bit 7 of the halfword at T3+426 is cleared;
    /// the bit is set again afterwards, and V0 returns (65536 - table value) &lt;&lt; 3.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_spu_task1(CpuContext c, IMemory m)
    {
        // T3 is the base for the halfword fields at +388, +390, +418 and +426 that are written
        // after both branches.
        c.T3 = unchecked(528482304u);
        c.T3 = c.T3 | 7168u;
        // The four arguments are spilled to SP+0..12 so that later steps can read A1 and A2 back
        // through the A2 pointer.
        m.WriteU32(c.SP + 8u, c.A2);
        c.A2 = c.SP + 4u;
        c.T4 = c.A0 & 255u;
        // The unsigned compare of T4 - 7 against 2 is true only for 7 and 8, because T4 below 7
        // wraps to a huge value. Example: T4 = 6 gives 0xFFFFFFFF, which is not below 2.
        c.V0 = unchecked(c.T4 - 7u);
        c.V0 = (uint)(c.V0 < 2u ? 1 : 0);
        m.WriteU32(c.SP + 0u, c.A0);
        m.WriteU32(c.SP + 4u, c.A1);
        m.WriteU32(c.SP + 12u, c.A3);
        if (c.V0 == 0u)
        {
            m.WriteU32(c.SP + 0u, c.A0);
        }
        else
        {
            m.WriteU32(c.SP + 0u, c.A0);
            // A2 now points at the spilled A2 argument. The T4 == 7 block below reads through it,
            // and selector 7 always passes through here first.
            c.A2 = c.SP + 8u;
            c.A0 = unchecked(33816576u);
            // Reads back the spilled A1 argument at SP+4.
            c.V0 = m.ReadU32(c.A2 - 4u);
            c.A0 = c.A0 | 2065u;
            // The argument is shifted left 13, and the high word of its unsigned product with the
            // constant is combined as HI + ((V0 - HI) >> 1), then shifted right 6 to give A0.
            // Halving the difference keeps the sum inside 32 bits.
            c.V0 = unchecked(c.V0 << 13);
            var ds = (ulong)c.V0 * c.A0;
            c.HI = (uint)(ds >> 32);
            c.LO = (uint)ds;
            // V1 addresses the selector's 64-byte entry as T4 << 6 plus the table start; for T4 =
            // 8 that is 512 bytes in.
            c.V1 = c.T4 << 6;
            c.A0 = c.HI;
            c.V0 = unchecked(c.V0 - c.A0);
            c.V0 = c.V0 >> 1;
            c.A0 = unchecked(c.A0 + c.V0);
            c.V0 = unchecked(2148073472u);
            c.V0 = unchecked(c.V0 + 11940u);
            c.V1 = unchecked(c.V1 + c.V0);
            c.A0 = c.A0 >> 6;
            c.A1 = (uint)m.ReadU16(c.V1 + 0u);
            c.V0 = (uint)m.ReadU16(c.V1 + 2u);
            c.A1 = unchecked(c.A0 - c.A1);
            // +20 gets A0 minus [+0], and +22 gets the arithmetic half minus [+2]. +24, +32, +52
            // and +54 get [+26], [+34], [+56] and [+58] plus the half, each truncated to 16 bits.
            // Example: A0 = 1000 and [+0] = 100 give +20 = 900, and each added field grows by 500.
            c.A0 = (uint)((int)c.A0 >> 1);
            c.V0 = unchecked(c.A0 - c.V0);
            m.WriteU16(c.V1 + 22u, (ushort)c.V0);
            c.V0 = (uint)m.ReadU16(c.V1 + 26u);
            m.WriteU16(c.V1 + 20u, (ushort)c.A1);
            c.A1 = (uint)m.ReadU16(c.V1 + 34u);
            c.V0 = unchecked(c.V0 + c.A0);
            m.WriteU16(c.V1 + 24u, (ushort)c.V0);
            c.V0 = (uint)m.ReadU16(c.V1 + 56u);
            c.A1 = unchecked(c.A1 + c.A0);
            m.WriteU16(c.V1 + 32u, (ushort)c.A1);
            c.A1 = (uint)m.ReadU16(c.V1 + 58u);
            c.V0 = unchecked(c.V0 + c.A0);
            c.A1 = unchecked(c.A1 + c.A0);
            m.WriteU16(c.V1 + 52u, (ushort)c.V0);
            m.WriteU16(c.V1 + 54u, (ushort)c.A1);
        }
        c.V0 = 7u;
        if (c.T4 != c.V0)
        {
            c.V1 = c.T4 << 6;
        }
        else
        {
            // Only selector 7 stores this extra halfword. V1 is recomputed as T4 << 6 on both
            // paths because the copy below uses it as the entry offset.
            c.V1 = c.T4 << 6;
            c.A0 = unchecked(2164391936u);
            c.V0 = m.ReadU32(c.A2 + 0u);
            c.A0 = c.A0 | 1033u;
            // The shift-add pair multiplies the spilled A2 value by 129 * 256 as (x + (x << 7)) <<
            // 8. Example: x = 2 gives 66048.
            c.V1 = unchecked(c.V0 << 7);
            c.V0 = unchecked(c.V0 + c.V1);
            c.V0 = unchecked(c.V0 << 8);
            // This is a signed 64-bit product of which only HI is used; HI is added to V0 and the
            // sum is shifted right 6 arithmetically.
            var ds2 = (long)(int)c.V0 * (int)c.A0;
            c.HI = (uint)(ds2 >> 32);
            c.LO = (uint)ds2;
            c.A0 = unchecked(2148073472u);
            c.T6 = c.HI;
            c.V1 = unchecked(c.T6 + c.V0);
            c.V1 = (uint)((int)c.V1 >> 6);
            // V0 >> 31 is -1 for a negative value and 0 otherwise. Subtracting it adds one to
            // negative results, so they round toward zero instead of down.
            c.V0 = (uint)((int)c.V0 >> 31);
            c.V1 = unchecked(c.V1 - c.V0);
            m.WriteU16(c.A0 + 12402u, (ushort)c.V1);
            c.V1 = c.T4 << 6;
        }
        c.V0 = unchecked(2148073472u);
        c.V0 = unchecked(c.V0 + 11940u);
        // T0 walks the selector's entry 16 bytes at a time as the copy source. T2, and A2 at T2 +
        // 14, address the destination.
        c.T0 = unchecked(c.V1 + c.V0);
        c.T2 = unchecked(528482304u);
        c.T2 = c.T2 | 7616u;
        // T1 counts down from 3 and the loop stops once it wraps to T5 = 0xFFFFFFFF. Exactly four
        // 16-byte blocks, the whole 64-byte entry, are copied.
        c.T1 = 3u;
        c.T5 = unchecked(4294967295u);
        c.A2 = unchecked(528482304u);
        c.A2 = c.A2 | 7630u;
        c.V1 = unchecked(2148073472u);
        c.V0 = (uint)m.ReadU16(c.T3 + 426u);
        c.V1 = unchecked(c.V1 + 11920u);
        m.WriteU16(c.T3 + 388u, (ushort)0);
        m.WriteU16(c.T3 + 390u, (ushort)0);
        // Masking with 65407 clears bit 7 of the halfword at T3+426 before the copy; the code
        // after the loop sets it again. This is the bit that gt2_main_spu_ctrlregcpucnt_setter
        // controls.
        c.V0 = c.V0 & 65407u;
        m.WriteU16(c.T3 + 426u, (ushort)c.V0);
        c.V0 = c.T4 << 1;
        c.V0 = unchecked(c.V0 + c.V1);
        // Halfword table 11920 bytes past the base, indexed by selector at a 2-byte stride; the
        // same entry is read again for the return value.
        c.V0 = (uint)m.ReadU16(c.V0 + 0u);
        c.A3 = unchecked(c.T0 + 12u);
        m.WriteU16(c.T3 + 418u, (ushort)c.V0);
        while (true)
        {
            // A3 trails T0 by 12, so these three reads take the words at entry +4, +8 and +12
            // while V0 takes the word at +0.
            c.V1 = m.ReadU32(c.A3 - 8u);
            c.A0 = m.ReadU32(c.A3 - 4u);
            c.A1 = m.ReadU32(c.A3 + 0u);
            c.A3 = unchecked(c.A3 + 16u);
            c.V0 = m.ReadU32(c.T0 + 0u);
            c.T0 = unchecked(c.T0 + 16u);
            c.T1 = unchecked(c.T1 - 1u);
            // Each source word is split into low and high halfwords written side by side: word n
            // goes to T2 + 4n (low) and T2 + 4n + 2 (high), since A2 - 12 equals T2 + 2.
            m.WriteU16(c.T2 + 0u, (ushort)c.V0);
            c.V0 = unchecked(c.V0 >> 16);
            m.WriteU16(c.A2 - 10u, (ushort)c.V1);
            c.V1 = unchecked(c.V1 >> 16);
            m.WriteU16(c.A2 - 6u, (ushort)c.A0);
            c.A0 = unchecked(c.A0 >> 16);
            m.WriteU16(c.A2 - 2u, (ushort)c.A1);
            c.A1 = unchecked(c.A1 >> 16);
            m.WriteU16(c.A2 - 12u, (ushort)c.V0);
            m.WriteU16(c.A2 - 8u, (ushort)c.V1);
            m.WriteU16(c.A2 - 4u, (ushort)c.A0);
            m.WriteU16(c.A2 + 0u, (ushort)c.A1);
            c.A2 = unchecked(c.A2 + 16u);
            if (c.T1 == c.T5)
            {
                break;
            }
            c.T2 = unchecked(c.T2 + 16u);
            // Irq.Poll runs between blocks but not after the fourth.
            Irq.Poll(c, m);
        }
        c.T2 = unchecked(c.T2 + 16u);
        c.A0 = unchecked(2149515264u);
        c.V0 = (uint)m.ReadU16(c.T3 + 426u);
        c.V1 = 1u;
        // Stores byte 1 at 415 below the 2149515264 base once the copy is done.
        m.WriteU8(c.A0 - 415u, (byte)c.V1);
        c.V1 = unchecked(2148073472u);
        c.V1 = unchecked(c.V1 + 11920u);
        c.V0 = c.V0 | 128u;
        m.WriteU16(c.T3 + 426u, (ushort)c.V0);
        // V0 ends as (65536 - table[T4]) << 3. Example: a table value of 4096 gives 61440 << 3 =
        // 491520, and 0 gives 524288.
        c.V0 = c.T4 << 1;
        c.V0 = unchecked(c.V0 + c.V1);
        c.V1 = (uint)m.ReadU16(c.V0 + 0u);
        c.V0 = 65536u;
        c.V0 = unchecked(c.V0 - c.V1);
        c.V0 = unchecked(c.V0 << 3);
    }

    /// <summary>
    /// Replaces bit 7 of the halfword at T3 base + 426 with bit 0 of A0 and keeps the other bits.
    /// Example: A0 = 3 ORs in 128, while A0 = 2 leaves bit 7 clear.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_spu_ctrlregcpucnt_setter(CpuContext c, IMemory m)
    {
        c.V1 = unchecked(528482304u);
        c.V1 = c.V1 | 7168u;
        c.A0 = c.A0 & 1u;
        c.V0 = (uint)m.ReadU16(c.V1 + 426u);
        c.A0 = unchecked(c.A0 << 7);
        c.V0 = c.V0 & 65407u;
        c.V0 = c.V0 | c.A0;
        m.WriteU16(c.V1 + 426u, (ushort)c.V0);
    }

    /// <summary>
    /// Stores the low 16 bits of A0 and A1 into the adjacent halfwords at +7556 and +7558 from the
    /// base gt2_main_spu_task1 uses; higher bits are dropped.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_spu_reverb_out_setter(CpuContext c, IMemory m)
    {
        c.At = unchecked(528482304u);
        m.WriteU16(c.At + 7556u, (ushort)c.A0);
        c.At = unchecked(528482304u);
        m.WriteU16(c.At + 7558u, (ushort)c.A1);
    }

    /// <summary>
    /// The handle byte at A0 is read sign-extended, and a negative value returns with nothing
    /// written. Otherwise the slot is at 2149515264 - 416 + 8 + handle * 40, built as ((h &lt;&lt;
    /// 2) + h) &lt;&lt; 3; for h = 3 that is 120 bytes in. The slot's +4 byte is saved, set to 1
    /// while the owner word at +20 is compared with A0, and restored at the end. Only on a match
    /// does A1's low byte go to slot +36 and byte 1 go to base - 416 + 2.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func3B(CpuContext c, IMemory m)
    {
        c.V0 = (uint)(sbyte)m.ReadU8(c.A0);
        c.A3 = unchecked(2149515264u);
        if ((int)c.V0 < 0)
        {
            c.A3 = unchecked(c.A3 - 416u);
            return;
        }
        c.A3 = unchecked(c.A3 - 416u);
        c.V1 = unchecked(c.A3 + 8u);
        c.At = unchecked(c.V0 << 2);
        c.At = unchecked(c.At + c.V0);
        c.V0 = unchecked(c.At << 3);
        c.V0 = unchecked(c.V0 + c.V1);
        c.T0 = 1u;
        c.V1 = (uint)m.ReadU8(c.V0 + 4u);
        m.WriteU8(c.V0 + 4u, (byte)c.T0);
        c.T0 = m.ReadU32(c.V0 + 20u);
        c.T1 = 2u;
        if (c.T0 != c.A0)
        {
            c.T0 = 1u;
        }
        else
        {
            c.T0 = 1u;
            m.WriteU8(c.V0 + 36u, (byte)c.A1);
            m.WriteU8(c.A3 + 2u, (byte)c.T0);
        }
        // Restoring the saved byte undoes the temporary 1 on both paths.
        m.WriteU8(c.V0 + 4u, (byte)c.V1);
    }

    /// <summary>
    /// Writes two scaled halfwords to A0, using the halfword table 440 bytes past the 2148073472
    /// base. A0+0 gets A1 times table[127 - A2] and A0+2 gets A1 times table[A2], each signed
    /// product shifted right 14. Both indices stay in 0..127 only when A2 does. Example: A1 = 16384
    /// leaves table values unchanged, and A2 = 0 pairs entries 127 and 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_task021034(CpuContext c, IMemory m)
    {
        c.V1 = unchecked(2148073472u);
        c.V1 = unchecked(c.V1 + 440u);
        c.V0 = 127u;
        c.V0 = unchecked(c.V0 - c.A2);
        c.V0 = unchecked(c.V0 << 1);
        c.V0 = unchecked(c.V0 + c.V1);
        c.V0 = (uint)m.ReadU16(c.V0 + 0u);
        var ds = (int)c.A1 * (long)(int)c.V0;
        c.HI = (uint)(ds >> 32);
        c.LO = (uint)ds;
        c.A2 = c.A2 << 1;
        c.A2 = unchecked(c.A2 + c.V1);
        c.A3 = c.LO;
        c.V0 = (uint)m.ReadU16(c.A2 + 0u);
        var ds2 = (int)c.A1 * (long)(int)c.V0;
        c.HI = (uint)(ds2 >> 32);
        c.LO = (uint)ds2;
        c.V0 = (uint)((int)c.A3 >> 14);
        m.WriteU16(c.A0 + 0u, (ushort)c.V0);
        c.V1 = c.LO;
        c.V0 = (uint)((int)c.V1 >> 14);
        m.WriteU16(c.A0 + 2u, (ushort)c.V0);
    }

    /// <summary>
    /// Compares the first word of the block at A0 with a fixed tag and returns 0 without writing on
    /// a mismatch. On a match it takes the address stored at A0+4 as the old address and stores A0
    /// there, even when the count at A0+8 is 0. It then adds A0 - old to each nonzero word among
    /// sixteen per record, starting at record +20, with records 72 bytes apart; zero words stay
    /// zero. V0 returns A0. Example: old 0x1000, new 0x3000, word 0x1230 becomes 0x3230.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_arcade_func3(CpuContext c, IMemory m)
    {
        c.V1 = unchecked(1196490752u);
        c.V0 = m.ReadU32(c.A0 + 0u);
        c.V1 = c.V1 | 17747u;
        if (c.V0 == c.V1)
        {
            c.A3 = 0u;
        }
        else
        {
            c.A3 = 0u;
            c.V0 = 0u;
            return;
        }
        c.V1 = m.ReadU32(c.A0 + 4u);
        c.V0 = m.ReadU32(c.A0 + 8u);
        m.WriteU32(c.A0 + 4u, c.A0);
        if (c.V0 == 0u)
        {
            c.T2 = unchecked(c.A0 - c.V1);
        }
        else
        {
            c.T2 = unchecked(c.A0 - c.V1);
            c.T1 = c.A0;
            c.T0 = c.A3;
            while (true)
            {
                c.A2 = 0u;
                c.V1 = c.T1;
                c.A1 = c.T0;
                while (true)
                {
                    // A0 + A1 and V1 address the same word, so the test and the update act on one
                    // slot.
                    c.V0 = unchecked(c.A0 + c.A1);
                    c.V0 = m.ReadU32(c.V0 + 20u);
                    if (c.V0 != 0u)
                    {
                        c.V0 = m.ReadU32(c.V1 + 20u);
                        c.V0 = unchecked(c.V0 + c.T2);
                        m.WriteU32(c.V1 + 20u, c.V0);
                    }
                    c.V1 = unchecked(c.V1 + 4u);
                    c.A2 = unchecked(c.A2 + 1u);
                    c.V0 = (uint)((int)c.A2 < 16 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    c.A1 = unchecked(c.A1 + 4u);
                    Irq.Poll(c, m);
                }
                c.A1 = unchecked(c.A1 + 4u);
                c.T1 = unchecked(c.T1 + 72u);
                c.V0 = m.ReadU32(c.A0 + 8u);
                c.A3 = unchecked(c.A3 + 1u);
                // This is an unsigned compare against the count at A0+8, reread on each pass, so
                // records run from index 0 to count - 1.
                c.V0 = (uint)(c.A3 < c.V0 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    break;
                }
                c.T0 = unchecked(c.T0 + 72u);
                Irq.Poll(c, m);
            }
            c.T0 = unchecked(c.T0 + 72u);
        }
        c.V0 = c.A0;
    }

    /// <summary>
    /// Stores A0's low half as the scale halfword at list head + 6. It then calls the routine at
    /// 2147984460 once per node with A0 = node, following each node's next word at +0 until it is
    /// 0. The next link is read after the call returns, so whatever the call leaves at node+0
    /// decides the rest of the walk. An empty list still gets the scale stored.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_arcadegt_func4(CpuContext c, IMemory m)
    {
        c.SP = unchecked(c.SP - 24u);
        c.V0 = unchecked(2149515264u);
        m.WriteU32(c.SP + 16u, c.S0);
        // S0 holds the current node across calls, which is why S0 and RA are saved first.
        c.S0 = m.ReadU32(c.V0 + 560u);
        c.V0 = unchecked(c.V0 + 560u);
        m.WriteU32(c.SP + 20u, c.RA);
        if (c.S0 == 0u)
        {
            m.WriteU16(c.V0 + 6u, (ushort)c.A0);
        }
        else
        {
            m.WriteU16(c.V0 + 6u, (ushort)c.A0);
            while (true)
            {
                c.A0 = c.S0;
                c.RA = unchecked(2147984008u);
                Dispatcher.Call(c, m, 2147984460u);
                c.S0 = m.ReadU32(c.S0 + 0u);
                if (c.S0 == 0u)
                {
                    break;
                }
                Irq.Poll(c, m);
            }
        }
        c.RA = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = unchecked(c.SP + 24u);
    }

    /// <summary>
    /// Unlinks node A0 from the list at 2149515264+560, with V1 trailing as the previous node. If
    /// A0 is the head, the head word takes A0's next link; otherwise the previous node's next word
    /// does. A node not on the list leaves the list unchanged, and A0's own next word is not
    /// cleared here.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_arcadegt_func30(CpuContext c, IMemory m)
    {
        c.A1 = unchecked(2149515264u);
        c.V0 = m.ReadU32(c.A1 + 560u);
        if (c.V0 == 0u)
        {
            c.V1 = 0u;
            return;
        }
        c.V1 = 0u;
        while (true)
        {
            if (c.V0 == c.A0)
            {
                if (c.V1 != 0u)
                {
                    c.V0 = m.ReadU32(c.V0 + 0u);
                    m.WriteU32(c.V1 + 0u, c.V0);
                    return;
                }
                c.V0 = m.ReadU32(c.V0 + 0u);
                m.WriteU32(c.A1 + 560u, c.V0);
                return;
            }
            c.V1 = c.V0;
            c.V0 = m.ReadU32(c.V0 + 0u);
            if (c.V0 == 0u)
            {
                break;
            }
            Irq.Poll(c, m);
        }
    }

    /// <summary>
    /// Calls the routine at 2147984040 with the object in A0, then initialises the object from the
    /// descriptor at A1 and stores A2 at object+24. The object's next link is zeroed, +4 takes
    /// descriptor halfword +0, and +6 takes that value times the list scale at head+6, shifted
    /// right 14.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_arcadegt_func3(CpuContext c, IMemory m)
    {
        c.SP = unchecked(c.SP - 32u);
        m.WriteU32(c.SP + 24u, c.S2);
        c.S2 = c.A0;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A1;
        m.WriteU32(c.SP + 20u, c.S1);
        m.WriteU32(c.SP + 28u, c.RA);
        c.S1 = c.A2;
        c.RA = unchecked(2147984164u);
        Dispatcher.Call(c, m, 2147984040u);
        c.V1 = unchecked(2149515264u);
        m.WriteU32(c.S2 + 0u, 0u);
        c.V0 = (uint)m.ReadU16(c.S0 + 0u);
        c.V1 = unchecked(c.V1 + 560u);
        m.WriteU16(c.S2 + 4u, (ushort)c.V0);
        c.A0 = (uint)m.ReadU16(c.V1 + 6u);
        c.V0 = (uint)m.ReadU16(c.S0 + 0u);
        var ds = (long)(int)c.A0 * (int)c.V0;
        c.HI = (uint)(ds >> 32);
        c.LO = (uint)ds;
        m.WriteU32(c.S2 + 24u, c.S1);
        c.A0 = unchecked(479985664u);
        c.V0 = c.LO;
        c.V0 = (uint)((int)c.V0 >> 14);
        m.WriteU16(c.S2 + 6u, (ushort)c.V0);
        c.V0 = (uint)m.ReadU16(c.V1 + 4u);
        c.A0 = c.A0 | 14336u;
        // The fixed constant is divided by the halfword at head+4, and the quotient goes to object
        // +12 and +16. When that halfword is 0 no division runs, and LO still holds the scale
        // product computed above.
        if (c.V0 != 0u)
        {
            if (c.A0 == 2147483648u && c.V0 == 4294967295u)
            {
                c.LO = 2147483648u;
                c.HI = 0;
            }
            else
            {
                c.LO = unchecked((uint)((int)c.A0 / (int)c.V0));
                c.HI = unchecked((uint)((int)c.A0 % (int)c.V0));
            }
        }
        c.A0 = c.LO;
        c.A3 = 0u;
        c.T1 = 16384u;
        c.T0 = unchecked(4294967295u);
        m.WriteU32(c.S2 + 16u, c.A0);
        m.WriteU32(c.S2 + 12u, c.A0);
        c.V0 = m.ReadU32(c.S0 + 4u);
        c.A2 = 40u;
        m.WriteU32(c.S2 + 8u, c.V0);
        // Sixteen 40-byte records start at object +40. Record i takes its data pointer from
        // descriptor word 8 + 4i, because S0 advances by 4 on each pass.
        while (true)
        {
            c.V0 = m.ReadU32(c.S0 + 8u);
            c.A1 = unchecked(c.S2 + c.A2);
            m.WriteU32(c.A1 + 0u, c.V0);
            // Decodes a variable-length number at the pointer: each byte adds 7 bits with earlier
            // bytes higher, and a byte with bit 7 clear ends it. Example: bytes 0x81 0x00 give (1
            // << 7) + 0 = 128, and a single 0x05 gives 5. The pointer is left just past the last
            // byte, and the number goes to record +4.
            c.V1 = (uint)m.ReadU8(c.V0 + 0u);
            c.V0 = unchecked(c.V0 + 1u);
            m.WriteU32(c.A1 + 4u, c.V1);
            c.V1 = c.V1 & 128u;
            if (c.V1 == 0u)
            {
                m.WriteU32(c.A1 + 0u, c.V0);
            }
            else
            {
                m.WriteU32(c.A1 + 0u, c.V0);
                c.V0 = m.ReadU32(c.A1 + 4u);
                c.V0 = c.V0 & 127u;
                m.WriteU32(c.A1 + 4u, c.V0);
                while (true)
                {
                    c.V0 = m.ReadU32(c.A1 + 0u);
                    c.V1 = m.ReadU32(c.A1 + 4u);
                    c.A0 = (uint)m.ReadU8(c.V0 + 0u);
                    c.V0 = unchecked(c.V0 + 1u);
                    c.V1 = unchecked(c.V1 << 7);
                    m.WriteU32(c.A1 + 0u, c.V0);
                    c.V0 = c.A0 & 127u;
                    c.V1 = unchecked(c.V1 + c.V0);
                    c.A0 = c.A0 & 128u;
                    if (c.A0 == 0u)
                    {
                        break;
                    }
                    m.WriteU32(c.A1 + 4u, c.V1);
                    Irq.Poll(c, m);
                }
                m.WriteU32(c.A1 + 4u, c.V1);
            }
            c.S0 = unchecked(c.S0 + 4u);
            // Per-record defaults: +8 = 16384, +10 = the object's scaled halfword at +6, +12 = 0,
            // +16 and +17 = 0, and +18 = 255 from the low byte of T0 = 0xFFFFFFFF.
            m.WriteU16(c.A1 + 8u, (ushort)c.T1);
            c.V0 = (uint)m.ReadU16(c.S2 + 6u);
            c.A3 = unchecked(c.A3 + 1u);
            m.WriteU16(c.A1 + 12u, (ushort)0);
            m.WriteU8(c.A1 + 16u, (byte)0);
            m.WriteU8(c.A1 + 17u, (byte)0);
            m.WriteU8(c.A1 + 18u, (byte)c.T0);
            m.WriteU16(c.A1 + 10u, (ushort)c.V0);
            c.V0 = (uint)((int)c.A3 < 16 ? 1 : 0);
            if (c.V0 == 0u)
            {
                break;
            }
            c.A2 = unchecked(c.A2 + 40u);
            Irq.Poll(c, m);
        }
        c.A2 = unchecked(c.A2 + 40u);
        c.RA = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = unchecked(c.SP + 32u);
    }

    /// <summary>
    /// Pushes node A0 onto the front of the list: its next word takes the old head, and the head
    /// takes A0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_arcadegt_func50(CpuContext c, IMemory m)
    {
        c.V1 = unchecked(2149515264u);
        c.V0 = m.ReadU32(c.V1 + 560u);
        m.WriteU32(c.A0 + 0u, c.V0);
        m.WriteU32(c.V1 + 560u, c.A0);
    }

    /// <summary>
    /// Recomputes the object's scaled halfword as A0+6 = (A0+4 times the list scale at
    /// 2149515264+566) &gt;&gt; 14, the formula gt2_main_shared_arcadegt_func3 uses. For each of
    /// the 16 records at A0 + 40 + 40i it then sets +10 = (+8 times that value) &gt;&gt; 14. With
    /// +8 at its default 16384, +10 equals the object value; with +8 = 8192 it is half.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_task02102(CpuContext c, IMemory m)
    {
        c.V0 = unchecked(2149515264u);
        c.V1 = (uint)m.ReadU16(c.V0 + 566u);
        c.V0 = (uint)m.ReadU16(c.A0 + 4u);
        var ds = (int)c.V1 * (long)(int)c.V0;
        c.HI = (uint)(ds >> 32);
        c.LO = (uint)ds;
        c.A2 = 0u;
        c.A1 = unchecked(c.A0 + 50u);
        c.A3 = c.LO;
        c.V1 = (uint)((int)c.A3 >> 14);
        m.WriteU16(c.A0 + 6u, (ushort)c.V1);
        while (true)
        {
            c.V0 = (uint)m.ReadU16(c.A1 - 2u);
            var ds2 = (int)c.V1 * (long)(int)c.V0;
            c.HI = (uint)(ds2 >> 32);
            c.LO = (uint)ds2;
            c.A2 = unchecked(c.A2 + 1u);
            c.A3 = c.LO;
            c.V0 = c.A3 >> 14;
            m.WriteU16(c.A1 + 0u, (ushort)c.V0);
            c.V0 = (uint)((int)c.A2 < 16 ? 1 : 0);
            if (c.V0 == 0u)
            {
                break;
            }
            c.A1 = unchecked(c.A1 + 40u);
            Irq.Poll(c, m);
        }
        c.A1 = unchecked(c.A1 + 40u);
    }

    /// <summary>
    /// Calls three routines in turn with the same object in A0, kept in S0 across the calls.
    /// 2147984040 is also the first call in gt2_main_shared_arcadegt_func3 and func6, 2147984460 is
    /// the per-node routine of gt2_main_shared_arcadegt_func4, and 2147984436 comes last.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_arcadegt_func5(CpuContext c, IMemory m)
    {
        c.SP = unchecked(c.SP - 24u);
        m.WriteU32(c.SP + 16u, c.S0);
        m.WriteU32(c.SP + 20u, c.RA);
        c.S0 = c.A0;
        c.RA = unchecked(2147984568u);
        Dispatcher.Call(c, m, 2147984040u);
        c.A0 = c.S0;
        c.RA = unchecked(2147984576u);
        Dispatcher.Call(c, m, 2147984460u);
        c.A0 = c.S0;
        c.RA = unchecked(2147984584u);
        Dispatcher.Call(c, m, 2147984436u);
        c.RA = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = unchecked(c.SP + 24u);
    }

    /// <summary>
    /// After calling the routine at 2147984040 with A0, scans the 25 slots, 28 bytes apart from
    /// 2149515264+584, and zeroes the first word of each slot that holds the same object. Other
    /// slots are left alone, and the last slot starts 672 bytes in.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_arcadegt_func6(CpuContext c, IMemory m)
    {
        c.SP = unchecked(c.SP - 24u);
        m.WriteU32(c.SP + 16u, c.S0);
        m.WriteU32(c.SP + 20u, c.RA);
        c.S0 = c.A0;
        c.RA = unchecked(2147984620u);
        Dispatcher.Call(c, m, 2147984040u);
        c.A0 = 0u;
        c.V0 = unchecked(2149515264u);
        c.V1 = unchecked(c.V0 + 584u);
        while (true)
        {
            c.V0 = m.ReadU32(c.V1 + 0u);
            if (c.V0 == c.S0)
            {
                m.WriteU32(c.V1 + 0u, 0u);
            }
            c.A0 = unchecked(c.A0 + 1u);
            c.V0 = (uint)((int)c.A0 < 25 ? 1 : 0);
            if (c.V0 == 0u)
            {
                break;
            }
            c.V1 = unchecked(c.V1 + 28u);
            Irq.Poll(c, m);
        }
        c.V1 = unchecked(c.V1 + 28u);
        c.RA = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = unchecked(c.SP + 24u);
    }

    /// <summary>
    /// Looks up a halfword from the table 584 bytes below 2148073472 by the difference A0 - A1, and
    /// each 3072 of difference doubles the result. Repeated 3072 steps bring the difference into
    /// 0..3071 while A2, starting at -2, counts them; the remainder shifted right 3 picks one of
    /// 384 entries. Examples: difference 0 returns table[0] &gt;&gt; 2, 9216 returns (table[0]
    /// &lt;&lt; 1) &amp; 0xFFFF, and -1 wraps to 3071, which reads entry 383 shifted right 3.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_task021032(CpuContext c, IMemory m)
    {
        c.A0 = unchecked(c.A0 - c.A1);
        if ((int)c.A0 >= 0)
        {
            c.A2 = unchecked(4294967294u);
            // Each subtraction of 3072 raises A2 by one.
            while (true)
            {
                c.V0 = (uint)((int)c.A0 < 3072 ? 1 : 0);
                if (c.V0 != 0u)
                {
                    break;
                }
                c.A0 = unchecked(c.A0 - 3072u);
                Irq.Poll(c, m);
                c.A2 = unchecked(c.A2 + 1u);
            }
            c.A0 = unchecked(c.A0 - 3072u);
            c.A0 = unchecked(c.A0 + 3072u);
            c.V1 = unchecked(2148073472u);
        }
        else
        {
            c.A2 = unchecked(4294967294u);
            // A2 drops once per addition except the one that makes the value non-negative, and
            // then drops once more below, so n additions leave A2 = -2 - n.
            while (true)
            {
                c.A0 = unchecked(c.A0 + 3072u);
                if ((int)c.A0 >= 0)
                {
                    break;
                }
                c.A2 = unchecked(c.A2 - 1u);
                Irq.Poll(c, m);
            }
            c.A2 = unchecked(c.A2 - 1u);
            c.V1 = unchecked(2148073472u);
        }
        c.V1 = unchecked(c.V1 - 584u);
        c.V0 = c.A0 >> 3;
        c.V0 = c.V0 << 1;
        c.V0 = unchecked(c.V0 + c.V1);
        c.V1 = (uint)m.ReadU16(c.V0 + 0u);
        // Positive exponents shift left and mask to 16 bits, so high bits are lost; zero or
        // negative exponents shift right by -A2.
        if ((int)c.A2 > 0)
        {
            c.V0 = c.V1 << (int)(c.A2 & 0x1F);
            c.V0 = c.V0 & 65535u;
            return;
        }
        c.V0 = unchecked(0u - c.A2);
        c.V0 = (uint)((int)c.V1 >> (int)(c.V0 & 0x1F));
        c.V0 = c.V0 & 65535u;
    }

    /// <summary>
    /// Gets a value from the routine at 2147985720 with A0 = byte A1+14, and writes it to the byte
    /// at A0 when A0 is nonzero. That byte is the handle read by gt2_main_race_func3B,
    /// gt2_main_race_func35_2 and gt2_main_task021033. A negative value is stored too and ends the
    /// method. Otherwise the slot at 2149515264 - 416 + 40 * handle gets byte 1 at +8 and owner
    /// word A0 at +28, the word the other handle methods compare against. The routine at 2147986068
    /// is then called with the handle and A1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func35_1(CpuContext c, IMemory m)
    {
        c.SP = unchecked(c.SP - 32u);
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A1;
        m.WriteU32(c.SP + 24u, c.RA);
        c.A0 = (uint)m.ReadU8(c.S1 + 14u);
        c.RA = unchecked(2147984832u);
        Dispatcher.Call(c, m, 2147985720u);
        if (c.S0 != 0u)
        {
            m.WriteU8(c.S0 + 0u, (byte)c.V0);
        }
        if ((int)c.V0 < 0)
        {
            c.A0 = c.V0;
        }
        else
        {
            c.A0 = c.V0;
            c.V0 = unchecked(2149515264u);
            c.V0 = unchecked(c.V0 - 416u);
            c.V1 = unchecked(c.A0 << 2);
            c.V1 = unchecked(c.V1 + c.A0);
            c.V1 = unchecked(c.V1 << 3);
            c.V1 = unchecked(c.V1 + c.V0);
            c.V0 = 1u;
            c.A1 = c.S1;
            m.WriteU8(c.V1 + 8u, (byte)c.V0);
            m.WriteU32(c.V1 + 28u, c.S0);
            c.RA = unchecked(2147984896u);
            Dispatcher.Call(c, m, 2147986068u);
        }
        c.RA = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = unchecked(c.SP + 32u);
    }

    /// <summary>
    /// Uses the same lookup as gt2_main_race_func3B: a negative handle returns at once, and the
    /// slot's +4 byte is held at 1 and then restored. Only when the owner word at +20 equals A0
    /// does A1's low byte go to slot +3.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func35_2(CpuContext c, IMemory m)
    {
        c.V0 = (uint)(sbyte)m.ReadU8(c.A0);
        c.A3 = unchecked(2149515264u);
        if ((int)c.V0 < 0)
        {
            c.A3 = unchecked(c.A3 - 416u);
            return;
        }
        c.A3 = unchecked(c.A3 - 416u);
        c.V1 = unchecked(c.A3 + 8u);
        c.At = unchecked(c.V0 << 2);
        c.At = unchecked(c.At + c.V0);
        c.V0 = unchecked(c.At << 3);
        c.V0 = unchecked(c.V0 + c.V1);
        c.T0 = 1u;
        c.V1 = (uint)m.ReadU8(c.V0 + 4u);
        m.WriteU8(c.V0 + 4u, (byte)c.T0);
        c.T0 = m.ReadU32(c.V0 + 20u);
        if (c.T0 == c.A0)
        {
            m.WriteU8(c.V0 + 3u, (byte)c.A1);
        }
        m.WriteU8(c.V0 + 4u, (byte)c.V1);
    }

    /// <summary>
    /// Uses the same slot table, addressed from 2149515264 - 408, which equals the -416 + 8 base of
    /// the other handle methods. On an owner match it sets the +4 byte to 2, stores A1's low half
    /// at +12 and sets bit 0 of the +5 byte. The final write then puts back the +4 byte saved on
    /// entry, replacing both the temporary 1 and the 2.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_task021033(CpuContext c, IMemory m)
    {
        c.V0 = (uint)(sbyte)m.ReadU8(c.A0);
        c.V1 = unchecked(2149515264u);
        if ((int)c.V0 < 0)
        {
            c.V1 = unchecked(c.V1 - 408u);
            return;
        }
        c.V1 = unchecked(c.V1 - 408u);
        c.At = unchecked(c.V0 << 2);
        c.At = unchecked(c.At + c.V0);
        c.V0 = unchecked(c.At << 3);
        c.V0 = unchecked(c.V0 + c.V1);
        c.T0 = 1u;
        c.V1 = (uint)m.ReadU8(c.V0 + 4u);
        m.WriteU8(c.V0 + 4u, (byte)c.T0);
        c.T0 = m.ReadU32(c.V0 + 20u);
        if (c.T0 != c.A0)
        {
            c.T1 = 2u;
        }
        else
        {
            c.T1 = 2u;
            m.WriteU8(c.V0 + 4u, (byte)c.T1);
            c.T1 = (uint)m.ReadU8(c.V0 + 5u);
            m.WriteU16(c.V0 + 12u, (ushort)c.A1);
            c.T1 = c.T1 | 1u;
            m.WriteU8(c.V0 + 5u, (byte)c.T1);
        }
        m.WriteU8(c.V0 + 4u, (byte)c.V1);
    }
}
