/*
 * Register-level routines that work on a shared CpuContext and IMemory, passing arguments in A0–A3
 * and the stack slots SP+16 and SP+20, and returning results in V0. They call one another only
 * through Dispatcher.Call with numeric targets, setting RA to the expected return point first.
 * Routines that make calls save RA and any S registers they use in their own stack frame and
 * reload them before SP is restored. Several routines share two globals: a pointer word at
 * 2148204544+5512 and a flag byte at 2149384192-26400, which both selects code paths and indexes
 * tables.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Builds a request record at SP+24 from the object pointed to by the global at
        /// 2148204544+5512, and issues two draw-style calls whose target depends on the flag byte.
        /// It may add a third block of calls driven by a lookup on S1+52, then passes the same
        /// record to six sub-objects. It ends with an indirect call through the function pointer at
        /// S1+4. A0 on entry is kept in S3 and handed to most of the calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80020A3C(CpuContext c, IMemory m)
        {
            // The 88-byte frame holds outgoing stack arguments at SP+16 and SP+20, the record at
            // SP+24 through at least SP+52, two words at SP+56 and SP+60, and the saved S0–S3 and
            // RA at SP+64 to SP+80.
            c.SP = c.SP - 88;
            m.WriteU32(c.SP + 76, c.S3);
            c.S3 = c.A0;
            c.V1 = 37879808u;
            c.V1 = c.V1 | 13866u;
            c.V0 = 2148204544u;
            m.WriteU32(c.SP + 68, c.S1);
            // S1 holds the global object pointer for the rest of the routine, and every later
            // field offset is taken from it.
            c.S1 = m.ReadU32(c.V0 + 5512u);
            c.A0 = c.SP + 24;
            m.WriteU32(c.SP + 80, c.RA);
            m.WriteU32(c.SP + 72, c.S2);
            m.WriteU32(c.SP + 64, c.S0);
            // The halfword is sign-extended, so values of 32768 and above reach the callee as
            // negative numbers.
            c.A1 = (uint)(short)m.ReadU16(c.S1 + 48u);
            c.V0 = 33554432u;
            m.WriteU32(c.SP + 56, c.V0);
            m.WriteU32(c.SP + 60, c.V1);
            c.RA = 2147617408u;
            Dispatcher.Call(c, m, 2147921000u);
            c.A0 = c.SP + 24;
            c.A1 = 2148204544u;
            c.A1 = c.A1 + 5536u;
            c.RA = 2147617424u;
            Dispatcher.Call(c, m, 2147998336u);
            c.A1 = 4288610304u;
            c.A1 = c.A1 | 65535u;
            c.A0 = 39583744u;
            c.A0 = c.A0 | 21064u;
            // S0 points at the record from here on; the flag-zero branch below overwrites it with
            // a constant, so only the flag-nonzero branch still passes the record as A0.
            c.S0 = c.SP + 24;
            c.V1 = m.ReadU32(c.S0 + 12u);
            c.V0 = 1u;
            m.WriteU8(c.S0 + 28u, (byte)c.V0);
            c.V0 = 2097152u;
            m.WriteU32(c.S0 + 16u, c.S3);
            m.WriteU32(c.S0 + 20u, c.A0);
            // The mask clears bits 21 and 22 of the word at record+12 and keeps the rest, then bit
            // 21 is set, so those two bits always end up as 1 and 0.
            c.V1 = c.V1 & c.A1;
            c.V1 = c.V1 | c.V0;
            c.V0 = 2149384192u;
            m.WriteU32(c.S0 + 12u, c.V1);
            c.V0 = (uint)m.ReadU8(c.V0 - 26400u);
            // A zero flag byte sends both calls to target 2147612080 with S3 as A0; any other
            // value sends them to 2147921332 with the record as A0, using different A3 values
            // (214/250 instead of 198/234).
            if (c.V0 != 0u) goto L0;
            c.S2 = 1u;
            c.S0 = 7602176u;
            c.S0 = c.S0 | 29812u;
            c.A0 = c.S3;
            c.A2 = 176u;
            m.WriteU32(c.SP + 16, c.S2);
            m.WriteU32(c.SP + 20, c.S0);
            c.A1 = m.ReadU32(c.S1 + 40u);
            c.A3 = 198u;
            c.RA = 2147617536u;
            Dispatcher.Call(c, m, 2147612080u);
            c.A0 = c.S3;
            c.A2 = 176u;
            m.WriteU32(c.SP + 16, c.S2);
            m.WriteU32(c.SP + 20, c.S0);
            c.A1 = m.ReadU32(c.S1 + 44u);
            c.A3 = 234u;
            c.RA = 2147617564u;
            Dispatcher.Call(c, m, 2147612080u);
            goto L1;
            L0:
            c.S2 = 1u;
            c.A0 = c.S0;
            c.A2 = 176u;
            m.WriteU32(c.SP + 16, c.S2);
            c.A1 = m.ReadU32(c.S1 + 40u);
            c.A3 = 214u;
            c.RA = 2147617596u;
            Dispatcher.Call(c, m, 2147921332u);
            c.A0 = c.S0;
            c.A2 = 176u;
            m.WriteU32(c.SP + 16, c.S2);
            c.A1 = m.ReadU32(c.S1 + 44u);
            c.A3 = 250u;
            c.RA = 2147617620u;
            Dispatcher.Call(c, m, 2147921332u);
            L1:
            c.A0 = c.S1 + 52u;
            c.RA = 2147617628u;
            Dispatcher.Call(c, m, 2147925684u);
            c.V1 = c.V0;
            c.V0 = 2149384192u;
            if (c.V1 == 0u) goto L2;
            c.V0 = (uint)m.ReadU8(c.V0 - 26400u);
            c.A0 = c.SP + 56;
            if (c.V0 != 0u) goto L3;
            c.A0 = c.S3;
            c.A2 = 28u;
            // These steps OR the result into bits 0–7, 8–15 and 16–23. For example, 5 gives 5 |
            // 1280 | 327680 = 328965, which is then passed as the second stack argument.
            c.V0 = c.V1 << 8;
            c.V0 = c.V1 | c.V0;
            c.V1 = c.V1 << 16;
            c.A1 = (uint)(short)m.ReadU16(c.S1 + 16u);
            c.V0 = c.V0 | c.V1;
            m.WriteU32(c.SP + 20, c.V0);
            c.V0 = 2147811328u;
            c.V0 = c.V0 - 14224u;
            m.WriteU32(c.SP + 16, 0u);
            // The signed halfword at S1+16 indexes a table of 4-byte words starting at
            // 2147811328-14224. For example, index 3 reads the word at table+12.
            c.A1 = c.A1 << 2;
            c.A1 = c.A1 + c.V0;
            c.A1 = m.ReadU32(c.A1);
            c.A3 = 102u;
            c.RA = 2147617720u;
            Dispatcher.Call(c, m, 2147612080u);
            c.A0 = c.S1 + 52u;
            goto L4;
            L3:
            c.A1 = c.SP + 60;
            c.A2 = c.V1;
            c.A3 = 128u;
            c.RA = 2147617744u;
            Dispatcher.Call(c, m, 2147923272u);
            c.A0 = c.SP + 24;
            c.A2 = 28u;
            // The flag-nonzero path replaces the constant stored earlier at record+20 with the
            // result of the call just made.
            m.WriteU32(c.A0 + 20u, c.V0);
            c.V1 = (uint)(short)m.ReadU16(c.S1 + 16u);
            c.V0 = 1u;
            m.WriteU32(c.SP + 16, c.V0);
            c.V0 = 2147811328u;
            c.V0 = c.V0 - 14224u;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.A1 = m.ReadU32(c.V1);
            c.A3 = 126u;
            c.RA = 2147617796u;
            Dispatcher.Call(c, m, 2147921040u);
            c.A0 = c.S1 + 52u;
            L4:
            c.A1 = c.S3;
            c.A2 = 24u;
            c.A3 = 110u;
            c.RA = 2147617816u;
            Dispatcher.Call(c, m, 2147925748u);
            c.A0 = c.S3;
            c.A1 = 544u;
            c.RA = 2147617828u;
            Dispatcher.Call(c, m, 2147998276u);
            L2:
            c.A0 = c.S1 + 80u;
            c.A1 = c.S3;
            c.A2 = c.SP + 24;
            c.RA = 2147617844u;
            Dispatcher.Call(c, m, 2147935672u);
            c.A0 = c.S1 + 232u;
            c.A1 = c.S3;
            c.A2 = c.SP + 24;
            c.RA = 2147617860u;
            Dispatcher.Call(c, m, 2147935672u);
            c.A0 = c.S1 + 384u;
            c.A1 = c.S3;
            c.A2 = c.SP + 24;
            c.RA = 2147617876u;
            Dispatcher.Call(c, m, 2147935672u);
            c.A0 = c.S1 + 536u;
            c.A1 = c.S3;
            c.A2 = c.SP + 24;
            c.RA = 2147617892u;
            Dispatcher.Call(c, m, 2147935672u);
            c.A0 = c.S1 + 840u;
            c.A1 = c.S3;
            c.A2 = c.SP + 24;
            c.RA = 2147617908u;
            Dispatcher.Call(c, m, 2147935672u);
            c.A0 = c.S1 + 688u;
            c.A1 = c.S3;
            c.A2 = c.SP + 24;
            c.RA = 2147617924u;
            Dispatcher.Call(c, m, 2147935672u);
            c.A0 = 2u;
            // The final call goes through the function pointer held at S1+4, with A0 = 2 and A1 =
            // S3.
            c.V0 = m.ReadU32(c.S1 + 4u);
            c.A1 = c.S3;
            c.RA = 2147617944u;
            Dispatcher.Call(c, m, c.V0);
            c.RA = m.ReadU32(c.SP + 80);
            c.S3 = m.ReadU32(c.SP + 76);
            c.S2 = m.ReadU32(c.SP + 72);
            c.S1 = m.ReadU32(c.SP + 68);
            c.S0 = m.ReadU32(c.SP + 64);
            c.SP = c.SP + 88;
        }

        /// <summary>
        /// Each of the six wrappers from here down loads the word at offset 1048 of the global
        /// object, passes it as both A0 and A1, and calls a target that is 8 bytes further on for
        /// each successive wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80020CB4(CpuContext c, IMemory m)
        {
            c.V0 = 2148204544u;
            c.V0 = m.ReadU32(c.V0 + 5512u);
            c.SP = c.SP - 24;
            m.WriteU32(c.SP + 16, c.RA);
            c.A0 = m.ReadU32(c.V0 + 1048u);
            c.A1 = c.A0;
            c.RA = 2147618000u;
            Dispatcher.Call(c, m, 2147918564u);
            c.RA = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80020CE0(CpuContext c, IMemory m)
        {
            c.V0 = 2148204544u;
            c.V0 = m.ReadU32(c.V0 + 5512u);
            c.SP = c.SP - 24;
            m.WriteU32(c.SP + 16, c.RA);
            c.A0 = m.ReadU32(c.V0 + 1048u);
            c.A1 = c.A0;
            c.RA = 2147618044u;
            Dispatcher.Call(c, m, 2147918572u);
            c.RA = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80020D0C(CpuContext c, IMemory m)
        {
            c.V0 = 2148204544u;
            c.V0 = m.ReadU32(c.V0 + 5512u);
            c.SP = c.SP - 24;
            m.WriteU32(c.SP + 16, c.RA);
            c.A0 = m.ReadU32(c.V0 + 1048u);
            c.A1 = c.A0;
            c.RA = 2147618088u;
            Dispatcher.Call(c, m, 2147918580u);
            c.RA = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80020D38(CpuContext c, IMemory m)
        {
            c.V0 = 2148204544u;
            c.V0 = m.ReadU32(c.V0 + 5512u);
            c.SP = c.SP - 24;
            m.WriteU32(c.SP + 16, c.RA);
            c.A0 = m.ReadU32(c.V0 + 1048u);
            c.A1 = c.A0;
            c.RA = 2147618132u;
            Dispatcher.Call(c, m, 2147918588u);
            c.RA = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80020D64(CpuContext c, IMemory m)
        {
            c.V0 = 2148204544u;
            c.V0 = m.ReadU32(c.V0 + 5512u);
            c.SP = c.SP - 24;
            m.WriteU32(c.SP + 16, c.RA);
            c.A0 = m.ReadU32(c.V0 + 1048u);
            c.A1 = c.A0;
            c.RA = 2147618176u;
            Dispatcher.Call(c, m, 2147918596u);
            c.RA = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80020D90(CpuContext c, IMemory m)
        {
            c.V0 = 2148204544u;
            c.V0 = m.ReadU32(c.V0 + 5512u);
            c.SP = c.SP - 24;
            m.WriteU32(c.SP + 16, c.RA);
            c.A0 = m.ReadU32(c.V0 + 1048u);
            c.A1 = c.A0;
            c.RA = 2147618220u;
            Dispatcher.Call(c, m, 2147918604u);
            c.RA = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80020DBC(CpuContext c, IMemory m)
        {
            // This routine has no frame and makes no call: it returns in V0 the address 1564 bytes
            // into the global object.
            c.V0 = 2148204544u;
            c.V0 = m.ReadU32(c.V0 + 5512u);
            c.V0 = c.V0 + 1564u;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80020DCC(CpuContext c, IMemory m)
        {
            // Calls 2147866836 with an entry from a word table at 2147811328-14168, indexed by the
            // flag byte, and with the caller's A0. It then returns the signed byte at A0+512, so
            // 255 comes back as 4294967295.
            c.SP = c.SP - 24;
            m.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A0;
            c.V0 = 2149384192u;
            c.V1 = 2147811328u;
            c.V0 = (uint)m.ReadU8(c.V0 - 26400u);
            c.V1 = c.V1 - 14168u;
            m.WriteU32(c.SP + 20, c.RA);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.A0 = m.ReadU32(c.V0);
            c.A1 = c.S0;
            c.RA = 2147618304u;
            Dispatcher.Call(c, m, 2147866836u);
            c.V0 = (uint)(sbyte)m.ReadU8(c.S0 + 512u);
            c.RA = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80020E14(CpuContext c, IMemory m)
        {
            // Copies a chain of 128-byte blocks into the buffer at A1, then calls 2147916484 with
            // that buffer and 0. A0 is the base object, and A2 selects a 92-byte descriptor at
            // base+2440 whose halfwords at +80 and +82 give the first block index and the block
            // count.
            c.SP = c.SP - 24;
            c.A3 = c.A1;
            c.T3 = c.A0 + 516u;
            c.T2 = c.A0 + 5504u;
            c.T0 = 0u;
            // The shifts compute ((3·A2)·8 − A2)·4 = 92·A2. For example, A2 = 3 gives 276, so the
            // descriptor is read at base+2716.
            c.V0 = c.A2 << 1;
            c.V0 = c.V0 + c.A2;
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 - c.A2;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + 2440u;
            c.A0 = c.A0 + c.V0;
            m.WriteU32(c.SP + 16, c.RA);
            c.T1 = (uint)(short)m.ReadU16(c.A0 + 82u);
            c.A2 = (uint)(short)m.ReadU16(c.A0 + 80u);
            while (true)
            {
                // The signed compare means a count of zero or below copies nothing, and the buffer
                // call still runs.
                c.V0 = (uint)(((int)c.T0 < (int)c.T1) ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.V0 = c.A2 << 7;
                    break;
                }
                c.V0 = c.A2 << 7;
                // Block n is read from base+5504+128·n; A3 is the destination cursor and advances
                // 128 bytes per block.
                c.V1 = c.V0 + c.T2;
                c.V0 = c.V1 | c.A3;
                c.V0 = c.V0 & 3u;
                // The word-aligned path runs only when both source and destination are multiples
                // of four; otherwise the slower path moves each word through a left/right access
                // pair.
                if (c.V0 != 0u) goto L1;
                c.A0 = c.A3;
                c.V0 = c.V1 + 128u;
                while (true)
                {
                    c.T4 = m.ReadU32(c.V1);
                    c.T5 = m.ReadU32(c.V1 + 4u);
                    c.T6 = m.ReadU32(c.V1 + 8u);
                    c.T7 = m.ReadU32(c.V1 + 12u);
                    m.WriteU32(c.A0, c.T4);
                    m.WriteU32(c.A0 + 4u, c.T5);
                    m.WriteU32(c.A0 + 8u, c.T6);
                    m.WriteU32(c.A0 + 12u, c.T7);
                    c.V1 = c.V1 + 16u;
                    // The inner loop runs 8 times, 16 bytes each, so exactly 128 bytes are moved
                    // before it stops.
                    if (c.V1 == c.V0) break;
                    c.A0 = c.A0 + 16u;
                    Irq.Poll(c, m);
                }
                c.A0 = c.A0 + 16u;
                c.A3 = c.A3 + 128u;
                goto L2;
                L1:
                c.A0 = c.A3;
                c.V0 = c.V1 + 128u;
                while (true)
                {
                    c.T4 = m.ReadWordLeft(c.T4, c.V1 + 3u);
                    c.T4 = m.ReadWordRight(c.T4, c.V1);
                    c.T5 = m.ReadWordLeft(c.T5, c.V1 + 7u);
                    c.T5 = m.ReadWordRight(c.T5, c.V1 + 4u);
                    c.T6 = m.ReadWordLeft(c.T6, c.V1 + 11u);
                    c.T6 = m.ReadWordRight(c.T6, c.V1 + 8u);
                    c.T7 = m.ReadWordLeft(c.T7, c.V1 + 15u);
                    c.T7 = m.ReadWordRight(c.T7, c.V1 + 12u);
                    m.WriteWordLeft(c.A0 + 3u, c.T4);
                    m.WriteWordRight(c.A0, c.T4);
                    m.WriteWordLeft(c.A0 + 7u, c.T5);
                    m.WriteWordRight(c.A0 + 4u, c.T5);
                    m.WriteWordLeft(c.A0 + 11u, c.T6);
                    m.WriteWordRight(c.A0 + 8u, c.T6);
                    m.WriteWordLeft(c.A0 + 15u, c.T7);
                    m.WriteWordRight(c.A0 + 12u, c.T7);
                    c.V1 = c.V1 + 16u;
                    if (c.V1 == c.V0) break;
                    c.A0 = c.A0 + 16u;
                    Irq.Poll(c, m);
                }
                c.A0 = c.A0 + 16u;
                c.A3 = c.A3 + 128u;
                L2:
                c.V0 = c.A2 << 1;
                c.V0 = c.T3 + c.V0;
                // The next block index is the signed halfword at base+518+2·n, so the blocks are
                // followed as a linked list rather than in consecutive order.
                c.A2 = (uint)(short)m.ReadU16(c.V0 + 2u);
                c.T0 = c.T0 + 1u;
                Irq.Poll(c, m);
            }
            // A1 was never changed during the copy because A3 served as the cursor, so the final
            // call receives the start of the filled buffer.
            c.A0 = c.A1;
            c.A1 = 0u;
            c.RA = 2147618588u;
            Dispatcher.Call(c, m, 2147916484u);
            c.RA = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004BDE0(CpuContext c, IMemory m)
        {
            Dispatcher.Call(c, m, 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8004C8C4(CpuContext c, IMemory m)
        {
            // Sets the two bytes at 2149515264-2576+1 and +2 to 1, then calls 2147867196 with A0 =
            // 2. It then dispatches to 2147554580 without loading a new RA.
            c.A0 = 2u;
            c.V0 = 2149515264u;
            c.V0 = c.V0 - 2576u;
            c.V1 = 1u;
            m.WriteU8(c.V0 + 1u, (byte)c.V1);
            m.WriteU8(c.V0 + 2u, (byte)c.V1);
            c.RA = 2147797216u;
            Dispatcher.Call(c, m, 2147867196u);
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2147554580u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_ovr3_find_car_record_by_packed_id_in_arcade_or_garage_table(CpuContext c, IMemory m)
        {
            // Chooses a table base from the object pointed to by the word at 2148073472+11884:
            // offset 272 when A1 is 1 and 264 for any other value. It then calls 2147975416 with
            // that base and the caller's A0.
            c.SP = c.SP - 24;
            c.A2 = c.A0;
            c.V0 = 2148073472u;
            c.V1 = m.ReadU32(c.V0 + 11884u);
            c.V0 = 1u;
            m.WriteU32(c.SP + 16, c.RA);
            if (c.A1 == c.V0) goto L0;
            c.A0 = c.V1 + 264u;
            goto L1;
            L0:
            c.A0 = c.V1 + 264u;
            c.A0 = c.V1 + 272u;
            L1:
            c.A1 = c.A2;
            c.RA = 2147549228u;
            Dispatcher.Call(c, m, 2147975416u);
            c.RA = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_ovr3_read_signed_byte_from_decoded_car_info_at_offset(CpuContext c, IMemory m)
        {
            // Passes two stack slots, SP+16 and SP+20, as output pointers to 2147879916. It then
            // adds the caller's A1 to the pointer stored at SP+20 and returns the sign-extended
            // byte there; a byte of 200 comes back as 4294967240 (−56).
            c.SP = c.SP - 32;
            m.WriteU32(c.SP + 24, c.S0);
            c.S0 = c.A1;
            c.A1 = c.SP + 16;
            m.WriteU32(c.SP + 28, c.RA);
            c.A2 = c.SP + 20;
            c.RA = 2147549272u;
            Dispatcher.Call(c, m, 2147879916u);
            c.V0 = m.ReadU32(c.SP + 20);
            c.RA = m.ReadU32(c.SP + 28);
            c.V0 = c.V0 + c.S0;
            c.V0 = (uint)(sbyte)m.ReadU8(c.V0);
            c.S0 = m.ReadU32(c.SP + 24);
            c.SP = c.SP + 32;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_ovr3_clamp_signed_int_between_low_and_high(CpuContext c, IMemory m)
        {
            // Returns the largest of the three signed values A0, A1, A2. For example, 5, 9, 2
            // fails the first test, reaches L0 with V0 = 2, finds 9 ≥ 2 and returns 9; 5, 3, 7
            // passes the first test and, since 5 < 7, returns 7.
            c.V0 = (uint)(((int)c.A1 < (int)c.A0) ? 1 : 0);
            if (c.V0 == 0u) goto L0;
            c.V0 = (uint)(((int)c.A0 < (int)c.A2) ? 1 : 0);
            if (c.V0 != 0u) goto L1;
            c.V0 = c.A0;
            return;
            L0:
            c.V0 = c.A2;
            c.V1 = (uint)(((int)c.A1 < (int)c.V0) ? 1 : 0);
            if (c.V1 != 0u) goto L2;
            c.V0 = c.A1;
            return;
            L1:
            c.V0 = c.A0;
            c.V0 = c.A2;
            return;
            L2:
            c.V0 = c.A2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800100B0(CpuContext c, IMemory m)
        {
            // Returns the smallest of the three signed values A0, A1, A2. For example, 4, 1, 6
            // goes to L0, where 6 < 1 is false, and returns 1.
            c.V0 = (uint)(((int)c.A0 < (int)c.A1) ? 1 : 0);
            if (c.V0 == 0u) goto L0;
            c.V0 = (uint)(((int)c.A2 < (int)c.A0) ? 1 : 0);
            if (c.V0 != 0u) goto L1;
            c.V0 = c.A0;
            return;
            L0:
            c.V0 = c.A2;
            c.V1 = (uint)(((int)c.V0 < (int)c.A1) ? 1 : 0);
            if (c.V1 != 0u) goto L2;
            c.V0 = c.A1;
            return;
            L1:
            c.V0 = c.A0;
            c.V0 = c.A2;
            return;
            L2:
            c.V0 = c.A2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_ovr3_unpack_fifteen_bit_colour_and_say_how_saturated(CpuContext c, IMemory m)
        {
            // Splits a 15-bit value into three 5-bit fields (bits 0–4, 5–9 and 10–14, each 0–31).
            // It derives three halfwords from two calls on those fields, and stores them at A1,
            // A1+2 and A1+4.
            c.SP = c.SP - 40;
            c.V1 = c.A0;
            m.WriteU32(c.SP + 32, c.S4);
            c.S4 = c.A1;
            m.WriteU32(c.SP + 28, c.S3);
            c.S3 = c.V1 & 31u;
            c.A0 = c.S3;
            c.V0 = c.V1 & 992u;
            m.WriteU32(c.SP + 20, c.S1);
            c.S1 = c.V0 >> 5;
            c.A1 = c.S1;
            c.V1 = c.V1 & 31744u;
            m.WriteU32(c.SP + 24, c.S2);
            c.S2 = c.V1 >> 10;
            c.A2 = c.S2;
            m.WriteU32(c.SP + 36, c.RA);
            m.WriteU32(c.SP + 16, c.S0);
            c.RA = 2147549492u;
            // S0 keeps the first call's result, which is compared to each field below and written
            // out third; V1 gets the second call's result.
            Dispatcher.Call(c, m, 2147549300u);
            c.A0 = c.S3;
            c.A1 = c.S1;
            c.A2 = c.S2;
            c.S0 = c.V0;
            c.RA = 2147549512u;
            Dispatcher.Call(c, m, 2147549360u);
            // A zero first result sets the second output to 0 and skips to the end with the first
            // output 0.
            if (c.S0 != 0u) goto L0;
            c.V1 = c.V0;
            c.A2 = 0u;
            goto L1;
            L0:
            c.V1 = c.V0;
            // The second output is ((S0 − V1)·32)/S0. For example, 31 and 16 give 480/31 = 15, and
            // 31 and 0 give 32.
            c.V0 = c.S0 - c.V1;
            c.V0 = c.V0 << 5;
            if (c.S0 != 0u)
            {
                // Division of int.MinValue by −1 throws in C#, so that pair is handled separately
                // with the quotient set to the dividend and the remainder to zero.
                if (c.V0 == 2147483648u && c.S0 == uint.MaxValue)
                {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                }
                else
                {
                    c.LO = (uint)((int)c.V0 / (int)c.S0);
                    c.HI = (uint)((int)c.V0 % (int)c.S0);
                }
            }
            c.A2 = c.LO;
            L1:
            if (c.A2 != 0u) goto L2;
            c.A0 = 0u;
            goto L3;
            L2:
            c.A0 = 0u;
            c.V0 = c.S0 - c.S3;
            c.V0 = c.V0 << 5;
            c.V1 = c.S0 - c.V1;
            if (c.V1 != 0u)
            {
                if (c.V0 == 2147483648u && c.V1 == uint.MaxValue)
                {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                }
                else
                {
                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                }
            }
            c.A3 = c.LO;
            c.V0 = c.S0 - c.S1;
            c.V0 = c.V0 << 5;
            if (c.V1 != 0u)
            {
                if (c.V0 == 2147483648u && c.V1 == uint.MaxValue)
                {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                }
                else
                {
                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                }
            }
            c.A1 = c.LO;
            c.V0 = c.S0 - c.S2;
            c.V0 = c.V0 << 5;
            if (c.V1 != 0u)
            {
                if (c.V0 == 2147483648u && c.V1 == uint.MaxValue)
                {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                }
                else
                {
                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                }
            }
            c.V1 = c.LO;
            // The later matches override the earlier ones. For fields 0, 31, 0 with results 31 and
            // 0, A3 = 32, A1 = 0 and V1 = 32; the middle field matches, so A0 = 32 − (32 − 64) =
            // 64.
            if (c.S3 != c.S0) goto L4;
            c.A0 = c.V1 - c.A1;
            L4:
            if (c.S1 == c.S0) goto L5;
            c.V0 = c.V1 - 64u;
            goto L6;
            L5:
            c.V0 = c.V1 - 64u;
            c.A0 = c.A3 - c.V0;
            L6:
            if (c.S2 == c.S0) goto L7;
            c.V0 = c.A0 << 4;
            goto L8;
            L7:
            c.V0 = c.A0 << 4;
            c.V0 = c.A3 - 128u;
            c.A0 = c.A1 - c.V0;
            c.V0 = c.A0 << 4;
            L8:
            c.V0 = c.V0 - c.A0;
            // The shifts multiply by 60 (16·A0 − A0, then ·4), so 64 becomes 3840.
            c.A0 = c.V0 << 2;
            if ((int)c.A0 >= 0)
            {
                c.V0 = (uint)(((int)c.A0 < 11520) ? 1 : 0);
                goto L9;
            }
            // Negative values are raised by whole multiples of 11520 until they are no longer
            // negative; values of 11520 or more are lowered the same way. The result always lies
            // in 0..11519.
            c.V0 = (uint)(((int)c.A0 < 11520) ? 1 : 0);
            c.A0 = c.A0 + 11520u;
            while (true)
            {
                if ((int)c.A0 >= 0) break;
                c.A0 = c.A0 + 11520u;
                Irq.Poll(c, m);
            }
            c.A0 = c.A0 + 11520u;
            c.A0 = c.A0 - 11520u;
            c.V0 = (uint)(((int)c.A0 < 11520) ? 1 : 0);
            goto L9;
            L10:
            c.V0 = (uint)(((int)c.A0 < 11520) ? 1 : 0);
            L9:
            if (c.V0 == 0u)
            {
                c.A0 = c.A0 - 11520u;
                Irq.Poll(c, m);
                goto L10;
            }
            c.A0 = c.A0 - 11520u;
            c.A0 = c.A0 + 11520u;
            L3:
            c.V0 = (uint)((int)c.A0 >> 5);
            // The first output gets the reduced value, the second the quotient from the first
            // division, and the third the first call's result S0.
            m.WriteU16(c.S4, (ushort)c.V0);
            m.WriteU16(c.S4 + 2u, (ushort)c.A2);
            m.WriteU16(c.S4 + 4u, (ushort)c.S0);
            c.RA = m.ReadU32(c.SP + 36);
            c.S4 = m.ReadU32(c.SP + 32);
            c.S3 = m.ReadU32(c.SP + 28);
            c.S2 = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 40;
        }
    }
}
