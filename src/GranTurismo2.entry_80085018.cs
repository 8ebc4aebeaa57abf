/*
 * Decodes a run of symbols into a table of 32-bit entries, then builds two lookup tables from it
 * and runs the code decoder. Bit-reader state lives in a structure whose pointer arrives in V0.
 * Its fields are cached in registers: read pointer +12, end pointer +16, bit buffer +20, bit count
 * +24, plus +36, +40 and +72. Loop values sit in the 2664-byte stack frame: output pointer, last
 * value, entry count and table base. Callbacks stored in the structure are called with the cached
 * fields written back first, and everything is reloaded from the structure pointer they return.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class GranTurismo2
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80085018(CpuContext c, IMemory m)
    {
        // The state pointer comes in V0 and is kept in S0; S1, S3 to S7 and FP cache its fields
        // for the rest of the block.
        c.S0 = c.V0;
        c.S4 = m.ReadU32(c.S0 + 12u);
        c.S5 = m.ReadU32(c.S0 + 16u);
        c.S3 = m.ReadU32(c.S0 + 20u);
        c.S1 = m.ReadU32(c.S0 + 24u);
        c.S7 = m.ReadU32(c.S0 + 36u);
        c.FP = m.ReadU32(c.S0 + 40u);
        c.S6 = m.ReadU32(c.S0 + 72u);
        // Stack slot 2612 is the output pointer and 2620 is the last value written, which symbol
        // 16 repeats. Slot 2616 points at a record whose halfword at +4 is the symbol handled
        // here.
        c.A3 = m.ReadU32(c.SP + 2620u);
        c.A2 = m.ReadU32(c.SP + 2616u);
        c.A1 = m.ReadU32(c.SP + 2612u);
        // Unconditional refill: a halfword is read, S4 moves past it, and it is ORed into S3
        // shifted by the bit count S1. Example: S1 = 5 places the new 16 bits at bits 5 to 20.
        c.V0 = m.ReadU16(c.S4);
        c.S4 = c.S4 + 2u;
        c.V0 = c.V0 << ((int)(c.S1) & 31);
        c.S3 = c.S3 | c.V0;
        c.V1 = m.ReadU16(c.A2 + 4u);
        // Symbols below 16, compared as signed values, are plain values. Each is stored at A1,
        // remembered in A3 for a later repeat, and counted in S2.
        c.V0 = ((int)(c.V1) < (int)(16u)) ? 1u : 0u;
        if (c.V0 == 0u) {
            // V0 is set to 16 on both paths because the test below and the S1 adjustment after a
            // short buffer both use it.
            c.V0 = 16u;
        }
        else {
            c.V0 = 16u;
            c.A3 = c.V1;
            m.WriteU32(c.A1, c.V1);
            c.A1 = c.A1 + 4u;
            c.S2 = c.S2 + 1u;
            goto L_80085404;
        }
        // Symbol 16 takes a 2-bit count from the buffer and repeats the previous value S6+3 times,
        // 3 to 6.
        if (c.V1 != c.V0) {
            c.S6 = c.S3 & 3u;
        }
        else {
            c.S6 = c.S3 & 3u;
            // The two bits are consumed even when S1 goes negative. The negative count then
            // selects the refill path, which merges a new halfword at the adjusted position.
            c.S1 = c.S1 - 2u;
            if ((int)(c.S1) >= 0) {
                c.S3 = c.S3 >> 2;
            }
            else {
                c.S3 = c.S3 >> 2;
                // If the read pointer has reached the end pointer, the cached fields and stack
                // slots 2612 and 2620 are written back. The callback at +4 is called with the
                // structure in A0, and state is reloaded from the structure it returns.
                if (c.S4 != c.S5) {
                    // Adding 16 gives the shift for the halfword about to be merged. Example: S1 =
                    // 1, consuming 2 gives -1, and adding 16 gives 15.
                    c.S1 = c.S1 + c.V0;
                }
                else {
                    c.S1 = c.S1 + c.V0;
                    c.V0 = m.ReadU32(c.S0 + 4u);
                    c.A0 = c.S0;
                    m.WriteU32(c.A0 + 12u, c.S5);
                    m.WriteU32(c.A0 + 16u, c.S5);
                    m.WriteU32(c.A0 + 20u, c.S3);
                    m.WriteU32(c.A0 + 24u, c.S1);
                    m.WriteU32(c.A0 + 36u, c.S7);
                    m.WriteU32(c.A0 + 40u, c.FP);
                    m.WriteU32(c.A0 + 72u, c.S6);
                    m.WriteU32(c.SP + 2612u, c.A1);
                    m.WriteU32(c.SP + 2620u, c.A3);
                    // RA is set to a return address before each call made through the dispatcher.
                    c.RA = 2148028616u;
                    Dispatcher.Call(c, m, c.V0);
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 12u);
                    c.S5 = m.ReadU32(c.S0 + 16u);
                    c.S3 = m.ReadU32(c.S0 + 20u);
                    c.S1 = m.ReadU32(c.S0 + 24u);
                    c.S7 = m.ReadU32(c.S0 + 36u);
                    c.FP = m.ReadU32(c.S0 + 40u);
                    c.S6 = m.ReadU32(c.S0 + 72u);
                    c.A3 = m.ReadU32(c.SP + 2620u);
                    c.A1 = m.ReadU32(c.SP + 2612u);
                }
                c.V0 = m.ReadU16(c.S4);
                c.S4 = c.S4 + 2u;
                c.V0 = c.V0 << ((int)(c.S1) & 31);
                c.S3 = c.S3 | c.V0;
            }
            // V1 = S6+2 counts down, and the loop stops when it wraps to 0xFFFFFFFF, so S6+3
            // entries are written. Example: S6 = 2 writes 5 copies.
            c.V1 = c.S6 + 2u;
            c.T1 = 4294967295u;
            if (c.V1 == c.T1) {
                c.V0 = c.S2 << 2;
                goto L_80085404;
            }
            c.V0 = c.S2 << 2;
            c.A0 = c.T1;
            // Entries are written at the base held in stack slot 2604 plus S2*4, while A1 advances
            // in step. S2 rises once per entry, the last one after the break.
            c.T0 = m.ReadU32(c.SP + 2604u);
            c.V0 = c.V0 + c.T0;
            do {
                m.WriteU32(c.V0, c.A3);
                c.V0 = c.V0 + 4u;
                c.A1 = c.A1 + 4u;
                c.V1 = c.V1 - 1u;
                if (c.V1 == c.A0) {
                    break;
                }
                c.S2 = c.S2 + 1u;
                // Interrupts are polled on every iteration so long runs do not hold them off.
                Irq.Poll(c, m);
            } while (true);
            c.S2 = c.S2 + 1u;
            goto L_80085404;
        }
        // Any symbol other than 16 or 17 goes to the 7-bit case below, so S6 is masked with 127
        // here ready for it.
        c.V0 = 17u;
        if (c.V1 != c.V0) {
            c.S6 = c.S3 & 127u;
        }
        else {
            c.S6 = c.S3 & 127u;
            // Symbol 17 takes three bits and writes S6+3 zeros, 3 to 10. The previous value A3 is
            // then reset to 0.
            c.S6 = c.S3 & 7u;
            c.S1 = c.S1 - 3u;
            if ((int)(c.S1) >= 0) {
                c.S3 = c.S3 >> 3;
            }
            else {
                c.S3 = c.S3 >> 3;
                if (c.S4 != c.S5) {
                    c.S1 = c.S1 + 16u;
                }
                else {
                    c.S1 = c.S1 + 16u;
                    c.V0 = m.ReadU32(c.S0 + 4u);
                    c.A0 = c.S0;
                    m.WriteU32(c.A0 + 12u, c.S5);
                    m.WriteU32(c.A0 + 16u, c.S5);
                    m.WriteU32(c.A0 + 20u, c.S3);
                    m.WriteU32(c.A0 + 24u, c.S1);
                    m.WriteU32(c.A0 + 36u, c.S7);
                    m.WriteU32(c.A0 + 40u, c.FP);
                    m.WriteU32(c.A0 + 72u, c.S6);
                    m.WriteU32(c.SP + 2612u, c.A1);
                    c.RA = 2148028816u;
                    Dispatcher.Call(c, m, c.V0);
                    c.S0 = c.V0;
                    c.S4 = m.ReadU32(c.S0 + 12u);
                    c.S5 = m.ReadU32(c.S0 + 16u);
                    c.S3 = m.ReadU32(c.S0 + 20u);
                    c.S1 = m.ReadU32(c.S0 + 24u);
                    c.S7 = m.ReadU32(c.S0 + 36u);
                    c.FP = m.ReadU32(c.S0 + 40u);
                    c.S6 = m.ReadU32(c.S0 + 72u);
                    c.A1 = m.ReadU32(c.SP + 2612u);
                }
                c.V0 = m.ReadU16(c.S4);
                c.S4 = c.S4 + 2u;
                c.V0 = c.V0 << ((int)(c.S1) & 31);
                c.S3 = c.S3 | c.V0;
            }
            c.V1 = c.S6 + 2u;
            c.T1 = 4294967295u;
            if (c.V1 == c.T1) {
                c.V0 = c.S2 << 2;
                goto L_80085314;
            }
            c.V0 = c.S2 << 2;
            c.A0 = c.T1;
            c.T0 = m.ReadU32(c.SP + 2604u);
            c.V0 = c.V0 + c.T0;
            do {
                m.WriteU32(c.V0, 0u);
                c.V0 = c.V0 + 4u;
                c.A1 = c.A1 + 4u;
                c.V1 = c.V1 - 1u;
                if (c.V1 == c.A0) {
                    break;
                }
                c.S2 = c.S2 + 1u;
                Irq.Poll(c, m);
            } while (true);
            c.S2 = c.S2 + 1u;
            c.A3 = 0u;
            goto L_80085404;
        }
        // The remaining symbols take seven bits and write S6+11 zeros, 11 to 138. Example: S6 =
        // 127 writes 138 zeros.
        c.S1 = c.S1 - 7u;
        if ((int)(c.S1) >= 0) {
            c.S3 = c.S3 >> 7;
        }
        else {
            c.S3 = c.S3 >> 7;
            if (c.S4 != c.S5) {
                c.S1 = c.S1 + 16u;
            }
            else {
                c.S1 = c.S1 + 16u;
                c.V0 = m.ReadU32(c.S0 + 4u);
                c.A0 = c.S0;
                m.WriteU32(c.A0 + 12u, c.S5);
                m.WriteU32(c.A0 + 16u, c.S5);
                m.WriteU32(c.A0 + 20u, c.S3);
                m.WriteU32(c.A0 + 24u, c.S1);
                m.WriteU32(c.A0 + 36u, c.S7);
                m.WriteU32(c.A0 + 40u, c.FP);
                m.WriteU32(c.A0 + 72u, c.S6);
                m.WriteU32(c.SP + 2612u, c.A1);
                c.RA = 2148028996u;
                Dispatcher.Call(c, m, c.V0);
                c.S0 = c.V0;
                c.S4 = m.ReadU32(c.S0 + 12u);
                c.S5 = m.ReadU32(c.S0 + 16u);
                c.S3 = m.ReadU32(c.S0 + 20u);
                c.S1 = m.ReadU32(c.S0 + 24u);
                c.S7 = m.ReadU32(c.S0 + 36u);
                c.FP = m.ReadU32(c.S0 + 40u);
                c.S6 = m.ReadU32(c.S0 + 72u);
                c.A1 = m.ReadU32(c.SP + 2612u);
            }
            c.V0 = m.ReadU16(c.S4);
            c.S4 = c.S4 + 2u;
            c.V0 = c.V0 << ((int)(c.S1) & 31);
            c.S3 = c.S3 | c.V0;
        }
        c.V1 = c.S6 + 10u;
        c.T1 = 4294967295u;
        if (c.V1 == c.T1) {
            c.V0 = c.S2 << 2;
        }
        else {
            c.V0 = c.S2 << 2;
            c.A0 = c.T1;
            c.T0 = m.ReadU32(c.SP + 2604u);
            c.V0 = c.V0 + c.T0;
            do {
                m.WriteU32(c.V0, 0u);
                c.V0 = c.V0 + 4u;
                c.A1 = c.A1 + 4u;
                c.V1 = c.V1 - 1u;
                if (c.V1 == c.A0) {
                    break;
                }
                c.S2 = c.S2 + 1u;
                Irq.Poll(c, m);
            } while (true);
            c.S2 = c.S2 + 1u;
        }
        // Both zero-run paths set A3 to 0 here, so a following symbol 16 repeats zero.
        L_80085314:
        c.A3 = 0u;
        L_80085404:
        c.T1 = m.ReadU32(c.SP + 2592u);
        c.V0 = ((int)(c.S2) < (int)(c.T1)) ? 1u : 0u;
        if (c.V0 != 0u) {
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148028340u);
            return;
        }
        // A nonzero word at +0 is a callback, run before each table build with the same write-back
        // and reload as the +4 callback.
        c.V0 = m.ReadU32(c.S0);
        if (c.V0 == 0u) {
            c.A0 = c.S0;
        }
        else {
            c.A0 = c.S0;
            m.WriteU32(c.A0 + 12u, c.S4);
            m.WriteU32(c.A0 + 16u, c.S5);
            m.WriteU32(c.A0 + 20u, c.S3);
            m.WriteU32(c.A0 + 24u, c.S1);
            m.WriteU32(c.A0 + 36u, c.S7);
            m.WriteU32(c.A0 + 40u, c.FP);
            m.WriteU32(c.A0 + 72u, c.S6);
            c.RA = 2148029176u;
            Dispatcher.Call(c, m, c.V0);
            c.S0 = c.V0;
            c.S4 = m.ReadU32(c.S0 + 12u);
            c.S5 = m.ReadU32(c.S0 + 16u);
            c.S3 = m.ReadU32(c.S0 + 20u);
            c.S1 = m.ReadU32(c.S0 + 24u);
            c.S7 = m.ReadU32(c.S0 + 36u);
            c.FP = m.ReadU32(c.S0 + 40u);
            c.S6 = m.ReadU32(c.S0 + 72u);
        }
        c.A0 = c.S0;
        c.A1 = c.SP + 40u;
        // The first build takes entries from SP+40 and a count from slot 2600, with 257 in A3.
        // Stack arguments at SP+16 to SP+32 hold two fixed addresses, pointers to structure fields
        // +56 and +64, and 9.
        c.A2 = m.ReadU32(c.SP + 2600u);
        c.V0 = m.ReadU32(c.S0 + 44u);
        c.A3 = 257u;
        // Field +44 is copied to +52 before the first build.
        m.WriteU32(c.S0 + 52u, c.V0);
        c.V0 = 2148139008u;
        c.V0 = c.V0 + 28608u;
        m.WriteU32(c.SP + 16u, c.V0);
        c.V0 = 2148139008u;
        c.V0 = c.V0 + 28672u;
        m.WriteU32(c.SP + 20u, c.V0);
        c.V0 = c.S0 + 56u;
        m.WriteU32(c.SP + 24u, c.V0);
        c.V0 = c.S0 + 64u;
        m.WriteU32(c.SP + 28u, c.V0);
        c.V0 = 9u;
        m.WriteU32(c.SP + 32u, c.V0);
        c.RA = 2148029284u;
        Dispatcher.Call(c, m, InflateTableBuilder);
        c.V0 = m.ReadU32(c.S0);
        if (c.V0 == 0u) {
            c.A0 = c.S0;
        }
        else {
            c.A0 = c.S0;
            m.WriteU32(c.A0 + 12u, c.S4);
            m.WriteU32(c.A0 + 16u, c.S5);
            m.WriteU32(c.A0 + 20u, c.S3);
            m.WriteU32(c.A0 + 24u, c.S1);
            m.WriteU32(c.A0 + 36u, c.S7);
            m.WriteU32(c.A0 + 40u, c.FP);
            m.WriteU32(c.A0 + 72u, c.S6);
            c.RA = 2148029332u;
            Dispatcher.Call(c, m, c.V0);
            c.S0 = c.V0;
            c.S4 = m.ReadU32(c.S0 + 12u);
            c.S5 = m.ReadU32(c.S0 + 16u);
            c.S3 = m.ReadU32(c.S0 + 20u);
            c.S1 = m.ReadU32(c.S0 + 24u);
            c.S7 = m.ReadU32(c.S0 + 36u);
            c.FP = m.ReadU32(c.S0 + 40u);
            c.S6 = m.ReadU32(c.S0 + 72u);
        }
        c.A0 = c.S0;
        c.A3 = 0u;
        c.V0 = 2148139008u;
        c.V0 = c.V0 + 28736u;
        m.WriteU32(c.SP + 16u, c.V0);
        c.V0 = 2148139008u;
        c.T0 = m.ReadU32(c.SP + 2600u);
        c.T1 = m.ReadU32(c.SP + 2604u);
        c.A2 = m.ReadU32(c.SP + 2596u);
        c.V0 = c.V0 + 28796u;
        m.WriteU32(c.SP + 20u, c.V0);
        c.V0 = c.S0 + 60u;
        m.WriteU32(c.SP + 24u, c.V0);
        c.V0 = c.S0 + 68u;
        m.WriteU32(c.SP + 28u, c.V0);
        c.V0 = 6u;
        m.WriteU32(c.SP + 32u, c.V0);
        // The second build starts at the table base plus the first count times 4, so it gets the
        // entries after those of the first build. Its count comes from slot 2596, A3 is 0, and the
        // stack holds two other fixed addresses, fields +60 and +68, and 6.
        c.A1 = c.T0 << 2;
        c.A1 = c.T1 + c.A1;
        c.RA = 2148030356u;
        Dispatcher.Call(c, m, InflateTableBuilder);
        c.V0 = m.ReadU32(c.S0);
        if (c.V0 == 0u) {
            c.A0 = c.S0;
        }
        else {
            c.A0 = c.S0;
            m.WriteU32(c.A0 + 12u, c.S4);
            m.WriteU32(c.A0 + 16u, c.S5);
            m.WriteU32(c.A0 + 20u, c.S3);
            m.WriteU32(c.A0 + 24u, c.S1);
            m.WriteU32(c.A0 + 36u, c.S7);
            m.WriteU32(c.A0 + 40u, c.FP);
            m.WriteU32(c.A0 + 72u, c.S6);
            c.RA = 2148030404u;
            Dispatcher.Call(c, m, c.V0);
            c.S0 = c.V0;
            c.S4 = m.ReadU32(c.S0 + 12u);
            c.S5 = m.ReadU32(c.S0 + 16u);
            c.S3 = m.ReadU32(c.S0 + 20u);
            c.S1 = m.ReadU32(c.S0 + 24u);
            c.S7 = m.ReadU32(c.S0 + 36u);
            c.FP = m.ReadU32(c.S0 + 40u);
        }
        c.A0 = c.S0;
        // The decoder gets the bit-reader state only through the structure, so the cached fields
        // are stored first and reloaded afterwards in case it changed them.
        m.WriteU32(c.S0 + 36u, c.S7);
        m.WriteU32(c.S0 + 40u, c.FP);
        m.WriteU32(c.S0 + 12u, c.S4);
        m.WriteU32(c.S0 + 16u, c.S5);
        m.WriteU32(c.S0 + 20u, c.S3);
        m.WriteU32(c.S0 + 24u, c.S1);
        c.RA = 2148030464u;
        Dispatcher.Call(c, m, InflateCodeDecoder);
        c.S7 = m.ReadU32(c.S0 + 36u);
        c.FP = m.ReadU32(c.S0 + 40u);
        c.S4 = m.ReadU32(c.S0 + 12u);
        c.S5 = m.ReadU32(c.S0 + 16u);
        c.S3 = m.ReadU32(c.S0 + 20u);
        c.S1 = m.ReadU32(c.S0 + 24u);
        // Stack slot 2584 decides the exit. Zero continues at another block through the
        // dispatcher. Nonzero restores the saved registers and pops the 2664-byte frame.
        c.T1 = m.ReadU32(c.SP + 2584u);
        if (c.T1 == 0u) {
            // S6 = S3 & 1 is computed on both exit paths, but only the dispatched path keeps it;
            // the epilogue overwrites S6.
            c.S6 = c.S3 & 1u;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148027228u);
            return;
        }
        c.S6 = c.S3 & 1u;
        c.RA = m.ReadU32(c.SP + 2660u);
        c.FP = m.ReadU32(c.SP + 2656u);
        c.S7 = m.ReadU32(c.SP + 2652u);
        c.S6 = m.ReadU32(c.SP + 2648u);
        c.S5 = m.ReadU32(c.SP + 2644u);
        c.S4 = m.ReadU32(c.SP + 2640u);
        c.S3 = m.ReadU32(c.SP + 2636u);
        c.S2 = m.ReadU32(c.SP + 2632u);
        c.S1 = m.ReadU32(c.SP + 2628u);
        c.S0 = m.ReadU32(c.SP + 2624u);
        c.SP = c.SP + 2664u;
    }
}
