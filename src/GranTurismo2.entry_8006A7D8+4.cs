/*
 * Five entry points run one shared sequence of dispatched calls on a MIPS-style register context
 * and emulated memory. They differ only in the offset subtracted from a fixed base to form the
 * first call's second argument. Each calls the routine at 2147918844 three times with destination
 * SP+304. Between those calls, SP+48 is filled either from a four-byte table or from a pair of
 * lookup calls, depending on the byte at S7+65. Two calls to 2147923272 then yield values that are
 * packed with four halfwords into a record at SP+32 and passed on, a call with 544 follows, and
 * the saved registers are reloaded while the stack frame is released.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Builds no frame of its own but pops one. SP must already address a 376-byte frame whose
    /// words at 336 to 372 hold saved S0–S7, FP and RA, and S4–S7 plus the words at SP+380 and
    /// SP+392 must already be set.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8006A7D8(CpuContext c, IMemory m)
    {
        // A1 becomes 2149515264 - 705 = 2149514559; the sibling methods differ only in this
        // subtracted offset (692, 530, 498, 488).
        c.V0 = 2149515264u;
        c.A1 = c.V0 - 705u;
        c.A0 = c.SP + 304u;
        c.A2 = 72u;
        // T0 is reloaded from SP+392 before each use because temporaries are not preserved across
        // dispatched calls.
        c.T0 = m.ReadU32(c.SP + 392u);
        c.V0 = c.S6 + 14u;
        // The word at SP+16 carries a fifth argument, following the o32 convention of passing
        // arguments beyond A0–A3 on the stack; here it is S6+14.
        m.WriteU32(c.SP + 16u, c.V0);
        // For example, with 300 stored at SP+392, A3 is 178.
        c.A3 = c.T0 - 122u;
        // RA is loaded with a fixed return address before every Dispatcher.Call so the callee sees
        // the link value it would have had; each call site uses its own value.
        c.RA = 2147919928u;
        Dispatcher.Call(c, m, 2147918844u);
        // Only a byte value of exactly 3 takes the table path; any other value, including 0, goes
        // to the two-call lookup.
        c.V1 = (uint)m.ReadU8(c.S7 + 65u);
        c.V0 = 3u;
        if (c.V1 == c.V0)
        {
            c.V0 = m.ReadU32(c.S7 + 68u);
            // The word at S7+68 is split: the upper 16 bits become the table index in A1 and the
            // low 8 bits become A2, the third argument below; bits 8–15 are dropped.
            c.A1 = c.V0 >> 16;
            c.A2 = (c.V0 & 255u);
            // The unsigned test admits indices 0 to 5; anything from 6 up is replaced by 0 in the
            // else arm, so only the first six words of the table are ever read.
            c.V0 = (uint)((c.A1 < 6u) ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.V1 = 2148073472u;
            }
            else
            {
                c.V1 = 2148073472u;
                c.A1 = 0u;
            }
            // Entry address = 2148073472 + 7808 + index*4; a word of 0x00040012 gives index 4, A2
            // = 18 and an address of 2148081296.
            c.V1 = c.V1 + 7808u;
            c.V0 = c.A1 << 2;
            c.V0 = c.V0 + c.V1;
            c.A1 = m.ReadU32(c.V0);
            c.A0 = c.SP + 48u;
            c.RA = 2147920000u;
            Dispatcher.Call(c, m, 2148060980u);
            // S1 is a saved register, so SP+304 survives the calls that follow; both arms set it
            // the same way.
            c.S1 = c.SP + 304u;
        }
        else
        {
            // The whole word at S7+68 goes to the call at 2147880628, whose V0 feeds the call at
            // 2147880596; that second result is dereferenced, so it must be a readable address.
            c.A0 = m.ReadU32(c.S7 + 68u);
            c.RA = 2147920020u;
            Dispatcher.Call(c, m, 2147880628u);
            c.A0 = c.V0;
            c.RA = 2147920028u;
            Dispatcher.Call(c, m, 2147880596u);
            c.A1 = m.ReadU32(c.V0);
            c.A0 = c.SP + 48u;
            c.RA = 2147920040u;
            Dispatcher.Call(c, m, 2148060892u);
            c.S1 = c.SP + 304u;
        }
        // Second call to 2147918844: the SP+48 buffer becomes A1, A2 is 172 instead of 72, and
        // S6+38 replaces S6+14 in the stack slot.
        c.A0 = c.S1;
        // S0 holds SP+48 across calls so it can be reused as A1 twice more.
        c.S0 = c.SP + 48u;
        c.A1 = c.S0;
        c.A2 = 172u;
        c.T0 = m.ReadU32(c.SP + 392u);
        c.V0 = c.S6 + 38u;
        m.WriteU32(c.SP + 16u, c.V0);
        c.A3 = c.T0 - 122u;
        c.RA = 2147920080u;
        Dispatcher.Call(c, m, 2147918844u);
        c.A0 = c.S7;
        c.A1 = c.S0;
        c.RA = 2147920092u;
        // The third call receives SP+48 only after this call, which is given S7 and that buffer,
        // has run.
        Dispatcher.Call(c, m, 2147913800u);
        c.A0 = c.S1;
        c.A1 = c.S0;
        c.A2 = 148u;
        c.T0 = m.ReadU32(c.SP + 392u);
        c.V0 = c.S6 + 14u;
        m.WriteU32(c.SP + 16u, c.V0);
        // Third call repeats the stack argument S6+14 but with A2 = 148 and A3 = T0 - 32, so T0 =
        // 300 gives A3 = 268.
        c.A3 = c.T0 - 32u;
        c.RA = 2147920124u;
        Dispatcher.Call(c, m, 2147918844u);
        c.A0 = c.S5 + 16u;
        // S0 is repointed to 2148073472 + 7804 = 2148081276, four bytes below the table read
        // above, and stays in S0 so both following calls get it as A1.
        c.S0 = 2148073472u;
        c.S0 = c.S0 + 7804u;
        c.A1 = c.S0;
        c.A2 = c.S4;
        c.A3 = 128u;
        c.RA = 2147920344u;
        // First call to 2147923272, with S5+16, S4 and 128.
        Dispatcher.Call(c, m, 2147923272u);
        c.A0 = c.SP + 328u;
        c.A1 = c.S0;
        c.A2 = 96u;
        c.A3 = 128u;
        // The first result is stored at SP+328 before the second call, whose A0 is that same
        // address, so the second call is handed a pointer to the first result.
        m.WriteU32(c.SP + 328u, c.V0);
        c.RA = 2147920368u;
        Dispatcher.Call(c, m, 2147923272u);
        c.A0 = m.ReadU32(c.SP + 380u);
        c.T0 = m.ReadU32(c.SP + 392u);
        // The word at SP+328 is reread after the second call rather than taken from a register; it
        // lands at SP+40, and the second call's result goes to SP+44.
        c.A2 = m.ReadU32(c.SP + 328u);
        c.A1 = c.SP + 32u;
        m.WriteU32(c.SP + 44u, c.V0);
        c.V1 = c.T0 - 144u;
        // The 16-byte record at SP+32 starts with halfwords T0-144, S6-42, 288 and 84. The casts
        // truncate to 16 bits, so T0 = 100 stores 65492 rather than a negative number.
        m.WriteU16(c.SP + 32u, (ushort)c.V1);
        c.V1 = c.S6 - 42u;
        m.WriteU16(c.SP + 34u, (ushort)c.V1);
        c.V1 = 288u;
        m.WriteU16(c.SP + 36u, (ushort)c.V1);
        c.V1 = 84u;
        m.WriteU16(c.SP + 38u, (ushort)c.V1);
        m.WriteU32(c.SP + 40u, c.A2);
        c.RA = 2147920428u;
        // A0 is the word at SP+380 and A1 points at the record just built.
        Dispatcher.Call(c, m, 2147923836u);
        c.A0 = m.ReadU32(c.SP + 380u);
        c.A1 = 544u;
        c.RA = 2147920440u;
        // The same word from SP+380 is passed again, with 544 as A1.
        Dispatcher.Call(c, m, 2147998276u);
        // RA, FP and S7–S0 come back from SP+336 to SP+372, and SP rises by 376; the words read at
        // SP+380 and SP+392 lie just past this frame.
        c.RA = m.ReadU32(c.SP + 372u);
        c.FP = m.ReadU32(c.SP + 368u);
        c.S7 = m.ReadU32(c.SP + 364u);
        c.S6 = m.ReadU32(c.SP + 360u);
        c.S5 = m.ReadU32(c.SP + 356u);
        c.S4 = m.ReadU32(c.SP + 352u);
        c.S3 = m.ReadU32(c.SP + 348u);
        c.S2 = m.ReadU32(c.SP + 344u);
        c.S1 = m.ReadU32(c.SP + 340u);
        c.S0 = m.ReadU32(c.SP + 336u);
        c.SP = c.SP + 376u;
    }

    /// <summary>
    /// Same sequence as entry_8006A7D8; only the first call's second argument differs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8006A7E4(CpuContext c, IMemory m)
    {
        c.V0 = 2149515264u;
        // 2149515264 - 692 = 2149514572, 13 bytes above the address entry_8006A7D8 passes.
        c.A1 = c.V0 - 692u;
        c.A0 = c.SP + 304u;
        c.A2 = 72u;
        c.T0 = m.ReadU32(c.SP + 392u);
        c.V0 = c.S6 + 14u;
        m.WriteU32(c.SP + 16u, c.V0);
        c.A3 = c.T0 - 122u;
        c.RA = 2147919928u;
        Dispatcher.Call(c, m, 2147918844u);
        c.V1 = (uint)m.ReadU8(c.S7 + 65u);
        c.V0 = 3u;
        // A byte of 3 at S7+65 selects the table; other values use the lookup pair.
        if (c.V1 == c.V0)
        {
            c.V0 = m.ReadU32(c.S7 + 68u);
            c.A1 = c.V0 >> 16;
            c.A2 = (c.V0 & 255u);
            // Out-of-range index example: a word of 0x00070003 gives A1 = 7, which fails the test,
            // so index 0 is used, A2 = 3, and the entry is read at 2148081280.
            c.V0 = (uint)((c.A1 < 6u) ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.V1 = 2148073472u;
            }
            else
            {
                c.V1 = 2148073472u;
                c.A1 = 0u;
            }
            c.V1 = c.V1 + 7808u;
            c.V0 = c.A1 << 2;
            c.V0 = c.V0 + c.V1;
            c.A1 = m.ReadU32(c.V0);
            c.A0 = c.SP + 48u;
            c.RA = 2147920000u;
            Dispatcher.Call(c, m, 2148060980u);
            c.S1 = c.SP + 304u;
        }
        else
        {
            // The lookup chain's final result is dereferenced for A1, so the second call must
            // return a readable address.
            c.A0 = m.ReadU32(c.S7 + 68u);
            c.RA = 2147920020u;
            Dispatcher.Call(c, m, 2147880628u);
            c.A0 = c.V0;
            c.RA = 2147920028u;
            Dispatcher.Call(c, m, 2147880596u);
            c.A1 = m.ReadU32(c.V0);
            c.A0 = c.SP + 48u;
            c.RA = 2147920040u;
            Dispatcher.Call(c, m, 2148060892u);
            c.S1 = c.SP + 304u;
        }
        c.A0 = c.S1;
        c.S0 = c.SP + 48u;
        c.A1 = c.S0;
        c.A2 = 172u;
        c.T0 = m.ReadU32(c.SP + 392u);
        c.V0 = c.S6 + 38u;
        m.WriteU32(c.SP + 16u, c.V0);
        c.A3 = c.T0 - 122u;
        c.RA = 2147920080u;
        Dispatcher.Call(c, m, 2147918844u);
        c.A0 = c.S7;
        c.A1 = c.S0;
        c.RA = 2147920092u;
        Dispatcher.Call(c, m, 2147913800u);
        c.A0 = c.S1;
        c.A1 = c.S0;
        c.A2 = 148u;
        c.T0 = m.ReadU32(c.SP + 392u);
        c.V0 = c.S6 + 14u;
        m.WriteU32(c.SP + 16u, c.V0);
        c.A3 = c.T0 - 32u;
        c.RA = 2147920124u;
        Dispatcher.Call(c, m, 2147918844u);
        c.A0 = c.S5 + 16u;
        c.S0 = 2148073472u;
        c.S0 = c.S0 + 7804u;
        c.A1 = c.S0;
        c.A2 = c.S4;
        c.A3 = 128u;
        c.RA = 2147920344u;
        Dispatcher.Call(c, m, 2147923272u);
        c.A0 = c.SP + 328u;
        c.A1 = c.S0;
        c.A2 = 96u;
        c.A3 = 128u;
        // This store runs before the call, so the second call sees the first call's result through
        // A0.
        m.WriteU32(c.SP + 328u, c.V0);
        c.RA = 2147920368u;
        Dispatcher.Call(c, m, 2147923272u);
        c.A0 = m.ReadU32(c.SP + 380u);
        c.T0 = m.ReadU32(c.SP + 392u);
        c.A2 = m.ReadU32(c.SP + 328u);
        c.A1 = c.SP + 32u;
        m.WriteU32(c.SP + 44u, c.V0);
        c.V1 = c.T0 - 144u;
        m.WriteU16(c.SP + 32u, (ushort)c.V1);
        c.V1 = c.S6 - 42u;
        // Truncation example: S6 = 30 gives 30 - 42, stored as 65524.
        m.WriteU16(c.SP + 34u, (ushort)c.V1);
        c.V1 = 288u;
        m.WriteU16(c.SP + 36u, (ushort)c.V1);
        c.V1 = 84u;
        m.WriteU16(c.SP + 38u, (ushort)c.V1);
        m.WriteU32(c.SP + 40u, c.A2);
        c.RA = 2147920428u;
        Dispatcher.Call(c, m, 2147923836u);
        c.A0 = m.ReadU32(c.SP + 380u);
        c.A1 = 544u;
        c.RA = 2147920440u;
        Dispatcher.Call(c, m, 2147998276u);
        // Restores the ten saved registers and releases the 376-byte frame.
        c.RA = m.ReadU32(c.SP + 372u);
        c.FP = m.ReadU32(c.SP + 368u);
        c.S7 = m.ReadU32(c.SP + 364u);
        c.S6 = m.ReadU32(c.SP + 360u);
        c.S5 = m.ReadU32(c.SP + 356u);
        c.S4 = m.ReadU32(c.SP + 352u);
        c.S3 = m.ReadU32(c.SP + 348u);
        c.S2 = m.ReadU32(c.SP + 344u);
        c.S1 = m.ReadU32(c.SP + 340u);
        c.S0 = m.ReadU32(c.SP + 336u);
        c.SP = c.SP + 376u;
    }

    /// <summary>
    /// Same sequence again, with a different base offset.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8006A7F0(CpuContext c, IMemory m)
    {
        c.V0 = 2149515264u;
        // 2149515264 - 530 = 2149514734, 162 bytes above the previous method's address.
        c.A1 = c.V0 - 530u;
        c.A0 = c.SP + 304u;
        c.A2 = 72u;
        c.T0 = m.ReadU32(c.SP + 392u);
        c.V0 = c.S6 + 14u;
        m.WriteU32(c.SP + 16u, c.V0);
        c.A3 = c.T0 - 122u;
        c.RA = 2147919928u;
        Dispatcher.Call(c, m, 2147918844u);
        c.V1 = (uint)m.ReadU8(c.S7 + 65u);
        c.V0 = 3u;
        // Same mode test on the byte at S7+65.
        if (c.V1 == c.V0)
        {
            c.V0 = m.ReadU32(c.S7 + 68u);
            c.A1 = c.V0 >> 16;
            c.A2 = (c.V0 & 255u);
            c.V0 = (uint)((c.A1 < 6u) ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.V1 = 2148073472u;
            }
            else
            {
                c.V1 = 2148073472u;
                c.A1 = 0u;
            }
            c.V1 = c.V1 + 7808u;
            c.V0 = c.A1 << 2;
            c.V0 = c.V0 + c.V1;
            c.A1 = m.ReadU32(c.V0);
            c.A0 = c.SP + 48u;
            c.RA = 2147920000u;
            // Table path: the entry chosen by the clamped index goes to 2148060980 with A0 =
            // SP+48.
            Dispatcher.Call(c, m, 2148060980u);
            c.S1 = c.SP + 304u;
        }
        else
        {
            c.A0 = m.ReadU32(c.S7 + 68u);
            c.RA = 2147920020u;
            Dispatcher.Call(c, m, 2147880628u);
            c.A0 = c.V0;
            c.RA = 2147920028u;
            Dispatcher.Call(c, m, 2147880596u);
            c.A1 = m.ReadU32(c.V0);
            c.A0 = c.SP + 48u;
            c.RA = 2147920040u;
            Dispatcher.Call(c, m, 2148060892u);
            c.S1 = c.SP + 304u;
        }
        c.A0 = c.S1;
        c.S0 = c.SP + 48u;
        c.A1 = c.S0;
        c.A2 = 172u;
        c.T0 = m.ReadU32(c.SP + 392u);
        c.V0 = c.S6 + 38u;
        m.WriteU32(c.SP + 16u, c.V0);
        c.A3 = c.T0 - 122u;
        c.RA = 2147920080u;
        Dispatcher.Call(c, m, 2147918844u);
        c.A0 = c.S7;
        c.A1 = c.S0;
        c.RA = 2147920092u;
        Dispatcher.Call(c, m, 2147913800u);
        c.A0 = c.S1;
        c.A1 = c.S0;
        c.A2 = 148u;
        c.T0 = m.ReadU32(c.SP + 392u);
        c.V0 = c.S6 + 14u;
        m.WriteU32(c.SP + 16u, c.V0);
        c.A3 = c.T0 - 32u;
        c.RA = 2147920124u;
        Dispatcher.Call(c, m, 2147918844u);
        c.A0 = c.S5 + 16u;
        c.S0 = 2148073472u;
        c.S0 = c.S0 + 7804u;
        c.A1 = c.S0;
        c.A2 = c.S4;
        c.A3 = 128u;
        c.RA = 2147920344u;
        Dispatcher.Call(c, m, 2147923272u);
        c.A0 = c.SP + 328u;
        c.A1 = c.S0;
        c.A2 = 96u;
        c.A3 = 128u;
        // Stores the first result where the second call's A0 points.
        m.WriteU32(c.SP + 328u, c.V0);
        c.RA = 2147920368u;
        Dispatcher.Call(c, m, 2147923272u);
        c.A0 = m.ReadU32(c.SP + 380u);
        c.T0 = m.ReadU32(c.SP + 392u);
        c.A2 = m.ReadU32(c.SP + 328u);
        c.A1 = c.SP + 32u;
        m.WriteU32(c.SP + 44u, c.V0);
        c.V1 = c.T0 - 144u;
        m.WriteU16(c.SP + 32u, (ushort)c.V1);
        c.V1 = c.S6 - 42u;
        m.WriteU16(c.SP + 34u, (ushort)c.V1);
        c.V1 = 288u;
        m.WriteU16(c.SP + 36u, (ushort)c.V1);
        c.V1 = 84u;
        m.WriteU16(c.SP + 38u, (ushort)c.V1);
        m.WriteU32(c.SP + 40u, c.A2);
        c.RA = 2147920428u;
        // Passes the record at SP+32 along with the word from SP+380.
        Dispatcher.Call(c, m, 2147923836u);
        c.A0 = m.ReadU32(c.SP + 380u);
        c.A1 = 544u;
        c.RA = 2147920440u;
        Dispatcher.Call(c, m, 2147998276u);
        // Epilogue identical to the other methods.
        c.RA = m.ReadU32(c.SP + 372u);
        c.FP = m.ReadU32(c.SP + 368u);
        c.S7 = m.ReadU32(c.SP + 364u);
        c.S6 = m.ReadU32(c.SP + 360u);
        c.S5 = m.ReadU32(c.SP + 356u);
        c.S4 = m.ReadU32(c.SP + 352u);
        c.S3 = m.ReadU32(c.SP + 348u);
        c.S2 = m.ReadU32(c.SP + 344u);
        c.S1 = m.ReadU32(c.SP + 340u);
        c.S0 = m.ReadU32(c.SP + 336u);
        c.SP = c.SP + 376u;
    }

    /// <summary>
    /// Fourth variant of the shared sequence.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8006A7FC(CpuContext c, IMemory m)
    {
        c.V0 = 2149515264u;
        // 2149515264 - 498 = 2149514766, 32 bytes above entry_8006A7F0's address.
        c.A1 = c.V0 - 498u;
        c.A0 = c.SP + 304u;
        c.A2 = 72u;
        c.T0 = m.ReadU32(c.SP + 392u);
        c.V0 = c.S6 + 14u;
        m.WriteU32(c.SP + 16u, c.V0);
        c.A3 = c.T0 - 122u;
        c.RA = 2147919928u;
        Dispatcher.Call(c, m, 2147918844u);
        c.V1 = (uint)m.ReadU8(c.S7 + 65u);
        c.V0 = 3u;
        // A value of 3 selects the table path.
        if (c.V1 == c.V0)
        {
            c.V0 = m.ReadU32(c.S7 + 68u);
            c.A1 = c.V0 >> 16;
            c.A2 = (c.V0 & 255u);
            c.V0 = (uint)((c.A1 < 6u) ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.V1 = 2148073472u;
            }
            else
            {
                c.V1 = 2148073472u;
                // Index reset to 0 for any upper half of 6 or more.
                c.A1 = 0u;
            }
            c.V1 = c.V1 + 7808u;
            c.V0 = c.A1 << 2;
            c.V0 = c.V0 + c.V1;
            c.A1 = m.ReadU32(c.V0);
            c.A0 = c.SP + 48u;
            c.RA = 2147920000u;
            Dispatcher.Call(c, m, 2148060980u);
            c.S1 = c.SP + 304u;
        }
        else
        {
            c.A0 = m.ReadU32(c.S7 + 68u);
            c.RA = 2147920020u;
            Dispatcher.Call(c, m, 2147880628u);
            c.A0 = c.V0;
            c.RA = 2147920028u;
            Dispatcher.Call(c, m, 2147880596u);
            c.A1 = m.ReadU32(c.V0);
            c.A0 = c.SP + 48u;
            c.RA = 2147920040u;
            Dispatcher.Call(c, m, 2148060892u);
            c.S1 = c.SP + 304u;
        }
        c.A0 = c.S1;
        c.S0 = c.SP + 48u;
        c.A1 = c.S0;
        c.A2 = 172u;
        c.T0 = m.ReadU32(c.SP + 392u);
        c.V0 = c.S6 + 38u;
        m.WriteU32(c.SP + 16u, c.V0);
        c.A3 = c.T0 - 122u;
        c.RA = 2147920080u;
        Dispatcher.Call(c, m, 2147918844u);
        c.A0 = c.S7;
        c.A1 = c.S0;
        c.RA = 2147920092u;
        Dispatcher.Call(c, m, 2147913800u);
        c.A0 = c.S1;
        c.A1 = c.S0;
        c.A2 = 148u;
        c.T0 = m.ReadU32(c.SP + 392u);
        c.V0 = c.S6 + 14u;
        m.WriteU32(c.SP + 16u, c.V0);
        c.A3 = c.T0 - 32u;
        c.RA = 2147920124u;
        Dispatcher.Call(c, m, 2147918844u);
        c.A0 = c.S5 + 16u;
        c.S0 = 2148073472u;
        c.S0 = c.S0 + 7804u;
        c.A1 = c.S0;
        c.A2 = c.S4;
        c.A3 = 128u;
        c.RA = 2147920344u;
        Dispatcher.Call(c, m, 2147923272u);
        c.A0 = c.SP + 328u;
        c.A1 = c.S0;
        c.A2 = 96u;
        c.A3 = 128u;
        // SP+328 receives the first result before the second call uses it.
        m.WriteU32(c.SP + 328u, c.V0);
        c.RA = 2147920368u;
        Dispatcher.Call(c, m, 2147923272u);
        c.A0 = m.ReadU32(c.SP + 380u);
        c.T0 = m.ReadU32(c.SP + 392u);
        c.A2 = m.ReadU32(c.SP + 328u);
        c.A1 = c.SP + 32u;
        m.WriteU32(c.SP + 44u, c.V0);
        c.V1 = c.T0 - 144u;
        m.WriteU16(c.SP + 32u, (ushort)c.V1);
        c.V1 = c.S6 - 42u;
        m.WriteU16(c.SP + 34u, (ushort)c.V1);
        c.V1 = 288u;
        m.WriteU16(c.SP + 36u, (ushort)c.V1);
        c.V1 = 84u;
        m.WriteU16(c.SP + 38u, (ushort)c.V1);
        m.WriteU32(c.SP + 40u, c.A2);
        c.RA = 2147920428u;
        // Record and SP+380 word are handed to 2147923836.
        Dispatcher.Call(c, m, 2147923836u);
        c.A0 = m.ReadU32(c.SP + 380u);
        c.A1 = 544u;
        c.RA = 2147920440u;
        Dispatcher.Call(c, m, 2147998276u);
        c.RA = m.ReadU32(c.SP + 372u);
        c.FP = m.ReadU32(c.SP + 368u);
        c.S7 = m.ReadU32(c.SP + 364u);
        c.S6 = m.ReadU32(c.SP + 360u);
        c.S5 = m.ReadU32(c.SP + 356u);
        c.S4 = m.ReadU32(c.SP + 352u);
        c.S3 = m.ReadU32(c.SP + 348u);
        c.S2 = m.ReadU32(c.SP + 344u);
        c.S1 = m.ReadU32(c.SP + 340u);
        c.S0 = m.ReadU32(c.SP + 336u);
        // Frame of 376 bytes released after the registers are restored.
        c.SP = c.SP + 376u;
    }

    /// <summary>
    /// Fifth variant; only its base offset differs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8006A808(CpuContext c, IMemory m)
    {
        c.V0 = 2149515264u;
        // 2149515264 - 488 = 2149514776, 10 bytes above entry_8006A7FC's address.
        c.A1 = c.V0 - 488u;
        c.A0 = c.SP + 304u;
        c.A2 = 72u;
        c.T0 = m.ReadU32(c.SP + 392u);
        c.V0 = c.S6 + 14u;
        m.WriteU32(c.SP + 16u, c.V0);
        c.A3 = c.T0 - 122u;
        c.RA = 2147919928u;
        Dispatcher.Call(c, m, 2147918844u);
        c.V1 = (uint)m.ReadU8(c.S7 + 65u);
        c.V0 = 3u;
        // Same branch on the byte at S7+65.
        if (c.V1 == c.V0)
        {
            c.V0 = m.ReadU32(c.S7 + 68u);
            c.A1 = c.V0 >> 16;
            c.A2 = (c.V0 & 255u);
            c.V0 = (uint)((c.A1 < 6u) ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.V1 = 2148073472u;
            }
            else
            {
                c.V1 = 2148073472u;
                // Clamp to index 0 for out-of-range values.
                c.A1 = 0u;
            }
            c.V1 = c.V1 + 7808u;
            c.V0 = c.A1 << 2;
            c.V0 = c.V0 + c.V1;
            c.A1 = m.ReadU32(c.V0);
            c.A0 = c.SP + 48u;
            c.RA = 2147920000u;
            Dispatcher.Call(c, m, 2148060980u);
            c.S1 = c.SP + 304u;
        }
        else
        {
            c.A0 = m.ReadU32(c.S7 + 68u);
            c.RA = 2147920020u;
            Dispatcher.Call(c, m, 2147880628u);
            c.A0 = c.V0;
            c.RA = 2147920028u;
            Dispatcher.Call(c, m, 2147880596u);
            c.A1 = m.ReadU32(c.V0);
            c.A0 = c.SP + 48u;
            c.RA = 2147920040u;
            Dispatcher.Call(c, m, 2148060892u);
            c.S1 = c.SP + 304u;
        }
        c.A0 = c.S1;
        c.S0 = c.SP + 48u;
        c.A1 = c.S0;
        c.A2 = 172u;
        c.T0 = m.ReadU32(c.SP + 392u);
        c.V0 = c.S6 + 38u;
        m.WriteU32(c.SP + 16u, c.V0);
        c.A3 = c.T0 - 122u;
        c.RA = 2147920080u;
        Dispatcher.Call(c, m, 2147918844u);
        c.A0 = c.S7;
        c.A1 = c.S0;
        c.RA = 2147920092u;
        Dispatcher.Call(c, m, 2147913800u);
        c.A0 = c.S1;
        c.A1 = c.S0;
        c.A2 = 148u;
        c.T0 = m.ReadU32(c.SP + 392u);
        c.V0 = c.S6 + 14u;
        m.WriteU32(c.SP + 16u, c.V0);
        c.A3 = c.T0 - 32u;
        c.RA = 2147920124u;
        Dispatcher.Call(c, m, 2147918844u);
        c.A0 = c.S5 + 16u;
        c.S0 = 2148073472u;
        c.S0 = c.S0 + 7804u;
        c.A1 = c.S0;
        c.A2 = c.S4;
        c.A3 = 128u;
        c.RA = 2147920344u;
        Dispatcher.Call(c, m, 2147923272u);
        c.A0 = c.SP + 328u;
        c.A1 = c.S0;
        c.A2 = 96u;
        c.A3 = 128u;
        // Stores the first result where the second call's A0 points.
        m.WriteU32(c.SP + 328u, c.V0);
        c.RA = 2147920368u;
        Dispatcher.Call(c, m, 2147923272u);
        c.A0 = m.ReadU32(c.SP + 380u);
        c.T0 = m.ReadU32(c.SP + 392u);
        c.A2 = m.ReadU32(c.SP + 328u);
        c.A1 = c.SP + 32u;
        m.WriteU32(c.SP + 44u, c.V0);
        c.V1 = c.T0 - 144u;
        m.WriteU16(c.SP + 32u, (ushort)c.V1);
        c.V1 = c.S6 - 42u;
        m.WriteU16(c.SP + 34u, (ushort)c.V1);
        c.V1 = 288u;
        m.WriteU16(c.SP + 36u, (ushort)c.V1);
        c.V1 = 84u;
        m.WriteU16(c.SP + 38u, (ushort)c.V1);
        m.WriteU32(c.SP + 40u, c.A2);
        c.RA = 2147920428u;
        Dispatcher.Call(c, m, 2147923836u);
        c.A0 = m.ReadU32(c.SP + 380u);
        // Final dispatched call with 544.
        c.A1 = 544u;
        c.RA = 2147920440u;
        Dispatcher.Call(c, m, 2147998276u);
        c.RA = m.ReadU32(c.SP + 372u);
        c.FP = m.ReadU32(c.SP + 368u);
        c.S7 = m.ReadU32(c.SP + 364u);
        c.S6 = m.ReadU32(c.SP + 360u);
        c.S5 = m.ReadU32(c.SP + 356u);
        c.S4 = m.ReadU32(c.SP + 352u);
        c.S3 = m.ReadU32(c.SP + 348u);
        c.S2 = m.ReadU32(c.SP + 344u);
        c.S1 = m.ReadU32(c.SP + 340u);
        c.S0 = m.ReadU32(c.SP + 336u);
        // Pops the 376-byte frame, the same as in each sibling.
        c.SP = c.SP + 376u;
    }
}
