/*
 * These methods work on a shared CpuContext register set and an IMemory. Arguments travel in
 * A0–A3, callee state is saved in a stack frame carved from SP, and every outside call goes
 * through Dispatcher.Call with RA set first. func_800222B8 ticks three counters, runs fixed calls
 * on records near base 2148466688, polls two slots through target 2147618212, and may dispatch
 * per-slot work to func_80022074 with a slot index and that slot's state byte. func_80022674
 * prepares the same record arrays with fixed values, and func_800228C0 stores two halfwords beside
 * the slot bytes. All shared state lives in memory: the slot bytes at base+14696 and base+14702, a
 * counter block reached through offset 456 of the first argument, and record arrays indexed by
 * slot with strides of 44, 32, 52 and 152 bytes.
 */
using System.Buffers.Binary;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Runs per-slot work chosen by the signed state byte at A1, with A0 as the slot index;
        /// func_800222B8 passes 0 with base+14696 and 1 with base+14702. S0–S3 and RA are saved in
        /// a 40-byte frame and restored at the end on every path except the default one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80022074(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 40u;
            m.WriteU32(c.SP + 24u, c.S2);
            c.S2 = c.A1;
            m.WriteU32(c.SP + 32u, c.RA);
            m.WriteU32(c.SP + 28u, c.S3);
            m.WriteU32(c.SP + 20u, c.S1);
            m.WriteU32(c.SP + 16u, c.S0);
            // The byte is sign-extended, so a stored 200 becomes a huge unsigned value and fails
            // the unsigned "< 9" test just as 9 does; only 0 through 8 reach the table.
            c.V1 = (uint)(sbyte)m.ReadU8(c.S2);
            c.V0 = (uint)(c.V1 < 9u ? 1 : 0);
            if (c.V0 == 0u) {
                c.S1 = c.A0;
            } else {
                c.S1 = c.A0;
                // The entry address is 2147614720 + 29692 + 4*byte, so byte 3 reads 12 bytes past
                // the table start. The word read there is matched against the case labels, so the
                // table contents in memory decide which work runs.
                c.V0 = 2147614720u;
                c.V0 = c.V0 + 29692u;
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = m.ReadU32(c.V1);
                // Switch table (exact)
                uint func_80022074_st0 = c.V0;
                switch (func_80022074_st0) {
                    // Calls 2147596272 on the 32-byte record at 2147811328-80 + 32*slot, and only
                    // while the halfword at A1+4 is zero; slot 1 gives offset 32, the second
                    // record func_80022674 prepares.
                    case 2147623108u:
                        c.V0 = (uint)(short)m.ReadU16(c.S2 + 4u);
                        if (c.V0 != 0u) {
                            c.V0 = c.S1 << 5;
                        } else {
                            c.V0 = c.S1 << 5;
                            c.A0 = 2147811328u;
                            c.A0 = c.A0 - 80u;
                            c.A0 = c.V0 + c.A0;
                            c.RA = 2147623140u;
                            Dispatcher.Call(c, m, 2147596272u);
                        }
                        break;
                    // Builds the 2147929816 argument as 2147811328+148 + 104*slot + 52*h, where h
                    // is the signed halfword at 2149318656+13136+160 + 2*slot. For slot 1 and h =
                    // 1 that is 104 + 52 = 156, the fourth 52-byte record func_80022674 sets up.
                    // Runs only while the halfword at A1+4 is zero.
                    case 2147623148u:
                        c.V0 = (uint)(short)m.ReadU16(c.S2 + 4u);
                        if (c.V0 != 0u) {
                            c.V0 = 2149318656u;
                        } else {
                            c.V0 = 2149318656u;
                            c.A0 = c.S1 << 1;
                            c.V1 = c.A0 + c.S1;
                            c.V1 = c.V1 << 2;
                            c.V1 = c.V1 + c.S1;
                            c.V0 = c.V0 + 13136u;
                            c.A0 = c.A0 + c.V0;
                            c.V0 = (uint)(short)m.ReadU16(c.A0 + 160u);
                            c.V1 = c.V1 << 3;
                            c.A0 = c.V0 << 1;
                            c.A0 = c.A0 + c.V0;
                            c.A0 = c.A0 << 2;
                            c.A0 = c.A0 + c.V0;
                            c.A0 = c.A0 << 2;
                            c.V0 = 2147811328u;
                            c.V0 = c.V0 + 148u;
                            c.A0 = c.A0 + c.V0;
                            c.A0 = c.V1 + c.A0;
                            c.RA = 2147623236u;
                            Dispatcher.Call(c, m, 2147929816u);
                        }
                        break;
                    case 2147623244u:
                        // S3 = 3*slot is kept for a later offset. S0 = 44*slot: 3*slot, times 4 is
                        // 12*slot, minus slot is 11*slot, times 4 is 44*slot. Slot 1 therefore
                        // gives base+6572, the second 44-byte record after base+6528.
                        c.V0 = c.S1 << 1;
                        c.S3 = c.V0 + c.S1;
                        c.V0 = c.S3 << 2;
                        c.V0 = c.V0 - c.S1;
                        c.S0 = c.V0 << 2;
                        c.A0 = 2148466688u;
                        c.A0 = c.A0 + 6528u;
                        c.A0 = c.S0 + c.A0;
                        c.RA = 2147623280u;
                        Dispatcher.Call(c, m, 2147590540u);
                        // The halfword at A1+4 is read only after the first call, so only the
                        // 2147590540 call is unconditional in this case; the two calls after it
                        // run only while that halfword is zero.
                        c.V0 = (uint)(short)m.ReadU16(c.S2 + 4u);
                        if (c.V0 != 0u) {
                            break;
                        }
                        c.A0 = 2148466688u;
                        c.A0 = c.A0 + 6616u;
                        c.A0 = c.S0 + c.A0;
                        c.RA = 2147623312u;
                        Dispatcher.Call(c, m, 2147600512u);
                        // 3*slot shifted left by 3, plus slot, is 25*slot; shifted left by 7 that
                        // gives 3200*slot. Slot 1 hands 2147586576 the address base+7144+3200.
                        c.V0 = c.S3 << 3;
                        c.V0 = c.V0 + c.S1;
                        c.V0 = c.V0 << 7;
                        c.A0 = 2148466688u;
                        c.A0 = c.A0 + 7144u;
                        c.A0 = c.V0 + c.A0;
                        c.RA = 2147623340u;
                        Dispatcher.Call(c, m, 2147586576u);
                        break;
                    // Makes the same first two calls without the A1+4 test, then calls 2147593308
                    // on a 152-byte record at base+13544 + 152*slot (slot times 5, times 4, minus
                    // slot, times 8). Slot 1 gives base+13696, which func_800222B8 also passes to
                    // 2147593204.
                    case 2147623348u:
                        c.S0 = c.S1 << 1;
                        c.S0 = c.S0 + c.S1;
                        c.S0 = c.S0 << 2;
                        c.S0 = c.S0 - c.S1;
                        c.S0 = c.S0 << 2;
                        c.A0 = 2148466688u;
                        c.A0 = c.A0 + 6528u;
                        c.A0 = c.S0 + c.A0;
                        c.RA = 2147623384u;
                        Dispatcher.Call(c, m, 2147590540u);
                        c.A0 = 2148466688u;
                        c.A0 = c.A0 + 6616u;
                        c.A0 = c.S0 + c.A0;
                        c.RA = 2147623400u;
                        Dispatcher.Call(c, m, 2147600512u);
                        c.A0 = c.S1 << 2;
                        c.A0 = c.A0 + c.S1;
                        c.A0 = c.A0 << 2;
                        c.A0 = c.A0 - c.S1;
                        c.A0 = c.A0 << 3;
                        c.V0 = 2148466688u;
                        c.V0 = c.V0 + 13544u;
                        c.A0 = c.A0 + c.V0;
                        c.RA = 2147623520u;
                        Dispatcher.Call(c, m, 2147593308u);
                        break;
                    // Differs from the 2147623348 case only in its third array, base+13848 +
                    // 152*slot; both cases load RA with 2147623520.
                    case 2147623432u:
                        c.S0 = c.S1 << 1;
                        c.S0 = c.S0 + c.S1;
                        c.S0 = c.S0 << 2;
                        c.S0 = c.S0 - c.S1;
                        c.S0 = c.S0 << 2;
                        c.A0 = 2148466688u;
                        c.A0 = c.A0 + 6528u;
                        c.A0 = c.S0 + c.A0;
                        c.RA = 2147623468u;
                        Dispatcher.Call(c, m, 2147590540u);
                        c.A0 = 2148466688u;
                        c.A0 = c.A0 + 6616u;
                        c.A0 = c.S0 + c.A0;
                        c.RA = 2147623484u;
                        Dispatcher.Call(c, m, 2147600512u);
                        c.A0 = c.S1 << 2;
                        c.A0 = c.A0 + c.S1;
                        c.A0 = c.A0 << 2;
                        c.A0 = c.A0 - c.S1;
                        c.A0 = c.A0 << 3;
                        c.V0 = 2148466688u;
                        c.V0 = c.V0 + 13848u;
                        c.A0 = c.A0 + c.V0;
                        c.RA = 2147623520u;
                        Dispatcher.Call(c, m, 2147593308u);
                        break;
                    // Makes only the two 44-byte record calls, at base+6528 and base+6616 plus
                    // 44*slot. Since 6616 is 88 bytes past 6528, slot 1 reaches 6572 and then
                    // 6660.
                    case 2147623528u:
                        c.S0 = c.S1 << 1;
                        c.S0 = c.S0 + c.S1;
                        c.S0 = c.S0 << 2;
                        c.S0 = c.S0 - c.S1;
                        c.S0 = c.S0 << 2;
                        c.A0 = 2148466688u;
                        c.A0 = c.A0 + 6528u;
                        c.A0 = c.S0 + c.A0;
                        c.RA = 2147623564u;
                        Dispatcher.Call(c, m, 2147590540u);
                        c.A0 = 2148466688u;
                        c.A0 = c.A0 + 6616u;
                        c.A0 = c.S0 + c.A0;
                        c.RA = 2147623580u;
                        Dispatcher.Call(c, m, 2147600512u);
                        break;
                    // A table word that matches no label is passed to Dispatcher.Call as the
                    // target, and the method returns at once, so the restores below do not run on
                    // this path.
                    default:
                        Dispatcher.Call(c, m, c.V0);
                        return;
                }
            }
            // Reached by an out-of-range byte and by all six matched cases.
            c.RA = m.ReadU32(c.SP + 32u);
            c.S3 = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 40u;
        }

        /// <summary>
        /// Per-call driver for the object at A0 (kept in S4), with A1 forwarded to the slot poll.
        /// The result in V0 is the word at SP+16: 0 by default, 2 when the poll branch fires, 1
        /// when the both-slots branch fires. Ten registers are saved in a 64-byte frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800222B8(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 64u;
            m.WriteU32(c.SP + 40u, c.S4);
            c.S4 = c.A0;
            m.WriteU32(c.SP + 32u, c.S2);
            c.S2 = c.A1;
            c.A0 = 2147811328u;
            m.WriteU32(c.SP + 60u, c.RA);
            m.WriteU32(c.SP + 56u, c.FP);
            m.WriteU32(c.SP + 52u, c.S7);
            m.WriteU32(c.SP + 48u, c.S6);
            m.WriteU32(c.SP + 44u, c.S5);
            m.WriteU32(c.SP + 36u, c.S3);
            m.WriteU32(c.SP + 28u, c.S1);
            m.WriteU32(c.SP + 24u, c.S0);
            // S3 points to a counter block read from offset 456 of the object; the words at +20,
            // +24 and +28 are down-counters handled below.
            c.S3 = m.ReadU32(c.S4 + 456u);
            c.A0 = c.A0 - 540u;
            c.RA = 2147623676u;
            Dispatcher.Call(c, m, 2147925176u);
            // The +24 counter is decremented only while it is positive (signed), so 3 is stored as
            // 2. Zero, and the -1 written near the end of this method, stay as they are.
            // func_80022674 tests the +24 word of the block at offset 456 of its own first
            // argument for zero.
            c.V0 = m.ReadU32(c.S3 + 24u);
            if ((int)c.V0 <= 0) {
                m.WriteU32(c.SP + 16u, 0u);
            } else {
                m.WriteU32(c.SP + 16u, 0u);
                c.V0 = c.V0 - 1u;
                m.WriteU32(c.S3 + 24u, c.V0);
            }
            // The +20 and +28 counters tick the same way. Their action runs only on the call that
            // takes them from 1 to 0, because at 0 or below V0-1 is computed but never stored.
            c.V0 = m.ReadU32(c.S3 + 20u);
            if ((int)c.V0 <= 0) {
                c.V0 = c.V0 - 1u;
            } else {
                c.V0 = c.V0 - 1u;
                if (c.V0 != 0u) {
                    m.WriteU32(c.S3 + 20u, c.V0);
                } else {
                    m.WriteU32(c.S3 + 20u, c.V0);
                    c.S0 = 2148466688u;
                    c.S0 = c.S0 + 6008u;
                    c.A0 = c.S0;
                    // uint.MaxValue passes all bits set (-1 as signed) to 2147590388 for both
                    // records, base+6008 and base+6052.
                    c.A1 = uint.MaxValue;
                    c.RA = 2147623744u;
                    Dispatcher.Call(c, m, 2147590388u);
                    c.A0 = c.S0 + 44u;
                    c.A1 = uint.MaxValue;
                    c.RA = 2147623756u;
                    Dispatcher.Call(c, m, 2147590388u);
                    c.S0 = 2148466688u;
                    c.S0 = c.S0 + 5952u;
                    c.A0 = c.S0;
                    c.RA = 2147623772u;
                    Dispatcher.Call(c, m, 2147557144u);
                    c.A0 = c.S0 + 28u;
                    c.RA = 2147623780u;
                    Dispatcher.Call(c, m, 2147557144u);
                }
            }
            c.V0 = m.ReadU32(c.S3 + 28u);
            if ((int)c.V0 <= 0) {
                c.V0 = c.V0 - 1u;
            } else {
                c.V0 = c.V0 - 1u;
                if (c.V0 != 0u) {
                    m.WriteU32(c.S3 + 28u, c.V0);
                } else {
                    m.WriteU32(c.S3 + 28u, c.V0);
                    c.V0 = 2148466688u;
                    // Slot 0's byte at base+14696 picks the record. A value of 7 picks base+13848,
                    // the array of func_80022074's 2147623432 case; any other value picks
                    // base+13544, the 2147623348 case's array. Slot 1 repeats this with base+14702
                    // and both arrays shifted by 152 bytes.
                    c.V1 = (uint)(sbyte)m.ReadU8(c.V0 + 14696u);
                    c.V0 = 7u;
                    if (c.V1 != c.V0) {
                        c.A0 = 2148466688u;
                        c.A0 = 2148466688u;
                        c.A0 = c.A0 + 13544u;
                    } else {
                        c.A0 = 2148466688u;
                        c.A0 = c.A0 + 13848u;
                    }
                    c.RA = 2147623848u;
                    Dispatcher.Call(c, m, 2147593204u);
                    c.V0 = 2148466688u;
                    c.V1 = (uint)(sbyte)m.ReadU8(c.V0 + 14702u);
                    c.V0 = 7u;
                    if (c.V1 == c.V0) {
                        c.A0 = 2148466688u;
                        c.A0 = c.A0 + 14000u;
                    } else {
                        c.A0 = 2148466688u;
                        c.A0 = c.A0 + 13696u;
                    }
                    // S0 is set before the call and used after it as the base for the 2147600444
                    // calls on base+6616 and base+6660.
                    c.S0 = 2148466688u;
                    c.RA = 2147623896u;
                    Dispatcher.Call(c, m, 2147593204u);
                    c.S0 = c.S0 + 6616u;
                    c.A0 = c.S0;
                    c.RA = 2147623908u;
                    Dispatcher.Call(c, m, 2147600444u);
                    c.A0 = c.S0 + 44u;
                    c.RA = 2147623916u;
                    Dispatcher.Call(c, m, 2147600444u);
                }
            }
            // Runs on every call. FP keeps base+6008, S6 keeps slot 0's byte address base+14696,
            // and S5 keeps slot 1's byte base+14702, all reused by the branches below.
            c.V0 = 2148466688u;
            c.FP = c.V0 + 6008u;
            c.A0 = c.FP;
            c.RA = 2147623932u;
            Dispatcher.Call(c, m, 2147590596u);
            c.A0 = 2148466688u;
            c.A0 = c.A0 + 6052u;
            c.S7 = 2148466688u;
            c.RA = 2147623948u;
            Dispatcher.Call(c, m, 2147590596u);
            c.A0 = 2148466688u;
            c.A0 = c.A0 + 5952u;
            c.S6 = c.S7 + 14696u;
            c.RA = 2147623964u;
            Dispatcher.Call(c, m, 2147557172u);
            c.A0 = 2148466688u;
            c.A0 = c.A0 + 5980u;
            c.S5 = c.S6 + 6u;
            c.RA = 2147623980u;
            Dispatcher.Call(c, m, 2147557172u);
            c.A0 = 2148466688u;
            c.A0 = c.A0 + 6528u;
            c.RA = 2147623996u;
            Dispatcher.Call(c, m, 2147590596u);
            c.A0 = 2148466688u;
            c.A0 = c.A0 + 6572u;
            c.RA = 2147624012u;
            Dispatcher.Call(c, m, 2147590596u);
            // Polls each slot through 2147618212 with the object, A1, the slot index and the slot
            // byte address. The result for slot 0 goes to S1 and the result for slot 1 to S0.
            c.A0 = c.S4;
            c.A1 = c.S2;
            c.A2 = 0u;
            c.A3 = c.S6;
            c.RA = 2147624032u;
            Dispatcher.Call(c, m, 2147618212u);
            c.S1 = c.V0;
            c.A0 = c.S4;
            c.A1 = c.S2;
            c.A2 = 1u;
            c.A3 = c.S5;
            c.RA = 2147624056u;
            Dispatcher.Call(c, m, 2147618212u);
            c.S0 = c.V0;
            // The tests use bitwise XOR with 1 and AND, so they act as logic only for results 0 or
            // 1. Slot 0 is dispatched for the pair (1, 0) and slot 1 for (0, 1). The branch below
            // fires for every pair except (1, 1), so (0, 0) dispatches neither slot but still
            // fires it.
            c.S2 = c.S0 ^ 1u;
            c.V0 = c.S1 & c.S2;
            if (c.V0 == 0u) {
                c.A0 = 0u;
            } else {
                // 2147623028 written in hex is the number in func_80022074's name; A0 is the slot
                // index and A1 is that slot's byte address.
                c.A0 = 0u;
                c.A1 = c.S6;
                c.RA = 2147624084u;
                Dispatcher.Call(c, m, 2147623028u);
            }
            c.S1 = c.S1 ^ 1u;
            c.V0 = c.S0 & c.S1;
            if (c.V0 == 0u) {
                c.A0 = 1u;
            } else {
                c.A0 = 1u;
                c.A1 = c.S5;
                c.RA = 2147624108u;
                Dispatcher.Call(c, m, 2147623028u);
            }
            c.V0 = c.S1 | c.S2;
            if (c.V0 != 0u) {
                c.A0 = 4u;
                c.RA = 2147624128u;
                Dispatcher.Call(c, m, 2147878976u);
                // Sets the result to 2 and, after the record calls, writes 9 to both slot bytes.
                // The both-slots test further on looks for 4 or 8, so it cannot fire in the same
                // call.
                c.T0 = 2u;
                c.A0 = c.FP;
                m.WriteU32(c.SP + 16u, c.T0);
                c.RA = 2147624144u;
                Dispatcher.Call(c, m, 2147590540u);
                c.A0 = 2148466688u;
                c.A0 = c.A0 + 6052u;
                c.RA = 2147624160u;
                Dispatcher.Call(c, m, 2147590540u);
                c.A0 = 2148466688u;
                c.A0 = c.A0 + 5952u;
                c.RA = 2147624176u;
                Dispatcher.Call(c, m, 2147557152u);
                c.A0 = 2148466688u;
                c.A0 = c.A0 + 5980u;
                c.RA = 2147624192u;
                Dispatcher.Call(c, m, 2147557152u);
                c.V0 = 2147811328u;
                c.V0 = c.V0 - 540u;
                // The halfword at offset 16 of the 2147811328-540 block is complemented into
                // offset 18, truncated to 16 bits: 5 becomes 65530.
                c.V1 = (uint)m.ReadU16(c.V0 + 16u);
                c.A0 = c.S4 + 572u;
                c.V1 = ~(0u | c.V1);
                m.WriteU16(c.V0 + 18u, (ushort)c.V1);
                c.RA = 2147624220u;
                Dispatcher.Call(c, m, 2147577504u);
                c.A0 = c.S4 + 616u;
                c.RA = 2147624228u;
                Dispatcher.Call(c, m, 2147577504u);
                c.A0 = m.ReadU32(c.S4 + 552u);
                c.A1 = c.S4;
                c.RA = 2147624240u;
                Dispatcher.Call(c, m, 2147575272u);
                c.A0 = m.ReadU32(c.S4 + 556u);
                c.A1 = c.S4;
                c.RA = 2147624252u;
                Dispatcher.Call(c, m, 2147575272u);
                // 9 lies outside the 0–8 range func_80022074 sends through its table.
                c.V0 = 9u;
                m.WriteU8(c.S7 + 14696u, (byte)c.V0);
                m.WriteU8(c.S6 + 6u, (byte)c.V0);
            }
            // Both bytes are read again after any write of 9. Each XOR is zero only on an exact
            // match and "< 1" turns that into 1, so bytes 4 and 8 fire the branch while 4 and 7 do
            // not.
            c.V0 = (uint)(sbyte)m.ReadU8(c.S7 + 14696u);
            c.V1 = (uint)(sbyte)m.ReadU8(c.S6 + 6u);
            c.A0 = c.V0 ^ 8u;
            c.A0 = (uint)(c.A0 < 1u ? 1 : 0);
            c.V0 = c.V0 ^ 4u;
            c.V0 = (uint)(c.V0 < 1u ? 1 : 0);
            c.S1 = c.A0 | c.V0;
            c.V0 = c.V1 ^ 8u;
            c.V0 = (uint)(c.V0 < 1u ? 1 : 0);
            c.V1 = c.V1 ^ 4u;
            c.V1 = (uint)(c.V1 < 1u ? 1 : 0);
            c.S0 = c.V0 | c.V1;
            c.V0 = c.S1 & c.S0;
            if (c.V0 == 0u) {
                c.A0 = c.FP;
            } else {
                c.A0 = c.FP;
                c.V0 = 9u;
                m.WriteU8(c.S7 + 14696u, (byte)c.V0);
                m.WriteU8(c.S6 + 6u, (byte)c.V0);
                c.RA = 2147624340u;
                Dispatcher.Call(c, m, 2147590540u);
                c.A0 = 2148466688u;
                c.A0 = c.A0 + 6052u;
                c.S0 = 2148466688u;
                c.RA = 2147624356u;
                Dispatcher.Call(c, m, 2147590540u);
                c.A0 = 2148466688u;
                c.A0 = c.A0 + 5952u;
                c.S0 = c.S0 + 6616u;
                c.RA = 2147624372u;
                Dispatcher.Call(c, m, 2147557152u);
                c.A0 = 2148466688u;
                c.A0 = c.A0 + 5980u;
                c.RA = 2147624388u;
                Dispatcher.Call(c, m, 2147557152u);
                c.A0 = 2148466688u;
                c.A0 = c.A0 + 6528u;
                c.RA = 2147624404u;
                Dispatcher.Call(c, m, 2147590540u);
                c.A0 = 2148466688u;
                c.A0 = c.A0 + 6572u;
                c.RA = 2147624420u;
                Dispatcher.Call(c, m, 2147590540u);
                c.A0 = c.S0;
                c.V1 = 2147811328u;
                c.V1 = c.V1 - 540u;
                c.V0 = (uint)m.ReadU16(c.V1 + 16u);
                // Sets the result to 1. This path also stores -1 in the +24 counter, which the top
                // of this method then leaves unchanged and func_80022674's zero test treats as
                // non-zero.
                c.T0 = 1u;
                m.WriteU32(c.SP + 16u, c.T0);
                c.V0 = ~(0u | c.V0);
                m.WriteU16(c.V1 + 18u, (ushort)c.V0);
                c.RA = 2147624456u;
                Dispatcher.Call(c, m, 2147600512u);
                c.A0 = c.S0 + 44u;
                c.RA = 2147624464u;
                Dispatcher.Call(c, m, 2147600512u);
                c.A0 = c.S4 + 572u;
                c.RA = 2147624472u;
                Dispatcher.Call(c, m, 2147577504u);
                c.A0 = c.S4 + 616u;
                c.RA = 2147624480u;
                Dispatcher.Call(c, m, 2147577504u);
                c.A0 = 3u;
                c.V0 = uint.MaxValue;
                m.WriteU32(c.S3 + 24u, c.V0);
                c.RA = 2147624496u;
                Dispatcher.Call(c, m, 2147878976u);
                c.A0 = c.S4;
                c.A1 = 2147811328u;
                c.A1 = c.A1 + 9480u;
                c.RA = 2147624512u;
                // Ends by passing the object and the address 2147811328+9480 to 2147571648.
                Dispatcher.Call(c, m, 2147571648u);
            }
            // The result word at SP+16 is loaded into V0 before the frame is released.
            c.V0 = m.ReadU32(c.SP + 16u);
            c.RA = m.ReadU32(c.SP + 60u);
            c.FP = m.ReadU32(c.SP + 56u);
            c.S7 = m.ReadU32(c.SP + 52u);
            c.S6 = m.ReadU32(c.SP + 48u);
            c.S5 = m.ReadU32(c.SP + 44u);
            c.S4 = m.ReadU32(c.SP + 40u);
            c.S3 = m.ReadU32(c.SP + 36u);
            c.S2 = m.ReadU32(c.SP + 32u);
            c.S1 = m.ReadU32(c.SP + 28u);
            c.S0 = m.ReadU32(c.SP + 24u);
            c.SP = c.SP + 64u;
        }

        /// <summary>
        /// Prepares the shared records for the object at A0 (kept in S6). S5 is the word at offset
        /// 8 of the block at A1, and S3 = S5+8 goes to most calls. Halfword pairs at +16 and +18 of
        /// 44-byte records are filled before each 2147590688 call, and two four-halfword blocks are
        /// built on the stack; registers are kept in a 56-byte frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80022674(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 56u;
            m.WriteU32(c.SP + 48u, c.S6);
            c.S6 = c.A0;
            c.A0 = 2147811328u;
            c.A0 = c.A0 - 540u;
            m.WriteU32(c.SP + 52u, c.RA);
            m.WriteU32(c.SP + 44u, c.S5);
            m.WriteU32(c.SP + 40u, c.S4);
            m.WriteU32(c.SP + 36u, c.S3);
            m.WriteU32(c.SP + 32u, c.S2);
            m.WriteU32(c.SP + 28u, c.S1);
            m.WriteU32(c.SP + 24u, c.S0);
            // S1 and S2 come from offsets 452 and 456 of the object; offset 456 holds the counter
            // block func_800222B8 ticks.
            c.S5 = m.ReadU32(c.A1 + 8u);
            c.S1 = m.ReadU32(c.S6 + 452u);
            c.S2 = m.ReadU32(c.S6 + 456u);
            c.S3 = c.S5 + 8u;
            c.A1 = c.S3;
            c.RA = 2147624636u;
            Dispatcher.Call(c, m, 2147925256u);
            // The two 2147597192 calls cover the 32-byte records at 2147811328-80 and +32 that the
            // 2147623108 case indexes. The four 2147931404 calls cover the 52-byte records from
            // +148 to +148+156, which the 2147623148 case reaches for slots 0 and 1 with h of 0 or
            // 1.
            c.S0 = 2147811328u;
            c.S0 = c.S0 - 80u;
            c.A0 = c.S0;
            c.A1 = c.S3;
            c.A2 = c.S1;
            c.RA = 2147624660u;
            Dispatcher.Call(c, m, 2147597192u);
            c.A0 = c.S0 + 32u;
            c.A1 = c.S3;
            c.A2 = c.S1;
            c.RA = 2147624676u;
            Dispatcher.Call(c, m, 2147597192u);
            c.S0 = 2147811328u;
            c.S0 = c.S0 + 148u;
            c.A0 = c.S0;
            c.A1 = c.S3;
            c.RA = 2147624696u;
            Dispatcher.Call(c, m, 2147931404u);
            c.A0 = c.S0 + 52u;
            c.A1 = c.S3;
            c.RA = 2147624708u;
            Dispatcher.Call(c, m, 2147931404u);
            c.A0 = c.S0 + 104u;
            c.A1 = c.S3;
            c.RA = 2147624720u;
            Dispatcher.Call(c, m, 2147931404u);
            c.A0 = c.S0 + 156u;
            c.A1 = c.S3;
            c.RA = 2147624732u;
            Dispatcher.Call(c, m, 2147931404u);
            c.S0 = 2148466688u;
            c.S0 = c.S0 + 6616u;
            c.A0 = c.S0;
            c.A1 = c.S3;
            c.RA = 2147624752u;
            Dispatcher.Call(c, m, 2147601424u);
            c.A0 = c.S0 + 44u;
            c.A1 = c.S3;
            c.RA = 2147624764u;
            Dispatcher.Call(c, m, 2147601424u);
            // The two 2147573568 calls run only while the block's +24 counter is exactly zero; a
            // positive count or -1 skips them.
            c.V0 = m.ReadU32(c.S2 + 24u);
            if (c.V0 != 0u) {
                c.S4 = c.S1;
            } else {
                c.S4 = c.S1;
                c.A1 = c.S6 + 188u;
                c.A2 = 0u;
                c.S0 = 2148466688u;
                c.S0 = c.S0 + 6704u;
                c.A0 = m.ReadU32(c.S6 + 552u);
                c.A3 = c.S0;
                c.RA = 2147624808u;
                Dispatcher.Call(c, m, 2147573568u);
                c.A1 = c.S6 + 204u;
                c.A2 = 0u;
                c.A0 = m.ReadU32(c.S6 + 556u);
                c.A3 = c.S0 + 220u;
                c.RA = 2147624828u;
                Dispatcher.Call(c, m, 2147573568u);
            }
            // S4 holds the offset-452 word because S1 and S2 are reused from here on for the
            // constants 456 and 108.
            c.S0 = 2148466688u;
            c.S0 = c.S0 + 6008u;
            c.A0 = c.S0;
            c.A1 = c.S5;
            c.A2 = c.S4;
            c.V0 = 20u;
            c.S2 = 108u;
            // The records at base+6008 and base+6052 get the pairs (20, 108) and (332, 456) before
            // each call receives S5 and the offset-452 word.
            m.WriteU16(c.S0 + 16u, (ushort)c.V0);
            m.WriteU16(c.S0 + 18u, (ushort)c.S2);
            c.RA = 2147624868u;
            Dispatcher.Call(c, m, 2147590688u);
            c.S0 = c.S0 + 44u;
            c.A0 = c.S0;
            c.A1 = c.S5;
            c.A2 = c.S4;
            c.V0 = 332u;
            c.S1 = 456u;
            m.WriteU16(c.A0 + 16u, (ushort)c.V0);
            m.WriteU16(c.A0 + 18u, (ushort)c.S1);
            c.RA = 2147624904u;
            Dispatcher.Call(c, m, 2147590688u);
            c.S0 = 2148466688u;
            c.S0 = c.S0 + 5952u;
            c.A0 = c.S0;
            c.A1 = c.S3;
            c.A2 = 0u;
            c.A3 = 88u;
            c.RA = 2147624932u;
            // The records at base+5952 and base+5980 go to 2147557252 with S3 and the value pairs
            // (0, 88) and (352, 436).
            Dispatcher.Call(c, m, 2147557252u);
            c.A0 = c.S0 + 28u;
            c.A1 = c.S3;
            c.A2 = 352u;
            c.A3 = 436u;
            c.RA = 2147624952u;
            Dispatcher.Call(c, m, 2147557252u);
            c.A0 = c.S3;
            c.A1 = 544u;
            c.RA = 2147624964u;
            // S3 and 544 go to 2147998276.
            Dispatcher.Call(c, m, 2147998276u);
            c.S0 = 2148466688u;
            c.S0 = c.S0 + 6528u;
            c.A0 = c.S0;
            c.A1 = c.S5;
            c.A2 = c.S4;
            // The records at base+6528 and base+6572 get the pairs (156, 108) and (196, 456),
            // reusing the 108 held in S2 and the 456 held in S1.
            c.V0 = 156u;
            m.WriteU16(c.S0 + 16u, (ushort)c.V0);
            m.WriteU16(c.S0 + 18u, (ushort)c.S2);
            c.RA = 2147625000u;
            Dispatcher.Call(c, m, 2147590688u);
            c.S0 = c.S0 + 44u;
            c.A0 = c.S0;
            c.A1 = c.S5;
            c.A2 = c.S4;
            c.V0 = 196u;
            m.WriteU16(c.A0 + 16u, (ushort)c.V0);
            m.WriteU16(c.A0 + 18u, (ushort)c.S1);
            c.RA = 2147625032u;
            Dispatcher.Call(c, m, 2147590688u);
            // The block at SP+16 (138, 94, 210, 144) goes to 2148008780 with the object's offset
            // 188. The second call overwrites all four halfwords (4, 302, 210, 144) for offset
            // 204, reusing the 210 and 144 kept in S1 and S0.
            c.A0 = c.S6 + 188u;
            c.A1 = c.SP + 16u;
            c.V0 = 138u;
            m.WriteU16(c.SP + 16u, (ushort)c.V0);
            c.V0 = 94u;
            c.S1 = 210u;
            c.S0 = 144u;
            m.WriteU16(c.SP + 18u, (ushort)c.V0);
            m.WriteU16(c.SP + 20u, (ushort)c.S1);
            m.WriteU16(c.SP + 22u, (ushort)c.S0);
            c.RA = 2147625076u;
            Dispatcher.Call(c, m, 2148008780u);
            c.A0 = c.S6 + 204u;
            c.A1 = c.SP + 16u;
            c.V0 = 4u;
            m.WriteU16(c.SP + 16u, (ushort)c.V0);
            c.V0 = 302u;
            m.WriteU16(c.SP + 18u, (ushort)c.V0);
            m.WriteU16(c.SP + 20u, (ushort)c.S1);
            m.WriteU16(c.SP + 22u, (ushort)c.S0);
            c.RA = 2147625112u;
            Dispatcher.Call(c, m, 2148008780u);
            c.RA = m.ReadU32(c.SP + 52u);
            c.S6 = m.ReadU32(c.SP + 48u);
            c.S5 = m.ReadU32(c.SP + 44u);
            c.S4 = m.ReadU32(c.SP + 40u);
            c.S3 = m.ReadU32(c.SP + 36u);
            c.S2 = m.ReadU32(c.SP + 32u);
            c.S1 = m.ReadU32(c.SP + 28u);
            c.S0 = m.ReadU32(c.SP + 24u);
            c.SP = c.SP + 56u;
        }

        /// <summary>
        /// Stores the low 16 bits of A0 at base+14710 and the constant 12 at base+14708, near the
        /// slot bytes; it sets up no frame and calls nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800228C0(CpuContext c, IMemory m)
        {
            c.V0 = 2148466688u;
            c.V1 = 2148466688u;
            m.WriteU16(c.V0 + 14710u, (ushort)c.A0);
            c.V0 = 12u;
            m.WriteU16(c.V1 + 14708u, (ushort)c.V0);
        }
    }
}
