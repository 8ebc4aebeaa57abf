/*
 * Scans indexed records for the structure passed in A0 and, at the first record that passes two
 * checks, copies 34 bytes of it into that structure and then copies those bytes again within it.
 * gt2_main_task080 lowers SP by 40 and saves RA and S0 to S3. It then loops: a dispatched call
 * maps the structure and the index in S1 (16 upward) to a record pointer, and a second call tests
 * the bytes after the record's first byte. That first byte then picks copy, skip or stop.
 * entry_80010F6C and entry_80010F70 run the same body but start partway into that prologue, so
 * their caller must already have built the frame and loaded S2. All three return uint.MaxValue in
 * V0 after restoring the saved registers and SP.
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
    /// Full entry. It builds the 40-byte frame with S0 at SP+16, S1 at +20, S2 at +24, S3 at +28
    /// and RA at +32. S2 holds the structure pointer from A0 for the whole run, S1 is the record
    /// index, and S3 is the constant 2 stored into the state byte on the stop paths. The epilogue
    /// reloads S0 to S3 and RA from the same slots, so they come back unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_task080(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 40u;
        m.WriteU32(c.SP + 24u, c.S2);
        // The pointer is kept in S2 rather than A0 because A0 is reloaded before every dispatched
        // call below.
        c.S2 = c.A0;
        m.WriteU32(c.SP + 20u, c.S1);
        // The record index starts at 16 and rises by one for each skipped record, so the third
        // lookup asks for index 18.
        c.S1 = 16u;
        m.WriteU32(c.SP + 28u, c.S3);
        // S3 holds 2, the value written to the byte at S2+68 when the scan stops on a rejected or
        // terminating record.
        c.S3 = 2u;
        c.V0 = uint.MaxValue;
        m.WriteU32(c.SP + 32u, c.RA);
        m.WriteU32(c.SP + 16u, c.S0);
        // Before scanning, the word at S2+360 is set to all ones and the state byte at S2+68 is
        // cleared. The copy and not-found exits never write that byte again in this method.
        m.WriteU32(c.S2 + 360u, c.V0);
        m.WriteU8(c.S2 + 68u, (byte)0);
        while (true)
        {
            c.A0 = c.S2;
            c.A1 = c.S1;
            // RA is set to the return point the called code sees. The dispatcher then runs the
            // routine at the given address with A0 = structure and A1 = index, and V0 comes back
            // as a record pointer.
            c.RA = 2147553176u;
            Dispatcher.Call(c, m, 2147553052u);
            c.S0 = c.V0;
            // A null record pointer ends the scan with nothing copied and the state byte still 0.
            if (c.S0 == 0u)
            {
                c.A0 = c.S0 + 1u;
                break;
            }
            // The second call receives the bytes after the record's first byte, a fixed address
            // built from two constants, and the count 5 in A2. Only whether V0 is zero matters
            // here.
            c.A0 = c.S0 + 1u;
            c.A1 = 2147549184u;
            c.A1 = c.A1 + 7576u;
            c.A2 = 5u;
            c.RA = 2147553204u;
            Dispatcher.Call(c, m, 2148065236u);
            // Zero continues to the first-byte check. Any other result falls into block_10, which
            // stores 2 in the state byte and leaves the loop.
            if (c.V0 == 0u)
            {
                c.V0 = 255u;
                goto block_3;
            }
            c.V0 = 255u;
            // Shared stop path, reached from a nonzero test result and from a first byte of 255.
            block_10:
            m.WriteU8(c.S2 + 68u, (byte)c.S3);
            break;
            block_3:
            c.V1 = (uint)m.ReadU8(c.S0);
            if (c.V1 == c.V0)
            {
                c.V0 = 1u;
                Irq.Poll(c, m);
                goto block_10;
            }
            c.V0 = 1u;
            // For values other than 1, only A1 is set and control drops to the index increment. A1
            // is reloaded before its next use.
            if (c.V1 != c.V0)
            {
                c.A1 = c.S2 + 34u;
            }
            else
            {
                // The source is the 32 bytes from S0+156 up to the end marker S0+188, and the
                // destination is S2+34. OR-ing the two addresses and masking with 3 gives zero
                // only when both are word-aligned, for example S0 ≡ 0 and S2 ≡ 2 mod 4. In that
                // case plain 32-bit loads and stores are used.
                c.A1 = c.S2 + 34u;
                c.V1 = c.S0 + 156u;
                c.V0 = c.V1 | c.A1;
                c.V0 = c.V0 & 3u;
                if (c.V0 == 0u)
                {
                    c.V0 = c.S0 + 188u;
                }
                else
                {
                    // Unaligned path: each word is built from a left/right partial load pair and
                    // written back the same way, so neither address needs 4-byte alignment.
                    c.V0 = c.S0 + 188u;
                    while (true)
                    {
                        c.A3 = m.ReadWordLeft(c.A3, c.V1 + 3u);
                        c.A3 = m.ReadWordRight(c.A3, c.V1);
                        c.T0 = m.ReadWordLeft(c.T0, c.V1 + 7u);
                        c.T0 = m.ReadWordRight(c.T0, c.V1 + 4u);
                        c.T1 = m.ReadWordLeft(c.T1, c.V1 + 11u);
                        c.T1 = m.ReadWordRight(c.T1, c.V1 + 8u);
                        c.T2 = m.ReadWordLeft(c.T2, c.V1 + 15u);
                        c.T2 = m.ReadWordRight(c.T2, c.V1 + 12u);
                        m.WriteWordLeft(c.A1 + 3u, c.A3);
                        m.WriteWordRight(c.A1, c.A3);
                        m.WriteWordLeft(c.A1 + 7u, c.T0);
                        m.WriteWordRight(c.A1 + 4u, c.T0);
                        m.WriteWordLeft(c.A1 + 11u, c.T1);
                        m.WriteWordRight(c.A1 + 8u, c.T1);
                        m.WriteWordLeft(c.A1 + 15u, c.T2);
                        m.WriteWordRight(c.A1 + 12u, c.T2);
                        // The loop ends when the source reaches the end marker. 32 bytes take two
                        // passes, with V1 going 156, 172, 188 relative to S0.
                        c.V1 = c.V1 + 16u;
                        if (c.V1 == c.V0)
                        {
                            break;
                        }
                        // The destination advances only when another pass follows. After the
                        // break, A1 still points at the last 16-byte block and needs the extra 16
                        // below.
                        c.A1 = c.A1 + 16u;
                        Irq.Poll(c, m);
                    }
                    // A1 now equals S2+66, where the two tail bytes go.
                    c.A1 = c.A1 + 16u;
                    goto block_8;
                }
                // Aligned path, with the same 16-byte step and end test as the unaligned loop.
                while (true)
                {
                    c.A3 = m.ReadU32(c.V1);
                    c.T0 = m.ReadU32(c.V1 + 4u);
                    c.T1 = m.ReadU32(c.V1 + 8u);
                    c.T2 = m.ReadU32(c.V1 + 12u);
                    m.WriteU32(c.A1, c.A3);
                    m.WriteU32(c.A1 + 4u, c.T0);
                    m.WriteU32(c.A1 + 8u, c.T1);
                    m.WriteU32(c.A1 + 12u, c.T2);
                    c.V1 = c.V1 + 16u;
                    if (c.V1 == c.V0)
                    {
                        break;
                    }
                    c.A1 = c.A1 + 16u;
                    Irq.Poll(c, m);
                }
                // As on the unaligned path, this moves A1 from S2+50 to S2+66.
                c.A1 = c.A1 + 16u;
                block_8:
                c.A3 = (uint)(sbyte)m.ReadU8(c.V1);
                c.T0 = (uint)(sbyte)m.ReadU8(c.V1 + 1u);
                m.WriteU8(c.A1, (byte)c.A3);
                m.WriteU8(c.A1 + 1u, (byte)c.T0);
                // Second copy, within the structure: the 34 bytes just written at S2+34 are copied
                // down to S2+0, with the source ending at S2+66. The ranges 0..33 and 34..67 do
                // not overlap, so copy order does not matter.
                c.A0 = c.S2;
                c.V1 = c.A0 + 34u;
                // The two addresses differ by 34, which is 2 mod 4, so at most one of them is
                // word-aligned and this test is nonzero. For S2 = 0x100, the source 0x122 ends in
                // 2.
                c.V0 = c.V1 | c.A0;
                c.V0 = c.V0 & 3u;
                if (c.V0 == 0u)
                {
                    c.V0 = c.A0 + 66u;
                }
                else
                {
                    c.V0 = c.A0 + 66u;
                    while (true)
                    {
                        // Same 16-byte unaligned block copy, now from S2+34 to S2+0 and S2+16.
                        c.A3 = m.ReadWordLeft(c.A3, c.V1 + 3u);
                        c.A3 = m.ReadWordRight(c.A3, c.V1);
                        c.T0 = m.ReadWordLeft(c.T0, c.V1 + 7u);
                        c.T0 = m.ReadWordRight(c.T0, c.V1 + 4u);
                        c.T1 = m.ReadWordLeft(c.T1, c.V1 + 11u);
                        c.T1 = m.ReadWordRight(c.T1, c.V1 + 8u);
                        c.T2 = m.ReadWordLeft(c.T2, c.V1 + 15u);
                        c.T2 = m.ReadWordRight(c.T2, c.V1 + 12u);
                        m.WriteWordLeft(c.A0 + 3u, c.A3);
                        m.WriteWordRight(c.A0, c.A3);
                        m.WriteWordLeft(c.A0 + 7u, c.T0);
                        m.WriteWordRight(c.A0 + 4u, c.T0);
                        m.WriteWordLeft(c.A0 + 11u, c.T1);
                        m.WriteWordRight(c.A0 + 8u, c.T1);
                        m.WriteWordLeft(c.A0 + 15u, c.T2);
                        m.WriteWordRight(c.A0 + 12u, c.T2);
                        c.V1 = c.V1 + 16u;
                        if (c.V1 == c.V0)
                        {
                            break;
                        }
                        c.A0 = c.A0 + 16u;
                        Irq.Poll(c, m);
                    }
                    // A0 now points at S2+32, the destination of the last two bytes.
                    c.A0 = c.A0 + 16u;
                    goto block_11;
                }
                while (true)
                {
                    c.A3 = m.ReadU32(c.V1);
                    c.T0 = m.ReadU32(c.V1 + 4u);
                    c.T1 = m.ReadU32(c.V1 + 8u);
                    c.T2 = m.ReadU32(c.V1 + 12u);
                    m.WriteU32(c.A0, c.A3);
                    m.WriteU32(c.A0 + 4u, c.T0);
                    m.WriteU32(c.A0 + 8u, c.T1);
                    m.WriteU32(c.A0 + 12u, c.T2);
                    c.V1 = c.V1 + 16u;
                    if (c.V1 == c.V0)
                    {
                        break;
                    }
                    c.A0 = c.A0 + 16u;
                    Irq.Poll(c, m);
                }
                c.A0 = c.A0 + 16u;
                block_11:
                c.A3 = (uint)(sbyte)m.ReadU8(c.V1);
                c.T0 = (uint)(sbyte)m.ReadU8(c.V1 + 1u);
                m.WriteU8(c.A0, (byte)c.A3);
                m.WriteU8(c.A0 + 1u, (byte)c.T0);
                break;
            }
            // Next index. Irq.Poll on this back edge, as in every copy loop, lets pending
            // interrupts run during a long scan.
            c.S1 = c.S1 + 1u;
            Irq.Poll(c, m);
        }
        // Every exit returns uint.MaxValue in V0, whichever path ended the scan, then reloads the
        // saved registers before releasing the 40-byte frame.
        c.V0 = uint.MaxValue;
        c.RA = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }
    /// <summary>
    /// Enters the routine after SP has been lowered and S2 saved and loaded. The caller must have
    /// reserved the 40-byte frame, stored S2 at SP+24 and S1 at SP+20, and placed the structure
    /// pointer in S2, because the shared epilogue reloads both slots and adds 40 to SP. This entry
    /// sets the index to 16 itself; otherwise it matches gt2_main_task080 step for step.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010F6C(CpuContext c, IMemory m)
    {
        // S1 is overwritten here without being saved, so its old value must already be at SP+20.
        // Otherwise it is replaced on return by whatever that slot holds.
        c.S1 = 16u;
        m.WriteU32(c.SP + 28u, c.S3);
        c.S3 = 2u;
        c.V0 = uint.MaxValue;
        m.WriteU32(c.SP + 32u, c.RA);
        m.WriteU32(c.SP + 16u, c.S0);
        // Same setup of the word at S2+360 and the state byte at S2+68, with S2 taken as already
        // holding the structure pointer.
        m.WriteU32(c.S2 + 360u, c.V0);
        m.WriteU8(c.S2 + 68u, (byte)0);
        while (true)
        {
            c.A0 = c.S2;
            c.A1 = c.S1;
            c.RA = 2147553176u;
            // Looks up the record for index S1; V0 is the record pointer, and null ends the scan.
            Dispatcher.Call(c, m, 2147553052u);
            c.S0 = c.V0;
            if (c.S0 == 0u)
            {
                c.A0 = c.S0 + 1u;
                break;
            }
            c.A0 = c.S0 + 1u;
            c.A1 = 2147549184u;
            c.A1 = c.A1 + 7576u;
            c.A2 = 5u;
            c.RA = 2147553204u;
            // Same test call. A nonzero result, or a first byte of 255, leads to block_20, which
            // stores 2 in the state byte.
            Dispatcher.Call(c, m, 2148065236u);
            if (c.V0 == 0u)
            {
                c.V0 = 255u;
                goto block_13;
            }
            c.V0 = 255u;
            block_20:
            m.WriteU8(c.S2 + 68u, (byte)c.S3);
            break;
            block_13:
            c.V1 = (uint)m.ReadU8(c.S0);
            if (c.V1 == c.V0)
            {
                c.V0 = 1u;
                Irq.Poll(c, m);
                goto block_20;
            }
            c.V0 = 1u;
            if (c.V1 != c.V0)
            {
                c.A1 = c.S2 + 34u;
            }
            else
            {
                c.A1 = c.S2 + 34u;
                // Copies S0+156..S0+189 into S2+34..S2+67, choosing aligned or unaligned moves by
                // the same OR-and-mask address test.
                c.V1 = c.S0 + 156u;
                c.V0 = c.V1 | c.A1;
                c.V0 = c.V0 & 3u;
                if (c.V0 == 0u)
                {
                    c.V0 = c.S0 + 188u;
                }
                else
                {
                    c.V0 = c.S0 + 188u;
                    while (true)
                    {
                        c.A3 = m.ReadWordLeft(c.A3, c.V1 + 3u);
                        c.A3 = m.ReadWordRight(c.A3, c.V1);
                        c.T0 = m.ReadWordLeft(c.T0, c.V1 + 7u);
                        c.T0 = m.ReadWordRight(c.T0, c.V1 + 4u);
                        c.T1 = m.ReadWordLeft(c.T1, c.V1 + 11u);
                        c.T1 = m.ReadWordRight(c.T1, c.V1 + 8u);
                        c.T2 = m.ReadWordLeft(c.T2, c.V1 + 15u);
                        c.T2 = m.ReadWordRight(c.T2, c.V1 + 12u);
                        m.WriteWordLeft(c.A1 + 3u, c.A3);
                        m.WriteWordRight(c.A1, c.A3);
                        m.WriteWordLeft(c.A1 + 7u, c.T0);
                        m.WriteWordRight(c.A1 + 4u, c.T0);
                        m.WriteWordLeft(c.A1 + 11u, c.T1);
                        m.WriteWordRight(c.A1 + 8u, c.T1);
                        m.WriteWordLeft(c.A1 + 15u, c.T2);
                        m.WriteWordRight(c.A1 + 12u, c.T2);
                        c.V1 = c.V1 + 16u;
                        if (c.V1 == c.V0)
                        {
                            break;
                        }
                        c.A1 = c.A1 + 16u;
                        Irq.Poll(c, m);
                    }
                    // A1 reaches S2+66 for the tail bytes, as traced in gt2_main_task080.
                    c.A1 = c.A1 + 16u;
                    goto block_18;
                }
                while (true)
                {
                    c.A3 = m.ReadU32(c.V1);
                    c.T0 = m.ReadU32(c.V1 + 4u);
                    c.T1 = m.ReadU32(c.V1 + 8u);
                    c.T2 = m.ReadU32(c.V1 + 12u);
                    m.WriteU32(c.A1, c.A3);
                    m.WriteU32(c.A1 + 4u, c.T0);
                    m.WriteU32(c.A1 + 8u, c.T1);
                    m.WriteU32(c.A1 + 12u, c.T2);
                    c.V1 = c.V1 + 16u;
                    if (c.V1 == c.V0)
                    {
                        break;
                    }
                    c.A1 = c.A1 + 16u;
                    Irq.Poll(c, m);
                }
                c.A1 = c.A1 + 16u;
                block_18:
                c.A3 = (uint)(sbyte)m.ReadU8(c.V1);
                c.T0 = (uint)(sbyte)m.ReadU8(c.V1 + 1u);
                m.WriteU8(c.A1, (byte)c.A3);
                m.WriteU8(c.A1 + 1u, (byte)c.T0);
                // Then S2+34..S2+67 is copied down to S2+0..S2+33, and the scan ends.
                c.A0 = c.S2;
                c.V1 = c.A0 + 34u;
                c.V0 = c.V1 | c.A0;
                c.V0 = c.V0 & 3u;
                if (c.V0 == 0u)
                {
                    c.V0 = c.A0 + 66u;
                }
                else
                {
                    c.V0 = c.A0 + 66u;
                    while (true)
                    {
                        c.A3 = m.ReadWordLeft(c.A3, c.V1 + 3u);
                        c.A3 = m.ReadWordRight(c.A3, c.V1);
                        c.T0 = m.ReadWordLeft(c.T0, c.V1 + 7u);
                        c.T0 = m.ReadWordRight(c.T0, c.V1 + 4u);
                        c.T1 = m.ReadWordLeft(c.T1, c.V1 + 11u);
                        c.T1 = m.ReadWordRight(c.T1, c.V1 + 8u);
                        c.T2 = m.ReadWordLeft(c.T2, c.V1 + 15u);
                        c.T2 = m.ReadWordRight(c.T2, c.V1 + 12u);
                        m.WriteWordLeft(c.A0 + 3u, c.A3);
                        m.WriteWordRight(c.A0, c.A3);
                        m.WriteWordLeft(c.A0 + 7u, c.T0);
                        m.WriteWordRight(c.A0 + 4u, c.T0);
                        m.WriteWordLeft(c.A0 + 11u, c.T1);
                        m.WriteWordRight(c.A0 + 8u, c.T1);
                        m.WriteWordLeft(c.A0 + 15u, c.T2);
                        m.WriteWordRight(c.A0 + 12u, c.T2);
                        c.V1 = c.V1 + 16u;
                        if (c.V1 == c.V0)
                        {
                            break;
                        }
                        c.A0 = c.A0 + 16u;
                        Irq.Poll(c, m);
                    }
                    c.A0 = c.A0 + 16u;
                    goto block_21;
                }
                while (true)
                {
                    c.A3 = m.ReadU32(c.V1);
                    c.T0 = m.ReadU32(c.V1 + 4u);
                    c.T1 = m.ReadU32(c.V1 + 8u);
                    c.T2 = m.ReadU32(c.V1 + 12u);
                    m.WriteU32(c.A0, c.A3);
                    m.WriteU32(c.A0 + 4u, c.T0);
                    m.WriteU32(c.A0 + 8u, c.T1);
                    m.WriteU32(c.A0 + 12u, c.T2);
                    c.V1 = c.V1 + 16u;
                    if (c.V1 == c.V0)
                    {
                        break;
                    }
                    c.A0 = c.A0 + 16u;
                    Irq.Poll(c, m);
                }
                c.A0 = c.A0 + 16u;
                block_21:
                c.A3 = (uint)(sbyte)m.ReadU8(c.V1);
                c.T0 = (uint)(sbyte)m.ReadU8(c.V1 + 1u);
                m.WriteU8(c.A0, (byte)c.A3);
                m.WriteU8(c.A0 + 1u, (byte)c.T0);
                break;
            }
            // Advances to the next index and polls interrupts before the next lookup.
            c.S1 = c.S1 + 1u;
            Irq.Poll(c, m);
        }
        // Returns uint.MaxValue after restoring from the frame the caller prepared and the slots
        // saved just above.
        c.V0 = uint.MaxValue;
        c.RA = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }
    /// <summary>
    /// Enters one step later than entry_80010F6C and does not set S1, so the scan starts at
    /// whatever index the caller left there. For example, S1 = 20 makes the first lookup ask for
    /// index 20. The same frame, S1-slot and S2 preconditions apply, and the body and exits are
    /// otherwise identical.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80010F70(CpuContext c, IMemory m)
    {
        // Only S3, RA and S0 are saved here, yet the epilogue still reloads S1 and S2 from SP+20
        // and SP+24.
        m.WriteU32(c.SP + 28u, c.S3);
        c.S3 = 2u;
        c.V0 = uint.MaxValue;
        m.WriteU32(c.SP + 32u, c.RA);
        m.WriteU32(c.SP + 16u, c.S0);
        // Resets the word at S2+360 and the state byte before the first lookup, as in the other
        // two entries.
        m.WriteU32(c.S2 + 360u, c.V0);
        m.WriteU8(c.S2 + 68u, (byte)0);
        while (true)
        {
            c.A0 = c.S2;
            c.A1 = c.S1;
            c.RA = 2147553176u;
            Dispatcher.Call(c, m, 2147553052u);
            c.S0 = c.V0;
            // A null record still ends the scan with nothing copied and the state byte at 0.
            if (c.S0 == 0u)
            {
                c.A0 = c.S0 + 1u;
                break;
            }
            c.A0 = c.S0 + 1u;
            c.A1 = 2147549184u;
            c.A1 = c.A1 + 7576u;
            c.A2 = 5u;
            c.RA = 2147553204u;
            Dispatcher.Call(c, m, 2148065236u);
            if (c.V0 == 0u)
            {
                c.V0 = 255u;
                goto block_23;
            }
            c.V0 = 255u;
            // Stop path that writes 2 into the state byte, shared by a nonzero test result and a
            // first byte of 255.
            block_30:
            m.WriteU8(c.S2 + 68u, (byte)c.S3);
            break;
            block_23:
            c.V1 = (uint)m.ReadU8(c.S0);
            if (c.V1 == c.V0)
            {
                c.V0 = 1u;
                Irq.Poll(c, m);
                goto block_30;
            }
            c.V0 = 1u;
            if (c.V1 != c.V0)
            {
                c.A1 = c.S2 + 34u;
            }
            else
            {
                c.A1 = c.S2 + 34u;
                // Record bytes 156..189 go to S2+34..S2+67, in two 16-byte blocks plus two tail
                // bytes.
                c.V1 = c.S0 + 156u;
                c.V0 = c.V1 | c.A1;
                c.V0 = c.V0 & 3u;
                if (c.V0 == 0u)
                {
                    c.V0 = c.S0 + 188u;
                }
                else
                {
                    c.V0 = c.S0 + 188u;
                    while (true)
                    {
                        c.A3 = m.ReadWordLeft(c.A3, c.V1 + 3u);
                        c.A3 = m.ReadWordRight(c.A3, c.V1);
                        c.T0 = m.ReadWordLeft(c.T0, c.V1 + 7u);
                        c.T0 = m.ReadWordRight(c.T0, c.V1 + 4u);
                        c.T1 = m.ReadWordLeft(c.T1, c.V1 + 11u);
                        c.T1 = m.ReadWordRight(c.T1, c.V1 + 8u);
                        c.T2 = m.ReadWordLeft(c.T2, c.V1 + 15u);
                        c.T2 = m.ReadWordRight(c.T2, c.V1 + 12u);
                        m.WriteWordLeft(c.A1 + 3u, c.A3);
                        m.WriteWordRight(c.A1, c.A3);
                        m.WriteWordLeft(c.A1 + 7u, c.T0);
                        m.WriteWordRight(c.A1 + 4u, c.T0);
                        m.WriteWordLeft(c.A1 + 11u, c.T1);
                        m.WriteWordRight(c.A1 + 8u, c.T1);
                        m.WriteWordLeft(c.A1 + 15u, c.T2);
                        m.WriteWordRight(c.A1 + 12u, c.T2);
                        c.V1 = c.V1 + 16u;
                        if (c.V1 == c.V0)
                        {
                            break;
                        }
                        c.A1 = c.A1 + 16u;
                        Irq.Poll(c, m);
                    }
                    c.A1 = c.A1 + 16u;
                    goto block_28;
                }
                while (true)
                {
                    c.A3 = m.ReadU32(c.V1);
                    c.T0 = m.ReadU32(c.V1 + 4u);
                    c.T1 = m.ReadU32(c.V1 + 8u);
                    c.T2 = m.ReadU32(c.V1 + 12u);
                    m.WriteU32(c.A1, c.A3);
                    m.WriteU32(c.A1 + 4u, c.T0);
                    m.WriteU32(c.A1 + 8u, c.T1);
                    m.WriteU32(c.A1 + 12u, c.T2);
                    c.V1 = c.V1 + 16u;
                    if (c.V1 == c.V0)
                    {
                        break;
                    }
                    c.A1 = c.A1 + 16u;
                    Irq.Poll(c, m);
                }
                c.A1 = c.A1 + 16u;
                block_28:
                c.A3 = (uint)(sbyte)m.ReadU8(c.V1);
                c.T0 = (uint)(sbyte)m.ReadU8(c.V1 + 1u);
                m.WriteU8(c.A1, (byte)c.A3);
                m.WriteU8(c.A1 + 1u, (byte)c.T0);
                // Copies those 34 bytes down to S2+0 within the structure, which ends the scan.
                c.A0 = c.S2;
                c.V1 = c.A0 + 34u;
                c.V0 = c.V1 | c.A0;
                c.V0 = c.V0 & 3u;
                if (c.V0 == 0u)
                {
                    c.V0 = c.A0 + 66u;
                }
                else
                {
                    c.V0 = c.A0 + 66u;
                    while (true)
                    {
                        c.A3 = m.ReadWordLeft(c.A3, c.V1 + 3u);
                        c.A3 = m.ReadWordRight(c.A3, c.V1);
                        c.T0 = m.ReadWordLeft(c.T0, c.V1 + 7u);
                        c.T0 = m.ReadWordRight(c.T0, c.V1 + 4u);
                        c.T1 = m.ReadWordLeft(c.T1, c.V1 + 11u);
                        c.T1 = m.ReadWordRight(c.T1, c.V1 + 8u);
                        c.T2 = m.ReadWordLeft(c.T2, c.V1 + 15u);
                        c.T2 = m.ReadWordRight(c.T2, c.V1 + 12u);
                        m.WriteWordLeft(c.A0 + 3u, c.A3);
                        m.WriteWordRight(c.A0, c.A3);
                        m.WriteWordLeft(c.A0 + 7u, c.T0);
                        m.WriteWordRight(c.A0 + 4u, c.T0);
                        m.WriteWordLeft(c.A0 + 11u, c.T1);
                        m.WriteWordRight(c.A0 + 8u, c.T1);
                        m.WriteWordLeft(c.A0 + 15u, c.T2);
                        m.WriteWordRight(c.A0 + 12u, c.T2);
                        c.V1 = c.V1 + 16u;
                        if (c.V1 == c.V0)
                        {
                            break;
                        }
                        c.A0 = c.A0 + 16u;
                        Irq.Poll(c, m);
                    }
                    c.A0 = c.A0 + 16u;
                    goto block_31;
                }
                while (true)
                {
                    c.A3 = m.ReadU32(c.V1);
                    c.T0 = m.ReadU32(c.V1 + 4u);
                    c.T1 = m.ReadU32(c.V1 + 8u);
                    c.T2 = m.ReadU32(c.V1 + 12u);
                    m.WriteU32(c.A0, c.A3);
                    m.WriteU32(c.A0 + 4u, c.T0);
                    m.WriteU32(c.A0 + 8u, c.T1);
                    m.WriteU32(c.A0 + 12u, c.T2);
                    c.V1 = c.V1 + 16u;
                    if (c.V1 == c.V0)
                    {
                        break;
                    }
                    c.A0 = c.A0 + 16u;
                    Irq.Poll(c, m);
                }
                c.A0 = c.A0 + 16u;
                block_31:
                c.A3 = (uint)(sbyte)m.ReadU8(c.V1);
                c.T0 = (uint)(sbyte)m.ReadU8(c.V1 + 1u);
                m.WriteU8(c.A0, (byte)c.A3);
                m.WriteU8(c.A0 + 1u, (byte)c.T0);
                break;
            }
            // The index keeps counting up from the caller's start value, one per skipped record.
            c.S1 = c.S1 + 1u;
            Irq.Poll(c, m);
        }
        // Same return value and epilogue as the other two entries.
        c.V0 = uint.MaxValue;
        c.RA = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }
}
