/*
 * These routines run against a CPU register context and a flat memory, taking arguments in A0 to
 * A3 and returning a result in V0. Fixed addresses hold the state they share. func_80017400 moves
 * a counter at 0x8004B864 by one step toward 0 or toward 20, and func_80017564 emits its records
 * only while that counter is at least 20. func_80017400 also stores a byte at 0x801C98E0, which
 * func_8001779C reads later. func_8001792C resets the fields at 0x8004BC00 and 0x800B122C to
 * 0x800B1228 and passes func_8001779C's entry address to 0x8006CDCC; func_80017984 then advances
 * that state once per call.
 */
namespace Recompiled
{
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Dispatch;
    using RecompOne.Runtime.Memory;

    public static partial class GranTurismo2
    {
        /// <summary>
        /// Returns 1 in V0 when the result of 0x8006CFC4 triggers the update branch, and 0
        /// otherwise. S0 and S1 are saved in the frame so the body can use them freely, and they
        /// are restored before returning.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80017400(CpuContext c, IMemory m)
        {
            // V0 receives the pointer word at 0x800A8D68, and V1 receives the sign-extended
            // halfword flag at 0x800B1224. The update branch sets that flag to 1.
            c.V0 = 0x800B0000u;
            c.V1 = 0x800B0000u;
            c.V0 = m.ReadU32(c.V0 - 0x7298u);
            c.V1 = (uint)(short)m.ReadU16(c.V1 + 0x1224u);
            c.SP = c.SP - 32u;
            m.WriteU32(c.SP + 20u, c.S1);
            c.S1 = 0u;
            m.WriteU32(c.SP + 24u, c.RA);
            m.WriteU32(c.SP + 16u, c.S0);
            bool skipRecheck = false;
            // While the flag is set, the counter at 0x8004B864 goes down by one per call, but only
            // while its signed value is above 0. For example, 3 becomes 2, and 0 stays 0.
            if (c.V1 != 0u)
            {
                c.A1 = c.V0 + 420u;
                c.A2 = 0x80050000u;
                c.V0 = (uint)(short)m.ReadU16(c.A2 - 0x479Cu);
                c.V1 = (uint)m.ReadU16(c.A2 - 0x479Cu);
                bool positive = (int)c.V0 > 0;
                c.V0 = c.V1 - 1u;
                if (positive)
                {
                    m.WriteU16(c.A2 - 0x479Cu, (ushort)c.V0);
                }
            }
            else
            {
                // While the flag is clear, the counter climbs by one per call and is capped at 20.
                // For example, 18 becomes 19 and the recheck is skipped because 19 is below 20.
                // Likewise 19 becomes 20 and is rewritten as 20, while 25 is pulled back to 20.
                c.A1 = c.V0 + 420u;
                c.A2 = 0x80050000u;
                c.V0 = (uint)(short)m.ReadU16(c.A2 - 0x479Cu);
                c.V1 = (uint)m.ReadU16(c.A2 - 0x479Cu);
                c.V0 = (uint)((int)c.V0 < 20 ? 1 : 0);
                bool below = c.V0 != 0u;
                c.V0 = c.V1 + 1u;
                if (below)
                {
                    m.WriteU16(c.A2 - 0x479Cu, (ushort)c.V0);
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = (uint)((int)c.V0 < 20 ? 1 : 0);
                    // When this is true, V0 is already 1 (counter below 20), so the reload below
                    // is not needed.
                    skipRecheck = c.V0 != 0u;
                }
                if (!skipRecheck)
                {
                    c.V0 = 20u;
                    m.WriteU16(c.A2 - 0x479Cu, (ushort)c.V0);
                }
            }
            if (!skipRecheck)
            {
                c.V0 = 0x80050000u;
                c.V0 = (uint)(short)m.ReadU16(c.V0 - 0x479Cu);
                c.V0 = (uint)((int)c.V0 < 20 ? 1 : 0);
            }
            // A1 keeps the pointer plus 420 only when the counter is at least 20 and the incoming
            // A0 is nonzero. In every other case 0x8006CFC4 receives 0.
            if (c.V0 != 0u)
            {
                c.A1 = 0u;
            }
            if (c.A0 == 0u)
            {
                c.A1 = 0u;
            }
            c.A0 = 0x80050000u;
            c.A0 = c.A0 - 0x4734u;
            c.RA = 0x800174B0u;
            Dispatcher.Call(c, m, 0x8006CFC4u);
            c.S0 = c.V0;
            c.V0 = 0xFFFFFFFDu;
            // A result of -3 only calls 0x80060840 with 6 and leaves the return value at 0.
            if (c.S0 == c.V0)
            {
                c.V0 = (uint)((int)c.S0 < -2 ? 1 : 0);
                c.A0 = 6u;
                c.RA = 0x800174F0u;
                Dispatcher.Call(c, m, 0x80060840u);
            }
            else
            {
                c.V0 = (uint)((int)c.S0 < -2 ? 1 : 0);
                bool below = c.V0 != 0u;
                c.V0 = 0xFFFFFFFCu;
                c.A0 = 3u;
                // Traced case by case, the update runs for results of 0 or more and for results of
                // -5 or less. Results of -1, -2 and -4 do nothing.
                bool update = below ? c.S0 != c.V0 : (int)c.S0 >= 0;
                if (update)
                {
                    // Setting the flag at 0x800B1224 to 1 makes later calls count the counter down
                    // instead of up. The counter is also lowered by one here, with no lower bound.
                    c.S1 = 1u;
                    c.A2 = 0x800B0000u;
                    c.A1 = 0x80050000u;
                    c.V0 = (uint)m.ReadU16(c.A1 - 0x479Cu);
                    c.V1 = c.S1;
                    m.WriteU16(c.A2 + 0x1224u, (ushort)c.V1);
                    c.V0 = c.V0 - 1u;
                    m.WriteU16(c.A1 - 0x479Cu, (ushort)c.V0);
                    c.RA = 0x8001751Cu;
                    Dispatcher.Call(c, m, 0x80060840u);
                    c.A1 = 0x80050000u;
                    c.A1 = c.A1 - 0x4658u;
                    c.V0 = 0x800B0000u;
                    c.V1 = 0x80050000u;
                    c.V1 = c.V1 - 0x4750u;
                    c.A0 = m.ReadU32(c.V0 - 0x7298u);
                    // S1 is 1 at this point, so the shift doubles S0 into a byte offset. The table
                    // of halfwords at 0x8004B8B0 is indexed by the result, and the low byte of the
                    // selected entry is stored at 0x801C98E0.
                    c.V0 = c.S0 << ((int)c.S1 & 31);
                    c.V0 = c.V0 + c.V1;
                    c.V1 = (uint)(short)m.ReadU16(c.V0);
                    c.V0 = 0x801D0000u;
                    m.WriteU8(c.V0 - 0x6720u, (byte)c.V1);
                    c.RA = 0x8001754Cu;
                    Dispatcher.Call(c, m, 0x800122A0u);
                }
            }
            c.V0 = c.S1;
            c.RA = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Runs only when the counter at 0x8004B864 is at least 20. It calls 0x8006D50C once, then
        /// calls 0x80080450 four times, filling the record each call returns. A last call to
        /// 0x8007DA44 passes S4 and 0x280.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80017564(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 40u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = 0x80050000u;
            c.V0 = (uint)(short)m.ReadU16(c.S0 - 0x479Cu);
            m.WriteU32(c.SP + 36u, c.RA);
            m.WriteU32(c.SP + 32u, c.S4);
            m.WriteU32(c.SP + 28u, c.S3);
            m.WriteU32(c.SP + 24u, c.S2);
            m.WriteU32(c.SP + 20u, c.S1);
            // S4 is the word at the argument's offset 8, and it is the first argument of every
            // call below.
            c.S4 = m.ReadU32(c.A0 + 8u);
            c.V0 = (uint)((int)c.V0 < 20 ? 1 : 0);
            c.A0 = 0x80050000u;
            if (c.V0 == 0u)
            {
                c.A0 = c.A0 - 0x4734u;
                c.A1 = c.S4;
                c.RA = 0x800175A4u;
                Dispatcher.Call(c, m, 0x8006D50Cu);
                // Multiplying by 0x66666667 and shifting HI right by 3 divides by 20, and
                // subtracting the sign bit truncates toward zero. With a counter of 20 this gives
                // 2560 / 20 = 128, and with 25 it gives 160.
                c.V0 = 0x66660000u;
                c.V1 = (uint)(short)m.ReadU16(c.S0 - 0x479Cu);
                c.V0 = c.V0 | 0x6667u;
                c.V1 = c.V1 << 7;
                long product = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.A0 = c.S4;
                c.V1 = (uint)((int)c.V1 >> 31);
                c.A2 = c.HI;
                c.V0 = (uint)((int)c.A2 >> 3);
                c.V0 = c.V0 - c.V1;
                // Copies the low byte of the quotient into the three low bytes of S0. For example,
                // 128 becomes 0x808080, and each call to 0x80080450 receives it as A1.
                c.S0 = c.V0 << 8;
                c.S0 = c.V0 | c.S0;
                c.V0 = c.V0 << 16;
                c.S0 = c.S0 | c.V0;
                c.A1 = c.S0;
                c.RA = 0x800175E4u;
                Dispatcher.Call(c, m, 0x80080450u);

                // The A0 and A1 loaded in each block belong to the call that ends the block. V0
                // from the previous call is the address of the record being filled.
                c.V1 = c.V0;
                c.A0 = c.S4;
                c.A1 = c.S0;
                c.V0 = 134u;
                c.S1 = 0x100u;
                c.S2 = 0x7FD8u;
                // The four records get codes 134, 150, 136 and 152 at offset 0. The value at +8
                // pairs with the one at +16: 0 goes with 0x100, and 0x100 goes with 0x60. The
                // value at +10 pairs with the one at +18: 0 goes with 0x100, and 0x100 goes with
                // 0xE0.
                m.WriteU16(c.V1, (ushort)c.V0);
                m.WriteU16(c.V1 + 8u, (ushort)0);
                m.WriteU16(c.V1 + 10u, (ushort)0);
                m.WriteU8(c.V1 + 12u, (byte)0);
                m.WriteU8(c.V1 + 13u, (byte)0);
                m.WriteU16(c.V1 + 16u, (ushort)c.S1);
                m.WriteU16(c.V1 + 18u, (ushort)c.S1);
                m.WriteU16(c.V1 + 14u, (ushort)c.S2);
                c.RA = 0x80017620u;
                Dispatcher.Call(c, m, 0x80080450u);

                c.V1 = c.V0;
                c.A0 = c.S4;
                c.A1 = c.S0;
                c.V0 = 150u;
                c.S3 = 0xE0u;
                m.WriteU16(c.V1, (ushort)c.V0);
                m.WriteU16(c.V1 + 8u, (ushort)0);
                m.WriteU16(c.V1 + 10u, (ushort)c.S1);
                m.WriteU8(c.V1 + 12u, (byte)0);
                m.WriteU8(c.V1 + 13u, (byte)0);
                m.WriteU16(c.V1 + 16u, (ushort)c.S1);
                m.WriteU16(c.V1 + 18u, (ushort)c.S3);
                m.WriteU16(c.V1 + 14u, (ushort)c.S2);
                c.RA = 0x80017658u;
                Dispatcher.Call(c, m, 0x80080450u);

                c.V1 = c.V0;
                c.A0 = c.S4;
                c.A1 = c.S0;
                c.V0 = 136u;
                // S0 is overwritten only after its replicated value has been copied into A1 for
                // the next call. Reordering these steps would pass 0x60 as that argument.
                c.S0 = 0x60u;
                m.WriteU16(c.V1, (ushort)c.V0);
                m.WriteU16(c.V1 + 8u, (ushort)c.S1);
                m.WriteU16(c.V1 + 10u, (ushort)0);
                m.WriteU8(c.V1 + 12u, (byte)0);
                m.WriteU8(c.V1 + 13u, (byte)0);
                m.WriteU16(c.V1 + 16u, (ushort)c.S0);
                m.WriteU16(c.V1 + 18u, (ushort)c.S1);
                m.WriteU16(c.V1 + 14u, (ushort)c.S2);
                c.RA = 0x80017690u;
                Dispatcher.Call(c, m, 0x80080450u);

                c.V1 = c.V0;
                c.A0 = c.S4;
                c.A1 = 0x280u;
                c.V0 = 152u;
                m.WriteU16(c.V1, (ushort)c.V0);
                m.WriteU16(c.V1 + 8u, (ushort)c.S1);
                m.WriteU16(c.V1 + 10u, (ushort)c.S1);
                m.WriteU8(c.V1 + 12u, (byte)0);
                m.WriteU8(c.V1 + 13u, (byte)0);
                m.WriteU16(c.V1 + 16u, (ushort)c.S0);
                m.WriteU16(c.V1 + 18u, (ushort)c.S3);
                m.WriteU16(c.V1 + 14u, (ushort)c.S2);
                c.RA = 0x800176C4u;
                Dispatcher.Call(c, m, 0x8007DA44u);
            }
            c.RA = m.ReadU32(c.SP + 36u);
            c.S4 = m.ReadU32(c.SP + 32u);
            c.S3 = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 40u;
        }

        /// <summary>
        /// Sets the halfword countdown at 0x800B1226 to 12, which func_800176F4 then consumes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800176E4(CpuContext c, IMemory m)
        {
            c.V1 = 0x800B0000u;
            c.V0 = 12u;
            m.WriteU16(c.V1 + 0x1226u, (ushort)c.V0);
        }

        /// <summary>
        /// Decrements the countdown at 0x800B1226 and returns 4 once its signed 16-bit value is 0
        /// or less, and 0 otherwise. After func_800176E4 stores 12, the twelfth call is the first
        /// to return 4.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800176F4(CpuContext c, IMemory m)
        {
            c.V1 = 0x800B0000u;
            c.V0 = (uint)m.ReadU16(c.V1 + 0x1226u);
            c.V0 = c.V0 - 1u;
            m.WriteU16(c.V1 + 0x1226u, (ushort)c.V0);
            // Shifting left by 16 makes the signed test see only the stored 16-bit value. A value
            // that has wrapped to 0xFFFF therefore also counts as expired.
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 < 1 ? 1 : 0);
            c.V0 = c.V0 << 2;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80017718(CpuContext c, IMemory m)
        {
        }

        /// <summary>
        /// Builds four halfwords on the stack and passes their address as A1 to 0x8007BBD4,
        /// followed by a call to 0x8007AF30.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80017720(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 32u;
            c.V1 = c.A0;
            m.WriteU32(c.SP + 24u, c.RA);
            // When bit 3 of the word at offset 4 is set, the data pointer skips ahead by the word
            // stored at offset 8. Otherwise the pointer is A0 plus 8.
            c.V0 = m.ReadU32(c.V1 + 4u);
            c.V0 = c.V0 >> 3;
            c.V0 = c.V0 & 1u;
            c.A0 = c.V1 + 8u;
            if (c.V0 != 0u)
            {
                c.V0 = m.ReadU32(c.V1 + 8u);
                c.A0 = c.A0 + c.V0;
            }
            // Only the low five bits of A1 are used. For example, A1 = 0x1A gives (10 << 6) = 640
            // and (16 << 4) = 256, and bits above bit 4 are dropped.
            c.V0 = c.A1 & 15u;
            c.V0 = c.V0 << 6;
            m.WriteU16(c.SP + 16u, (ushort)c.V0);
            c.V0 = c.A1 & 16u;
            c.V0 = c.V0 << 4;
            m.WriteU16(c.SP + 18u, (ushort)c.V0);
            c.V0 = (uint)m.ReadU16(c.A0 + 8u);
            m.WriteU16(c.SP + 20u, (ushort)c.V0);
            c.V0 = (uint)m.ReadU16(c.A0 + 10u);
            c.A1 = c.SP + 16u;
            m.WriteU16(c.SP + 22u, (ushort)c.V0);
            c.RA = 0x80017784u;
            Dispatcher.Call(c, m, 0x8007BBD4u);
            c.RA = 0x8001778Cu;
            Dispatcher.Call(c, m, 0x8007AF30u);
            c.RA = m.ReadU32(c.SP + 24u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Selects an action through a nine-entry table of code addresses. A0 is the entry index,
        /// A1 points to an input record, and A2 selects both a 20-byte slot at 0x800B1230 and a
        /// halfword at 0x8004BC04. Returns 1 only for the case that sets S3.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001779C(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 40u;
            c.T0 = c.A0;
            m.WriteU32(c.SP + 20u, c.S1);
            c.S1 = c.A2;
            m.WriteU32(c.SP + 28u, c.S3);
            // (A2 << 2) + A2, shifted left by 2, equals A2 * 20. For example, A2 = 3 selects the
            // slot at 0x800B1230 + 60.
            c.V1 = c.S1 << 2;
            c.V1 = c.V1 + c.S1;
            c.V1 = c.V1 << 2;
            c.V0 = 0x800B0000u;
            c.V0 = c.V0 + 0x1230u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.V1 + c.V0;
            c.A0 = 0x801D0000u;
            c.V0 = 0x80050000u;
            c.V0 = c.V0 - 0x43FCu;
            c.V1 = c.S1 << 1;
            c.V1 = c.V1 + c.V0;
            m.WriteU32(c.SP + 32u, c.RA);
            m.WriteU32(c.SP + 24u, c.S2);
            c.A3 = (uint)(short)m.ReadU16(c.A1 + 16u);
            c.A2 = m.ReadU32(c.A1);
            c.V0 = (uint)(short)m.ReadU16(c.V1);
            // S2 is the byte that func_80017400 stores at 0x801C98E0.
            c.S2 = (uint)m.ReadU8(c.A0 - 0x6720u);
            c.S3 = 0u;
            // Nothing is done, and the result is 0, when the halfword for A2 is negative. The same
            // happens when A0 is 9 or more; because the comparison is unsigned, a negative A0 also
            // falls outside the table.
            if ((int)c.V0 >= 0)
            {
                c.V0 = (uint)(c.T0 < 9u ? 1 : 0);
                bool inTable = c.V0 != 0u;
                c.V0 = 0x80020000u;
                if (inTable)
                {
                    c.V0 = c.V0 + 0x2C34u;
                    c.V1 = c.T0 << 2;
                    c.V1 = c.V1 + c.V0;
                    c.V0 = m.ReadU32(c.V1);
                    // Each case value is an entry of the table at 0x80022C34, so the switch picks
                    // the code for index A0.
                    switch (c.V0)
                    {
                        case 0x80017828u:
                            c.A0 = c.S0;
                            c.A1 = 0x80050000u;
                            c.A1 = c.A1 - 0x3718u;
                            c.RA = 0x80017838u;
                            // After the call to 0x80016394, offset 12 of the slot is set to the
                            // word at 0x8004BC5C + S2 * 4, plus 12 times the halfword at
                            // 0x8004BC16 + A2 * 2. For example, a halfword of 2 adds 24.
                            Dispatcher.Call(c, m, 0x80016394u);
                            c.A0 = 0x80050000u;
                            c.A0 = c.A0 - 0x43A4u;
                            c.A1 = c.S2 << 2;
                            c.V1 = 0x80050000u;
                            c.V1 = c.V1 - 0x43EAu;
                            c.V0 = c.S1 << 1;
                            c.V0 = c.V0 + c.V1;
                            c.V1 = (uint)(short)m.ReadU16(c.V0);
                            c.A1 = c.A1 + c.A0;
                            c.V0 = c.V1 << 1;
                            c.V0 = c.V0 + c.V1;
                            c.V1 = m.ReadU32(c.A1);
                            c.V0 = c.V0 << 2;
                            c.V0 = c.V0 + c.V1;
                            m.WriteU32(c.S0 + 12u, c.V0);
                            break;
                        case 0x80017878u:
                            m.WriteU16(c.S0 + 16u, (ushort)0);
                            break;
                        case 0x80017880u:
                            c.A0 = c.S0;
                            c.RA = 0x80017888u;
                            Dispatcher.Call(c, m, 0x800163C8u);
                            break;
                        case 0x80017890u:
                            c.V0 = (uint)(short)m.ReadU16(c.A2 + 36u);
                            c.V1 = (uint)(short)m.ReadU16(c.A2 + 20u);
                            c.V0 = c.V0 << 7;
                            if (c.V1 != 0u)
                            {
                                // Handles a quotient of int.MinValue by -1 directly, because that
                                // division would throw in C#. When the divisor is 0, LO is left as
                                // it was.
                                if (c.V0 == 0x80000000u && c.V1 == uint.MaxValue)
                                {
                                    c.LO = 0x80000000u;
                                    c.HI = 0u;
                                }
                                else
                                {
                                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                                }
                            }
                            c.V0 = c.LO;
                            long product = (long)(int)c.A3 * (long)(int)c.V0;
                            c.LO = (uint)product;
                            c.HI = (uint)(product >> 32);
                            c.V0 = (uint)(short)m.ReadU16(c.A2 + 6u);
                            c.V0 = c.V0 ^ c.S1;
                            // If the halfword at offset 6 equals A2, the scaled product is shifted
                            // right by 7, otherwise by 9. For example, inputs of 10 and 5 give 10
                            // * 128 / 5 = 256. With a multiplier of 64 the product is 16384, which
                            // yields 128 or 32.
                            c.A2 = (uint)(c.V0 < 1u ? 1 : 0);
                            c.V1 = c.LO;
                            c.A3 = (uint)((int)c.V1 >> 7);
                            if (c.A2 == 0u)
                            {
                                c.A3 = (uint)((int)c.V1 >> 9);
                            }
                            m.WriteU16(c.S0 + 18u, (ushort)c.A3);
                            c.V0 = (uint)(short)m.ReadU16(c.A1 + 12u);
                            c.V1 = (uint)(short)m.ReadU16(c.A1 + 14u);
                            c.A0 = c.S0;
                            m.WriteU16(c.A0 + 4u, (ushort)c.V0);
                            m.WriteU16(c.A0 + 6u, (ushort)c.V1);
                            c.A1 = m.ReadU32(c.A1 + 4u);
                            c.RA = 0x800178F4u;
                            Dispatcher.Call(c, m, 0x80016410u);
                            break;
                        case 0x800178FCu:
                            c.V0 = 12u;
                            m.WriteU16(c.S0 + 16u, (ushort)c.V0);
                            break;
                        // This is the only case that makes the method return 1.
                        case 0x80017908u:
                            c.S3 = 1u;
                            break;
                        case 0x8001790Cu:
                            break;
                        default:
                            Dispatcher.Call(c, m, c.V0);
                            return;
                    }
                }
            }
            c.V0 = c.S3;
            c.RA = m.ReadU32(c.SP + 32u);
            c.S3 = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 40u;
        }

        /// <summary>
        /// Resets the shared fields: 0 at 0x8004BC00 and 0x800B122C, and 16 at 0x8004BC02 and
        /// 0x800B122E. After calling 0x8006CDCC, it clears the word at 0x800B1228.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001792C(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 24u;
            c.V0 = 0x80050000u;
            m.WriteU16(c.V0 - 0x4400u, (ushort)0);
            c.V0 = 0x80050000u;
            c.V1 = 16u;
            m.WriteU16(c.V0 - 0x43FEu, (ushort)c.V1);
            c.V0 = 0x800B0000u;
            m.WriteU16(c.V0 + 0x122Cu, (ushort)0);
            c.V0 = 0x800B0000u;
            c.A0 = 0x80050000u;
            // A1 is 0x8001779C, the entry address of func_8001779C, and it is passed to 0x8006CDCC
            // together with the block at 0x8004BC28.
            c.A1 = 0x80010000u;
            c.A0 = c.A0 - 0x43D8u;
            c.A1 = c.A1 + 0x779Cu;
            c.A2 = 0u;
            m.WriteU32(c.SP + 16u, c.RA);
            m.WriteU16(c.V0 + 0x122Eu, (ushort)c.V1);
            c.RA = 0x80017970u;
            Dispatcher.Call(c, m, 0x8006CDCCu);
            c.RA = m.ReadU32(c.SP + 16u);
            c.V0 = 0x800B0000u;
            m.WriteU32(c.V0 + 0x1228u, 0u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Advances the state at 0x800B122C once per call, updates the level at 0x8004BC00 and the
        /// idle count at 0x800B1228, and calls 0x8006CFC4. Returns 4 once the countdown at
        /// 0x8004BC02 has gone negative, and 0 otherwise.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80017984(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 40u;
            m.WriteU32(c.SP + 20u, c.S1);
            c.S1 = c.A0;
            c.V0 = 0x800B0000u;
            m.WriteU32(c.SP + 32u, c.S4);
            c.S4 = 0u;
            c.A2 = 0x800B0000u;
            c.V0 = m.ReadU32(c.V0 - 0x7298u);
            c.V1 = (uint)(short)m.ReadU16(c.A2 + 0x122Cu);
            c.A1 = 1u;
            m.WriteU32(c.SP + 36u, c.RA);
            m.WriteU32(c.SP + 28u, c.S3);
            m.WriteU32(c.SP + 24u, c.S2);
            m.WriteU32(c.SP + 16u, c.S0);
            c.S3 = c.V0 + 420u;
            bool increment = false;
            bool decrement = false;
            // State 1 raises the level. State 2 lowers it. State 0 raises it and also runs the
            // countdown at 0x800B122E. Negative states and states above 2 leave the level alone.
            if (c.V1 == c.A1)
            {
                increment = true;
            }
            else
            {
                c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                bool low = c.V0 != 0u;
                c.V0 = 2u;
                if (!low)
                {
                    decrement = c.V1 == c.V0;
                    c.V1 = 0x80050000u;
                }
                else
                {
                    increment = c.V1 == 0u;
                    c.V1 = 0x800B0000u;
                    // Starting from the 16 set by func_8001792C, the sixteenth call in state 0
                    // brings this countdown to 0. That call switches the state to 1, calls
                    // 0x8006CE70, and stores 0xFFFF at offset 28 of the block at 0x8004BC28.
                    if (increment)
                    {
                        c.V0 = (uint)m.ReadU16(c.V1 + 0x122Eu);
                        c.V0 = c.V0 - 1u;
                        m.WriteU16(c.V1 + 0x122Eu, (ushort)c.V0);
                        c.V0 = c.V0 << 16;
                        bool expired = c.V0 == 0u;
                        c.V1 = 0x80050000u;
                        if (expired)
                        {
                            c.S0 = 0x80050000u;
                            c.S0 = c.S0 - 0x43D8u;
                            c.A0 = c.S0;
                            m.WriteU16(c.A2 + 0x122Cu, (ushort)c.A1);
                            c.RA = 0x80017A20u;
                            Dispatcher.Call(c, m, 0x8006CE70u);
                            c.V0 = uint.MaxValue;
                            m.WriteU16(c.S0 + 28u, (ushort)c.V0);
                        }
                    }
                }
            }
            // The level rises by one per call and is held at 12. For example, 12 becomes 13 and is
            // written back as 12.
            if (increment)
            {
                c.V1 = 0x80050000u;
                c.V0 = (uint)m.ReadU16(c.V1 - 0x4400u);
                c.V0 = c.V0 + 1u;
                m.WriteU16(c.V1 - 0x4400u, (ushort)c.V0);
                c.V0 = c.V0 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = (uint)((int)c.V0 < 13 ? 1 : 0);
                bool capped = c.V0 == 0u;
                c.V0 = 12u;
                if (capped)
                {
                    m.WriteU16(c.V1 - 0x4400u, (ushort)c.V0);
                }
            }
            else if (decrement)
            {
                c.V0 = (uint)m.ReadU16(c.V1 - 0x4400u);
                c.V0 = c.V0 - 1u;
                m.WriteU16(c.V1 - 0x4400u, (ushort)c.V0);
                c.V0 = c.V0 << 16;
                if ((int)c.V0 < 0)
                {
                    m.WriteU16(c.V1 - 0x4400u, (ushort)0);
                }
                c.V1 = 0x80050000u;
                c.V0 = (uint)m.ReadU16(c.V1 - 0x43FEu);
                c.V0 = c.V0 - 1u;
                m.WriteU16(c.V1 - 0x43FEu, (ushort)c.V0);
                c.V0 = c.V0 << 16;
                if ((int)c.V0 < 0)
                {
                    c.S4 = 4u;
                }
            }
            // A nonzero word at the pointer plus 420 resets the idle count. Each call that reads
            // zero increments the count, and the call that brings it to 901 calls 0x8006CED8,
            // switches the state to 2, and stores 6 at 0x801EF5F3.
            c.V0 = m.ReadU32(c.S3);
            bool idle = c.V0 == 0u;
            c.V0 = 0x800B0000u;
            if (!idle)
            {
                m.WriteU32(c.V0 + 0x1228u, 0u);
            }
            else
            {
                c.V1 = 0x800B0000u;
                c.V0 = m.ReadU32(c.V1 + 0x1228u);
                c.V0 = c.V0 + 1u;
                m.WriteU32(c.V1 + 0x1228u, c.V0);
                c.V0 = (uint)((int)c.V0 < 901 ? 1 : 0);
                c.A0 = 0x80050000u;
                if (c.V0 == 0u)
                {
                    c.A0 = c.A0 - 0x43D8u;
                    c.RA = 0x80017ADCu;
                    Dispatcher.Call(c, m, 0x8006CED8u);
                    c.V1 = 0x800B0000u;
                    c.V0 = 2u;
                    m.WriteU16(c.V1 + 0x122Cu, (ushort)c.V0);
                    c.V1 = 0x801F0000u;
                    c.V0 = 6u;
                    m.WriteU8(c.V1 - 0xA0Du, (byte)c.V0);
                }
            }
            c.V0 = 0x80050000u;
            // With a zero argument, 0x8006CFC4 receives 0 in A1 instead of the pointer plus 420.
            if (c.S1 == 0u)
            {
                c.S3 = 0u;
            }
            c.S1 = c.V0 - 0x43D8u;
            c.A0 = c.S1;
            // The halfword at offset 6 is captured before the two calls, so that a -3 result can
            // tell whether those calls changed it.
            c.S2 = (uint)(short)m.ReadU16(c.S1 + 6u);
            c.A1 = c.S3;
            c.RA = 0x80017B14u;
            Dispatcher.Call(c, m, 0x8006CFC4u);
            c.A0 = c.S1;
            c.A1 = 1u;
            c.S0 = c.V0;
            c.A2 = 7u;
            c.RA = 0x80017B28u;
            Dispatcher.Call(c, m, 0x8006D4B0u);
            c.V0 = 0xFFFFFFFDu;
            if (c.S0 == c.V0)
            {
                c.V0 = (uint)((int)c.S0 < -2 ? 1 : 0);
                c.V0 = (uint)(short)m.ReadU16(c.S1 + 6u);
                bool changed = c.S2 != c.V0;
                c.V0 = c.S4;
                if (changed)
                {
                    c.A0 = 6u;
                    c.RA = 0x80017B74u;
                    Dispatcher.Call(c, m, 0x80060840u);
                    c.V0 = c.S4;
                }
            }
            else
            {
                c.V0 = (uint)((int)c.S0 < -2 ? 1 : 0);
                bool below = c.V0 != 0u;
                c.V0 = 0xFFFFFFFCu;
                // Same test as in func_80017400: the branch runs for results of 0 or more and for
                // results of -5 or less.
                bool confirmed = below ? c.S0 != c.V0 : (int)c.S0 >= 0;
                c.V0 = c.S4;
                if (confirmed)
                {
                    c.A0 = 3u;
                    c.RA = 0x80017B84u;
                    Dispatcher.Call(c, m, 0x80060840u);
                    c.A0 = 0x80050000u;
                    c.A0 = c.A0 - 0x43D8u;
                    c.RA = 0x80017B90u;
                    Dispatcher.Call(c, m, 0x8006CED8u);
                    c.V1 = 0x800B0000u;
                    c.V0 = 2u;
                    m.WriteU16(c.V1 + 0x122Cu, (ushort)c.V0);
                    c.V0 = 0x801F0000u;
                    // 0x801EF5F0 + 3 is the byte the idle timeout sets to 6. Here that byte
                    // receives the low byte of the halfword at 0x8004BC04 + S0 * 2, and offset 17
                    // records bit 16 of the word at S3.
                    c.A0 = c.V0 - 0xA10u;
                    m.WriteU8(c.A0 + 17u, (byte)0);
                    c.V0 = m.ReadU32(c.S3);
                    c.V1 = 0x10000u;
                    c.V0 = c.V0 & c.V1;
                    bool flagged = c.V0 != 0u;
                    c.V0 = 1u;
                    if (flagged)
                    {
                        m.WriteU8(c.A0 + 17u, (byte)c.V0);
                    }
                    c.V0 = 0x80050000u;
                    c.V0 = c.V0 - 0x43FCu;
                    c.V1 = c.S0 << 1;
                    c.V1 = c.V1 + c.V0;
                    c.V0 = (uint)m.ReadU8(c.V1);
                    m.WriteU8(c.A0 + 3u, (byte)c.V0);
                    c.V0 = c.S4;
                }
            }
            // V0 already holds S4 on every path, so the method returns 4 or 0.
            c.RA = m.ReadU32(c.SP + 36u);
            c.S4 = m.ReadU32(c.SP + 32u);
            c.S3 = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 40u;
        }

    }

}
