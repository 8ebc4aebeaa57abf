/*
 * Works on an emulated CPU context and guest memory through a shared object passed in S0 or A0.
 * The first group clears the halfword at S0+112 and sets the one at +114 to a flag. It then makes
 * two dispatched calls on the block at S0+56 and pops a 32-byte frame. gt2_unknown_task1
 * post-increments a counter at offset 128 and reports whether it was below the limit at offset
 * 132. gt2_unknown_task2 turns that counter and limit into a level byte, fills six records at
 * addresses returned by a dispatched call, then copies eight fixed bytes to a pointer from another
 * call. Each entry_ method repeats the tail of a routine from a later step, so it relies on
 * registers and stack slots that the skipped steps would have set.
 */
using System.Runtime;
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
        /// S1 becomes S0+56 and keeps that value across the first call, so both calls get the same
        /// first argument. Only RA is saved here. The caller must already have reserved the 32-byte
        /// frame and stored S0 and S1 at SP+16 and SP+20, because the epilogue reloads them from
        /// there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80010A98(CpuContext c, IMemory m)
        {
            c.S1 = c.S0 + 56u;
            c.A0 = c.S1;
            c.V0 = 1u;
            // RA is saved before the dispatched calls overwrite it, so the reload from SP+24 at
            // the end gives the caller's value back.
            m.WriteU32(c.SP + 24u, c.RA);
            // The pair at S0+112 and S0+114 becomes 0 and 1. A1 points at +112 for the second
            // call, so that call sees this pair.
            m.WriteU16(c.S0 + 112u, (ushort)0u);
            m.WriteU16(c.S0 + 114u, (ushort)c.V0);
            // RA is set to the address of the next step, which matches entry_80010AB4, so the
            // called routine sees the return address it expects.
            c.RA = 0x80010AB4u;
            Dispatcher.Call(c, m, 0x80080100u);
            // A0 is set again from S1 rather than relying on its value after the first call.
            c.A0 = c.S1;
            c.A1 = c.S0 + 112u;
            c.RA = 0x80010AC0u;
            Dispatcher.Call(c, m, 0x800800B4u);
            // Epilogue shared by this whole group: reload RA, S1 and S0 from SP+24, +20 and +16,
            // then release 32 bytes.
            c.RA = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }
        /// <summary>
        /// Starts after S1 has been set. S1 must already hold S0+56. V0 is still set to 1 here, and
        /// RA is saved.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80010AA0(CpuContext c, IMemory m)
        {
            c.V0 = 1u;
            m.WriteU32(c.SP + 24u, c.RA);
            m.WriteU16(c.S0 + 112u, (ushort)0u);
            m.WriteU16(c.S0 + 114u, (ushort)c.V0);
            c.RA = 0x80010AB4u;
            Dispatcher.Call(c, m, 0x80080100u);
            c.A0 = c.S1;
            c.A1 = c.S0 + 112u;
            c.RA = 0x80010AC0u;
            Dispatcher.Call(c, m, 0x800800B4u);
            c.RA = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }
        /// <summary>
        /// Skips setting V0, so the value written to S0+114 is whatever V0 holds on entry. RA must
        /// already be saved at SP+24 and S1 must already hold the sub-block address.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80010AA8(CpuContext c, IMemory m)
        {
            m.WriteU16(c.S0 + 112u, (ushort)0u);
            m.WriteU16(c.S0 + 114u, (ushort)c.V0);
            c.RA = 0x80010AB4u;
            Dispatcher.Call(c, m, 0x80080100u);
            c.A0 = c.S1;
            c.A1 = c.S0 + 112u;
            c.RA = 0x80010AC0u;
            Dispatcher.Call(c, m, 0x800800B4u);
            c.RA = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }
        /// <summary>
        /// Runs only the second dispatched call, with A0=S1 and A1=S0+112, and then unwinds. S0, S1
        /// and the saved frame must all be in place.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80010AB4(CpuContext c, IMemory m)
        {
            c.A0 = c.S1;
            c.A1 = c.S0 + 112u;
            c.RA = 0x80010AC0u;
            Dispatcher.Call(c, m, 0x800800B4u);
            c.RA = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }
        /// <summary>
        /// Epilogue only. For example, SP 0x801FFF00 reloads RA, S1 and S0 from 0x801FFF18,
        /// 0x801FFF14 and 0x801FFF10, and leaves SP at 0x801FFF20.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80010AC0(CpuContext c, IMemory m)
        {
            c.RA = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }
        /// <summary>
        /// Releases 32 bytes without reloading any register, then runs gt2_unknown_task1 with
        /// whatever A0 the caller left.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80010AD0(CpuContext c, IMemory m)
        {
            c.SP = c.SP + 32u;
            gt2_unknown_task1(c, m);
        }
        /// <summary>
        /// Reads the counter at A0+128 and the limit at A0+132. Returns V0=1 when the old counter
        /// is below the limit, else 0, and always stores counter+1. The old counter stays in A1 and
        /// the new one in V1. Example: counter 4, limit 5 gives V0=1 and stores 5. The next call
        /// gives V0=0 and stores 6.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_unknown_task1(CpuContext c, IMemory m)
        {
            c.V1 = m.ReadU32(c.A0 + 128u);
            c.V0 = m.ReadU32(c.A0 + 132u);
            c.A1 = c.V1;
            c.V1 = c.V1 + 1u;
            // The comparison is signed, so a counter whose top bit is set counts as below any
            // non-negative limit.
            c.V0 = (int)c.A1 < (int)c.V0 ? 1u : 0u;
            // The store happens whether or not the limit was reached, so the counter keeps growing
            // past the limit.
            m.WriteU32(c.A0 + 128u, c.V1);
        }
        /// <summary>
        /// V1 must already hold the counter read from A0+128. Only the limit is loaded here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80010AD8(CpuContext c, IMemory m)
        {
            c.V0 = m.ReadU32(c.A0 + 132u);
            c.A1 = c.V1;
            c.V1 = c.V1 + 1u;
            c.V0 = (int)c.A1 < (int)c.V0 ? 1u : 0u;
            m.WriteU32(c.A0 + 128u, c.V1);
        }
        /// <summary>
        /// A1 (old counter), V0 (limit) and V1 (new counter) must already be set. Only the compare
        /// and the store remain.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80010AE4(CpuContext c, IMemory m)
        {
            c.V0 = (int)c.A1 < (int)c.V0 ? 1u : 0u;
            m.WriteU32(c.A0 + 128u, c.V1);
        }
        /// <summary>
        /// Keeps the object from A0 in S1 for the whole routine. RA and S0 to S4 are saved in a
        /// 40-byte frame and restored at the end, so the caller gets those registers back
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_unknown_task2(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 40u;
            m.WriteU32(c.SP + 20u, c.S1);
            c.S1 = c.A0;
            m.WriteU32(c.SP + 36u, c.RA);
            m.WriteU32(c.SP + 32u, c.S4);
            m.WriteU32(c.SP + 28u, c.S3);
            m.WriteU32(c.SP + 24u, c.S2);
            m.WriteU32(c.SP + 16u, c.S0);
            c.V0 = m.ReadU32(c.S1 + 132u);
            c.V1 = m.ReadU32(c.S1 + 128u);
            // A0 becomes the margin: limit minus counter minus 2, clamped to 0 when negative. For
            // example, limit 25 with counter 20 gives 3.
            c.V0 = c.V0 - c.V1;
            c.A0 = c.V0 - 2u;
            if( (int)c.A0 >= 0 )
            {
            c.V0 = (int)c.V1 < 15 ? 1u : 0u;
            }
            else
            {
            c.V0 = (int)c.V1 < 15 ? 1u : 0u;
            c.A0 = 0u;
            }
            // Choosing the level: a counter below 15 gives counter*8. Otherwise, a zero word at
            // S1+136 gives 128. A nonzero word gives 128 when the margin is at least 15, else
            // margin*8. Example: counter 20, flag set, margin 3 gives 24.
            if( c.V0 != 0 )
            {
            c.V1 = c.V1 << 3;
            }
            else
            {
            c.V1 = c.V1 << 3;
            c.V0 = m.ReadU32(c.S1 + 136u);
            if( c.V0 == 0 )
            {
            c.V1 = 128u;
            }
            else
            {
            c.V1 = 128u;
            c.V0 = (int)c.A0 < 15 ? 1u : 0u;
            if( c.V0 == 0 )
            {
            c.V0 = (int)c.V1 < 96 ? 1u : 0u;
            }
            else
            {
            c.V0 = (int)c.V1 < 96 ? 1u : 0u;
            c.V1 = c.A0 << 3;
            }
            }
            }
            // The level is capped at 96. 128 becomes 96, while 40 passes through unchanged.
            c.V0 = (int)c.V1 < 96 ? 1u : 0u;
            if( c.V0 != 0 )
            {
            c.V0 = c.V1 << 8;
            }
            else
            {
            c.V0 = c.V1 << 8;
            c.V1 = 96u;
            c.V0 = c.V1 << 8;
            }
            // The capped level is copied into bits 0-7, 8-15 and 16-23 of S2. For example, 40
            // (0x28) gives 0x282828 and 96 gives 0x606060. S2 is passed as A1 on every loop call.
            c.V0 = c.V1 | c.V0;
            c.V1 = c.V1 << 16;
            c.S2 = c.V0 | c.V1;
            // S0 runs from 0 to 5, giving six iterations. S4 and S3 hold constants stored into
            // every record.
            c.S0 = 0u;
            c.S4 = 32752u;
            c.S3 = 256u;
            while (true)
            {
                c.V0 = (int)c.S0 < 6 ? 1u : 0u;
                if( c.V0 == 0 )
                {
                    break;
                }
                // Each iteration passes the word at S1+120 and the packed level to the routine at
                // 0x80080450. The V0 it returns is the address that the writes below fill.
                c.A0 = m.ReadU32(c.S1 + 120u);
                c.A1 = c.S2;
                c.RA = 0x80010B9Cu;
                Dispatcher.Call(c, m, 0x80080450u);
                // Defaults for S0 0-2: A3=S0*256, T1=0, T0=256. T1 is the base from which field
                // +10 is derived.
                c.A3 = c.S0 << 8;
                c.T1 = 0u;
                c.T0 = 256u;
                c.A0 = c.V0;
                // The word at S1+144 is used as a shift count. Only its low 5 bits take effect.
                c.A2 = m.ReadU32(c.S1 + 144u);
                c.V0 = (int)c.S0 < 3 ? 1u : 0u;
                c.V1 = c.S0 << ((int)c.A2 & 31);
                // S0 3-5 form a second row. The index restarts at S0-3 with base 26 instead of 10,
                // T1 becomes 256 and T0 becomes 255. Example: S0=4 with shift 1 gives (1<<1)+26 =
                // 28 and A3=256.
                if( c.V0 != 0 )
                {
                    c.A1 = c.V1 + 10u;
                }
                else
                {
                    c.A1 = c.V1 + 10u;
                    c.V1 = c.S0 - 3u;
                    c.V0 = c.V1 << ((int)c.A2 & 31);
                    c.A1 = c.V0 + 26u;
                    c.A3 = c.V1 << 8;
                    c.T1 = c.T0;
                    c.T0 = 255u;
                }
                // A nonzero shift also sets bit 7, so 28 becomes 156. With shift 0, S0=1 simply
                // gives 11.
                if( c.A2 == 0 )
                {
                    c.V0 = c.A1;
                }
                else
                {
                    c.V0 = c.A1;
                    c.V0 = c.A1 | 128u;
                }
                // Record fields: +0 is the index value, +8 is A3, and +10 is T1 minus the halfword
                // at S1+140, truncated to 16 bits. +12 and +13 are zero, +14 is 32752, +16 is 256
                // and +18 is T0. With 16 at S1+140, row one gets 0xFFF0 at +10 and row two gets
                // 240.
                m.WriteU16(c.A0, (ushort)c.V0);
                m.WriteU16(c.A0 + 8u, (ushort)c.A3);
                c.V0 = (ushort)m.ReadU16(c.S1 + 140u);
                // S0 is incremented only after A3 and V1 have used its old value, so the loop test
                // sees the next index.
                c.S0 = c.S0 + 1u;
                m.WriteU8(c.A0 + 13u, (byte)0u);
                m.WriteU8(c.A0 + 12u, (byte)0u);
                m.WriteU16(c.A0 + 14u, (ushort)c.S4);
                m.WriteU16(c.A0 + 16u, (ushort)c.S3);
                m.WriteU16(c.A0 + 18u, (ushort)c.T0);
                c.V0 = c.T1 - c.V0;
                m.WriteU16(c.A0 + 10u, (ushort)c.V0);
                // Polling once per record lets pending interrupts run between the six dispatched
                // calls.
                Irq.Poll(c, m);
            }
            // After the loop, 0x8007D024 is called with the same S1+120 word and A1=0. Its V0 is
            // the destination of the copy that follows.
            c.A0 = m.ReadU32(c.S1 + 120u);
            c.A1 = 0u;
            c.RA = 0x80010C20u;
            Dispatcher.Call(c, m, 0x8007D024u);
            // T5 is 0x80033DB8. The left/right pairs at +3/+0 and +7/+4 cover eight bytes, read
            // into T2 and T3 and written the same way at V0, so neither address needs word
            // alignment.
            c.V1 = 0x80030000u;
            c.T5 = c.V1 + 15800u;
            c.T2 = m.ReadWordLeft(c.T2, c.T5 + 3u);
            c.T2 = m.ReadWordRight(c.T2, c.T5);
            c.T3 = m.ReadWordLeft(c.T3, c.T5 + 7u);
            c.T3 = m.ReadWordRight(c.T3, c.T5 + 4u);
            m.WriteWordLeft(c.V0 + 3u, c.T2);
            m.WriteWordRight(c.V0, c.T2);
            m.WriteWordLeft(c.V0 + 7u, c.T3);
            m.WriteWordRight(c.V0 + 4u, c.T3);
            // Restores the six saved registers in the layout the prologue stored them, then
            // releases the 40-byte frame.
            c.RA = m.ReadU32(c.SP + 36u);
            c.S4 = m.ReadU32(c.SP + 32u);
            c.S3 = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 40u;
        }
        /// <summary>
        /// Continues gt2_unknown_task2 after its first three steps. SP must already be lowered by
        /// 40, S1 already saved at SP+20, and S1 already holding the object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80010AFC(CpuContext c, IMemory m)
        {
            m.WriteU32(c.SP + 36u, c.RA);
            m.WriteU32(c.SP + 32u, c.S4);
            m.WriteU32(c.SP + 28u, c.S3);
            m.WriteU32(c.SP + 24u, c.S2);
            m.WriteU32(c.SP + 16u, c.S0);
            // Example: limit 3, counter 2 gives a margin of -1, which clamps to 0. The counter is
            // below 15, so the level is 16 and the packed value is 0x101010.
            c.V0 = m.ReadU32(c.S1 + 132u);
            c.V1 = m.ReadU32(c.S1 + 128u);
            c.V0 = c.V0 - c.V1;
            c.A0 = c.V0 - 2u;
            if( (int)c.A0 >= 0 )
            {
            c.V0 = (int)c.V1 < 15 ? 1u : 0u;
            }
            else
            {
            c.V0 = (int)c.V1 < 15 ? 1u : 0u;
            c.A0 = 0u;
            }
            if( c.V0 != 0 )
            {
            c.V1 = c.V1 << 3;
            }
            else
            {
            c.V1 = c.V1 << 3;
            c.V0 = m.ReadU32(c.S1 + 136u);
            if( c.V0 == 0 )
            {
            c.V1 = 128u;
            }
            else
            {
            c.V1 = 128u;
            c.V0 = (int)c.A0 < 15 ? 1u : 0u;
            if( c.V0 == 0 )
            {
            c.V0 = (int)c.V1 < 96 ? 1u : 0u;
            }
            else
            {
            c.V0 = (int)c.V1 < 96 ? 1u : 0u;
            c.V1 = c.A0 << 3;
            }
            }
            }
            c.V0 = (int)c.V1 < 96 ? 1u : 0u;
            if( c.V0 != 0 )
            {
            c.V0 = c.V1 << 8;
            }
            else
            {
            c.V0 = c.V1 << 8;
            c.V1 = 96u;
            c.V0 = c.V1 << 8;
            }
            c.V0 = c.V1 | c.V0;
            c.V1 = c.V1 << 16;
            c.S2 = c.V0 | c.V1;
            c.S0 = 0u;
            c.S4 = 32752u;
            c.S3 = 256u;
            while (true)
            {
                c.V0 = (int)c.S0 < 6 ? 1u : 0u;
                if( c.V0 == 0 )
                {
                    break;
                }
                // Example: S0=2 with shift 0 writes 12 at +0 and 512 at +8. Field +10 is 0 minus
                // the halfword at S1+140.
                c.A0 = m.ReadU32(c.S1 + 120u);
                c.A1 = c.S2;
                c.RA = 0x80010B9Cu;
                Dispatcher.Call(c, m, 0x80080450u);
                c.A3 = c.S0 << 8;
                c.T1 = 0u;
                c.T0 = 256u;
                c.A0 = c.V0;
                c.A2 = m.ReadU32(c.S1 + 144u);
                c.V0 = (int)c.S0 < 3 ? 1u : 0u;
                c.V1 = c.S0 << ((int)c.A2 & 31);
                if( c.V0 != 0 )
                {
                    c.A1 = c.V1 + 10u;
                }
                else
                {
                    c.A1 = c.V1 + 10u;
                    c.V1 = c.S0 - 3u;
                    c.V0 = c.V1 << ((int)c.A2 & 31);
                    c.A1 = c.V0 + 26u;
                    c.A3 = c.V1 << 8;
                    c.T1 = c.T0;
                    c.T0 = 255u;
                }
                if( c.A2 == 0 )
                {
                    c.V0 = c.A1;
                }
                else
                {
                    c.V0 = c.A1;
                    c.V0 = c.A1 | 128u;
                }
                m.WriteU16(c.A0, (ushort)c.V0);
                m.WriteU16(c.A0 + 8u, (ushort)c.A3);
                c.V0 = (ushort)m.ReadU16(c.S1 + 140u);
                c.S0 = c.S0 + 1u;
                m.WriteU8(c.A0 + 13u, (byte)0u);
                m.WriteU8(c.A0 + 12u, (byte)0u);
                m.WriteU16(c.A0 + 14u, (ushort)c.S4);
                m.WriteU16(c.A0 + 16u, (ushort)c.S3);
                m.WriteU16(c.A0 + 18u, (ushort)c.T0);
                c.V0 = c.T1 - c.V0;
                m.WriteU16(c.A0 + 10u, (ushort)c.V0);
                Irq.Poll(c, m);
            }
            // The eight fixed bytes land at whatever address this call returns in V0.
            c.A0 = m.ReadU32(c.S1 + 120u);
            c.A1 = 0u;
            c.RA = 0x80010C20u;
            Dispatcher.Call(c, m, 0x8007D024u);
            c.V1 = 0x80030000u;
            c.T5 = c.V1 + 15800u;
            c.T2 = m.ReadWordLeft(c.T2, c.T5 + 3u);
            c.T2 = m.ReadWordRight(c.T2, c.T5);
            c.T3 = m.ReadWordLeft(c.T3, c.T5 + 7u);
            c.T3 = m.ReadWordRight(c.T3, c.T5 + 4u);
            m.WriteWordLeft(c.V0 + 3u, c.T2);
            m.WriteWordRight(c.V0, c.T2);
            m.WriteWordLeft(c.V0 + 7u, c.T3);
            m.WriteWordRight(c.V0 + 4u, c.T3);
            c.RA = m.ReadU32(c.SP + 36u);
            c.S4 = m.ReadU32(c.SP + 32u);
            c.S3 = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 40u;
        }
        /// <summary>
        /// RA, S4 and S3 must already be stored at SP+36, +32 and +28. Only S2 and S0 are saved
        /// here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80010B08(CpuContext c, IMemory m)
        {
            m.WriteU32(c.SP + 24u, c.S2);
            m.WriteU32(c.SP + 16u, c.S0);
            // Example: counter 15 with a zero word at S1+136 gives 128, which the cap turns into
            // 96.
            c.V0 = m.ReadU32(c.S1 + 132u);
            c.V1 = m.ReadU32(c.S1 + 128u);
            c.V0 = c.V0 - c.V1;
            c.A0 = c.V0 - 2u;
            if( (int)c.A0 >= 0 )
            {
            c.V0 = (int)c.V1 < 15 ? 1u : 0u;
            }
            else
            {
            c.V0 = (int)c.V1 < 15 ? 1u : 0u;
            c.A0 = 0u;
            }
            if( c.V0 != 0 )
            {
            c.V1 = c.V1 << 3;
            }
            else
            {
            c.V1 = c.V1 << 3;
            c.V0 = m.ReadU32(c.S1 + 136u);
            if( c.V0 == 0 )
            {
            c.V1 = 128u;
            }
            else
            {
            c.V1 = 128u;
            c.V0 = (int)c.A0 < 15 ? 1u : 0u;
            if( c.V0 == 0 )
            {
            c.V0 = (int)c.V1 < 96 ? 1u : 0u;
            }
            else
            {
            c.V0 = (int)c.V1 < 96 ? 1u : 0u;
            c.V1 = c.A0 << 3;
            }
            }
            }
            c.V0 = (int)c.V1 < 96 ? 1u : 0u;
            if( c.V0 != 0 )
            {
            c.V0 = c.V1 << 8;
            }
            else
            {
            c.V0 = c.V1 << 8;
            c.V1 = 96u;
            c.V0 = c.V1 << 8;
            }
            c.V0 = c.V1 | c.V0;
            c.V1 = c.V1 << 16;
            c.S2 = c.V0 | c.V1;
            c.S0 = 0u;
            c.S4 = 32752u;
            c.S3 = 256u;
            while (true)
            {
                c.V0 = (int)c.S0 < 6 ? 1u : 0u;
                if( c.V0 == 0 )
                {
                    break;
                }
                c.A0 = m.ReadU32(c.S1 + 120u);
                c.A1 = c.S2;
                c.RA = 0x80010B9Cu;
                Dispatcher.Call(c, m, 0x80080450u);
                // Example: S0=5 with shift 2 gives (2<<2)+26 = 34, with bit 7 set that is 162, and
                // A3 is 512.
                c.A3 = c.S0 << 8;
                c.T1 = 0u;
                c.T0 = 256u;
                c.A0 = c.V0;
                c.A2 = m.ReadU32(c.S1 + 144u);
                c.V0 = (int)c.S0 < 3 ? 1u : 0u;
                c.V1 = c.S0 << ((int)c.A2 & 31);
                if( c.V0 != 0 )
                {
                    c.A1 = c.V1 + 10u;
                }
                else
                {
                    c.A1 = c.V1 + 10u;
                    c.V1 = c.S0 - 3u;
                    c.V0 = c.V1 << ((int)c.A2 & 31);
                    c.A1 = c.V0 + 26u;
                    c.A3 = c.V1 << 8;
                    c.T1 = c.T0;
                    c.T0 = 255u;
                }
                if( c.A2 == 0 )
                {
                    c.V0 = c.A1;
                }
                else
                {
                    c.V0 = c.A1;
                    c.V0 = c.A1 | 128u;
                }
                m.WriteU16(c.A0, (ushort)c.V0);
                m.WriteU16(c.A0 + 8u, (ushort)c.A3);
                c.V0 = (ushort)m.ReadU16(c.S1 + 140u);
                c.S0 = c.S0 + 1u;
                m.WriteU8(c.A0 + 13u, (byte)0u);
                m.WriteU8(c.A0 + 12u, (byte)0u);
                m.WriteU16(c.A0 + 14u, (ushort)c.S4);
                m.WriteU16(c.A0 + 16u, (ushort)c.S3);
                m.WriteU16(c.A0 + 18u, (ushort)c.T0);
                c.V0 = c.T1 - c.V0;
                m.WriteU16(c.A0 + 10u, (ushort)c.V0);
                Irq.Poll(c, m);
            }
            c.A0 = m.ReadU32(c.S1 + 120u);
            c.A1 = 0u;
            c.RA = 0x80010C20u;
            Dispatcher.Call(c, m, 0x8007D024u);
            c.V1 = 0x80030000u;
            c.T5 = c.V1 + 15800u;
            c.T2 = m.ReadWordLeft(c.T2, c.T5 + 3u);
            c.T2 = m.ReadWordRight(c.T2, c.T5);
            c.T3 = m.ReadWordLeft(c.T3, c.T5 + 7u);
            c.T3 = m.ReadWordRight(c.T3, c.T5 + 4u);
            m.WriteWordLeft(c.V0 + 3u, c.T2);
            m.WriteWordRight(c.V0, c.T2);
            m.WriteWordLeft(c.V0 + 7u, c.T3);
            m.WriteWordRight(c.V0 + 4u, c.T3);
            c.RA = m.ReadU32(c.SP + 36u);
            c.S4 = m.ReadU32(c.SP + 32u);
            c.S3 = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 40u;
        }
        /// <summary>
        /// Enters with V0 already holding the limit and V1 the counter, all six registers saved,
        /// and S1 pointing at the object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80010B18(CpuContext c, IMemory m)
        {
            c.V0 = c.V0 - c.V1;
            c.A0 = c.V0 - 2u;
            if( (int)c.A0 >= 0 )
            {
            c.V0 = (int)c.V1 < 15 ? 1u : 0u;
            }
            else
            {
            c.V0 = (int)c.V1 < 15 ? 1u : 0u;
            c.A0 = 0u;
            }
            if( c.V0 != 0 )
            {
            c.V1 = c.V1 << 3;
            }
            else
            {
            c.V1 = c.V1 << 3;
            c.V0 = m.ReadU32(c.S1 + 136u);
            if( c.V0 == 0 )
            {
            c.V1 = 128u;
            }
            else
            {
            c.V1 = 128u;
            c.V0 = (int)c.A0 < 15 ? 1u : 0u;
            if( c.V0 == 0 )
            {
            c.V0 = (int)c.V1 < 96 ? 1u : 0u;
            }
            else
            {
            c.V0 = (int)c.V1 < 96 ? 1u : 0u;
            c.V1 = c.A0 << 3;
            }
            }
            }
            // Counters 12, 13 and 14 give 96, 104 and 112, and all three leave here as 96.
            c.V0 = (int)c.V1 < 96 ? 1u : 0u;
            if( c.V0 != 0 )
            {
            c.V0 = c.V1 << 8;
            }
            else
            {
            c.V0 = c.V1 << 8;
            c.V1 = 96u;
            c.V0 = c.V1 << 8;
            }
            c.V0 = c.V1 | c.V0;
            c.V1 = c.V1 << 16;
            c.S2 = c.V0 | c.V1;
            c.S0 = 0u;
            c.S4 = 32752u;
            c.S3 = 256u;
            while (true)
            {
                c.V0 = (int)c.S0 < 6 ? 1u : 0u;
                if( c.V0 == 0 )
                {
                    break;
                }
                c.A0 = m.ReadU32(c.S1 + 120u);
                c.A1 = c.S2;
                c.RA = 0x80010B9Cu;
                Dispatcher.Call(c, m, 0x80080450u);
                c.A3 = c.S0 << 8;
                c.T1 = 0u;
                c.T0 = 256u;
                c.A0 = c.V0;
                c.A2 = m.ReadU32(c.S1 + 144u);
                c.V0 = (int)c.S0 < 3 ? 1u : 0u;
                c.V1 = c.S0 << ((int)c.A2 & 31);
                if( c.V0 != 0 )
                {
                    c.A1 = c.V1 + 10u;
                }
                else
                {
                    c.A1 = c.V1 + 10u;
                    c.V1 = c.S0 - 3u;
                    c.V0 = c.V1 << ((int)c.A2 & 31);
                    c.A1 = c.V0 + 26u;
                    c.A3 = c.V1 << 8;
                    c.T1 = c.T0;
                    c.T0 = 255u;
                }
                if( c.A2 == 0 )
                {
                    c.V0 = c.A1;
                }
                else
                {
                    c.V0 = c.A1;
                    c.V0 = c.A1 | 128u;
                }
                m.WriteU16(c.A0, (ushort)c.V0);
                m.WriteU16(c.A0 + 8u, (ushort)c.A3);
                // The halfword at S1+140 is read again on every iteration, so a change made during
                // a dispatched call or an interrupt poll shows up in later records.
                c.V0 = (ushort)m.ReadU16(c.S1 + 140u);
                c.S0 = c.S0 + 1u;
                m.WriteU8(c.A0 + 13u, (byte)0u);
                m.WriteU8(c.A0 + 12u, (byte)0u);
                m.WriteU16(c.A0 + 14u, (ushort)c.S4);
                m.WriteU16(c.A0 + 16u, (ushort)c.S3);
                m.WriteU16(c.A0 + 18u, (ushort)c.T0);
                c.V0 = c.T1 - c.V0;
                m.WriteU16(c.A0 + 10u, (ushort)c.V0);
                Irq.Poll(c, m);
            }
            c.A0 = m.ReadU32(c.S1 + 120u);
            c.A1 = 0u;
            c.RA = 0x80010C20u;
            // The copy source 0x80033DB8 is fixed. Only the destination comes from this call's V0.
            Dispatcher.Call(c, m, 0x8007D024u);
            c.V1 = 0x80030000u;
            c.T5 = c.V1 + 15800u;
            c.T2 = m.ReadWordLeft(c.T2, c.T5 + 3u);
            c.T2 = m.ReadWordRight(c.T2, c.T5);
            c.T3 = m.ReadWordLeft(c.T3, c.T5 + 7u);
            c.T3 = m.ReadWordRight(c.T3, c.T5 + 4u);
            m.WriteWordLeft(c.V0 + 3u, c.T2);
            m.WriteWordRight(c.V0, c.T2);
            m.WriteWordLeft(c.V0 + 7u, c.T3);
            m.WriteWordRight(c.V0 + 4u, c.T3);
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
