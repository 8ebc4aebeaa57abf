/*
 * Implements routines that run on a CpuContext register set and an IMemory address space. They
 * cover short setup sequences that call fixed addresses, byte fill, copy, compare and length
 * helpers, a best-fit pick from a linked list of blocks, and a padded character emitter. Arguments
 * arrive in A0–A3, with a fifth on the caller's stack, and results leave in V0. Calls to other
 * routines go through Dispatcher.Call after RA is set to the return address. Methods that continue
 * after a call save RA, and any S registers they use, in a stack frame or, in _patch_pad, a fixed
 * memory word, and restore them before returning. Every loop calls Irq.Poll before repeating.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

public static partial class GranTurismo2 {

    /// <summary>
    /// Calls 0x8008c918, then calls the address in T2 with T1 = 0x57, and treats the word at V0 +
    /// 364 as a base pointer. It stores base + 2180 and base + 2196 into two fixed words below
    /// 0x801d0000, zeroes eleven words from base + 1428, then calls 0x8008c908. The return address
    /// is kept in a fixed memory word rather than on the stack and is reloaded into RA at the end.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _patch_pad(CpuContext c, IMemory m) {
        c.At = 0x801d0000u;
        m.WriteU32((c.At - 26488u), c.RA);
        c.RA = 0x8008cd70u;
        Dispatcher.Call(c, m, 0x8008c918u);
        c.T1 = 0x00000057u;
        c.T2 = 0x000000b0u;
        c.RA = 0x8008cd80u;
        Dispatcher.Call(c, m, c.T2);
        // V0 here is whatever the T2 call returned; the word 364 bytes past it becomes the base
        // for every store below.
        c.V0 = m.ReadU32((c.V0 + 364u));
        // Eleven iterations clear 44 bytes, base + 1428 through base + 1471; V0 advances by 4 each
        // time while the store offset stays 1428.
        c.T1 = 11u;
        c.V1 = (c.V0 + 2180u);
        c.At = 0x801d0000u;
        m.WriteU32((c.At - 26480u), c.V1);
        c.V1 = (c.V0 + 2196u);
        c.At = 0x801d0000u;
        m.WriteU32((c.At - 26476u), c.V1);

        do {
            m.WriteU32((c.V0 + 1428u), 0x00000000u);
            c.V0 = (c.V0 + 4u);
            c.T1 = (c.T1 - 1u);
            if (c.T1 == 0) break;
            Irq.Poll(c, m);
        } while (true);
        c.RA = 0x8008cdbcu;
        Dispatcher.Call(c, m, 0x8008c908u);
        c.RA = 0x801d0000u;
        // Reloads RA from the slot written at the start, so both accesses must use the same fixed
        // address.
        c.RA = m.ReadU32((c.RA - 26488u));
        return;
    }

    /// <summary>
    /// Sets T2 = 0xb0 and T1 = 0x15 and calls the address in T2 without setting RA, so RA still
    /// holds the return address left by this method's caller.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void PAD_init2(CpuContext c, IMemory m) {
        c.T2 = 0x000000b0u;
        c.T1 = 0x00000015u;
        Dispatcher.Call(c, m, c.T2);
    }

    /// <summary>
    /// Same pattern as PAD_init2, with T1 = 0x12.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void InitPAD2(CpuContext c, IMemory m) {
        c.T2 = 0x000000b0u;
        c.T1 = 0x00000012u;
        Dispatcher.Call(c, m, c.T2);
    }

    /// <summary>
    /// Same pattern as PAD_init2, with T1 = 0x13.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void StartPAD2(CpuContext c, IMemory m) {
        c.T2 = 0x000000b0u;
        c.T1 = 0x00000013u;
        Dispatcher.Call(c, m, c.T2);
    }

    /// <summary>
    /// Builds a 24-byte frame to hold RA, then calls 0x8008ddb4 and 0x80010998 in that order; A0–A3
    /// pass through unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_init(CpuContext c, IMemory m) {
        c.SP = (c.SP - 24u);
        m.WriteU32((c.SP + 16u), c.RA);
        c.RA = 0x8008ce18u;
        Dispatcher.Call(c, m, 0x8008ddb4u);
        c.RA = 0x8008ce20u;
        Dispatcher.Call(c, m, 0x80010998u);
        c.RA = m.ReadU32((c.SP + 16u));
        c.SP = (c.SP + 24u);
        return;
    }

    /// <summary>
    /// Fills A2 bytes at A0 with the low byte of A1. A count of 0 returns at once, counts below 4
    /// take a byte loop, and larger counts write a partial head, whole words, then a partial tail.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_memset(CpuContext c, IMemory m) {
        if (c.A2 != 0x00000000u) {
            c.T0 = 0xffffffffu;
        }
        else {
            c.T0 = 0xffffffffu;
            c.V0 = c.A0;
            return;
        }
        // For counts 1–3, A2 is pre-decremented so the loop stops when it wraps to 0xffffffff,
        // giving exactly A2 byte stores.
        c.V0 = (c.A2 < 0x00000004u) ? 1u : 0u;
        if (c.V0 == 0u) {
            c.A1 = (c.A1 & 0x000000ffu);
        }
        else {
            c.A1 = (c.A1 & 0x000000ffu);
            c.A2 = (c.A2 - 1u);
            if (c.A2 == c.T0) {
                c.V0 = c.A0;
                return;
            }
            c.V0 = c.A0;
            c.V1 = 0xffffffffu;

            do {
                m.WriteU8(c.V0, (byte)c.A1);
                c.A2 = (c.A2 - 1u);
                if (c.A2 == c.V1) break;
                c.V0 = (c.V0 + 1u);
                Irq.Poll(c, m);
            } while (true);
            c.V0 = (c.V0 + 1u);
            c.V0 = c.A0;
            return;
        }
        c.A3 = (c.A0 & 3u);
        // Replicates the fill byte into all four bytes: 0xAB becomes 0xABAB, then 0xABABABAB.
        c.V0 = (c.A1 << 8);
        c.V0 = (c.A1 | c.V0);
        c.V1 = (c.V0 << 16);
        // When A0 is not word aligned, the head is written with WriteWordRight at A0. A0 then
        // moves up by 4 - (A0 & 3) to the next word boundary, and that many bytes come off the
        // count. For example, A0 = 0x1001 and A2 = 10 give a 3-byte step, leaving A0 = 0x1004 and
        // A2 = 7.
        if (c.A3 == 0u) {
            c.A1 = (c.V0 | c.V1);
        }
        else {
            c.A1 = (c.V0 | c.V1);
            m.WriteWordRight(c.A0, c.A1);
            c.V0 = 0x00000004u;
            c.A3 = (c.V0 - c.A3);
            c.A0 = (c.A0 + c.A3);
            c.A2 = (c.A2 - c.A3);
        }
        c.V1 = c.A0;
        // A2 >> 2 whole words follow. Pre-decrementing turns a count of zero words into 0xffffffff
        // (T0), which skips the loop. With A2 = 7, one word is written at 0x1004 and V1 ends at
        // 0x1008.
        c.A3 = (c.A2 >> 2);
        c.A3 = (c.A3 - 1u);
        if (c.A3 == c.T0) {
            c.V0 = (c.A2 & 3u);
        }
        else {
            c.V0 = (c.A2 & 3u);
            c.A2 = 0xffffffffu;

            do {
                m.WriteU32(c.V1, c.A1);
                c.A3 = (c.A3 - 1u);
                if (c.A3 == c.A2) break;
                c.V1 = (c.V1 + 4u);
                Irq.Poll(c, m);
            } while (true);
            c.V1 = (c.V1 + 4u);
        }
        // The A2 & 3 leftover bytes are written by one WriteWordLeft at the last byte's address,
        // V1 + leftover - 1. In the example that address is 0x100A, which ends the 10-byte span.
        if (c.V0 == 0u) {
            c.V0 = (c.V1 + c.V0);
        }
        else {
            c.V0 = (c.V1 + c.V0);
            m.WriteWordLeft((c.V0 - 1u), c.A1);
        }
        c.V0 = c.A0;
        return;
    }

    /// <summary>
    /// Copies bytes from A1 to A0 up to and including the first zero byte, then returns the
    /// unchanged A0 in V0. Shifting left by 24 tests whether the low 8 bits are zero. Because the
    /// byte is stored before that test, the terminator is always copied.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_strcpy_slim(CpuContext c, IMemory m) {
        c.V1 = c.A0;

        do {
            c.V0 = (byte)m.ReadU8(c.A1);
            c.A1 = (c.A1 + 1u);
            m.WriteU8(c.V1, (byte)c.V0);
            c.V0 = (c.V0 << 24);
            if (c.V0 == 0u) break;
            c.V1 = (c.V1 + 1u);
            Irq.Poll(c, m);
        } while (true);
        c.V1 = (c.V1 + 1u);
        c.V0 = c.A0;
        return;
    }

    /// <summary>
    /// Compares two zero-terminated strings byte by byte, reading bytes as signed, so 0x80–0xff
    /// rank below 0x00–0x7f. At the first difference it returns (diff &gt;&gt; 31) | 1: 97 - 98 =
    /// -1 gives -1, and 98 - 97 = 1 gives 1. If both strings end together, it returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_strcmp(CpuContext c, IMemory m) {
        do {
            c.A2 = (uint)(sbyte)m.ReadU8(c.A0);
            c.A0 = (c.A0 + 1u);
            c.V0 = (uint)(sbyte)m.ReadU8(c.A1);
            c.A1 = (c.A1 + 1u);
            c.V0 = (c.A2 - c.V0);
            if (c.V0 != 0x00000000u) {
                c.V1 = (uint)((int)c.V0 >> 31);
                c.V0 = (c.V1 | 0x00000001u);
                return;
            }
            c.V1 = (uint)((int)c.V0 >> 31);
            if (c.A2 == 0x00000000u) {
                c.V0 = 0x00000000u;
                return;
            }
            c.V0 = 0u;
            Irq.Poll(c, m);
        } while (true);
    }

    /// <summary>
    /// Spills A1–A3 into the four words the caller reserved above SP, so the arguments after A1 lie
    /// contiguously from old SP + 8, followed by any the caller stored at old SP + 16 onward. It
    /// then calls 0x8008dec4 with A0 and A1 unchanged and A2 pointing at that list; new SP + 32
    /// equals old SP + 8.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_sharedovr_sprintf(CpuContext c, IMemory m) {
        m.WriteU32((c.SP + 4u), c.A1);
        m.WriteU32((c.SP + 8u), c.A2);
        m.WriteU32((c.SP + 12u), c.A3);
        c.SP = (c.SP - 24u);
        c.A2 = (c.SP + 32u);
        m.WriteU32((c.SP + 16u), c.RA);
        m.WriteU32((c.SP + 28u), c.A1);
        c.RA = 0x8008cf54u;
        Dispatcher.Call(c, m, 0x8008dec4u);
        c.RA = m.ReadU32((c.SP + 16u));
        c.SP = (c.SP + 24u);
        return;
    }

    /// <summary>
    /// Takes a destination in A0, a source in A1 and a limit in A2. The result of calling
    /// 0x8008cfc4 on the source is used as a length, plus one for the terminator, and capped at the
    /// limit: length 5 with limit 4 gives 4, and with limit 10 gives 6. That count goes to
    /// 0x8008dfc4 with A0 = source and A1 = destination, and the destination is returned in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_strcpy(CpuContext c, IMemory m) {
        // S0–S2 are stored in the 32-byte frame before they carry the destination, source and
        // limit across the calls, and are reloaded before return.
        c.SP = (c.SP - 32u);
        m.WriteU32((c.SP + 24u), c.S2);
        c.S2 = c.A0;
        m.WriteU32((c.SP + 20u), c.S1);
        c.S1 = c.A1;
        c.A0 = c.S1;
        m.WriteU32((c.SP + 16u), c.S0);
        m.WriteU32((c.SP + 28u), c.RA);
        c.S0 = c.A2;
        c.RA = 0x8008cf8cu;
        Dispatcher.Call(c, m, 0x8008cfc4u);
        c.A2 = (c.V0 + 1u);
        c.V0 = (c.S0 < c.A2) ? 1u : 0u;
        if (c.V0 == 0u) {
            c.A0 = c.S1;
        }
        else {
            c.A0 = c.S1;
            c.A2 = c.S0;
        }
        c.A1 = c.S2;
        c.RA = 0x8008cfa8u;
        Dispatcher.Call(c, m, 0x8008dfc4u);
        c.V0 = c.S2;
        c.RA = m.ReadU32((c.SP + 28u));
        c.S2 = m.ReadU32((c.SP + 24u));
        c.S1 = m.ReadU32((c.SP + 20u));
        c.S0 = m.ReadU32((c.SP + 16u));
        c.SP = (c.SP + 32u);
        return;
    }

    /// <summary>
    /// V1 starts at -1 and counts each non-zero byte, and the final +1 turns that count into the
    /// length. For "ab", the loop ends with V1 = 1 and the method returns 2; an empty string
    /// returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_strlen(CpuContext c, IMemory m) {
        c.V1 = 0xffffffffu;

        do {
            c.V0 = (uint)(sbyte)m.ReadU8(c.A0);
            c.A0 = (c.A0 + 1u);
            if (c.V0 == 0x00000000u) break;
            c.V1 = (c.V1 + 1u);
            Irq.Poll(c, m);
        } while (true);
        c.V1 = (c.V1 + 1u);
        c.V0 = c.V1;
        return;
    }

    /// <summary>
    /// Copies A2 bytes from A1 to A0 in ascending address order and returns A0. When source and
    /// destination are the same address, nothing is copied. The pre-decremented count reaches
    /// 0xffffffff after the last byte, and a count of 0 skips the loop entirely.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_memcpy(CpuContext c, IMemory m) {
        if (c.A1 != c.A0) {
            c.A2 = (c.A2 - 1u);
        }
        else {
            c.A2 = (c.A2 - 1u);
            c.V0 = c.A0;
            return;
        }
        c.V0 = 0xffffffffu;
        if (c.A2 == c.V0) {
            c.V1 = c.A0;
        }
        else {
            c.V1 = c.A0;
            c.A3 = 0xffffffffu;

            do {
                c.V0 = (byte)m.ReadU8(c.A1);
                c.A1 = (c.A1 + 1u);
                c.A2 = (c.A2 - 1u);
                m.WriteU8(c.V1, (byte)c.V0);
                if (c.A2 == c.A3) break;
                c.V1 = (c.V1 + 1u);
                Irq.Poll(c, m);
            } while (true);
            c.V1 = (c.V1 + 1u);
        }
        c.V0 = c.A0;
        return;
    }

    /// <summary>
    /// Appends the string at A1 to the one at A0. The call at 0x8008cfc4 on A0 yields an offset,
    /// then the routine at 0x8008cedc copies from A1 to A0 plus that offset. The original A0 is
    /// returned. S0 and S1 carry both pointers across the first call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_arcaderace_strcat(CpuContext c, IMemory m) {
        c.SP = (c.SP - 32u);
        m.WriteU32((c.SP + 16u), c.S0);
        c.S0 = c.A0;
        m.WriteU32((c.SP + 20u), c.S1);
        m.WriteU32((c.SP + 24u), c.RA);
        c.S1 = c.A1;
        c.RA = 0x8008d03cu;
        Dispatcher.Call(c, m, 0x8008cfc4u);
        c.A0 = (c.S0 + c.V0);
        c.A1 = c.S1;
        c.RA = 0x8008d048u;
        Dispatcher.Call(c, m, 0x8008cedcu);
        c.V0 = c.S0;
        c.RA = m.ReadU32((c.SP + 24u));
        c.S1 = m.ReadU32((c.SP + 20u));
        c.S0 = m.ReadU32((c.SP + 16u));
        c.SP = (c.SP + 32u);
        return;
    }

    /// <summary>
    /// Compares at most A2 bytes of two strings ignoring case, reading bytes as signed. A byte in
    /// 97..122 is lowered by 32 before comparing, so 'a' against 'B' gives 65 - 66 = -1. The first
    /// differing pair returns that difference. A shared zero byte, an exhausted A2, or A2 = 0 on
    /// entry returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_vol_loader_task30(CpuContext c, IMemory m) {
        if (c.A2 != 0x00000000u) {
            do {
                c.A3 = (uint)(sbyte)m.ReadU8(c.A0);
                c.A0 = (c.A0 + 1u);
                c.V1 = (uint)(sbyte)m.ReadU8(c.A1);
                // Subtracting 97 and comparing unsigned against 26 checks the range 97..122 in one
                // test, because any byte below 97 wraps to a large value.
                c.V0 = (c.A3 - 97u);
                c.V0 = (c.V0 < 0x0000001au) ? 1u : 0u;
                if (c.V0 == 0u) {
                    c.A1 = (c.A1 + 1u);
                }
                else {
                    c.A1 = (c.A1 + 1u);
                    c.V0 = (c.A3 - 32u);
                    // The shift pair sign-extends the lowered value from 8 bits, keeping it
                    // consistent with the signed byte reads.
                    c.V0 = (c.V0 << 24);
                    c.A3 = (uint)((int)c.V0 >> 24);
                }
                c.V0 = (c.V1 - 97u);
                c.V0 = (c.V0 < 0x0000001au) ? 1u : 0u;
                if (c.V0 == 0u) {
                    c.V0 = (c.V1 - 32u);
                }
                else {
                    c.V0 = (c.V1 - 32u);
                    c.V0 = (c.V0 << 24);
                    c.V1 = (uint)((int)c.V0 >> 24);
                }
                if (c.A3 != c.V1) {
                    c.V0 = (c.A3 - c.V1);
                    return;
                }
                c.V0 = (c.A3 - c.V1);
                if (c.A3 == 0x00000000u) {
                    c.A2 = (c.A2 - 1u);
                    break;
                }
                c.A2 = (c.A2 - 1u);
                if (c.A2 == 0x00000000u) break;
                Irq.Poll(c, m);
            } while (true);
        }
        c.V0 = 0x00000000u;
        return;
    }

    /// <summary>
    /// Rounds the request in A0 up to a multiple of 16, so (20 + 15) &amp; ~15 = 32. It then walks
    /// a list whose head is the word at 0x800b0000 - 29360, following the link at node + 4 until it
    /// reads zero. Among nodes whose word at +12 is zero and whose size at +8 is at least the
    /// rounded request, it keeps the smallest; with equal sizes, the earlier node stays. The chosen
    /// node goes to 0x8008df04 with the rounded size in A1, is marked with 1 at +12, and node + 16
    /// is returned. With no match, V0 is 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_task0a_ovr_func2(CpuContext c, IMemory m) {
        c.SP = (c.SP - 24u);
        m.WriteU32((c.SP + 16u), c.S0);
        c.S0 = 0x00000000u;
        c.V0 = 0x800b0000u;
        c.A0 = (c.A0 + 15u);
        c.V1 = m.ReadU32((c.V0 - 29360u));
        c.V0 = 0xfffffff0u;
        c.A1 = (c.A0 & c.V0);
        if (c.V1 == 0x00000000u) {
            m.WriteU32((c.SP + 20u), c.RA);
        }
        else {
            m.WriteU32((c.SP + 20u), c.RA);

            do {
                c.V0 = m.ReadU32((c.V1 + 12u));
                if (c.V0 == 0x00000000u) {
                    c.A0 = m.ReadU32((c.V1 + 8u));
                    c.V0 = (c.A0 < c.A1) ? 1u : 0u;
                    if (c.V0 == 0x00000000u) {
                        if (c.S0 == 0x00000000u) {
                            c.S0 = c.V1;
                        }
                        else {
                            c.V0 = m.ReadU32((c.S0 + 8u));
                            c.V0 = (c.A0 < c.V0) ? 1u : 0u;
                            if (c.V0 != 0x00000000u) {
                                c.S0 = c.V1;
                            }
                        }
                    }
                }
                c.V1 = m.ReadU32((c.V1 + 4u));
                if (c.V1 == 0x00000000u) break;
                Irq.Poll(c, m);
            } while (true);
        }
        if (c.S0 != 0x00000000u) {
            c.A0 = c.S0;
            c.RA = 0x8008d15cu;
            Dispatcher.Call(c, m, 0x8008df04u);
            c.V0 = 0x00000001u;
            m.WriteU32((c.S0 + 12u), c.V0);
            c.V0 = (c.S0 + 16u);
        }
        else {
            c.V0 = 0x00000000u;
        }
        c.RA = m.ReadU32((c.SP + 20u));
        c.S0 = m.ReadU32((c.SP + 16u));
        c.SP = (c.SP + 24u);
        return;
    }

    /// <summary>
    /// Returns the absolute value of A0 read as signed; 0x80000000 negates to itself under 32-bit
    /// wraparound.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_arcade_func0(CpuContext c, IMemory m) {
        if ((int)c.A0 >= 0x00000000) {
            c.V0 = c.A0;
            return;
        }
        c.V0 = c.A0;
        c.V0 = (0u - c.V0);
        return;
    }

    /// <summary>
    /// Compares up to A2 bytes as unsigned values. It returns -1 when the first differing byte at
    /// A0 is lower, 1 when it is higher, and 0 when all A2 bytes match or A2 is 0. Zero bytes do
    /// not stop the scan.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_menu_func10_replay_10(CpuContext c, IMemory m) {
        if (c.A2 != 0x00000000u) {
            do {
                c.A3 = (byte)m.ReadU8(c.A0);
                c.A0 = (c.A0 + 1u);
                c.V1 = (byte)m.ReadU8(c.A1);
                c.V0 = (c.A3 < c.V1) ? 1u : 0u;
                if (c.V0 != 0u) {
                    c.A1 = (c.A1 + 1u);
                    c.V0 = 0xffffffffu;
                    return;
                }
                c.A1 = (c.A1 + 1u);
                c.V0 = (c.V1 < c.A3) ? 1u : 0u;
                if (c.V0 != 0u) {
                    c.A2 = (c.A2 - 1u);
                    c.V0 = 0x00000001u;
                    return;
                }
                c.A2 = (c.A2 - 1u);
                if (c.A2 == 0x00000000u) break;
                Irq.Poll(c, m);
            } while (true);
        }
        c.V0 = 0x00000000u;
        return;
    }

    /// <summary>
    /// Emits one string through a per-character routine, padded to a width. A0 is the routine's
    /// address, A1 holds flags, A2 the width and A3 a length cap. The fifth word on the caller's
    /// stack, new SP + 72 = old SP + 16, is the string pointer. Each value is passed to the routine
    /// in A0. A negative return stops output and yields -1; otherwise the number of calls made is
    /// returned.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_unknown_task14_004(CpuContext c, IMemory m) {
        c.SP = (c.SP - 56u);
        m.WriteU32((c.SP + 48u), c.FP);
        c.FP = m.ReadU32((c.SP + 72u));
        m.WriteU32((c.SP + 16u), c.S0);
        c.S0 = c.A2;
        m.WriteU32((c.SP + 40u), c.S6);
        c.S6 = 0x00000000u;
        m.WriteU32((c.SP + 32u), c.S4);
        c.S4 = 0x00000000u;
        m.WriteU32((c.SP + 24u), c.S2);
        c.S2 = 0x00000000u;
        m.WriteU32((c.SP + 36u), c.S5);
        c.S5 = c.A0;
        m.WriteU32((c.SP + 44u), c.S7);
        c.S7 = c.A1;
        m.WriteU32((c.SP + 20u), c.S1);
        c.S1 = c.A3;
        m.WriteU32((c.SP + 52u), c.RA);
        m.WriteU32((c.SP + 28u), c.S3);
        c.A0 = c.FP;
        c.RA = 0x8008d238u;
        Dispatcher.Call(c, m, 0x8008cfc4u);
        // The length returned by 0x8008cfc4 is capped by A3 only when A3 is non-negative; a
        // negative A3 leaves the full length.
        if ((int)c.S1 < 0x00000000) {
            c.S3 = c.V0;
        }
        else {
            c.S3 = c.V0;
            c.V0 = ((int)c.S1 < (int)c.S3) ? 1u : 0u;
            if (c.V0 != 0u) {
                c.S3 = c.S1;
            }
        }
        // Padding is the width minus the output length, clamped at 0. For example, width 8 and
        // length 5 give 3; with A3 = 2 the length drops to 2 and the padding becomes 6.
        c.S0 = (c.S0 - c.S3);
        if ((int)c.S0 >= 0x00000000) {
            c.V0 = (c.S7 & 0x00000001u);
        }
        else {
            c.V0 = (c.S7 & 0x00000001u);
            c.S0 = 0x00000000u;
        }
        // Flag bit 0 puts the padding after the string (S6); otherwise it goes before the string
        // (S4).
        if (c.V0 != 0x00000000u) {
            c.S6 = c.S0;
        }
        else {
            c.S4 = c.S0;
        }
        // Leading padding uses 0x20, or 0x30 when flag bit 2 (mask 4) is set; trailing padding
        // always uses 0x20.
        c.V0 = (c.S7 & 0x00000004u);
        if (c.V0 == 0x00000000u) {
            c.S1 = 0x00000020u;
        }
        else {
            c.S1 = 0x00000020u;
            c.S1 = 0x00000030u;
        }
        // failed carries a negative routine result past the remaining phases straight to the -1
        // return.
        bool failed = false;
        if ((int)c.S4 <= 0x00000000) {
            c.S0 = 0x00000000u;
        }
        else {
            c.S0 = 0x00000000u;

            // S2 counts successful calls. It is bumped before each repeat and once more after the
            // loop, so a full loop of S4 calls adds exactly S4.
            do {
                c.A0 = c.S1;
                c.RA = 0x8008d29cu;
                Dispatcher.Call(c, m, c.S5);
                if ((int)c.V0 < 0x00000000) {
                    c.S0 = (c.S0 + 1u);
                    Irq.Poll(c, m);
                    failed = true;
                    break;
                }
                c.S0 = (c.S0 + 1u);
                c.V0 = ((int)c.S0 < (int)c.S4) ? 1u : 0u;
                if (c.V0 == 0u) break;
                c.S2 = (c.S2 + 1u);
                Irq.Poll(c, m);
            } while (true);
            if (!failed) {
                c.S2 = (c.S2 + 1u);
            }
        }
        if (!failed) {
            if ((int)c.S3 <= 0x00000000) {
                c.S0 = 0x00000000u;
            }
            else {
                c.S0 = 0x00000000u;
                c.S1 = c.FP;

                do {
                    // String bytes are read sign-extended, so bytes of 0x80 and above reach the
                    // routine as negative values in A0.
                    c.A0 = (uint)(sbyte)m.ReadU8(c.S1);
                    c.RA = 0x8008d2c8u;
                    Dispatcher.Call(c, m, c.S5);
                    if ((int)c.V0 < 0x00000000) {
                        c.S1 = (c.S1 + 1u);
                        Irq.Poll(c, m);
                        failed = true;
                        break;
                    }
                    c.S1 = (c.S1 + 1u);
                    c.S0 = (c.S0 + 1u);
                    c.V0 = ((int)c.S0 < (int)c.S3) ? 1u : 0u;
                    if (c.V0 == 0u) break;
                    c.S2 = (c.S2 + 1u);
                    Irq.Poll(c, m);
                } while (true);
                if (!failed) {
                    c.S2 = (c.S2 + 1u);
                }
            }
        }
        if (!failed) {
            if ((int)c.S6 <= 0x00000000) {
                c.S0 = 0x00000000u;
            }
            else {
                c.S0 = 0x00000000u;

                do {
                    c.A0 = 0x00000020u;
                    c.RA = 0x8008d2f0u;
                    Dispatcher.Call(c, m, c.S5);
                    if ((int)c.V0 < 0x00000000) {
                        c.S0 = (c.S0 + 1u);
                        Irq.Poll(c, m);
                        failed = true;
                        break;
                    }
                    c.S0 = (c.S0 + 1u);
                    c.V0 = ((int)c.S0 < (int)c.S6) ? 1u : 0u;
                    if (c.V0 == 0u) break;
                    c.S2 = (c.S2 + 1u);
                    Irq.Poll(c, m);
                } while (true);
                if (!failed) {
                    c.S2 = (c.S2 + 1u);
                }
            }
        }
        // With width 8, length 5 and no flags, there are three padding calls and five character
        // calls, so the method returns 8.
        if (failed) {
            c.V0 = 0xffffffffu;
        }
        else {
            c.V0 = c.S2;
        }
        c.RA = m.ReadU32((c.SP + 52u));
        c.FP = m.ReadU32((c.SP + 48u));
        c.S7 = m.ReadU32((c.SP + 44u));
        c.S6 = m.ReadU32((c.SP + 40u));
        c.S5 = m.ReadU32((c.SP + 36u));
        c.S4 = m.ReadU32((c.SP + 32u));
        c.S3 = m.ReadU32((c.SP + 28u));
        c.S2 = m.ReadU32((c.SP + 24u));
        c.S1 = m.ReadU32((c.SP + 20u));
        c.S0 = m.ReadU32((c.SP + 16u));
        c.SP = (c.SP + 56u);
        return;
    }
}
