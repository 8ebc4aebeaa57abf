/*
 * Adds a signed offset (A1) to a structure made of a word at +8 and a pointer table at +12 sized
 * by the halfword at +4, then links its entries. entry_80026F10 first adjusts every table word.
 * Then, for each entry, it copies the table words named by the entry's two halfword indices into
 * the entry's +4 and +8 and hands the entry to entry_80026E88. The other entry_80026Fxx methods
 * begin partway through entry_80026F10 and depend on its 40-byte frame and on S0–S3 (and, for one,
 * V0/V1) already holding its values. entry_80027074 adjusts a counted pointer list and passes each
 * target to entry_80027010, which makes a dispatched call and then adjusts every second word of a
 * counted array.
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
        /// S2 holds the structure and S3 the offset throughout. The first pass must finish before
        /// the second, because the second copies table words by index and needs every one already
        /// adjusted. Both passes re-read the count at S2+4 at each test.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        // 0x80026F10
        public static void entry_80026F10(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 40;
            m.WriteU32(c.SP + 24, c.S2);
            c.S2 = c.A0;
            m.WriteU32(c.SP + 28, c.S3);
            c.S3 = c.A1;
            m.WriteU32(c.SP + 32, c.RA);
            m.WriteU32(c.SP + 20, c.S1);
            m.WriteU32(c.SP + 16, c.S0);
            c.V0 = m.ReadU32(c.S2 + 8);
            c.S0 = 0;
            c.V0 = c.V0 + c.S3;
            m.WriteU32(c.S2 + 8, c.V0);
            while (true)
            {
                // Pass 1 adds S3 to each table word at S2+12+4i for i below the count; a count of
                // 0 skips it.
                c.V0 = (uint)m.ReadU16(c.S2 + 4);
                c.V0 = ((int)c.S0 < (int)c.V0) ? 1u : 0u;
                if (c.V0 == 0)
                {
                    c.V1 = c.S0 << 2;
                    break;
                }
                c.V1 = c.S0 << 2;
                c.V1 = c.V1 + c.S2;
                c.V1 = c.V1 + 12;
                c.V0 = m.ReadU32(c.V1);
                c.S0 = c.S0 + 1;
                c.V0 = c.V0 + c.S3;
                m.WriteU32(c.V1, c.V0);
                Irq.Poll(c, m);
            }
            // Pass 2 tests its condition at the bottom of the loop, so this check keeps a count of
            // 0 from running one entry.
            c.V0 = (uint)m.ReadU16(c.S2 + 4);
            if (c.V0 == 0)
            {
                c.S0 = 0;
            }
            else
            {
                c.S0 = 0;
                c.S1 = c.S2;
                while (true)
                {
                    // The adjusted table word at S1+12 points at an entry. The halfword at entry+0
                    // is an index j, and table word S2+12+4j is written to entry+4. The halfword
                    // at entry+2 chooses the word written to entry+8. Example: halfwords 3 and 0
                    // store table[3] and table[0].
                    c.V1 = m.ReadU32(c.S1 + 12);
                    c.V0 = (uint)m.ReadU16(c.V1);
                    c.V0 = c.V0 << 2;
                    c.V0 = c.S2 + c.V0;
                    c.V0 = m.ReadU32(c.V0 + 12);
                    m.WriteU32(c.V1 + 4, c.V0);
                    c.V1 = m.ReadU32(c.S1 + 12);
                    c.V0 = (uint)m.ReadU16(c.V1 + 2);
                    c.V0 = c.V0 << 2;
                    c.V0 = c.S2 + c.V0;
                    c.V0 = m.ReadU32(c.V0 + 12);
                    c.S0 = c.S0 + 1;
                    m.WriteU32(c.V1 + 8, c.V0);
                    // Dispatches to entry_80026E88 with the entry and the offset, which adjusts
                    // the words from entry+148 on.
                    c.A0 = m.ReadU32(c.S1 + 12);
                    c.A1 = c.S3;
                    c.RA = 2147643352u;
                    Dispatcher.Call(c, m, 2147643016u);
                    c.V0 = (uint)m.ReadU16(c.S2 + 4);
                    c.V0 = ((int)c.S0 < (int)c.V0) ? 1u : 0u;
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    c.S1 = c.S1 + 4;
                    Irq.Poll(c, m);
                }
                c.S1 = c.S1 + 4;
            }
            c.RA = m.ReadU32(c.SP + 32);
            c.S3 = m.ReadU32(c.SP + 28);
            c.S2 = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 40;
            return;
        }

        /// <summary>
        /// Enters entry_80026F10 at the top of pass 1. It requires that routine's frame, S2 =
        /// structure, S3 = offset and S0 = starting index, and it finishes both passes and pops the
        /// frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        // 0x80026F40
        public static void entry_80026F40(CpuContext c, IMemory m)
        {
            while (true)
            {
                c.V0 = (uint)m.ReadU16(c.S2 + 4);
                c.V0 = ((int)c.S0 < (int)c.V0) ? 1u : 0u;
                if (c.V0 == 0)
                {
                    c.V1 = c.S0 << 2;
                    break;
                }
                c.V1 = c.S0 << 2;
                c.V1 = c.V1 + c.S2;
                c.V1 = c.V1 + 12;
                c.V0 = m.ReadU32(c.V1);
                c.S0 = c.S0 + 1;
                c.V0 = c.V0 + c.S3;
                m.WriteU32(c.V1, c.V0);
                Irq.Poll(c, m);
            }
            c.V0 = (uint)m.ReadU16(c.S2 + 4);
            if (c.V0 == 0)
            {
                c.S0 = 0;
            }
            else
            {
                c.S0 = 0;
                c.S1 = c.S2;
                while (true)
                {
                    c.V1 = m.ReadU32(c.S1 + 12);
                    c.V0 = (uint)m.ReadU16(c.V1);
                    c.V0 = c.V0 << 2;
                    c.V0 = c.S2 + c.V0;
                    c.V0 = m.ReadU32(c.V0 + 12);
                    m.WriteU32(c.V1 + 4, c.V0);
                    c.V1 = m.ReadU32(c.S1 + 12);
                    c.V0 = (uint)m.ReadU16(c.V1 + 2);
                    c.V0 = c.V0 << 2;
                    c.V0 = c.S2 + c.V0;
                    c.V0 = m.ReadU32(c.V0 + 12);
                    c.S0 = c.S0 + 1;
                    m.WriteU32(c.V1 + 8, c.V0);
                    c.A0 = m.ReadU32(c.S1 + 12);
                    c.A1 = c.S3;
                    c.RA = 2147643352u;
                    Dispatcher.Call(c, m, 2147643016u);
                    c.V0 = (uint)m.ReadU16(c.S2 + 4);
                    c.V0 = ((int)c.S0 < (int)c.V0) ? 1u : 0u;
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    c.S1 = c.S1 + 4;
                    Irq.Poll(c, m);
                }
                c.S1 = c.S1 + 4;
            }
            c.RA = m.ReadU32(c.SP + 32);
            c.S3 = m.ReadU32(c.SP + 28);
            c.S2 = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 40;
            return;
        }

        /// <summary>
        /// Enters entry_80026F10 at the start of pass 2, skipping the table adjustment, with the
        /// same frame and registers required.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        // 0x80026F70
        public static void entry_80026F70(CpuContext c, IMemory m)
        {
            c.V0 = (uint)m.ReadU16(c.S2 + 4);
            if (c.V0 == 0)
            {
                c.S0 = 0;
            }
            else
            {
                c.S0 = 0;
                c.S1 = c.S2;
                while (true)
                {
                    c.V1 = m.ReadU32(c.S1 + 12);
                    c.V0 = (uint)m.ReadU16(c.V1);
                    c.V0 = c.V0 << 2;
                    c.V0 = c.S2 + c.V0;
                    c.V0 = m.ReadU32(c.V0 + 12);
                    m.WriteU32(c.V1 + 4, c.V0);
                    c.V1 = m.ReadU32(c.S1 + 12);
                    c.V0 = (uint)m.ReadU16(c.V1 + 2);
                    c.V0 = c.V0 << 2;
                    c.V0 = c.S2 + c.V0;
                    c.V0 = m.ReadU32(c.V0 + 12);
                    c.S0 = c.S0 + 1;
                    m.WriteU32(c.V1 + 8, c.V0);
                    c.A0 = m.ReadU32(c.S1 + 12);
                    c.A1 = c.S3;
                    c.RA = 2147643352u;
                    Dispatcher.Call(c, m, 2147643016u);
                    c.V0 = (uint)m.ReadU16(c.S2 + 4);
                    c.V0 = ((int)c.S0 < (int)c.V0) ? 1u : 0u;
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    c.S1 = c.S1 + 4;
                    Irq.Poll(c, m);
                }
                c.S1 = c.S1 + 4;
            }
            c.RA = m.ReadU32(c.SP + 32);
            c.S3 = m.ReadU32(c.SP + 28);
            c.S2 = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 40;
            return;
        }

        /// <summary>
        /// Enters the pass-2 loop body. S1+12 must address the current table word and S0 must hold
        /// its index. The body runs once before the count is tested.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        // 0x80026F84
        public static void entry_80026F84(CpuContext c, IMemory m)
        {
            while (true)
            {
                c.V1 = m.ReadU32(c.S1 + 12);
                c.V0 = (uint)m.ReadU16(c.V1);
                c.V0 = c.V0 << 2;
                c.V0 = c.S2 + c.V0;
                c.V0 = m.ReadU32(c.V0 + 12);
                m.WriteU32(c.V1 + 4, c.V0);
                c.V1 = m.ReadU32(c.S1 + 12);
                c.V0 = (uint)m.ReadU16(c.V1 + 2);
                c.V0 = c.V0 << 2;
                c.V0 = c.S2 + c.V0;
                c.V0 = m.ReadU32(c.V0 + 12);
                c.S0 = c.S0 + 1;
                m.WriteU32(c.V1 + 8, c.V0);
                c.A0 = m.ReadU32(c.S1 + 12);
                c.A1 = c.S3;
                c.RA = 2147643352u;
                Dispatcher.Call(c, m, 2147643016u);
                c.V0 = (uint)m.ReadU16(c.S2 + 4);
                c.V0 = ((int)c.S0 < (int)c.V0) ? 1u : 0u;
                if (c.V0 == 0)
                {
                    break;
                }
                c.S1 = c.S1 + 4;
                Irq.Poll(c, m);
            }
            c.S1 = c.S1 + 4;
            c.RA = m.ReadU32(c.SP + 32);
            c.S3 = m.ReadU32(c.SP + 28);
            c.S2 = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 40;
            return;
        }

        /// <summary>
        /// Enters the middle of the pass-2 body. V0 must hold the entry's second index halfword and
        /// V1 the entry pointer, so only entry+8 is filled before the call. If entries remain,
        /// control passes to entry_80026F84, which finishes the loop and pops the frame, so this
        /// path returns without restoring anything.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        // 0x80026FB8
        public static void entry_80026FB8(CpuContext c, IMemory m)
        {
            c.V0 = c.V0 << 2;
            c.V0 = c.S2 + c.V0;
            c.V0 = m.ReadU32(c.V0 + 12);
            c.S0 = c.S0 + 1;
            m.WriteU32(c.V1 + 8, c.V0);
            c.A0 = m.ReadU32(c.S1 + 12);
            c.A1 = c.S3;
            c.RA = 2147643352u;
            Dispatcher.Call(c, m, 2147643016u);
            c.V0 = (uint)m.ReadU16(c.S2 + 4);
            c.V0 = ((int)c.S0 < (int)c.V0) ? 1u : 0u;
            if (c.V0 != 0)
            {
                c.S1 = c.S1 + 4;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 2147643268u);
                return;
            }
            c.S1 = c.S1 + 4;
            c.RA = m.ReadU32(c.SP + 32);
            c.S3 = m.ReadU32(c.SP + 28);
            c.S2 = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 40;
            return;
        }

        /// <summary>
        /// The pass-2 loop test on its own: if entries remain it advances S1 and continues through
        /// entry_80026F84; otherwise it pops the entry_80026F10 frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        // 0x80026FD8
        public static void entry_80026FD8(CpuContext c, IMemory m)
        {
            c.V0 = (uint)m.ReadU16(c.S2 + 4);
            c.V0 = ((int)c.S0 < (int)c.V0) ? 1u : 0u;
            if (c.V0 != 0)
            {
                c.S1 = c.S1 + 4;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 2147643268u);
                return;
            }
            c.S1 = c.S1 + 4;
            c.RA = m.ReadU32(c.SP + 32);
            c.S3 = m.ReadU32(c.SP + 28);
            c.S2 = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 40;
            return;
        }

        /// <summary>
        /// Epilogue only: restores RA and S0–S3 from the 40-byte frame and releases it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        // 0x80026FEC
        public static void entry_80026FEC(CpuContext c, IMemory m)
        {
            c.RA = m.ReadU32(c.SP + 32);
            c.S3 = m.ReadU32(c.SP + 28);
            c.S2 = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 40;
            return;
        }

        /// <summary>
        /// Does nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        // 0x80027008
        public static void entry_80027008(CpuContext c, IMemory m)
        {
            return;
        }

        /// <summary>
        /// Makes one dispatched call with the original A0 and A1. It then adds the offset, kept in
        /// S1, to the word at S0+8+8i for each i below the count word at S0. The stride of 8
        /// touches only every second word; for example, a count of 2 adjusts S0+8 and S0+16. With a
        /// count of 0 only the call happens.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        // 0x80027010
        public static void entry_80027010(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 32;
            m.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A0;
            m.WriteU32(c.SP + 20, c.S1);
            m.WriteU32(c.SP + 24, c.RA);
            c.S1 = c.A1;
            c.RA = 2147643436u;
            Dispatcher.Call(c, m, 2147986888u);
            c.A0 = 0;
            while (true)
            {
                c.V0 = m.ReadU32(c.S0);
                // Unsigned compare, so a count word with its top bit set counts as a large
                // positive number.
                c.V0 = (c.A0 < c.V0) ? 1u : 0u;
                if (c.V0 == 0)
                {
                    c.V1 = c.A0 << 3;
                    break;
                }
                c.V1 = c.A0 << 3;
                c.V1 = c.V1 + c.S0;
                c.V1 = c.V1 + 8;
                c.V0 = m.ReadU32(c.V1);
                c.A0 = c.A0 + 1;
                c.V0 = c.V0 + c.S1;
                m.WriteU32(c.V1, c.V0);
                Irq.Poll(c, m);
            }
            c.RA = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
            return;
        }

        /// <summary>
        /// For each i below the unsigned count word at A0, adds the offset to the pointer at
        /// A0+4+4i. It then dispatches to entry_80027010 with that adjusted pointer and the offset.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        // 0x80027074
        public static void entry_80027074(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 40;
            m.WriteU32(c.SP + 24, c.S2);
            c.S2 = c.A0;
            m.WriteU32(c.SP + 28, c.S3);
            c.S3 = c.A1;
            m.WriteU32(c.SP + 16, c.S0);
            c.S0 = 0;
            m.WriteU32(c.SP + 20, c.S1);
            c.S1 = c.S2;
            m.WriteU32(c.SP + 32, c.RA);
            while (true)
            {
                c.V0 = m.ReadU32(c.S2);
                c.V0 = (c.S0 < c.V0) ? 1u : 0u;
                if (c.V0 == 0)
                {
                    c.V1 = c.S0 << 2;
                    break;
                }
                c.V1 = c.S0 << 2;
                c.V1 = c.V1 + c.S2;
                c.V1 = c.V1 + 4;
                // S0 is advanced before the call, so the test after the call uses the next index.
                c.S0 = c.S0 + 1;
                c.V0 = m.ReadU32(c.V1);
                c.A1 = c.S3;
                c.V0 = c.V0 + c.S3;
                m.WriteU32(c.V1, c.V0);
                // S1 trails the table by one word, so S1+4 is the word just written. The write
                // must come first, or the call would receive the unadjusted pointer.
                c.A0 = m.ReadU32(c.S1 + 4);
                c.S1 = c.S1 + 4;
                c.RA = 2147643608u;
                Dispatcher.Call(c, m, 2147643408u);
                Irq.Poll(c, m);
            }
            c.RA = m.ReadU32(c.SP + 32);
            c.S3 = m.ReadU32(c.SP + 28);
            c.S2 = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 40;
            return;
        }
    }
}
