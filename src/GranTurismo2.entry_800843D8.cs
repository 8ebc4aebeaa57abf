/*
 * Decodes a bit stream of table-coded symbols into an output byte buffer, either writing literal
 * bytes or copying runs of earlier output. TopUpBits pulls input 16 bits at a time into A3, and A2
 * counts the bits held there. DecodeSymbol walks 8-byte table entries until it reaches a final
 * code. The working state sits in registers and is mirrored in the block at A0. TopUpBits and
 * FlushOutput save that block, call the routines stored at A0+4 and A0+28, and then ReloadState
 * reloads state and constants from the block those routines return.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Loops decoding symbols until code 16 or code 15 ends it. Code 16 writes the literal byte
        /// and chains to 0x800843D4. Code 15 saves state and pops the 40-byte frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800843D8(CpuContext c, IMemory m)
        {
            while (true)
            {
                c.S0 = c.T7;
                DecodeSymbol_800843D8(c, m, 0x80084424);

                // The halfword at entry+4 is the literal value or base length. The shift uses S1
                // as a bit count, so (1 << S1) - 1 masks that many bits.
                c.S4 = (uint)m.ReadU16(c.S0 + 4);
                c.V0 = c.T8 << ((int)c.S1 & 0x1F);
                // S2 is 16, set by ReloadState.
                if (c.S1 == c.S2)
                {
                    if (c.T1 == c.T3)
                    {
                        FlushOutput_800843D8(c, m, 0x800844CC);
                    }
                    m.WriteU8(c.T1, (byte)c.S4);
                    c.T1 = c.T1 + 1;
                    Irq.Poll(c, m);
                    Dispatcher.Call(c, m, 0x800843D4);
                    return;
                }
                c.V0 = c.V0 - 1;
                // S3 is 15. It exits without consuming extra bits.
                if (c.S1 == c.S3)
                {
                    break;
                }
                // Adds S1 extra bits to the base. For example, with S1 = 5 the mask is 31, so the
                // low 5 bits of A3 are added to S4 and then shifted out.
                c.V0 = c.V0 & c.A3;
                c.S4 = c.S4 + c.V0;
                c.A2 = c.A2 - c.S1;
                c.A3 = c.A3 >> ((int)c.S1 & 0x1F);
                TopUpBits_800843D8(c, m, 0x80084560);

                // The second lookup uses table T6, indexed by the bits under mask T5.
                c.V0 = c.T5 & c.A3;
                c.S0 = c.T6;
                DecodeSymbol_800843D8(c, m, 0x80084600);

                c.S0 = (uint)m.ReadU16(c.S0 + 4);
                c.V0 = c.T8 << ((int)c.S1 & 0x1F);
                c.V0 = c.V0 - 1;
                c.T4 = c.A3 & c.V0;
                c.A2 = c.A2 - c.S1;
                c.A3 = c.A3 >> ((int)c.S1 & 0x1F);
                TopUpBits_800843D8(c, m, 0x800846B8);

                // Distance is base plus extra bits, and the source is that far behind the output
                // cursor. For example, with T1 = 0x1000, distance 4 and length 3, the copy reads
                // 0x0FFC through 0x0FFE.
                c.S0 = c.S0 + c.T4;
                c.S0 = c.T1 - c.S0;
                c.S4 = c.S0 + c.S4;
                // Copies one byte at a time, so an overlapping source repeats bytes just written.
                while (true)
                {
                    c.S1 = (uint)m.ReadU8(c.S0);
                    c.S0 = c.S0 + 1;
                    if (c.T1 == c.T3)
                    {
                        FlushOutput_800843D8(c, m, 0x80084744);
                    }
                    m.WriteU8(c.T1, (byte)c.S1);
                    if (c.S0 == c.S4)
                    {
                        break;
                    }
                    c.T1 = c.T1 + 1;
                    Irq.Poll(c, m);
                }
                c.T1 = c.T1 + 1;
                // V1 masks the next first-table index.
                c.V0 = c.V1 & c.A3;
                Irq.Poll(c, m);
            }

            // Saves state so a later call can resume at the same stream and output positions.
            m.WriteU32(c.A0 + 36, c.T1);
            m.WriteU32(c.A0 + 40, c.T3);
            m.WriteU32(c.A0 + 12, c.T0);
            m.WriteU32(c.A0 + 16, c.T2);
            m.WriteU32(c.A0 + 20, c.A3);
            m.WriteU32(c.A0 + 24, c.A2);
            c.RA = m.ReadU32(c.SP + 36);
            c.S4 = m.ReadU32(c.SP + 32);
            c.S3 = m.ReadU32(c.SP + 28);
            c.S2 = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 40;
        }

        /// <summary>
        /// While the entry's code in byte 7 is 17 or more, the word at offset 0 points to a
        /// subtable, and code minus 16 gives the next index width. Byte 6 gives the bits consumed
        /// at each step.
        /// </summary>
        private static void DecodeSymbol_800843D8(CpuContext c, IMemory m, uint returnAddress)
        {
            while (true)
            {
                c.V0 = c.V0 << 3;
                c.S0 = c.S0 + c.V0;
                c.A1 = (uint)m.ReadU8(c.S0 + 6);
                c.S1 = (uint)m.ReadU8(c.S0 + 7);
                c.A2 = c.A2 - c.A1;
                c.A3 = c.A3 >> ((int)c.A1 & 0x1F);
                TopUpBits_800843D8(c, m, returnAddress);

                c.V0 = (uint)(c.S1 < c.T9 ? 1 : 0);
                c.A1 = c.S1 - 16;
                if (c.V0 != 0)
                {
                    return;
                }
                c.S0 = m.ReadU32(c.S0);
                c.V0 = c.T8 << ((int)c.A1 & 0x1F);
                c.V0 = c.V0 - 1;
                c.V0 = c.V0 & c.A3;
                Irq.Poll(c, m);
            }
        }

        /// <summary>
        /// Refills only after A2 goes negative. For example, A2 = -3 becomes 13, and the new
        /// halfword is ORed in at bit 13 above the bits still held.
        /// </summary>
        private static void TopUpBits_800843D8(CpuContext c, IMemory m, uint returnAddress)
        {
            if ((int)c.A2 >= 0)
            {
                return;
            }
            c.A2 = c.A2 + 16;
            // At the end of input (T0 == T2), the routine at A0+4 is called with the state saved.
            if (c.T0 == c.T2)
            {
                c.V0 = m.ReadU32(c.A0 + 4);
                m.WriteU32(c.A0 + 12, c.T2);
                m.WriteU32(c.A0 + 16, c.T2);
                m.WriteU32(c.A0 + 20, c.A3);
                m.WriteU32(c.A0 + 24, c.A2);
                m.WriteU32(c.A0 + 36, c.T1);
                m.WriteU32(c.A0 + 40, c.T3);
                m.WriteU32(c.A0 + 72, c.T4);
                c.RA = returnAddress;
                Dispatcher.Call(c, m, c.V0);
                ReloadState_800843D8(c, m);
            }
            c.V0 = (uint)m.ReadU16(c.T0);
            c.T0 = c.T0 + 2;
            c.V0 = c.V0 << ((int)c.A2 & 0x1F);
            c.A3 = c.A3 | c.V0;
        }

        /// <summary>
        /// Called when the output cursor reaches T3.
        /// </summary>
        private static void FlushOutput_800843D8(CpuContext c, IMemory m, uint returnAddress)
        {
            c.V0 = m.ReadU32(c.A0 + 28);
            m.WriteU32(c.A0 + 12, c.T0);
            m.WriteU32(c.A0 + 16, c.T2);
            m.WriteU32(c.A0 + 20, c.A3);
            m.WriteU32(c.A0 + 24, c.A2);
            m.WriteU32(c.A0 + 36, c.T3);
            m.WriteU32(c.A0 + 40, c.T3);
            m.WriteU32(c.A0 + 72, c.T4);
            c.RA = returnAddress;
            Dispatcher.Call(c, m, c.V0);
            ReloadState_800843D8(c, m);
        }

        /// <summary>
        /// Uses the returned V0 as the new state block and reloads every register that the other
        /// methods read.
        /// </summary>
        private static void ReloadState_800843D8(CpuContext c, IMemory m)
        {
            c.A0 = c.V0;
            c.T8 = 1;
            c.S3 = 15;
            c.S2 = 16;
            c.T9 = 17;
            c.T0 = m.ReadU32(c.A0 + 12);
            c.T2 = m.ReadU32(c.A0 + 16);
            c.A3 = m.ReadU32(c.A0 + 20);
            c.A2 = m.ReadU32(c.A0 + 24);
            c.T1 = m.ReadU32(c.A0 + 36);
            c.T3 = m.ReadU32(c.A0 + 40);
            c.T4 = m.ReadU32(c.A0 + 72);
            c.T7 = m.ReadU32(c.A0 + 56);
            c.T6 = m.ReadU32(c.A0 + 60);
            c.V1 = m.ReadU32(c.A0 + 64);
            c.T5 = m.ReadU32(c.A0 + 68);
        }
    }
}
