/*
 * Builds two 256-entry halfword tables that map small codes to record indexes, then walks
 * zero-terminated strings of 16-bit or sign-extended 8-bit codes through them. entry_8001F210 must
 * run before entry_8001F2C8 or entry_8001F7CC read those tables. For each code, the emitting loops
 * find an 8-byte record. They pack the running position plus the record's two signed offsets into
 * a word, copy two words from a parallel 12-byte table, pass results to dispatched routines, and
 * advance the position by the record's signed value at offset 6. The width routines sum only those
 * advances, and the wrappers subtract a first call's result from the start position before
 * emitting.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Clears both tables and fills them so later lookups are one indexed load. Each record has a
    /// 16-bit key at offset 0, and each key below 256 stores that record's index in the slot for
    /// the key. When records share a key, the later index overwrites the earlier one. Keys with no
    /// record keep 0, which reads back as index 0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8001F210(CpuContext c, IMemory m)
    {
        // The table at base minus 28408 (A1) and the one at base minus 27896 (V1) are 512 bytes
        // apart. So 256 halfwords of the first end exactly where the second begins, and one loop
        // zeroes both in step.
        c.A0 = 0u;
        c.V0 = 2148270080u;
        c.A1 = c.V0 - 28408u;
        c.V0 = 2148270080u;
        c.V1 = c.V0 - 27896u;
        while (true)
        {
            m.WriteU16(c.V1, (ushort)0);
            m.WriteU16(c.A1, (ushort)0);
            c.A1 = c.A1 + 2u;
            c.A0 = c.A0 + 1u;
            // Signed compare on the counter: stores happen for counter values 0 through 255, then
            // the loop stops.
            c.V0 = (uint)(((int)(c.A0) < 256 ? 1 : 0));
            if (c.V0 == 0u) break;
            c.V1 = c.V1 + 2u;
            // Polling at each back-edge lets pending interrupts be serviced during long loops;
            // every loop below does the same.
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        }
        // Applies the pointer step that the break skipped, leaving V1 one entry past the last slot
        // written.
        c.V1 = c.V1 + 2u;
        c.A0 = 0u;
        c.V0 = 2148270080u;
        c.A2 = c.V0 - 27896u;
        // 267 records, 8 bytes apart, start at 2147811328 plus 8448; their keys index the second
        // table (A2).
        c.V0 = 2147811328u;
        c.A1 = c.V0 + 8448u;
        while (true)
        {
            c.V1 = (uint)(m.ReadU16(c.A1));
            // The key is a zero-extended 16-bit read, so the signed compare acts as key < 256;
            // larger keys are left to the binary search in entry_8001F2C8.
            c.V0 = (uint)(((int)(c.V1) < 256 ? 1 : 0));
            if (c.V0 == 0u)
            {
                c.V0 = c.V1 << 1;
            }
            else
            {
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.A2;
                // Example: record 5 with key 65 stores 5 at slot 65, which is 130 bytes into the
                // table.
                m.WriteU16(c.V0, (ushort)c.A0);
            }
            c.A0 = c.A0 + 1u;
            c.V0 = (uint)(((int)(c.A0) < 267 ? 1 : 0));
            if (c.V0 == 0u) break;
            c.A1 = c.A1 + 8u;
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        }
        c.A1 = c.A1 + 8u;
        c.A0 = 0u;
        c.V0 = 2148270080u;
        c.A2 = c.V0 - 28408u;
        c.V0 = 2147811328u;
        // The 24 records at plus 8256 end at 8256 + 24×8 = 8448, directly before the 267-record
        // array. They fill the first table (A2, base minus 28408), which entry_8001F7CC reads.
        c.A1 = c.V0 + 8256u;
        while (true)
        {
            c.V1 = (uint)(m.ReadU16(c.A1));
            c.V0 = (uint)(((int)(c.V1) < 256 ? 1 : 0));
            if (c.V0 == 0u)
            {
                c.V0 = c.V1 << 1;
            }
            else
            {
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.A2;
                // The stored value is an index within this 24-record block, not within the
                // 267-record array.
                m.WriteU16(c.V0, (ushort)c.A0);
            }
            c.A0 = c.A0 + 1u;
            c.V0 = (uint)(((int)(c.A0) < 24 ? 1 : 0));
            if (c.V0 == 0u) break;
            c.A1 = c.A1 + 8u;
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        }
        c.A1 = c.A1 + 8u;
    }
    
    /// <summary>
    /// Maps the code in A0 to a record index in V0. Codes below 256 (unsigned compare) take one
    /// load from the second table filled by entry_8001F210. Larger codes use a binary search over
    /// the 267 records, which needs them sorted by ascending key at offset 0. A failed search
    /// returns 0, the same value as index 0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8001F2C8(CpuContext c, IMemory m)
    {
        c.V1 = 0u;
        c.V0 = (uint)((c.A0 < 256u ? 1 : 0));
        if (c.V0 != 0u)
        {
            c.A3 = 267u;
            c.V1 = 2148270080u;
            c.V1 = c.V1 - 27896u;
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.V1;
            // The table halfword is sign-extended; filled entries hold at most 266, so they come
            // back unchanged.
            c.V0 = (uint)(((short)m.ReadU16(c.V0)));
            return;
        }
        // Search state: V1 is the low bound starting at 0, A3 the high bound 267, and A2 counts
        // steps.
        c.A3 = 267u;
        c.A2 = 0u;
        c.V0 = 2147811328u;
        c.T0 = c.V0 + 8448u;
        c.V0 = c.A3 + c.V1;
        bool narrowed = false;
        while (true)
        {
            // The midpoint comes from an arithmetic shift. The first pass gives (0+267)>>1 = 133,
            // whose key is read 133×8 = 1064 bytes into the array.
            c.A1 = (uint)(((int)(c.V0) >> 1));
            c.V0 = c.A1 << 3;
            c.V0 = c.V0 + c.T0;
            c.V0 = (uint)(m.ReadU16(c.V0));
            if (c.V0 == c.A0)
            {
                c.V0 = (uint)((c.A0 < c.V0 ? 1 : 0));
                c.V0 = c.A1;
                return;
            }
            // A code below the record key moves the high bound down to the midpoint; otherwise the
            // low bound moves up. If the low bound already equals the midpoint, the range cannot
            // shrink, and the loop stops with narrowed set.
            c.V0 = (uint)((c.A0 < c.V0 ? 1 : 0));
            if (c.V0 != 0u)
            {
                if (c.V1 == c.A1)
                {
                    c.A3 = c.A1;
                    narrowed = true;
                    break;
                }
                c.A3 = c.A1;
            }
            else
            {
                if (c.V1 == c.A1)
                {
                    c.V1 = c.A1;
                    narrowed = true;
                    break;
                }
                c.V1 = c.A1;
            }
            c.A2 = c.A2 + 1u;
            // The cap is 16 steps. Halving 267 reaches adjacent bounds in about 9 steps, where the
            // midpoint equals the low bound, so the no-progress check normally ends the search
            // first.
            c.V0 = (uint)(((int)(c.A2) < 16 ? 1 : 0));
            if (c.V0 == 0u) break;
            c.V0 = c.A3 + c.V1;
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        }
        // Reached only after 16 steps without narrowing; the result is 0.
        if (!narrowed)
        {
            c.V0 = c.A3 + c.V1;
            c.V0 = 0u;
            return;
        }
        // Re-reads the key of the last midpoint and returns that index on an exact match,
        // otherwise 0.
        c.V0 = 2147811328u;
        c.V0 = c.V0 + 8448u;
        c.V1 = c.A1 << 3;
        c.V1 = c.V1 + c.V0;
        c.V1 = (uint)(m.ReadU16(c.V1));
        if (c.V1 == c.A0)
        {
            c.V0 = c.A1;
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            return;
        }
        c.V0 = c.A1;
        c.V0 = 0u;
    }
    
    /// <summary>
    /// Emits a zero-terminated string of 16-bit codes from A1, starting at the position in A2 (low
    /// half) and A3 (high half). A0 and the fifth stack argument are passed on to the dispatched
    /// routines. V0 returns the sum of all codes' advances; an empty string returns 0 and emits
    /// nothing.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8001F38C(CpuContext c, IMemory m)
    {
        // The 56-byte frame saves RA, FP and S0–S7, which hold values across the calls. A3 goes to
        // the caller's argument slot at SP+68 because every call overwrites the argument
        // registers. SP+72 is the caller's fifth argument.
        c.SP = c.SP - 56u;
        m.WriteU32(c.SP + 36u, c.S5);
        c.S5 = c.A0;
        m.WriteU32(c.SP + 24u, c.S2);
        c.S2 = c.A1;
        m.WriteU32(c.SP + 28u, c.S3);
        c.S3 = c.A2;
        m.WriteU32(c.SP + 32u, c.S4);
        c.S4 = 0u;
        m.WriteU32(c.SP + 52u, c.RA);
        m.WriteU32(c.SP + 48u, c.FP);
        m.WriteU32(c.SP + 44u, c.S7);
        m.WriteU32(c.SP + 40u, c.S6);
        m.WriteU32(c.SP + 20u, c.S1);
        m.WriteU32(c.SP + 16u, c.S0);
        m.WriteU32(c.SP + 68u, c.A3);
        c.A0 = (uint)(m.ReadU16(c.S2));
        c.FP = m.ReadU32(c.SP + 72u);
        if (c.A0 == 0u)
        {
            c.S2 = c.S2 + 2u;
        }
        else
        {
            c.S2 = c.S2 + 2u;
            c.V0 = 2147811328u;
            c.S7 = c.V0 + 8448u;
            c.V0 = 2147811328u;
            // S7 is the 267-record array. S6 is a table of 12-byte entries indexed by the same
            // record index.
            c.S6 = c.V0 + 5052u;
            while (true)
            {
                c.RA = 2147611636u;
                // entry_8001F2C8 turns the code in A0 into a record index in V0, which is kept in
                // S0.
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147611336u);
                c.A0 = c.S5;
                c.A1 = c.FP;
                c.S0 = c.V0;
                c.RA = 2147611652u;
                // The routine at 2148013176 receives A0 and the fifth argument and returns in V0
                // the address where the three words below are written.
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148013176u);
                c.S1 = c.S0 << 3;
                c.S1 = c.S1 + c.S7;
                c.A0 = (uint)(((short)m.ReadU16(c.S1 + 2u)));
                c.V1 = (uint)(((short)m.ReadU16(c.S1 + 4u)));
                c.T0 = m.ReadU32(c.SP + 68u);
                // The low half is the position plus the signed offset at record+2; the high half
                // is the A3 value plus the signed offset at record+4, shifted left 16. Example:
                // position 100, offset 3, A3 value 50, offset −2 gives 103 + (48 << 16).
                c.A0 = c.S3 + c.A0;
                c.V1 = c.T0 + c.V1;
                c.V1 = c.V1 << 16;
                c.A0 = c.A0 + c.V1;
                // Index×3×4 selects the 12-byte entry. Its words at +0 and +4 follow the packed
                // word. Its halfword at +8, with bit 64 set, goes with A0 to the routine at
                // 2147998276.
                c.V1 = c.S0 << 1;
                c.V1 = c.V1 + c.S0;
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.S6;
                m.WriteU32(c.V0, c.A0);
                c.A0 = m.ReadU32(c.V1);
                m.WriteU32(c.V0 + 4u, c.A0);
                c.A0 = m.ReadU32(c.V1 + 4u);
                m.WriteU32(c.V0 + 8u, c.A0);
                c.A1 = (uint)(m.ReadU16(c.V1 + 8u));
                c.A0 = c.S5;
                c.A1 = c.A1 | 64u;
                c.RA = 2147611748u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147998276u);
                c.A0 = (uint)(m.ReadU16(c.S2));
                c.V0 = (uint)(((short)m.ReadU16(c.S1 + 6u)));
                // The signed halfword at record+6 advances the position before the terminator
                // test, so the final code's advance still moves S3.
                c.S2 = c.S2 + 2u;
                c.S3 = c.S3 + c.V0;
                if (c.A0 == 0u) break;
                c.S4 = c.S4 + c.V0;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            // Adds the final code's advance to the total, which the break skipped.
            c.S4 = c.S4 + c.V0;
        }
        c.V0 = c.S4;
        c.RA = m.ReadU32(c.SP + 52u);
        c.FP = m.ReadU32(c.SP + 48u);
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
    /// Emits the 16-bit string in A1 so that it ends at the position in A2. entry_8001F6CC measures
    /// the total advance, which is subtracted before entry_8001F38C runs with the other arguments
    /// unchanged. Example: a total of 40 at position 200 starts at 160. V0 is left as
    /// entry_8001F38C returns it.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8001F4B0(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 48u;
        m.WriteU32(c.SP + 32u, c.S2);
        c.S2 = c.A0;
        m.WriteU32(c.SP + 28u, c.S1);
        c.S1 = c.A1;
        m.WriteU32(c.SP + 36u, c.S3);
        c.S3 = c.A2;
        m.WriteU32(c.SP + 40u, c.S4);
        c.S4 = c.A3;
        m.WriteU32(c.SP + 24u, c.S0);
        // The frame is 48 bytes, so the caller's fifth argument sits at SP+64; it is stored at
        // SP+16 to become the fifth argument of the next call.
        c.S0 = m.ReadU32(c.SP + 64u);
        m.WriteU32(c.SP + 44u, c.RA);
        c.A0 = c.S1;
        c.RA = 2147611880u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147612364u);
        c.A0 = c.S2;
        c.A1 = c.S1;
        c.A2 = c.S3 - c.V0;
        c.A3 = c.S4;
        m.WriteU32(c.SP + 16u, c.S0);
        c.RA = 2147611904u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147611532u);
        c.RA = m.ReadU32(c.SP + 44u);
        c.S4 = m.ReadU32(c.SP + 40u);
        c.S3 = m.ReadU32(c.SP + 36u);
        c.S2 = m.ReadU32(c.SP + 32u);
        c.S1 = m.ReadU32(c.SP + 28u);
        c.S0 = m.ReadU32(c.SP + 24u);
        c.SP = c.SP + 48u;
    }
    
    /// <summary>
    /// Works like entry_8001F38C but reads 8-bit codes, and a zero byte ends the string.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8001F520(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 56u;
        m.WriteU32(c.SP + 36u, c.S5);
        c.S5 = c.A0;
        m.WriteU32(c.SP + 24u, c.S2);
        c.S2 = c.A1;
        m.WriteU32(c.SP + 28u, c.S3);
        c.S3 = c.A2;
        m.WriteU32(c.SP + 32u, c.S4);
        c.S4 = 0u;
        m.WriteU32(c.SP + 52u, c.RA);
        m.WriteU32(c.SP + 48u, c.FP);
        m.WriteU32(c.SP + 44u, c.S7);
        m.WriteU32(c.SP + 40u, c.S6);
        m.WriteU32(c.SP + 20u, c.S1);
        m.WriteU32(c.SP + 16u, c.S0);
        m.WriteU32(c.SP + 68u, c.A3);
        c.V0 = (uint)(m.ReadU8(c.S2));
        c.FP = m.ReadU32(c.SP + 72u);
        c.V0 = c.V0 << 24;
        // Sign-extends the byte, then masks to 16 bits. Byte 233 becomes −23, then 65513, so bytes
        // 128–255 go to the binary search rather than the direct table.
        c.A0 = (uint)(((int)(c.V0) >> 24));
        c.V0 = c.A0 & 65535u;
        if (c.V0 == 0u)
        {
            c.S2 = c.S2 + 1u;
        }
        else
        {
            c.S2 = c.S2 + 1u;
            c.V0 = 2147811328u;
            c.S7 = c.V0 + 8448u;
            c.V0 = 2147811328u;
            c.S6 = c.V0 + 5052u;
            while (true)
            {
                c.A0 = c.A0 & 65535u;
                c.RA = 2147612052u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147611336u);
                c.A0 = c.S5;
                c.A1 = c.FP;
                c.S0 = c.V0;
                c.RA = 2147612068u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148013176u);
                c.S1 = c.S0 << 3;
                c.S1 = c.S1 + c.S7;
                c.A0 = (uint)(((short)m.ReadU16(c.S1 + 2u)));
                c.V1 = (uint)(((short)m.ReadU16(c.S1 + 4u)));
                c.T0 = m.ReadU32(c.SP + 68u);
                c.A0 = c.S3 + c.A0;
                c.V1 = c.T0 + c.V1;
                c.V1 = c.V1 << 16;
                c.A0 = c.A0 + c.V1;
                c.V1 = c.S0 << 1;
                c.V1 = c.V1 + c.S0;
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.S6;
                m.WriteU32(c.V0, c.A0);
                c.A0 = m.ReadU32(c.V1);
                m.WriteU32(c.V0 + 4u, c.A0);
                c.A0 = m.ReadU32(c.V1 + 4u);
                m.WriteU32(c.V0 + 8u, c.A0);
                c.A1 = (uint)(m.ReadU16(c.V1 + 8u));
                c.A0 = c.S5;
                c.A1 = c.A1 | 64u;
                c.RA = 2147612164u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147998276u);
                // The advance is kept in V1 because V0 is needed to test the next byte.
                c.V1 = (uint)(((short)m.ReadU16(c.S1 + 6u)));
                c.V0 = (uint)(m.ReadU8(c.S2));
                c.S2 = c.S2 + 1u;
                c.S3 = c.S3 + c.V1;
                c.V0 = c.V0 << 24;
                c.A0 = (uint)(((int)(c.V0) >> 24));
                c.V0 = c.A0 & 65535u;
                if (c.V0 == 0u) break;
                c.S4 = c.S4 + c.V1;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            c.S4 = c.S4 + c.V1;
        }
        c.V0 = c.S4;
        c.RA = m.ReadU32(c.SP + 52u);
        c.FP = m.ReadU32(c.SP + 48u);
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
    /// The 8-bit counterpart of entry_8001F4B0: entry_8001F740 measures the string and
    /// entry_8001F520 emits it starting at A2 minus that width.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8001F65C(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 48u;
        m.WriteU32(c.SP + 32u, c.S2);
        c.S2 = c.A0;
        m.WriteU32(c.SP + 28u, c.S1);
        c.S1 = c.A1;
        m.WriteU32(c.SP + 36u, c.S3);
        c.S3 = c.A2;
        m.WriteU32(c.SP + 40u, c.S4);
        c.S4 = c.A3;
        m.WriteU32(c.SP + 24u, c.S0);
        c.S0 = m.ReadU32(c.SP + 64u);
        m.WriteU32(c.SP + 44u, c.RA);
        c.A0 = c.S1;
        c.RA = 2147612308u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147612480u);
        c.A0 = c.S2;
        c.A1 = c.S1;
        c.A2 = c.S3 - c.V0;
        c.A3 = c.S4;
        m.WriteU32(c.SP + 16u, c.S0);
        c.RA = 2147612332u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147611936u);
        c.RA = m.ReadU32(c.SP + 44u);
        c.S4 = m.ReadU32(c.SP + 40u);
        c.S3 = m.ReadU32(c.SP + 36u);
        c.S2 = m.ReadU32(c.SP + 32u);
        c.S1 = m.ReadU32(c.SP + 28u);
        c.S0 = m.ReadU32(c.SP + 24u);
        c.SP = c.SP + 48u;
    }
    
    /// <summary>
    /// Returns in V0 the total advance of a zero-terminated 16-bit string at A0, emitting nothing;
    /// an empty string gives 0. Each code is looked up with entry_8001F2C8, and the signed halfword
    /// at record+6 is summed.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8001F6CC(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = 0u;
        m.WriteU32(c.SP + 28u, c.RA);
        m.WriteU32(c.SP + 24u, c.S2);
        c.A0 = (uint)(m.ReadU16(c.S0));
        if (c.A0 == 0u)
        {
            c.S0 = c.S0 + 2u;
        }
        else
        {
            c.S0 = c.S0 + 2u;
            c.V0 = 2147811328u;
            c.S2 = c.V0 + 8448u;
            while (true)
            {
                c.RA = 2147612424u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147611336u);
                // Record address is the array base plus index×8; offset 6 holds the advance.
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.S2;
                c.A0 = (uint)(m.ReadU16(c.S0));
                c.V0 = (uint)(((short)m.ReadU16(c.V0 + 6u)));
                c.S0 = c.S0 + 2u;
                if (c.A0 == 0u) break;
                c.S1 = c.S1 + c.V0;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            c.S1 = c.S1 + c.V0;
        }
        c.V0 = c.S1;
        c.RA = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }
    
    /// <summary>
    /// The 8-bit counterpart of entry_8001F6CC, with the same sign-extend-and-mask step as
    /// entry_8001F520. A zero first byte gives 0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8001F740(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = 0u;
        m.WriteU32(c.SP + 28u, c.RA);
        m.WriteU32(c.SP + 24u, c.S2);
        c.V0 = (uint)(m.ReadU8(c.S0));
        c.V0 = c.V0 << 24;
        c.A0 = (uint)(((int)(c.V0) >> 24));
        c.V0 = c.A0 & 65535u;
        if (c.V0 == 0u)
        {
            c.S0 = c.S0 + 1u;
        }
        else
        {
            c.S0 = c.S0 + 1u;
            c.V0 = 2147811328u;
            c.S2 = c.V0 + 8448u;
            while (true)
            {
                c.A0 = c.A0 & 65535u;
                c.RA = 2147612552u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147611336u);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.S2;
                c.V1 = (uint)(((short)m.ReadU16(c.V0 + 6u)));
                c.V0 = (uint)(m.ReadU8(c.S0));
                c.S0 = c.S0 + 1u;
                c.V0 = c.V0 << 24;
                c.A0 = (uint)(((int)(c.V0) >> 24));
                c.V0 = c.A0 & 65535u;
                if (c.V0 == 0u) break;
                c.S1 = c.S1 + c.V1;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            c.S1 = c.S1 + c.V1;
        }
        c.V0 = c.S1;
        c.RA = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }
    
    /// <summary>
    /// Emits a 16-bit string like entry_8001F38C but with no binary search: only the low byte of
    /// each code is resolved, through the first table built by entry_8001F210. Records come from
    /// the 24-record block and entries from the 12-byte table at plus 4764. A code with no record
    /// maps to index 0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8001F7CC(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 56u;
        m.WriteU32(c.SP + 36u, c.S5);
        c.S5 = c.A0;
        m.WriteU32(c.SP + 24u, c.S2);
        c.S2 = c.A1;
        m.WriteU32(c.SP + 28u, c.S3);
        c.S3 = c.A2;
        m.WriteU32(c.SP + 32u, c.S4);
        c.S4 = 0u;
        m.WriteU32(c.SP + 52u, c.RA);
        m.WriteU32(c.SP + 48u, c.FP);
        m.WriteU32(c.SP + 44u, c.S7);
        m.WriteU32(c.SP + 40u, c.S6);
        m.WriteU32(c.SP + 20u, c.S1);
        m.WriteU32(c.SP + 16u, c.S0);
        m.WriteU32(c.SP + 68u, c.A3);
        c.V1 = (uint)(m.ReadU16(c.S2));
        if (c.V1 == 0u)
        {
            c.S2 = c.S2 + 2u;
        }
        else
        {
            c.S2 = c.S2 + 2u;
            c.V0 = 2148270080u;
            // FP holds the table base here, so the fifth argument is reloaded from SP+72 on each
            // pass.
            c.FP = c.V0 - 28408u;
            c.V0 = 2147811328u;
            c.S7 = c.V0 + 8256u;
            c.V0 = 2147811328u;
            // 4764 + 24×12 = 5052, so these 24 entries lie directly before the 12-byte entries
            // used with the 267 records. This matches 8256 + 24×8 = 8448 for the records.
            c.S6 = c.V0 + 4764u;
            while (true)
            {
                // Only the low 8 bits pick the slot, so codes 321 and 65 resolve to the same
                // record. Any nonzero code continues the loop.
                c.V0 = c.V1 & 255u;
                c.V0 = c.V0 << 1;
                c.V0 = c.V0 + c.FP;
                c.A1 = m.ReadU32(c.SP + 72u);
                c.S0 = (uint)(((short)m.ReadU16(c.V0)));
                c.A0 = c.S5;
                c.RA = 2147612752u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148013176u);
                c.S1 = c.S0 << 3;
                c.S1 = c.S1 + c.S7;
                c.A0 = (uint)(((short)m.ReadU16(c.S1 + 2u)));
                c.V1 = (uint)(((short)m.ReadU16(c.S1 + 4u)));
                c.T0 = m.ReadU32(c.SP + 68u);
                c.A0 = c.S3 + c.A0;
                c.V1 = c.T0 + c.V1;
                c.V1 = c.V1 << 16;
                c.A0 = c.A0 + c.V1;
                c.V1 = c.S0 << 1;
                c.V1 = c.V1 + c.S0;
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.S6;
                m.WriteU32(c.V0, c.A0);
                c.A0 = m.ReadU32(c.V1);
                m.WriteU32(c.V0 + 4u, c.A0);
                c.A0 = m.ReadU32(c.V1 + 4u);
                m.WriteU32(c.V0 + 8u, c.A0);
                c.A1 = (uint)(m.ReadU16(c.V1 + 8u));
                c.A0 = c.S5;
                c.A1 = c.A1 | 64u;
                c.RA = 2147612848u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147998276u);
                c.V1 = (uint)(m.ReadU16(c.S2));
                c.V0 = (uint)(((short)m.ReadU16(c.S1 + 6u)));
                c.S2 = c.S2 + 2u;
                c.S3 = c.S3 + c.V0;
                if (c.V1 == 0u) break;
                c.S4 = c.S4 + c.V0;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            c.S4 = c.S4 + c.V0;
        }
        c.V0 = c.S4;
        c.RA = m.ReadU32(c.SP + 52u);
        c.FP = m.ReadU32(c.SP + 48u);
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
    /// Same shape as entry_8001F4B0. The routine at 2147613476 receives the string pointer, its V0
    /// result is subtracted from the position in A2, and entry_8001F7CC then emits the string with
    /// the other arguments unchanged.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8001F8FC(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 48u;
        m.WriteU32(c.SP + 32u, c.S2);
        c.S2 = c.A0;
        m.WriteU32(c.SP + 28u, c.S1);
        c.S1 = c.A1;
        m.WriteU32(c.SP + 36u, c.S3);
        c.S3 = c.A2;
        m.WriteU32(c.SP + 40u, c.S4);
        c.S4 = c.A3;
        m.WriteU32(c.SP + 24u, c.S0);
        c.S0 = m.ReadU32(c.SP + 64u);
        m.WriteU32(c.SP + 44u, c.RA);
        c.A0 = c.S1;
        c.RA = 2147612980u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147613476u);
        c.A0 = c.S2;
        c.A1 = c.S1;
        c.A2 = c.S3 - c.V0;
        c.A3 = c.S4;
        m.WriteU32(c.SP + 16u, c.S0);
        c.RA = 2147613004u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147612620u);
        c.RA = m.ReadU32(c.SP + 44u);
        c.S4 = m.ReadU32(c.SP + 40u);
        c.S3 = m.ReadU32(c.SP + 36u);
        c.S2 = m.ReadU32(c.SP + 32u);
        c.S1 = m.ReadU32(c.SP + 28u);
        c.S0 = m.ReadU32(c.SP + 24u);
        c.SP = c.SP + 48u;
    }
}
