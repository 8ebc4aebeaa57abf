/*
 * Copies a run of bytes out of a bit stream fed by 16-bit reads into an output buffer, then either
 * continues at a fixed routine or unwinds the caller's stack frame. The five methods enter the
 * same body at successive points: before a halfword merge, at the count stash, just after a refill
 * callback returns, at a halfword merge inside the tail, and at the copy loop. The stream state
 * lives in registers. S3 is the bit buffer and S1 is the shift at which the next halfword is
 * merged. S4 and S5 are the input cursor and end, S7 and FP the output cursor and end, and S0
 * points to a state block. When input or output runs out, the registers are saved into that block,
 * a callback pointer read from it is called, and every register is reloaded from the block the
 * callback returns. The remaining byte count is kept in the stack slot at SP+2592.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Merges one halfword into the buffer and drops the next 16 bits. It then copies as many
        /// bytes as the S6 value held on entry, eight buffer bits per byte, and finishes through
        /// the flag check at SP+2584.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_800854D8(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // The halfword is shifted left by S1 so it lands directly above the bits the buffer
            // still holds; the cursor then moves forward two bytes.
            c.V0 = m.ReadU16(c.S4 + 0);
            c.S4 = c.S4 + 2;
            c.V0 = c.V0 << ((int)c.S1 & 31);
            c.S3 = (c.S3 | c.V0);
            // The entry value of S6 is stashed as the byte count before S6 is reused. The loop
            // below reads its count from this slot, not from the 16 bits taken on the next lines.
            m.WriteU32(c.SP + 2592, c.S6);
            // These 16 bits leave the buffer. S6 holds them only so that a refill on this path can
            // save them at offset 72 of the state block.
            c.S6 = (c.S3 & 65535);
            c.S1 = c.S1 - 16;
            c.S3 = (c.S3 >> 16);
            // A negative S1 means the buffer ran short. For example, S1 = 10 becomes -6 after
            // taking 16 bits, is restored to 10, and the new halfword is shifted left 10 bits so
            // it sits right above the 10 bits still held.
            if ((int)c.S1 < 0)
            {
                c.S1 = c.S1 + 16;
                // Input is exhausted when the cursor reaches the end. Because they are equal, S5
                // is saved as both cursor (offset 12) and end (offset 16), and the callback
                // pointer at offset 4 is called to supply more input.
                if (c.S4 == c.S5)
                {
                    c.V0 = m.ReadU32(c.S0 + 4);
                    c.A0 = c.S0;
                    m.WriteU32(c.A0 + 12, c.S5);
                    m.WriteU32(c.A0 + 16, c.S5);
                    m.WriteU32(c.A0 + 20, c.S3);
                    m.WriteU32(c.A0 + 24, c.S1);
                    m.WriteU32(c.A0 + 36, c.S7);
                    m.WriteU32(c.A0 + 40, c.FP);
                    m.WriteU32(c.A0 + 72, c.S6);
                    // RA is set to the guest address just after this call before dispatching
                    // through the pointer loaded into V0.
                    c.RA = 0x8008552C;
                    Dispatcher.Call(c, m, c.V0);
                    // The returned V0 becomes the state block from here on, and all stream
                    // registers are reloaded from it, so the callback can hand back a different
                    // block, cursor or end.
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 12);
                    c.S5 = m.ReadU32(c.S0 + 16);
                    c.S3 = m.ReadU32(c.S0 + 20);
                    c.S1 = m.ReadU32(c.S0 + 24);
                    c.S7 = m.ReadU32(c.S0 + 36);
                    c.FP = m.ReadU32(c.S0 + 40);
                    c.S6 = m.ReadU32(c.S0 + 72);
                }
                // A halfword is merged here on every short-buffer path, refilled or not, so the
                // buffer again holds at least 16 bits.
                c.V0 = m.ReadU16(c.S4 + 0);
                c.S4 = c.S4 + 2;
                c.V0 = c.V0 << ((int)c.S1 & 31);
                c.S3 = (c.S3 | c.V0);
            }
            // T0 becomes count - 1. A count of zero wraps to 0xFFFFFFFF, which equals T1, so the
            // copy loop is skipped entirely.
            c.T0 = m.ReadU32(c.SP + 2592);
            c.T1 = 4294967295u;
            c.T0 = c.T0 - 1;
            if (c.T0 != c.T1)
            {
                m.WriteU32(c.SP + 2592, c.T0);
                // S2 holds the all-ones value that the decremented counter is compared against to
                // end the loop.
                c.S2 = c.T1;
                while (true)
                {
                    c.A0 = c.S0;
                    // The output is full when S7 reaches FP. The state is saved with FP at both
                    // offsets 36 and 40, the callback at offset 28 is called, and the output
                    // cursor and end are reloaded from the returned block. S6 is not reloaded
                    // because the next step overwrites it.
                    if (c.S7 == c.FP)
                    {
                        c.V0 = m.ReadU32(c.S0 + 28);
                        m.WriteU32(c.A0 + 12, c.S4);
                        m.WriteU32(c.A0 + 16, c.S5);
                        m.WriteU32(c.A0 + 20, c.S3);
                        m.WriteU32(c.A0 + 24, c.S1);
                        m.WriteU32(c.A0 + 36, c.FP);
                        m.WriteU32(c.A0 + 40, c.FP);
                        m.WriteU32(c.A0 + 72, c.S6);
                        c.RA = 0x800855A0;
                        Dispatcher.Call(c, m, c.V0);
                        c.S0 = c.V0;
                        c.S4 = m.ReadU32(c.S0 + 12);
                        c.S5 = m.ReadU32(c.S0 + 16);
                        c.S3 = m.ReadU32(c.S0 + 20);
                        c.S1 = m.ReadU32(c.S0 + 24);
                        c.S7 = m.ReadU32(c.S0 + 36);
                        c.FP = m.ReadU32(c.S0 + 40);
                    }
                    // Each output byte is the low 8 bits of the buffer. The refill works as above
                    // with 8 in place of 16: S1 = 3 drops to -5, is restored to 11, and the new
                    // halfword is shifted left 11.
                    c.S6 = (c.S3 & 255);
                    c.S1 = c.S1 - 8;
                    c.S3 = (c.S3 >> 8);
                    if ((int)c.S1 < 0)
                    {
                        c.S1 = c.S1 + 16;
                        // This uses the same input-refill handshake as the 16-bit step, but with
                        // its own return address in RA.
                        if (c.S4 == c.S5)
                        {
                            c.V0 = m.ReadU32(c.S0 + 4);
                            c.A0 = c.S0;
                            m.WriteU32(c.A0 + 12, c.S5);
                            m.WriteU32(c.A0 + 16, c.S5);
                            m.WriteU32(c.A0 + 20, c.S3);
                            m.WriteU32(c.A0 + 24, c.S1);
                            m.WriteU32(c.A0 + 36, c.S7);
                            m.WriteU32(c.A0 + 40, c.FP);
                            m.WriteU32(c.A0 + 72, c.S6);
                            c.RA = 0x800855FC;
                            Dispatcher.Call(c, m, c.V0);
                            c.S0 = c.V0;
                            c.S4 = m.ReadU32(c.S0 + 12);
                            c.S5 = m.ReadU32(c.S0 + 16);
                            c.S3 = m.ReadU32(c.S0 + 20);
                            c.S1 = m.ReadU32(c.S0 + 24);
                            c.S7 = m.ReadU32(c.S0 + 36);
                            c.FP = m.ReadU32(c.S0 + 40);
                            c.S6 = m.ReadU32(c.S0 + 72);
                        }
                        c.V0 = m.ReadU16(c.S4 + 0);
                        c.S4 = c.S4 + 2;
                        c.V0 = c.V0 << ((int)c.S1 & 31);
                        c.S3 = (c.S3 | c.V0);
                    }
                    // Only the low byte of S6 is stored, and then the output cursor advances by
                    // one.
                    m.WriteU8(c.S7 + 0, (byte)c.S6);
                    c.T0 = m.ReadU32(c.SP + 2592);
                    c.S7 = c.S7 + 1;
                    // Counter trace for a count of 3: it is stored as 2, then goes to 1 and 0
                    // after the first two bytes, and reaches 0xFFFFFFFF after the third. That
                    // matches S2, so exactly 3 bytes are written.
                    c.T0 = c.T0 - 1;
                    if (c.T0 == c.S2) break;
                    // The counter is written back to the slot before polling, so a callback or the
                    // next pass reads the updated value.
                    m.WriteU32(c.SP + 2592, c.T0);
                    // Polling once per byte lets the interrupt layer run during long copies.
                    Irq.Poll(c, m);
                }
            }
            // On both the skip path and the loop exit, T0 is 0xFFFFFFFF here, so the slot is left
            // at that value.
            m.WriteU32(c.SP + 2592, c.T0);
            c.T1 = m.ReadU32(c.SP + 2584);
            // S6 carries the buffer's lowest bit into the routine at 0x80084B5C. On the other path
            // the register restore overwrites it.
            c.S6 = c.S3 & 1;
            // A zero flag at SP+2584 continues at 0x80084B5C without releasing the frame. A
            // nonzero flag restores RA, FP and S7 through S0 from the frame and releases its 2664
            // bytes.
            if (c.T1 == 0)
            {
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x80084B5C);
                return;
            }
            // The saved registers sit from SP+2624 (S0) up to SP+2660 (RA), at the top of the
            // 2664-byte frame.
            c.RA = m.ReadU32(c.SP + 2660);
            c.FP = m.ReadU32(c.SP + 2656);
            c.S7 = m.ReadU32(c.SP + 2652);
            c.S6 = m.ReadU32(c.SP + 2648);
            c.S5 = m.ReadU32(c.SP + 2644);
            c.S4 = m.ReadU32(c.SP + 2640);
            c.S3 = m.ReadU32(c.SP + 2636);
            c.S2 = m.ReadU32(c.SP + 2632);
            c.S1 = m.ReadU32(c.SP + 2628);
            c.S0 = m.ReadU32(c.SP + 2624);
            c.SP = c.SP + 2664;
        }
        /// <summary>
        /// Starts at the count stash, so the caller has already merged the halfword that
        /// entry_800854D8 reads first. From there the body matches entry_800854D8 step for step.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_800854E8(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // As above, the count is taken from S6 as it stands at entry.
            m.WriteU32(c.SP + 2592, c.S6);
            c.S6 = (c.S3 & 65535);
            c.S1 = c.S1 - 16;
            c.S3 = (c.S3 >> 16);
            if ((int)c.S1 < 0)
            {
                c.S1 = c.S1 + 16;
                if (c.S4 == c.S5)
                {
                    c.V0 = m.ReadU32(c.S0 + 4);
                    c.A0 = c.S0;
                    m.WriteU32(c.A0 + 12, c.S5);
                    m.WriteU32(c.A0 + 16, c.S5);
                    m.WriteU32(c.A0 + 20, c.S3);
                    m.WriteU32(c.A0 + 24, c.S1);
                    m.WriteU32(c.A0 + 36, c.S7);
                    m.WriteU32(c.A0 + 40, c.FP);
                    m.WriteU32(c.A0 + 72, c.S6);
                    c.RA = 0x8008552C;
                    Dispatcher.Call(c, m, c.V0);
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 12);
                    c.S5 = m.ReadU32(c.S0 + 16);
                    c.S3 = m.ReadU32(c.S0 + 20);
                    c.S1 = m.ReadU32(c.S0 + 24);
                    c.S7 = m.ReadU32(c.S0 + 36);
                    c.FP = m.ReadU32(c.S0 + 40);
                    c.S6 = m.ReadU32(c.S0 + 72);
                }
                c.V0 = m.ReadU16(c.S4 + 0);
                c.S4 = c.S4 + 2;
                c.V0 = c.V0 << ((int)c.S1 & 31);
                c.S3 = (c.S3 | c.V0);
            }
            // The counter is read back from the slot just written, so a refill between the two
            // cannot change it.
            c.T0 = m.ReadU32(c.SP + 2592);
            c.T1 = 4294967295u;
            c.T0 = c.T0 - 1;
            if (c.T0 != c.T1)
            {
                m.WriteU32(c.SP + 2592, c.T0);
                c.S2 = c.T1;
                while (true)
                {
                    c.A0 = c.S0;
                    if (c.S7 == c.FP)
                    {
                        c.V0 = m.ReadU32(c.S0 + 28);
                        m.WriteU32(c.A0 + 12, c.S4);
                        m.WriteU32(c.A0 + 16, c.S5);
                        m.WriteU32(c.A0 + 20, c.S3);
                        m.WriteU32(c.A0 + 24, c.S1);
                        m.WriteU32(c.A0 + 36, c.FP);
                        m.WriteU32(c.A0 + 40, c.FP);
                        m.WriteU32(c.A0 + 72, c.S6);
                        c.RA = 0x800855A0;
                        Dispatcher.Call(c, m, c.V0);
                        c.S0 = c.V0;
                        c.S4 = m.ReadU32(c.S0 + 12);
                        c.S5 = m.ReadU32(c.S0 + 16);
                        c.S3 = m.ReadU32(c.S0 + 20);
                        c.S1 = m.ReadU32(c.S0 + 24);
                        c.S7 = m.ReadU32(c.S0 + 36);
                        c.FP = m.ReadU32(c.S0 + 40);
                    }
                    c.S6 = (c.S3 & 255);
                    c.S1 = c.S1 - 8;
                    c.S3 = (c.S3 >> 8);
                    if ((int)c.S1 < 0)
                    {
                        c.S1 = c.S1 + 16;
                        if (c.S4 == c.S5)
                        {
                            c.V0 = m.ReadU32(c.S0 + 4);
                            c.A0 = c.S0;
                            m.WriteU32(c.A0 + 12, c.S5);
                            m.WriteU32(c.A0 + 16, c.S5);
                            m.WriteU32(c.A0 + 20, c.S3);
                            m.WriteU32(c.A0 + 24, c.S1);
                            m.WriteU32(c.A0 + 36, c.S7);
                            m.WriteU32(c.A0 + 40, c.FP);
                            m.WriteU32(c.A0 + 72, c.S6);
                            c.RA = 0x800855FC;
                            Dispatcher.Call(c, m, c.V0);
                            c.S0 = c.V0;
                            c.S4 = m.ReadU32(c.S0 + 12);
                            c.S5 = m.ReadU32(c.S0 + 16);
                            c.S3 = m.ReadU32(c.S0 + 20);
                            c.S1 = m.ReadU32(c.S0 + 24);
                            c.S7 = m.ReadU32(c.S0 + 36);
                            c.FP = m.ReadU32(c.S0 + 40);
                            c.S6 = m.ReadU32(c.S0 + 72);
                        }
                        c.V0 = m.ReadU16(c.S4 + 0);
                        c.S4 = c.S4 + 2;
                        c.V0 = c.V0 << ((int)c.S1 & 31);
                        c.S3 = (c.S3 | c.V0);
                    }
                    m.WriteU8(c.S7 + 0, (byte)c.S6);
                    c.T0 = m.ReadU32(c.SP + 2592);
                    c.S7 = c.S7 + 1;
                    c.T0 = c.T0 - 1;
                    if (c.T0 == c.S2) break;
                    m.WriteU32(c.SP + 2592, c.T0);
                    Irq.Poll(c, m);
                }
            }
            // This is the same exit choice as entry_800854D8: continue at 0x80084B5C when the
            // SP+2584 flag is zero, otherwise unwind.
            m.WriteU32(c.SP + 2592, c.T0);
            c.T1 = m.ReadU32(c.SP + 2584);
            c.S6 = c.S3 & 1;
            if (c.T1 == 0)
            {
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x80084B5C);
                return;
            }
            c.RA = m.ReadU32(c.SP + 2660);
            c.FP = m.ReadU32(c.SP + 2656);
            c.S7 = m.ReadU32(c.SP + 2652);
            c.S6 = m.ReadU32(c.SP + 2648);
            c.S5 = m.ReadU32(c.SP + 2644);
            c.S4 = m.ReadU32(c.SP + 2640);
            c.S3 = m.ReadU32(c.SP + 2636);
            c.S2 = m.ReadU32(c.SP + 2632);
            c.S1 = m.ReadU32(c.SP + 2628);
            c.S0 = m.ReadU32(c.SP + 2624);
            c.SP = c.SP + 2664;
        }
        /// <summary>
        /// Resumes just after the input-refill callback that the 16-bit step calls, with the new
        /// state block in V0. It reloads the stream registers, merges one halfword and goes
        /// straight to the count load and copy loop.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_8008552C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // Here the state block comes only from V0, so whatever called in must leave the
            // callback's result there.
            c.S0 = c.V0;
            c.S4 = m.ReadU32(c.S0 + 12);
            c.S5 = m.ReadU32(c.S0 + 16);
            c.S3 = m.ReadU32(c.S0 + 20);
            c.S1 = m.ReadU32(c.S0 + 24);
            c.S7 = m.ReadU32(c.S0 + 36);
            c.FP = m.ReadU32(c.S0 + 40);
            // Unlike the output-full reload, S6 is restored from offset 72, which puts back the 16
            // bits that were saved before the callback.
            c.S6 = m.ReadU32(c.S0 + 72);
            c.V0 = m.ReadU16(c.S4 + 0);
            c.S4 = c.S4 + 2;
            c.V0 = c.V0 << ((int)c.S1 & 31);
            c.S3 = (c.S3 | c.V0);
            // From this point the body matches the count load, copy loop and exit of
            // entry_800854D8.
            c.T0 = m.ReadU32(c.SP + 2592);
            c.T1 = 4294967295u;
            c.T0 = c.T0 - 1;
            if (c.T0 != c.T1)
            {
                m.WriteU32(c.SP + 2592, c.T0);
                c.S2 = c.T1;
                while (true)
                {
                    c.A0 = c.S0;
                    if (c.S7 == c.FP)
                    {
                        c.V0 = m.ReadU32(c.S0 + 28);
                        m.WriteU32(c.A0 + 12, c.S4);
                        m.WriteU32(c.A0 + 16, c.S5);
                        m.WriteU32(c.A0 + 20, c.S3);
                        m.WriteU32(c.A0 + 24, c.S1);
                        m.WriteU32(c.A0 + 36, c.FP);
                        m.WriteU32(c.A0 + 40, c.FP);
                        m.WriteU32(c.A0 + 72, c.S6);
                        c.RA = 0x800855A0;
                        Dispatcher.Call(c, m, c.V0);
                        c.S0 = c.V0;
                        c.S4 = m.ReadU32(c.S0 + 12);
                        c.S5 = m.ReadU32(c.S0 + 16);
                        c.S3 = m.ReadU32(c.S0 + 20);
                        c.S1 = m.ReadU32(c.S0 + 24);
                        c.S7 = m.ReadU32(c.S0 + 36);
                        c.FP = m.ReadU32(c.S0 + 40);
                    }
                    c.S6 = (c.S3 & 255);
                    c.S1 = c.S1 - 8;
                    c.S3 = (c.S3 >> 8);
                    if ((int)c.S1 < 0)
                    {
                        c.S1 = c.S1 + 16;
                        if (c.S4 == c.S5)
                        {
                            c.V0 = m.ReadU32(c.S0 + 4);
                            c.A0 = c.S0;
                            m.WriteU32(c.A0 + 12, c.S5);
                            m.WriteU32(c.A0 + 16, c.S5);
                            m.WriteU32(c.A0 + 20, c.S3);
                            m.WriteU32(c.A0 + 24, c.S1);
                            m.WriteU32(c.A0 + 36, c.S7);
                            m.WriteU32(c.A0 + 40, c.FP);
                            m.WriteU32(c.A0 + 72, c.S6);
                            c.RA = 0x800855FC;
                            Dispatcher.Call(c, m, c.V0);
                            c.S0 = c.V0;
                            c.S4 = m.ReadU32(c.S0 + 12);
                            c.S5 = m.ReadU32(c.S0 + 16);
                            c.S3 = m.ReadU32(c.S0 + 20);
                            c.S1 = m.ReadU32(c.S0 + 24);
                            c.S7 = m.ReadU32(c.S0 + 36);
                            c.FP = m.ReadU32(c.S0 + 40);
                            c.S6 = m.ReadU32(c.S0 + 72);
                        }
                        c.V0 = m.ReadU16(c.S4 + 0);
                        c.S4 = c.S4 + 2;
                        c.V0 = c.V0 << ((int)c.S1 & 31);
                        c.S3 = (c.S3 | c.V0);
                    }
                    m.WriteU8(c.S7 + 0, (byte)c.S6);
                    c.T0 = m.ReadU32(c.SP + 2592);
                    c.S7 = c.S7 + 1;
                    c.T0 = c.T0 - 1;
                    if (c.T0 == c.S2) break;
                    m.WriteU32(c.SP + 2592, c.T0);
                    Irq.Poll(c, m);
                }
            }
            m.WriteU32(c.SP + 2592, c.T0);
            c.T1 = m.ReadU32(c.SP + 2584);
            c.S6 = c.S3 & 1;
            if (c.T1 == 0)
            {
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x80084B5C);
                return;
            }
            c.RA = m.ReadU32(c.SP + 2660);
            c.FP = m.ReadU32(c.SP + 2656);
            c.S7 = m.ReadU32(c.SP + 2652);
            c.S6 = m.ReadU32(c.SP + 2648);
            c.S5 = m.ReadU32(c.SP + 2644);
            c.S4 = m.ReadU32(c.SP + 2640);
            c.S3 = m.ReadU32(c.SP + 2636);
            c.S2 = m.ReadU32(c.SP + 2632);
            c.S1 = m.ReadU32(c.SP + 2628);
            c.S0 = m.ReadU32(c.SP + 2624);
            c.SP = c.SP + 2664;
        }
        /// <summary>
        /// Starts at a halfword merge, with S1 already restored to its non-negative range. It then
        /// runs the count load, copy loop and exit.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_8008554C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // Because the merge is unconditional, this entry assumes the buffer is short and the
            // input cursor points at valid data.
            c.V0 = m.ReadU16(c.S4 + 0);
            c.S4 = c.S4 + 2;
            c.V0 = c.V0 << ((int)c.S1 & 31);
            c.S3 = (c.S3 | c.V0);
            // The count comes from the SP+2592 slot as left by the code that jumped here.
            c.T0 = m.ReadU32(c.SP + 2592);
            c.T1 = 4294967295u;
            c.T0 = c.T0 - 1;
            if (c.T0 != c.T1)
            {
                m.WriteU32(c.SP + 2592, c.T0);
                c.S2 = c.T1;
                while (true)
                {
                    c.A0 = c.S0;
                    if (c.S7 == c.FP)
                    {
                        c.V0 = m.ReadU32(c.S0 + 28);
                        m.WriteU32(c.A0 + 12, c.S4);
                        m.WriteU32(c.A0 + 16, c.S5);
                        m.WriteU32(c.A0 + 20, c.S3);
                        m.WriteU32(c.A0 + 24, c.S1);
                        m.WriteU32(c.A0 + 36, c.FP);
                        m.WriteU32(c.A0 + 40, c.FP);
                        m.WriteU32(c.A0 + 72, c.S6);
                        c.RA = 0x800855A0;
                        Dispatcher.Call(c, m, c.V0);
                        c.S0 = c.V0;
                        c.S4 = m.ReadU32(c.S0 + 12);
                        c.S5 = m.ReadU32(c.S0 + 16);
                        c.S3 = m.ReadU32(c.S0 + 20);
                        c.S1 = m.ReadU32(c.S0 + 24);
                        c.S7 = m.ReadU32(c.S0 + 36);
                        c.FP = m.ReadU32(c.S0 + 40);
                    }
                    c.S6 = (c.S3 & 255);
                    c.S1 = c.S1 - 8;
                    c.S3 = (c.S3 >> 8);
                    if ((int)c.S1 < 0)
                    {
                        c.S1 = c.S1 + 16;
                        if (c.S4 == c.S5)
                        {
                            c.V0 = m.ReadU32(c.S0 + 4);
                            c.A0 = c.S0;
                            m.WriteU32(c.A0 + 12, c.S5);
                            m.WriteU32(c.A0 + 16, c.S5);
                            m.WriteU32(c.A0 + 20, c.S3);
                            m.WriteU32(c.A0 + 24, c.S1);
                            m.WriteU32(c.A0 + 36, c.S7);
                            m.WriteU32(c.A0 + 40, c.FP);
                            m.WriteU32(c.A0 + 72, c.S6);
                            c.RA = 0x800855FC;
                            Dispatcher.Call(c, m, c.V0);
                            c.S0 = c.V0;
                            c.S4 = m.ReadU32(c.S0 + 12);
                            c.S5 = m.ReadU32(c.S0 + 16);
                            c.S3 = m.ReadU32(c.S0 + 20);
                            c.S1 = m.ReadU32(c.S0 + 24);
                            c.S7 = m.ReadU32(c.S0 + 36);
                            c.FP = m.ReadU32(c.S0 + 40);
                            c.S6 = m.ReadU32(c.S0 + 72);
                        }
                        c.V0 = m.ReadU16(c.S4 + 0);
                        c.S4 = c.S4 + 2;
                        c.V0 = c.V0 << ((int)c.S1 & 31);
                        c.S3 = (c.S3 | c.V0);
                    }
                    m.WriteU8(c.S7 + 0, (byte)c.S6);
                    c.T0 = m.ReadU32(c.SP + 2592);
                    c.S7 = c.S7 + 1;
                    c.T0 = c.T0 - 1;
                    if (c.T0 == c.S2) break;
                    m.WriteU32(c.SP + 2592, c.T0);
                    Irq.Poll(c, m);
                }
            }
            m.WriteU32(c.SP + 2592, c.T0);
            c.T1 = m.ReadU32(c.SP + 2584);
            // The lowest buffer bit is handed on in S6 only when control continues at 0x80084B5C.
            c.S6 = c.S3 & 1;
            if (c.T1 == 0)
            {
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x80084B5C);
                return;
            }
            c.RA = m.ReadU32(c.SP + 2660);
            c.FP = m.ReadU32(c.SP + 2656);
            c.S7 = m.ReadU32(c.SP + 2652);
            c.S6 = m.ReadU32(c.SP + 2648);
            c.S5 = m.ReadU32(c.SP + 2644);
            c.S4 = m.ReadU32(c.SP + 2640);
            c.S3 = m.ReadU32(c.SP + 2636);
            c.S2 = m.ReadU32(c.SP + 2632);
            c.S1 = m.ReadU32(c.SP + 2628);
            c.S0 = m.ReadU32(c.SP + 2624);
            c.SP = c.SP + 2664;
        }
        /// <summary>
        /// Starts at the count load, with the bit buffer ready. It runs only the copy loop and the
        /// exit choice.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_8008555C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // A count of zero in the slot skips the loop and falls straight to the exit.
            c.T0 = m.ReadU32(c.SP + 2592);
            c.T1 = 4294967295u;
            c.T0 = c.T0 - 1;
            if (c.T0 != c.T1)
            {
                m.WriteU32(c.SP + 2592, c.T0);
                c.S2 = c.T1;
                while (true)
                {
                    c.A0 = c.S0;
                    if (c.S7 == c.FP)
                    {
                        c.V0 = m.ReadU32(c.S0 + 28);
                        m.WriteU32(c.A0 + 12, c.S4);
                        m.WriteU32(c.A0 + 16, c.S5);
                        m.WriteU32(c.A0 + 20, c.S3);
                        m.WriteU32(c.A0 + 24, c.S1);
                        m.WriteU32(c.A0 + 36, c.FP);
                        m.WriteU32(c.A0 + 40, c.FP);
                        m.WriteU32(c.A0 + 72, c.S6);
                        c.RA = 0x800855A0;
                        Dispatcher.Call(c, m, c.V0);
                        c.S0 = c.V0;
                        c.S4 = m.ReadU32(c.S0 + 12);
                        c.S5 = m.ReadU32(c.S0 + 16);
                        c.S3 = m.ReadU32(c.S0 + 20);
                        c.S1 = m.ReadU32(c.S0 + 24);
                        c.S7 = m.ReadU32(c.S0 + 36);
                        c.FP = m.ReadU32(c.S0 + 40);
                    }
                    c.S6 = (c.S3 & 255);
                    c.S1 = c.S1 - 8;
                    c.S3 = (c.S3 >> 8);
                    if ((int)c.S1 < 0)
                    {
                        c.S1 = c.S1 + 16;
                        if (c.S4 == c.S5)
                        {
                            c.V0 = m.ReadU32(c.S0 + 4);
                            c.A0 = c.S0;
                            m.WriteU32(c.A0 + 12, c.S5);
                            m.WriteU32(c.A0 + 16, c.S5);
                            m.WriteU32(c.A0 + 20, c.S3);
                            m.WriteU32(c.A0 + 24, c.S1);
                            m.WriteU32(c.A0 + 36, c.S7);
                            m.WriteU32(c.A0 + 40, c.FP);
                            m.WriteU32(c.A0 + 72, c.S6);
                            c.RA = 0x800855FC;
                            Dispatcher.Call(c, m, c.V0);
                            c.S0 = c.V0;
                            c.S4 = m.ReadU32(c.S0 + 12);
                            c.S5 = m.ReadU32(c.S0 + 16);
                            c.S3 = m.ReadU32(c.S0 + 20);
                            c.S1 = m.ReadU32(c.S0 + 24);
                            c.S7 = m.ReadU32(c.S0 + 36);
                            c.FP = m.ReadU32(c.S0 + 40);
                            c.S6 = m.ReadU32(c.S0 + 72);
                        }
                        c.V0 = m.ReadU16(c.S4 + 0);
                        c.S4 = c.S4 + 2;
                        c.V0 = c.V0 << ((int)c.S1 & 31);
                        c.S3 = (c.S3 | c.V0);
                    }
                    // The loop stores the byte before advancing S7, so the output-full check at
                    // the top of the next pass sees the updated cursor.
                    m.WriteU8(c.S7 + 0, (byte)c.S6);
                    c.T0 = m.ReadU32(c.SP + 2592);
                    c.S7 = c.S7 + 1;
                    c.T0 = c.T0 - 1;
                    if (c.T0 == c.S2) break;
                    m.WriteU32(c.SP + 2592, c.T0);
                    Irq.Poll(c, m);
                }
            }
            // On every path through this method the slot ends at 0xFFFFFFFF.
            m.WriteU32(c.SP + 2592, c.T0);
            c.T1 = m.ReadU32(c.SP + 2584);
            c.S6 = c.S3 & 1;
            if (c.T1 == 0)
            {
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 0x80084B5C);
                return;
            }
            // This is the same epilogue as the other entries: registers are restored from the
            // fixed frame offsets and SP moves up by 2664.
            c.RA = m.ReadU32(c.SP + 2660);
            c.FP = m.ReadU32(c.SP + 2656);
            c.S7 = m.ReadU32(c.SP + 2652);
            c.S6 = m.ReadU32(c.SP + 2648);
            c.S5 = m.ReadU32(c.SP + 2644);
            c.S4 = m.ReadU32(c.SP + 2640);
            c.S3 = m.ReadU32(c.SP + 2636);
            c.S2 = m.ReadU32(c.SP + 2632);
            c.S1 = m.ReadU32(c.SP + 2628);
            c.S0 = m.ReadU32(c.SP + 2624);
            c.SP = c.SP + 2664;
        }
    }
}
