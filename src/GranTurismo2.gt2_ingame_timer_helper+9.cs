/*
 * Formats race values as NUL-terminated ASCII strings in emulated memory, and maintains a halfword
 * table of 960 linked slots. Each method takes its arguments in A0–A3 of the shared CpuContext,
 * returns any result in V0, and reads or writes through IMemory. Before each dispatched call, RA
 * is set to the return address. Divisions by 10, 100, 1000, 60000 and larger constants take the
 * high word of a 64-bit product with a fixed multiplier and shift it. The table routines share one
 * layout: a halfword count at offset 0 and slot i at offset 2+2*i, where 960 marks a free slot and
 * -1 ends a chain. The list routines use the same count-then-entries layout for the lists they
 * write and read.
 */
namespace Recompiled;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Dispatch;
using System.Runtime.CompilerServices;
public static partial class GranTurismo2 {
    /// <summary>
    /// Formats the count in A1 into the buffer at A0, splitting it by 60000 and 1000 into minutes,
    /// seconds and thousandths, or into hours, minutes, seconds and tenths for larger counts. V0
    /// returns the number of characters before the '.': 4 or 5 below 3600000, and 7 or 8 up to
    /// 359999999. Counts outside these ranges return 5.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_ingame_timer_helper(CpuContext c, IMemory m) {
        // Reserves a 32-byte frame and saves S0, S1, S2 and RA in it, because S0 becomes the write
        // cursor, S1 the remaining count and S2 the return value.
        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A1;
        m.WriteU32(c.SP + 24u, c.S2);
        // Default result, left in place only when the value goes to the fixed-address routine.
        c.S2 = 5u;
        c.V0 = 4294967295u;
        m.WriteU32(c.SP + 28u, c.RA);
        // -1 is passed to the routine at the fixed address, with the buffer still in A0 and a
        // fixed pointer in A1. Execution then continues into the range checks below.
        if (c.S1 == c.V0) {
            c.A1 = 2148073472u;
            c.A1 = c.A1 + 6828u;
            c.RA = 2147911528u;
            Dispatcher.Call(c, m, 2148060892u);
        }
        // 3599999 is the largest count shown without hours; anything above it takes the hours
        // layout.
        c.V0 = 3538944u;
        c.V0 = c.V0 | 61055u;
        c.V0 = c.V0 < c.S1 ? 1u : 0u;
        if (c.V0 == 0u) {
            c.V0 = 359989248u;
            c.V0 = 1172766720u;
            c.V0 = c.V0 | 45683u;
            {
                // HI >> 14 of this product is S1 / 60000, the whole minutes (0..59 here).
                ulong p = (ulong)c.S1 * (ulong)c.V0;
                c.LO = (uint)p;
                c.HI = (uint)(p >> 32);
            }
            c.A1 = 1717960704u;
            c.T3 = c.HI;
            c.A1 = c.A1 | 26215u;
            c.T1 = c.T3 >> 14;
            {
                // The signed high word of minutes * 0x66666667, shifted right 2 below, gives
                // minutes / 10.
                ulong p = (ulong)(int)c.T1 * (ulong)(int)c.A1;
                c.LO = (uint)p;
                c.HI = (uint)(p >> 32);
            }
            // Return value for M:SS, raised to 5 when a tens-of-minutes digit is written.
            c.S2 = 4u;
            // Shift-and-add chain: 31, 124, 125, then 1875 and finally 60000 times T1. That
            // product is subtracted to leave the thousandths within the current minute.
            c.V0 = c.T1 << 5;
            c.V0 = c.V0 - c.T1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.T1;
            c.V1 = c.V0 << (int)(c.S2 & 31);
            c.V1 = c.V1 - c.V0;
            c.V1 = c.V1 << 5;
            c.S1 = c.S1 - c.V1;
            // Subtracting the sign word (0 for these non-negative values) completes the signed
            // divide by 10, so A3 is the tens-of-minutes digit.
            c.V0 = (uint)((int)c.T1 >> 31);
            c.T3 = c.HI;
            c.V1 = (uint)((int)c.T3 >> 2);
            c.A3 = c.V1 - c.V0;
            c.V0 = c.A3 + 48u;
            // A zero tens digit is suppressed, so 5 minutes prints as "5:" and 12 minutes as
            // "12:".
            if (c.A3 != 0u) {
                m.WriteU8(c.S0 + 0u, (byte)(c.V0 & 0xFFu));
                c.S0 = c.S0 + 1u;
                c.S2 = 5u;
            }
            c.V0 = 274857984u;
            c.V0 = c.V0 | 19923u;
            {
                // HI >> 6 of this product is the remaining count / 1000, the whole seconds.
                ulong p = (ulong)c.S1 * (ulong)c.V0;
                c.LO = (uint)p;
                c.HI = (uint)(p >> 32);
            }
            // Minutes minus 10 times the tens digit gives the units digit of the minutes.
            c.V0 = c.A3 << 2;
            c.V0 = c.V0 + c.A3;
            c.V0 = c.V0 << 1;
            c.V1 = c.HI;
            c.V0 = c.T1 - c.V0;
            c.T2 = c.V1 >> 6;
            {
                ulong p = (ulong)(int)c.T2 * (ulong)(int)c.A1;
                c.LO = (uint)p;
                c.HI = (uint)(p >> 32);
            }
            c.V0 = c.V0 + 48u;
            m.WriteU8(c.S0 + 0u, (byte)(c.V0 & 0xFFu));
            c.S0 = c.S0 + 1u;
            c.V1 = 1374355456u;
            c.V1 = c.V1 | 34079u;
            // 125 * 8 = 1000 times the seconds is removed, leaving T0 as the thousandths 0..999.
            c.V0 = c.T2 << 5;
            c.V0 = c.V0 - c.T2;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.T2;
            c.V0 = c.V0 << 3;
            c.T0 = c.S1 - c.V0;
            c.A0 = c.HI;
            // ':' separates minutes from seconds.
            c.V0 = 58u;
            m.WriteU8(c.S0 + 0u, (byte)(c.V0 & 0xFFu));
            {
                // The high word of thousandths * 0x51EB851F, shifted right 5, is thousandths /
                // 100.
                ulong p = (ulong)(int)c.T0 * (ulong)(int)c.V1;
                c.LO = (uint)p;
                c.HI = (uint)(p >> 32);
            }
            c.S0 = c.S0 + 1u;
            c.V0 = (uint)((int)c.T2 >> 31);
            c.V1 = (uint)((int)c.A0 >> 2);
            // Tens digit of the seconds.
            c.A3 = c.V1 - c.V0;
            c.V0 = c.A3 + 48u;
            m.WriteU8(c.S0 + 0u, (byte)(c.V0 & 0xFFu));
            c.S0 = c.S0 + 1u;
            c.V1 = c.A3 << 2;
            c.V1 = c.V1 + c.A3;
            c.V0 = (uint)((int)c.T0 >> 31);
            c.V1 = c.V1 << 1;
            c.A2 = c.HI;
            c.A0 = (uint)((int)c.A2 >> 5);
            // Hundreds digit of the thousandths. 100 times it (built as 3, 24, 25, then 100 times)
            // is removed so T0 keeps 0..99.
            c.A3 = c.A0 - c.V0;
            c.V0 = c.A3 << 1;
            c.V0 = c.V0 + c.A3;
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.A3;
            c.V0 = c.V0 << 2;
            c.T0 = c.T0 - c.V0;
            {
                ulong p = (ulong)(int)c.T0 * (ulong)(int)c.A1;
                c.LO = (uint)p;
                c.HI = (uint)(p >> 32);
            }
            // Units digit of the seconds.
            c.V1 = c.T2 - c.V1;
            c.V1 = c.V1 + 48u;
            m.WriteU8(c.S0 + 0u, (byte)(c.V1 & 0xFFu));
            c.S0 = c.S0 + 1u;
            // '.' is followed by three fractional digits: the hundreds, tens and units of the
            // thousandths.
            c.V0 = 46u;
            m.WriteU8(c.S0 + 0u, (byte)(c.V0 & 0xFFu));
            c.S0 = c.S0 + 1u;
            c.V0 = c.A3 + 48u;
            m.WriteU8(c.S0 + 0u, (byte)(c.V0 & 0xFFu));
            c.S0 = c.S0 + 1u;
            c.V0 = (uint)((int)c.T0 >> 31);
            c.A2 = c.HI;
            c.V1 = (uint)((int)c.A2 >> 2);
            c.A3 = c.V1 - c.V0;
            c.V0 = c.A3 + 48u;
            m.WriteU8(c.S0 + 0u, (byte)(c.V0 & 0xFFu));
            c.S0 = c.S0 + 1u;
            c.V0 = c.A3 << 2;
            c.V0 = c.V0 + c.A3;
            c.V0 = c.V0 << 1;
            c.V0 = c.T0 - c.V0;
            c.V0 = c.V0 + 48u;
            m.WriteU8(c.S0 + 0u, (byte)(c.V0 & 0xFFu));
            // The NUL goes at S0 + 1 because the cursor is not advanced past the last digit.
            // Trace: 754321 gives 12 minutes with 34321 left, then 34 seconds and 321, written as
            // "12:34.321" with 5 returned.
            m.WriteU8(c.S0 + 1u, (byte)0);
        } else {
            // 359999999 is the largest count this layout accepts; it prints as "99:59:59.9".
            c.V0 = 359989248u;
            c.V0 = c.V0 | 10751u;
            c.V0 = c.V0 < c.S1 ? 1u : 0u;
            // A0 is set to the buffer here so that the out-of-range call below receives it.
            c.A0 = c.S0;
            if (c.V0 == 0u) {
                // Counts above 35999999 need two hour digits.
                c.V0 = 35979264u;
                c.V0 = c.V0 | 20735u;
                c.V0 = c.V0 < c.S1 ? 1u : 0u;
                // Return value for H:MM:SS, which becomes 8 when a tens-of-hours digit is written.
                c.S2 = 7u;
                if (c.V0 != 0u) {
                    c.V0 = 4003135488u;
                    c.V0 = c.V0 | 64181u;
                    {
                        // HI >> 25 of this product is S1 / 36000000, the tens-of-hours digit.
                        ulong p = (ulong)c.S1 * (ulong)c.V0;
                        c.LO = (uint)p;
                        c.HI = (uint)(p >> 32);
                    }
                    c.T3 = c.HI;
                    c.S2 = 8u;
                    c.T0 = c.T3 >> 25;
                    // Shift-and-add chain reaching 140625 times T0, then shifted by S2 (8) to
                    // 36000000 times T0. That product is removed from S1.
                    c.V0 = c.T0 << 7;
                    c.V0 = c.V0 + c.T0;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.T0;
                    c.V1 = c.V0 << 4;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 4;
                    c.V0 = c.V0 + c.T0;
                    c.V0 = c.V0 << (int)(c.S2 & 31);
                    c.S1 = c.S1 - c.V0;
                    c.V0 = c.T0 + 48u;
                    m.WriteU8(c.S0 + 0u, (byte)(c.V0 & 0xFFu));
                    c.S0 = c.S0 + 1u;
                }
                c.V0 = 2501967872u;
                c.V0 = c.V0 | 31921u;
                {
                    // HI >> 21 is the count / 3600000, the units digit of the hours.
                    ulong p = (ulong)c.S1 * (ulong)c.V0;
                    c.LO = (uint)p;
                    c.HI = (uint)(p >> 32);
                }
                c.A0 = 1172766720u;
                c.A0 = c.A0 | 45683u;
                c.V1 = c.HI;
                c.T0 = c.V1 >> 21;
                // Builds 125, 1875, 28125 and then 3600000 times the hour digit, leaving the count
                // within the hour.
                c.V0 = c.T0 << 5;
                c.V0 = c.V0 - c.T0;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.T0;
                c.V1 = c.V0 << 4;
                c.V1 = c.V1 - c.V0;
                c.V0 = c.V1 << 4;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 7;
                c.S1 = c.S1 - c.V0;
                {
                    ulong p = (ulong)c.S1 * (ulong)c.A0;
                    c.LO = (uint)p;
                    c.HI = (uint)(p >> 32);
                }
                c.A1 = 1717960704u;
                c.A1 = c.A1 | 26215u;
                c.A2 = 1374355456u;
                c.A2 = c.A2 | 34079u;
                c.V1 = c.HI;
                c.A0 = 274857984u;
                // T1 is the minutes 0..59, found with the same 1/60000 multiplier as the shorter
                // layout. Both minute digits are always written in this layout.
                c.T1 = c.V1 >> 14;
                {
                    ulong p = (ulong)(int)c.T1 * (ulong)(int)c.A1;
                    c.LO = (uint)p;
                    c.HI = (uint)(p >> 32);
                }
                c.A0 = c.A0 | 19923u;
                c.V0 = c.T1 << 5;
                c.V0 = c.V0 - c.T1;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.T1;
                c.V1 = c.V0 << 4;
                c.V1 = c.V1 - c.V0;
                c.V1 = c.V1 << 5;
                c.S1 = c.S1 - c.V1;
                c.V0 = c.T0 + 48u;
                m.WriteU8(c.S0 + 0u, (byte)(c.V0 & 0xFFu));
                c.A3 = c.HI;
                c.S0 = c.S0 + 1u;
                c.V0 = (uint)((int)c.T1 >> 31);
                {
                    ulong p = (ulong)c.S1 * (ulong)c.A0;
                    c.LO = (uint)p;
                    c.HI = (uint)(p >> 32);
                }
                // A0 holds ':' for both separators, written after the hours and again after the
                // minutes.
                c.A0 = 58u;
                m.WriteU8(c.S0 + 0u, (byte)(c.A0 & 0xFFu));
                c.S0 = c.S0 + 1u;
                c.V1 = (uint)((int)c.A3 >> 2);
                c.A3 = c.V1 - c.V0;
                c.V0 = c.A3 + 48u;
                m.WriteU8(c.S0 + 0u, (byte)(c.V0 & 0xFFu));
                c.S0 = c.S0 + 1u;
                c.V0 = c.A3 << 2;
                c.V0 = c.V0 + c.A3;
                c.V0 = c.V0 << 1;
                c.V0 = c.T1 - c.V0;
                c.T0 = c.HI;
                c.V0 = c.V0 + 48u;
                // T2 is the seconds, count / 1000.
                c.T2 = c.T0 >> 6;
                {
                    ulong p = (ulong)(int)c.T2 * (ulong)(int)c.A1;
                    c.LO = (uint)p;
                    c.HI = (uint)(p >> 32);
                }
                m.WriteU8(c.S0 + 0u, (byte)(c.V0 & 0xFFu));
                c.S0 = c.S0 + 1u;
                m.WriteU8(c.S0 + 0u, (byte)(c.A0 & 0xFFu));
                c.S0 = c.S0 + 1u;
                c.V0 = c.T2 << 5;
                c.V0 = c.V0 - c.T2;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.T2;
                c.V0 = c.V0 << 3;
                // Leaves S1 as the thousandths 0..999; the 0x51EB851F product turns these into a
                // single tenths digit.
                c.S1 = c.S1 - c.V0;
                c.V0 = (uint)((int)c.T2 >> 31);
                c.V1 = c.HI;
                c.V1 = (uint)((int)c.V1 >> 2);
                c.A3 = c.V1 - c.V0;
                c.V0 = c.A3 + 48u;
                m.WriteU8(c.S0 + 0u, (byte)(c.V0 & 0xFFu));
                c.S0 = c.S0 + 1u;
                {
                    ulong p = (ulong)c.S1 * (ulong)c.A2;
                    c.LO = (uint)p;
                    c.HI = (uint)(p >> 32);
                }
                c.V0 = c.A3 << 2;
                c.V0 = c.V0 + c.A3;
                c.V0 = c.V0 << 1;
                c.V0 = c.T2 - c.V0;
                c.V0 = c.V0 + 48u;
                m.WriteU8(c.S0 + 0u, (byte)(c.V0 & 0xFFu));
                c.S0 = c.S0 + 1u;
                c.V0 = 46u;
                m.WriteU8(c.S0 + 0u, (byte)(c.V0 & 0xFFu));
                c.S0 = c.S0 + 1u;
                // The NUL is written one past the cursor before the tenths digit lands at the
                // cursor, so only one fractional digit appears. Trace: 45296789 gives tens of
                // hours 1, hour 2, 34 minutes, 56 seconds and 789 thousandths, written as
                // "12:34:56.7" with 8 returned.
                m.WriteU8(c.S0 + 1u, (byte)0);
                c.V1 = c.HI;
                c.T0 = c.V1 >> 5;
                c.V0 = c.T0 + 48u;
                m.WriteU8(c.S0 + 0u, (byte)(c.V0 & 0xFFu));
            } else {
                // Counts above 359999999 go to the fixed-address routine with the buffer and the
                // same A1 pointer as the -1 case.
                c.A1 = 2148073472u;
                c.A1 = c.A1 + 6828u;
                c.RA = 2147912424u;
                Dispatcher.Call(c, m, 2148060892u);
            }
        }
        // The result is placed in V0, then the saved registers and the frame are restored.
        c.V0 = c.S2;
        c.RA = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
        return;
    }

    /// <summary>
    /// Writes the difference between two counts, A1 and A2, into the buffer at A0 as a sign
    /// character followed by the magnitude. If either count is -1, the buffer goes to the
    /// fixed-address routine instead.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_timer(CpuContext c, IMemory m) {
        c.SP = c.SP - 24u;
        c.A3 = c.A0;
        c.A0 = c.A1;
        // ~x < 1 holds only when x is 0xFFFFFFFF, so V1 flags A1 or A2 being -1.
        c.V1 = ~(0u | c.A0);
        c.V1 = c.V1 < 1u ? 1u : 0u;
        c.V0 = ~(0u | c.A2);
        c.V0 = c.V0 < 1u ? 1u : 0u;
        c.V1 = c.V1 | c.V0;
        m.WriteU32(c.SP + 16u, c.RA);
        if (c.V1 != 0u) {
            c.A0 = c.A3;
            c.A1 = 2148073472u;
            c.A1 = c.A1 + 6828u;
            c.RA = 2147912508u;
            Dispatcher.Call(c, m, 2148060892u);
        } else {
            // Default case: '-' with magnitude A1 - A2, which is used when A1 > A2 (unsigned).
            c.A1 = c.A0 - c.A2;
            c.V0 = 45u;
            m.WriteU8(c.A3 + 0u, (byte)(c.V0 & 0xFFu));
            // Equal counts write the low byte of the constant in place of the sign, with magnitude
            // 0. When A1 < A2, '+' is written and the subtraction is reversed.
            if (c.A0 == c.A2) {
                c.A1 = 0u;
                c.V0 = 4294967217u;
                m.WriteU8(c.A3 + 0u, (byte)(c.V0 & 0xFFu));
            } else if (c.A0 < c.A2) {
                c.V0 = 43u;
                c.A1 = c.A2 - c.A0;
                m.WriteU8(c.A3 + 0u, (byte)(c.V0 & 0xFFu));
            }
            // Magnitudes above 59999 are passed with the cursor after the sign to the routine at
            // the fixed address. Smaller magnitudes are written here as seconds and thousandths.
            c.V0 = 59999u;
            c.V0 = c.V0 < c.A1 ? 1u : 0u;
            c.A3 = c.A3 + 1u;
            if (c.V0 != 0u) {
                c.A0 = c.A3;
                c.RA = 2147912588u;
                Dispatcher.Call(c, m, 2147911476u);
            } else {
                c.V0 = 274857984u;
                c.V0 = c.V0 | 19923u;
                {
                    // HI >> 6 gives A2 = magnitude / 1000; its tens digit is written only when
                    // nonzero.
                    ulong p = (ulong)c.A1 * (ulong)c.V0;
                    c.LO = (uint)p;
                    c.HI = (uint)(p >> 32);
                }
                c.T0 = 1717960704u;
                c.T1 = c.HI;
                c.T0 = c.T0 | 26215u;
                c.A2 = c.T1 >> 6;
                {
                    ulong p = (ulong)(int)c.A2 * (ulong)(int)c.T0;
                    c.LO = (uint)p;
                    c.HI = (uint)(p >> 32);
                }
                c.V0 = c.A2 << 5;
                c.V0 = c.V0 - c.A2;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.A2;
                c.V0 = c.V0 << 3;
                // Removing 1000 * A2 leaves the thousandths 0..999 in A1.
                c.A1 = c.A1 - c.V0;
                c.V0 = (uint)((int)c.A2 >> 31);
                c.T1 = c.HI;
                c.V1 = (uint)((int)c.T1 >> 2);
                c.A0 = c.V1 - c.V0;
                c.V0 = c.A0 + 48u;
                if (c.A0 != 0u) {
                    m.WriteU8(c.A3 + 0u, (byte)(c.V0 & 0xFFu));
                    c.A3 = c.A3 + 1u;
                }
                c.V0 = 1374355456u;
                c.V0 = c.V0 | 34079u;
                {
                    ulong p = (ulong)(int)c.A1 * (ulong)(int)c.V0;
                    c.LO = (uint)p;
                    c.HI = (uint)(p >> 32);
                }
                c.V0 = c.A0 << 2;
                c.V0 = c.V0 + c.A0;
                c.V1 = (uint)((int)c.A1 >> 31);
                c.V0 = c.V0 << 1;
                c.T1 = c.HI;
                // A0 becomes thousandths / 100, and V1 the remaining 0..99, which is split into
                // tens and units below.
                c.A0 = (uint)((int)c.T1 >> 5);
                c.A0 = c.A0 - c.V1;
                c.V1 = c.A0 << 1;
                c.V1 = c.V1 + c.A0;
                c.V1 = c.V1 << 3;
                c.V1 = c.V1 + c.A0;
                c.V1 = c.V1 << 2;
                c.V1 = c.A1 - c.V1;
                {
                    ulong p = (ulong)(int)c.V1 * (ulong)(int)c.T0;
                    c.LO = (uint)p;
                    c.HI = (uint)(p >> 32);
                }
                // Units digit of the seconds.
                c.V0 = c.A2 - c.V0;
                c.V0 = c.V0 + 48u;
                m.WriteU8(c.A3 + 0u, (byte)(c.V0 & 0xFFu));
                c.A3 = c.A3 + 1u;
                c.V0 = 46u;
                m.WriteU8(c.A3 + 0u, (byte)(c.V0 & 0xFFu));
                c.A3 = c.A3 + 1u;
                c.V0 = c.A0 + 48u;
                m.WriteU8(c.A3 + 0u, (byte)(c.V0 & 0xFFu));
                c.A3 = c.A3 + 1u;
                c.V0 = (uint)((int)c.V1 >> 31);
                c.T1 = c.HI;
                c.A0 = (uint)((int)c.T1 >> 2);
                c.A0 = c.A0 - c.V0;
                c.V0 = c.A0 + 48u;
                m.WriteU8(c.A3 + 0u, (byte)(c.V0 & 0xFFu));
                c.A3 = c.A3 + 1u;
                c.V0 = c.A0 << 2;
                c.V0 = c.V0 + c.A0;
                c.V0 = c.V0 << 1;
                c.V1 = c.V1 - c.V0;
                c.V1 = c.V1 + 48u;
                m.WriteU8(c.A3 + 0u, (byte)(c.V1 & 0xFFu));
                // Trace: A1 = 17345 and A2 = 10000 give '-' and magnitude 7345, written as
                // "-7.345".
                m.WriteU8(c.A3 + 1u, (byte)0);
            }
        }
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
        return;
    }

    /// <summary>
    /// Clamps A1 to 99999 and splits it by 100 into a quotient in A2 and a remainder in A3. These
    /// go to the routine at a fixed address, with A0 unchanged and another fixed address in A1.
    /// Example: 12345 gives 123 and 45, and 250000 is clamped first to give 999 and 99.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_maxspeed_format(CpuContext c, IMemory m) {
        c.SP = c.SP - 24u;
        c.V1 = c.A1;
        c.V0 = 65536u;
        c.V0 = c.V0 | 34463u;
        c.V0 = c.V0 < c.V1 ? 1u : 0u;
        m.WriteU32(c.SP + 16u, c.RA);
        if (c.V0 != 0u) {
            c.V1 = 65536u;
            c.V1 = c.V1 | 34463u;
        }
        c.V0 = 1374355456u;
        c.V0 = c.V0 | 34079u;
        {
            // HI >> 5 of this product is V1 / 100; the shift-and-add chain then forms 100 times
            // the quotient to get the remainder.
            ulong p = (ulong)c.V1 * (ulong)c.V0;
            c.LO = (uint)p;
            c.HI = (uint)(p >> 32);
        }
        c.A1 = 2148073472u;
        c.A1 = c.A1 - 1432u;
        c.T0 = c.HI;
        c.A2 = c.T0 >> 5;
        c.A3 = c.A2 << 1;
        c.A3 = c.A3 + c.A2;
        c.A3 = c.A3 << 3;
        c.A3 = c.A3 + c.A2;
        c.A3 = c.A3 << 2;
        c.A3 = c.V1 - c.A3;
        c.RA = 2147912956u;
        Dispatcher.Call(c, m, 2148060980u);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
        return;
    }

    /// <summary>
    /// Writes A1 in decimal into the buffer at A0, with ',' between groups of three digits.
    /// Ungrouped digits are first built in 64 bytes of stack scratch, and zero is written as "0".
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_prizemoney_counter0(CpuContext c, IMemory m) {
        c.SP = c.SP - 64u;
        // A3 is the place value, starting at 10000000 and divided by 10 each pass down to 1. T1 is
        // set at the first nonzero digit, so leading zeros are skipped but inner zeros are kept.
        c.A3 = 9961472u;
        c.A3 = c.A3 | 38528u;
        c.T1 = 0u;
        if (c.A1 == 0u) {
            c.V0 = 48u;
            m.WriteU8(c.A0 + 0u, (byte)(c.V0 & 0xFFu));
            m.WriteU8(c.A0 + 1u, (byte)0);
        } else {
            c.T0 = 0u;
            c.T3 = 1u;
            c.T2 = 1717960704u;
            c.T2 = c.T2 | 26215u;
            while (true) {
                if (c.A3 != 0u) {
                    // The unsigned quotient is the digit for this place.
                    c.LO = c.A1 / c.A3;
                    c.HI = c.A1 % c.A3;
                }
                c.A2 = c.LO;
                c.V0 = 0u < c.A2 ? 1u : 0u;
                c.V0 = c.V0 | c.T1;
                {
                    ulong p = (ulong)(int)c.A2 * (ulong)(int)c.A3;
                    c.LO = (uint)p;
                    c.HI = (uint)(p >> 32);
                }
                if (c.V0 != 0u) {
                    c.V1 = c.SP + c.T0;
                    c.V0 = c.A2 + 48u;
                    m.WriteU8(c.V1 + 0u, (byte)(c.V0 & 0xFFu));
                    c.T1 = 1u;
                    c.T0 = c.T0 + c.T1;
                    c.T4 = c.LO;
                    // LO still holds digit * place from the product above, so this removes the
                    // written digit's value.
                    c.A1 = c.A1 - c.T4;
                }
                {
                    // The signed high word of A3 * 0x66666667, shifted right 2, gives A3 / 10 for
                    // the next place. The loop ends after the units place.
                    ulong p = (ulong)(int)c.A3 * (ulong)(int)c.T2;
                    c.LO = (uint)p;
                    c.HI = (uint)(p >> 32);
                }
                if (c.A3 == c.T3) break;
                c.V0 = (uint)((int)c.A3 >> 31);
                c.T4 = c.HI;
                c.V1 = (uint)((int)c.T4 >> 2);
                c.A3 = c.V1 - c.V0;
                Irq.Poll(c, m);
            }
            c.V0 = 1431633920u;
            c.V0 = c.V0 | 21846u;
            {
                // The high word minus the sign word is T0 / 3, so V1 becomes T0 mod 3, the size of
                // the first group; 0 is replaced by 3.
                ulong p = (ulong)(int)c.T0 * (ulong)(int)c.V0;
                c.LO = (uint)p;
                c.HI = (uint)(p >> 32);
            }
            c.V0 = c.SP + c.T0;
            m.WriteU8(c.V0 + 0u, (byte)0);
            c.V0 = (uint)((int)c.T0 >> 31);
            c.T4 = c.HI;
            c.V1 = c.T4 - c.V0;
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V1 = c.T0 - c.V0;
            if (c.V1 == 0u) {
                c.V1 = 3u;
            }
            // Copies the first digit, then each later digit. V1 counts down the digits left in the
            // current group, and a ',' is inserted whenever it reaches 0. Trace: 1234567 has 7
            // digits and a first group of 1, giving "1,234,567".
            c.V0 = (uint)m.ReadU8(c.SP + 0u);
            m.WriteU8(c.A0 + 0u, (byte)(c.V0 & 0xFFu));
            c.V0 = (uint)m.ReadU8(c.SP + 1u);
            c.T0 = 0u;
            while (c.V0 != 0u) {
                c.A0 = c.A0 + 1u;
                Irq.Poll(c, m);
                c.V1 = c.V1 - 1u;
                c.V0 = 44u;
                if (c.V1 == 0u) {
                    m.WriteU8(c.A0 + 0u, (byte)(c.V0 & 0xFFu));
                    c.A0 = c.A0 + 1u;
                    c.V1 = 3u;
                }
                c.T0 = c.T0 + 1u;
                c.V0 = c.SP + c.T0;
                c.V0 = (uint)m.ReadU8(c.V0 + 0u);
                m.WriteU8(c.A0 + 0u, (byte)(c.V0 & 0xFFu));
                c.V0 = c.T0 + c.SP;
                // Peeks at the next scratch byte so the loop stops at the scratch NUL.
                c.V0 = (uint)(int)(sbyte)m.ReadU8(c.V0 + 1u);
            }
            c.A0 = c.A0 + 1u;
            m.WriteU8(c.A0 + 0u, (byte)0);
        }
        c.SP = c.SP + 64u;
        return;
    }

    /// <summary>
    /// Initialises the table at A0: all 960 slots (offsets 2 through 1920) are set to 960, the free
    /// marker, and the count halfword at offset 0 is set to A1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_func000(CpuContext c, IMemory m) {
        c.A2 = 960u;
        c.V1 = 959u;
        // V0 starts so that the first store hits offset 1920 (slot 959) and steps down 2 bytes per
        // pass. V1 counts from 959 down past 0, giving 960 stores.
        c.V0 = c.A0 + 1918u;
        while (true) {
            m.WriteU16(c.V0 + 2u, (ushort)(c.A2 & 0xFFFFu));
            c.V1 = c.V1 - 1u;
            if ((int)c.V1 < 0) break;
            c.V0 = c.V0 - 2u;
            Irq.Poll(c, m);
        }
        c.V0 = c.V0 - 2u;
        m.WriteU16(c.A0 + 0u, (ushort)(c.A1 & 0xFFFFu));
        return;
    }

    /// <summary>
    /// Links the slots named by a list into a chain. The list at A1 holds a signed count followed
    /// by slot indices. Each listed slot in the table at A0 receives the next index, and the last
    /// receives -1. Example: the list 3, 5, 9, 2 sets slot 5 to 9, slot 9 to 2 and slot 2 to -1. A
    /// count of zero or less writes nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_func133(CpuContext c, IMemory m) {
        c.A2 = 0u;
        c.T3 = 4294967295u;
        c.T0 = 2u;
        c.T1 = (uint)(short)m.ReadU16(c.A1 + 0u);
        c.A3 = c.A1;
        // T2 is the position of the last list element, which gets the end marker held in T3.
        c.T2 = c.T1 - 1u;
        while (true) {
            c.V0 = (uint)((int)c.A2 < (int)c.T1 ? 1u : 0u);
            if (c.V0 == 0u) break;
            c.V0 = (uint)(short)m.ReadU16(c.A3 + 2u);
            c.V1 = c.V0;
            if (c.A2 == c.T2) {
                c.V0 = c.V0 << 1;
                c.V0 = c.A0 + c.V0;
                m.WriteU16(c.V0 + 2u, (ushort)(c.T3 & 0xFFFFu));
            } else {
                // T0 runs 2 bytes ahead of A3, so A1 + T0 + 2 addresses the following list
                // element.
                c.V0 = c.A1 + c.T0;
                c.V1 = c.V1 << 1;
                c.V0 = (uint)(short)m.ReadU16(c.V0 + 2u);
                c.V1 = c.A0 + c.V1;
                m.WriteU16(c.V1 + 2u, (ushort)(c.V0 & 0xFFFFu));
            }
            c.T0 = c.T0 + 2u;
            c.A3 = c.A3 + 2u;
            c.A2 = c.A2 + 1u;
            Irq.Poll(c, m);
        }
        return;
    }

    /// <summary>
    /// Frees a chain: starting at slot A1, it follows each slot's link and overwrites the slot with
    /// 960 until it reads -1, then marks that last slot free too. Example: the chain 5 -&gt; 9
    /// -&gt; 2 -&gt; -1 from 5 sets slots 5, 9 and 2 to 960.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_func131(CpuContext c, IMemory m) {
        c.A2 = 960u;
        c.V1 = 4294967295u;
        while (true) {
            c.V0 = c.A1 << 1;
            c.V0 = c.A0 + c.V0;
            c.A1 = (uint)(short)m.ReadU16(c.V0 + 2u);
            // The loop breaks after reading -1 but before overwriting, so the store after the loop
            // frees the last slot.
            if (c.A1 == c.V1) break;
            m.WriteU16(c.V0 + 2u, (ushort)(c.A2 & 0xFFFFu));
            Irq.Poll(c, m);
        }
        m.WriteU16(c.V0 + 2u, (ushort)(c.A2 & 0xFFFFu));
        return;
    }

    /// <summary>
    /// Collects A1 free slots. It sets the count of the list at A2 to A1, then scans slot indices
    /// from 0 up to the count at A0 and appends each index whose slot holds 960. It returns 1 in V0
    /// once A1 indices are found. If the scan ends first, the list count is reset to 0 and 0 is
    /// returned, though indices already appended stay written. The table itself is not changed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_func132(CpuContext c, IMemory m) {
        c.V1 = 0u;
        m.WriteU16(c.A2 + 0u, (ushort)(c.A1 & 0xFFFFu));
        c.T1 = 960u;
        c.T0 = c.A0;
        // A3 is the byte offset of the next output entry. It starts at -2 so the first
        // pre-increment gives 0, stored at A2 + 2.
        c.A3 = 4294967294u;
        while (true) {
            c.V0 = (uint)(short)m.ReadU16(c.A0 + 0u);
            // Signed compare of the index against the count at offset 0, which is re-read on each
            // pass.
            c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1u : 0u);
            if (c.V0 == 0u) break;
            c.V0 = (uint)(short)m.ReadU16(c.T0 + 2u);
            if (c.V0 == c.T1) {
                c.A3 = c.A3 + 2u;
                c.V0 = c.A2 + c.A3;
                c.A1 = c.A1 - 1u;
                m.WriteU16(c.V0 + 2u, (ushort)(c.V1 & 0xFFFFu));
                if (c.A1 == 0u) {
                    c.V0 = 1u;
                    return;
                }
            }
            c.T0 = c.T0 + 2u;
            c.V1 = c.V1 + 1u;
            Irq.Poll(c, m);
        }
        m.WriteU16(c.A2 + 0u, (ushort)(0u & 0xFFFFu));
        c.V0 = 0u;
        return;
    }

    /// <summary>
    /// Copies a chain into a list: starting at slot A1, it appends each visited index to the list
    /// at A2, then follows that slot's link. Reaching -1 stores the number of visited slots as the
    /// list count and returns it in V0. Visiting a slot that holds 960 stores 0 and returns 0.
    /// Example: the chain 5 -&gt; 9 -&gt; 2 -&gt; -1 from 5 gives the list 3, 5, 9, 2 and returns
    /// 3, the layout the chain-linking routine reads.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_menu_func11(CpuContext c, IMemory m) {
        c.V1 = 1u;
        c.T1 = 960u;
        c.T0 = 4294967295u;
        c.A3 = 4294967294u;
        while (true) {
            c.A3 = c.A3 + 2u;
            c.V0 = c.A2 + c.A3;
            m.WriteU16(c.V0 + 2u, (ushort)(c.A1 & 0xFFFFu));
            c.V0 = c.A1 << 1;
            c.V0 = c.A0 + c.V0;
            c.A1 = (uint)(short)m.ReadU16(c.V0 + 2u);
            if (c.A1 == c.T1) break;
            // V1 is the number of indices written so far, returned when the end marker is reached.
            c.V0 = c.V1;
            if (c.A1 == c.T0) {
                m.WriteU16(c.A2 + 0u, (ushort)(c.V1 & 0xFFFFu));
                return;
            }
            c.V1 = c.V1 + 1u;
            Irq.Poll(c, m);
        }
        m.WriteU16(c.A2 + 0u, (ushort)(0u & 0xFFFFu));
        c.V0 = 0u;
        return;
    }

    /// <summary>
    /// Counts free slots: reads the signed count at offset 0 and, for that many slots from index 0,
    /// adds 1 to V1 for each slot equal to 960. The total is returned in V0, and a count of zero or
    /// less returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_func1300(CpuContext c, IMemory m) {
        c.A1 = 0u;
        c.V0 = (uint)(short)m.ReadU16(c.A0 + 0u);
        c.V1 = c.A1;
        if ((int)c.V0 > 0) {
            c.A2 = c.V0;
            while (true) {
                c.V0 = (uint)(short)m.ReadU16(c.A0 + 2u);
                c.A1 = c.A1 + 1u;
                // XOR with 960 is zero only for the free marker, and the < 1 test turns that into
                // 1 or 0.
                c.V0 = c.V0 ^ 960u;
                c.V0 = (uint)(c.V0 < 1u ? 1 : 0);
                c.V1 = c.V1 + c.V0;
                c.V0 = (uint)((int)c.A1 < (int)c.A2 ? 1u : 0u);
                if (c.V0 == 0u) break;
                c.A0 = c.A0 + 2u;
                Irq.Poll(c, m);
            }
            c.A0 = c.A0 + 2u;
        }
        c.V0 = c.V1;
    }
}
