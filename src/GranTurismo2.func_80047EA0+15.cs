/*
 * Runs a stepped sequence on an object and keeps small per-object helpers. All work is done on a
 * CpuContext register set and an IMemory address space, and other routines are reached through
 * Dispatcher.Call by address. func_80047EA0 ticks a 16-bit counter at +130 and polls a sub-record
 * at +128 with func_80048460; whenever that reports idle, it runs the step picked by the byte at
 * +132 through a jump table, often starting the sub-record again through func_80048424.
 * func_80048304, func_800482A8 and func_80048330 register, tick and release a callback kept at
 * +112, +116 and +120. func_80048374, func_800483A4 and func_800483D8 replace, push and pop
 * entries of a word stack at +464 indexed by the byte at +528.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80047EA0(CpuContext c, IMemory m) {
        // A 32-byte frame holds the saved S0, S1, S2 and RA at offsets 16 to 28. S1 keeps the
        // object pointer from A0, and S2 holds 1, the default result.
        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A0;
        m.WriteU32(c.SP + 24u, c.S2);
        c.S2 = 1u;
        c.V0 = 2149253120u;
        m.WriteU32(c.SP + 16u, c.S0);
        m.WriteU32(c.SP + 28u, c.RA);
        // S0 becomes a fixed data base; the step at L1 reads offsets from it and turns them into
        // addresses.
        c.S0 = c.V0 - 29696u;
        c.RA = 2147778248u;
        Dispatcher.Call(c, m, 2148011164u);
        // The counter at +130 goes up by one on each call before anything else is checked; the
        // signed byte at +135 decides whether a step runs at all.
        c.V0 = (uint)m.ReadU16(c.S1 + 130u);
        c.V1 = (uint)(sbyte)m.ReadU8(c.S1 + 135u);
        c.V0 = c.V0 + c.S2;
        if (c.V1 == 0u) {
            m.WriteU16(c.S1 + 130u, (ushort)c.V0);
        } else {
            m.WriteU16(c.S1 + 130u, (ushort)c.V0);
            // With +135 nonzero no step runs and the result is 1, unless the byte is exactly 1,
            // which gives 0; for example, +135 = 3 gives 1.
            if (c.V1 != c.S2) {
                c.V0 = c.S2;
                goto L7;
            }
            c.V0 = c.S2;
            c.V0 = 0u;
            goto L7;
        }
        // Polls the sub-record at +128 through func_80048460. Only a result of 0, returned when
        // that record's phase byte is 0, lets a step run; results 1 and 2 go straight to the
        // counter check.
        c.A0 = c.S1 + 128u;
        c.RA = 2147778292u;
        Dispatcher.Call(c, m, 2147779680u);
        if (c.V0 == 0u) {
            c.V1 = (uint)(sbyte)m.ReadU8(c.S1 + 132u);
            // The step index is read as a signed byte but compared unsigned. So -1 becomes
            // 0xFFFFFFFF and fails the test, and like any index of 5 or more it skips to L6.
            c.V0 = (uint)(c.V1 < 5u ? 1 : 0);
            if (c.V0 == 0u) {
                c.V0 = 2147876864u;
            } else {
                c.V0 = 2147876864u;
                c.V0 = c.V0 - 22628u;
                // Table entries are 4 bytes, so step 3 reads the word 12 bytes past the table
                // start. Known targets map to the labels below.
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = m.ReadU32(c.V1);
                uint a = c.V0;
                if (a <= 2147778392u) {
                    if (a == 2147778348u) {
                        goto L0;
                    }
                    if (a == 2147778392u) {
                        goto L1;
                    }
                } else {
                    if (a == 2147778608u) {
                        goto L2;
                    }
                    if (a == 2147778740u) {
                        goto L4;
                    }
                    if (a == 2147778788u) {
                        goto L5;
                    }
                }
                // Any other table entry is called directly, and the method returns straight after
                // it without passing through L7.
                Dispatcher.Call(c, m, c.V0);
                return;
                L0: ;
                // Step at L0 calls one routine with 14 and adds its result to a word read from a
                // fixed address to form S0. It calls a second routine with 14, then starts the
                // sub-record at L3 using S0 and that second result.
                c.A0 = 14u;
                c.RA = 2147778356u;
                Dispatcher.Call(c, m, 2147866392u);
                c.V1 = 2149384192u;
                c.S0 = m.ReadU32(c.V1 - 27672u);
                c.A0 = 14u;
                c.S0 = c.S0 + c.V0;
                c.RA = 2147778376u;
                Dispatcher.Call(c, m, 2147866472u);
                c.A0 = c.S1 + 128u;
                c.A1 = 2149253120u;
                c.A1 = c.A1 - 29696u;
                goto L3;
                L1: ;
                // Step at L1 fills four records at fixed addresses: byte +8 gets 12, 7, 5 and 4 in
                // turn, and byte +9 is cleared in each.
                c.A0 = 14u;
                c.T1 = 2149384192u;
                c.A1 = c.T1 - 28368u;
                c.V0 = 12u;
                c.T2 = 2149384192u;
                c.A2 = c.T2 - 28336u;
                m.WriteU8(c.A1 + 8u, (byte)c.V0);
                c.V0 = 7u;
                c.T3 = 2149384192u;
                c.A3 = c.T3 - 28384u;
                m.WriteU8(c.A1 + 9u, (byte)0);
                m.WriteU8(c.A2 + 8u, (byte)c.V0);
                c.V0 = 5u;
                c.T4 = 2149384192u;
                c.T0 = c.T4 - 28400u;
                m.WriteU8(c.A2 + 9u, (byte)0);
                m.WriteU8(c.A3 + 8u, (byte)c.V0);
                c.V0 = 4u;
                m.WriteU8(c.A3 + 9u, (byte)0);
                m.WriteU8(c.T0 + 8u, (byte)c.V0);
                m.WriteU8(c.T0 + 9u, (byte)0);
                // The +0 and +4 words of each record get S0 plus the offset pairs read from S0+4
                // through S0+32. If S0+4 held 0x40, the first record's +0 word becomes S0+0x40.
                c.V0 = m.ReadU32(c.S0 + 4u);
                c.V1 = m.ReadU32(c.S0 + 8u);
                c.V0 = c.S0 + c.V0;
                c.V1 = c.S0 + c.V1;
                m.WriteU32(c.T1 - 28368u, c.V0);
                m.WriteU32(c.A1 + 4u, c.V1);
                c.V0 = m.ReadU32(c.S0 + 12u);
                c.V1 = m.ReadU32(c.S0 + 16u);
                c.V0 = c.S0 + c.V0;
                c.V1 = c.S0 + c.V1;
                m.WriteU32(c.T2 - 28336u, c.V0);
                m.WriteU32(c.A2 + 4u, c.V1);
                c.V0 = m.ReadU32(c.S0 + 20u);
                c.V1 = m.ReadU32(c.S0 + 24u);
                c.V0 = c.S0 + c.V0;
                c.V1 = c.S0 + c.V1;
                m.WriteU32(c.T3 - 28384u, c.V0);
                m.WriteU32(c.A3 + 4u, c.V1);
                c.V0 = m.ReadU32(c.S0 + 28u);
                c.V1 = m.ReadU32(c.S0 + 32u);
                c.V0 = c.S0 + c.V0;
                c.V1 = c.S0 + c.V1;
                m.WriteU32(c.T4 - 28400u, c.V0);
                m.WriteU32(c.T0 + 4u, c.V1);
                c.RA = 2147778576u;
                Dispatcher.Call(c, m, 2147866472u);
                c.A0 = 2149384192u;
                c.V1 = 2149253120u;
                // Adding base-29693 is adding S0+3, and the mask clears the low two bits. The
                // stored word is therefore S0+V0 rounded up to a multiple of 4; for V0 = 10 it is
                // S0+12.
                c.V1 = c.V1 - 29693u;
                c.V0 = c.V0 + c.V1;
                c.V1 = 4294967292u;
                c.V0 = c.V0 & c.V1;
                m.WriteU32(c.A0 - 28512u, c.V0);
                goto L5;
                L2: ;
                // Step at L2 waits at L6 without advancing while byte +133 is zero, so the same
                // step is tried again next call.
                c.V0 = (uint)(sbyte)m.ReadU8(c.S1 + 133u);
                if (c.V0 == 0u) {
                    goto L6;
                }
                c.RA = 2147778632u;
                // Two checks choose the argument: 57 when the first returns nonzero, else 56 when
                // the second does. If both return 0, the step just advances.
                Dispatcher.Call(c, m, 2147777604u);
                if (c.V0 != 0u) {
                    c.A0 = 57u;
                    c.RA = 2147778648u;
                    Dispatcher.Call(c, m, 2147866392u);
                    c.V1 = 2149384192u;
                    c.S0 = m.ReadU32(c.V1 - 27672u);
                    c.A0 = 57u;
                } else {
                    c.RA = 2147778672u;
                    Dispatcher.Call(c, m, 2147777672u);
                    if (c.V0 == 0u) {
                        goto L5;
                    }
                    c.A0 = 56u;
                    c.RA = 2147778688u;
                    Dispatcher.Call(c, m, 2147866392u);
                    c.V1 = 2149384192u;
                    c.S0 = m.ReadU32(c.V1 - 27672u);
                    c.A0 = 56u;
                }
                c.S0 = c.S0 + c.V0;
                c.RA = 2147778708u;
                Dispatcher.Call(c, m, 2147866472u);
                c.A0 = c.S1 + 128u;
                c.A1 = 2149122048u;
                c.A1 = c.A1 - 5120u;
                // Shared tail of steps L0 and L2. A0 and A1 come from the path taken, A2 gets S0
                // and A3 the last call's result, and func_80048424 then sets the sub-record's
                // phase to 1.
                L3: ;
                c.A2 = c.S0;
                c.A3 = c.V0;
                c.RA = 2147778732u;
                Dispatcher.Call(c, m, 2147779620u);
                goto L5;
                L4: ;
                // Step at L4 advances at once when both checks return 0. Otherwise it advances
                // only once byte +134 is nonzero, and until then it waits at L6.
                c.RA = 2147778748u;
                Dispatcher.Call(c, m, 2147777604u);
                if (c.V0 == 0u) {
                    c.RA = 2147778764u;
                    Dispatcher.Call(c, m, 2147777672u);
                    if (c.V0 == 0u) {
                        goto L5;
                    }
                }
                c.V0 = (uint)(sbyte)m.ReadU8(c.S1 + 134u);
                if (c.V0 == 0u) {
                    goto L6;
                }
                L5: ;
                // Advances the step index; the byte is read unsigned, so 255 wraps to 0.
                c.V0 = (uint)m.ReadU8(c.S1 + 132u);
                c.V0 = c.V0 + 1u;
                m.WriteU8(c.S1 + 132u, (byte)c.V0);
            }
        }
        L6: ;
        // The counter is read as signed 16-bit, and below 67 the result is 1. From 67 on it is
        // clamped to 66, and the result becomes 0 only if the step index is also 5. For example,
        // 66 on entry becomes 67, is stored back as 66, and returns 0 at step 5.
        c.V0 = (uint)(short)m.ReadU16(c.S1 + 130u);
        c.V0 = (uint)((int)c.V0 < 67 ? 1 : 0);
        if (c.V0 != 0u) {
            c.V0 = c.S2;
        } else {
            c.V0 = c.S2;
            c.V1 = (uint)(sbyte)m.ReadU8(c.S1 + 132u);
            c.V0 = 66u;
            m.WriteU16(c.S1 + 130u, (ushort)c.V0);
            c.V0 = 5u;
            if (c.V1 != c.V0) {
                c.V0 = c.S2;
            } else {
                c.V0 = c.S2;
                c.S2 = 0u;
                c.V0 = c.S2;
            }
        }
        L7: ;
        // Restores the saved registers and releases the 32-byte frame; V0 holds the result.
        c.RA = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// First makes one dispatched call. Only when byte +135 of the object in A0 is zero does it get
    /// a pointer from a routine given the word at +120 and the value 34078720 | 2064. It writes the
    /// 16-bit fields 0, 0, 320 and 240 there, then calls another routine with that word and 64.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80048140(CpuContext c, IMemory m) {
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.S0);
        m.WriteU32(c.SP + 20u, c.RA);
        c.S0 = c.A0;
        c.RA = 2147778900u;
        Dispatcher.Call(c, m, 2148011268u);
        c.V0 = (uint)(sbyte)m.ReadU8(c.S0 + 135u);
        if (c.V0 == 0u) {
            c.A1 = 34078720u;
            c.A0 = m.ReadU32(c.S0 + 120u);
            c.A1 = c.A1 | 2064u;
            c.RA = 2147778932u;
            Dispatcher.Call(c, m, 2147995684u);
            c.V1 = 320u;
            m.WriteU16(c.V0 + 4u, (ushort)c.V1);
            c.V1 = 240u;
            m.WriteU16(c.V0, (ushort)0);
            m.WriteU16(c.V0 + 2u, (ushort)0);
            m.WriteU16(c.V0 + 6u, (ushort)c.V1);
            c.A0 = m.ReadU32(c.S0 + 120u);
            c.A1 = 64u;
            c.RA = 2147778968u;
            Dispatcher.Call(c, m, 2147998276u);
        }
        c.RA = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Calls one routine with the caller's arguments unchanged, saving and restoring only RA around
    /// it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800481A8(CpuContext c, IMemory m) {
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.RA);
        c.RA = 2147779000u;
        Dispatcher.Call(c, m, 2148007664u);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Passes A0 through but fixes the second argument A1 at 1 before the single dispatched call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800481C8(CpuContext c, IMemory m) {
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.RA);
        c.A1 = 1u;
        c.RA = 2147779032u;
        Dispatcher.Call(c, m, 2148011812u);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Forwards to a single routine, saving RA in a 24-byte frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800481E8(CpuContext c, IMemory m) {
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.RA);
        c.RA = 2147779064u;
        Dispatcher.Call(c, m, 2147992944u);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Returns in V0 the address of a fixed slot. Two setup routines run on it first only when its
    /// first word is zero; a nonzero first word skips setup.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80048208(CpuContext c, IMemory m) {
        c.V0 = 2149384192u;
        c.V1 = m.ReadU32(c.V0 - 28416u);
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.V0 - 28416u;
        if (c.V1 != 0u) {
            m.WriteU32(c.SP + 20u, c.RA);
        } else {
            m.WriteU32(c.SP + 20u, c.RA);
            c.RA = 2147779116u;
            Dispatcher.Call(c, m, 2148007992u);
            c.A1 = 2147876864u;
            c.A2 = 2149515264u;
            c.A0 = c.S0;
            c.A1 = c.A1 - 22464u;
            c.A2 = c.A2 + 3296u;
            c.RA = 2147779140u;
            Dispatcher.Call(c, m, 2148031292u);
        }
        c.V0 = c.S0;
        c.RA = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Same pattern as func_80048208 for a slot 64 bytes further on, with a different second
    /// argument to the setup call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80048258(CpuContext c, IMemory m) {
        c.V0 = 2149384192u;
        c.V1 = m.ReadU32(c.V0 - 28352u);
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.V0 - 28352u;
        if (c.V1 != 0u) {
            m.WriteU32(c.SP + 20u, c.RA);
        } else {
            m.WriteU32(c.SP + 20u, c.RA);
            c.RA = 2147779196u;
            Dispatcher.Call(c, m, 2148007992u);
            c.A1 = 2147876864u;
            c.A2 = 2149515264u;
            c.A0 = c.S0;
            c.A1 = c.A1 - 22444u;
            c.A2 = c.A2 + 3296u;
            c.RA = 2147779220u;
            Dispatcher.Call(c, m, 2148031292u);
        }
        c.V0 = c.S0;
        c.RA = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Ticks the callback registered by func_80048304. When the active byte at +112 is set, it
    /// calls the function at +116 with the word at +120, 1 and 0, and stores the result's low byte
    /// back, so a callback returning 0 deactivates itself. The final call, given a word from a
    /// fixed address, runs either way.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800482A8(CpuContext c, IMemory m) {
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.S0);
        m.WriteU32(c.SP + 20u, c.RA);
        c.S0 = c.A0;
        c.RA = 2147779260u;
        Dispatcher.Call(c, m, 2148011156u);
        c.V0 = (uint)(sbyte)m.ReadU8(c.S0 + 112u);
        if (c.V0 == 0u) {
            c.A1 = 1u;
        } else {
            c.A1 = 1u;
            c.A0 = m.ReadU32(c.S0 + 120u);
            c.V0 = m.ReadU32(c.S0 + 116u);
            c.A2 = 0u;
            c.RA = 2147779296u;
            Dispatcher.Call(c, m, c.V0);
            m.WriteU8(c.S0 + 112u, (byte)c.V0);
        }
        c.V0 = 2149384192u;
        c.A0 = m.ReadU32(c.V0 - 28504u);
        c.RA = 2147779316u;
        Dispatcher.Call(c, m, 2147937452u);
        c.RA = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Registers a callback. If the active byte at +112 is 0, it becomes 1, A1 goes to +116 and A2
    /// to +120, and 1 is returned. If one is already active, nothing changes and 0 is returned.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80048304(CpuContext c, IMemory m) {
        c.V0 = (uint)(sbyte)m.ReadU8(c.A0 + 112u);
        if (c.V0 != 0u) {
            c.V0 = 1u;
        } else {
            c.V0 = 1u;
            c.V1 = c.V0;
            m.WriteU8(c.A0 + 112u, (byte)c.V1);
            m.WriteU32(c.A0 + 116u, c.A1);
            m.WriteU32(c.A0 + 120u, c.A2);
            return;
        }
        c.V0 = 0u;
    }

    /// <summary>
    /// Releases the callback: if +112 is set, the function at +116 is called with the word at +120,
    /// 0 and 2, and +112 is cleared; otherwise nothing happens.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80048330(CpuContext c, IMemory m) {
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 20u, c.RA);
        c.V0 = (uint)(sbyte)m.ReadU8(c.S0 + 112u);
        if (c.V0 == 0u) {
            c.A1 = 0u;
        } else {
            c.A1 = 0u;
            c.V0 = m.ReadU32(c.S0 + 116u);
            c.A0 = m.ReadU32(c.S0 + 120u);
            c.A2 = 2u;
            c.RA = 2147779424u;
            Dispatcher.Call(c, m, c.V0);
            m.WriteU8(c.S0 + 112u, (byte)0);
        }
        c.RA = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Replaces the top of the word stack at +464, whose index is the signed byte at +528, with A1,
    /// after copying the displaced entry to +460. With index 2, the old word at +472 goes to +460
    /// and A1 is written to +472.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80048374(CpuContext c, IMemory m) {
        c.V0 = (uint)(sbyte)m.ReadU8(c.A0 + 528u);
        c.V0 = c.V0 << 2;
        c.V0 = c.A0 + c.V0;
        c.V1 = m.ReadU32(c.V0 + 464u);
        c.V0 = (uint)(sbyte)m.ReadU8(c.A0 + 528u);
        c.V0 = c.V0 << 2;
        m.WriteU32(c.A0 + 460u, c.V1);
        c.A0 = c.A0 + c.V0;
        m.WriteU32(c.A0 + 464u, c.A1);
    }

    /// <summary>
    /// Pushes A1: the current top goes to +460, the index grows by one, and A1 is stored in the new
    /// slot. Shifting left 24 and then arithmetically right 22 sign-extends the new index and
    /// multiplies it by 4, so index 127 wraps to -128 and the write lands 512 bytes before +464.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800483A4(CpuContext c, IMemory m) {
        c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 528u);
        c.V0 = (uint)m.ReadU8(c.A0 + 528u);
        c.V1 = c.V1 << 2;
        c.V1 = c.A0 + c.V1;
        c.V1 = m.ReadU32(c.V1 + 464u);
        c.V0 = c.V0 + 1u;
        m.WriteU8(c.A0 + 528u, (byte)c.V0);
        c.V0 = c.V0 << 24;
        c.V0 = (uint)((int)c.V0 >> 22);
        m.WriteU32(c.A0 + 460u, c.V1);
        c.A0 = c.A0 + c.V0;
        m.WriteU32(c.A0 + 464u, c.A1);
    }

    /// <summary>
    /// Pops one entry. An index of 0 or below returns -1 with all bits set and changes nothing.
    /// Otherwise the top entry is copied to +460, the index drops by one and the new index is
    /// returned sign-extended; for example, index 3 copies the word at +476 and returns 2.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800483D8(CpuContext c, IMemory m) {
        c.A1 = c.A0;
        c.V1 = (uint)(sbyte)m.ReadU8(c.A1 + 528u);
        if ((int)c.V1 <= 0) {
            c.V1 = c.V1 << 2;
        } else {
            c.V1 = c.V1 << 2;
            c.V1 = c.A1 + c.V1;
            c.A0 = (uint)m.ReadU8(c.A1 + 528u);
            c.V1 = m.ReadU32(c.V1 + 464u);
            c.A0 = c.A0 - 1u;
            c.V0 = c.A0 << 24;
            c.V0 = (uint)((int)c.V0 >> 24);
            m.WriteU32(c.A1 + 460u, c.V1);
            m.WriteU8(c.A1 + 528u, (byte)c.A0);
            return;
        }
        c.V0 = uint.MaxValue;
    }

    /// <summary>
    /// Clears byte 0 and the phase byte at +1 that func_80048460 polls.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80048418(CpuContext c, IMemory m) {
        m.WriteU8(c.A0, (byte)0);
        m.WriteU8(c.A0 + 1u, (byte)0);
    }

    /// <summary>
    /// Moves A1 to A3 down into A0 to A2 and sets A3 to 0 for the dispatched call. Afterwards the
    /// phase byte at +1 becomes 1, which func_80048460 reports as busy.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80048424(CpuContext c, IMemory m) {
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        c.A0 = c.A1;
        c.A1 = c.A2;
        c.A2 = c.A3;
        m.WriteU32(c.SP + 20u, c.RA);
        c.A3 = 0u;
        c.RA = 2147779656u;
        Dispatcher.Call(c, m, 2147995612u);
        c.V0 = 1u;
        m.WriteU8(c.S0 + 1u, (byte)c.V0);
        c.RA = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Polls the record in A0 by its signed phase byte at +1. It returns 0 when idle (also clearing
    /// byte 0), 1 while busy, and 2 when finished (clearing both bytes). Phase 1 makes two calls
    /// and moves to phase 2 when the second, given 7, returns nonzero. Phase 2 waits while a byte
    /// at a fixed address is nonzero; then a nonzero check result sends it back to phase 1 and a
    /// zero result finishes it. Negative phases and phases above 2 return 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80048460(CpuContext c, IMemory m) {
        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A0;
        m.WriteU32(c.SP + 24u, c.RA);
        m.WriteU32(c.SP + 16u, c.S0);
        c.V1 = (uint)(sbyte)m.ReadU8(c.S1 + 1u);
        c.S0 = 1u;
        if (c.V1 == c.S0) {
            c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
        } else {
            c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
            if (c.V0 == 0u) {
                c.V0 = 2u;
            } else {
                c.V0 = 2u;
                if (c.V1 == 0u) {
                    c.V0 = c.S0;
                    goto L1;
                }
                c.V0 = c.S0;
                goto L4;
            }
            if (c.V1 == c.V0) {
                c.V0 = c.S0;
                goto L0;
            }
            c.V0 = c.S0;
            goto L4;
        }
        c.RA = 2147779764u;
        Dispatcher.Call(c, m, 2148015196u);
        c.A0 = 7u;
        c.RA = 2147779772u;
        Dispatcher.Call(c, m, 2147992812u);
        if (c.V0 == 0u) {
            c.V0 = 2u;
            goto L3;
        }
        c.V0 = 2u;
        m.WriteU8(c.S1 + 1u, (byte)c.V0);
        goto L3;
        L0: ;
        c.V0 = 2149515264u;
        c.V0 = c.V0 + 1296u;
        c.V0 = (uint)m.ReadU8(c.V0 + 358u);
        if (c.V0 != 0u) {
            c.V0 = c.S0;
            goto L4;
        }
        c.V0 = c.S0;
        c.RA = 2147779820u;
        Dispatcher.Call(c, m, 2148015252u);
        if (c.V0 != 0u) {
            m.WriteU8(c.S1 + 1u, (byte)c.S0);
            goto L3;
        }
        // S0 carries the result to L3; falling through L2 also clears byte 0.
        c.S0 = 2u;
        m.WriteU8(c.S1 + 1u, (byte)0);
        goto L2;
        L1: ;
        c.S0 = 0u;
        L2: ;
        m.WriteU8(c.S1, (byte)0);
        L3: ;
        c.V0 = c.S0;
        L4: ;
        c.RA = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }
}
