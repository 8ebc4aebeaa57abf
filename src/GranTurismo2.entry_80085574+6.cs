/*
 * Emits a run of bytes taken eight bits at a time from a bit buffer, and builds fixed DEFLATE
 * code-length tables before handing off to a code decoder, working on guest registers and a record
 * at S0. In the record, +12 is a pointer that halfwords are read from and +16 its limit, +20 the
 * bit buffer, +24 the bit count, +36 a pointer that bytes are written to and +40 its limit, and
 * +72 a pending byte. Registers S4, S5, S3, S1, S7, FP and S6 mirror those fields. They are
 * written back before each callback and reloaded after it, because a callback returns the record
 * to use in V0. A counter at SP+2592 counts down to S2, and a word at SP+2584 chooses between
 * continuing at 2148027228 and popping the 2664-byte frame.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;
public static partial class GranTurismo2 {
    /// <summary>
    /// Repeats until the counter at SP+2592, decremented once per byte, equals S2. Each pass writes
    /// the low byte of bit buffer S3 to S7 and drops eight bits from the buffer. When S7 has
    /// reached limit FP, the state is first stored into the record and the callback whose address
    /// is at record+28 is called; it returns the record to use in V0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80085574(CpuContext c, IMemory m) {
        while (true) {
            // The room check runs before the byte is written, so a full output area is handed to
            // the callback first.
            if (c.S7 != c.FP) {
                c.A0 = c.S0;
            } else {
                c.A0 = c.S0;
                c.V0 = m.ReadU32(c.S0 + 28);
                m.WriteU32((uint)(c.A0 +12), c.S4);
                m.WriteU32((uint)(c.A0 +16), c.S5);
                m.WriteU32((uint)(c.A0 +20), c.S3);
                m.WriteU32((uint)(c.A0 +24), c.S1);
                // S7 equals FP in this branch, so FP goes to both +36 and +40.
                m.WriteU32((uint)(c.A0 +36), c.FP);
                m.WriteU32((uint)(c.A0 +40), c.FP);
                m.WriteU32((uint)(c.A0 +72), c.S6);
                // 2148029856 is the address in entry_800855A0's name, and that method begins with
                // the same reload sequence that follows this call.
                c.RA = 2148029856;
                Dispatcher.Call(c, m, c.V0);
                c.S0 = c.V0;
                c.S4 = m.ReadU32(c.S0 + 12);
                c.S5 = m.ReadU32(c.S0 + 16);
                c.S3 = m.ReadU32(c.S0 + 20);
                c.S1 = m.ReadU32(c.S0 + 24);
                c.S7 = m.ReadU32(c.S0 + 36);
                c.FP = m.ReadU32(c.S0 + 40);
            }
            // The byte to emit is the low eight bits of the buffer, taken before the shift.
            c.S6 = c.S3 & 255;
            // S1 is treated as signed, and dropping eight bits can take it below zero, which
            // triggers a 16-bit refill. Example: S1 = 4 becomes -4, then +16 gives 12, and the new
            // halfword is shifted left by 12 before being ORed into S3.
            c.S1 = c.S1 - 8;
            if ((int)c.S1 >= 0) {
                c.S3 = c.S3 >> 8;
            } else {
                c.S3 = c.S3 >> 8;
                // When S4 equals its limit S5 no halfword is left, so the callback at record+4
                // runs first to supply more input.
                if (c.S4 != c.S5) {
                    c.S1 = c.S1 + 16;
                } else {
                    c.S1 = c.S1 + 16;
                    c.V0 = m.ReadU32(c.S0 + 4);
                    c.A0 = c.S0;
                    // With S4 equal to S5, S5 fills both the pointer and limit fields.
                    m.WriteU32((uint)(c.A0 +12), c.S5);
                    m.WriteU32((uint)(c.A0 +16), c.S5);
                    m.WriteU32((uint)(c.A0 +20), c.S3);
                    m.WriteU32((uint)(c.A0 +24), c.S1);
                    m.WriteU32((uint)(c.A0 +36), c.S7);
                    m.WriteU32((uint)(c.A0 +40), c.FP);
                    // S6 still holds the byte to write, so it is saved to +72 and read back after
                    // the callback, which may hand back a different record.
                    m.WriteU32((uint)(c.A0 +72), c.S6);
                    c.RA = 2148029948;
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
                // Reads one unsigned halfword and advances the read pointer by two; the shift
                // amount is masked to 0..31 because the guest shift uses only five bits.
                c.V0 = (uint)m.ReadU16(c.S4);
                c.S4 = c.S4 + 2;
                c.V0 <<= ((int)c.S1 & 31);
                c.S3 = c.S3 | c.V0;
            }
            // The byte is stored and S7 advances even on the pass that ends the loop.
            m.WriteU8(c.S7, (byte)c.S6);
            // The remaining count lives in the frame and is reloaded and rewritten on every pass.
            // The loop ends when the decremented value equals S2, so S2 is the stop value, not a
            // length.
            c.T0 = m.ReadU32(c.SP + 2592);
            c.S7 = c.S7 + 1;
            c.T0 = c.T0 - 1;
            if (c.T0 == c.S2) break;
            m.WriteU32((uint)(c.SP +2592), c.T0);
            // Interrupts are polled between iterations only, not after the final byte.
            Irq.Poll(c, m);
        }
        // The final decremented count is also stored, so the frame holds the count at which the
        // loop stopped.
        m.WriteU32((uint)(c.SP +2592), c.T0);
        c.T1 = m.ReadU32(c.SP + 2584);
        // A zero word at SP+2584 continues at 2148027228 with the next buffer bit in S6. Otherwise
        // RA, FP and S0-S7 are reloaded from SP+2624..2660 and SP rises by 2664, undoing the
        // frame.
        if (c.T1 == 0) {
            c.S6 = c.S3 & 1;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148027228);
            return;
        }
        c.S6 = c.S3 & 1;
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
    /// Resumes after the output callback: it adopts the record returned in V0, reloads the mirrored
    /// fields except +72, and runs one iteration. If bytes remain, it re-enters through the
    /// dispatcher at 2148029812, the address in entry_80085574's name, rather than looping here.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800855A0(CpuContext c, IMemory m) {
        // V0 is the callback's result and becomes the record for every following load and store.
        c.S0 = c.V0;
        c.S4 = m.ReadU32(c.S0 + 12);
        c.S5 = m.ReadU32(c.S0 + 16);
        c.S3 = m.ReadU32(c.S0 + 20);
        c.S1 = m.ReadU32(c.S0 + 24);
        c.S7 = m.ReadU32(c.S0 + 36);
        c.FP = m.ReadU32(c.S0 + 40);
        c.S6 = c.S3 & 255;
        c.S1 = c.S1 - 8;
        if ((int)c.S1 >= 0) {
            c.S3 = c.S3 >> 8;
        } else {
            c.S3 = c.S3 >> 8;
            if (c.S4 != c.S5) {
                c.S1 = c.S1 + 16;
            } else {
                c.S1 = c.S1 + 16;
                c.V0 = m.ReadU32(c.S0 + 4);
                c.A0 = c.S0;
                m.WriteU32((uint)(c.A0 +12), c.S5);
                m.WriteU32((uint)(c.A0 +16), c.S5);
                m.WriteU32((uint)(c.A0 +20), c.S3);
                m.WriteU32((uint)(c.A0 +24), c.S1);
                m.WriteU32((uint)(c.A0 +36), c.S7);
                m.WriteU32((uint)(c.A0 +40), c.FP);
                m.WriteU32((uint)(c.A0 +72), c.S6);
                c.RA = 2148029948;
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
            c.V0 = (uint)m.ReadU16(c.S4);
            c.S4 = c.S4 + 2;
            c.V0 <<= ((int)c.S1 & 31);
            c.S3 = c.S3 | c.V0;
        }
        m.WriteU8(c.S7, (byte)c.S6);
        c.T0 = m.ReadU32(c.SP + 2592);
        c.S7 = c.S7 + 1;
        c.T0 = c.T0 - 1;
        // Continuing through the dispatcher lets the remaining iterations run in entry_80085574's
        // loop, which checks output room again first.
        if (c.T0 != c.S2) {
            m.WriteU32((uint)(c.SP +2592), c.T0);
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148029812);
            return;
        }
        m.WriteU32((uint)(c.SP +2592), c.T0);
        c.T1 = m.ReadU32(c.SP + 2584);
        if (c.T1 == 0) {
            c.S6 = c.S3 & 1;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148027228);
            return;
        }
        c.S6 = c.S3 & 1;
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
    /// Enters the iteration at the bit-extraction step with the output room check skipped, so the
    /// registers must already mirror the record and S7 must be below FP.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800855BC(CpuContext c, IMemory m) {
        c.S6 = c.S3 & 255;
        c.S1 = c.S1 - 8;
        if ((int)c.S1 >= 0) {
            c.S3 = c.S3 >> 8;
        } else {
            c.S3 = c.S3 >> 8;
            if (c.S4 != c.S5) {
                c.S1 = c.S1 + 16;
            } else {
                c.S1 = c.S1 + 16;
                c.V0 = m.ReadU32(c.S0 + 4);
                c.A0 = c.S0;
                m.WriteU32((uint)(c.A0 +12), c.S5);
                m.WriteU32((uint)(c.A0 +16), c.S5);
                m.WriteU32((uint)(c.A0 +20), c.S3);
                m.WriteU32((uint)(c.A0 +24), c.S1);
                m.WriteU32((uint)(c.A0 +36), c.S7);
                m.WriteU32((uint)(c.A0 +40), c.FP);
                m.WriteU32((uint)(c.A0 +72), c.S6);
                c.RA = 2148029948;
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
            c.V0 = (uint)m.ReadU16(c.S4);
            c.S4 = c.S4 + 2;
            c.V0 <<= ((int)c.S1 & 31);
            c.S3 = c.S3 | c.V0;
        }
        m.WriteU8(c.S7, (byte)c.S6);
        c.T0 = m.ReadU32(c.SP + 2592);
        c.S7 = c.S7 + 1;
        c.T0 = c.T0 - 1;
        if (c.T0 != c.S2) {
            m.WriteU32((uint)(c.SP +2592), c.T0);
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148029812);
            return;
        }
        m.WriteU32((uint)(c.SP +2592), c.T0);
        c.T1 = m.ReadU32(c.SP + 2584);
        if (c.T1 == 0) {
            c.S6 = c.S3 & 1;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148027228);
            return;
        }
        c.S6 = c.S3 & 1;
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
    /// Resumes after the input callback at record+4: it adopts V0 as the record and reloads every
    /// mirrored field, including the pending byte at +72. It then merges the next halfword, writes
    /// the byte and finishes the iteration.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800855FC(CpuContext c, IMemory m) {
        c.S0 = c.V0;
        c.S4 = m.ReadU32(c.S0 + 12);
        c.S5 = m.ReadU32(c.S0 + 16);
        c.S3 = m.ReadU32(c.S0 + 20);
        c.S1 = m.ReadU32(c.S0 + 24);
        c.S7 = m.ReadU32(c.S0 + 36);
        c.FP = m.ReadU32(c.S0 + 40);
        c.S6 = m.ReadU32(c.S0 + 72);
        c.V0 = (uint)m.ReadU16(c.S4);
        c.S4 = c.S4 + 2;
        // S1 here is the count already raised by 16 before the callback, read back from +24.
        c.V0 <<= ((int)c.S1 & 31);
        c.S3 = c.S3 | c.V0;
        m.WriteU8(c.S7, (byte)c.S6);
        c.T0 = m.ReadU32(c.SP + 2592);
        c.S7 = c.S7 + 1;
        c.T0 = c.T0 - 1;
        if (c.T0 != c.S2) {
            m.WriteU32((uint)(c.SP +2592), c.T0);
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148029812);
            return;
        }
        m.WriteU32((uint)(c.SP +2592), c.T0);
        c.T1 = m.ReadU32(c.SP + 2584);
        if (c.T1 == 0) {
            c.S6 = c.S3 & 1;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148027228);
            return;
        }
        c.S6 = c.S3 & 1;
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
    /// Enters at the refill with input known to be available; it merges the next halfword into S3
    /// at bit position S1 and finishes the iteration as the loop does.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8008561C(CpuContext c, IMemory m) {
        c.V0 = (uint)m.ReadU16(c.S4);
        c.S4 = c.S4 + 2;
        c.V0 <<= ((int)c.S1 & 31);
        c.S3 = c.S3 | c.V0;
        m.WriteU8(c.S7, (byte)c.S6);
        c.T0 = m.ReadU32(c.SP + 2592);
        c.S7 = c.S7 + 1;
        c.T0 = c.T0 - 1;
        if (c.T0 != c.S2) {
            m.WriteU32((uint)(c.SP +2592), c.T0);
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148029812);
            return;
        }
        m.WriteU32((uint)(c.SP +2592), c.T0);
        c.T1 = m.ReadU32(c.SP + 2584);
        if (c.T1 == 0) {
            c.S6 = c.S3 & 1;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148027228);
            return;
        }
        c.S6 = c.S3 & 1;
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
    /// Enters at the byte store. S6 must already hold the byte and S7 the output slot, since no
    /// room check runs here.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8008562C(CpuContext c, IMemory m) {
        m.WriteU8(c.S7, (byte)c.S6);
        c.T0 = m.ReadU32(c.SP + 2592);
        c.S7 = c.S7 + 1;
        c.T0 = c.T0 - 1;
        if (c.T0 != c.S2) {
            m.WriteU32((uint)(c.SP +2592), c.T0);
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148029812);
            return;
        }
        m.WriteU32((uint)(c.SP +2592), c.T0);
        c.T1 = m.ReadU32(c.SP + 2584);
        if (c.T1 == 0) {
            c.S6 = c.S3 & 1;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148027228);
            return;
        }
        c.S6 = c.S3 & 1;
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
    /// Only when S2 equals V0 does it fill frame arrays with the fixed DEFLATE code lengths, build
    /// two tables from them, run an optional callback and then the code decoder. Either way it ends
    /// with the same SP+2584 test as the byte loop.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8008564C(CpuContext c, IMemory m) {
        if (c.S2 != c.V0) {
            c.A0 = 8;
        } else {
            c.A0 = 8;
            // Counts down from 143 and stops after the store that takes S2 below zero. That makes
            // 144 stores of 8 into indices 143..0 of the array at SP+1304 (1876 = 1304 + 143*4).
            c.S2 = 143;
            // Copies record+44 to record+52 before the tables are built.
            c.V0 = m.ReadU32(c.S0 + 44);
            c.V1 = c.SP + 1876;
            m.WriteU32((uint)(c.S0 +52), c.V0);
            while (true) {
                m.WriteU32(c.V1, c.A0);
                c.S2 = c.S2 - 1;
                if ((int)c.S2 < 0) break;
                c.V1 = c.V1 - 4;
                Irq.Poll(c, m);
            }
            c.V1 = c.V1 - 4;
            // Indices 144..255 get 9: SP+1880 is index 144, and the loop exits once S2 reaches
            // 256, after 112 stores.
            c.S2 = 144;
            c.A0 = 9;
            c.V1 = c.SP + 1880;
            while (true) {
                m.WriteU32(c.V1, c.A0);
                c.S2 = c.S2 + 1;
                c.V0 = (uint)((int)c.S2 < 256 ? 1 : 0);
                if (c.V0 == 0) break;
                c.V1 = c.V1 + 4;
                Irq.Poll(c, m);
            }
            c.V1 = c.V1 + 4;
            // S2 is 256 here, so indices 256..279 receive 7, which is 24 stores starting at
            // SP+1304 + 256*4.
            c.V0 = (uint)((int)c.S2 < 280 ? 1 : 0);
            if (c.V0 == 0) {
                c.V0 = c.S2 << 2;
            } else {
                c.V0 = c.S2 << 2;
                c.A0 = 7;
                c.V1 = c.SP + 1304;
                c.V1 = c.V0 + c.V1;
                while (true) {
                    m.WriteU32(c.V1, c.A0);
                    c.S2 = c.S2 + 1;
                    c.V0 = (uint)((int)c.S2 < 280 ? 1 : 0);
                    if (c.V0 == 0) break;
                    c.V1 = c.V1 + 4;
                    Irq.Poll(c, m);
                }
                c.V1 = c.V1 + 4;
            }
            // Indices 280..287 then receive 8, leaving S2 at 288, the entry count passed to the
            // builder.
            c.V0 = (uint)((int)c.S2 < 288 ? 1 : 0);
            if (c.V0 == 0) {
                c.V1 = c.SP + 1304;
            } else {
                c.V1 = c.SP + 1304;
                c.A0 = 8;
                c.V0 = c.S2 << 2;
                c.V1 = c.V0 + c.V1;
                while (true) {
                    m.WriteU32(c.V1, c.A0);
                    c.S2 = c.S2 + 1;
                    c.V0 = (uint)((int)c.S2 < 288 ? 1 : 0);
                    if (c.V0 == 0) break;
                    c.V1 = c.V1 + 4;
                    Irq.Poll(c, m);
                }
                c.V1 = c.V1 + 4;
            }
            // Thirty distance lengths of 5 are written downward from SP+2572, which is index 29 of
            // the array at SP+2456.
            c.V1 = 5;
            c.S2 = 29;
            c.V0 = c.SP + 2572;
            while (true) {
                m.WriteU32(c.V0, c.V1);
                c.S2 = c.S2 - 1;
                if ((int)c.S2 < 0) break;
                c.V0 = c.V0 - 4;
                Irq.Poll(c, m);
            }
            c.V0 = c.V0 - 4;
            // Arguments follow the MIPS O32 convention: four in A0-A3 and the rest at SP+16
            // through SP+32. This call gets the 288 lengths, 257, two addresses formed from
            // 2148139008 plus fixed offsets, output slots record+56 and record+64, and 7.
            c.A0 = c.S0;
            c.A1 = c.SP + 1304;
            c.A2 = 288;
            c.A3 = 257;
            c.V0 = 2148139008;
            c.V0 = c.V0 + 28608;
            m.WriteU32((uint)(c.SP +16), c.V0);
            c.V0 = 2148139008;
            c.V0 = c.V0 + 28672;
            m.WriteU32((uint)(c.SP +20), c.V0);
            c.V0 = c.S0 + 56;
            m.WriteU32((uint)(c.SP +24), c.V0);
            c.V0 = c.S0 + 64;
            m.WriteU32((uint)(c.SP +28), c.V0);
            c.V0 = 7;
            m.WriteU32((uint)(c.SP +32), c.V0);
            c.RA = 2148030284;
            Dispatcher.Call(c, m, InflateTableBuilder);
            // The second call builds from the 30 distance lengths with 0, its own two addresses,
            // output slots record+60 and record+68, and 5.
            c.A0 = c.S0;
            c.A1 = c.SP + 2456;
            c.A2 = 30;
            c.A3 = 0;
            c.V0 = 2148139008;
            c.V0 = c.V0 + 28736;
            m.WriteU32((uint)(c.SP +16), c.V0);
            c.V0 = 2148139008;
            c.V0 = c.V0 + 28796;
            m.WriteU32((uint)(c.SP +20), c.V0);
            c.V0 = c.S0 + 60;
            m.WriteU32((uint)(c.SP +24), c.V0);
            c.V0 = c.S0 + 68;
            m.WriteU32((uint)(c.SP +28), c.V0);
            c.V0 = 5;
            m.WriteU32((uint)(c.SP +32), c.V0);
            c.RA = 2148030356;
            Dispatcher.Call(c, m, InflateTableBuilder);
            // The word at record+0 is a callback address. Zero skips it; otherwise the state is
            // saved, the callback runs, and the returned record replaces S0.
            c.V0 = m.ReadU32(c.S0);
            if (c.V0 == 0) {
                c.A0 = c.S0;
            } else {
                c.A0 = c.S0;
                m.WriteU32((uint)(c.A0 +12), c.S4);
                m.WriteU32((uint)(c.A0 +16), c.S5);
                m.WriteU32((uint)(c.A0 +20), c.S3);
                m.WriteU32((uint)(c.A0 +24), c.S1);
                m.WriteU32((uint)(c.A0 +36), c.S7);
                m.WriteU32((uint)(c.A0 +40), c.FP);
                m.WriteU32((uint)(c.A0 +72), c.S6);
                c.RA = 2148030404;
                Dispatcher.Call(c, m, c.V0);
                c.S0 = c.V0;
                c.S4 = m.ReadU32(c.S0 + 12);
                c.S5 = m.ReadU32(c.S0 + 16);
                c.S3 = m.ReadU32(c.S0 + 20);
                c.S1 = m.ReadU32(c.S0 + 24);
                c.S7 = m.ReadU32(c.S0 + 36);
                c.FP = m.ReadU32(c.S0 + 40);
            }
            // InflateCodeDecoder works from the record, so the register copies are stored just
            // before the call and reloaded from the same fields after it; S6 is not part of this
            // exchange.
            c.A0 = c.S0;
            m.WriteU32((uint)(c.S0 +36), c.S7);
            m.WriteU32((uint)(c.S0 +40), c.FP);
            m.WriteU32((uint)(c.S0 +12), c.S4);
            m.WriteU32((uint)(c.S0 +16), c.S5);
            m.WriteU32((uint)(c.S0 +20), c.S3);
            m.WriteU32((uint)(c.S0 +24), c.S1);
            c.RA = 2148030464;
            Dispatcher.Call(c, m, InflateCodeDecoder);
            c.S7 = m.ReadU32(c.S0 + 36);
            c.FP = m.ReadU32(c.S0 + 40);
            c.S4 = m.ReadU32(c.S0 + 12);
            c.S5 = m.ReadU32(c.S0 + 16);
            c.S3 = m.ReadU32(c.S0 + 20);
            c.S1 = m.ReadU32(c.S0 + 24);
        }
        // Reached both after decoding and when S2 differs from V0.
        c.T1 = m.ReadU32(c.SP + 2584);
        if (c.T1 == 0) {
            c.S6 = c.S3 & 1;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148027228);
            return;
        }
        c.S6 = c.S3 & 1;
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
