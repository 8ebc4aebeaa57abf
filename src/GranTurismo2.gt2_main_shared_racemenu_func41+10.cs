/*
 * Fills fixed-layout records in memory through the CPU context c and memory m. Methods that change
 * s-registers save them in a stack frame and restore them before returning. gt2_main_func43 sets
 * the 32 signed bytes at +20 of a block to -1 and clears its +52 halfword. gt2_main_func40 then
 * advances those bytes from a position measured against the block's +16 total, and gt2_main_func41
 * reads them back to emit one entry per byte. The arcaderace methods share a second record: funcE0
 * fills it, funcF0 and func10_0 reset its +34 counter from a lookup on its +28 word,
 * gt2_main_race_func1D reloads +34 from +36, and func11_0 steps it.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Fills the four-corner record whose address the 0x8007E0B0 helper returns, using the source
    /// block in A0, the caller's A1 (passed to that helper) and start coordinates in A2 and A3.
    /// Nothing is written when the halfword at +24 is -1. One coordinate range starts from A2 and
    /// spans the +0 length, moved outward at both ends by a share of that length. The other runs
    /// from A3 to A3 plus the +2 halfword.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_racemenu_func41(RecompOne.Runtime.Context.CpuContext c, IMemory m)
    {
        c.SP -= 64u;
        m.WriteU32(c.SP + 32u, c.S2);
        // S2 keeps the block pointer across the three helper calls.
        c.S2 = c.A0;
        m.WriteU32(c.SP + 60u, c.RA);
        m.WriteU32(c.SP + 56u, c.FP);
        m.WriteU32(c.SP + 52u, c.S7);
        m.WriteU32(c.SP + 48u, c.S6);
        m.WriteU32(c.SP + 44u, c.S5);
        m.WriteU32(c.SP + 40u, c.S4);
        m.WriteU32(c.SP + 36u, c.S3);
        m.WriteU32(c.SP + 28u, c.S1);
        m.WriteU32(c.SP + 24u, c.S0);
        // The +16 word is parked at SP+16 so that its address can be passed to both
        // 0x8008B548-style calls below; a negative +24 swaps in the +20 word instead.
        c.V0 = m.ReadU32(c.S2 + 16u);
        c.S7 = c.A3;
        m.WriteU32(c.SP + 16u, c.V0);
        c.V0 = unchecked((uint)-1);
        c.T0 = (uint)(short)m.ReadU16(c.S2);
        c.FP = (uint)(short)m.ReadU16(c.S2 + 2u);
        c.A3 = (uint)(short)m.ReadU16(c.S2 + 24u);
        c.S6 = (uint)(short)m.ReadU16(c.S2 + 4u);
        // A value of -1 at +24 means skip: only the frame is restored.
        if (c.A3 == c.V0)
        {
            c.A0 = c.A1;
        }
        else
        {
            c.A0 = c.A1;
            c.V0 = c.S6;
            // S5 is the share numerator. A non-negative +24 counts down from the +4 total: total
            // 10 and +24 = 4 give 6. A negative one counts from the other end: total 10 and -3
            // give 11 - 3 = 8.
            if ((int)c.A3 >= 0)
            {
                c.S5 = unchecked(c.V0 - c.A3);
            }
            else
            {
                c.S5 = unchecked(c.V0 - c.A3);
                c.V0 = unchecked(c.V0 + 1u);
                c.V1 = m.ReadU32(c.S2 + 20u);
                c.S5 = unchecked(c.V0 + c.A3);
                m.WriteU32(c.SP + 16u, c.V1);
            }
            // Bit 0 of the +6 halfword picks the anchor: clear starts the range at A2 (A2 to A2 +
            // length), set ends it at A2 (A2 - length to A2).
            c.V0 = (uint)m.ReadU16(c.S2 + 6u);
            c.V0 = c.V0 & 1u;
            if (c.V0 == 0u)
            {
                c.S3 = unchecked(c.A2 - c.T0);
                c.S3 = c.A2;
                c.S4 = unchecked(c.S3 + c.T0);
            }
            else
            {
                c.S3 = unchecked(c.A2 - c.T0);
                c.S4 = c.A2;
            }
            // The extra spread is length * S5 / total, signed and truncated toward zero. Length
            // 100, S5 6 and total 10 give 60, so a range starting at 50 becomes -10 to 210.
            c.LO = unchecked((uint)((long)(int)c.T0 * (long)(int)c.S5));
            c.HI = unchecked((uint)(((ulong)((long)(int)c.T0 * (long)(int)c.S5)) >> 32));
            c.V1 = c.LO;
            if (c.S6 != 0u)
            {
                // Only 0x80000000 / -1 overflows a signed quotient, so that pair is given
                // 0x80000000 with remainder 0.
                if (c.V1 != 2147483648u || c.S6 != unchecked((uint)-1))
                {
                    c.LO = unchecked((uint)((int)c.V1 / (int)c.S6));
                    c.HI = unchecked((uint)((int)c.V1 % (int)c.S6));
                }
                else
                {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                }
            }
            c.V0 = c.LO;
            c.S3 = unchecked(c.S3 - c.V0);
            c.S4 = unchecked(c.S4 + c.V0);
            c.RA = 2147925936u;
            // The returned V0 becomes S0, the base of every store below.
            Dispatcher.Call(c, m, 0x8007E0B0u);
            c.A0 = unchecked(c.S2 + 8u);
            c.S1 = unchecked(c.SP + 16u);
            c.A1 = c.S1;
            c.A2 = c.S5;
            c.A3 = c.S6;
            c.S0 = c.V0;
            c.RA = 2147925964u;
            // Both 0x8006B548 calls take the block address plus 8 or plus 12, the address of the
            // parked word, and the pair S5 and the +4 total. The results become the words at
            // +0/+16 and +8/+24.
            Dispatcher.Call(c, m, 0x8006B548u);
            c.A0 = unchecked(c.S2 + 12u);
            c.A1 = c.S1;
            c.A2 = c.S5;
            c.A3 = c.S6;
            // Only the first result gets 0x38000000 ORed into its top byte; +8 and +24 keep the
            // second result as returned.
            c.V1 = 939524096u;
            c.V0 = c.V0 | c.V1;
            m.WriteU32(c.S0 + 16u, c.V0);
            m.WriteU32(c.S0, c.V0);
            c.RA = 2147926000u;
            Dispatcher.Call(c, m, 0x8006B548u);
            m.WriteU32(c.S0 + 24u, c.V0);
            m.WriteU32(c.S0 + 8u, c.V0);
            // Corner halfwords: (S3, A3) at +4/+6, (S4, A3) at +12/+14, (S3, A3 plus the +2
            // halfword) at +20/+22, and (S4, that same sum) at +28/+30.
            c.V0 = unchecked(c.S7 + c.FP);
            m.WriteU16(c.S0 + 20u, (ushort)c.S3);
            m.WriteU16(c.S0 + 4u, (ushort)c.S3);
            m.WriteU16(c.S0 + 28u, (ushort)c.S4);
            m.WriteU16(c.S0 + 12u, (ushort)c.S4);
            m.WriteU16(c.S0 + 14u, (ushort)c.S7);
            m.WriteU16(c.S0 + 6u, (ushort)c.S7);
            m.WriteU16(c.S0 + 30u, (ushort)c.V0);
            m.WriteU16(c.S0 + 22u, (ushort)c.V0);
        }
        c.RA = m.ReadU32(c.SP + 60u);
        c.FP = m.ReadU32(c.SP + 56u);
        c.S7 = m.ReadU32(c.SP + 52u);
        c.S6 = m.ReadU32(c.SP + 48u);
        c.S5 = m.ReadU32(c.SP + 44u);
        c.S4 = m.ReadU32(c.SP + 40u);
        c.S3 = m.ReadU32(c.SP + 36u);
        c.S2 = m.ReadU32(c.SP + 32u);
        c.S1 = m.ReadU32(c.SP + 28u);
        c.S0 = m.ReadU32(c.SP + 24u);
        c.SP += 64u;
    }

    /// <summary>
    /// Resets a progress block. It clears the +52 halfword, which func40 and func41 need to be
    /// non-negative before doing anything, and writes 0xFF to each byte from +51 down to +20.
    /// func40 treats a negative byte as not yet started.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_func43(RecompOne.Runtime.Context.CpuContext c, IMemory m)
    {
        m.WriteU16(c.A0 + 52u, (ushort)0);
        c.V1 = unchecked((uint)-1);
        c.V0 = 31u;
        c.A0 = unchecked(c.A0 + c.V0);
        // V0 runs from 31 down to 0, and each write happens before the test, so exactly 32 bytes
        // are set.
        while (true)
        {
            m.WriteU8(c.A0 + 20u, (byte)c.V1);
            c.V0 = unchecked(c.V0 - 1u);
            if ((int)c.V0 < 0) break;
            c.A0 = unchecked(c.A0 - 1u);
            Irq.Poll(c, m);
        }
        c.A0 = unchecked(c.A0 - 1u);
    }

    /// <summary>
    /// Advances the 32 entry bytes at +20 from the position in A1, measured against the total in
    /// the +16 word, and returns at once while +52 is negative. It takes d = total - A1, clamped to
    /// 0..total, and computes value = d * d / total. Entry i leaves the -1 state once value reaches
    /// (i * total) &gt;&gt; 5, and a started entry counts up to 24.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_func40(RecompOne.Runtime.Context.CpuContext c, IMemory m)
    {
        c.V0 = (uint)(short)m.ReadU16(c.A0 + 52u);
        if ((int)c.V0 < 0) return;
        c.V1 = m.ReadU32(c.A0 + 16u);
        // The clamp makes d at least 0 and at most the total: total 1000 and A1 400 give d = 600.
        c.A1 = unchecked(c.V1 - c.A1);
        if ((int)c.A1 >= 0)
        {
            c.V0 = (uint)((int)c.V1 < (int)c.A1 ? 1 : 0);
        }
        else
        {
            c.V0 = (uint)((int)c.V1 < (int)c.A1 ? 1 : 0);
            c.A1 = 0u;
            c.V0 = (uint)((int)c.V1 < (int)c.A1 ? 1 : 0);
        }
        if (c.V0 == 0u)
        {
            c.V0 = 39999u;
        }
        else
        {
            c.V0 = 39999u;
            c.A1 = c.V1;
        }
        // Totals above 39999, compared unsigned, are squared in scaled steps so the product fits
        // in 32 bits: d * (d >> 8) / (total >> 8). Total 60000 and d 30000 give 30000 * 117 / 234
        // = 15000, the same as 30000² / 60000.
        c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
        if (c.V0 != 0u)
        {
            c.LO = unchecked((uint)((long)(int)c.A1 * (long)(int)c.A1));
            c.HI = unchecked((uint)(((ulong)((long)(int)c.A1 * (long)(int)c.A1)) >> 32));
            if ((int)c.A1 >= 0)
            {
                c.V0 = c.A1;
            }
            else
            {
                c.V0 = c.A1;
                // Adding 255 before the arithmetic shift makes a negative d divide by 256 toward
                // zero.
                c.V0 = unchecked(c.A1 + 255u);
            }
            c.V0 = (uint)((int)c.V0 >> 8);
            c.LO = unchecked((uint)((long)(int)c.A1 * (long)(int)c.V0));
            c.HI = unchecked((uint)(((ulong)((long)(int)c.A1 * (long)(int)c.V0)) >> 32));
            c.A2 = c.LO;
            c.V0 = unchecked(c.V1 >> 8);
            if (c.V0 != 0u)
            {
                c.LO = unchecked(c.A2 / c.V0);
                c.HI = unchecked(c.A2 % c.V0);
            }
            c.A1 = c.LO;
            c.A3 = 0u;
        }
        else
        {
            // Smaller totals square directly: d 600 and total 1000 give 360000 / 1000 = 360.
            c.LO = unchecked((uint)((long)(int)c.A1 * (long)(int)c.A1));
            c.HI = unchecked((uint)(((ulong)((long)(int)c.A1 * (long)(int)c.A1)) >> 32));
            c.V0 = c.LO;
            if (c.V1 != 0u)
            {
                c.LO = unchecked(c.V0 / c.V1);
                c.HI = unchecked(c.V0 % c.V1);
            }
            c.A1 = c.LO;
            c.A3 = 0u;
        }
        c.T0 = 24u;
        c.A2 = unchecked(c.A0 + c.A3);
        while (true)
        {
            c.V0 = (uint)(sbyte)m.ReadU8(c.A2 + 20u);
            c.V1 = (uint)m.ReadU8(c.A2 + 20u);
            // A started entry rises by one per call and is set back to 24 when the increment
            // reaches 25, so it stays in 0..24.
            if ((int)c.V0 >= 0)
            {
                c.V0 = unchecked(c.V1 + 1u);
                m.WriteU8(c.A2 + 20u, (byte)c.V0);
                c.V0 = unchecked(c.V0 << 24);
                c.V0 = (uint)((int)c.V0 >> 24);
                c.V0 = (uint)((int)c.V0 < 25 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    m.WriteU8(c.A2 + 20u, (byte)c.T0);
                }
            }
            else
            {
                // With total 1000 and value 360, entry 11 (threshold 11000 >> 5 = 343) is set to
                // 0, while entry 12 (375) stays at -1. A newly started entry is only incremented
                // on the next call.
                c.V0 = unchecked(c.V1 + 1u);
                c.V0 = m.ReadU32(c.A0 + 16u);
                c.LO = unchecked((uint)((long)(int)c.A3 * (long)(int)c.V0));
                c.HI = unchecked((uint)(((ulong)((long)(int)c.A3 * (long)(int)c.V0)) >> 32));
                c.T1 = c.LO;
                c.V0 = unchecked(c.T1 >> 5);
                c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    m.WriteU8(c.A2 + 20u, (byte)0);
                }
            }
            c.A3 = unchecked(c.A3 + 1u);
            c.V0 = (uint)((int)c.A3 < 32 ? 1 : 0);
            if (c.V0 == 0u) break;
            c.A2 = unchecked(c.A0 + c.A3);
            Irq.Poll(c, m);
        }
        c.A2 = unchecked(c.A0 + c.A3);
    }

    /// <summary>
    /// Emits one entry per byte of the array at +20, and does nothing while +52 is negative. For
    /// each index it calls 0x8006B548 with the block address plus 12, the zero word at SP+16 and
    /// the pair 96, 128. For a started byte, a second call with the word at SP+20 and the pair 24 -
    /// byte, 24 replaces that result. The result goes to 0x8007D024 with the caller's A1, and the
    /// returned address gets four halfwords.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_func41(RecompOne.Runtime.Context.CpuContext c, IMemory m)
    {
        c.SP -= 64u;
        m.WriteU32(c.SP + 32u, c.S2);
        c.S2 = c.A0;
        m.WriteU32(c.SP + 56u, c.FP);
        // SP+20 receives 0x00D4D4D4, built from two halves, and SP+16 receives zero; both are
        // passed by address below.
        c.V0 = 13893632u;
        m.WriteU32(c.SP + 60u, c.RA);
        m.WriteU32(c.SP + 52u, c.S7);
        m.WriteU32(c.SP + 48u, c.S6);
        m.WriteU32(c.SP + 44u, c.S5);
        m.WriteU32(c.SP + 40u, c.S4);
        m.WriteU32(c.SP + 36u, c.S3);
        m.WriteU32(c.SP + 28u, c.S1);
        m.WriteU32(c.SP + 24u, c.S0);
        c.S3 = (uint)(short)m.ReadU16(c.S2);
        c.V0 = c.V0 | 54484u;
        m.WriteU32(c.SP + 20u, c.V0);
        m.WriteU32(c.SP + 16u, 0u);
        c.S6 = (uint)(short)m.ReadU16(c.S2 + 8u);
        c.V0 = (uint)(short)m.ReadU16(c.S2 + 52u);
        c.S5 = (uint)(short)m.ReadU16(c.S2 + 2u);
        if ((int)c.V0 < 0)
        {
            c.FP = c.A1;
        }
        else
        {
            c.FP = c.A1;
            c.S1 = 0u;
            c.S4 = unchecked(c.S2 + 12u);
            c.S7 = 24u;
            while (true)
            {
                c.A0 = c.S4;
                c.A1 = unchecked(c.SP + 16u);
                c.A2 = 96u;
                c.V0 = unchecked(c.S2 + c.S1);
                c.S0 = (uint)(sbyte)m.ReadU8(c.V0 + 20u);
                c.A3 = 128u;
                c.RA = 2147926516u;
                Dispatcher.Call(c, m, 0x8006B548u);
                // A byte of 24 gives a third argument of 0, and a byte just started at 0 gives 24.
                if ((int)c.S0 < 0)
                {
                    c.A0 = c.S4;
                }
                else
                {
                    c.A0 = c.S4;
                    c.A1 = unchecked(c.SP + 20u);
                    c.A2 = unchecked(c.S7 - c.S0);
                    c.A3 = 24u;
                    c.RA = 2147926540u;
                    Dispatcher.Call(c, m, 0x8006B548u);
                }
                c.A0 = c.FP;
                c.A1 = c.V0;
                c.RA = 2147926552u;
                Dispatcher.Call(c, m, 0x8007D024u);
                // The first halfword steps by the +8 halfword per entry, starting from +0: +0 = 10
                // and a step of 6 give 28 for entry 3. The other three halfwords are copied from
                // +2, +4 and +6.
                m.WriteU16(c.V0, (ushort)c.S3);
                m.WriteU16(c.V0 + 2u, (ushort)c.S5);
                c.V1 = (uint)m.ReadU16(c.S2 + 4u);
                m.WriteU16(c.V0 + 4u, (ushort)c.V1);
                c.V1 = (uint)m.ReadU16(c.S2 + 6u);
                c.S1 = unchecked(c.S1 + 1u);
                m.WriteU16(c.V0 + 6u, (ushort)c.V1);
                c.V0 = (uint)((int)c.S1 < 32 ? 1 : 0);
                if (c.V0 == 0u) break;
                c.S3 = unchecked(c.S3 + c.S6);
                Irq.Poll(c, m);
            }
            c.S3 = unchecked(c.S3 + c.S6);
        }
        c.RA = m.ReadU32(c.SP + 60u);
        c.FP = m.ReadU32(c.SP + 56u);
        c.S7 = m.ReadU32(c.SP + 52u);
        c.S6 = m.ReadU32(c.SP + 48u);
        c.S5 = m.ReadU32(c.SP + 44u);
        c.S4 = m.ReadU32(c.SP + 40u);
        c.S3 = m.ReadU32(c.SP + 36u);
        c.S2 = m.ReadU32(c.SP + 32u);
        c.S1 = m.ReadU32(c.SP + 28u);
        c.S0 = m.ReadU32(c.SP + 24u);
        c.SP += 64u;
    }

    /// <summary>
    /// Writes 26 twelve-byte records from A0: 25 computed ones and a final all-zero record at +300.
    /// Record i reads two signed halfwords from the table at 0x80093150 for v = (i * 4096 / 24)
    /// &amp; 4095. Entry v + 1024 goes to the +0 word and entry v to the +8 word, each multiplied
    /// by 1024, shifted right 12 and then left 8. The +4 word is 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_gt_race_func8(RecompOne.Runtime.Context.CpuContext c, IMemory m)
    {
        c.T1 = 1024u;
        c.A3 = 0u;
        // Multiplying i << 12 by 0x2AAAAAAB, taking the high word and shifting it right 2 divides
        // by 24 toward zero. Subtracting the sign corrects negatives. i = 1 gives 170, i = 23
        // gives 3925, and i = 24 gives 4096, which is masked to 0.
        c.T2 = 715784192u;
        c.T2 = c.T2 | 43691u;
        c.V0 = 2148073472u;
        c.T0 = c.V0 + 12624u;
        c.A1 = c.A0;
        while (true)
        {
            c.V0 = c.A3 << 12;
            c.LO = unchecked((uint)((long)(int)c.V0 * (long)(int)c.T2));
            c.HI = unchecked((uint)(((ulong)((long)(int)c.V0 * (long)(int)c.T2)) >> 32));
            c.V0 = (uint)((int)c.V0 >> 31);
            c.V1 = c.HI;
            c.V1 = (uint)((int)c.V1 >> 2);
            c.V1 = unchecked(c.V1 - c.V0);
            c.V1 = c.V1 & 4095u;
            c.V0 = unchecked(c.V1 + 1024u);
            c.V0 = c.V0 << 1;
            c.V0 = unchecked(c.V0 + c.T0);
            c.V0 = (uint)(short)m.ReadU16(c.V0);
            c.LO = unchecked((uint)((long)(int)c.T1 * (long)(int)c.V0));
            c.HI = unchecked((uint)(((ulong)((long)(int)c.T1 * (long)(int)c.V0)) >> 32));
            c.V1 = c.V1 << 1;
            c.V1 = unchecked(c.V1 + c.T0);
            c.A2 = c.LO;
            c.V0 = (uint)(short)m.ReadU16(c.V1);
            c.LO = unchecked((uint)((long)(int)c.T1 * (long)(int)c.V0));
            c.HI = unchecked((uint)(((ulong)((long)(int)c.T1 * (long)(int)c.V0)) >> 32));
            c.A3 = unchecked(c.A3 + 1u);
            m.WriteU32(c.A1 + 4u, 0u);
            // A table value of 4096 becomes 4096 * 1024 >> 12 = 1024, then << 8 = 262144.
            c.V0 = (uint)((int)c.A2 >> 12);
            c.V0 = c.V0 << 8;
            m.WriteU32(c.A1, c.V0);
            c.V1 = c.LO;
            c.V0 = (uint)((int)c.V1 >> 12);
            c.V0 = c.V0 << 8;
            m.WriteU32(c.A1 + 8u, c.V0);
            // A3 is incremented before the test, so i runs from 0 to 24: 25 records filling 300
            // bytes.
            c.V0 = (uint)((int)c.A3 < 25 ? 1 : 0);
            if (c.V0 == 0u) break;
            c.A1 = unchecked(c.A1 + 12u);
            Irq.Poll(c, m);
        }
        c.A1 = unchecked(c.A1 + 12u);
        m.WriteU32(c.A0 + 308u, 0u);
        m.WriteU32(c.A0 + 304u, 0u);
        m.WriteU32(c.A0 + 300u, 0u);
    }

    /// <summary>
    /// Builds 24 entries from eight-byte point records at 0x1F800000. Each entry gets a tag word,
    /// three halfword pairs and zero words between them. A0 and A2 + 8 go to the 0x8007E5E0 helper
    /// with the count 26. A1 is the base of a word table indexed by each entry's key. A3 picks the
    /// tag's top byte and a fifth stack argument supplies its low bits. Each slot address goes to
    /// 0x8007E708, which returns the entry address, and then to 0x8007DA44 with 512.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_gt_race_func9(RecompOne.Runtime.Context.CpuContext c, IMemory m)
    {
        c.SP -= 48u;
        c.V0 = c.A0;
        m.WriteU32(c.SP + 40u, c.S6);
        c.S6 = c.A1;
        m.WriteU32(c.SP + 24u, c.S2);
        c.S2 = 528482304u;
        m.WriteU32(c.SP + 32u, c.S4);
        c.S4 = c.S2;
        c.S4 = c.S4 | 200u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = 48u;
        m.WriteU32(c.SP + 44u, c.RA);
        m.WriteU32(c.SP + 36u, c.S5);
        m.WriteU32(c.SP + 28u, c.S3);
        // A non-zero A3 selects 50 instead of 48 for the tag's top byte.
        if (c.A3 == 0u)
        {
            m.WriteU32(c.SP + 20u, c.S1);
        }
        else
        {
            m.WriteU32(c.SP + 20u, c.S1);
            c.S0 = 50u;
        }
        c.A0 = unchecked(c.A2 + 8u);
        c.A1 = 528482304u;
        c.A2 = c.V0;
        // The loop reads 26 records at this base: 0 through 24 through S2 and S1, plus record 25
        // at +200 through S4.
        c.A3 = 26u;
        c.RA = 2147926900u;
        Dispatcher.Call(c, m, 0x8007E5E0u);
        c.S3 = 0u;
        c.V1 = c.S0 << 24;
        // SP+64 is the caller's SP+16, the fifth-argument slot; its value sits under the tag byte
        // in bits 24..31.
        c.V0 = m.ReadU32(c.SP + 64u);
        // S1 stays two bytes past S2 and both advance 8 per entry, while S4 stays on record 25.
        // Entry k therefore uses records 25, k and k + 1.
        c.S1 = 528482304u;
        c.S1 = c.S1 | 2u;
        c.S5 = c.V1 | c.V0;
        while (true)
        {
            // The key is the largest of the signed +4 halfwords of records 25, k and k + 1, times
            // 4 as a byte offset: values 7, 12 and 9 select A1 + 48.
            c.V0 = (uint)m.ReadU16(c.S4 + 4u);
            c.V1 = (uint)(short)m.ReadU16(c.S1 + 2u);
            c.V0 = c.V0 << 16;
            c.S0 = (uint)((int)c.V0 >> 16);
            c.V0 = (uint)((int)c.S0 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.S0 = c.V1;
            }
            c.V1 = (uint)(short)m.ReadU16(c.S1 + 10u);
            c.V0 = (uint)((int)c.S0 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.S0 = c.S0 << 2;
            }
            else
            {
                c.S0 = c.S0 << 2;
                c.S0 = c.V1;
                c.S0 = c.S0 << 2;
            }
            c.S0 = unchecked(c.S6 + c.S0);
            c.A0 = c.S0;
            c.RA = 2147926996u;
            Dispatcher.Call(c, m, 0x8007E708u);
            // Entry layout: tag at +0, record 25's +0/+2 at +4/+6, zero at +8, record k at
            // +12/+14, zero at +16, record k + 1 at +20/+22.
            m.WriteU32(c.V0, c.S5);
            c.V1 = (uint)m.ReadU16(c.S4);
            m.WriteU16(c.V0 + 4u, (ushort)c.V1);
            c.V1 = (uint)m.ReadU16(c.S4 + 2u);
            c.A0 = c.S0;
            m.WriteU32(c.V0 + 8u, 0u);
            m.WriteU16(c.V0 + 6u, (ushort)c.V1);
            c.V1 = (uint)m.ReadU16(c.S2);
            c.A1 = 512u;
            m.WriteU16(c.V0 + 12u, (ushort)c.V1);
            c.V1 = (uint)m.ReadU16(c.S1);
            c.S2 = unchecked(c.S2 + 8u);
            m.WriteU32(c.V0 + 16u, 0u);
            m.WriteU16(c.V0 + 14u, (ushort)c.V1);
            c.V1 = (uint)m.ReadU16(c.S2);
            c.S1 = unchecked(c.S1 + 8u);
            m.WriteU16(c.V0 + 20u, (ushort)c.V1);
            c.V1 = (uint)m.ReadU16(c.S1);
            c.S3 = unchecked(c.S3 + 1u);
            m.WriteU16(c.V0 + 22u, (ushort)c.V1);
            c.RA = 2147927084u;
            Dispatcher.Call(c, m, 0x8007DA44u);
            // S3 counts entries, so the loop ends after 24 and has read records up to 24.
            c.V0 = (uint)((int)c.S3 < 24 ? 1 : 0);
            if (c.V0 == 0u) break;
            Irq.Poll(c, m);
        }
        c.RA = m.ReadU32(c.SP + 44u);
        c.S6 = m.ReadU32(c.SP + 40u);
        c.S5 = m.ReadU32(c.SP + 36u);
        c.S4 = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP += 48u;
    }

    /// <summary>
    /// Initialises the counter record at A0. It copies the 28 bytes at A1, stores A2 at +28, 128 in
    /// the byte at +32, and 0xFFFF in the +34 counter. funcF0 and func10_0 later pass the +28 word
    /// to 0x8008CFC4.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_arcaderace_funcE0(RecompOne.Runtime.Context.CpuContext c, IMemory m)
    {
        c.V0 = 128u;
        c.V1 = m.ReadU32(c.A1);
        c.A3 = m.ReadU32(c.A1 + 4u);
        c.T0 = m.ReadU32(c.A1 + 8u);
        c.T1 = m.ReadU32(c.A1 + 12u);
        m.WriteU32(c.A0, c.V1);
        m.WriteU32(c.A0 + 4u, c.A3);
        m.WriteU32(c.A0 + 8u, c.T0);
        m.WriteU32(c.A0 + 12u, c.T1);
        c.V1 = m.ReadU32(c.A1 + 16u);
        c.A3 = m.ReadU32(c.A1 + 20u);
        c.T0 = m.ReadU32(c.A1 + 24u);
        m.WriteU32(c.A0 + 16u, c.V1);
        m.WriteU32(c.A0 + 20u, c.A3);
        m.WriteU32(c.A0 + 24u, c.T0);
        m.WriteU8(c.A0 + 32u, (byte)c.V0);
        c.V0 = unchecked((uint)-1);
        m.WriteU32(c.A0 + 28u, c.A2);
        m.WriteU16(c.A0 + 34u, (ushort)c.V0);
    }

    /// <summary>
    /// Restarts the +34 counter at 0 and refreshes +36 and +38 from the 0x8008CFC4 result for the
    /// +28 word. +38 receives that result. +36 receives its low 16 bits, sign-extended and divided
    /// by the byte at +0, plus the +2 halfword. A non-negative A1 is stored at +36 in place of that
    /// sum.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_arcaderace_funcF0(RecompOne.Runtime.Context.CpuContext c, IMemory m)
    {
        c.SP -= 32u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 24u, c.RA);
        m.WriteU32(c.SP + 20u, c.S1);
        c.A0 = m.ReadU32(c.S0 + 28u);
        c.S1 = c.A1;
        m.WriteU16(c.S0 + 34u, (ushort)0);
        c.RA = 2147927252u;
        Dispatcher.Call(c, m, 0x8008CFC4u);
        c.A0 = c.V0 << 16;
        c.V1 = (uint)m.ReadU8(c.S0);
        // Result 300, byte 4 and +2 = 10 give 10 + 75 = 85 at +36.
        c.A0 = (uint)((int)c.A0 >> 16);
        if (c.V1 != 0u)
        {
            if (c.A0 != 2147483648u || c.V1 != unchecked((uint)-1))
            {
                c.LO = unchecked((uint)((int)c.A0 / (int)c.V1));
                c.HI = unchecked((uint)((int)c.A0 % (int)c.V1));
            }
            else
            {
                c.LO = 2147483648u;
                c.HI = 0u;
            }
        }
        c.A0 = c.LO;
        c.V1 = (uint)m.ReadU16(c.S0 + 2u);
        m.WriteU16(c.S0 + 38u, (ushort)c.V0);
        c.V1 = unchecked(c.V1 + c.A0);
        if ((int)c.S1 < 0)
        {
            m.WriteU16(c.S0 + 36u, (ushort)c.V1);
        }
        else
        {
            m.WriteU16(c.S0 + 36u, (ushort)c.V1);
            m.WriteU16(c.S0 + 36u, (ushort)c.S1);
        }
        c.RA = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP += 32u;
    }

    /// <summary>
    /// Calls 0x8006C4B0 with the record still in A0 and -1 in A1. It then copies +36 into the +34
    /// counter, which func11_0 steps upward from there.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func1D(RecompOne.Runtime.Context.CpuContext c, IMemory m)
    {
        c.SP -= 24u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 20u, c.RA);
        c.A1 = unchecked((uint)-1);
        c.RA = 2147927340u;
        Dispatcher.Call(c, m, 0x8006C4B0u);
        c.V0 = (uint)m.ReadU16(c.S0 + 36u);
        m.WriteU16(c.S0 + 34u, (ushort)c.V0);
        c.RA = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP += 24u;
    }

    /// <summary>
    /// Sets the +34 counter to the complement of the +2 halfword and stores the 0x8008CFC4 result
    /// for the +28 word at +38, leaving +36 alone. With +2 = 5 the counter becomes -6, and func11_0
    /// raises it to -1 in five calls.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_arcaderace_func10_0(RecompOne.Runtime.Context.CpuContext c, IMemory m)
    {
        c.SP -= 24u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 20u, c.RA);
        c.V0 = (uint)m.ReadU16(c.S0 + 2u);
        c.A0 = m.ReadU32(c.S0 + 28u);
        c.V0 = ~(0u | c.V0);
        m.WriteU16(c.S0 + 34u, (ushort)c.V0);
        c.RA = 2147927404u;
        Dispatcher.Call(c, m, 0x8008CFC4u);
        m.WriteU16(c.S0 + 38u, (ushort)c.V0);
        c.RA = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP += 24u;
    }

    /// <summary>
    /// Steps the +34 counter once. A value below -1 rises by one, and -1 is held because the sum is
    /// not stored. A non-negative value rises by one and falls back to +36 when it reaches +36 plus
    /// the +6 halfword. For example, start 10 and +6 = 3 cycle 10, 11, 12, 10.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_arcaderace_func11_0(RecompOne.Runtime.Context.CpuContext c, IMemory m)
    {
        c.A1 = c.A0;
        c.V0 = (uint)(short)m.ReadU16(c.A1 + 34u);
        c.V1 = (uint)m.ReadU16(c.A1 + 34u);
        if ((int)c.V0 < 0)
        {
            c.V0 = (uint)((int)c.V0 < -1 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = unchecked(c.V1 + 1u);
            }
            else
            {
                c.V0 = unchecked(c.V1 + 1u);
                m.WriteU16(c.A1 + 34u, (ushort)c.V0);
            }
        }
        else
        {
            c.V0 = (uint)((int)c.V0 < -1 ? 1 : 0);
            c.V0 = unchecked(c.V1 + 1u);
            m.WriteU16(c.A1 + 34u, (ushort)c.V0);
            // The new value and the bound are both compared as sign-extended halfwords.
            c.V0 = c.V0 << 16;
            c.V1 = (uint)(short)m.ReadU16(c.A1 + 36u);
            c.A0 = (uint)(short)m.ReadU16(c.A1 + 6u);
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V1 = unchecked(c.V1 + c.A0);
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            c.V1 = (uint)m.ReadU16(c.A1 + 36u);
            if (c.V0 == 0u)
            {
                m.WriteU16(c.A1 + 34u, (ushort)c.V1);
            }
        }
    }
}
