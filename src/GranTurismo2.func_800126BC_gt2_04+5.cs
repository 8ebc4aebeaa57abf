/*
 * Sets up 208-byte slots in a slot table that starts 92 bytes past a caller-given base, and picks
 * which slots to fill from a small descriptor. func_800126BC_gt2_04 and func_800127AC fill one
 * slot each and return its address in V0; the second copies most of the slot from a source block.
 * func_8001290C reads a descriptor's mode byte and calls func_800127AC for slot 0, or for slots 0
 * and 1. func_80012C00 copies a 724-byte area into a fixed buffer and, when the area's word at 712
 * is nonzero, runs func_8001290C on the copy and may call func_80012B68. Every method follows the
 * MIPS register layout of CpuContext: arguments in A0-A3 and from the caller's SP+16, the result
 * in V0, and RA and the S registers saved in its own frame.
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
    /// Fills slot A1 of the table at A0. A2 chooses whether the slot is cleared first: when it is
    /// negative, the old contents stay and bytes 140 and 141 are not written. A3 and four stack
    /// arguments supply bytes 142 and 143, words 0 and 4, and a pointer that is passed on to
    /// 0x80076FC0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800126BC_gt2_04(CpuContext c, IMemory m)
    {
        // The frame is 40 bytes, so SP+56..SP+68 later in this method are the caller's
        // SP+16..SP+28, the fifth to eighth arguments.
        c.SP = c.SP - 40u;
        m.WriteU32(c.SP + 24u, c.S2);
        c.S2 = c.A1;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A2;
        m.WriteU32(c.SP + 28u, c.S3);
        c.S3 = c.A3;
        // Slot offset is 92 + 208*A1, built from shifts: 2i+i = 3i, <<2 = 12i, +i = 13i, <<4 =
        // 208i. For A1 = 2 the slot starts at A0 + 508.
        c.V0 = unchecked(c.S2 << 1);
        c.V0 = (uint)(c.V0 + c.S2);
        c.V0 = unchecked(c.V0 << 2);
        c.V0 = (uint)(c.V0 + c.S2);
        c.V0 = unchecked(c.V0 << 4);
        c.V0 = c.V0 + 92u;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = (uint)(c.A0 + c.V0);
        // The test is signed, so any A2 with its top bit set skips the clearing branch.
        if ((int)c.S0 < 0)
        {
            m.WriteU32(c.SP + 32u, c.RA);
        }
        else
        {
            m.WriteU32(c.SP + 32u, c.RA);
            // The call gets the slot, 0 and 208, which is the full slot size. It runs before the
            // flag byte 140 is set to 1 and byte 141 takes the low byte of A2, so those two writes
            // survive it.
            c.A0 = c.S1;
            c.A1 = 0u;
            c.A2 = 208u;
            c.RA = 0x80012710;
            Dispatcher.Call(c, m, 0x8008CE30);
            c.V0 = 1u;
            m.WriteU8(c.S1 + 140, (byte)c.V0);
            m.WriteU8(c.S1 + 141, (byte)c.S0);
        }
        // Word 0 of the slot takes the sixth argument. That value is also the A0 for 0x80060AE8
        // below.
        c.V0 = m.ReadU32(c.SP + 60u);
        m.WriteU8(c.S1 + 142, (byte)c.S3);
        m.WriteU32(c.S1 + 0u, c.V0);
        c.A0 = c.V0;
        c.V0 = m.ReadU32(c.SP + 56u);
        m.WriteU8(c.S1 + 143, (byte)c.V0);
        c.V0 = m.ReadU32(c.SP + 64u);
        m.WriteU32(c.S1 + 4u, c.V0);
        c.RA = 0x80012744;
        Dispatcher.Call(c, m, 0x80060AE8);
        // The value returned by 0x80060AE8 goes with slot+144 to 0x8008CEDC.
        c.A0 = c.S1 + 144;
        c.A1 = c.V0;
        c.RA = 0x80012750;
        Dispatcher.Call(c, m, 0x8008CEDC);
        c.S0 = c.S1 + 8;
        // The eighth argument and slot+8 are passed to 0x80076FC0.
        c.A0 = m.ReadU32(c.SP + 68u);
        c.A1 = c.S0;
        c.RA = 0x80012760;
        Dispatcher.Call(c, m, 0x80076FC0);
        // A1 becomes 0x801C98E0 + 85978 + 448*index (7i<<6). func_800127AC computes the same
        // per-index address.
        c.V1 = 65536u;
        c.V1 = c.V1 | 20442u;
        c.A0 = c.S0;
        c.V0 = 2149384192u;
        unchecked { c.V0 -= 26400u; }
        c.A1 = unchecked(c.S2 << 3);
        c.A1 = (uint)(c.A1 - c.S2);
        c.A1 = unchecked(c.A1 << 6);
        c.A1 = (uint)(c.A1 + c.V1);
        c.A1 = (uint)(c.A1 + c.V0);
        c.RA = 0x8001278C;
        Dispatcher.Call(c, m, 0x800771AC);
        // Returns the slot address. Then it restores the saved registers in reverse of the
        // prologue.
        c.V0 = c.S1;
        c.RA = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
        return;
    }

    /// <summary>
    /// Fills slot A1 of the table at A0 like func_800126BC_gt2_04, but words 0 and 4 and bytes
    /// 8..139 come from the source block named by the sixth argument. Word 0 comes from the
    /// source's word 140, word 4 from its word 4, and the bytes from its bytes 8..139. It also
    /// stores the seventh and eighth arguments as halfwords at A0+1410 and A0+1412, and returns the
    /// slot address.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800127AC(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 48u;
        m.WriteU32(c.SP + 24u, c.S2);
        c.S2 = c.A0;
        m.WriteU32(c.SP + 28u, c.S3);
        c.S3 = c.A2;
        m.WriteU32(c.SP + 36u, c.S5);
        c.S5 = c.A3;
        // S4 ends up as 0x801C98E0 + 85978 + 448*A1. It is used only as the second argument of the
        // last call.
        c.A0 = 65536u;
        c.A0 = c.A0 | 20442u;
        c.V0 = unchecked(c.A1 << 1);
        c.V0 = (uint)(c.V0 + c.A1);
        c.V0 = unchecked(c.V0 << 2);
        c.V0 = (uint)(c.V0 + c.A1);
        c.V0 = unchecked(c.V0 << 4);
        c.V0 = c.V0 + 92u;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = (uint)(c.S2 + c.V0);
        c.V1 = 2149384192u;
        unchecked { c.V1 -= 26400u; }
        c.V0 = unchecked(c.A1 << 3);
        c.V0 = (uint)(c.V0 - c.A1);
        c.V0 = unchecked(c.V0 << 6);
        m.WriteU32(c.SP + 16u, c.S0);
        // With a 48-byte frame, SP+68 is the caller's SP+20, the sixth argument: the source block
        // pointer.
        c.S0 = m.ReadU32(c.SP + 68u);
        c.V0 = (uint)(c.V0 + c.A0);
        m.WriteU32(c.SP + 32u, c.S4);
        c.S4 = (uint)(c.V0 + c.V1);
        // When A2 is negative the slot is not cleared, so any bytes outside those written below
        // keep their old values.
        if ((int)c.S3 < 0)
        {
            m.WriteU32(c.SP + 40u, c.RA);
        }
        else
        {
            m.WriteU32(c.SP + 40u, c.RA);
            c.A0 = c.S1;
            c.A1 = 0u;
            c.A2 = 208u;
            c.RA = 0x80012830;
            Dispatcher.Call(c, m, 0x8008CE30);
            c.V0 = 1u;
            m.WriteU8(c.S1 + 140, (byte)c.V0);
            m.WriteU8(c.S1 + 141, (byte)c.S3);
        }
        m.WriteU8(c.S1 + 142, (byte)c.S5);
        c.V0 = m.ReadU32(c.SP + 64u);
        c.A0 = c.S1 + 8;
        m.WriteU8(c.S1 + 143, (byte)c.V0);
        // Word 0 comes from source+140, not source+0, while word 4 comes from source+4.
        c.V0 = m.ReadU32(c.S0 + 140u);
        c.V1 = c.S0 + 8;
        m.WriteU32(c.S1 + 0u, c.V0);
        c.V0 = m.ReadU32(c.S0 + 4u);
        c.A1 = c.S0 + 136;
        m.WriteU32(c.S1 + 4u, c.V0);
        // Each pass copies 16 bytes, starting at source+8, until the read pointer reaches
        // source+136. That takes eight passes, 128 bytes. The break comes before A0 advances, so
        // the step after the loop moves A0 to slot+136 for one last word. In total 132 bytes land
        // in slot+8..slot+139, which stops short of bytes 140-143 written above.
        while (true)
        {
            c.T0 = m.ReadU32(c.V1 + 0u);
            c.T1 = m.ReadU32(c.V1 + 4u);
            c.T2 = m.ReadU32(c.V1 + 8u);
            c.T3 = m.ReadU32(c.V1 + 12u);
            m.WriteU32(c.A0 + 0u, c.T0);
            m.WriteU32(c.A0 + 4u, c.T1);
            m.WriteU32(c.A0 + 8u, c.T2);
            m.WriteU32(c.A0 + 12u, c.T3);
            c.V1 = c.V1 + 16u;
            if (c.V1 == c.A1) break;
            c.A0 = c.A0 + 16u;
            Irq.Poll(c, m);
        }
        c.A0 = c.A0 + 16u;
        c.S0 = c.S1 + 8;
        c.T0 = m.ReadU32(c.V1 + 0u);
        m.WriteU32(c.A0 + 0u, c.T0);
        // Sets bit 0x40 of byte 122 of the copied block (slot+130). This happens after the copy,
        // so the other bits keep the source's value.
        c.V0 = (uint)m.ReadU8(c.S0 + 122);
        c.V0 = c.V0 | 64u;
        m.WriteU8(c.S0 + 122, (byte)c.V0);
        c.A0 = m.ReadU32(c.S1 + 0u);
        c.RA = 0x800128BC;
        Dispatcher.Call(c, m, 0x80060AE8);
        c.A0 = c.S1 + 144;
        c.A1 = c.V0;
        c.RA = 0x800128C8;
        Dispatcher.Call(c, m, 0x8008CEDC);
        // Only the low 16 bits of the seventh and eighth arguments are stored.
        c.V0 = m.ReadU32(c.SP + 72u);
        c.A0 = c.S0;
        m.WriteU16(c.S2 + 1410, (ushort)c.V0);
        c.V0 = m.ReadU32(c.SP + 76u);
        c.A1 = c.S4;
        m.WriteU16(c.S2 + 1412, (ushort)c.V0);
        c.RA = 0x800128E4;
        // Same final call as in func_800126BC_gt2_04: slot+8 and the per-index address.
        Dispatcher.Call(c, m, 0x800771AC);
        c.V0 = c.S1;
        c.RA = m.ReadU32(c.SP + 40u);
        c.S5 = m.ReadU32(c.SP + 36u);
        c.S4 = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 48u;
        return;
    }

    /// <summary>
    /// Reads the signed mode byte at A0+2 of a descriptor and fills slots of the table based at
    /// 0x801C98E0+49020 through func_800127AC. Mode 4 and mode 6 fill slot 0 from a source entry
    /// chosen by halfwords +6 and +8; mode 4 passes A2 = -1, so nothing is cleared, and mode 6
    /// passes A2 = 0. Mode 0 fills slots 0 and 1. Any other mode fills nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001290C(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 72u;
        m.WriteU32(c.SP + 52u, c.S5);
        c.S5 = c.A0;
        c.V0 = 2149384192u;
        unchecked { c.V0 -= 26400u; }
        c.A3 = c.V0;
        // S7 keeps the slot-table base (A3 base + 49020) across calls.
        c.V0 = 49020u;
        m.WriteU32(c.SP + 36u, c.S1);
        c.S1 = (uint)(c.A3 + c.V0);
        m.WriteU32(c.SP + 60u, c.S7);
        m.WriteU32(c.SP + 68u, c.RA);
        m.WriteU32(c.SP + 64u, c.FP);
        m.WriteU32(c.SP + 56u, c.S6);
        m.WriteU32(c.SP + 48u, c.S4);
        m.WriteU32(c.SP + 44u, c.S3);
        m.WriteU32(c.SP + 40u, c.S2);
        m.WriteU32(c.SP + 32u, c.S0);
        // Sign-extended, so a byte of 0x80 or above counts as negative and matches no handled
        // mode.
        c.V1 = (uint)(sbyte)m.ReadU8(c.S5 + 2);
        c.V0 = 4u;
        if (c.V1 == c.V0)
        {
            c.S7 = c.S1;
            c.S2 = (uint)(short)m.ReadU16(c.S5 + 6);
            // A negative source index skips the fill entirely.
            if ((int)c.S2 < 0)
            {
                c.A0 = c.S2;
            }
            else
            {
                c.A0 = c.S2;
                // The source area for index i is 0x801C98E0 + 15476 + 16424*i (512i+i = 513i, <<2
                // = 2052i, +i = 2053i, <<3 = 16424i). The entry inside it is picked later.
                c.S0 = unchecked(c.S2 << 9);
                c.S0 = (uint)(c.S0 + c.S2);
                c.S0 = unchecked(c.S0 << 2);
                c.S0 = (uint)(c.S0 + c.S2);
                c.S0 = unchecked(c.S0 << 3);
                c.S0 = c.S0 + 15476u;
                c.A1 = (uint)(short)m.ReadU16(c.S5 + 8);
                c.A2 = m.ReadU32(c.S5 + 716);
                c.S0 = (uint)(c.S0 + c.A3);
                c.RA = 0x80012AEC;
                // 0x80011BE8 gets i, j (halfword +8) and the descriptor's word +716, before the
                // slot is filled.
                Dispatcher.Call(c, m, 0x80011BE8);
                c.A0 = c.S1;
                c.A1 = 0u;
                c.V1 = (uint)(short)m.ReadU16(c.S5 + 8);
                c.V0 = (uint)(sbyte)m.ReadU8(c.S5 + 24);
                // Slot 0 with A2 = -1 and A3 = 3. The stack arguments are the signed byte +24, the
                // source entry, i and j, so func_800127AC stores i and j at slot-table base+1410
                // and +1412.
                c.A2 = 0xFFFFFFFF;
                m.WriteU32(c.SP + 24u, c.S2);
                m.WriteU32(c.SP + 16u, c.V0);
                // The entry offset is 164*j + 4: j<<2 = 4j, +j = 5j, <<3 = 40j, +j = 41j, <<2 =
                // 164j. For j = 2 the entry is at +332.
                c.V0 = unchecked(c.V1 << 2);
                c.V0 = (uint)(c.V0 + c.V1);
                c.V0 = unchecked(c.V0 << 3);
                c.V0 = (uint)(c.V0 + c.V1);
                c.V0 = unchecked(c.V0 << 2);
                c.V0 = c.V0 + 4u;
                c.S0 = (uint)(c.S0 + c.V0);
                m.WriteU32(c.SP + 20u, c.S0);
                c.V0 = (uint)(short)m.ReadU16(c.S5 + 8);
                c.A3 = 3u;
                m.WriteU32(c.SP + 28u, c.V0);
                c.RA = 0x80012B38;
                Dispatcher.Call(c, m, 0x800127AC);
            }
        }
        else
        {
            c.S7 = c.S1;
            // Modes 1 to 3 and negative modes pass this test but fail the check for 0 below, so
            // they do nothing.
            c.V0 = (uint)((int)c.V1 < 5 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.S3 = 0u;
                if (c.V1 == 0u)
                {
                    c.FP = c.A3;
                    c.S6 = 0xFFFFFFFF;
                    c.S4 = c.S5;
                    // k = S3 runs over 0 and 1. S4 = A0 + 2k, so the halfwords at +160+2k and
                    // +164+2k give i and j for slot k.
                    while (true)
                    {
                        c.V0 = (uint)((int)c.S3 < 2 ? 1 : 0);
                        if (c.V0 == 0u) break;
                        c.S2 = (uint)(short)m.ReadU16(c.S4 + 160);
                        // A negative index skips only this pass; the loop still goes on to k = 1.
                        if ((int)c.S2 < 0)
                        {
                            c.A0 = c.S2;
                        }
                        else
                        {
                            c.A0 = c.S2;
                            c.S0 = unchecked(c.A0 << 9);
                            c.S0 = (uint)(c.S0 + c.A0);
                            c.S0 = unchecked(c.S0 << 2);
                            c.S0 = (uint)(c.S0 + c.A0);
                            c.S0 = unchecked(c.S0 << 3);
                            c.S0 = c.S0 + 15476u;
                            c.S0 = (uint)(c.S0 + c.FP);
                            c.S1 = (uint)(short)m.ReadU16(c.S4 + 164);
                            c.A2 = m.ReadU32(c.S5 + 716);
                            c.A1 = c.S1;
                            c.RA = 0x800129E0;
                            Dispatcher.Call(c, m, 0x80011BE8);
                            // Slot k with A2 = k, which is never negative, so both slots are
                            // cleared; A3 is k + 3. The fifth argument is the signed byte at
                            // +182+k. The seventh and eighth arguments are -1, so the halfwords at
                            // +1410 and +1412 become 0xFFFF.
                            c.A0 = c.S7;
                            c.A1 = c.S3;
                            c.A2 = c.S3;
                            c.A3 = c.S3 + 3;
                            c.V0 = unchecked(c.S1 << 2);
                            c.V0 = (uint)(c.V0 + c.S1);
                            c.V0 = unchecked(c.V0 << 3);
                            c.V0 = (uint)(c.V0 + c.S1);
                            c.V0 = unchecked(c.V0 << 2);
                            c.V0 = c.V0 + 4u;
                            c.V1 = (uint)(c.S5 + c.S3);
                            c.V1 = (uint)(sbyte)m.ReadU8(c.V1 + 182);
                            c.S0 = (uint)(c.S0 + c.V0);
                            m.WriteU32(c.SP + 20u, c.S0);
                            m.WriteU32(c.SP + 24u, c.S6);
                            m.WriteU32(c.SP + 28u, c.S6);
                            m.WriteU32(c.SP + 16u, c.V1);
                            c.RA = 0x80012A28;
                            Dispatcher.Call(c, m, 0x800127AC);
                        }
                        c.S4 = c.S4 + 2;
                        c.S3 = c.S3 + 1;
                        Irq.Poll(c, m);
                    }
                }
            }
            else
            {
                // Mode 6. Modes 5 and above 6 reach no fill.
                c.V0 = 6u;
                if (c.V1 == c.V0)
                {
                    c.S2 = (uint)(short)m.ReadU16(c.S5 + 6);
                    if ((int)c.S2 < 0)
                    {
                        c.A0 = c.S2;
                    }
                    else
                    {
                        c.A0 = c.S2;
                        c.V0 = 2149384192u;
                        unchecked { c.V0 -= 26400u; }
                        c.S0 = unchecked(c.S2 << 9);
                        c.S0 = (uint)(c.S0 + c.S2);
                        c.S0 = unchecked(c.S0 << 2);
                        c.S0 = (uint)(c.S0 + c.S2);
                        c.S0 = unchecked(c.S0 << 3);
                        c.S0 = c.S0 + 15476u;
                        c.S0 = (uint)(c.S0 + c.V0);
                        c.S1 = (uint)(short)m.ReadU16(c.S5 + 8);
                        c.A2 = m.ReadU32(c.S5 + 716);
                        c.A1 = c.S1;
                        c.RA = 0x80012A78;
                        Dispatcher.Call(c, m, 0x80011BE8);
                        // As in mode 4, except A2 = 0, so slot 0 is cleared and byte 141 becomes
                        // 0.
                        c.A0 = c.S7;
                        c.A1 = 0u;
                        c.A2 = c.A1;
                        c.V0 = unchecked(c.S1 << 2);
                        c.V0 = (uint)(c.V0 + c.S1);
                        c.V0 = unchecked(c.V0 << 3);
                        c.V0 = (uint)(c.V0 + c.S1);
                        c.V0 = unchecked(c.V0 << 2);
                        c.V0 = c.V0 + 4u;
                        c.V1 = (uint)(sbyte)m.ReadU8(c.S5 + 24);
                        c.S0 = (uint)(c.S0 + c.V0);
                        m.WriteU32(c.SP + 20u, c.S0);
                        m.WriteU32(c.SP + 24u, c.S2);
                        m.WriteU32(c.SP + 16u, c.V1);
                        c.V0 = (uint)(short)m.ReadU16(c.S5 + 8);
                        c.A3 = 3u;
                        m.WriteU32(c.SP + 28u, c.V0);
                        c.RA = 0x80012B38;
                        Dispatcher.Call(c, m, 0x800127AC);
                    }
                }
            }
        }
        c.RA = m.ReadU32(c.SP + 68u);
        c.FP = m.ReadU32(c.SP + 64u);
        c.S7 = m.ReadU32(c.SP + 60u);
        c.S6 = m.ReadU32(c.SP + 56u);
        c.S5 = m.ReadU32(c.SP + 52u);
        c.S4 = m.ReadU32(c.SP + 48u);
        c.S3 = m.ReadU32(c.SP + 44u);
        c.S2 = m.ReadU32(c.SP + 40u);
        c.S1 = m.ReadU32(c.SP + 36u);
        c.S0 = m.ReadU32(c.SP + 32u);
        c.SP = c.SP + 72u;
        return;
    }

    /// <summary>
    /// Takes i in A0 and j in A1 and addresses entry 0x801C98E0 + 15476 + 16424*i + 4 + 164*j, the
    /// same source entry func_8001290C builds. It makes three calls on the area at
    /// 0x801C98E0+50880: first with the area alone, then with the entry's first word, then with
    /// entry+8.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012B68(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 32u;
        c.A2 = c.A0;
        c.V1 = 2149384192u;
        unchecked { c.V1 -= 26400u; }
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = 50880u;
        c.S1 = (uint)(c.V1 + c.S1);
        // The mask rounds the area address down to a multiple of 4.
        c.V0 = 0xFFFFFFFC;
        c.S1 = (uint)(c.S1 & c.V0);
        c.A0 = c.S1;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = unchecked(c.A2 << 9);
        c.S0 = (uint)(c.S0 + c.A2);
        c.S0 = unchecked(c.S0 << 2);
        c.S0 = (uint)(c.S0 + c.A2);
        c.S0 = unchecked(c.S0 << 3);
        c.S0 = c.S0 + 15476u;
        c.S0 = (uint)(c.S0 + c.V1);
        c.V0 = unchecked(c.A1 << 2);
        c.V0 = (uint)(c.V0 + c.A1);
        c.V0 = unchecked(c.V0 << 3);
        c.V0 = (uint)(c.V0 + c.A1);
        c.V0 = unchecked(c.V0 << 2);
        c.V0 = c.V0 + 4u;
        m.WriteU32(c.SP + 24u, c.RA);
        // The entry address stays in S0 so it is still available after the first two calls.
        c.S0 = (uint)(c.S0 + c.V0);
        c.RA = 0x80012BD4;
        Dispatcher.Call(c, m, 0x80010000);
        c.A1 = m.ReadU32(c.S0 + 0);
        c.A0 = c.S1;
        c.RA = 0x80012BE0;
        Dispatcher.Call(c, m, 0x80010024);
        c.A0 = c.S1;
        c.A1 = c.S0 + 8;
        c.RA = 0x80012BEC;
        Dispatcher.Call(c, m, 0x80011858);
        c.RA = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
        return;
    }

    /// <summary>
    /// Copies 724 bytes from the area at 0x801C98E0+50880 into the buffer at 0x800B0000-29348. Only
    /// when word 712 of the area is nonzero does it call 0x80076D74, store the result at
    /// 0x80090000+11884 and run func_8001290C on the copy. In that case it also calls func_80012B68
    /// with halfwords +6 and +8 if the mode byte is 6.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012C00(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24u;
        c.V0 = 2148204544u;
        c.A0 = c.V0;
        unchecked { c.A0 -= 29348u; }
        c.V0 = 2149384192u;
        unchecked { c.V0 -= 26400u; }
        c.V1 = 50880u;
        c.V0 = (uint)(c.V0 + c.V1);
        c.V1 = 0xFFFFFFFC;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = (uint)(c.V0 & c.V1);
        c.V0 = c.S0;
        c.V1 = c.S0 + 720;
        m.WriteU32(c.SP + 20u, c.RA);
        // Each pass copies 16 bytes, from S0 up to S0+720: 45 passes, 720 bytes. The loop breaks
        // before A0 advances, so the step after it puts the final word at dest+720, for 724 bytes
        // in total.
        while (true)
        {
            c.A3 = m.ReadU32(c.V0 + 0);
            c.T0 = m.ReadU32(c.V0 + 4);
            c.T1 = m.ReadU32(c.V0 + 8);
            c.T2 = m.ReadU32(c.V0 + 12);
            m.WriteU32(c.A0 + 0u, c.A3);
            m.WriteU32(c.A0 + 4u, c.T0);
            m.WriteU32(c.A0 + 8u, c.T1);
            m.WriteU32(c.A0 + 12u, c.T2);
            c.V0 = c.V0 + 16u;
            if (c.V0 == c.V1) break;
            c.A0 = c.A0 + 16u;
            Irq.Poll(c, m);
        }
        c.A0 = c.A0 + 16u;
        c.A3 = m.ReadU32(c.V0 + 0);
        m.WriteU32(c.A0 + 0u, c.A3);
        // Reads the source area, not the copy; the two hold the same word right after the copy.
        c.V0 = m.ReadU32(c.S0 + 712);
        if (c.V0 == 0u)
        {
            c.A0 = 2148204544u;
        }
        else
        {
            c.A0 = 2148204544u;
            unchecked { c.A0 -= 28620u; }
            // A1 is 0xC8000.
            c.A1 = 786432u;
            c.A1 = c.A1 | 32768u;
            c.RA = 0x80012C8C;
            Dispatcher.Call(c, m, 0x80076D74);
            c.A0 = 2148204544u;
            unchecked { c.A0 -= 29348u; }
            c.V1 = 2148073472u;
            m.WriteU32(c.V1 + 11884u, c.V0);
            c.RA = 0x80012CA0;
            // A0 is the copy, so func_8001290C reads the mode, the indices and word +716 from the
            // buffer.
            Dispatcher.Call(c, m, 0x8001290C);
            // Re-reads the mode from the area and sign-extends it by shifting left, then
            // arithmetically right, by 24.
            c.V0 = (uint)m.ReadU8(c.S0 + 2);
            c.V1 = 6u;
            c.V0 = c.V0 << 24;
            c.V0 = (uint)((int)c.V0 >> 24);
            if (c.V0 == c.V1)
            {
                c.A0 = 0u;
                c.A0 = (uint)(short)m.ReadU16(c.S0 + 6);
                c.A1 = (uint)(short)m.ReadU16(c.S0 + 8);
                c.RA = 0x80012CC8;
                Dispatcher.Call(c, m, 0x80012B68);
            }
        }
        // Runs on both paths, with A0 = 0, A1 = 0x80011F64 and A2 = 0.
        c.A0 = 0u;
        c.A1 = 2147549184u;
        unchecked { c.A1 += 8036u; }
        c.A2 = c.A0;
        c.RA = 0x80012CDC;
        Dispatcher.Call(c, m, 0x8005DA7C);
        c.RA = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
        return;
    }

    /// <summary>
    /// Passes a 16-byte local buffer at SP+16 and the argument to 0x8008CEDC. It then calls
    /// 0x8008CF00 with each of the six words of the table at 0x80024418 and that buffer. V0 returns
    /// the highest index whose call returned zero, or 0 when none did, the same result as a hit at
    /// index 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_ovr5_load_license_task0(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 48u;
        c.A1 = c.A0;
        m.WriteU32(c.SP + 40u, c.S2);
        c.S2 = 0u;
        c.A0 = c.SP + 16;
        m.WriteU32(c.SP + 44u, c.RA);
        m.WriteU32(c.SP + 36u, c.S1);
        m.WriteU32(c.SP + 32u, c.S0);
        c.RA = 0x80010024;
        Dispatcher.Call(c, m, 0x8008CEDC);
        c.S0 = c.S2;
        c.V0 = 2147614720u;
        c.S1 = c.V0 + 17432;
        // The zero at SP+19 is written after the call, so it replaces whatever 0x8008CEDC left in
        // byte 3 of the buffer.
        m.WriteU8(c.SP + 19, (byte)0);
        while (true)
        {
            c.A0 = m.ReadU32(c.S1 + 0u);
            c.A1 = c.SP + 16;
            c.RA = 0x80010040;
            Dispatcher.Call(c, m, 0x8008CF00);
            // The loop never stops early, so a later zero result overrides an earlier one.
            if (c.V0 == 0u)
            {
                c.S2 = c.S0;
            }
            c.S0 = c.S0 + 1;
            // Signed test: the loop runs for indices 0 to 5, reading one table word per pass.
            c.V0 = (uint)((int)c.S0 < 6 ? 1 : 0);
            if (c.V0 == 0u) break;
            c.S1 = c.S1 + 4;
            Irq.Poll(c, m);
        }
        c.S1 = c.S1 + 4;
        c.V0 = c.S2;
        c.RA = m.ReadU32(c.SP + 44u);
        c.S2 = m.ReadU32(c.SP + 40u);
        c.S1 = m.ReadU32(c.SP + 36u);
        c.S0 = m.ReadU32(c.SP + 32u);
        c.SP = c.SP + 48u;
        return;
    }
}
