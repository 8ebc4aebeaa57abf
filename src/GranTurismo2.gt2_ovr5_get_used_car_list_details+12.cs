/*
 * Manages a list through shared globals: a state block at a fixed base+10652 (count at +0,
 * selected index at +6, position at +16/+18), a pointer to a table of 8-byte entries, and a
 * halfword counter that is -1 when idle and otherwise cycles 0–60.
 * gt2_ovr5_get_used_car_list_details builds positions and rectangles for one row from its table
 * entry, adding a counter-scaled highlight when the row is selected. The getters read fields of
 * the selected entry, and entry_80020D90 with entry_80020E4C measures consecutive blocks and
 * records their starts. Methods take arguments in A0–A3 and return in V0.
 */
namespace Recompiled;

public static partial class GranTurismo2 {
    /// <summary>
    /// gt2_ovr5_get_used_car_list_details
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_ovr5_get_used_car_list_details(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // Opens a 216-byte frame: saved registers and RA sit at 176–212, SP+16 carries a fifth
        // call argument, SP+24..39 is a rectangle block, SP+40 onward is a scratch buffer, and
        // SP+168 keeps the halfword from A1+16 across calls.
        c.SP = c.SP - 216u;
        m.WriteU32(c.SP + 176u, c.S0);
        // S0 keeps the row index passed in A2; it is compared with the selected index and then
        // used to pick the table entry.
        c.S0 = c.A2;
        c.V0 = 4u;
        m.WriteU32(c.SP + 212u, c.RA);
        m.WriteU32(c.SP + 208u, c.FP);
        m.WriteU32(c.SP + 204u, c.S7);
        m.WriteU32(c.SP + 200u, c.S6);
        m.WriteU32(c.SP + 196u, c.S5);
        m.WriteU32(c.SP + 192u, c.S4);
        m.WriteU32(c.SP + 188u, c.S3);
        m.WriteU32(c.SP + 184u, c.S2);
        m.WriteU32(c.SP + 180u, c.S1);
        // The record at A1 is read once: +12 and +14 give the two base coordinates (S2, and S7
        // raised by 4 below) that every position is offset from, +4 is kept in FP as the first
        // argument of each output call, and +0 points to a block whose +6 halfword is the selected
        // index.
        c.S7 = (uint)(short)m.ReadU16(c.A1 + 14u);
        c.V1 = m.ReadU32(c.A1);
        c.T0 = (uint)(short)m.ReadU16(c.A1 + 16u);
        m.WriteU32(c.SP + 168u, c.T0);
        c.FP = m.ReadU32(c.A1 + 4u);
        c.S2 = (uint)(short)m.ReadU16(c.A1 + 12u);
        // A0 selects the mode: 4 lays out the row, 6 only resets the shared counter to 0 at L0,
        // and any other value does nothing; every path returns 1 in V0.
        if (c.A0 == c.V0) {
            c.S7 = c.S7 + 4u;
        } else {
            c.S7 = c.S7 + 4u;
            c.V0 = 6u;
            if (c.A0 == c.V0) {
                c.V0 = 2148270080u;
                goto L0;
            }
            c.V0 = 2148270080u;
            goto L1;
        }
        // The highlight runs only if this row's index equals the selected index and the counter is
        // non-negative: ~counter >> 31 is 1 exactly when the sign-extended counter is 0 or more,
        // so the -1 stored by entry_800209B0 and entry_80020A94 suppresses it.
        c.V0 = (uint)(short)m.ReadU16(c.V1 + 6u);
        c.V1 = 2148270080u;
        c.A0 = (uint)(short)m.ReadU16(c.V1 - 27380u);
        c.V0 = c.S0 ^ c.V0;
        c.V0 = (uint)(c.V0 < 1u ? 1 : 0);
        c.V1 = ~(0u | c.A0);
        c.V1 = c.V1 >> 31;
        c.V0 = c.V0 & c.V1;
        if (c.V0 == 0u) {
            c.A3 = 1310720u;
        } else {
            c.A3 = 1310720u;
            c.A3 = c.A3 | 5140u;
            c.A2 = 5242880u;
            c.A2 = c.A2 | 20560u;
            // Multiplying by this constant, adding V1 to HI, shifting right 5 and subtracting the
            // sign bit divides V1 by 60, so A2 = counter*128/60. Example: counter 30 gives V1 =
            // 3840, HI = -1792, (2048 >> 5) = 64; over 0–60 A2 runs from 0 to 128.
            c.V0 = 2290614272u;
            c.V0 = c.V0 | 34953u;
            c.V1 = c.A0 << 7;
            long a = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)a;
            c.HI = (uint)(a >> 32);
            c.A0 = c.FP;
            // The rectangle at SP+24 is (x, y-16, 416, 24), followed by the words from A3 and A2
            // at SP+32 and SP+36; the call receives FP, this block and the scaled counter.
            c.A1 = c.SP + 24u;
            c.V0 = c.S7 - 16u;
            m.WriteU16(c.SP + 26u, (ushort)c.V0);
            c.V0 = 416u;
            m.WriteU16(c.SP + 28u, (ushort)c.V0);
            c.V0 = 24u;
            m.WriteU16(c.SP + 24u, (ushort)c.S2);
            m.WriteU16(c.SP + 30u, (ushort)c.V0);
            m.WriteU32(c.SP + 32u, c.A3);
            m.WriteU32(c.SP + 36u, c.A2);
            c.T0 = c.HI;
            c.A2 = c.T0 + c.V1;
            c.A2 = (uint)((int)c.A2 >> 5);
            c.V1 = (uint)((int)c.V1 >> 31);
            c.A2 = c.A2 - c.V1;
            c.RA = 2147616748u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147923988u);
            // A second call with FP and 544 follows, only on the highlight path.
            c.A0 = c.FP;
            c.A1 = 544u;
            c.RA = 2147616760u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147998276u);
        }
        // Fetches entry S0 of the 8-byte table whose base pointer is the global word also read by
        // the three getters: word 0 to S1, word 1 masked to its low 24 bits to S4, and the signed
        // byte at +7 to S5. Example: index 3 reads bytes 24–31.
        c.A1 = 16711680u;
        c.A1 = c.A1 | 65535u;
        c.V0 = 2148270080u;
        c.V1 = m.ReadU32(c.V0 - 27376u);
        c.V0 = c.S0 << 3;
        c.V1 = c.V1 + c.V0;
        c.S1 = m.ReadU32(c.V1);
        c.S4 = m.ReadU32(c.V1 + 4u);
        c.S5 = (uint)(sbyte)m.ReadU8(c.V1 + 7u);
        c.A0 = c.S1;
        c.S4 = c.S4 & c.A1;
        c.RA = 2147616808u;
        // Two calls on the entry's first word yield S0 and S3, the first and second pieces placed
        // below.
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147582632u);
        c.A0 = c.S1;
        c.S0 = c.V0;
        c.RA = 2147616820u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147582716u);
        // This call (base+10704, base+10708, the saved halfword, 128) returns the value written at
        // SP+16 as the fifth argument of the next two placements; the same pattern with +10712 and
        // +10716 recurs later.
        c.A0 = 2147811328u;
        c.A0 = c.A0 + 10704u;
        c.A1 = 2147811328u;
        c.A1 = c.A1 + 10708u;
        c.A3 = 128u;
        c.A2 = m.ReadU32(c.SP + 168u);
        c.S3 = c.V0;
        c.RA = 2147616852u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147923272u);
        c.S6 = c.V0;
        c.A0 = c.FP;
        c.A1 = c.S0;
        // The first piece goes at x-188, and the returned value is added so the second starts 5
        // past it: x = 300 with a return of 40 places them at 112 and 157.
        c.S0 = c.S2 - 188u;
        c.A2 = c.S0;
        c.A3 = c.S7;
        m.WriteU32(c.SP + 16u, c.S6);
        c.RA = 2147616884u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147611532u);
        c.A0 = c.FP;
        c.A1 = c.S3;
        c.S0 = c.S0 + c.V0;
        c.A2 = c.S0 + 5u;
        c.A3 = c.S7;
        m.WriteU32(c.SP + 16u, c.S6);
        c.RA = 2147616912u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147611532u);
        c.A0 = c.S1;
        c.A1 = c.S5;
        // A small rectangle (x-201, y-9, 9, 12) is built at SP+24; the call with the entry's word
        // and byte returns a word stored at SP+32 beside it for the following call.
        c.V0 = c.S2 - 201u;
        m.WriteU16(c.SP + 24u, (ushort)c.V0);
        c.V0 = c.S7 - 9u;
        m.WriteU16(c.SP + 26u, (ushort)c.V0);
        c.V0 = 9u;
        m.WriteU16(c.SP + 28u, (ushort)c.V0);
        c.V0 = 12u;
        m.WriteU16(c.SP + 30u, (ushort)c.V0);
        c.RA = 2147616956u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147880232u);
        c.A0 = c.FP;
        c.A2 = m.ReadU32(c.SP + 168u);
        c.A1 = c.SP + 24u;
        m.WriteU32(c.SP + 32u, c.V0);
        c.RA = 2147616976u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147924744u);
        c.A0 = 2147811328u;
        c.A0 = c.A0 + 10704u;
        c.A1 = 2147811328u;
        c.A1 = c.A1 + 10712u;
        c.A2 = m.ReadU32(c.SP + 168u);
        c.A3 = 128u;
        c.RA = 2147617004u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147923272u);
        c.S6 = c.V0;
        // A call fills the buffer at SP+40 from the 24-bit value and the next returns a number;
        // the text is placed at x - (returned - 200), i.e. x+200 minus it, so a return of 40 gives
        // x+160.
        c.S0 = c.SP + 40u;
        c.A0 = c.S0;
        c.A1 = c.S4;
        c.RA = 2147617024u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147613916u);
        c.A0 = c.S0;
        c.RA = 2147617032u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147612364u);
        c.A0 = c.FP;
        c.A1 = c.S0;
        c.V0 = c.V0 - 200u;
        c.A2 = c.S2 - c.V0;
        c.A3 = c.S7;
        m.WriteU32(c.SP + 16u, c.S6);
        c.RA = 2147617060u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147611532u);
        c.A0 = 2147811328u;
        c.A0 = c.A0 + 10704u;
        c.A1 = 2147811328u;
        c.A1 = c.A1 + 10716u;
        c.A3 = 128u;
        c.A2 = m.ReadU32(c.SP + 168u);
        // SP+40 is reused as the rectangle (x-208, y-16, 416, 24) after the buffer has been
        // consumed, and is passed with the result of the preceding call to the last output call.
        c.V0 = c.S2 - 208u;
        m.WriteU16(c.SP + 40u, (ushort)c.V0);
        c.V0 = 416u;
        m.WriteU16(c.SP + 44u, (ushort)c.V0);
        c.V0 = c.S7 - 16u;
        m.WriteU16(c.SP + 42u, (ushort)c.V0);
        c.V0 = 24u;
        m.WriteU16(c.SP + 46u, (ushort)c.V0);
        c.RA = 2147617120u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147923272u);
        c.A0 = c.FP;
        c.A1 = c.V0;
        c.A2 = c.S0;
        c.RA = 2147617136u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148001664u);
        // Skips L0 so mode 4 leaves the counter unchanged.
        goto L1;
        L0:
        m.WriteU16(c.V0 - 27380u, (ushort)0);
        L1:
        c.RA = m.ReadU32(c.SP + 212u);
        c.FP = m.ReadU32(c.SP + 208u);
        c.S7 = m.ReadU32(c.SP + 204u);
        c.S6 = m.ReadU32(c.SP + 200u);
        c.S5 = m.ReadU32(c.SP + 196u);
        c.S4 = m.ReadU32(c.SP + 192u);
        c.S3 = m.ReadU32(c.SP + 188u);
        c.S2 = m.ReadU32(c.SP + 184u);
        c.S1 = m.ReadU32(c.SP + 180u);
        c.S0 = m.ReadU32(c.SP + 176u);
        c.V0 = 1u;
        c.SP = c.SP + 216u;
    }
    /// <summary>
    /// entry_800209B0
    /// ROM 0x800209B0 - 0x800209F8, 72 bytes
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800209B0(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // Resets the list: calls with the shared block, a fixed pointer and 0, zeroes the halfword
        // at the caller's A0, and sets the counter to 0xFFFF (-1), which suppresses the highlight
        // until entry_80020A94 counts again.
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        c.A0 = 2147811328u;
        c.A1 = 2147614720u;
        c.A0 = c.A0 + 10652u;
        c.A1 = c.A1 + 1784u;
        m.WriteU32(c.SP + 20u, c.RA);
        c.A2 = 0u;
        c.RA = 2147617240u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147929548u);
        c.V1 = 2148270080u;
        m.WriteU16(c.S0, (ushort)0);
        c.RA = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.V0 = uint.MaxValue;
        m.WriteU16(c.V1 - 27380u, (ushort)c.V0);
        c.SP = c.SP + 24u;
    }
    /// <summary>
    /// entry_800209F8
    /// ROM 0x800209F8 - 0x80020A0C, 20 bytes
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800209F8(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // Stores A1 and A2 as the halfwords at +16 and +18 of the shared block; entry_80020B70
        // reads them back as its position, offset by -188 and +64.
        c.V0 = 2147811328u;
        c.V0 = c.V0 + 10652u;
        m.WriteU16(c.V0 + 16u, (ushort)c.A1);
        m.WriteU16(c.V0 + 18u, (ushort)c.A2);
    }
    /// <summary>
    /// entry_80020A0C
    /// ROM 0x80020A0C - 0x80020A94, 136 bytes
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80020A0C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // A1 is stored at +4 of the caller's block (kept in S1); the callee gets the caller's A2,
        // an out-slot at SP+16 for a count, and the address of the global table pointer.
        c.SP = c.SP - 40u;
        m.WriteU32(c.SP + 28u, c.S1);
        c.S1 = c.A0;
        c.A0 = c.A2;
        c.A2 = 2148270080u;
        m.WriteU32(c.SP + 32u, c.RA);
        m.WriteU32(c.SP + 24u, c.S0);
        m.WriteU32(c.S1 + 4u, c.A1);
        c.A1 = c.SP + 16u;
        c.A2 = c.A2 - 27376u;
        c.RA = 2147617336u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147624500u);
        c.V1 = m.ReadU32(c.SP + 16u);
        // With a positive count, it becomes the shared block's count, the block is passed to a
        // further call, and the selected index at +6 is clamped to count-1: count 5 with index 7
        // becomes 4, index 3 stays.
        if ((int)c.V1 <= 0) {
            c.V0 = 2147811328u;
        } else {
            c.V0 = 2147811328u;
            c.S0 = c.V0 + 10652u;
            c.A0 = c.S0;
            m.WriteU16(c.V0 + 10652u, (ushort)c.V1);
            c.RA = 2147617368u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147929712u);
            c.V0 = (uint)(short)m.ReadU16(c.S0 + 6u);
            c.V1 = m.ReadU32(c.SP + 16u);
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0u) {
                c.V0 = c.V1 - 1u;
            } else {
                c.V0 = c.V1 - 1u;
                m.WriteU16(c.S0 + 6u, (ushort)c.V0);
            }
        }
        // The low halfword of the count, even when zero or negative, goes to +0 of the caller's
        // block; entry_80020A94 and entry_80020B70 test it to tell whether the list has entries.
        c.V0 = (uint)m.ReadU16(c.SP + 16u);
        m.WriteU16(c.S1, (ushort)c.V0);
        c.RA = m.ReadU32(c.SP + 32u);
        c.S1 = m.ReadU32(c.SP + 28u);
        c.S0 = m.ReadU32(c.SP + 24u);
        c.SP = c.SP + 40u;
    }
    /// <summary>
    /// entry_80020A94
    /// ROM 0x80020A94 - 0x80020B70, 220 bytes
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80020A94(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A0;
        m.WriteU32(c.SP + 16u, c.S0);
        // S0 = -1 is the default result.
        c.S0 = uint.MaxValue;
        // Nonzero A2 advances the counter and wraps it: any incremented value that sign-extends to
        // 61 or more becomes 0, so 60 goes to 0 and -1 goes to 0. Zero A2 stores -1 instead.
        if (c.A2 == 0u) {
            m.WriteU32(c.SP + 24u, c.RA);
        } else {
            m.WriteU32(c.SP + 24u, c.RA);
            c.V1 = 2148270080u;
            c.V0 = (uint)m.ReadU16(c.V1 - 27380u);
            c.V0 = c.V0 + 1u;
            m.WriteU16(c.V1 - 27380u, (ushort)c.V0);
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = (uint)((int)c.V0 < 61 ? 1 : 0);
            if (c.V0 != 0u) {
                goto L0;
            }
            m.WriteU16(c.V1 - 27380u, (ushort)0);
            goto L0;
        }
        c.V0 = 2148270080u;
        m.WriteU16(c.V0 - 27380u, (ushort)c.S0);
        L0:
        c.V0 = (uint)(short)m.ReadU16(c.S1);
        // A non-positive count in the caller's block returns -1 without the polling call.
        if ((int)c.V0 <= 0) {
            c.A0 = 2147811328u;
        } else {
            c.A0 = 2147811328u;
            c.A0 = c.A0 + 10652u;
            c.RA = 2147617536u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147930052u);
            // The call's result is mapped: -3 triggers a call with 6 and returns -1; -2 and -4
            // return -1; -1 returns -2; any other value is stored at +2 of the caller's block and
            // returned unchanged.
            c.V1 = c.V0;
            c.V0 = 4294967293u;
            if (c.V1 == c.V0) {
                c.V0 = (uint)((int)c.V1 < -2 ? 1 : 0);
            } else {
                c.V0 = (uint)((int)c.V1 < -2 ? 1 : 0);
                if (c.V0 == 0u) {
                    c.V0 = 4294967292u;
                } else {
                    c.V0 = 4294967292u;
                    if (c.V1 == c.V0) {
                        c.V0 = c.S0;
                        goto L3;
                    }
                    c.V0 = c.S0;
                    m.WriteU16(c.S1 + 2u, (ushort)c.V1);
                    goto L1;
                }
                c.V0 = 4294967294u;
                if (c.V1 == c.V0) {
                    c.V0 = uint.MaxValue;
                    goto L2;
                }
                c.V0 = uint.MaxValue;
                if (c.V1 == c.V0) {
                    c.S0 = 4294967294u;
                    goto L2;
                }
                c.S0 = 4294967294u;
                m.WriteU16(c.S1 + 2u, (ushort)c.V1);
                goto L1;
            }
            c.A0 = 6u;
            c.RA = 2147617612u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147878976u);
            c.V0 = c.S0;
            goto L3;
            L1:
            c.S0 = c.V1;
        }
        L2:
        c.V0 = c.S0;
        L3:
        c.RA = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }
    /// <summary>
    /// entry_80020B70
    /// ROM 0x80020B70 - 0x80020BDC, 108 bytes
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80020B70(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 24u, c.RA);
        c.V0 = (uint)(short)m.ReadU16(c.A0);
        // A positive count hands the shared block to one call; otherwise one call gets A1, the
        // buffer filled by gt2_ovr5_decompress_data_gt_txd, the stored position with +16 minus 188
        // and +18 plus 64, and a fixed word as fifth argument.
        if ((int)c.V0 > 0) {
            c.A0 = 2147811328u;
        } else {
            c.A0 = 2147811328u;
            c.V0 = 15728640u;
            c.V0 = c.V0 | 30730u;
            c.A0 = c.A1;
            c.A1 = 2149318656u;
            c.A1 = c.A1 + 12480u;
            m.WriteU32(c.SP + 16u, c.V0);
            c.V0 = 2147811328u;
            c.V0 = c.V0 + 10652u;
            c.A2 = (uint)(short)m.ReadU16(c.V0 + 16u);
            c.A3 = (uint)(short)m.ReadU16(c.V0 + 18u);
            c.A2 = c.A2 - 188u;
            c.A3 = c.A3 + 64u;
            c.RA = 2147617724u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147611936u);
            goto L0;
        }
        c.A0 = c.A0 + 10652u;
        c.RA = 2147617740u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147931404u);
        L0:
        c.RA = m.ReadU32(c.SP + 24u);
        c.SP = c.SP + 32u;
    }
    /// <summary>
    /// entry_80020BDC
    /// ROM 0x80020BDC - 0x80020C00, 36 bytes
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80020BDC(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // Returns word 0 of the table entry at the selected index (the +6 halfword of the shared
        // block, sign-extended and scaled by 8, so index 2 reads at offset 16).
        c.V0 = 2147811328u;
        c.V1 = 2148270080u;
        c.V0 = (uint)(short)m.ReadU16(c.V0 + 10658u);
        c.V1 = m.ReadU32(c.V1 - 27376u);
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.V1;
        c.V0 = m.ReadU32(c.V0);
    }
    /// <summary>
    /// entry_80020C00
    /// ROM 0x80020C00 - 0x80020C24, 36 bytes
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80020C00(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // Same lookup as entry_80020BDC, returning the signed byte at +7 of the entry.
        c.V0 = 2147811328u;
        c.V1 = 2148270080u;
        c.V0 = (uint)(short)m.ReadU16(c.V0 + 10658u);
        c.V1 = m.ReadU32(c.V1 - 27376u);
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)(sbyte)m.ReadU8(c.V0 + 7u);
    }
    /// <summary>
    /// entry_80020C24
    /// ROM 0x80020C24 - 0x80020C58, 52 bytes
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80020C24(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // Same lookup, returning word 1 masked to its low 24 bits, the value
        // gt2_ovr5_get_used_car_list_details keeps in S4.
        c.A0 = 16711680u;
        c.V0 = 2147811328u;
        c.V1 = 2148270080u;
        c.V0 = (uint)(short)m.ReadU16(c.V0 + 10658u);
        c.V1 = m.ReadU32(c.V1 - 27376u);
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.V1;
        c.V0 = m.ReadU32(c.V0 + 4u);
        c.A0 = c.A0 | 65535u;
        c.V0 = c.V0 & c.A0;
    }
    /// <summary>
    /// gt2_ovr5_decompress_data_gt_txd
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_ovr5_decompress_data_gt_txd(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // Reserves 1112 bytes; a call fills the area from SP+16 using a fixed pointer, and one
        // 136-byte record of it is then copied to a fixed buffer.
        c.SP = c.SP - 1112u;
        c.A0 = 2147614720u;
        c.A0 = c.A0 + 17064u;
        m.WriteU32(c.SP + 1104u, c.RA);
        c.A1 = c.SP + 16u;
        c.RA = 2147617896u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148020140u);
        c.A0 = 2149318656u;
        c.V0 = 2149384192u;
        // The record index is a global byte b; ((b << 4) + b) << 3 is b*136, so b = 2 gives offset
        // 272. The 1088 bytes between SP+16 and the saved RA at SP+1104 hold records 0 to 7.
        c.V1 = (uint)m.ReadU8(c.V0 - 26400u);
        c.A0 = c.A0 + 12480u;
        c.V0 = c.V1 << 4;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 3;
        c.V1 = c.SP + 16u;
        c.V1 = c.V1 + c.V0;
        // The destination's alignment picks the loop: an address not a multiple of 4 uses partial
        // left/right word accesses, an aligned one plain words. Each pass moves 16 bytes until the
        // source reaches start+128 (eight passes), polling interrupts between passes.
        c.V0 = c.A0 & 3u;
        if (c.V0 == 0u) {
            c.V0 = c.V1 + 128u;
        } else {
            c.V0 = c.V1 + 128u;
            while (true) {
                c.A2 = m.ReadWordLeft(c.A2, c.V1 + 3u);
                c.A2 = m.ReadWordRight(c.A2, c.V1);
                c.A3 = m.ReadWordLeft(c.A3, c.V1 + 7u);
                c.A3 = m.ReadWordRight(c.A3, c.V1 + 4u);
                c.T0 = m.ReadWordLeft(c.T0, c.V1 + 11u);
                c.T0 = m.ReadWordRight(c.T0, c.V1 + 8u);
                c.T1 = m.ReadWordLeft(c.T1, c.V1 + 15u);
                c.T1 = m.ReadWordRight(c.T1, c.V1 + 12u);
                m.WriteWordLeft(c.A0 + 3u, c.A2);
                m.WriteWordRight(c.A0, c.A2);
                m.WriteWordLeft(c.A0 + 7u, c.A3);
                m.WriteWordRight(c.A0 + 4u, c.A3);
                m.WriteWordLeft(c.A0 + 11u, c.T0);
                m.WriteWordRight(c.A0 + 8u, c.T0);
                m.WriteWordLeft(c.A0 + 15u, c.T1);
                m.WriteWordRight(c.A0 + 12u, c.T1);
                c.V1 = c.V1 + 16u;
                if (c.V1 == c.V0) {
                    break;
                }
                c.A0 = c.A0 + 16u;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            c.A0 = c.A0 + 16u;
            goto L0;
        }
        while (true) {
            c.A2 = m.ReadU32(c.V1);
            c.A3 = m.ReadU32(c.V1 + 4u);
            c.T0 = m.ReadU32(c.V1 + 8u);
            c.T1 = m.ReadU32(c.V1 + 12u);
            m.WriteU32(c.A0, c.A2);
            m.WriteU32(c.A0 + 4u, c.A3);
            m.WriteU32(c.A0 + 8u, c.T0);
            m.WriteU32(c.A0 + 12u, c.T1);
            c.V1 = c.V1 + 16u;
            if (c.V1 == c.V0) {
                break;
            }
            c.A0 = c.A0 + 16u;
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        }
        c.A0 = c.A0 + 16u;
        L0:
        c.A2 = m.ReadWordLeft(c.A2, c.V1 + 3u);
        c.A2 = m.ReadWordRight(c.A2, c.V1);
        c.A3 = m.ReadWordLeft(c.A3, c.V1 + 7u);
        c.A3 = m.ReadWordRight(c.A3, c.V1 + 4u);
        m.WriteWordLeft(c.A0 + 3u, c.A2);
        m.WriteWordRight(c.A0, c.A2);
        m.WriteWordLeft(c.A0 + 7u, c.A3);
        m.WriteWordRight(c.A0 + 4u, c.A3);
        c.RA = m.ReadU32(c.SP + 1104u);
        c.SP = c.SP + 1112u;
    }
    /// <summary>
    /// entry_80020D58
    /// ROM 0x80020D58 - 0x80020D90, 56 bytes
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80020D58(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // Records pointers in globals: A1 at base+10796, A0 at +10800, A1+4 at +10808, A1+24576 at
        // +10812 and A1+34816 (24576 + 10240) at +10816.
        c.V0 = 2147811328u;
        m.WriteU32(c.V0 + 10796u, c.A1);
        c.V0 = 2147811328u;
        c.V1 = 2147811328u;
        m.WriteU32(c.V0 + 10800u, c.A0);
        c.V0 = c.A1 + 4u;
        m.WriteU32(c.V1 + 10808u, c.V0);
        c.V0 = 2147811328u;
        c.A1 = c.A1 + 24576u;
        m.WriteU32(c.V0 + 10812u, c.A1);
        c.V0 = 2147811328u;
        c.A1 = c.A1 + 10240u;
        m.WriteU32(c.V0 + 10816u, c.A1);
    }
    /// <summary>
    /// entry_80020D90
    /// ROM 0x80020D90 - 0x80020E4C, 188 bytes
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80020D90(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // Lays out consecutive blocks from A0 and returns their total length. The word at
        // base+10804 becomes -1 and the global record byte goes to base+10720, selecting an 8-byte
        // entry of the table at base+10724 here and in entry_80020E4C.
        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        c.V1 = 2147811328u;
        c.V0 = uint.MaxValue;
        m.WriteU32(c.V1 + 10804u, c.V0);
        c.V0 = 2149384192u;
        c.V0 = (uint)m.ReadU8(c.V0 - 26400u);
        c.A1 = 5120u;
        m.WriteU32(c.SP + 24u, c.S2);
        c.S2 = 2147811328u;
        m.WriteU32(c.SP + 28u, c.RA);
        m.WriteU32(c.SP + 20u, c.S1);
        m.WriteU32(c.S2 + 10720u, c.V0);
        c.RA = 2147618252u;
        // The dispatched address is entry_80020E4C, which handles the first block and returns its
        // size; S1 sums sizes and S0 = A0 + S1 marks the next block, stored at base+10788.
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147618380u);
        c.S1 = c.V0;
        c.S0 = c.S0 + c.S1;
        c.A0 = 196u;
        c.A1 = c.S0;
        c.V0 = 2147811328u;
        m.WriteU32(c.V0 + 10788u, c.S0);
        c.RA = 2147618280u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147866784u);
        c.V1 = 2147811328u;
        // Each later block starts with a count word n and spans n*4+8 bytes; the second call gets
        // 196, the third the entry's +6 halfword, and the third block's start goes to base+10792.
        // Sizes 56, then n = 10 (48) and n = 2 (16), return 120.
        c.V0 = m.ReadU32(c.S0);
        c.V1 = c.V1 + 10724u;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + 8u;
        c.S1 = c.S1 + c.V0;
        c.S0 = c.S0 + c.V0;
        c.V0 = m.ReadU32(c.S2 + 10720u);
        c.A1 = c.S0;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.V1;
        c.A0 = (uint)m.ReadU16(c.V0 + 6u);
        c.V0 = 2147811328u;
        m.WriteU32(c.V0 + 10792u, c.S0);
        c.RA = 2147618340u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147866784u);
        c.V0 = m.ReadU32(c.S0);
        c.RA = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + 8u;
        c.V0 = c.S1 + c.V0;
        c.S1 = m.ReadU32(c.SP + 20u);
        c.SP = c.SP + 32u;
    }
    /// <summary>
    /// entry_80020E4C
    /// ROM 0x80020E4C - 0x80020F14, 200 bytes
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80020E4C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // A call processes the block at A0 with the entry's +4 halfword, and the block's start
        // goes to base+10780.
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        c.V1 = 2147811328u;
        c.V0 = 2147811328u;
        c.V0 = m.ReadU32(c.V0 + 10720u);
        c.V1 = c.V1 + 10724u;
        m.WriteU32(c.SP + 20u, c.RA);
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.V1;
        c.A0 = (uint)m.ReadU16(c.V0 + 4u);
        c.A1 = c.S0;
        c.RA = 2147618432u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147866836u);
        c.V0 = 2147811328u;
        m.WriteU32(c.V0 + 10780u, c.S0);
        // The first word n is rounded up to even; the second part starts 4 bytes plus 2 per
        // rounded count later, stored at base+10784. The result is 2*even(n) + 8 + 8*m, m being
        // that part's first word: n = 3, m = 5 gives 8 + 8 + 40 = 56.
        c.V0 = m.ReadU32(c.S0);
        c.RA = m.ReadU32(c.SP + 20u);
        c.V1 = c.V0 + 1u;
        c.V0 = 4294967294u;
        c.V0 = c.V1 & c.V0;
        c.V1 = c.V0 << 1;
        c.V0 = c.V1 + 4u;
        c.S0 = c.S0 + c.V0;
        c.V0 = 2147811328u;
        c.V1 = c.V1 + 8u;
        m.WriteU32(c.V0 + 10784u, c.S0);
        c.V0 = m.ReadU32(c.S0);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.V0 = c.V0 << 3;
        c.V0 = c.V1 + c.V0;
        c.SP = c.SP + 24u;
    }
}
