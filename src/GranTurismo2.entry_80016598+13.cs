/*
 * Encodes runs of repeated five-byte records into a byte buffer inside a state block, keeps a
 * 256-slot pool of 24-byte entries on linked free and active lists, and holds small setup,
 * teardown and reset routines. entry_800166CC compares each new record with the one saved in bytes
 * 20..24 and counts repeats in the word at +8. When the record changes, it calls entry_80016598 to
 * emit a header, the changed bytes and the count. entry_800167D0 emits the last pending header and
 * sets the halt word at +12, so later records are ignored. entry_8001681C links the pool,
 * entry_800168A4 moves a slot from the free list to the active list, and entry_80016978 walks the
 * active list and returns expired slots. The remaining routines clear flag bytes, call fixed
 * routines on members of a block, and leave a small number in V0 for their caller.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled {
public static partial class GranTurismo2 {

    /// <summary>
    /// Writes one header at the buffer offset held in the u16 at +14, with the buffer starting at
    /// +25. The header is a flag byte, then each saved field byte whose bit (8, 16, 32, 64) is set
    /// in byte 20, then, when bit 128 is set, the count at +8 shifted right by 3 in one to four
    /// bytes. It then stores the new length in +14 and +16 and sets +12 to 1 once the length
    /// reaches the u16 at +18 minus 17. The largest header written here is 9 bytes: 1 flag, 4 field
    /// and 4 count bytes.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80016598(CpuContext c, IMemory m) { // gt2_packet_write_named_id_header
        c.T4 = (c.A0 + 25u);
        c.V1 = ((ushort)(m.ReadU16(c.A0 + 14u)));
        c.A3 = m.ReadU32((c.A0 + 8u));
        c.A2 = ((byte)(m.ReadU8(c.A0 + 20u)));
        c.T0 = ((byte)(m.ReadU8(c.A0 + 21u)));
        c.T1 = ((byte)(m.ReadU8(c.A0 + 22u)));
        c.T2 = ((byte)(m.ReadU8(c.A0 + 23u)));
        c.T3 = ((byte)(m.ReadU8(c.A0 + 24u)));
        c.A1 = (c.T4 + c.V1);
        // The flag byte keeps bits 3..7 of byte 20 and puts the low three bits of the count in
        // bits 0..2. For example, count 13 gives low bits 5, and since 13 >= 8, bit 128 is added
        // so the remaining 13>>3 = 1 follows as one count byte.
        c.V0 = (c.A2 & 248u);
        c.V1 = (c.A3 & 7u);
        c.V1 = (c.V0 | c.V1);
        c.V0 = (((int)c.A3 < (int)8u) ? 1u : 0u);
        if (c.V0 != 0u) {
            c.A2 = c.V1;
        } else {
            c.A2 = c.V1;
            c.A2 = (c.V1 | 128u);
        }
        // Field bytes follow the flag byte in the fixed order 21, 22, 23, 24, each only when its
        // bit is set, so a reader must test the bits in the same order.
        m.WriteU8(c.A1 + 0u, ((byte)(c.A2)));
        c.V0 = (c.A2 & 8u);
        if (c.V0 == 0u) {
            c.A1 = (c.A1 + 1u);
        } else {
            c.A1 = (c.A1 + 1u);
            m.WriteU8(c.A1 + 0u, ((byte)(c.T0)));
            c.A1 = (c.A1 + 1u);
        }
        c.V0 = (c.A2 & 16u);
        if (c.V0 == 0u) {
            c.V0 = (c.A2 & 32u);
        } else {
            c.V0 = (c.A2 & 32u);
            m.WriteU8(c.A1 + 0u, ((byte)(c.T1)));
            c.A1 = (c.A1 + 1u);
        }
        if (c.V0 == 0u) {
            c.V0 = (c.A2 & 64u);
        } else {
            c.V0 = (c.A2 & 64u);
            m.WriteU8(c.A1 + 0u, ((byte)(c.T2)));
            c.A1 = (c.A1 + 1u);
        }
        if (c.V0 == 0u) {
            c.V0 = (c.A2 & 128u);
        } else {
            c.V0 = (c.A2 & 128u);
            m.WriteU8(c.A1 + 0u, ((byte)(c.T3)));
            c.A1 = (c.A1 + 1u);
        }
        // The count's upper part carries a length prefix in the top bits of its first byte: below
        // 128 it is one plain byte; from 128 to 16383 it is two bytes with 128 OR-ed into the high
        // byte; up to 2097151 it is three bytes with 192 OR-ed into the top byte; above that it is
        // four bytes with 224 OR-ed into the first. For example, count 2000 gives 2000&7 = 0 and
        // 250, written as 128 then 250.
        if (c.V0 == 0u) {
            c.A3 = (uint)((int)c.A3 >> 3);
        } else {
            c.A3 = (uint)((int)c.A3 >> 3);
            c.V1 = 0u;
            // 2031616 OR 65535 equals 2097151, the largest value the three-byte form holds in its
            // 5 + 16 bits.
            c.V0 = 2031616u;
            c.V0 = (c.V0 | 65535u);
            c.V0 = (((int)c.V0 < (int)c.A3) ? 1u : 0u);
            if (c.V0 != 0u) {
                c.A2 = c.V1;
            } else {
                c.A2 = c.V1;
                c.V0 = (((int)c.A3 < (int)16384u) ? 1u : 0u);
                if (c.V0 == 0u) {
                    c.V0 = (((int)c.A3 < (int)128u) ? 1u : 0u);
                    c.V1 = 192u;
                    goto L_800166E4;
                }
                c.V0 = (((int)c.A3 < (int)128u) ? 1u : 0u);
                c.A2 = 128u;
                if (c.V0 != 0u) goto L_8001671C;
                c.V0 = (uint)((int)c.A3 >> 8);
                goto L_800166FC;
            }
            // In the four-byte form the two middle bytes get no prefix, because V1 and A2 were
            // both set to 0 above.
            c.V0 = (uint)((int)c.A3 >> 24);
            c.V0 = (c.V0 | 224u);
            m.WriteU8(c.A1 + 0u, ((byte)(c.V0)));
            c.A1 = (c.A1 + 1u);
        L_800166E4:
            c.V0 = (uint)((int)c.A3 >> 16);
            c.V0 = (c.V0 | c.V1);
            m.WriteU8(c.A1 + 0u, ((byte)(c.V0)));
            c.A1 = (c.A1 + 1u);
            c.V0 = (uint)((int)c.A3 >> 8);
        L_800166FC:
            c.V0 = (c.V0 | c.A2);
            m.WriteU8(c.A1 + 0u, ((byte)(c.V0)));
            c.A1 = (c.A1 + 1u);
        L_8001671C:
            m.WriteU8(c.A1 + 0u, ((byte)(c.A3)));
            c.A1 = (c.A1 + 1u);
        }
        // The length is measured from the buffer start at +25, not from A0.
        c.V0 = ((ushort)(m.ReadU16(c.A0 + 18u)));
        c.V1 = (c.A1 - c.T4);
        m.WriteU16(c.A0 + 14u, ((ushort)(c.V1)));
        // For example, a capacity of 512 at +18 gives a limit of 495; a length of 495 or more sets
        // the halt word.
        c.V0 = (c.V0 - 17u);
        c.V0 = (((int)c.V1 < (int)c.V0) ? 1u : 0u);
        if (c.V0 != 0u) {
            m.WriteU16(c.A0 + 16u, ((ushort)(c.V1)));
            return;
        }
        m.WriteU16(c.A0 + 16u, ((ushort)(c.V1)));
        c.V0 = 1u;
        m.WriteU16(c.A0 + 12u, ((ushort)(c.V0)));
        return;
    }

    /// <summary>
    /// Handles one five-byte record at A1 when the block is non-null and its halt word at +12 is 0.
    /// It bumps the record counter at +0 and builds a change mask against the saved bytes 21..24.
    /// It then either only increments the repeat count at +8, or flushes the pending header through
    /// entry_80016598 and saves the new record with a zero count.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800166CC(CpuContext c, IMemory m) { // gt2_packet_write_named_id_from_context
        c.SP = (c.SP - 48u);
        m.WriteU32((c.SP + 20u), c.S1);
        c.S1 = c.A0;
        m.WriteU32((c.SP + 40u), c.RA);
        m.WriteU32((c.SP + 36u), c.S5);
        m.WriteU32((c.SP + 32u), c.S4);
        m.WriteU32((c.SP + 28u), c.S3);
        m.WriteU32((c.SP + 24u), c.S2);
        // A null block returns without touching memory beyond the stack frame.
        if (c.S1 == 0u) {
            m.WriteU32((c.SP + 16u), c.S0);
        } else {
            m.WriteU32((c.SP + 16u), c.S0);
            c.V1 = m.ReadU32((c.S1 + 0u));
            c.V0 = ((ushort)(m.ReadU16(c.S1 + 12u)));
            // When +12 is nonzero the record counter is not written back, so halted blocks count
            // nothing.
            if (c.V0 != 0u) {
                c.V1 = (c.V1 + 1u);
            } else {
                c.V1 = (c.V1 + 1u);
                // The starting mask 120 marks all four field bytes as changed. It is kept when the
                // count at +8 is negative, so the next record is saved in full without a flush.
                c.S0 = 120u;
                m.WriteU32((c.S1 + 0u), c.V1);
                c.V0 = ((byte)(m.ReadU8(c.A1 + 4u)));
                c.V1 = ((byte)(m.ReadU8(c.A1 + 3u)));
                c.S3 = ((byte)(m.ReadU8(c.A1 + 0u)));
                c.S4 = ((byte)(m.ReadU8(c.A1 + 1u)));
                c.A0 = m.ReadU32((c.S1 + 8u));
                c.S2 = ((byte)(m.ReadU8(c.A1 + 2u)));
                // The fifth saved value packs record byte 3 OR (byte 4 shifted left 4); for
                // example, bytes 2 and 3 give 2 OR 48 = 50.
                c.V0 = (c.V0 << 4);
                if ((int)c.A0 < 0) {
                    c.S5 = (c.V1 | c.V0);
                } else {
                    c.S5 = (c.V1 | c.V0);
                    c.V0 = ((byte)(m.ReadU8(c.S1 + 21u)));
                    c.V1 = ((byte)(m.ReadU8(c.S1 + 22u)));
                    c.V0 = (c.S3 ^ c.V0);
                    // Bit 8 is set when record byte 0 differs from saved byte 21. Bits 16, 32 and
                    // 64 follow the same way for byte 1, byte 2 and the packed value against bytes
                    // 22, 23 and 24.
                    c.V0 = ((0u < c.V0) ? 1u : 0u);
                    if (c.S4 == c.V1) {
                        c.S0 = (c.V0 << 3);
                    } else {
                        c.S0 = (c.V0 << 3);
                        c.S0 = (c.S0 | 16u);
                    }
                    c.V0 = ((byte)(m.ReadU8(c.S1 + 23u)));
                    if (c.S2 != c.V0) {
                        c.S0 = (c.S0 | 32u);
                    }
                    c.V1 = ((byte)(m.ReadU8(c.S1 + 24u)));
                    c.V0 = (c.S5 & 255u);
                    if (c.V0 == c.V1) {
                        c.V0 = (c.S0 & 120u);
                    } else {
                        c.V0 = (c.S0 & 120u);
                        c.S0 = (c.S0 | 64u);
                        c.V0 = (c.S0 & 120u);
                    }
                    // An unchanged record only increments the repeat count and returns; the saved
                    // bytes and mask stay as they are.
                    if (c.V0 != 0u) {
                        c.V0 = (c.A0 + 1u);
                    } else {
                        c.V0 = (c.A0 + 1u);
                        m.WriteU32((c.S1 + 8u), c.V0);
                        goto L_80016820;
                    }
                    // The flush must run before the new bytes overwrite 20..24, since
                    // entry_80016598 emits the old mask, old bytes and old count from those
                    // fields.
                    c.A0 = c.S1;
                    c.RA = 2147575700u;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147575192u);
                }
                // Byte 20 keeps the new record's change mask, which the next flush turns into the
                // flag byte; the repeat count restarts at 0.
                m.WriteU8(c.S1 + 20u, ((byte)(c.S0)));
                m.WriteU8(c.S1 + 21u, ((byte)(c.S3)));
                m.WriteU8(c.S1 + 22u, ((byte)(c.S4)));
                m.WriteU8(c.S1 + 23u, ((byte)(c.S2)));
                m.WriteU8(c.S1 + 24u, ((byte)(c.S5)));
                m.WriteU32((c.S1 + 8u), 0u);
            }
        }
        L_80016820:
        c.RA = m.ReadU32((c.SP + 40u));
        c.S5 = m.ReadU32((c.SP + 36u));
        c.S4 = m.ReadU32((c.SP + 32u));
        c.S3 = m.ReadU32((c.SP + 28u));
        c.S2 = m.ReadU32((c.SP + 24u));
        c.S1 = m.ReadU32((c.SP + 20u));
        c.S0 = m.ReadU32((c.SP + 16u));
        c.SP = (c.SP + 48u);
    }

    /// <summary>
    /// Ends encoding for a block by always setting the halt word at +12 to 1. It flushes the
    /// pending header through entry_80016598 only when that word was 0 before, A1 is 0 and the
    /// count at +8 is not negative. A second call finds +12 already set and writes nothing more; a
    /// null block does nothing.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800167D0(CpuContext c, IMemory m) { // gt2_packet_finish_buffer_from_sink
        c.SP = (c.SP - 24u);
        if (c.A0 == 0u) {
            m.WriteU32((c.SP + 16u), c.RA);
        } else {
            m.WriteU32((c.SP + 16u), c.RA);
            c.V1 = ((ushort)(m.ReadU16(c.A0 + 12u)));
            c.V0 = 1u;
            m.WriteU16(c.A0 + 12u, ((ushort)(c.V0)));
            c.V0 = m.ReadU32((c.A0 + 8u));
            // A nonzero A1 skips the final flush, so the pending record and its count are not
            // written.
            if (c.V1 == 0u && c.A1 == 0u && (int)c.V0 >= 0) {
                c.RA = 2147575820u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147575192u);
            }
        }
        c.RA = m.ReadU32((c.SP + 16u));
        c.SP = (c.SP + 24u);
    }

    /// <summary>
    /// Sets up a pool block: a 6144-byte region from +24 holding 256 entries of 24 bytes, where
    /// each entry's u16 link at entry offset 2 holds the next index. The routine at 2148060720 is
    /// handed that region, zero and 6144 before the links are written.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8001681C(CpuContext c, IMemory m) { // gt2_packet_noop_slot_create
        c.SP = (c.SP - 24u);
        m.WriteU32((c.SP + 16u), c.S0);
        c.S0 = c.A0;
        c.A0 = (c.S0 + 24u);
        c.A1 = 0u;
        m.WriteU32((c.SP + 20u), c.RA);
        c.A2 = 6144u;
        c.RA = 2147575868u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148060720u);
        c.V1 = 0u;
        // Entry i sits at block + 24 + i*24, computed as ((i*2)+i)*8. For example, i = 3 gives 72,
        // so its link at block + 26 + 72 receives 4.
        c.V0 = (c.V1 << 1);
        while (true) {
            c.V0 = (c.V0 + c.V1);
            c.V0 = (c.V0 << 3);
            c.V0 = (c.S0 + c.V0);
            c.V1 = (c.V1 + 1u);
            m.WriteU16(c.V0 + 26u, ((ushort)(c.V1)));
            c.V0 = (((int)c.V1 < (int)256u) ? 1u : 0u);
            if (c.V0 == 0u) break;
            c.V0 = (c.V1 << 1);
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        }
        c.V0 = (c.V1 << 1);
        c.V0 = uint.MaxValue;
        // Offset 6146 is the link of entry 255 (24 + 255*24 + 2), set to -1 to end the free list.
        // The active list head at +18 is also set to -1 for an empty list, and the free list head
        // at +20 to index 0.
        m.WriteU16(c.S0 + 6146u, ((ushort)(c.V0)));
        m.WriteU16(c.S0 + 18u, ((ushort)(c.V0)));
        // The words at +0, +4, +8 and +12 get fixed starting values. +4 and +8 are the multipliers
        // used by entry_800168A4, and +0 and +12 are the per-pass increments added by
        // entry_80016978.
        c.V0 = 1092u;
        m.WriteU32(c.S0 + 0u, c.V0);
        c.V0 = 144u;
        m.WriteU32(c.S0 + 4u, c.V0);
        c.V0 = 72u;
        m.WriteU32(c.S0 + 8u, c.V0);
        c.V0 = 8u;
        m.WriteU16(c.S0 + 20u, ((ushort)(0u)));
        m.WriteU32(c.S0 + 12u, c.V0);
        c.RA = m.ReadU32((c.SP + 20u));
        c.S0 = m.ReadU32((c.SP + 16u));
        c.SP = (c.SP + 24u);
    }

    /// <summary>
    /// Takes the free-list head as the new slot, pushes it onto the front of the active list,
    /// stores A1 in its first u16 and a rate in its u16 at +10, and returns the slot address in V0.
    /// It returns 0 when the free list is empty (head negative) or when a global byte checked below
    /// is less than 2.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800168A4(CpuContext c, IMemory m) { // gt2_packet_noop_slot_reserve
        c.A2 = ((uint)(short)(m.ReadU16(c.A0 + 20u)));
        if ((int)c.A2 < 0) {
            c.V0 = 2149384192u;
        } else {
            c.V0 = 2149384192u;
            c.V0 = (c.V0 - 26400u);
            c.V1 = 49020u;
            c.V0 = (c.V0 + c.V1);
            c.V0 = ((byte)(m.ReadU8(c.V0 + 8u)));
            c.V0 = (((int)c.V0 < (int)2u) ? 1u : 0u);
            if (c.V0 == 0u) {
                c.V0 = (c.A2 << 1);
                goto L_800168D8;
            }
            c.V0 = (c.A2 << 1);
        }
        c.V0 = 0u;
        return;
        L_800168D8:
        c.V0 = (c.V0 + c.A2);
        c.V0 = (c.V0 << 3);
        c.V1 = ((uint)(short)(m.ReadU16(c.A0 + 18u)));
        c.V0 = (c.V0 + 24u);
        m.WriteU16(c.A0 + 18u, ((ushort)(c.A2)));
        c.A2 = (c.A0 + c.V0);
        // The order matters: the slot's old link becomes the new free head before the link is
        // overwritten with the old active head.
        c.V0 = ((ushort)(m.ReadU16(c.A2 + 2u)));
        m.WriteU16(c.A0 + 20u, ((ushort)(c.V0)));
        m.WriteU16(c.A2 + 2u, ((ushort)(c.V1)));
        c.V1 = 2147680256u;
        m.WriteU16(c.A2 + 0u, ((ushort)(c.A1)));
        // The u16 at +16 is a rotating index into a table of signed 16-bit values. The chosen
        // value is multiplied by the word at +8 when A1 is nonzero, otherwise by +4, and the low
        // 32 bits of the product shifted right by 12 give the rate. For example, a table value of
        // 2048 with +4 at 144 gives 144*2048>>12 = 72.
        c.V0 = ((uint)(short)(m.ReadU16(c.A0 + 16u)));
        c.V1 = (c.V1 - 2824u);
        c.V0 = (c.V0 << 1);
        c.V0 = (c.V0 + c.V1);
        c.V1 = ((uint)(short)(m.ReadU16(c.V0 + 0u)));
        if (c.A1 != 0u) {
            c.V0 = m.ReadU32((c.A0 + 8u));
            long reserveCallCostLongMul = ((long)((int)c.V0) * (long)((int)c.V1));
            c.LO = ((uint)reserveCallCostLongMul);
            c.HI = ((uint)(reserveCallCostLongMul >> 32));
        } else {
            c.V0 = m.ReadU32((c.A0 + 4u));
            long reserveCallCostLongMul = ((long)((int)c.V0) * (long)((int)c.V1));
            c.LO = ((uint)reserveCallCostLongMul);
            c.HI = ((uint)(reserveCallCostLongMul >> 32));
        }
        c.A3 = c.LO;
        c.V0 = (uint)((int)c.A3 >> 12);
        m.WriteU16(c.A2 + 10u, ((ushort)(c.V0)));
        // The index steps through 0..15 and wraps to 0 after 15, so only 16 table values are used.
        c.V0 = ((ushort)(m.ReadU16(c.A0 + 16u)));
        c.V1 = 16u;
        c.V0 = (c.V0 + 1u);
        m.WriteU16(c.A0 + 16u, ((ushort)(c.V0)));
        c.V0 = (c.V0 << 16);
        c.V0 = (uint)((int)c.V0 >> 16);
        if (c.V0 == c.V1) {
            m.WriteU16(c.A0 + 16u, ((ushort)(0u)));
        }
        c.V0 = c.A2;
        return;
    }

    /// <summary>
    /// Walks the active list from +18 once, reducing each slot's u16 at +6 by its rate at +10.
    /// While that stays non-negative as a signed 16-bit value, the slot's word at +16 grows by the
    /// block word at +0 and its u16 at +4 by the block word at +12. Once it goes negative, the slot
    /// is unlinked and pushed onto the free list. For example, +6 = 100 with rate 40 gives 60, then
    /// 20, then -20, freeing the slot on the third call.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80016978(CpuContext c, IMemory m) { // gt2_packet_noop_slot_release_list
        // T3 holds the last kept slot index; -1 means none yet, so an unlink then rewrites the
        // list head at +18 instead of a previous slot's link.
        c.T3 = uint.MaxValue;
        c.A2 = ((uint)(short)(m.ReadU16(c.A0 + 18u)));
        while (true) {
            if ((int)c.A2 < 0) {
                c.V0 = (c.A2 << 1);
                return;
            }
            c.V0 = (c.A2 << 1);
            c.V0 = (c.V0 + c.A2);
            c.V0 = (c.V0 << 3);
            c.V0 = (c.A0 + c.V0);
            c.A1 = (c.V0 + 24u);
            // The next index is read before the slot's link is reused for the free list, so the
            // walk continues along the active list.
            c.T2 = ((uint)(short)(m.ReadU16(c.V0 + 26u)));
            c.T1 = m.ReadU32((c.A0 + 0u));
            c.V0 = ((ushort)(m.ReadU16(c.A1 + 6u)));
            c.V1 = ((ushort)(m.ReadU16(c.A1 + 10u)));
            c.T0 = m.ReadU32((c.A0 + 12u));
            c.V0 = (c.V0 - c.V1);
            m.WriteU16(c.A1 + 6u, ((ushort)(c.V0)));
            c.V0 = (c.V0 << 16);
            if ((int)c.V0 < 0) {
                c.A3 = 0u;
            } else {
                c.A3 = 0u;
                c.A3 = 1u;
                c.V0 = m.ReadU32((c.A1 + 16u));
                c.V1 = ((ushort)(m.ReadU16(c.A1 + 4u)));
                c.V0 = (c.V0 + c.T1);
                c.V1 = (c.V1 + c.T0);
                m.WriteU32((c.A1 + 16u), c.V0);
                m.WriteU16(c.A1 + 4u, ((ushort)(c.V1)));
            }
            if (c.A3 != 0u) {
                c.T3 = c.A2;
            } else {
                if ((int)c.T3 >= 0) {
                    c.V0 = (c.T3 << 1);
                    c.V0 = (c.V0 + c.T3);
                    c.V0 = (c.V0 << 3);
                    c.V0 = (c.A0 + c.V0);
                    m.WriteU16(c.V0 + 26u, ((ushort)(c.T2)));
                } else {
                    c.V0 = (c.T3 << 1);
                    m.WriteU16(c.A0 + 18u, ((ushort)(c.T2)));
                }
                c.V0 = (c.A2 << 1);
                c.V0 = (c.V0 + c.A2);
                c.V0 = (c.V0 << 3);
                c.V1 = ((ushort)(m.ReadU16(c.A0 + 20u)));
                c.V0 = (c.A0 + c.V0);
                m.WriteU16(c.V0 + 26u, ((ushort)(c.V1)));
                m.WriteU16(c.A0 + 20u, ((ushort)(c.A2)));
            }
            c.A2 = c.T2;
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        }
    }

    /// <summary>
    /// Clears three consecutive bytes at A0 + 1146880 + 22272. The middle one is the flag
    /// entry_80016ABC tests, so its one-time setup runs again on its next call.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80016A3C(CpuContext c, IMemory m) { // gt2_reset_render_ready_state
        c.V0 = 1114112u;
        c.V0 = (c.V0 | 32768u);
        c.A0 = (c.A0 + c.V0);
        m.WriteU8(c.A0 + 22272u, ((byte)(0u)));
        m.WriteU8(c.A0 + 22273u, ((byte)(0u)));
        m.WriteU8(c.A0 + 22274u, ((byte)(0u)));
    }

    /// <summary>
    /// Makes two calls, each taking a pointer into the A1 block, a pointer into the A0 block and a
    /// value in A2: first A1+88 with A0+939776 and 229376, then A1+56 with A0+871632 and 68144. S0
    /// and S1 keep both block pointers across the first call.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80016A58(CpuContext c, IMemory m) { // gt2_reset_camera_and_scene_state
        c.SP = (c.SP - 32u);
        m.WriteU32((c.SP + 20u), c.S1);
        c.S1 = c.A0;
        m.WriteU32((c.SP + 16u), c.S0);
        c.S0 = c.A1;
        c.A1 = 917504u;
        c.A1 = (c.A1 | 22272u);
        c.A0 = (c.S0 + 88u);
        c.A1 = (c.S1 + c.A1);
        c.A2 = 196608u;
        m.WriteU32((c.SP + 24u), c.RA);
        c.A2 = (c.A2 | 32768u);
        c.RA = 2147576460u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148009108u);
        c.A1 = 851968u;
        c.A1 = (c.A1 | 19664u);
        c.A0 = (c.S0 + 56u);
        c.A1 = (c.S1 + c.A1);
        c.A2 = 65536u;
        c.A2 = (c.A2 | 2608u);
        c.RA = 2147576488u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148008072u);
        c.RA = m.ReadU32((c.SP + 24u));
        c.S1 = m.ReadU32((c.SP + 20u));
        c.S0 = m.ReadU32((c.SP + 16u));
        c.SP = (c.SP + 32u);
    }

    /// <summary>
    /// Runs a one-time setup guarded by the flag byte at A0 + 1146880 + 22273. It then calls the
    /// routine at 2147880976 once per unit of a count held in a global byte, passing successive
    /// members of the A0 block.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80016ABC(CpuContext c, IMemory m) { // gt2_ovr127_reset_race_state
        c.SP = (c.SP - 40u);
        m.WriteU32((c.SP + 24u), c.S2);
        c.S2 = c.A0;
        c.V0 = 1114112u;
        c.V0 = (c.V0 | 32768u);
        c.V1 = (c.S2 + c.V0);
        m.WriteU32((c.SP + 36u), c.RA);
        m.WriteU32((c.SP + 32u), c.S4);
        m.WriteU32((c.SP + 28u), c.S3);
        m.WriteU32((c.SP + 20u), c.S1);
        m.WriteU32((c.SP + 16u), c.S0);
        // The flag is set to 1 before the two setup calls, so later calls skip them until a reset
        // clears it. The first call gets A0 itself and the second gets A0+4.
        c.V0 = ((byte)(m.ReadU8(c.V1 + 22273u)));
        if (c.V0 != 0u) {
            c.S1 = 0u;
        } else {
            c.S1 = 0u;
            c.V0 = 1u;
            m.WriteU8(c.V1 + 22273u, ((byte)(c.V0)));
            c.RA = 2147576580u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147584044u);
            c.A0 = (c.S2 + 4u);
            c.RA = 2147576588u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147651036u);
            c.S1 = 0u;
        }
        c.V0 = 2149384192u;
        c.S4 = (c.V0 + 22620u);
        c.V0 = 2148204544u;
        c.S3 = (c.V0 - 27388u);
        c.S0 = 720896u;
        c.S0 = (c.S0 | 25492u);
        // Member i is at A0 + 746388 + i*20480; for example, a count of 3 gives offsets 746388,
        // 766868 and 787348. A1 is 1 when the global byte at S3+24 is nonzero, else 0, and the
        // count is re-read on every iteration.
        while (true) {
            c.V0 = ((byte)(m.ReadU8(c.S4 + 90u)));
            c.V0 = (((int)c.S1 < (int)c.V0) ? 1u : 0u);
            if (c.V0 == 0u) {
                c.A0 = (c.S2 + c.S0);
                break;
            }
            c.A0 = (c.S2 + c.S0);
            c.S0 = (c.S0 + 20480u);
            c.A1 = ((byte)(m.ReadU8(c.S3 + 24u)));
            c.S1 = (c.S1 + 1u);
            c.A1 = (uint)((0u < c.A1) ? 1u : 0u);
            c.RA = 2147576656u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147880976u);
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        }
        c.RA = m.ReadU32((c.SP + 36u));
        c.S4 = m.ReadU32((c.SP + 32u));
        c.S3 = m.ReadU32((c.SP + 28u));
        c.S2 = m.ReadU32((c.SP + 24u));
        c.S1 = m.ReadU32((c.SP + 20u));
        c.S0 = m.ReadU32((c.SP + 16u));
        c.SP = (c.SP + 40u);
    }

    /// <summary>
    /// Builds an object at A0 and returns A0 in V0. It first calls 2147573496 with A0, A0+16 and
    /// the caller's A1, then stores the fixed word 2147676160 at +12 and calls one routine each on
    /// the members at +16, +772 and +908, in that order.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_ovr1_arcade_race_loop_construct_with_vtable_8002F000(CpuContext c, IMemory m) { // gt2_ovr1_arcade_race_loop_construct_with_vtable
        c.SP = (c.SP - 32u);
        m.WriteU32((c.SP + 16u), c.S0);
        c.S0 = c.A0;
        c.A2 = c.A1;
        m.WriteU32((c.SP + 20u), c.S1);
        c.S1 = (c.S0 + 16u);
        m.WriteU32((c.SP + 24u), c.RA);
        c.A1 = c.S1;
        c.RA = 2147576732u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147573496u);
        c.V0 = 2147680256u;
        c.V0 = (c.V0 - 4096u);
        c.A0 = c.S1;
        m.WriteU32(c.S0 + 12u, c.V0);
        c.RA = 2147576752u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147571624u);
        c.A0 = (c.S0 + 772u);
        c.RA = 2147576760u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147777252u);
        c.A0 = (c.S0 + 908u);
        c.RA = 2147576768u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147775096u);
        c.V0 = c.S0;
        c.RA = m.ReadU32((c.SP + 24u));
        c.S1 = m.ReadU32((c.SP + 20u));
        c.S0 = m.ReadU32((c.SP + 16u));
        c.SP = (c.SP + 32u);
    }

    /// <summary>
    /// Visits the same members as the construct routine in reverse order. It rewrites +12 with the
    /// same fixed word, calls a routine on +908, +772 and +16, each with A1 = 2, and finally calls
    /// 2147573524 with the object and the caller's A1.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_ovr1_arcade_race_loop_destroy(CpuContext c, IMemory m) { // gt2_ovr1_arcade_race_loop_destroy
        c.SP = (c.SP - 32u);
        m.WriteU32((c.SP + 16u), c.S0);
        c.S0 = c.A0;
        m.WriteU32((c.SP + 20u), c.S1);
        c.S1 = c.A1;
        c.V0 = 2147680256u;
        c.V0 = (c.V0 - 4096u);
        c.A0 = (c.S0 + 908u);
        c.A1 = 2u;
        m.WriteU32((c.SP + 24u), c.RA);
        m.WriteU32(c.S0 + 12u, c.V0);
        c.RA = 2147576840u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147775148u);
        c.A0 = (c.S0 + 772u);
        c.A1 = 2u;
        c.RA = 2147576852u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147777304u);
        c.A0 = (c.S0 + 16u);
        c.A1 = 2u;
        c.RA = 2147576864u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147571708u);
        c.A0 = c.S0;
        c.A1 = c.S1;
        c.RA = 2147576876u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147573524u);
        c.RA = m.ReadU32((c.SP + 24u));
        c.S1 = m.ReadU32((c.SP + 20u));
        c.S0 = m.ReadU32((c.SP + 16u));
        c.SP = (c.SP + 32u);
    }

    /// <summary>
    /// Always clears the byte at A0+1489 and returns 5 in V0. The two calls run only when a global
    /// byte equals 3, and the second call's result is stored in a global word at 2148073472 +
    /// 11884.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80016C40(CpuContext c, IMemory m) { // gt2_ovr1_set_music_volume_from_pending
        c.SP = (c.SP - 32u);
        c.V0 = 2149384192u;
        c.V0 = (c.V0 - 26400u);
        c.V1 = 49020u;
        c.V0 = (c.V0 + c.V1);
        m.WriteU32((c.SP + 24u), c.RA);
        m.WriteU32((c.SP + 20u), c.S1);
        m.WriteU32((c.SP + 16u), c.S0);
        m.WriteU8(c.A0 + 1489u, ((byte)(0u)));
        c.V1 = ((byte)(m.ReadU8(c.V0 + 10u)));
        c.V0 = 3u;
        if (c.V1 != c.V0) {
            c.A0 = 52u;
        } else {
            c.A0 = 52u;
            c.A1 = 786432u;
            c.A1 = (c.A1 | 41879u);
            c.S0 = 2148204544u;
            c.S0 = (c.S0 - 27392u);
            c.A1 = (c.S0 + c.A1);
            c.S1 = 4294967292u;
            // Masking with 4294967292 clears the low two bits, rounding the address down to a
            // multiple of 4.
            c.A1 = (c.A1 & c.S1);
            c.RA = 2147576980u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147866784u);
            c.V0 = 786432u;
            c.V0 = (c.V0 | 919u);
            c.S0 = (c.S0 + c.V0);
            c.A0 = (c.S0 & c.S1);
            c.A1 = 40944u;
            c.RA = 2147577004u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147970696u);
            c.V1 = 2148073472u;
            m.WriteU32(c.V1 + 11884u, c.V0);
        }
        c.RA = m.ReadU32((c.SP + 24u));
        c.S1 = m.ReadU32((c.SP + 20u));
        c.S0 = m.ReadU32((c.SP + 16u));
        c.V0 = 5u;
        c.SP = (c.SP + 32u);
    }

    /// <summary>
    /// Always sets the byte at A0+1488 to 1 and returns 9 in V0. Only when the signed byte at +1489
    /// is nonzero does it also set three global bytes to 1, 0 and 2, clear the setup flag tested by
    /// entry_80016ABC at a fixed global base, and clear +1489, so the extra work happens once per
    /// nonzero value. entry_80016C40 also clears +1489, which suppresses this branch.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80016CCC(CpuContext c, IMemory m) { // gt2_ovr1_request_runtime_shutdown_if_pending
        c.A1 = c.A0;
        c.V1 = ((uint)(sbyte)(m.ReadU8(c.A1 + 1489u)));
        c.V0 = 1u;
        if (c.V1 == 0u) {
            m.WriteU8(c.A1 + 1488u, ((byte)(c.V0)));
        } else {
            m.WriteU8(c.A1 + 1488u, ((byte)(c.V0)));
            c.A0 = 1114112u;
            c.A0 = (c.A0 | 32768u);
            c.V0 = 2149384192u;
            c.V0 = (c.V0 - 26400u);
            c.V1 = 49320u;
            c.V0 = (c.V0 + c.V1);
            c.V1 = 1u;
            m.WriteU8(c.V0 + 140u, ((byte)(c.V1)));
            c.V1 = 2u;
            m.WriteU8(c.V0 + 141u, ((byte)(0u)));
            m.WriteU8(c.V0 + 142u, ((byte)(c.V1)));
            c.V0 = 2148204544u;
            c.V0 = (c.V0 - 27392u);
            c.V0 = (c.V0 + c.A0);
            m.WriteU8(c.V0 + 22273u, ((byte)(0u)));
            m.WriteU8(c.A1 + 1489u, ((byte)(0u)));
        }
        c.V0 = 9u;
    }

    /// <summary>
    /// Only places 11 in V0 as the result.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80016D28(CpuContext c, IMemory m) { // gt2_ovr1_request_destroy_self_and_parent
        c.V0 = 11u;
    }

}
}
