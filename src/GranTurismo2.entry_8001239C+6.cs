using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Copies 1116 bytes from 0x800A9500+0x1B4 (0x800B0000 minus 0x6B00) to the address in A0. It
    /// then calls 0x80031440 with A0 still holding that destination start. The loop moves 0x450
    /// bytes in 69 passes of 16, and the tail adds 12.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001239C(CpuContext c, IMemory m)
    {
        c.SP -= 24;
        // RA is saved because the call below overwrites it. It is reloaded from SP+16 before the
        // return.
        m.WriteU32(c.SP + 16, c.RA);
        c.A1 = c.A0;
        c.V0 = 0x800B0000;
        c.V0 -= 0x6B00;
        c.V1 = c.V0 + 0x01B4;
        c.V0 = c.V0 + 0x0604;
        while (true)
        {
            c.A2 = m.ReadU32(c.V1 + 0x0000);
            c.A3 = m.ReadU32(c.V1 + 0x0004);
            c.T0 = m.ReadU32(c.V1 + 0x0008);
            c.T1 = m.ReadU32(c.V1 + 0x000C);
            m.WriteU32(c.A1 + 0x0000, c.A2);
            m.WriteU32(c.A1 + 0x0004, c.A3);
            m.WriteU32(c.A1 + 0x0008, c.T0);
            m.WriteU32(c.A1 + 0x000C, c.T1);
            c.V1 = c.V1 + 0x0010;
            if (c.V1 == c.V0)
            {
                break;
            }
            c.A1 = c.A1 + 0x0010;
            Irq.Poll(c, m);
        }
        // The break skips this destination step, so the step is made here before the 12-byte tail.
        c.A1 = c.A1 + 0x0010;
        c.A2 = m.ReadU32(c.V1 + 0x0000);
        c.A3 = m.ReadU32(c.V1 + 0x0004);
        c.T0 = m.ReadU32(c.V1 + 0x0008);
        m.WriteU32(c.A1 + 0x0000, c.A2);
        m.WriteU32(c.A1 + 0x0004, c.A3);
        m.WriteU32(c.A1 + 0x0008, c.T0);
        c.RA = 0x80012400;
        Dispatcher.Call(c, m, 0x80031440);
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// The first call pair runs on every entry. The rest runs only while the word at
    /// 0x80030000-0xB4C is zero, and that word is set to 1 before any later call, so the rest runs
    /// once.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80012410(CpuContext c, IMemory m)
    {
        c.SP -= 24;
        m.WriteU32(c.SP + 20, c.RA);
        // S0 carries the byte test across the calls below, so the caller's value is saved and
        // restored.
        m.WriteU32(c.SP + 16, c.S0);
        c.RA = 0x80012420;
        Dispatcher.Call(c, m, 0x800122C4);
        c.A0 = c.V0;
        c.RA = 0x80012428;
        Dispatcher.Call(c, m, 0x8003FE4C);
        c.A0 = 0x80030000;
        c.V0 = m.ReadU32(c.A0 - 0x0B4C);
        if (c.V0 != 0)
        {
            c.V0 = 0x800B0000;
        }
        else
        {
            c.V0 = 0x800B0000;
            c.V0 = (uint)(m.ReadU8(c.V0 - 0x6AE4));
            c.V1 = 1;
            // S0 becomes 1 when the byte at 0x800B0000-0x6AE4 is nonzero, and 0 otherwise.
            c.V0 = (uint)((0 < c.V0) ? 1 : 0);
            c.S0 = c.V0;
            c.V0 = (uint)(c.S0 ^ c.V1);
            // V0 is S0 xor 1, so the calls through 0x80012304 and 0x80012360 run only when S0 is
            // 0. The flag word is written on both paths.
            if (c.V0 == 0)
            {
                m.WriteU32(c.A0 - 0x0B4C, c.V1);
            }
            else
            {
                m.WriteU32(c.A0 - 0x0B4C, c.V1);
                c.RA = 0x80012460;
                Dispatcher.Call(c, m, 0x80012304);
                c.A0 = c.V0;
                c.RA = 0x80012468;
                Dispatcher.Call(c, m, 0x8003FE14);
                c.RA = 0x80012470;
                Dispatcher.Call(c, m, 0x80012360);
                c.A0 = c.V0;
                c.RA = 0x80012478;
                Dispatcher.Call(c, m, 0x8003FDE0);
            }
            // This pair runs only when S0 is 1, so exactly one of the two pairs runs.
            if (c.S0 != 0)
            {
                c.RA = 0x80012488;
                Dispatcher.Call(c, m, 0x800122D0);
                c.A0 = c.V0;
                c.RA = 0x80012490;
                Dispatcher.Call(c, m, 0x8003FE14);
                c.RA = 0x80012498;
                Dispatcher.Call(c, m, 0x8001236C);
                c.A0 = c.V0;
                c.RA = 0x800124A0;
                Dispatcher.Call(c, m, 0x8003FDE0);
            }
        }
        c.RA = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Calls 0x800163B8 with the word at 0x800B0000-0x5E1C, 1 and 0x1000. It then clears the
    /// halfword at +2 of the record returned by 0x80012360, the same field entry_800124E8
    /// increments.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800124B0(CpuContext c, IMemory m)
    {
        c.SP -= 24;
        c.V0 = 0x800B0000;
        c.A1 = 1;
        c.A0 = m.ReadU32(c.V0 - 0x5E1C);
        m.WriteU32(c.SP + 16, c.RA);
        c.A2 = 0x1000;
        c.RA = 0x800124CC;
        Dispatcher.Call(c, m, 0x800163B8);
        c.RA = 0x800124D4;
        Dispatcher.Call(c, m, 0x80012360);
        m.WriteU16(c.V0 + 2, 0);
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800124E8(CpuContext c, IMemory m)
    {
        c.SP -= 40;
        c.A0 = 0x800B0000;
        c.A0 -= 0x6B00;
        c.A0 = c.A0 + 0x0CC8;
        m.WriteU32(c.SP + 32, c.RA);
        // A1 points at a scratch area at SP+16 in this 40-byte frame, below the RA slot at SP+32.
        c.A1 = c.SP + 16;
        c.RA = 0x80012504;
        Dispatcher.Call(c, m, 0x80014074);
        c.RA = 0x8001250C;
        Dispatcher.Call(c, m, 0x80012360);
        c.V1 = (uint)(m.ReadU16(c.V0 + 2));
        c.V1 = c.V1 + 1;
        // The count is stored back as 16 bits, so 0xFFFF wraps to 0.
        m.WriteU16(c.V0 + 2, (ushort)c.V1);
        c.RA = m.ReadU32(c.SP + 32);
        c.SP = c.SP + 40;
    }

    /// <summary>
    /// Returns 0 when the byte at 0x800A9500+0x1C is nonzero. Otherwise it returns 1 when the
    /// pointer at +0xCE4 is null. When the pointer is set, it returns 1 only if the halfword at
    /// +0xC of the pointed record is above zero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001252C(CpuContext c, IMemory m)
    {
        c.V0 = 0x800B0000;
        c.V1 = c.V0 - 0x6B00;
        c.V0 = (uint)(m.ReadU8(c.V1 + 0x001C));
        if (c.V0 != 0)
        {
            c.V0 = 0;
            return;
        }
        c.V0 = 0;
        c.V0 = m.ReadU32(c.V1 + 0x0CE4);
        if (c.V0 != 0)
        {
            c.V0 = (uint)(m.ReadU16(c.V0 + 0x000C));
            // The halfword is zero-extended, so any nonzero value counts as above zero.
            c.V0 = (uint)((0 < c.V0) ? 1 : 0);
            return;
        }
        c.V0 = 1;
    }

    /// <summary>
    /// Advances a four-entry ring at 0x801D5E88. The signed halfword at +0xFE is the next index,
    /// and the one at +0xFC is a count capped at 4. From index 3 and count 4, the fields become 0
    /// and 4. The new index is returned in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80012570(CpuContext c, IMemory m)
    {
        c.V0 = 0x801D0000;
        c.V0 = c.V0 - 0x6720;
        c.V1 = 0xC5A8;
        c.A1 = (uint)(c.V0 + c.V1);
        c.V0 = 4;
        c.A0 = (uint)(short)(m.ReadU16(c.A1 + 0x00FE));
        c.V1 = (uint)(short)(m.ReadU16(c.A1 + 0x00FC));
        c.A0 = c.A0 + 1;
        // The index resets only when the increment gives exactly 4.
        if (c.A0 == c.V0)
        {
            c.A0 = 0;
        }
        c.V1 = c.V1 + 1;
        c.V0 = (uint)(((int)c.V1 < (int)4) ? 1 : 0);
        if (c.V0 != 0)
        {
            c.V0 = c.A0;
        }
        else
        {
            c.V0 = c.A0;
            c.V1 = 4;
        }
        m.WriteU16(c.A1 + 0x00FE, (ushort)c.A0);
        m.WriteU16(c.A1 + 0x00FC, (ushort)c.V1);
    }

    /// <summary>
    /// Once the count at +0xFC has reached 4, this reorders the ring at 0x801D5E88 so the entry at
    /// the stored index moves to slot 0. Entries are 4348 (0x10FC) bytes, starting at +0x100. The
    /// stack buffer holds four of them, 4 × 4348 = 17392 bytes.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800125BC(CpuContext c, IMemory m)
    {
        c.V0 = 0x801D0000;
        c.V0 = c.V0 - 0x6720;
        c.V1 = 0xC5A8;
        c.T2 = (uint)(c.V0 + c.V1);
        c.T1 = (uint)(short)(m.ReadU16(c.T2 + 0x00FC));
        c.A2 = (uint)(short)(m.ReadU16(c.T2 + 0x00FE));
        c.V0 = (uint)(((int)c.T1 < (int)4) ? 1 : 0);
        if (c.V0 != 0)
        {
            // The frame is reserved on both paths, so the single SP restore at the end balances
            // it.
            c.SP -= 17392;
        }
        else
        {
            c.SP -= 17392;
            if ((int)c.T1 <= 0)
            {
                c.A3 = 0;
            }
            else
            {
                c.A3 = 0;
                c.T0 = c.SP;
                // (a<<4 + a)<<6 is a*1088, minus a gives a*1087, and <<2 gives a*4348. So index 2
                // starts 8696 bytes past T2.
                c.V0 = (uint)(c.A2 << 4);
                c.V0 = (uint)(c.V0 + c.A2);
                c.V0 = (uint)(c.V0 << 6);
                c.V0 = (uint)(c.V0 - c.A2);
                c.V0 = (uint)(c.V0 << 2);
                c.A0 = (uint)(c.V0 + c.T2);
                while (true)
                {
                    c.V1 = c.T0;
                    c.V0 = c.A0 + 0x0100;
                    // Each entry copies 0x10F0 bytes in 16-byte passes plus a 12-byte tail, 4348
                    // bytes in all, which matches the entry stride.
                    c.A1 = c.A0 + 0x11F0;
                    while (true)
                    {
                        c.T3 = m.ReadU32(c.V0 + 0x0000);
                        c.T4 = m.ReadU32(c.V0 + 0x0004);
                        c.T5 = m.ReadU32(c.V0 + 0x0008);
                        c.T6 = m.ReadU32(c.V0 + 0x000C);
                        m.WriteU32(c.V1 + 0x0000, c.T3);
                        m.WriteU32(c.V1 + 0x0004, c.T4);
                        m.WriteU32(c.V1 + 0x0008, c.T5);
                        m.WriteU32(c.V1 + 0x000C, c.T6);
                        c.V0 = c.V0 + 0x0010;
                        if (c.V0 == c.A1)
                        {
                            break;
                        }
                        c.V1 = c.V1 + 0x0010;
                        Irq.Poll(c, m);
                    }
                    c.V1 = c.V1 + 0x0010;
                    c.T3 = m.ReadU32(c.V0 + 0x0000);
                    c.T4 = m.ReadU32(c.V0 + 0x0004);
                    c.T5 = m.ReadU32(c.V0 + 0x0008);
                    m.WriteU32(c.V1 + 0x0000, c.T3);
                    m.WriteU32(c.V1 + 0x0004, c.T4);
                    m.WriteU32(c.V1 + 0x0008, c.T5);
                    c.A2 = c.A2 + 1;
                    c.V0 = (uint)(((int)c.A2 < (int)4) ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        c.A0 = c.A0 + 0x10FC;
                    }
                    else
                    {
                        // After slot 3, the index wraps to 0 and A0 returns to T2, so the stack
                        // receives the ring in order starting from the stored index.
                        c.A0 = c.A0 + 0x10FC;
                        c.A0 = c.T2;
                        c.A2 = 0;
                    }
                    c.A3 = c.A3 + 1;
                    // T1 passes are made, and the stack destination grows by 4348 bytes each pass.
                    c.V0 = (uint)(((int)c.A3 < (int)c.T1) ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    c.T0 = c.T0 + 0x10FC;
                    Irq.Poll(c, m);
                }
                c.T0 = c.T0 + 0x10FC;
            }
            c.A3 = c.T2 + 0x0100;
            c.A2 = 3;
            c.A0 = c.SP;
            // A2 counts from 3 down to -1, so exactly four entries are copied back from the stack
            // to T2+0x100 in order.
            c.T0 = 0xFFFFFFFF;
            while (true)
            {
                c.V1 = c.A3;
                c.V0 = c.A0;
                c.A1 = c.A0 + 0x10F0;
                while (true)
                {
                    c.T3 = m.ReadU32(c.V0 + 0x0000);
                    c.T4 = m.ReadU32(c.V0 + 0x0004);
                    c.T5 = m.ReadU32(c.V0 + 0x0008);
                    c.T6 = m.ReadU32(c.V0 + 0x000C);
                    m.WriteU32(c.V1 + 0x0000, c.T3);
                    m.WriteU32(c.V1 + 0x0004, c.T4);
                    m.WriteU32(c.V1 + 0x0008, c.T5);
                    m.WriteU32(c.V1 + 0x000C, c.T6);
                    c.V0 = c.V0 + 0x0010;
                    if (c.V0 == c.A1)
                    {
                        break;
                    }
                    c.V1 = c.V1 + 0x0010;
                    Irq.Poll(c, m);
                }
                c.V1 = c.V1 + 0x0010;
                c.T3 = m.ReadU32(c.V0 + 0x0000);
                c.T4 = m.ReadU32(c.V0 + 0x0004);
                c.T5 = m.ReadU32(c.V0 + 0x0008);
                m.WriteU32(c.V1 + 0x0000, c.T3);
                m.WriteU32(c.V1 + 0x0004, c.T4);
                m.WriteU32(c.V1 + 0x0008, c.T5);
                c.A3 = c.A3 + 0x10FC;
                c.A2 = c.A2 - 1;
                if (c.A2 == c.T0)
                {
                    break;
                }
                c.A0 = c.A0 + 0x10FC;
                Irq.Poll(c, m);
            }
            c.A0 = c.A0 + 0x10FC;
            // The entry that was at the stored index now sits in slot 0, so the next index is
            // reset to 0.
            m.WriteU16(c.T2 + 0x00FE, 0);
        }
        c.V0 = 0x80030000;
        // This block runs only when the byte at 0x80030000-0xB50 is nonzero, and it sets the byte
        // just after it to 1.
        c.V0 = (uint)(m.ReadU8(c.V0 - 0x0B50));
        if (c.V0 != 0)
        {
            c.V1 = 0x80030000;
            c.V0 = 1;
            m.WriteU8(c.V1 - 0x0B4F, (byte)c.V0);
            c.V0 = 0x800B0000;
            c.V0 -= 0x6B00;
            c.A2 = c.V0 + 0x0004;
            c.V1 = c.V0 + 0x0CC8;
            c.V0 = c.V0 + 0x0188;
            c.A0 = c.V1;
            // With base 0x800A9500, the source runs from base+0x188 up to base+0xCC8, which is
            // where the destination begins. The 2880 bytes (0xB40, 180 passes) are therefore
            // copied forward without overlap.
            while (true)
            {
                c.T3 = m.ReadU32(c.V0 + 0x0000);
                c.T4 = m.ReadU32(c.V0 + 0x0004);
                c.T5 = m.ReadU32(c.V0 + 0x0008);
                c.T6 = m.ReadU32(c.V0 + 0x000C);
                m.WriteU32(c.V1 + 0x0000, c.T3);
                m.WriteU32(c.V1 + 0x0004, c.T4);
                m.WriteU32(c.V1 + 0x0008, c.T5);
                m.WriteU32(c.V1 + 0x000C, c.T6);
                c.V0 = c.V0 + 0x0010;
                if (c.V0 == c.A0)
                {
                    break;
                }
                c.V1 = c.V1 + 0x0010;
                Irq.Poll(c, m);
            }
            c.V1 = c.V1 + 0x0010;
            c.V0 = 0x801D0000;
            c.V0 = c.V0 - 0x6720;
            c.V1 = 0xBF7C;
            c.V0 = (uint)(c.V0 + c.V1);
            c.A0 = c.V0 + 0x012C;
            c.V1 = c.V0 + 0x005C;
            // The word at base+4 is copied to base+8.
            c.V0 = m.ReadU32(c.A2 + 0x0000);
            c.A1 = c.A0;
            m.WriteU32(c.A2 + 0x0004, c.V0);
            // Copies 0xD0 bytes (208, 13 passes) from 0x801D585C+0x5C up to +0x12C, which is where
            // the destination starts.
            while (true)
            {
                c.T3 = m.ReadU32(c.V1 + 0x0000);
                c.T4 = m.ReadU32(c.V1 + 0x0004);
                c.T5 = m.ReadU32(c.V1 + 0x0008);
                c.T6 = m.ReadU32(c.V1 + 0x000C);
                m.WriteU32(c.A0 + 0x0000, c.T3);
                m.WriteU32(c.A0 + 0x0004, c.T4);
                m.WriteU32(c.A0 + 0x0008, c.T5);
                m.WriteU32(c.A0 + 0x000C, c.T6);
                c.V1 = c.V1 + 0x0010;
                if (c.V1 == c.A1)
                {
                    break;
                }
                c.A0 = c.A0 + 0x0010;
                Irq.Poll(c, m);
            }
            c.A0 = c.A0 + 0x0010;
            c.A0 = 0x801D0000;
            c.A0 = c.A0 - 0x6720;
            c.V0 = 0xC0A8;
            c.V0 = (uint)(c.A0 + c.V0);
            c.V1 = 2;
            m.WriteU8(c.V0 + 0x008E, (byte)c.V1);
            c.V1 = 0x0001;
            c.V1 = c.V1 << 16;
            c.V1 = (uint)(c.V1 | 0x519A);
            c.V0 = 0x0001;
            c.V0 = c.V0 << 16;
            c.V0 = (uint)(c.V0 | 0x4FDA);
            c.V1 = (uint)(c.A0 + c.V1);
            c.A0 = (uint)(c.A0 + c.V0);
            c.V0 = (uint)(c.A0 | c.V1);
            c.V0 &= 0x3;
            // The source at +0x14FDA ends 0x1C0 (448) bytes later at +0x1519A, where the
            // destination begins. Whole-word copies are used only when both addresses are 4-byte
            // aligned. Otherwise each word is assembled with left and right partial accesses. Both
            // paths move 448 bytes in 28 passes.
            if (c.V0 == 0)
            {
                c.V0 = c.A0 + 0x01C0;
                while (true)
                {
                    c.T3 = m.ReadU32(c.A0 + 0x0000);
                    c.T4 = m.ReadU32(c.A0 + 0x0004);
                    c.T5 = m.ReadU32(c.A0 + 0x0008);
                    c.T6 = m.ReadU32(c.A0 + 0x000C);
                    m.WriteU32(c.V1 + 0x0000, c.T3);
                    m.WriteU32(c.V1 + 0x0004, c.T4);
                    m.WriteU32(c.V1 + 0x0008, c.T5);
                    m.WriteU32(c.V1 + 0x000C, c.T6);
                    c.A0 = c.A0 + 0x0010;
                    if (c.A0 == c.V0)
                    {
                        break;
                    }
                    c.V1 = c.V1 + 0x0010;
                    Irq.Poll(c, m);
                }
                c.V1 = c.V1 + 0x0010;
            }
            else
            {
                c.V0 = c.A0 + 0x01C0;
                while (true)
                {
                    c.T3 = m.ReadWordLeft(c.T3, c.A0 + 3);
                    c.T3 = m.ReadWordRight(c.T3, c.A0 + 0);
                    c.T4 = m.ReadWordLeft(c.T4, c.A0 + 7);
                    c.T4 = m.ReadWordRight(c.T4, c.A0 + 4);
                    c.T5 = m.ReadWordLeft(c.T5, c.A0 + 11);
                    c.T5 = m.ReadWordRight(c.T5, c.A0 + 8);
                    c.T6 = m.ReadWordLeft(c.T6, c.A0 + 15);
                    c.T6 = m.ReadWordRight(c.T6, c.A0 + 12);
                    m.WriteWordLeft(c.V1 + 3, c.T3);
                    m.WriteWordRight(c.V1 + 0, c.T3);
                    m.WriteWordLeft(c.V1 + 7, c.T4);
                    m.WriteWordRight(c.V1 + 4, c.T4);
                    m.WriteWordLeft(c.V1 + 11, c.T5);
                    m.WriteWordRight(c.V1 + 8, c.T5);
                    m.WriteWordLeft(c.V1 + 15, c.T6);
                    m.WriteWordRight(c.V1 + 12, c.T6);
                    c.A0 = c.A0 + 0x0010;
                    if (c.A0 == c.V0)
                    {
                        break;
                    }
                    c.V1 = c.V1 + 0x0010;
                    Irq.Poll(c, m);
                }
                c.V1 = c.V1 + 0x0010;
            }
        }
        c.SP = c.SP + 17392;
    }
}
