/*
 * Maintains structures in guest memory through register-level routines that take arguments in
 * A0-A3 and further ones on the stack. The main structure is a table with a signed count halfword
 * at +0, up to 100 entries of 164 bytes starting at +4, and a signed index halfword at +16408.
 * entry_8001EE78 appends an entry and has entry_8001EC0C fill it, entry_8001EDAC removes an entry,
 * and entry_8001EF10 moves one; both of the last two adjust the index. The other routines store a
 * record pointer at object+36 and derive a midpoint from that record, pack an object's data into a
 * buffer returned by a dispatched call, or build a counted list of 72-byte entries.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Looks up a pointer for the object in A0 through the routine at 2147604172, passing the word
    /// at S1-29348 plus 764, and stores the result at object+36. On a nonzero result it does the
    /// same update as entry_8001E9D0: the old +12/+14 move to +8/+10, +12/+14 become the midpoint
    /// of the record, and byte +4 becomes 8. On zero, a second routine gets the object's signed
    /// +12/+14 values and its result goes to +36, with no midpoint update. Both paths clear byte
    /// +32.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001E924(CpuContext c, IMemory m)
    {
        // S0 and S1 are saved here and restored at the end, so the object pointer and the base can
        // be held across both dispatched calls.
        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = 2148204544u;
        c.A0 = m.ReadU32(c.S1 - 29348u);
        m.WriteU32(c.SP + 24u, c.RA);
        c.A0 = c.A0 + 764u;
        // RA holds the guest address the dispatched routine returns to; every dispatched call
        // below sets it the same way.
        c.RA = 2147608904u;
        Dispatcher.Call(c, m, 2147604172u);
        if (c.V0 != 0u)
        {
            m.WriteU32(c.S0 + 36u, c.V0);
        }
        else
        {
            // The zero result is stored before the fallback call, so +36 already reads as zero
            // while that call runs.
            m.WriteU32(c.S0 + 36u, c.V0);
            c.A0 = m.ReadU32(c.S1 - 29348u);
            // Both coordinates are passed sign-extended as 16-bit signed values.
            c.A1 = (uint)(short)m.ReadU16(c.S0 + 12u);
            c.A2 = (uint)(short)m.ReadU16(c.S0 + 14u);
            c.A0 = c.A0 + 764u;
            c.RA = 2147608932u;
            Dispatcher.Call(c, m, 2147604820u);
            m.WriteU32(c.S0 + 36u, c.V0);
            // Skips the midpoint block, so the fallback result is never dereferenced here.
            goto L0;
        }
        // Saves the current coordinate pair into +8/+10 before +12/+14 are overwritten.
        c.V0 = (uint)m.ReadU16(c.S0 + 12u);
        c.A0 = (uint)m.ReadU16(c.S0 + 14u);
        c.V1 = m.ReadU32(c.S0 + 36u);
        m.WriteU16(c.S0 + 8u, (ushort)c.V0);
        m.WriteU16(c.S0 + 10u, (ushort)c.A0);
        // Averages the signed halfwords at record offsets 0 and 4. The arithmetic shift rounds
        // toward negative infinity: 10 and 21 give 31>>1 = 15, and -3 and 0 give -2.
        c.V0 = (uint)(short)m.ReadU16(c.V1);
        c.V1 = (uint)(short)m.ReadU16(c.V1 + 4u);
        c.V0 = c.V0 + c.V1;
        c.V1 = m.ReadU32(c.S0 + 36u);
        c.V0 = (uint)((int)c.V0 >> 1);
        m.WriteU16(c.S0 + 12u, (ushort)c.V0);
        // Same averaging for record offsets 2 and 6, and the result goes to +14.
        c.V0 = (uint)(short)m.ReadU16(c.V1 + 2u);
        c.A0 = (uint)(short)m.ReadU16(c.V1 + 6u);
        c.V1 = 8u;
        m.WriteU8(c.S0 + 4u, (byte)c.V1);
        c.V0 = c.V0 + c.A0;
        c.V0 = (uint)((int)c.V0 >> 1);
        m.WriteU16(c.S0 + 14u, (ushort)c.V0);
    // Both paths join here to clear byte +32.
    L0:
        m.WriteU8(c.S0 + 32u, (byte)0);
        c.RA = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Does the nonzero path of entry_8001E924 without a lookup. It stores A1 at object+36, saves
    /// the old +12/+14 into +8/+10, sets +12/+14 to the midpoints of the halfwords at record
    /// offsets 0/4 and 2/6, sets byte +4 to 8 and clears byte +32. It makes no calls, so it needs
    /// no stack frame. A1 must point at an 8-byte record that can be read.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001E9D0(CpuContext c, IMemory m)
    {
        c.V0 = (uint)m.ReadU16(c.A0 + 12u);
        m.WriteU32(c.A0 + 36u, c.A1);
        c.A1 = (uint)m.ReadU16(c.A0 + 14u);
        // The pointer is read back from +36 because A1 has just been reused for the +14 value.
        c.V1 = m.ReadU32(c.A0 + 36u);
        m.WriteU16(c.A0 + 8u, (ushort)c.V0);
        m.WriteU16(c.A0 + 10u, (ushort)c.A1);
        c.V0 = (uint)(short)m.ReadU16(c.V1);
        c.V1 = (uint)(short)m.ReadU16(c.V1 + 4u);
        c.A1 = m.ReadU32(c.A0 + 36u);
        c.V0 = c.V0 + c.V1;
        // For example, halfwords 100 and 40 give 140>>1 = 70.
        c.V0 = (uint)((int)c.V0 >> 1);
        m.WriteU16(c.A0 + 12u, (ushort)c.V0);
        c.V1 = (uint)(short)m.ReadU16(c.A1 + 2u);
        c.A1 = (uint)(short)m.ReadU16(c.A1 + 6u);
        c.V0 = 8u;
        m.WriteU8(c.A0 + 4u, (byte)c.V0);
        m.WriteU8(c.A0 + 32u, (byte)0);
        c.V1 = c.V1 + c.A1;
        c.V1 = (uint)((int)c.V1 >> 1);
        m.WriteU16(c.A0 + 14u, (ushort)c.V1);
    }

    /// <summary>
    /// Picks one of two 12-byte descriptors at a fixed base plus 2340, taking the second when
    /// object+36 is nonzero. It then calls the routine at 2148013176 with A1 and a constant, and
    /// fills the buffer that call returns. The first word of the buffer packs the object's
    /// halfwords +0 (low) and +2 (high), and the next two words are the descriptor's first two
    /// words. Finally, the descriptor's halfword at +8 goes to the routine at 2147998276, together
    /// with the same A1 value.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001EA24(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A0;
        m.WriteU32(c.SP + 24u, c.S2);
        c.S2 = c.A1;
        c.V0 = 2147811328u;
        m.WriteU32(c.SP + 28u, c.RA);
        m.WriteU32(c.SP + 16u, c.S0);
        // A nonzero +36 selects the descriptor 12 bytes further on. Both branches compute the base
        // first.
        c.V1 = m.ReadU32(c.S1 + 36u);
        if (c.V1 == 0u)
        {
            c.S0 = c.V0 + 2340u;
        }
        else
        {
            c.S0 = c.V0 + 2340u;
            c.S0 = c.S0 + 12u;
        }
        c.A0 = c.S2;
        c.A1 = 8388608u;
        c.A1 = c.A1 | 32896u;
        c.RA = 2147609192u;
        // V0 from this call is used as the destination pointer, so it must be a writable 12-byte
        // area.
        Dispatcher.Call(c, m, 2148013176u);
        c.V1 = (uint)(short)m.ReadU16(c.S1 + 2u);
        c.A0 = (uint)(short)m.ReadU16(c.S1);
        // Packing example: +0 = 5 and +2 = 3 give (3<<16) + 5 = 196613.
        c.V1 = c.V1 << 16;
        c.A0 = c.A0 + c.V1;
        m.WriteU32(c.V0, c.A0);
        c.V1 = m.ReadU32(c.S0);
        m.WriteU32(c.V0 + 4u, c.V1);
        c.V1 = m.ReadU32(c.S0 + 4u);
        m.WriteU32(c.V0 + 8u, c.V1);
        c.A1 = (uint)m.ReadU16(c.S0 + 8u);
        // A0 is set again from the saved second argument for the second call.
        c.A0 = c.S2;
        c.RA = 2147609248u;
        Dispatcher.Call(c, m, 2147998276u);
        c.RA = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Fills the 164-byte table entry at A0. A1 goes to +0, A2 to +140 and A3 to +4. 132 bytes are
    /// copied from the fifth argument into +8, and the sixth argument goes to +144. Seven bytes at
    /// +154 are zeroed and then filled from the ninth argument if it is nonzero. Fields at +148,
    /// +150 and +152 are set from the fixed area in S7 and from the seventh and eighth arguments,
    /// and +162 is cleared. Two dispatched calls run before the copy, on the source and on the
    /// fixed area whose values are read afterwards.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001EC0C(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 56u;
        m.WriteU32(c.SP + 32u, c.S4);
        c.S4 = c.A0;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A1;
        m.WriteU32(c.SP + 24u, c.S2);
        c.S2 = c.A2;
        m.WriteU32(c.SP + 28u, c.S3);
        c.S3 = c.A3;
        m.WriteU32(c.SP + 44u, c.S7);
        c.S7 = 528482304u;
        m.WriteU32(c.SP + 40u, c.S6);
        c.S6 = c.S7;
        m.WriteU32(c.SP + 16u, c.S0);
        // Stack arguments lie above this 56-byte frame: the fifth at SP+72, the sixth at +76, the
        // seventh at +80, the eighth at +84 and the ninth at +88.
        c.S0 = m.ReadU32(c.SP + 72u);
        c.S6 = c.S6 | 448u;
        m.WriteU32(c.SP + 36u, c.S5);
        c.S5 = m.ReadU32(c.SP + 88u);
        c.A1 = c.S7;
        m.WriteU32(c.SP + 48u, c.RA);
        c.A0 = c.S0;
        c.RA = 2147609700u;
        // The first call gets the source pointer and the fixed address. The second gets the fixed
        // address and that address plus 448, which S6 also holds and which is read below for +152
        // and +150.
        Dispatcher.Call(c, m, 2147971500u);
        c.A0 = c.S7;
        c.A1 = c.S7;
        c.A1 = c.A1 | 448u;
        c.RA = 2147609716u;
        Dispatcher.Call(c, m, 2147965232u);
        c.V0 = c.S4 + 8u;
        c.V1 = c.S0 + 128u;
        m.WriteU32(c.S4, c.S1);
        m.WriteU32(c.S4 + 140u, c.S2);
        m.WriteU32(c.S4 + 4u, c.S3);
        // Eight 16-byte passes copy 128 bytes into entry+8 through entry+135. The trailing word
        // lands at entry+136, so the value stored at +140 above stays intact.
        while (true)
        {
            c.T0 = m.ReadU32(c.S0);
            c.T1 = m.ReadU32(c.S0 + 4u);
            c.T2 = m.ReadU32(c.S0 + 8u);
            c.T3 = m.ReadU32(c.S0 + 12u);
            m.WriteU32(c.V0, c.T0);
            m.WriteU32(c.V0 + 4u, c.T1);
            m.WriteU32(c.V0 + 8u, c.T2);
            m.WriteU32(c.V0 + 12u, c.T3);
            c.S0 = c.S0 + 16u;
            if (c.S0 == c.V1) break;
            c.V0 = c.V0 + 16u;
            Irq.Poll(c, m);
        }
        c.V0 = c.V0 + 16u;
        c.A0 = 6u;
        c.T0 = m.ReadU32(c.S0);
        m.WriteU32(c.V0, c.T0);
        c.V0 = m.ReadU32(c.SP + 76u);
        c.V1 = c.S4 + c.A0;
        m.WriteU32(c.S4 + 144u, c.V0);
        // A0 counts from 6 down to -1, which clears bytes +160 down to +154, seven in all.
        while (true)
        {
            m.WriteU8(c.V1 + 154u, (byte)0);
            c.A0 = c.A0 - 1u;
            if ((int)c.A0 < 0) break;
            c.V1 = c.V1 - 1u;
            Irq.Poll(c, m);
        }
        c.V1 = c.V1 - 1u;
        // A null ninth argument leaves the seven bytes at zero. Otherwise exactly seven bytes are
        // copied, with no stop at a zero byte.
        if (c.S5 == 0u)
        {
            c.A0 = 0u;
        }
        else
        {
            c.A0 = 0u;
            c.V1 = c.S4 + c.A0;
            while (true)
            {
                c.V0 = c.S5 + c.A0;
                c.V0 = (uint)m.ReadU8(c.V0);
                c.A0 = c.A0 + 1u;
                m.WriteU8(c.V1 + 154u, (byte)c.V0);
                c.V0 = (uint)((int)c.A0 < 7 ? 1 : 0);
                if (c.V0 == 0u) break;
                c.V1 = c.S4 + c.A0;
                Irq.Poll(c, m);
            }
            c.V1 = c.S4 + c.A0;
        }
        c.V0 = (uint)m.ReadU16(c.S4 + 152u);
        c.V1 = (uint)m.ReadU16(c.S6);
        c.A0 = (uint)m.ReadU16(c.S4 + 148u);
        // Keeps the top two bits of +152 and ORs in the halfword at the fixed address plus 448.
        c.V0 = c.V0 & 49152u;
        c.V0 = c.V0 | c.V1;
        m.WriteU16(c.S4 + 152u, (ushort)c.V0);
        c.V0 = (uint)m.ReadU16(c.S6 + 4u);
        c.V1 = (uint)m.ReadU16(c.S4 + 152u);
        // The top three bits of +148 are kept while the sign-extended halfword at fixed address
        // +90 is merged in. The later 8191 mask drops them again, so the final +148 is the low 13
        // bits of that halfword with the byte at +138 shifted into bit 13 and above. For example,
        // 0x0123 with byte 2 gives 0x4123.
        c.A0 = c.A0 & 57344u;
        m.WriteU16(c.S4 + 150u, (ushort)c.V0);
        c.V0 = (uint)m.ReadU16(c.S7 + 90u);
        // Bit 15 of +152 is replaced by the seventh argument, and bit 14, first cleared by the
        // 49151 mask, is set from the eighth. With arguments 1 and 0 and low bits 0x0123, the
        // result is 0x8123.
        c.V1 = c.V1 & 32767u;
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.A0 = c.A0 | c.V0;
        m.WriteU16(c.S4 + 148u, (ushort)c.A0);
        c.A0 = c.A0 & 8191u;
        c.V0 = m.ReadU32(c.SP + 80u);
        c.A1 = (uint)m.ReadU8(c.S7 + 138u);
        c.V0 = c.V0 << 15;
        c.V1 = c.V1 | c.V0;
        c.V1 = c.V1 & 49151u;
        c.A1 = c.A1 << 13;
        c.V0 = m.ReadU32(c.SP + 84u);
        c.A0 = c.A0 | c.A1;
        m.WriteU16(c.S4 + 162u, (ushort)0);
        m.WriteU16(c.S4 + 148u, (ushort)c.A0);
        c.V0 = c.V0 << 14;
        c.V1 = c.V1 | c.V0;
        m.WriteU16(c.S4 + 152u, (ushort)c.V1);
        c.RA = m.ReadU32(c.SP + 48u);
        c.S7 = m.ReadU32(c.SP + 44u);
        c.S6 = m.ReadU32(c.SP + 40u);
        c.S5 = m.ReadU32(c.SP + 36u);
        c.S4 = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 56u;
    }

    /// <summary>
    /// Removes entry A1 from the table at A0. Every later entry moves down one 164-byte slot, and
    /// the count at +0 drops by one. The index at +16408 becomes -1 if it named the removed entry
    /// and drops by one if it was above it. For example, with count 5, removing entry 2 moves
    /// entries 3 and 4 to slots 2 and 3 and sets the count to 4; an index of 4 becomes 3, and an
    /// index of 1 stays 1. A1 is not checked against the count.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001EDAC(CpuContext c, IMemory m)
    {
        c.V0 = (uint)(short)m.ReadU16(c.A0 + 16408u);
        // After the reset V0 is re-read as -1, so the next compare, A1 < -1, fails for any
        // non-negative A1 and the index stays -1.
        if (c.V0 == c.A1)
        {
            c.V0 = uint.MaxValue;
            m.WriteU16(c.A0 + 16408u, (ushort)c.V0);
            c.V0 = (uint)(short)m.ReadU16(c.A0 + 16408u);
        }
        c.V1 = (uint)m.ReadU16(c.A0 + 16408u);
        c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0);
        if (c.V0 == 0u)
        {
            c.V0 = c.V1 - 1u;
        }
        else
        {
            c.V0 = c.V1 - 1u;
            m.WriteU16(c.A0 + 16408u, (ushort)c.V0);
        }
        // Computes A1*164 with shifts and adds: ((A1*5)*8 + A1)*4.
        c.V0 = c.A1 << 2;
        c.V0 = c.V0 + c.A1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.A1;
        c.V0 = c.V0 << 2;
        c.T0 = c.V0 + 164u;
        c.A3 = c.V0 + c.A0;
        // Each pass copies entry A1+1 (from T0+4) over entry A1 (at A3+4), using ten 16-byte
        // blocks plus one word. The loop stops once A1 reaches count-1.
        while (true)
        {
            c.V0 = (uint)(short)m.ReadU16(c.A0);
            c.V0 = c.V0 - 1u;
            c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.A2 = c.A3 + 4u;
                break;
            }
            c.A2 = c.A3 + 4u;
            c.V0 = c.A0 + c.T0;
            c.V1 = c.V0 + 4u;
            c.V0 = c.V0 + 164u;
            while (true)
            {
                c.T1 = m.ReadU32(c.V1);
                c.T2 = m.ReadU32(c.V1 + 4u);
                c.T3 = m.ReadU32(c.V1 + 8u);
                c.T4 = m.ReadU32(c.V1 + 12u);
                m.WriteU32(c.A2, c.T1);
                m.WriteU32(c.A2 + 4u, c.T2);
                m.WriteU32(c.A2 + 8u, c.T3);
                m.WriteU32(c.A2 + 12u, c.T4);
                c.V1 = c.V1 + 16u;
                if (c.V1 == c.V0) break;
                c.A2 = c.A2 + 16u;
                Irq.Poll(c, m);
            }
            c.A2 = c.A2 + 16u;
            c.T1 = m.ReadU32(c.V1);
            m.WriteU32(c.A2, c.T1);
            c.T0 = c.T0 + 164u;
            c.A3 = c.A3 + 164u;
            c.A1 = c.A1 + 1u;
            Irq.Poll(c, m);
        }
        c.V0 = (uint)m.ReadU16(c.A0);
        c.V0 = c.V0 - 1u;
        m.WriteU16(c.A0, (ushort)c.V0);
    }

    /// <summary>
    /// Appends an entry when the signed count at A0+0 is below 100. The slot at A0+4+count*164 is
    /// filled by the routine at 2147609612, which is entry_8001EC0C, and the count is then
    /// incremented. That routine gets A1 as both its second and third arguments, A2 as its fourth
    /// and A3 as its fifth, and this routine's four stack arguments become its sixth through ninth.
    /// A full table writes nothing and returns V0 = 0. After an append, V0 holds whatever the
    /// filler left in it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001EE78(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 48u;
        m.WriteU32(c.SP + 40u, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 44u, c.RA);
        c.V1 = (uint)(short)m.ReadU16(c.S0);
        // 100 slots of 164 bytes cover offsets 4 to 16403, which lies just below the index
        // halfword at +16408.
        c.V0 = (uint)((int)c.V1 < 100 ? 1 : 0);
        if (c.V0 == 0u)
        {
            c.T0 = c.A2;
        }
        else
        {
            c.T0 = c.A2;
            // Same shift-and-add form of count*164 as elsewhere; adding 4 skips the count halfword
            // and its padding.
            c.A0 = c.V1 << 2;
            c.A0 = c.A0 + c.V1;
            c.A0 = c.A0 << 3;
            c.A0 = c.A0 + c.V1;
            c.A0 = c.A0 << 2;
            c.V0 = m.ReadU32(c.SP + 64u);
            c.A0 = c.A0 + 4u;
            m.WriteU32(c.SP + 20u, c.V0);
            c.V0 = m.ReadU32(c.SP + 68u);
            c.A0 = c.S0 + c.A0;
            m.WriteU32(c.SP + 24u, c.V0);
            c.V0 = m.ReadU32(c.SP + 72u);
            c.A2 = c.A1;
            // Outgoing stack arguments start at SP+16, which is where the callee finds them, at
            // its SP+72, after its own 56-byte frame.
            m.WriteU32(c.SP + 16u, c.A3);
            m.WriteU32(c.SP + 28u, c.V0);
            c.V0 = m.ReadU32(c.SP + 76u);
            c.A3 = c.T0;
            m.WriteU32(c.SP + 32u, c.V0);
            c.RA = 2147610344u;
            Dispatcher.Call(c, m, 2147609612u);
            c.V1 = (uint)m.ReadU16(c.S0);
            c.V0 = 1u;
            c.V1 = c.V1 + c.V0;
            m.WriteU16(c.S0, (ushort)c.V1);
            goto L0;
        }
        // Zero in V0 marks the full-table case.
        c.V0 = 0u;
    L0:
        c.RA = m.ReadU32(c.SP + 44u);
        c.S0 = m.ReadU32(c.SP + 40u);
        c.SP = c.SP + 48u;
    }

    /// <summary>
    /// Moves entry A1 of the table at A0 to slot A2 and shifts the entries between them by one
    /// slot. It then updates the index at +16408. The 168-byte frame holds the 164-byte moving
    /// entry while the other entries shift.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001EF10(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 168u;
        // Saves entry A1 into the stack buffer as ten 16-byte blocks plus a trailing word.
        c.A3 = c.SP;
        c.V0 = c.A1 << 2;
        c.V0 = c.V0 + c.A1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.A1;
        c.V0 = c.V0 << 2;
        c.V0 = c.A0 + c.V0;
        c.V1 = c.V0 + 4u;
        c.V0 = c.V0 + 164u;
        while (true)
        {
            c.T3 = m.ReadU32(c.V1);
            c.T4 = m.ReadU32(c.V1 + 4u);
            c.T5 = m.ReadU32(c.V1 + 8u);
            c.T6 = m.ReadU32(c.V1 + 12u);
            m.WriteU32(c.A3, c.T3);
            m.WriteU32(c.A3 + 4u, c.T4);
            m.WriteU32(c.A3 + 8u, c.T5);
            m.WriteU32(c.A3 + 12u, c.T6);
            c.V1 = c.V1 + 16u;
            if (c.V1 == c.V0) break;
            c.A3 = c.A3 + 16u;
            Irq.Poll(c, m);
        }
        c.A3 = c.A3 + 16u;
        c.T3 = m.ReadU32(c.V1);
        // When A2 < A1, entries A1-1 down to A2 each move up one slot. The walk goes downward so
        // that each entry is copied before it is overwritten; for example, A1=5 and A2=2 copy 4→5,
        // then 3→4, then 2→3.
        c.V0 = (uint)((int)c.A2 < (int)c.A1 ? 1 : 0);
        if (c.V0 == 0u)
        {
            m.WriteU32(c.A3, c.T3);
        }
        else
        {
            m.WriteU32(c.A3, c.T3);
            c.T1 = c.A1 - 1u;
            c.V0 = (uint)((int)c.T1 < (int)c.A2 ? 1 : 0);
            if (c.V0 != 0u) goto L0;
            c.V0 = c.T1 << 2;
            c.V0 = c.V0 + c.T1;
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.T1;
            c.V0 = c.V0 << 2;
            c.A3 = c.V0 + c.A0;
            c.T2 = c.V0 + 164u;
            while (true)
            {
                c.V0 = c.A0 + c.T2;
                c.V0 = c.V0 + 4u;
                c.V1 = c.A3 + 4u;
                c.T0 = c.A3 + 164u;
                while (true)
                {
                    c.T3 = m.ReadU32(c.V1);
                    c.T4 = m.ReadU32(c.V1 + 4u);
                    c.T5 = m.ReadU32(c.V1 + 8u);
                    c.T6 = m.ReadU32(c.V1 + 12u);
                    m.WriteU32(c.V0, c.T3);
                    m.WriteU32(c.V0 + 4u, c.T4);
                    m.WriteU32(c.V0 + 8u, c.T5);
                    m.WriteU32(c.V0 + 12u, c.T6);
                    c.V1 = c.V1 + 16u;
                    if (c.V1 == c.T0) break;
                    c.V0 = c.V0 + 16u;
                    Irq.Poll(c, m);
                }
                c.V0 = c.V0 + 16u;
                c.T3 = m.ReadU32(c.V1);
                m.WriteU32(c.V0, c.T3);
                c.A3 = c.A3 - 164u;
                c.T1 = c.T1 - 1u;
                c.V0 = (uint)((int)c.T1 < (int)c.A2 ? 1 : 0);
                if (c.V0 != 0u) break;
                c.T2 = c.T2 - 164u;
                Irq.Poll(c, m);
            }
            c.T2 = c.T2 - 164u;
            c.V0 = c.A2 << 2;
            goto L1;
        }
        // When A1 < A2, entries A1+1 through A2 each move down one slot, walking upward. When A1
        // == A2, nothing is shifted.
        c.V0 = (uint)((int)c.A1 < (int)c.A2 ? 1 : 0);
        if (c.V0 == 0u)
        {
            c.T1 = c.A1;
        }
        else
        {
            c.T1 = c.A1;
            c.V0 = c.A1 << 2;
            c.V0 = c.V0 + c.A1;
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.A1;
            c.V0 = c.V0 << 2;
            c.T2 = c.V0 + 164u;
            c.T0 = c.V0 + c.A0;
            while (true)
            {
                c.A3 = c.T0 + 4u;
                c.V0 = c.A0 + c.T2;
                c.V1 = c.V0 + 4u;
                c.V0 = c.V0 + 164u;
                while (true)
                {
                    c.T3 = m.ReadU32(c.V1);
                    c.T4 = m.ReadU32(c.V1 + 4u);
                    c.T5 = m.ReadU32(c.V1 + 8u);
                    c.T6 = m.ReadU32(c.V1 + 12u);
                    m.WriteU32(c.A3, c.T3);
                    m.WriteU32(c.A3 + 4u, c.T4);
                    m.WriteU32(c.A3 + 8u, c.T5);
                    m.WriteU32(c.A3 + 12u, c.T6);
                    c.V1 = c.V1 + 16u;
                    if (c.V1 == c.V0) break;
                    c.A3 = c.A3 + 16u;
                    Irq.Poll(c, m);
                }
                c.A3 = c.A3 + 16u;
                c.T3 = m.ReadU32(c.V1);
                m.WriteU32(c.A3, c.T3);
                c.T2 = c.T2 + 164u;
                c.T1 = c.T1 + 1u;
                c.V0 = (uint)((int)c.T1 < (int)c.A2 ? 1 : 0);
                if (c.V0 == 0u) break;
                c.T0 = c.T0 + 164u;
                Irq.Poll(c, m);
            }
            c.T0 = c.T0 + 164u;
        }
    // Both directions end here, writing the saved entry into slot A2.
    L0:
        c.V0 = c.A2 << 2;
    L1:
        c.V0 = c.V0 + c.A2;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.A2;
        c.V0 = c.V0 << 2;
        c.V0 = c.A0 + c.V0;
        c.V0 = c.V0 + 4u;
        c.V1 = c.SP;
        c.A3 = c.SP + 160u;
        while (true)
        {
            c.T3 = m.ReadU32(c.V1);
            c.T4 = m.ReadU32(c.V1 + 4u);
            c.T5 = m.ReadU32(c.V1 + 8u);
            c.T6 = m.ReadU32(c.V1 + 12u);
            m.WriteU32(c.V0, c.T3);
            m.WriteU32(c.V0 + 4u, c.T4);
            m.WriteU32(c.V0 + 8u, c.T5);
            m.WriteU32(c.V0 + 12u, c.T6);
            c.V1 = c.V1 + 16u;
            if (c.V1 == c.A3) break;
            c.V0 = c.V0 + 16u;
            Irq.Poll(c, m);
        }
        c.V0 = c.V0 + 16u;
        c.T3 = m.ReadU32(c.V1);
        m.WriteU32(c.V0, c.T3);
        // A negative index is left alone. An index with A2 <= index < A1 is incremented so it
        // follows its entry up a slot. An index equal to A1 becomes A2. For example, with A1=5 and
        // A2=2, index 3 becomes 4 and index 5 becomes 2. Any other index is left unchanged.
        c.A3 = (uint)(short)m.ReadU16(c.A0 + 16408u);
        c.T0 = (uint)m.ReadU16(c.A0 + 16408u);
        if ((int)c.A3 < 0)
        {
            c.V1 = (uint)((int)c.A3 < (int)c.A1 ? 1 : 0);
        }
        else
        {
            c.V1 = (uint)((int)c.A3 < (int)c.A1 ? 1 : 0);
            c.V0 = (uint)((int)c.A3 < (int)c.A2 ? 1 : 0);
            c.V0 = c.V0 ^ 1u;
            c.V1 = c.V1 & c.V0;
            if (c.V1 == 0u)
            {
                c.V0 = c.T0 + 1u;
            }
            else
            {
                c.V0 = c.T0 + 1u;
                m.WriteU16(c.A0 + 16408u, (ushort)c.V0);
                goto L2;
            }
            if (c.A3 == c.A1)
            {
                m.WriteU16(c.A0 + 16408u, (ushort)c.A2);
            }
        }
    L2:
        c.SP = c.SP + 168u;
    }

    /// <summary>
    /// Builds a list of 72-byte entries at A0 from a source at A1. The source's first signed byte
    /// is a count n, and its 20-byte records start at A1+4. For each record i, its first word is
    /// stored at A0+4+72i and passed to the routine at 2147879656. That call's result, together
    /// with A0+8+72i, goes to the routine at 2148060892. Entry n is built the same way from the
    /// word in A2, and the halfword at A0 becomes n+1. For example, n=2 gives entries 0 and 1 from
    /// the source, entry 2 from A2, and a stored count of 3.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_ovr5_load_event_task3(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 56u;
        m.WriteU32(c.SP + 36u, c.S5);
        c.S5 = c.A0;
        m.WriteU32(c.SP + 40u, c.S6);
        c.S6 = c.A1;
        m.WriteU32(c.SP + 44u, c.S7);
        c.S7 = c.A2;
        m.WriteU32(c.SP + 28u, c.S3);
        c.S3 = 0u;
        m.WriteU32(c.SP + 24u, c.S2);
        c.S2 = 4u;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.S5;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.S2;
        m.WriteU32(c.SP + 48u, c.RA);
        m.WriteU32(c.SP + 32u, c.S4);
        // The count byte is sign-extended. With a count of zero the loop is skipped and only the
        // extra entry is built.
        c.S4 = (uint)(sbyte)m.ReadU8(c.S6);
        while (true)
        {
            c.V0 = (uint)((int)c.S3 < (int)c.S4 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = c.S6 + c.S0;
                break;
            }
            c.V0 = c.S6 + c.S0;
            // S0 steps through the 20-byte source records while S1 and S2 step 72 bytes through
            // the destination, and S3 counts records.
            c.S0 = c.S0 + 20u;
            c.A0 = m.ReadU32(c.V0);
            c.S3 = c.S3 + 1u;
            m.WriteU32(c.S1 + 4u, c.A0);
            c.RA = 2147611024u;
            Dispatcher.Call(c, m, 2147879656u);
            c.A0 = c.S5 + c.S2;
            c.A0 = c.A0 + 4u;
            c.A1 = c.V0;
            c.RA = 2147611040u;
            Dispatcher.Call(c, m, 2148060892u);
            c.S2 = c.S2 + 72u;
            c.S1 = c.S1 + 72u;
            Irq.Poll(c, m);
        }
        c.A0 = c.S7;
        // Computes n*72 as ((n*9)*8) with shifts and adds.
        c.S0 = c.S4 << 3;
        c.S0 = c.S0 + c.S4;
        c.S0 = c.S0 << 3;
        c.V0 = c.S5 + c.S0;
        m.WriteU32(c.V0 + 4u, c.A0);
        c.RA = 2147611080u;
        Dispatcher.Call(c, m, 2147879656u);
        c.S0 = c.S0 + 4u;
        c.S0 = c.S5 + c.S0;
        c.A0 = c.S0 + 4u;
        c.A1 = c.V0;
        c.RA = 2147611100u;
        Dispatcher.Call(c, m, 2148060892u);
        c.V0 = c.S4 + 1u;
        m.WriteU16(c.S5, (ushort)c.V0);
        c.RA = m.ReadU32(c.SP + 48u);
        c.S7 = m.ReadU32(c.SP + 44u);
        c.S6 = m.ReadU32(c.SP + 40u);
        c.S5 = m.ReadU32(c.SP + 36u);
        c.S4 = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 56u;
    }
}
