/*
 * Drives a per-record state machine kept in guest memory, reached through a MIPS-style CpuContext
 * and IMemory. Each record has a 16-bit state code at offset 0 and word fields at offsets 4
 * through 48. The setter routines stamp a state and fill fields, some of them calling other guest
 * routines through Dispatcher.Call and storing the V0 result at offset 48. Two transition routines
 * read the state, look up a jump-table word in guest memory, and then either write the next state
 * inline or pass the target to HandleTableCase. HandleTableCase may make further calls before it
 * writes the final state back. Arguments travel in A0–A3 and results in V0, and callee-saved
 * registers are spilled to the guest stack around calls.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Dispatch;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Puts the record at A0 into state 1 and stores A1 at +12. Offset 48 gets A2 when A2 is
        /// nonzero; when A2 is zero, it gets the V0 result of 0x800177D4 called with A1. S0 and RA
        /// are spilled to a 24-byte frame because the call can clobber them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8001DAA8(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.S0);
            // S0 keeps the record pointer across the call, and A0 is reloaded with A1 so the call
            // in the else branch receives A1 as its first argument.
            c.S0 = c.A0;
            c.A0 = c.A1;
            c.V0 = 1u;
            m.WriteU32(c.SP + 20u, c.RA);
            m.WriteU16(c.S0, (ushort)c.V0);
            // Example: A2 = 7 stores 7 at +48, while A2 = 0 stores whatever 0x800177D4 returns.
            if (c.A2 != 0u)
            {
                m.WriteU32(c.S0 + 12u, c.A0);
                m.WriteU32(c.S0 + 48u, c.A2);
            }
            else
            {
                m.WriteU32(c.S0 + 12u, c.A0);
                // RA holds the guest return address so the callee resumes as if called from this
                // point.
                c.RA = 0x8001DAD4u;
                Dispatcher.Call(c, m, 0x800177D4u);
                m.WriteU32(c.S0 + 48u, c.V0);
            }
            c.RA = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
            return;
        }

        /// <summary>
        /// Puts the record at A0 into state 5, clears +48 and copies a signed 16-bit value from
        /// guest address 0x801D156C into +40. It is a leaf routine with no frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8001DAF0(CpuContext c, IMemory m)
        {
            c.V0 = 0x801D0000u;
            // Sign extension means a stored 0xFFFF arrives at +40 as 0xFFFFFFFF.
            c.V1 = (uint)(short)m.ReadU16(c.V0 + 0x156Cu);
            c.V0 = 5u;
            m.WriteU16(c.A0, (ushort)c.V0);
            m.WriteU32(c.A0 + 48u, 0u);
            m.WriteU32(c.A0 + 40u, c.V1);
            return;
        }

        /// <summary>
        /// Also moves the record to state 5, but stores A1 at +44 and the constant 0x7D0 (2000) at
        /// +48 instead of clearing it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8001DB0C(CpuContext c, IMemory m)
        {
            c.V0 = 5u;
            m.WriteU16(c.A0, (ushort)c.V0);
            c.V0 = 0x7D0u;
            m.WriteU32(c.A0 + 44u, c.A1);
            m.WriteU32(c.A0 + 48u, c.V0);
            return;
        }

        /// <summary>
        /// Puts the record at A0 into state 3, storing A1 at +24 and the current index at +20. It
        /// then reads the word in that index's table entry, passes it to 0x80017B04 and stores the
        /// result at +48.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8001DB24(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            // These three steps build the table base 0x801CD554 (0x801D0000 − 0x6720 + 0x3C74).
            // The active index is a signed halfword at base + 0x4018.
            c.A0 = 0x801D0000u;
            c.A0 = c.A0 - 0x6720u;
            c.A0 = c.A0 + 0x3C74u;
            m.WriteU32(c.SP + 20u, c.RA);
            c.V0 = (uint)(short)m.ReadU16(c.A0 + 0x4018u);
            m.WriteU32(c.S0 + 24u, c.A1);
            m.WriteU32(c.S0 + 20u, c.V0);
            c.V1 = c.V0;
            c.V0 = 3u;
            m.WriteU16(c.S0, (ushort)c.V0);
            // Shift-and-add multiply by 164: 4v+v = 5v, ×8 = 40v, +v = 41v, ×4 = 164v. For index 2
            // the entry starts at base + 328, and its word at +4 (base + 332) becomes A0.
            c.V0 = c.V1 << 2;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            c.A0 = m.ReadU32(c.V0 + 4u);
            c.RA = 0x8001DB7Cu;
            Dispatcher.Call(c, m, 0x80017B04u);
            m.WriteU32(c.S0 + 48u, c.V0);
            c.RA = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
            return;
        }

        /// <summary>
        /// Uses a 936-byte frame holding saved RA and S0–S4 plus scratch buffers at SP+16, SP+464,
        /// SP+576 and SP+712. It looks up the active entry as entry_8001DB24 does and stores call
        /// results at +48 and +36. It then copies a 132-byte block from 0x800174A0, transforms it
        /// into SP+16 and SP+464, and keeps one halfword of the output at +28. Offset +32 starts at
        /// −1 and is replaced only when +48 is non-negative.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8001DB90(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 936u;
            m.WriteU32(c.SP + 924u, c.S3);
            c.S3 = c.A0;
            c.V0 = 0x801D0000u;
            c.V0 = c.V0 - 0x6720u;
            c.V0 = c.V0 + 0x3C74u;
            m.WriteU32(c.SP + 932u, c.RA);
            m.WriteU32(c.SP + 928u, c.S4);
            m.WriteU32(c.SP + 920u, c.S2);
            m.WriteU32(c.SP + 916u, c.S1);
            m.WriteU32(c.SP + 912u, c.S0);
            // S1 keeps the raw index for the later 0x80017F18 call. S0 keeps the entry address
            // (base + 164·index + 4), which is passed as A0 to 0x8005E874.
            c.S1 = (uint)(short)m.ReadU16(c.V0 + 0x4018u);
            c.S0 = c.S1 << 2;
            c.S0 = c.S0 + c.S1;
            c.S0 = c.S0 << 3;
            c.S0 = c.S0 + c.S1;
            c.S0 = c.S0 << 2;
            c.S0 = c.S0 + 4u;
            c.S0 = c.S0 + c.V0;
            c.A0 = m.ReadU32(c.S0);
            // S4 keeps the caller's A1 because each Dispatcher.Call may overwrite the A-registers;
            // it is passed again as A1 to 0x8005E874 and 0x80017F18.
            c.S4 = c.A1;
            c.RA = 0x8001DBECu;
            Dispatcher.Call(c, m, 0x80017B04u);
            c.A0 = c.S0;
            c.A1 = c.S4;
            m.WriteU32(c.S3 + 48u, c.V0);
            c.RA = 0x8001DBFCu;
            Dispatcher.Call(c, m, 0x8005E874u);
            m.WriteU32(c.S3 + 36u, c.V0);
            c.RA = 0x8001DC04u;
            Dispatcher.Call(c, m, 0x800174A0u);
            // V1 walks the destination buffer, and A0 marks the source end, 128 bytes past the
            // returned pointer.
            c.V1 = c.SP + 576u;
            c.A0 = c.V0 + 128u;
            // Copies 16 bytes per pass. The exit test runs after V0 advances but before V1 does,
            // so after eight passes V1 still points at the last block written. Irq.Poll runs
            // between passes so pending interrupts are serviced during the copy.
            while (true)
            {
                c.T0 = m.ReadU32(c.V0);
                c.T1 = m.ReadU32(c.V0 + 4u);
                c.T2 = m.ReadU32(c.V0 + 8u);
                c.T3 = m.ReadU32(c.V0 + 12u);
                m.WriteU32(c.V1, c.T0);
                m.WriteU32(c.V1 + 4u, c.T1);
                m.WriteU32(c.V1 + 8u, c.T2);
                m.WriteU32(c.V1 + 12u, c.T3);
                c.V0 = c.V0 + 16u;
                if (c.V0 == c.A0)
                {
                    break;
                }
                c.V1 = c.V1 + 16u;
                Irq.Poll(c, m);
            }
            // V1 catches up, and the 4-byte word after the 128-byte run is copied, for 132 bytes
            // in total at SP+576..SP+707.
            c.V1 = c.V1 + 16u;
            c.A0 = c.SP + 576u;
            c.A1 = c.SP + 16u;
            c.T0 = m.ReadU32(c.V0);
            m.WriteU32(c.V1, c.T0);
            c.RA = 0x8001DC4Cu;
            Dispatcher.Call(c, m, 0x800771ACu);
            c.A0 = c.SP + 16u;
            c.S2 = c.SP + 464u;
            c.A1 = c.S2;
            c.RA = 0x8001DC5Cu;
            Dispatcher.Call(c, m, 0x80075930u);
            // Only the first halfword of the SP+464 output is kept, zero-extended.
            c.V1 = (uint)m.ReadU16(c.SP + 464u);
            c.A0 = m.ReadU32(c.S3 + 48u);
            c.V0 = 0xFFFFFFFFu;
            m.WriteU32(c.S3 + 32u, c.V0);
            // Signed test on +48: a negative result from 0x80017B04 skips the second pass, so +32
            // stays 0xFFFFFFFF. Both branches store +28.
            if ((int)c.A0 < 0)
            {
                m.WriteU32(c.S3 + 28u, c.V1);
            }
            else
            {
                m.WriteU32(c.S3 + 28u, c.V1);
                c.A0 = c.S1;
                c.A1 = c.S4;
                // SP+712 receives the output of 0x80017F18 (index, caller's A1, 0). That output
                // goes through 0x80077214 into SP+16 and then through 0x80075930 again, reusing
                // the SP+464 buffer for the +32 value.
                c.S0 = c.SP + 712u;
                c.A2 = 0u;
                c.A3 = c.S0;
                c.RA = 0x8001DC8Cu;
                Dispatcher.Call(c, m, 0x80017F18u);
                c.A0 = c.S0;
                c.A1 = c.SP + 16u;
                c.RA = 0x8001DC98u;
                Dispatcher.Call(c, m, 0x80077214u);
                c.A0 = c.SP + 16u;
                c.A1 = c.S2;
                c.RA = 0x8001DCA4u;
                Dispatcher.Call(c, m, 0x80075930u);
                c.V0 = (uint)m.ReadU16(c.SP + 464u);
                m.WriteU32(c.S3 + 32u, c.V0);
            }
            c.RA = m.ReadU32(c.SP + 932u);
            c.S4 = m.ReadU32(c.SP + 928u);
            c.S3 = m.ReadU32(c.SP + 924u);
            c.S2 = m.ReadU32(c.SP + 920u);
            c.S1 = m.ReadU32(c.SP + 916u);
            c.S0 = m.ReadU32(c.SP + 912u);
            c.SP = c.SP + 936u;
            return;
        }

        /// <summary>
        /// Advances the record at A0 using its signed 16-bit state. States 0–7 index an eight-word
        /// jump table at 0x8002405C. Five known targets write the next state (6, 7, 1, 3 or 5) in
        /// place, one leaves the state unchanged, and any other word goes to HandleTableCase. V0
        /// returns 1 only from the arm that writes state 6, and 0 from the other inline arms.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8001DCD0(CpuContext c, IMemory m)
        {
            c.V1 = (uint)(short)m.ReadU16(c.A0);
            // The unsigned compare also rejects negative states, since −1 becomes 0xFFFFFFFF.
            // Those states return 0 without touching memory.
            c.V0 = c.V1 < 8u ? 1u : 0u;
            if (c.V0 != 0u)
            {
                c.A1 = 0u;
                c.V0 = 0x80020000u;
                c.V0 = c.V0 + 0x405Cu;
                // The table word for state s is at 0x8002405C + 4s; for example, state 3 reads
                // 0x80024068.
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = m.ReadU32(c.V1);
                switch (c.V0)
                {
                case 0x8001DD04u:
                    c.V0 = 6u;
                    m.WriteU16(c.A0, (ushort)c.V0);
                    c.A1 = 1u;
                    break;
                case 0x8001DD14u:
                    c.V0 = 7u;
                    m.WriteU16(c.A0, (ushort)c.V0);
                    break;
                case 0x8001DD1Cu:
                    c.V0 = 1u;
                    m.WriteU16(c.A0, (ushort)c.V0);
                    break;
                case 0x8001DD24u:
                    c.V0 = 3u;
                    m.WriteU16(c.A0, (ushort)c.V0);
                    break;
                case 0x8001DD2Cu:
                    c.V0 = 5u;
                    m.WriteU16(c.A0, (ushort)c.V0);
                    break;
                case 0x8001DD34u:
                    break;
                default:
                    // This path returns without the V0 = A1 step below, leaving V0 to
                    // HandleTableCase or the routine it reaches.
                    HandleTableCase(c, m, c.V0);
                    return;
                }
            }
            else
            {
                c.A1 = 0u;
            }
            c.V0 = c.A1;
            return;
        }

        /// <summary>
        /// Entry point matching the state-6 arm: writes 6 and returns 1 in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8001DD04(CpuContext c, IMemory m)
        {
            c.V0 = 6u;
            m.WriteU16(c.A0, (ushort)c.V0);
            c.A1 = 1u;
            c.V0 = c.A1;
            return;
        }

        /// <summary>
        /// Entry point matching the state-7 arm. Unlike the switch, which clears A1 first, it
        /// returns the caller's A1 in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8001DD14(CpuContext c, IMemory m)
        {
            c.V0 = 7u;
            m.WriteU16(c.A0, (ushort)c.V0);
            c.V0 = c.A1;
            return;
        }

        /// <summary>
        /// Writes state 1 and returns the caller's A1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8001DD1C(CpuContext c, IMemory m)
        {
            c.V0 = 1u;
            m.WriteU16(c.A0, (ushort)c.V0);
            c.V0 = c.A1;
            return;
        }

        /// <summary>
        /// Writes state 3 and returns the caller's A1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8001DD24(CpuContext c, IMemory m)
        {
            c.V0 = 3u;
            m.WriteU16(c.A0, (ushort)c.V0);
            c.V0 = c.A1;
            return;
        }

        /// <summary>
        /// Writes state 5 and returns the caller's A1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8001DD2C(CpuContext c, IMemory m)
        {
            c.V0 = 5u;
            m.WriteU16(c.A0, (ushort)c.V0);
            c.V0 = c.A1;
            return;
        }

        /// <summary>
        /// Leaves the state unchanged and returns the caller's A1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8001DD34(CpuContext c, IMemory m)
        {
            c.V0 = c.A1;
            return;
        }

        /// <summary>
        /// Second transition on the state at A0. Subtracting 1 and sign-extending maps states 1–6
        /// to indices 0–5 of the table at 0x8002407C, and the chosen word goes to HandleTableCase.
        /// State 0 becomes −1 and, like states above 6, fails the unsigned test.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8001DD3C(CpuContext c, IMemory m)
        {
            c.V0 = (uint)m.ReadU16(c.A0);
            c.V0 = c.V0 - 1u;
            c.V0 = c.V0 << 16;
            c.V1 = (uint)((int)c.V0 >> 16);
            c.V0 = c.V1 < 6u ? 1u : 0u;
            // For out-of-range states V0 holds only 0x80020000, and nothing is written.
            if (c.V0 == 0)
            {
                c.V0 = 0x80020000u;
                return;
            }
            c.V0 = 0x80020000u;
            c.V0 = c.V0 + 0x407Cu;
            // Example: state 3 gives index 2, so the word at 0x80024084 is read.
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = m.ReadU32(c.V1);
            HandleTableCase(c, m, c.V0);
        }

        /// <summary>
        /// Runs a jump-table target. Targets 0x8001DD78–0x8001DD9C only write a state and return.
        /// The other targets read record fields via S1 and a count at S3 + 0x4018, and call guest
        /// routines. They also set S2 to the next state and S0 to the V0 result. The shared tail
        /// then stores S2 into the record and unwinds a 40-byte frame at SP, so these paths need
        /// S1, S3 and that frame in place on entry.
        /// </summary>
        private static void HandleTableCase(CpuContext c, IMemory m, uint target)
        {
            // A case that forwards to another known case sets target and continues; a plain break
            // leaves the switch, then the loop, and reaches the tail.
            while (true)
            {
                switch (target)
                {
                case 0x8001DD78u:
                    c.V0 = 6u;
                    m.WriteU16(c.A0, (ushort)c.V0);
                    return;
                case 0x8001DD84u:
                    c.V0 = 1u;
                    m.WriteU16(c.A0, (ushort)c.V0);
                    return;
                case 0x8001DD90u:
                    c.V0 = 3u;
                    m.WriteU16(c.A0, (ushort)c.V0);
                    return;
                case 0x8001DD9Cu:
                    c.V0 = 5u;
                    m.WriteU16(c.A0, (ushort)c.V0);
                    return;
                // Calls 0x80017A70 on the word at +4, giving state 6 and result 0x8000001C.
                case 0x8001DE14u:
                    c.A0 = m.ReadU32(c.S1 + 4u);
                    c.A1 = 0u;
                    c.S2 = 6u;
                    c.S0 = 0x80000000u;
                    c.S0 = c.S0 | 0x1Cu;
                    c.RA = 0x8001DE2Cu;
                    Dispatcher.Call(c, m, 0x80017A70u);
                    break;
                // Calls 0x8001796C with +12, +16 and +48. A non-negative count gives state 2 and
                // result 0x80000008. A negative count gives state 1 and result 0x80000004, and
                // stores the halfword at S3, minus one, as the count.
                case 0x8001DE34u:
                    c.A0 = m.ReadU32(c.S1 + 12u);
                    c.A1 = m.ReadU32(c.S1 + 16u);
                    c.A2 = m.ReadU32(c.S1 + 48u);
                    c.A3 = 0u;
                    c.RA = 0x8001DE48u;
                    Dispatcher.Call(c, m, 0x8001796Cu);
                    c.V0 = (uint)(short)m.ReadU16(c.S3 + 0x4018u);
                    if ((int)c.V0 >= 0)
                    {
                        c.S2 = 2u;
                        c.S0 = 0x80000000u;
                        c.S0 = c.S0 | 8u;
                        break;
                    }
                    c.S2 = 2u;
                    c.A1 = 0u;
                    c.S2 = 1u;
                    c.S0 = 0x80000000u;
                    c.A0 = (uint)(short)m.ReadU16(c.S3);
                    c.S0 = c.S0 | 4u;
                    StoreDecrementedCount(c, m);
                    break;
                // Gives state 1 and result 0x80000005, and decrements the halfword at S3 into S3 +
                // 0x4018.
                case 0x8001DE7Cu:
                    c.A1 = 0u;
                    c.S2 = 1u;
                    c.S0 = 0x80000000u;
                    c.A0 = (uint)(short)m.ReadU16(c.S3);
                    c.S0 = c.S0 | 5u;
                    StoreDecrementedCount(c, m);
                    break;
                // After 0x80017C98 on +20 and +24, the word at +24 picks the next case.
                // Subtracting 7 makes values below 7 wrap to large numbers, so one compare keeps
                // only 7–34, which index 28 entries at 0x800240AC. For example, 9 selects
                // 0x800240B4, and 40 goes to 0x8001DF38.
                case 0x8001DEA4u:
                    c.A0 = m.ReadU32(c.S1 + 20u);
                    c.A1 = m.ReadU32(c.S1 + 24u);
                    c.A2 = 0u;
                    c.RA = 0x8001DEB4u;
                    Dispatcher.Call(c, m, 0x80017C98u);
                    c.V0 = m.ReadU32(c.S1 + 24u);
                    c.V1 = c.V0 - 7u;
                    c.V0 = c.V1 < 28u ? 1u : 0u;
                    if (c.V0 == 0u)
                    {
                        c.V0 = 0x80020000u;
                        target = 0x8001DF38u;
                        continue;
                    }
                    c.V0 = 0x80020000u;
                    c.V0 = c.V0 + 0x40ACu;
                    c.V1 = c.V1 << 2;
                    c.V1 = c.V1 + c.V0;
                    c.V0 = m.ReadU32(c.V1);
                    // Known targets loop back into this switch. Any other word is run through the
                    // dispatcher and returns without the shared tail.
                    if (c.V0 == 0x8001DEE8u || c.V0 == 0x8001DF10u || c.V0 == 0x8001DF38u
                        || c.V0 == 0x8001DF94u || c.V0 == 0x8001DFA0u)
                    {
                        target = c.V0;
                        continue;
                    }
                    Dispatcher.Call(c, m, c.V0);
                    return;
                // Both cases call 0x80017D6C with +20, +24, 0 and +16, and set state 3. They
                // differ only in the result code (0x80000006 versus 0x8000001F).
                case 0x8001DEE8u:
                    c.A2 = 0u;
                    c.S2 = 3u;
                    c.S0 = 0x80000000u;
                    c.A0 = m.ReadU32(c.S1 + 20u);
                    c.A1 = m.ReadU32(c.S1 + 24u);
                    c.A3 = m.ReadU32(c.S1 + 16u);
                    c.S0 = c.S0 | 6u;
                    c.RA = 0x8001DF08u;
                    Dispatcher.Call(c, m, 0x80017D6Cu);
                    break;
                case 0x8001DF10u:
                    c.A2 = 0u;
                    c.S2 = 3u;
                    c.S0 = 0x80000000u;
                    c.A0 = m.ReadU32(c.S1 + 20u);
                    c.A1 = m.ReadU32(c.S1 + 24u);
                    c.A3 = m.ReadU32(c.S1 + 16u);
                    c.S0 = c.S0 | 0x1Fu;
                    c.RA = 0x8001DF30u;
                    Dispatcher.Call(c, m, 0x80017D6Cu);
                    break;
                // Makes no call: state 4, result 0x80000007.
                case 0x8001DF38u:
                    c.S2 = 4u;
                    c.S0 = 0x80000000u;
                    c.S0 = c.S0 | 7u;
                    break;
                // Makes the same 0x80017D6C call, then uses +24 to pick the next case. Values 6–49
                // index 44 entries at 0x8002411C, and anything else goes to 0x8001DFA0. S2 is 3 on
                // every path.
                case 0x8001DF48u:
                    c.A0 = m.ReadU32(c.S1 + 20u);
                    c.A1 = m.ReadU32(c.S1 + 24u);
                    c.A3 = m.ReadU32(c.S1 + 16u);
                    c.A2 = 0u;
                    c.RA = 0x8001DF5Cu;
                    Dispatcher.Call(c, m, 0x80017D6Cu);
                    c.V0 = m.ReadU32(c.S1 + 24u);
                    c.V1 = c.V0 - 6u;
                    c.V0 = c.V1 < 44u ? 1u : 0u;
                    if (c.V0 == 0u)
                    {
                        c.S2 = 3u;
                        target = 0x8001DFA0u;
                        continue;
                    }
                    c.S2 = 3u;
                    c.V0 = 0x80020000u;
                    c.V0 = c.V0 + 0x411Cu;
                    c.V1 = c.V1 << 2;
                    c.V1 = c.V1 + c.V0;
                    c.V0 = m.ReadU32(c.V1);
                    if (c.V0 == 0x8001DF94u || c.V0 == 0x8001DFA0u)
                    {
                        target = c.V0;
                        continue;
                    }
                    Dispatcher.Call(c, m, c.V0);
                    return;
                // Sets only the result. S2 keeps the value set before arriving here.
                case 0x8001DF94u:
                    c.S0 = 0x80000000u;
                    c.S0 = c.S0 | 9u;
                    break;
                case 0x8001DFA0u:
                    c.S0 = 0u;
                    break;
                // Calls 0x80018100 with +40, +44 and +48 and returns 0. S2 is not set here.
                case 0x8001DFA8u:
                    c.A3 = 0u;
                    c.A0 = m.ReadU32(c.S1 + 40u);
                    c.A1 = m.ReadU32(c.S1 + 44u);
                    c.A2 = m.ReadU32(c.S1 + 48u);
                    c.S0 = c.A3;
                    c.RA = 0x8001DFC0u;
                    Dispatcher.Call(c, m, 0x80018100u);
                    break;
                default:
                    Dispatcher.Call(c, m, c.V0);
                    return;
                }
                break;
            }

            // Shared tail: after 0x800171C0, V0 takes S0 and the record's halfword state takes S2.
            // Then RA and S0–S3 are reloaded from SP+16..SP+32, and 40 bytes are released.
            c.RA = 0x8001DFC8u;
            Dispatcher.Call(c, m, 0x800171C0u);
            c.V0 = c.S0;
            m.WriteU16(c.S1, (ushort)c.S2);
            c.RA = m.ReadU32(c.SP + 32u);
            c.S3 = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 40u;
        }

        /// <summary>
        /// Stores A0 − 1 as the halfword count at S3 + 0x4018; for example, 3 becomes 2 and 0
        /// becomes 0xFFFF, which reads back as −1. It then calls 0x80017480 with the decremented
        /// value and the caller's A1 of 0.
        /// </summary>
        private static void StoreDecrementedCount(CpuContext c, IMemory m)
        {
            c.A0 = c.A0 - 1u;
            m.WriteU16(c.S3 + 0x4018u, (ushort)c.A0);
            c.RA = 0x8001DE9Cu;
            Dispatcher.Call(c, m, 0x80017480u);
        }

        /// <summary>
        /// Entry point for a write-only table target: stores state 6 at A0, leaving V0 equal to 6.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8001DD78(CpuContext c, IMemory m)
        {
            c.V0 = 6u;
            m.WriteU16(c.A0, (ushort)c.V0);
            return;
        }

        /// <summary>
        /// Stores state 1 at A0, leaving V0 equal to 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8001DD84(CpuContext c, IMemory m)
        {
            c.V0 = 1u;
            m.WriteU16(c.A0, (ushort)c.V0);
            return;
        }

        /// <summary>
        /// Stores state 3 at A0, leaving V0 equal to 3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8001DD90(CpuContext c, IMemory m)
        {
            c.V0 = 3u;
            m.WriteU16(c.A0, (ushort)c.V0);
            return;
        }

        /// <summary>
        /// Stores state 5 at A0, leaving V0 equal to 5.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8001DD9C(CpuContext c, IMemory m)
        {
            c.V0 = 5u;
            m.WriteU16(c.A0, (ushort)c.V0);
            return;
        }
    }
}
