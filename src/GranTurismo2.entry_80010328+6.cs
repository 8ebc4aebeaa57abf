/*
 * Copies memory in 16-byte blocks through several entry points, each of which resumes the same
 * routine at a different instruction. Most entries finish the current block from the source cursor
 * S0 to the destination V1 and advance S0. While S0 has not reached V0, they hand control back to
 * a loop head through Dispatcher.Call. Once S0 equals V0, the shared tail copies 0x8C000 bytes
 * from an address derived from a word in memory into a fixed destination, calls 0x80010228 and
 * pops a 24-byte stack frame. The first five entries and their loop head at 0x80010320 use
 * left/right partial-word accesses; entry_8001037C and entry_80010388 use whole-word accesses and
 * loop back to 0x80010378. All state lives in the CpuContext registers and IMemory, so each entry
 * expects the registers the interrupted routine left behind.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Dispatch;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Resumes the partial-word block loop with A3 already loaded: reads the other three words
        /// of the 16-byte block at S0, stores all four at V1, then either continues the loop or
        /// runs the tail.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80010328(CpuContext c, IMemory m)
        {
            // A ReadWordLeft/ReadWordRight pair assembles one 32-bit word from four bytes that
            // need not be word-aligned. The left half reads at offset+3 and the right half at
            // offset, and both merge into the register's current value, which is why the old T0 is
            // passed in.
            c.T0 = m.ReadWordLeft(c.T0, c.S0 + 7);
            c.T0 = m.ReadWordRight(c.T0, c.S0 + 4);
            c.T1 = m.ReadWordLeft(c.T1, c.S0 + 11);
            c.T1 = m.ReadWordRight(c.T1, c.S0 + 8);
            c.T2 = m.ReadWordLeft(c.T2, c.S0 + 15);
            c.T2 = m.ReadWordRight(c.T2, c.S0 + 12);
            // The stores use the same left/right pairing on V1..V1+15, so the destination need not
            // be a multiple of 4 either.
            m.WriteWordLeft(c.V1 + 3, c.A3); m.WriteWordRight(c.V1, c.A3); m.WriteWordLeft(c.V1 + 7, c.T0); m.WriteWordRight(c.V1 + 4, c.T0); m.WriteWordLeft(c.V1 + 11, c.T1); m.WriteWordRight(c.V1 + 8, c.T1); m.WriteWordLeft(c.V1 + 15, c.T2); m.WriteWordRight(c.V1 + 12, c.T2);
            // S0 is the source cursor and V0 its end. The test is exact equality, so the distance
            // from S0 to V0 must be a multiple of 16 for the loop to stop there.
            c.S0 = c.S0 + 16;
            if (c.S0 != c.V0)
            {
                // V1 moves on by one block before re-entry. Irq.Poll lets pending interrupts run
                // on every pass, and the loop continues at 0x80010320 through the dispatcher
                // rather than inside this method.
                c.V1 = c.V1 + 16;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x80010320);
            }
            else
            {
        c.V1 = c.V1 + 16;
        // The destination A0 is 0x800B0000 - 26672 = 0x800A97D0.
        c.V0 = 0x800B0000;
            c.V0 = c.V0 - 26672;
            c.A0 = c.V0;
            c.V0 = 0x801E0000;
            // Loads the word at 0x801E0000 + 13828 = 0x801E3604. The mask 0xFFFFF800 clears its
            // low 11 bits, rounding it down to a multiple of 2048; for example, 0x1234 becomes
            // 0x1000.
            c.V0 = m.ReadU32(c.V0 + 13828);
            c.V1 = 0xFFFFF800;
            c.V0 = c.V0 & c.V1;
            // The source is that rounded value plus the destination, for example 0x1000 +
            // 0x800A97D0 = 0x800AA7D0.
            c.V1 = c.V0 + c.A0;
            // ORing source and destination and keeping bits 0 and 1 gives zero only when both are
            // multiples of 4. Zero selects the whole-word copy; any other value selects the
            // left/right copy.
            c.V0 = c.V1 | c.A0;
            c.V0 = c.V0 & 3;
            if (c.V0 == 0)
            {
        // The end address is source + (0x80000 | 0xC000) = source + 0x8C000, that is 573440 bytes
        // or 35840 blocks of 16.
        c.V0 = 0x80000;
        c.V0 = c.V0 | 0xC000;
        c.V0 = c.V1 + c.V0;
                while (true)
            {
                    // Four ReadU32 calls followed by four WriteU32 calls move one block per pass.
                    c.A3 = m.ReadU32(c.V1);
                    c.T0 = m.ReadU32(c.V1 + 4);
                    c.T1 = m.ReadU32(c.V1 + 8);
                    c.T2 = m.ReadU32(c.V1 + 12);
                    m.WriteU32(c.A0, c.A3); m.WriteU32(c.A0 + 4, c.T0); m.WriteU32(c.A0 + 8, c.T1); m.WriteU32(c.A0 + 12, c.T2);
                    c.V1 = c.V1 + 16;
                    // The exit test runs before A0 advances, so at the break A0 still addresses
                    // the last block written.
                    if (c.V1 == c.V0) break;
                    c.A0 = c.A0 + 16;
                    Irq.Poll(c, m);
                }
                // One more step leaves A0 at destination + 0x8C000, just past the copied range.
                c.A0 = c.A0 + 16;
            }
            else
            {
            // Same end address and block count as the whole-word path.
            c.V0 = 0x80000;
        c.V0 = c.V0 | 0xC000;
        c.V0 = c.V1 + c.V0;
                while (true)
            {
                    // Each word is read in two halves that merge into the register's old contents.
                    c.A3 = m.ReadWordLeft(c.A3, c.V1 + 3);
                    c.A3 = m.ReadWordRight(c.A3, c.V1);
                    c.T0 = m.ReadWordLeft(c.T0, c.V1 + 7);
                    c.T0 = m.ReadWordRight(c.T0, c.V1 + 4);
                    c.T1 = m.ReadWordLeft(c.T1, c.V1 + 11);
                    c.T1 = m.ReadWordRight(c.T1, c.V1 + 8);
                    c.T2 = m.ReadWordLeft(c.T2, c.V1 + 15);
                    c.T2 = m.ReadWordRight(c.T2, c.V1 + 12);
                    m.WriteWordLeft(c.A0 + 3, c.A3); m.WriteWordRight(c.A0, c.A3); m.WriteWordLeft(c.A0 + 7, c.T0); m.WriteWordRight(c.A0 + 4, c.T0); m.WriteWordLeft(c.A0 + 11, c.T1); m.WriteWordRight(c.A0 + 8, c.T1); m.WriteWordLeft(c.A0 + 15, c.T2); m.WriteWordRight(c.A0 + 12, c.T2);
                    c.V1 = c.V1 + 16;
                    if (c.V1 == c.V0) break;
                    c.A0 = c.A0 + 16;
                    // Polling here keeps interrupts serviced across all 35840 passes.
                    Irq.Poll(c, m);
                }
                // A0 ends at destination + 0x8C000 whichever path ran.
                c.A0 = c.A0 + 16;
            }
            // RA is set to 0x8001046C before the call so the callee returns to that address.
            c.RA = 0x8001046C;
            
            Dispatcher.Call(c, m, 0x80010228);
        // After the call, RA and S0 are reloaded from SP+20 and SP+16 and SP rises by 24, popping
        // the frame. S0 has to be restored because the block loop used it as its cursor.
        c.RA = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        }
        }

        /// <summary>
        /// Enters at the store step of the partial-word loop. A3 and T0..T2 must already hold the
        /// block read from S0; from here on it matches entry_80010328.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80010340(CpuContext c, IMemory m)
        {
            m.WriteWordLeft(c.V1 + 3, c.A3); m.WriteWordRight(c.V1, c.A3); m.WriteWordLeft(c.V1 + 7, c.T0); m.WriteWordRight(c.V1 + 4, c.T0); m.WriteWordLeft(c.V1 + 11, c.T1); m.WriteWordRight(c.V1 + 8, c.T1); m.WriteWordLeft(c.V1 + 15, c.T2); m.WriteWordRight(c.V1 + 12, c.T2);
            c.S0 = c.S0 + 16;
            // A remaining block sends control to 0x80010320 through the dispatcher, not back to
            // this entry.
            if (c.S0 != c.V0)
            {
                c.V1 = c.V1 + 16;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x80010320);
            }
            else
            {
        c.V1 = c.V1 + 16;
        c.V0 = 0x800B0000;
            c.V0 = c.V0 - 26672;
            c.A0 = c.V0;
            c.V0 = 0x801E0000;
            // The source word at 0x801E3604 is rounded down to 2048 and added to 0x800A97D0, the
            // same derivation as in entry_80010328.
            c.V0 = m.ReadU32(c.V0 + 13828);
            c.V1 = 0xFFFFF800;
            c.V0 = c.V0 & c.V1;
            c.V1 = c.V0 + c.A0;
            c.V0 = c.V1 | c.A0;
            c.V0 = c.V0 & 3;
            // Both addresses must be multiples of 4 for the ReadU32/WriteU32 loop to be chosen.
            if (c.V0 == 0)
            {
        c.V0 = 0x80000;
        c.V0 = c.V0 | 0xC000;
        c.V0 = c.V1 + c.V0;
                while (true)
            {
                    c.A3 = m.ReadU32(c.V1);
                    c.T0 = m.ReadU32(c.V1 + 4);
                    c.T1 = m.ReadU32(c.V1 + 8);
                    c.T2 = m.ReadU32(c.V1 + 12);
                    m.WriteU32(c.A0, c.A3); m.WriteU32(c.A0 + 4, c.T0); m.WriteU32(c.A0 + 8, c.T1); m.WriteU32(c.A0 + 12, c.T2);
                    c.V1 = c.V1 + 16;
                    if (c.V1 == c.V0) break;
                    c.A0 = c.A0 + 16;
                    Irq.Poll(c, m);
                }
                // A0 finishes one block past the last write.
                c.A0 = c.A0 + 16;
            }
            else
            {
            c.V0 = 0x80000;
        c.V0 = c.V0 | 0xC000;
        c.V0 = c.V1 + c.V0;
                while (true)
            {
                    c.A3 = m.ReadWordLeft(c.A3, c.V1 + 3);
                    c.A3 = m.ReadWordRight(c.A3, c.V1);
                    c.T0 = m.ReadWordLeft(c.T0, c.V1 + 7);
                    c.T0 = m.ReadWordRight(c.T0, c.V1 + 4);
                    c.T1 = m.ReadWordLeft(c.T1, c.V1 + 11);
                    c.T1 = m.ReadWordRight(c.T1, c.V1 + 8);
                    c.T2 = m.ReadWordLeft(c.T2, c.V1 + 15);
                    c.T2 = m.ReadWordRight(c.T2, c.V1 + 12);
                    m.WriteWordLeft(c.A0 + 3, c.A3); m.WriteWordRight(c.A0, c.A3); m.WriteWordLeft(c.A0 + 7, c.T0); m.WriteWordRight(c.A0 + 4, c.T0); m.WriteWordLeft(c.A0 + 11, c.T1); m.WriteWordRight(c.A0 + 8, c.T1); m.WriteWordLeft(c.A0 + 15, c.T2); m.WriteWordRight(c.A0 + 12, c.T2);
                    c.V1 = c.V1 + 16;
                    if (c.V1 == c.V0) break;
                    c.A0 = c.A0 + 16;
                    Irq.Poll(c, m);
                }
                c.A0 = c.A0 + 16;
            }
            // The return address handed to 0x80010228 is 0x8001046C.
            c.RA = 0x8001046C;
            
            Dispatcher.Call(c, m, 0x80010228);
        // The frame is popped only after the callee returns.
        c.RA = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        }
        }

        /// <summary>
        /// Enters one step later than entry_80010340. The left half of A3's store, at V1+3, is not
        /// written here; only WriteWordRight at V1 stores A3 before the other three words.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80010344(CpuContext c, IMemory m)
        {
            m.WriteWordRight(c.V1, c.A3); m.WriteWordLeft(c.V1 + 7, c.T0); m.WriteWordRight(c.V1 + 4, c.T0); m.WriteWordLeft(c.V1 + 11, c.T1); m.WriteWordRight(c.V1 + 8, c.T1); m.WriteWordLeft(c.V1 + 15, c.T2); m.WriteWordRight(c.V1 + 12, c.T2);
            c.S0 = c.S0 + 16;
            // An unequal cursor means at least one more 16-byte block of the first copy remains.
            if (c.S0 != c.V0)
            {
                c.V1 = c.V1 + 16;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x80010320);
            }
            else
            {
        c.V1 = c.V1 + 16;
        c.V0 = 0x800B0000;
            c.V0 = c.V0 - 26672;
            c.A0 = c.V0;
            c.V0 = 0x801E0000;
            // Rounding the loaded word down to a multiple of 2048 keeps the source offset from the
            // destination in 2048-byte steps.
            c.V0 = m.ReadU32(c.V0 + 13828);
            c.V1 = 0xFFFFF800;
            c.V0 = c.V0 & c.V1;
            c.V1 = c.V0 + c.A0;
            c.V0 = c.V1 | c.A0;
            c.V0 = c.V0 & 3;
            // A nonzero low-two-bit result routes to the left/right copy.
            if (c.V0 == 0)
            {
        c.V0 = 0x80000;
        c.V0 = c.V0 | 0xC000;
        c.V0 = c.V1 + c.V0;
                while (true)
            {
                    c.A3 = m.ReadU32(c.V1);
                    c.T0 = m.ReadU32(c.V1 + 4);
                    c.T1 = m.ReadU32(c.V1 + 8);
                    c.T2 = m.ReadU32(c.V1 + 12);
                    m.WriteU32(c.A0, c.A3); m.WriteU32(c.A0 + 4, c.T0); m.WriteU32(c.A0 + 8, c.T1); m.WriteU32(c.A0 + 12, c.T2);
                    c.V1 = c.V1 + 16;
                    // The break precedes the A0 increment, hence the extra step after the loop.
                    if (c.V1 == c.V0) break;
                    c.A0 = c.A0 + 16;
                    Irq.Poll(c, m);
                }
                c.A0 = c.A0 + 16;
            }
            else
            {
            c.V0 = 0x80000;
        c.V0 = c.V0 | 0xC000;
        c.V0 = c.V1 + c.V0;
                while (true)
            {
                    c.A3 = m.ReadWordLeft(c.A3, c.V1 + 3);
                    c.A3 = m.ReadWordRight(c.A3, c.V1);
                    c.T0 = m.ReadWordLeft(c.T0, c.V1 + 7);
                    c.T0 = m.ReadWordRight(c.T0, c.V1 + 4);
                    c.T1 = m.ReadWordLeft(c.T1, c.V1 + 11);
                    c.T1 = m.ReadWordRight(c.T1, c.V1 + 8);
                    c.T2 = m.ReadWordLeft(c.T2, c.V1 + 15);
                    c.T2 = m.ReadWordRight(c.T2, c.V1 + 12);
                    m.WriteWordLeft(c.A0 + 3, c.A3); m.WriteWordRight(c.A0, c.A3); m.WriteWordLeft(c.A0 + 7, c.T0); m.WriteWordRight(c.A0 + 4, c.T0); m.WriteWordLeft(c.A0 + 11, c.T1); m.WriteWordRight(c.A0 + 8, c.T1); m.WriteWordLeft(c.A0 + 15, c.T2); m.WriteWordRight(c.A0 + 12, c.T2);
                    c.V1 = c.V1 + 16;
                    if (c.V1 == c.V0) break;
                    c.A0 = c.A0 + 16;
                    // The 35840-pass partial-word copy yields to interrupts on each block.
                    Irq.Poll(c, m);
                }
                c.A0 = c.A0 + 16;
            }
            c.RA = 0x8001046C;
            
            // Control returns here from 0x80010228 before the epilogue runs.
            Dispatcher.Call(c, m, 0x80010228);
        c.RA = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        }
        }

        /// <summary>
        /// Enters at the loop-end test, with the block already stored and S0 already advanced. It
        /// only chooses between another pass at 0x80010320 and the tail.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80010364(CpuContext c, IMemory m)
        {
            // S0 is compared as it stands, with no increment at this entry.
            if (c.S0 != c.V0)
            {
                c.V1 = c.V1 + 16;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x80010320);
            }
            else
            {
        c.V1 = c.V1 + 16;
        c.V0 = 0x800B0000;
            c.V0 = c.V0 - 26672;
            c.A0 = c.V0;
            c.V0 = 0x801E0000;
            // The rounded value of this word sets how far the source lies above 0x800A97D0.
            c.V0 = m.ReadU32(c.V0 + 13828);
            c.V1 = 0xFFFFF800;
            c.V0 = c.V0 & c.V1;
            c.V1 = c.V0 + c.A0;
            c.V0 = c.V1 | c.A0;
            c.V0 = c.V0 & 3;
            // Zero means both source and destination are multiples of 4.
            if (c.V0 == 0)
            {
        c.V0 = 0x80000;
        c.V0 = c.V0 | 0xC000;
        c.V0 = c.V1 + c.V0;
                while (true)
            {
                    c.A3 = m.ReadU32(c.V1);
                    c.T0 = m.ReadU32(c.V1 + 4);
                    c.T1 = m.ReadU32(c.V1 + 8);
                    c.T2 = m.ReadU32(c.V1 + 12);
                    m.WriteU32(c.A0, c.A3); m.WriteU32(c.A0 + 4, c.T0); m.WriteU32(c.A0 + 8, c.T1); m.WriteU32(c.A0 + 12, c.T2);
                    c.V1 = c.V1 + 16;
                    if (c.V1 == c.V0) break;
                    c.A0 = c.A0 + 16;
                    Irq.Poll(c, m);
                }
                // A0 ends at destination + 0x8C000.
                c.A0 = c.A0 + 16;
            }
            else
            {
            c.V0 = 0x80000;
        c.V0 = c.V0 | 0xC000;
        c.V0 = c.V1 + c.V0;
                while (true)
            {
                    c.A3 = m.ReadWordLeft(c.A3, c.V1 + 3);
                    c.A3 = m.ReadWordRight(c.A3, c.V1);
                    c.T0 = m.ReadWordLeft(c.T0, c.V1 + 7);
                    c.T0 = m.ReadWordRight(c.T0, c.V1 + 4);
                    c.T1 = m.ReadWordLeft(c.T1, c.V1 + 11);
                    c.T1 = m.ReadWordRight(c.T1, c.V1 + 8);
                    c.T2 = m.ReadWordLeft(c.T2, c.V1 + 15);
                    c.T2 = m.ReadWordRight(c.T2, c.V1 + 12);
                    m.WriteWordLeft(c.A0 + 3, c.A3); m.WriteWordRight(c.A0, c.A3); m.WriteWordLeft(c.A0 + 7, c.T0); m.WriteWordRight(c.A0 + 4, c.T0); m.WriteWordLeft(c.A0 + 11, c.T1); m.WriteWordRight(c.A0 + 8, c.T1); m.WriteWordLeft(c.A0 + 15, c.T2); m.WriteWordRight(c.A0 + 12, c.T2);
                    c.V1 = c.V1 + 16;
                    if (c.V1 == c.V0) break;
                    c.A0 = c.A0 + 16;
                    Irq.Poll(c, m);
                }
                c.A0 = c.A0 + 16;
            }
            // The return target for the call is 0x8001046C.
            c.RA = 0x8001046C;
            
            Dispatcher.Call(c, m, 0x80010228);
        // RA and S0 come back from the frame, and SP is raised by 24.
        c.RA = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        }
        }

        /// <summary>
        /// Enters just after the first loop has ended. It runs only the tail: the 0x8C000-byte
        /// copy, the call to 0x80010228 and the frame pop.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80010368_main(CpuContext c, IMemory m)
        {
            c.V1 = c.V1 + 16;
        c.V0 = 0x800B0000;
            c.V0 = c.V0 - 26672;
            c.A0 = c.V0;
            c.V0 = 0x801E0000;
            // With a loaded value of 0x5FFF, the mask gives 0x5800 and the source becomes
            // 0x800AEFD0.
            c.V0 = m.ReadU32(c.V0 + 13828);
            c.V1 = 0xFFFFF800;
            c.V0 = c.V0 & c.V1;
            c.V1 = c.V0 + c.A0;
            c.V0 = c.V1 | c.A0;
            c.V0 = c.V0 & 3;
            // For 0x800AEFD0 and 0x800A97D0, the low two bits of the OR are 0, so the
            // ReadU32/WriteU32 loop runs.
            if (c.V0 == 0)
            {
        c.V0 = 0x80000;
        c.V0 = c.V0 | 0xC000;
        c.V0 = c.V1 + c.V0;
                while (true)
            {
                    c.A3 = m.ReadU32(c.V1);
                    c.T0 = m.ReadU32(c.V1 + 4);
                    c.T1 = m.ReadU32(c.V1 + 8);
                    c.T2 = m.ReadU32(c.V1 + 12);
                    m.WriteU32(c.A0, c.A3); m.WriteU32(c.A0 + 4, c.T0); m.WriteU32(c.A0 + 8, c.T1); m.WriteU32(c.A0 + 12, c.T2);
                    c.V1 = c.V1 + 16;
                    if (c.V1 == c.V0) break;
                    c.A0 = c.A0 + 16;
                    Irq.Poll(c, m);
                }
                // The final step makes A0 equal destination + 0x8C000.
                c.A0 = c.A0 + 16;
            }
            else
            {
            c.V0 = 0x80000;
        c.V0 = c.V0 | 0xC000;
        c.V0 = c.V1 + c.V0;
                while (true)
            {
                    c.A3 = m.ReadWordLeft(c.A3, c.V1 + 3);
                    c.A3 = m.ReadWordRight(c.A3, c.V1);
                    c.T0 = m.ReadWordLeft(c.T0, c.V1 + 7);
                    c.T0 = m.ReadWordRight(c.T0, c.V1 + 4);
                    c.T1 = m.ReadWordLeft(c.T1, c.V1 + 11);
                    c.T1 = m.ReadWordRight(c.T1, c.V1 + 8);
                    c.T2 = m.ReadWordLeft(c.T2, c.V1 + 15);
                    c.T2 = m.ReadWordRight(c.T2, c.V1 + 12);
                    m.WriteWordLeft(c.A0 + 3, c.A3); m.WriteWordRight(c.A0, c.A3); m.WriteWordLeft(c.A0 + 7, c.T0); m.WriteWordRight(c.A0 + 4, c.T0); m.WriteWordLeft(c.A0 + 11, c.T1); m.WriteWordRight(c.A0 + 8, c.T1); m.WriteWordLeft(c.A0 + 15, c.T2); m.WriteWordRight(c.A0 + 12, c.T2);
                    c.V1 = c.V1 + 16;
                    if (c.V1 == c.V0) break;
                    c.A0 = c.A0 + 16;
                    Irq.Poll(c, m);
                }
                c.A0 = c.A0 + 16;
            }
            // The callee's return address is set before the dispatch.
            c.RA = 0x8001046C;
            
            Dispatcher.Call(c, m, 0x80010228);
        // The saved RA and S0 at SP+20 and SP+16 are restored after the callee finishes.
        c.RA = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        }

        /// <summary>
        /// Whole-word variant of the block loop. A3 must already hold the word at S0; the other
        /// three words come from ReadU32 and all four go to V1 with WriteU32. Further passes
        /// re-enter at 0x80010378, so this variant stays in the whole-word loop.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_8001037C(CpuContext c, IMemory m)
        {
            c.T0 = m.ReadU32(c.S0 + 4);
            c.T1 = m.ReadU32(c.S0 + 8);
            c.T2 = m.ReadU32(c.S0 + 12);
            // These stores read and write whole 32-bit words, so V1 has to be a multiple of 4,
            // unlike the left/right form.
            m.WriteU32(c.V1, c.A3); m.WriteU32(c.V1 + 4, c.T0); m.WriteU32(c.V1 + 8, c.T1); m.WriteU32(c.V1 + 12, c.T2);
            c.S0 = c.S0 + 16;
            if (c.S0 != c.V0)
            {
                c.V1 = c.V1 + 16;
                Irq.Poll(c, m);
                // 0x80010378 is the head of this whole-word loop.
                Dispatcher.Call(c, m, 0x80010378);
            }
            else
            {
        c.V1 = c.V1 + 16;
        c.V0 = 0x800B0000;
            c.V0 = c.V0 - 26672;
            c.A0 = c.V0;
            c.V0 = 0x801E0000;
            // The tail is shared with the partial-word entries: the same source word, mask and
            // fixed destination.
            c.V0 = m.ReadU32(c.V0 + 13828);
            c.V1 = 0xFFFFF800;
            c.V0 = c.V0 & c.V1;
            c.V1 = c.V0 + c.A0;
            c.V0 = c.V1 | c.A0;
            c.V0 = c.V0 & 3;
            // Whichever loop came before, this test alone chooses how the tail copy is done.
            if (c.V0 == 0)
            {
        c.V0 = 0x80000;
        c.V0 = c.V0 | 0xC000;
        c.V0 = c.V1 + c.V0;
                while (true)
            {
                    c.A3 = m.ReadU32(c.V1);
                    c.T0 = m.ReadU32(c.V1 + 4);
                    c.T1 = m.ReadU32(c.V1 + 8);
                    c.T2 = m.ReadU32(c.V1 + 12);
                    m.WriteU32(c.A0, c.A3); m.WriteU32(c.A0 + 4, c.T0); m.WriteU32(c.A0 + 8, c.T1); m.WriteU32(c.A0 + 12, c.T2);
                    c.V1 = c.V1 + 16;
                    if (c.V1 == c.V0) break;
                    c.A0 = c.A0 + 16;
                    Irq.Poll(c, m);
                }
                // The last increment happens after the loop, because the break skips the in-loop
                // increment.
                c.A0 = c.A0 + 16;
            }
            else
            {
            c.V0 = 0x80000;
        c.V0 = c.V0 | 0xC000;
        c.V0 = c.V1 + c.V0;
                while (true)
            {
                    c.A3 = m.ReadWordLeft(c.A3, c.V1 + 3);
                    c.A3 = m.ReadWordRight(c.A3, c.V1);
                    c.T0 = m.ReadWordLeft(c.T0, c.V1 + 7);
                    c.T0 = m.ReadWordRight(c.T0, c.V1 + 4);
                    c.T1 = m.ReadWordLeft(c.T1, c.V1 + 11);
                    c.T1 = m.ReadWordRight(c.T1, c.V1 + 8);
                    c.T2 = m.ReadWordLeft(c.T2, c.V1 + 15);
                    c.T2 = m.ReadWordRight(c.T2, c.V1 + 12);
                    m.WriteWordLeft(c.A0 + 3, c.A3); m.WriteWordRight(c.A0, c.A3); m.WriteWordLeft(c.A0 + 7, c.T0); m.WriteWordRight(c.A0 + 4, c.T0); m.WriteWordLeft(c.A0 + 11, c.T1); m.WriteWordRight(c.A0 + 8, c.T1); m.WriteWordLeft(c.A0 + 15, c.T2); m.WriteWordRight(c.A0 + 12, c.T2);
                    c.V1 = c.V1 + 16;
                    if (c.V1 == c.V0) break;
                    c.A0 = c.A0 + 16;
                    Irq.Poll(c, m);
                }
                c.A0 = c.A0 + 16;
            }
            // 0x8001046C is given as the return address before 0x80010228 runs.
            c.RA = 0x8001046C;
            
            Dispatcher.Call(c, m, 0x80010228);
        c.RA = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        }
        }

        /// <summary>
        /// Enters at the store step of the whole-word loop. A3 and T0..T2 must already hold the
        /// block read from S0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80010388(CpuContext c, IMemory m)
        {
            m.WriteU32(c.V1, c.A3); m.WriteU32(c.V1 + 4, c.T0); m.WriteU32(c.V1 + 8, c.T1); m.WriteU32(c.V1 + 12, c.T2);
            c.S0 = c.S0 + 16;
            // When S0 reaches V0, the first copy is done and the tail copy follows.
            if (c.S0 != c.V0)
            {
                c.V1 = c.V1 + 16;
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x80010378);
            }
            else
            {
        c.V1 = c.V1 + 16;
        c.V0 = 0x800B0000;
            c.V0 = c.V0 - 26672;
            c.A0 = c.V0;
            c.V0 = 0x801E0000;
            // The source base comes from this word, rounded down to 2048.
            c.V0 = m.ReadU32(c.V0 + 13828);
            c.V1 = 0xFFFFF800;
            c.V0 = c.V0 & c.V1;
            c.V1 = c.V0 + c.A0;
            c.V0 = c.V1 | c.A0;
            c.V0 = c.V0 & 3;
            // Nonzero low bits in source or destination select the left/right loop.
            if (c.V0 == 0)
            {
        c.V0 = 0x80000;
        c.V0 = c.V0 | 0xC000;
        c.V0 = c.V1 + c.V0;
                while (true)
            {
                    c.A3 = m.ReadU32(c.V1);
                    c.T0 = m.ReadU32(c.V1 + 4);
                    c.T1 = m.ReadU32(c.V1 + 8);
                    c.T2 = m.ReadU32(c.V1 + 12);
                    m.WriteU32(c.A0, c.A3); m.WriteU32(c.A0 + 4, c.T0); m.WriteU32(c.A0 + 8, c.T1); m.WriteU32(c.A0 + 12, c.T2);
                    c.V1 = c.V1 + 16;
                    if (c.V1 == c.V0) break;
                    c.A0 = c.A0 + 16;
                    Irq.Poll(c, m);
                }
                // A0 ends at destination + 0x8C000.
                c.A0 = c.A0 + 16;
            }
            else
            {
            c.V0 = 0x80000;
        c.V0 = c.V0 | 0xC000;
        c.V0 = c.V1 + c.V0;
                while (true)
            {
                    c.A3 = m.ReadWordLeft(c.A3, c.V1 + 3);
                    c.A3 = m.ReadWordRight(c.A3, c.V1);
                    c.T0 = m.ReadWordLeft(c.T0, c.V1 + 7);
                    c.T0 = m.ReadWordRight(c.T0, c.V1 + 4);
                    c.T1 = m.ReadWordLeft(c.T1, c.V1 + 11);
                    c.T1 = m.ReadWordRight(c.T1, c.V1 + 8);
                    c.T2 = m.ReadWordLeft(c.T2, c.V1 + 15);
                    c.T2 = m.ReadWordRight(c.T2, c.V1 + 12);
                    m.WriteWordLeft(c.A0 + 3, c.A3); m.WriteWordRight(c.A0, c.A3); m.WriteWordLeft(c.A0 + 7, c.T0); m.WriteWordRight(c.A0 + 4, c.T0); m.WriteWordLeft(c.A0 + 11, c.T1); m.WriteWordRight(c.A0 + 8, c.T1); m.WriteWordLeft(c.A0 + 15, c.T2); m.WriteWordRight(c.A0 + 12, c.T2);
                    c.V1 = c.V1 + 16;
                    if (c.V1 == c.V0) break;
                    c.A0 = c.A0 + 16;
                    Irq.Poll(c, m);
                }
                c.A0 = c.A0 + 16;
            }
            c.RA = 0x8001046C;
            
            // The dispatcher runs 0x80010228 with RA already pointing at 0x8001046C.
            Dispatcher.Call(c, m, 0x80010228);
        // The epilogue reloads RA and S0 and drops the 24-byte frame.
        c.RA = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        }
        }
    }
}
