/*
 * Keeps a set of selection pages in step with shared memory. Each routine reaches a state block
 * through the word at offset 456 of the object in A0; offset 20 of that block is a countdown and
 * offset 24 holds a mode or the last choice. The open routines (func_8001D65C, func_8001D884,
 * func_8001DB2C) bound a stored byte from a choice table, arm the countdown at 24, set up one of
 * three fixed menu objects and write its byte at offset 20. The update routines (func_8001D6E4,
 * func_8001D90C) tick that countdown, poll their menu and act on the signed result code, writing
 * non-negative choices back to the same table and to offset 24. The enter/leave routine sets mode
 * and countdown and on one path runs func_8001D434, which rebuilds two flag arrays; func_8001D558
 * returns the word flag it leaves. Every routine works on CpuContext registers and IMemory,
 * returns its result in V0 and saves the registers it reuses in a stack frame.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;

public static partial class GranTurismo2 {
    /// <summary>
    /// Rebuilds two byte arrays of 0/1 flags from two index lists. It sets the word at
    /// 2148466688+14692 to 1 if any entry of the first list qualifies, and func_8001D558 reads that
    /// word back. Each list length is a signed halfword and each index a signed byte. An index
    /// qualifies when its byte in the table at A3 has bit 1 or bit 2 set. A negative index gives
    /// flag 1 without a table read.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001D434(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        c.V0 = 2149384192u;
        c.V0 = c.V0 - 26400u;
        // A3 is the table base used by both loops.
        c.A3 = c.V0 + 184u;
        c.V1 = 2148466688u;
        // Cleared before the first loop, so it ends up 1 only if this call finds a qualifying
        // entry.
        m.WriteU32(c.V1 + 14692u, 0u);
        c.A1 = 0u;
        c.T3 = 2147811328u;
        c.V0 = 2147811328u;
        c.T2 = c.V0 + 7096u;
        c.A2 = 1u;
        c.T1 = c.V1;
        c.T0 = 1u;
        c.V0 = 2147811328u;
        c.A0 = c.V0 + 7084u;
        while (true) {
            // The count is re-read on every pass and sign-extended. A count of zero or less ends
            // the loop at once and leaves the output untouched.
            c.V0 = (uint)(short)m.ReadU16(c.T3 + 7028u);
            c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0);
            if (c.V0 == 0u) {
                c.V0 = c.A1 + c.T2;
                break;
            }
            c.V0 = c.A1 + c.T2;
            c.V0 = (uint)(sbyte)m.ReadU8(c.V0);
            if ((int)c.V0 < 0) {
                c.V0 = c.A3 + c.V0;
                m.WriteU8(c.A0, (byte)c.A2);
            } else {
                c.V0 = c.A3 + c.V0;
                m.WriteU8(c.A0, (byte)0);
                // Example: table byte 4 (binary 100) has bit 1 clear and bit 2 set, so the flag
                // becomes 1. Byte 1 has both bits clear, so the 0 written above stays.
                c.V0 = (uint)m.ReadU8(c.V0);
                c.V1 = c.V0 >> 1;
                c.V1 = c.V1 & 1u;
                c.V0 = c.V0 >> 2;
                c.V0 = c.V0 & 1u;
                c.V1 = c.V1 | c.V0;
                if (c.V1 != 0u) {
                    m.WriteU8(c.A0, (byte)c.A2);
                    // T0 is 1 and T1 still holds the base first loaded into V1, so this is the
                    // same word cleared at the start.
                    m.WriteU32(c.T1 + 14692u, c.T0);
                }
            }
            c.A0 = c.A0 + 1u;
            c.A1 = c.A1 + 1u;
            // Polling on each pass lets pending interrupts run while the loop is busy.
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        }
        c.A1 = 0u;
        c.V0 = 2147811328u;
        // Second list: count at +7040 (T1+12), indices at +7992, output at +7968. It uses the same
        // table at A3 but never touches the word flag.
        c.T1 = c.V0 + 7028u;
        c.V0 = 2147811328u;
        c.T0 = c.V0 + 7992u;
        c.A2 = 1u;
        c.V0 = 2147811328u;
        c.A0 = c.V0 + 7968u;
        while (true) {
            c.V0 = (uint)(short)m.ReadU16(c.T1 + 12u);
            c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0);
            if (c.V0 == 0u) {
                c.V0 = c.A1 + c.T0;
                break;
            }
            c.V0 = c.A1 + c.T0;
            c.V0 = (uint)(sbyte)m.ReadU8(c.V0);
            if ((int)c.V0 < 0) {
                c.V0 = c.A3 + c.V0;
                m.WriteU8(c.A0, (byte)c.A2);
            } else {
                c.V0 = c.A3 + c.V0;
                m.WriteU8(c.A0, (byte)0);
                c.V0 = (uint)m.ReadU8(c.V0);
                c.V1 = c.V0 >> 1;
                c.V1 = c.V1 & 1u;
                c.V0 = c.V0 >> 2;
                c.V0 = c.V0 & 1u;
                c.V1 = c.V1 | c.V0;
                if (c.V1 != 0u) {
                    m.WriteU8(c.A0, (byte)c.A2);
                }
            }
            c.A0 = c.A0 + 1u;
            c.A1 = c.A1 + 1u;
            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
        }
    }

    /// <summary>
    /// Returns in V0 the word written by func_8001D434. It is 1 when the first list had a
    /// qualifying entry on that routine's last run, or 0 as it was cleared there, unless other code
    /// has written it since.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001D558(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        c.V0 = 2148466688u;
        c.V0 = m.ReadU32(c.V0 + 14692u);
    }

    /// <summary>
    /// Stores A1 at the state block's offset 24 and arms the countdown at offset 20, then branches
    /// on A1. With A1 zero the countdown is 1, so the next call to
    /// gt2_ovr3_arcade_page_say_what_the_player_chose reaches zero at once. That path also
    /// dispatches several routines, sets the halfword at 2148466688+14676 to 5 and last dispatches
    /// 2147603508, the address in func_8001D434's name. With A1 nonzero the countdown is left at 24
    /// and a single other routine is dispatched.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_ovr3_arcade_page_enter_or_leave_starts_or_stops_the_music(CpuContext c, IMemory m)
    {
        // RA, S0 and S1 are saved in a 32-byte frame because the dispatched calls may change them
        // and S0/S1 carry bases across those calls.
        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 24u, c.RA);
        m.WriteU32(c.SP + 20u, c.S1);
        m.WriteU32(c.SP + 16u, c.S0);
        // The word at offset 456 of the object in A0 points to the state block that every page
        // routine here uses.
        c.V1 = m.ReadU32(c.A0 + 456u);
        c.V0 = 1u;
        m.WriteU32(c.V1 + 24u, c.A1);
        if (c.A1 == 0) {
            m.WriteU32(c.V1 + 20u, c.V0);
            c.S1 = 2148466688u;
            // RA is loaded with the return address before each dispatch, following the call
            // convention the targets use.
            c.RA = 2147603880u;
            Dispatcher.Call(c, m, 2147637328u);
            // S1 and S0 hold two bases, and each of the two calls to 2147589984 takes a pair of
            // arguments built from them in A0 and A1.
            c.S1 = c.S1 - 576u;
            c.A0 = c.S1;
            c.S0 = 2149384192u;
            c.S0 = c.S0 - 26400u;
            c.A1 = c.S0 + 15476u;
            c.RA = 2147603904u;
            Dispatcher.Call(c, m, 2147589984u);
            c.A0 = c.S1 + 1008u;
            c.A1 = c.S0 + 31900u;
            c.RA = 2147603916u;
            Dispatcher.Call(c, m, 2147589984u);
            c.RA = 2147603924u;
            Dispatcher.Call(c, m, 2147602988u);
            c.V1 = 2148466688u;
            c.V0 = 5u;
            m.WriteU16(c.V1 + 14676u, (ushort)c.V0);
            c.RA = 2147603940u;
            Dispatcher.Call(c, m, 2147603508u);
        } else {
            m.WriteU32(c.V1 + 20u, c.V0);
            c.V0 = 24u;
            // Of this pair of stores, only the 24 remains at offset 20.
            m.WriteU32(c.V1 + 20u, c.V0);
            c.RA = 2147603864u;
            Dispatcher.Call(c, m, 2147637368u);
        }
        c.RA = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
        return;
    }

    /// <summary>
    /// Ticks the state block's countdown and returns a code in V0. It returns 0 while the countdown
    /// is still running or is already zero or below. When the countdown hits zero it returns 4 if
    /// offset 24 holds 1. Otherwise it dispatches 2147571648 with the object still in A0 and A1 =
    /// 2147811328+8724, then returns 1. Trace: after the enter routine with A1 = 0 the countdown is
    /// 1, so the first tick returns 1; with A1 = 1 the 24th tick returns 4.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_ovr3_arcade_page_say_what_the_player_chose(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.RA);
        c.V1 = m.ReadU32(c.A0 + 456u);
        c.V0 = m.ReadU32(c.V1 + 20u);
        c.A1 = 0u;
        // The signed test leaves a countdown of zero or less as it is, so the value never wraps
        // below zero.
        if ((int)c.V0 > 0) {
            c.V0 = c.V0 - 1u;
            m.WriteU32(c.V1 + 20u, c.V0);
            if (c.V0 == 0u) {
                c.V1 = m.ReadU32(c.V1 + 24u);
                c.V0 = 1u;
                c.A1 = 4u;
                if (c.V1 != c.V0) {
                    c.A1 = 2147811328u;
                    c.A1 = c.A1 + 8724u;
                    c.RA = 2147604032u;
                    Dispatcher.Call(c, m, 2147571648u);
                    c.A1 = 1u;
                }
            }
        }
        c.RA = m.ReadU32(c.SP + 16u);
        c.V0 = c.A1;
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Empty body: registers and memory are left exactly as the caller had them.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001D654(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
    }

    /// <summary>
    /// Opens the first menu object at 2147811328-1392. It reads the stored byte at offset 0 of the
    /// table at 2149384192-26400+48324 and arms the countdown at 24. It then dispatches setup
    /// routine 2147595996 on the menu and writes a start value into the menu's byte at offset 20.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001D65C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        c.SP = c.SP - 40u;
        m.WriteU32(c.SP + 28u, c.S3);
        c.V0 = 2149384192u;
        c.V0 = c.V0 - 26400u;
        c.V1 = 48324u;
        c.V0 = c.V0 + c.V1;
        m.WriteU32(c.SP + 32u, c.RA);
        m.WriteU32(c.SP + 24u, c.S2);
        m.WriteU32(c.SP + 20u, c.S1);
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = (uint)(sbyte)m.ReadU8(c.V0);
        c.S2 = m.ReadU32(c.A0 + 456u);
        // Only values of 4 or more are reset to 0. The byte is sign-extended, so a negative value
        // passes through unchanged. Example: stored 5 becomes 0, stored 2 stays 2.
        c.V0 = (uint)((int)c.S0 < 4 ? 1 : 0);
        if (c.V0 != 0u) {
            c.S3 = c.A1;
        } else {
            c.S3 = c.A1;
            c.S0 = 0u;
        }
        c.V0 = 24u;
        m.WriteU32(c.S2 + 20u, c.V0);
        c.V0 = 2147811328u;
        c.S1 = c.V0 - 1392u;
        c.A0 = c.S1;
        c.RA = 2147604148u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147595996u);
        // With A1 nonzero the byte is overwritten with the low byte of state offset 24, so the
        // value last stored there wins over the table byte.
        if (c.S3 != 0u) {
            m.WriteU8(c.S1 + 20u, (byte)c.S0);
            c.V0 = m.ReadU32(c.S2 + 24u);
            m.WriteU8(c.S1 + 20u, (byte)c.V0);
        } else {
            m.WriteU8(c.S1 + 20u, (byte)c.S0);
        }
        c.RA = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
        return;
    }

    /// <summary>
    /// Per-frame update for the first menu. It ticks the countdown and dispatches 2147596128 on the
    /// menu when the countdown reaches zero. It then polls the menu with 2147596392, passing A0+420
    /// in A1 only when the caller's A1 is nonzero, and acts on the signed result. It returns 0 for
    /// -2, -3 and -4, returns 2 for -1, and returns 1 when a choice is applied.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001D6E4(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        c.SP = c.SP - 40u;
        m.WriteU32(c.SP + 32u, c.S4);
        c.S4 = c.A0;
        m.WriteU32(c.SP + 36u, c.RA);
        m.WriteU32(c.SP + 28u, c.S3);
        m.WriteU32(c.SP + 24u, c.S2);
        m.WriteU32(c.SP + 20u, c.S1);
        m.WriteU32(c.SP + 16u, c.S0);
        c.S2 = m.ReadU32(c.S4 + 456u);
        c.S0 = c.A1;
        c.V0 = m.ReadU32(c.S2 + 20u);
        c.S1 = 0u;
        if ((int)c.V0 > 0) {
            c.V0 = c.V0 - 1u;
            m.WriteU32(c.S2 + 20u, c.V0);
            if (c.V0 == 0u) {
                c.A0 = 2147811328u;
                c.A0 = c.A0 - 1392u;
                c.RA = 2147604276u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147596128u);
            }
        }
        if (c.S0 != 0u) {
            c.A1 = c.S4 + 420u;
        } else {
            c.A1 = c.S4 + 420u;
            c.A1 = 0u;
        }
        c.V0 = 2147811328u;
        c.S3 = c.V0 - 1392u;
        c.A0 = c.S3;
        c.RA = 2147604304u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147596392u);
        c.S0 = c.V0;
        c.V0 = 4294967293u;
        bool applySelection = false;
        // A result of -3 only dispatches 2147878976 with A0 = 6.
        if (c.S0 == c.V0) {
            c.V0 = (uint)((int)c.S0 < -2 ? 1 : 0);
            c.A0 = 6u;
            c.RA = 2147604396u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147878976u);
        } else {
            c.V0 = (uint)((int)c.S0 < -2 ? 1 : 0);
            if (c.V0 != 0u) {
                c.V0 = 4294967292u;
                // A result of -4 only dispatches 2147878976 with A0 = 0.
                if (c.S0 == c.V0) {
                    c.V0 = 2149384192u;
                    c.A0 = 0u;
                    c.RA = 2147604380u;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147878976u);
                } else {
                    applySelection = true;
                }
            } else {
                c.V0 = 4294967294u;
                // A result of -2 takes no action, so the return value stays 0.
                if (c.S0 == c.V0) {
                    c.V0 = uint.MaxValue;
                } else {
                    c.V0 = uint.MaxValue;
                    // A result of -1 dispatches 2147878976 with A0 = 4, then 2147596272 on the
                    // menu, and returns 2.
                    if (c.S0 == c.V0) {
                        c.V0 = 2149384192u;
                        c.A0 = 4u;
                        c.RA = 2147604412u;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147878976u);
                        c.A0 = c.S3;
                        c.RA = 2147604420u;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147596272u);
                        c.S1 = 2u;
                    } else {
                        applySelection = true;
                    }
                }
            }
        }
        // Every other result is a choice. Its low byte goes to offset 0 of the table that
        // func_8001D65C reads back, and the full word goes to state offset 24.
        if (applySelection) {
            c.V0 = 2149384192u;
            c.V1 = c.V0 - 26400u;
            c.V0 = 48324u;
            c.V0 = c.V1 + c.V0;
            m.WriteU8(c.V0, (byte)c.S0);
            c.V0 = 1u;
            // The halfword at 2149318656+13140 gets the byte at base offset 6 when the choice is
            // 1, and the byte at base offset 3 otherwise.
            if (c.S0 != c.V0) {
                c.V0 = 2149318656u;
                c.V1 = (uint)m.ReadU8(c.V1 + 3u);
                m.WriteU16(c.V0 + 13140u, (ushort)c.V1);
            } else {
                c.V0 = 2149318656u;
                c.V1 = (uint)m.ReadU8(c.V1 + 6u);
                m.WriteU16(c.V0 + 13140u, (ushort)c.V1);
            }
            c.A0 = 3u;
            c.RA = 2147604484u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147878976u);
            c.A0 = 2147811328u;
            c.A0 = c.A0 - 1392u;
            c.RA = 2147604496u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147596272u);
            c.A0 = c.S4;
            c.V1 = 2147811328u;
            c.V1 = c.V1 - 1360u;
            // The choice times 4 indexes a word table at 2147811328-1360. For example, choice 2
            // reads the word at offset 8, which is passed in A1 to 2147571648 with the original
            // object in A0.
            c.V0 = c.S0 << 2;
            c.V0 = c.V0 + c.V1;
            m.WriteU32(c.S2 + 24u, c.S0);
            c.A1 = m.ReadU32(c.V0);
            // S1 is one of the registers the prologues save and restore, so under that convention
            // it keeps 1 through the call and becomes the return value.
            c.S1 = 1u;
            c.RA = 2147604532u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147571648u);
        }
        c.V0 = c.S1;
        c.RA = m.ReadU32(c.SP + 36u);
        c.S4 = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Forwards to 2147597192 on the first menu object. A1 holds the word at offset 8 of the
    /// caller's A1, and A2 holds the word at offset 452 of the caller's A0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001D858(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        c.SP = c.SP - 24u;
        c.V0 = 2147811328u;
        m.WriteU32(c.SP + 16u, c.RA);
        c.A2 = m.ReadU32(c.A0 + 452u);
        c.A1 = m.ReadU32(c.A1 + 8u);
        c.A0 = c.V0 - 1392u;
        c.RA = 2147604596u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147597192u);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
        return;
    }

    /// <summary>
    /// Does the same opening steps as func_8001D65C for the menu object at 2147811328-1268. It
    /// reads the stored byte at table offset 1 and resets values of 3 or more to 0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001D884(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        c.SP = c.SP - 40u;
        m.WriteU32(c.SP + 28u, c.S3);
        c.V0 = 2149384192u;
        c.V0 = c.V0 - 26400u;
        c.V1 = 48324u;
        c.V0 = c.V0 + c.V1;
        m.WriteU32(c.SP + 32u, c.RA);
        m.WriteU32(c.SP + 24u, c.S2);
        m.WriteU32(c.SP + 20u, c.S1);
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = (uint)(sbyte)m.ReadU8(c.V0 + 1u);
        c.S2 = m.ReadU32(c.A0 + 456u);
        c.V0 = (uint)((int)c.S0 < 3 ? 1 : 0);
        if (c.V0 != 0u) {
            c.S3 = c.A1;
        } else {
            c.S3 = c.A1;
            c.S0 = 0u;
        }
        c.V0 = 24u;
        m.WriteU32(c.S2 + 20u, c.V0);
        c.V0 = 2147811328u;
        c.S1 = c.V0 - 1268u;
        c.A0 = c.S1;
        c.RA = 2147604700u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147595996u);
        if (c.S3 != 0u) {
            m.WriteU8(c.S1 + 20u, (byte)c.S0);
            c.V0 = m.ReadU32(c.S2 + 24u);
            m.WriteU8(c.S1 + 20u, (byte)c.V0);
        } else {
            m.WriteU8(c.S1 + 20u, (byte)c.S0);
        }
        c.RA = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
        return;
    }

    /// <summary>
    /// Update for the second menu. The countdown, polling, handling of -1 to -4 and return codes
    /// match func_8001D6E4. A choice is stored at state offset 24 and at table byte offset 1. Its
    /// entry in the byte table at 2147811328-1344 is copied to 2149318656+13138.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001D90C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        c.SP = c.SP - 40u;
        m.WriteU32(c.SP + 28u, c.S3);
        c.S3 = c.A0;
        m.WriteU32(c.SP + 36u, c.RA);
        m.WriteU32(c.SP + 32u, c.S4);
        m.WriteU32(c.SP + 24u, c.S2);
        m.WriteU32(c.SP + 20u, c.S1);
        m.WriteU32(c.SP + 16u, c.S0);
        c.S1 = m.ReadU32(c.S3 + 456u);
        c.S0 = c.A1;
        c.V0 = m.ReadU32(c.S1 + 20u);
        c.S2 = 0u;
        if ((int)c.V0 > 0) {
            c.V0 = c.V0 - 1u;
            m.WriteU32(c.S1 + 20u, c.V0);
            if (c.V0 == 0u) {
                c.A0 = 2147811328u;
                c.A0 = c.A0 - 1268u;
                c.RA = 2147604828u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147596128u);
            }
        }
        if (c.S0 != 0u) {
            c.A1 = c.S3 + 420u;
        } else {
            c.A1 = c.S3 + 420u;
            c.A1 = 0u;
        }
        c.V0 = 2147811328u;
        c.S4 = c.V0 - 1268u;
        c.A0 = c.S4;
        c.RA = 2147604856u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147596392u);
        c.S0 = c.V0;
        c.V0 = 4294967293u;
        bool applySelection = false;
        if (c.S0 == c.V0) {
            c.V0 = (uint)((int)c.S0 < -2 ? 1 : 0);
            c.A0 = 6u;
            c.RA = 2147604948u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147878976u);
        } else {
            c.V0 = (uint)((int)c.S0 < -2 ? 1 : 0);
            if (c.V0 != 0u) {
                c.V0 = 4294967292u;
                if (c.S0 == c.V0) {
                    c.A0 = 0u;
                    c.RA = 2147604932u;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147878976u);
                } else {
                    applySelection = true;
                }
            } else {
                c.V0 = 4294967294u;
                if (c.S0 == c.V0) {
                    c.V0 = uint.MaxValue;
                } else {
                    c.V0 = uint.MaxValue;
                    if (c.S0 == c.V0) {
                        c.A0 = 4u;
                        c.RA = 2147604964u;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147878976u);
                        c.A0 = c.S4;
                        c.RA = 2147604972u;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147596272u);
                        c.S2 = 2u;
                    } else {
                        applySelection = true;
                    }
                }
            }
        }
        if (applySelection) {
            c.A0 = 3u;
            c.RA = 2147604988u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147878976u);
            c.A0 = 2147811328u;
            c.A0 = c.A0 - 1268u;
            c.RA = 2147605000u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147596272u);
            c.V0 = 2149384192u;
            c.V0 = c.V0 - 26400u;
            c.V1 = 48324u;
            c.V0 = c.V0 + c.V1;
            m.WriteU32(c.S1 + 24u, c.S0);
            m.WriteU8(c.V0 + 1u, (byte)c.S0);
            c.V0 = 2147811328u;
            c.V0 = c.V0 - 1344u;
            c.V0 = c.S0 + c.V0;
            c.V1 = (uint)m.ReadU8(c.V0);
            c.V0 = 2149318656u;
            c.A2 = 1u;
            bool openPage = false;
            // This is written before the branch, so it applies to every choice, including ones
            // that open no page.
            m.WriteU8(c.V0 + 13138u, (byte)c.V1);
            // Choices 1, 0 and 2 each pick an address for A1 and set the halfword at
            // 2148466688+14676 to 2, 0 or 1. They also set the word at 2148466688+1440 to 1, 0 or
            // 0, then dispatch 2147571648 with the object in A0. Any other choice skips that call
            // but still returns 1.
            if (c.S0 == c.A2) {
                c.A0 = c.S3;
                c.A1 = 2147811328u;
                c.A1 = c.A1 + 9144u;
                c.V1 = 2148466688u;
                c.V0 = 2u;
                m.WriteU16(c.V1 + 14676u, (ushort)c.V0);
                c.V0 = 2148466688u;
                m.WriteU32(c.V0 + 1440u, c.A2);
                openPage = true;
            } else {
                c.V0 = 2u;
                c.S2 = 1u;
                if (c.S0 == 0u) {
                    c.A0 = c.S3;
                    c.A1 = 2147811328u;
                    c.A1 = c.A1 + 8976u;
                    c.V0 = 2148466688u;
                    m.WriteU16(c.V0 + 14676u, (ushort)0);
                    c.V0 = 2148466688u;
                    m.WriteU32(c.V0 + 1440u, 0u);
                    openPage = true;
                } else if (c.S0 == c.V0) {
                    c.A0 = c.S3;
                    c.A1 = 2147811328u;
                    c.A1 = c.A1 + 9060u;
                    c.V0 = 2148466688u;
                    m.WriteU16(c.V0 + 14676u, (ushort)c.A2);
                    c.V0 = 2148466688u;
                    m.WriteU32(c.V0 + 1440u, 0u);
                    openPage = true;
                } else {
                    c.V0 = 2148466688u;
                }
            }
            if (openPage) {
                c.S2 = 1u;
                c.RA = 2147605196u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147571648u);
                c.V0 = 2148466688u;
            }
            // On every apply path the word at 2148466688+1440 is copied to 2149318656+13852. For a
            // choice other than 0, 1 or 2 that copies the value the word already held.
            c.V1 = m.ReadU32(c.V0 + 1440u);
            c.V0 = 2149318656u;
            m.WriteU32(c.V0 + 13852u, c.V1);
        }
        c.V0 = c.S2;
        c.RA = m.ReadU32(c.SP + 36u);
        c.S4 = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Same forwarding as func_8001D858, but on the second menu object at 2147811328-1268.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001DB00(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        c.SP = c.SP - 24u;
        c.V0 = 2147811328u;
        m.WriteU32(c.SP + 16u, c.RA);
        c.A2 = m.ReadU32(c.A0 + 452u);
        c.A1 = m.ReadU32(c.A1 + 8u);
        c.A0 = c.V0 - 1268u;
        c.RA = 2147605276u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147597192u);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
        return;
    }

    /// <summary>
    /// Opens a third menu object at 2147811328-1196 in the way of func_8001D65C. It reads the byte
    /// at table offset 5, resets values of 2 or more to 0, and uses neither A1 nor state offset 24.
    /// Only RA, S0 and S1 are saved, because no other saved registers are touched.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001DB2C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        c.SP = c.SP - 32u;
        c.V0 = 2149384192u;
        c.V0 = c.V0 - 26400u;
        c.V1 = 48324u;
        c.V0 = c.V0 + c.V1;
        m.WriteU32(c.SP + 24u, c.RA);
        m.WriteU32(c.SP + 20u, c.S1);
        m.WriteU32(c.SP + 16u, c.S0);
        c.S1 = (uint)(sbyte)m.ReadU8(c.V0 + 5u);
        c.V1 = m.ReadU32(c.A0 + 456u);
        c.V0 = (uint)((int)c.S1 < 2 ? 1 : 0);
        if (c.V0 != 0u) {
            c.V0 = 24u;
        } else {
            c.V0 = 24u;
            c.S1 = 0u;
        }
        c.S0 = 2147811328u;
        c.S0 = c.S0 - 1196u;
        c.A0 = c.S0;
        m.WriteU32(c.V1 + 20u, c.V0);
        c.RA = 2147605368u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147595996u);
        m.WriteU8(c.S0 + 20u, (byte)c.S1);
        c.RA = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
        return;
    }
}
