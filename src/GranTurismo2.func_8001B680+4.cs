/*
 * Maintains a structure whose signed byte at offset 0 is an entry count and whose word at offset
 * 12 points to an array of 20-byte entries. It also holds a signed index byte at 20, a second
 * index byte at 21, and 16-bit counters at 22, 24, 26 and 28. func_8001B6DC resets these fields
 * and visits every entry, while func_8001B760 and func_8001B7F0 each start a different phase by
 * writing counter 28. func_8001B868 is the update step: it advances the counters, moves the index
 * at 20 from input flags and returns a status code in V0. Each loop calls Irq.Poll between
 * iterations, and each method that calls others saves S registers and RA in its own stack frame
 * and restores them before returning.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2 {
    /// <summary>
    /// Works on the entry at A0, changing a field of the record that the entry's word at +4 points
    /// to, chosen by bit 0 of the entry's first byte. With the bit clear, bit 3 (mask 247) of the
    /// halfword at target+12 is cleared; with it set, bit 0 of the byte at target+4 is cleared. V1
    /// can only be 0 or 1 here, so the else-if covers every set case.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001B680(CpuContext c, IMemory m) {
        c.V0 = m.ReadU8(c.A0);
        c.V1 = c.V0 & 1u;
        c.V0 = 1u;
        if (c.V1 == 0u) {
            c.V1 = m.ReadU32(c.A0 + 4u);
            c.V0 = m.ReadU16(c.V1 + 12u);
            c.V0 = c.V0 & 247u;
            m.WriteU16(c.V1 + 12u, (ushort)c.V0);
        } else if (c.V1 == c.V0) {
            c.V1 = m.ReadU32(c.A0 + 4u);
            c.V0 = m.ReadU8(c.V1 + 4u);
            c.V0 = c.V0 & 254u;
            m.WriteU8(c.V1 + 4u, (byte)c.V0);
        }
    }

    /// <summary>
    /// Resets the state fields, then runs func_8001B37C on each entry in order. Field 28 becomes
    /// 0xFFFF, which is -1 when read signed, a value func_8001B868 leaves untouched. Field 26
    /// becomes 6, so the countdown in func_8001B868 starts fresh.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001B6DC(CpuContext c, IMemory m) {
        const uint ADDRESS_func_8001B37C = 2147595132u;
        const uint RETURN_8001B734 = 2147596084u;
        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 24u, c.S2);
        c.S2 = c.A0;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = 0u;
        m.WriteU32(c.SP + 28u, c.RA);
        m.WriteU32(c.SP + 16u, c.S0);
        c.V1 = m.ReadU8(c.S2);
        c.V0 = uint.MaxValue;
        m.WriteU16(c.S2 + 28u, (ushort)c.V0);
        c.V0 = 6u;
        m.WriteU8(c.S2 + 20u, 0);
        m.WriteU16(c.S2 + 24u, 0);
        m.WriteU16(c.S2 + 22u, 0);
        m.WriteU8(c.S2 + 21u, 0);
        c.V1 = (uint)(sbyte)c.V1;
        m.WriteU16(c.S2 + 26u, (ushort)c.V0);
        // The count is sign-extended, so a count byte of 0x80 or more reads as negative and skips
        // the loop. S0 is the byte offset of entry i and steps by 20 per entry. The count is
        // re-read after every call, so a callee that changes it changes the loop length.
        if ((int)c.V1 > 0) {
            c.S0 = c.S1;
            while (true) {
                c.A0 = m.ReadU32(c.S2 + 12u);
                c.S1 = c.S1 + 1u;
                c.A0 = c.A0 + c.S0;
                c.RA = RETURN_8001B734;
                Dispatcher.Call(c, m, ADDRESS_func_8001B37C);
                c.V0 = m.ReadU8(c.S2);
                c.V0 = (uint)(sbyte)c.V0;
                c.V0 = ((int)c.S1 < (int)c.V0) ? 1u : 0u;
                c.S0 = c.S0 + 20u;
                if (c.V0 == 0u) break;
                Irq.Poll(c, m);
            }
        }
        c.RA = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Calls func_8001B400 on the first (index at 20 minus byte at 2) entries, clamped at zero,
    /// then stores that number in field 21 so func_8001B868 continues from the next entry. Example:
    /// index 5 and byte 2 give 3, so entries 0 to 2 are processed and field 21 becomes 3. Field 28
    /// = 0 selects the non-negative branch of func_8001B868, field 26 = 6 restarts its countdown,
    /// and field 24 is set to 30.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001B760(CpuContext c, IMemory m) {
        const uint ADDRESS_func_8001B400 = 2147595264u;
        const uint RETURN_8001B7B4 = 2147596212u;
        c.SP = c.SP - 40u;
        m.WriteU32(c.SP + 28u, c.S3);
        c.S3 = c.A0;
        m.WriteU32(c.SP + 32u, c.RA);
        m.WriteU32(c.SP + 24u, c.S2);
        m.WriteU32(c.SP + 20u, c.S1);
        m.WriteU32(c.SP + 16u, c.S0);
        c.V1 = m.ReadU8(c.S3 + 20u);
        c.V0 = m.ReadU8(c.S3 + 2u);
        c.V1 = (uint)(sbyte)c.V1;
        c.V0 = (uint)(sbyte)c.V0;
        c.S2 = c.V1 - c.V0;
        m.WriteU16(c.S3 + 28u, 0);
        if ((int)c.S2 < 0) {
            c.S2 = 0u;
        }
        c.S0 = 0u;
        if ((int)c.S2 > 0) {
            c.S1 = c.S0;
            while (true) {
                c.A0 = m.ReadU32(c.S3 + 12u);
                c.S0 = c.S0 + 1u;
                c.A0 = c.A0 + c.S1;
                c.RA = RETURN_8001B7B4;
                Dispatcher.Call(c, m, ADDRESS_func_8001B400);
                c.V0 = ((int)c.S0 < (int)c.S2) ? 1u : 0u;
                c.S1 = c.S1 + 20u;
                if (c.V0 == 0u) break;
                Irq.Poll(c, m);
            }
        }
        c.V0 = 6u;
        m.WriteU16(c.S3 + 26u, (ushort)c.V0);
        c.V0 = 30u;
        m.WriteU8(c.S3 + 21u, (byte)c.S2);
        m.WriteU16(c.S3 + 24u, (ushort)c.V0);
        c.RA = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Sets field 28 to 0xFFBF, which is -65 when read signed, and calls func_8001B4C8 on every
    /// entry except the one at the index in field 20. func_8001B868 then counts field 28 up by one
    /// per call. On the seventh call it reaches -58 and func_8001B4C8 runs on that remaining entry.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001B7F0(CpuContext c, IMemory m) {
        const uint ADDRESS_func_8001B4C8 = 2147595464u;
        const uint RETURN_8001B83C = 2147596348u;
        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 24u, c.S2);
        c.S2 = c.A0;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = 0u;
        m.WriteU32(c.SP + 28u, c.RA);
        m.WriteU32(c.SP + 20u, c.S1);
        c.V1 = m.ReadU8(c.S2);
        c.V0 = 4294967231u;
        c.V1 = (uint)(sbyte)c.V1;
        m.WriteU16(c.S2 + 28u, (ushort)c.V0);
        if ((int)c.V1 > 0) {
            c.S1 = c.S0;
            while (true) {
                c.V0 = m.ReadU8(c.S2 + 20u);
                c.V0 = (uint)(sbyte)c.V0;
                // S0 is compared with the sign-extended index, so a negative index excludes no
                // entry.
                if (c.S0 != c.V0) {
                    c.A0 = m.ReadU32(c.S2 + 12u);
                    c.A0 = c.A0 + c.S1;
                    c.RA = RETURN_8001B83C;
                    Dispatcher.Call(c, m, ADDRESS_func_8001B4C8);
                }
                c.V0 = m.ReadU8(c.S2);
                c.S0 = c.S0 + 1u;
                c.V0 = (uint)(sbyte)c.V0;
                c.V0 = ((int)c.S0 < (int)c.V0) ? 1u : 0u;
                c.S1 = c.S1 + 20u;
                if (c.V0 == 0u) break;
                Irq.Poll(c, m);
            }
        }
        c.RA = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Takes the state structure in A0 and an optional input record in A1, and returns a status in
    /// V0 through S3. The status is -2 by default, -1 when input bits 0x500 are set, the current
    /// entry's word at +16 or -4 for bits 0xA00, and -3 after an index move.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001B868(CpuContext c, IMemory m) {
        const uint ADDRESS_func_8001B46C = 2147595372u;
        const uint ADDRESS_func_8001B4C8 = 2147595464u;
        const uint ADDRESS_func_8001B400 = 2147595264u;
        const uint ADDRESS_func_8001B680 = 2147595904u;
        const uint ADDRESS_func_8001B608 = 2147595784u;
        const uint RETURN_8001B8B4 = 2147596468u;
        const uint RETURN_8001B918 = 2147596568u;
        const uint RETURN_8001BA34 = 2147596852u;
        const uint RETURN_8001BA7C = 2147596924u;
        const uint RETURN_8001BAA8 = 2147596968u;
        const uint RETURN_8001BAF4 = 2147597044u;
        const uint RETURN_8001BB50 = 2147597136u;
        c.SP = c.SP - 40u;
        m.WriteU32(c.SP + 24u, c.S2);
        c.S2 = c.A0;
        m.WriteU32(c.SP + 32u, c.S4);
        c.S4 = c.A1;
        m.WriteU32(c.SP + 28u, c.S3);
        // S3 holds the return value and stays -2 unless input handling below replaces it.
        c.S3 = 4294967294u;
        m.WriteU32(c.SP + 36u, c.RA);
        m.WriteU32(c.SP + 20u, c.S1);
        m.WriteU32(c.SP + 16u, c.S0);
        c.V0 = m.ReadU8(c.S2);
        c.V0 = (uint)(sbyte)c.V0;
        c.S0 = 0u;
        if ((int)c.V0 > 0) {
            c.S1 = c.S0;
            while (true) {
                c.A0 = m.ReadU32(c.S2 + 12u);
                c.S0 = c.S0 + 1u;
                c.A0 = c.A0 + c.S1;
                c.RA = RETURN_8001B8B4;
                Dispatcher.Call(c, m, ADDRESS_func_8001B46C);
                c.V0 = m.ReadU8(c.S2);
                c.V0 = (uint)(sbyte)c.V0;
                c.V0 = ((int)c.S0 < (int)c.V0) ? 1u : 0u;
                c.S1 = c.S1 + 20u;
                if (c.V0 == 0u) break;
                Irq.Poll(c, m);
            }
        }
        // A negative field 28 marks the counting phase. -1 is left unchanged; other negative
        // values rise by one per call and trigger func_8001B4C8 on the entry at index 20 when they
        // reach -58. Non-negative values take the else branch.
        c.A0 = m.ReadU16(c.S2 + 28u);
        c.V1 = m.ReadU16(c.S2 + 28u);
        c.A0 = (uint)(short)c.A0;
        c.V0 = uint.MaxValue;
        if ((int)c.A0 < 0) {
            if (c.A0 != c.V0) {
                c.V0 = c.V1 + 1u;
                m.WriteU16(c.S2 + 28u, (ushort)c.V0);
                c.V0 = (uint)((int)c.V0 << 16);
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V1 = 4294967238u;
                if (c.V0 == c.V1) {
                    c.V0 = m.ReadU8(c.S2 + 20u);
                    c.V0 = (uint)(sbyte)c.V0;
                    // The entry address is base + ((i*4 + i)*4) = base + 20*i; for example, i = 3
                    // gives (12 + 3)*4 = 60.
                    c.A0 = c.V0 << 2;
                    c.A0 = c.A0 + c.V0;
                    c.V0 = m.ReadU32(c.S2 + 12u);
                    c.A0 = c.A0 << 2;
                    c.A0 = c.V0 + c.A0;
                    c.RA = RETURN_8001B918;
                    Dispatcher.Call(c, m, ADDRESS_func_8001B4C8);
                }
            }
        } else {
            // Field 22 moves one step toward zero per call: -8 becomes -7, 8 becomes 7, and 0
            // stays 0. A negative value is incremented and re-read first, so -1 reaches 0 and is
            // not then decremented.
            c.V0 = m.ReadU16(c.S2 + 22u);
            c.V1 = m.ReadU16(c.S2 + 22u);
            c.V0 = (uint)(short)c.V0;
            if ((int)c.V0 < 0) {
                c.V0 = c.V1 + 1u;
                m.WriteU16(c.S2 + 22u, (ushort)c.V0);
                c.V0 = m.ReadU16(c.S2 + 22u);
                c.V1 = m.ReadU16(c.S2 + 22u);
            }
            c.V0 = (uint)(short)c.V0;
            if ((int)c.V0 > 0) {
                c.V0 = c.V1 - 1u;
                m.WriteU16(c.S2 + 22u, (ushort)c.V0);
            } else {
                c.V0 = c.V1 - 1u;
            }
            // Field 24 cycles through 0 to 60 and field 28 through 0 to 45, each wrapping to 0
            // when the increment reaches 61 or 46.
            c.V0 = m.ReadU16(c.S2 + 24u);
            c.V0 = c.V0 + 1u;
            m.WriteU16(c.S2 + 24u, (ushort)c.V0);
            c.V0 = (uint)((int)c.V0 << 16);
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = ((int)c.V0 < 61) ? 1u : 0u;
            if (c.V0 == 0u) {
                m.WriteU16(c.S2 + 24u, 0);
            }
            c.V0 = m.ReadU16(c.S2 + 28u);
            c.V0 = c.V0 + 1u;
            m.WriteU16(c.S2 + 28u, (ushort)c.V0);
            c.V0 = (uint)((int)c.V0 << 16);
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = ((int)c.V0 < 46) ? 1u : 0u;
            if (c.V0 == 0u) {
                m.WriteU16(c.S2 + 28u, 0);
            }
            // With A1 zero, the index and return value are left alone. S1 is the word at input+4.
            // Any bit in 0x500 returns -1; otherwise any bit in 0xA00 reports on the current
            // entry; otherwise the word is ORed with input+12, and bits 0 and 1 move the index.
            if (c.S4 != 0u) {
                c.S1 = m.ReadU32(c.S4 + 4u);
                c.V0 = c.S1 & 1280u;
                if (c.V0 != 0u) {
                    c.V0 = c.S1 & 2560u;
                    c.S3 = uint.MaxValue;
                } else {
                    c.V0 = c.S1 & 2560u;
                    c.S0 = m.ReadU8(c.S2 + 20u);
                    c.S0 = (uint)(sbyte)c.S0;
                    if (c.V0 != 0u) {
                        c.V0 = c.S0 << 2;
                        c.V0 = c.V0 + c.S0;
                        c.V1 = m.ReadU32(c.S2 + 12u);
                        c.V0 = c.V0 << 2;
                        c.V1 = c.V1 + c.V0;
                        // If the top bit of the entry's first byte is clear, the result is the
                        // entry's word at +16; otherwise it is -4.
                        c.V0 = m.ReadU8(c.V1);
                        c.V0 = c.V0 >> 7;
                        c.V0 = c.V0 ^ 1u;
                        c.S3 = 4294967292u;
                        if (c.V0 != 0u) {
                            c.S3 = m.ReadU32(c.V1 + 16u);
                        }
                    } else {
                        c.V0 = m.ReadU32(c.S4 + 12u);
                        c.S1 = c.S1 | c.V0;
                        c.V0 = c.S1 & 1u;
                        // Bit 0 moves the index down. func_8001B680 runs on the old entry, field
                        // 22 is set to -8, the result becomes -3, func_8001B608 runs on the new
                        // entry, and field 24 restarts at 0. Below zero, the index wraps to
                        // count-1 if bit 2 of the byte at offset 1 is set, and stays at 0
                        // otherwise.
                        if (c.V0 != 0u) {
                            c.A0 = c.S0 << 2;
                            c.A0 = c.A0 + c.S0;
                            c.S0 = c.S0 - 1u;
                            c.V0 = m.ReadU32(c.S2 + 12u);
                            c.A0 = c.A0 << 2;
                            c.A0 = c.V0 + c.A0;
                            c.RA = RETURN_8001BA34;
                            Dispatcher.Call(c, m, ADDRESS_func_8001B680);
                            c.V0 = 4294967288u;
                            m.WriteU16(c.S2 + 22u, (ushort)c.V0);
                            if ((int)c.S0 < 0) {
                                c.V0 = m.ReadU8(c.S2 + 1u);
                                c.V0 = c.V0 & 4u;
                                c.S0 = 0u;
                                if (c.V0 != 0u) {
                                    c.V0 = m.ReadU8(c.S2);
                                    c.V0 = (uint)(sbyte)c.V0;
                                    c.S0 = c.V0 - 1u;
                                }
                            }
                            c.S3 = 4294967293u;
                            c.A0 = c.S0 << 2;
                            c.A0 = c.A0 + c.S0;
                            c.V0 = m.ReadU32(c.S2 + 12u);
                            c.A0 = c.A0 << 2;
                            c.A0 = c.V0 + c.A0;
                            c.RA = RETURN_8001BA7C;
                            Dispatcher.Call(c, m, ADDRESS_func_8001B608);
                            m.WriteU16(c.S2 + 24u, 0);
                        }
                        c.V0 = c.S1 & 2u;
                        // Bit 1 is the upward move: field 22 becomes 8, and an index reaching the
                        // count wraps to 0 when bit 2 of byte 1 is set, or else stays at count-1.
                        // With both bits set, both moves run in order, each on the index the
                        // previous one left.
                        if (c.V0 != 0u) {
                            c.A0 = c.S0 << 2;
                            c.A0 = c.A0 + c.S0;
                            c.S0 = c.S0 + 1u;
                            c.V0 = m.ReadU32(c.S2 + 12u);
                            c.A0 = c.A0 << 2;
                            c.A0 = c.V0 + c.A0;
                            c.RA = RETURN_8001BAA8;
                            Dispatcher.Call(c, m, ADDRESS_func_8001B680);
                            c.V1 = m.ReadU8(c.S2);
                            c.V1 = (uint)(sbyte)c.V1;
                            c.V0 = 8u;
                            m.WriteU16(c.S2 + 22u, (ushort)c.V0);
                            c.V0 = ((int)c.S0 < (int)c.V1) ? 1u : 0u;
                            c.S3 = 4294967293u;
                            if (c.V0 == 0u) {
                                c.V0 = m.ReadU8(c.S2 + 1u);
                                c.V0 = c.V0 & 4u;
                                c.S0 = c.V1 - 1u;
                                if (c.V0 != 0u) {
                                    c.S0 = 0u;
                                }
                            }
                            c.A0 = c.S0 << 2;
                            c.A0 = c.A0 + c.S0;
                            c.V0 = m.ReadU32(c.S2 + 12u);
                            c.A0 = c.A0 << 2;
                            c.A0 = c.V0 + c.A0;
                            c.RA = RETURN_8001BAF4;
                            Dispatcher.Call(c, m, ADDRESS_func_8001B608);
                            m.WriteU16(c.S2 + 24u, 0);
                        }
                        // The index is written back only on this path; the 0x500 and 0xA00 paths
                        // leave it unchanged.
                        m.WriteU8(c.S2 + 20u, (byte)c.S0);
                    }
                }
            }
            // While field 21 is below the count, field 26 counts down. Each time it reaches 0,
            // func_8001B400 runs on entry field 21, field 26 resets to 6 and field 21 advances, so
            // one more entry is handled every six calls.
            c.V0 = m.ReadU8(c.S2 + 21u);
            c.V1 = m.ReadU8(c.S2);
            c.V0 = (uint)(sbyte)c.V0;
            c.V1 = (uint)(sbyte)c.V1;
            c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
            if (c.V0 != 0u) {
                c.V0 = m.ReadU16(c.S2 + 26u);
                c.V0 = c.V0 - 1u;
                m.WriteU16(c.S2 + 26u, (ushort)c.V0);
                c.V0 = (uint)(ushort)c.V0;
                if (c.V0 == 0u) {
                    c.V0 = m.ReadU8(c.S2 + 21u);
                    c.V0 = (uint)(sbyte)c.V0;
                    c.A0 = c.V0 << 2;
                    c.A0 = c.A0 + c.V0;
                    c.V0 = m.ReadU32(c.S2 + 12u);
                    c.A0 = c.A0 << 2;
                    c.A0 = c.V0 + c.A0;
                    c.RA = RETURN_8001BB50;
                    Dispatcher.Call(c, m, ADDRESS_func_8001B400);
                    c.V0 = m.ReadU8(c.S2 + 21u);
                    c.V1 = 6u;
                    m.WriteU16(c.S2 + 26u, (ushort)c.V1);
                    c.V0 = c.V0 + 1u;
                    m.WriteU8(c.S2 + 21u, (byte)c.V0);
                }
            }
        }
        // Returns the status left in S3, then restores the saved registers and releases the
        // 40-byte frame.
        c.V0 = c.S3;
        c.RA = m.ReadU32(c.SP + 36u);
        c.S4 = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }
}
