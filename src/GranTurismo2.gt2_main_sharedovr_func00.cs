/*
 * Fills a destination record in A0 from a source record in A1. After calls to 2147969620 and
 * 2147972660, it walks a table of 6-byte entries at 2148073472 + 11036, resolving source halfwords
 * to pointers through 2147970860 and storing them in the destination. It then resolves two more
 * source fields into second-level records whose fields give five pointers at destination offsets
 * 40 to 56.
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Dispatch;

namespace Recompiled;

public static partial class GranTurismo2 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_main_sharedovr_func00(CpuContext c, IMemory m) {
        c.SP = c.SP - 40u;
        m.WriteU32(c.SP + 24u, c.S2);
        c.S2 = c.A0;
        m.WriteU32(c.SP + 28u, c.S3);
        c.S3 = c.A1;
        m.WriteU32(c.SP + 36u, c.RA);
        m.WriteU32(c.SP + 32u, c.S4);
        m.WriteU32(c.SP + 20u, c.S1);
        m.WriteU32(c.SP + 16u, c.S0);
        c.RA = 2147968016u;
        Dispatcher.Call(c, m, 2147969620u);
        c.A0 = 2148073472u;
        c.A0 = c.A0 + 10824u;
        c.A1 = c.S3;
        c.A2 = c.S2;
        c.RA = 2147968036u;
        Dispatcher.Call(c, m, 2147972660u);
        c.A0 = 2148073472u;
        c.V1 = (uint)(short)(m.ReadU16(c.A0 + 11036u));
        c.V0 = 4294967295u;
        // Each entry holds three signed halfwords: destination offset, source offset, and the A0
        // passed to 2147970860. A first halfword of -1 ends the table, so an empty table skips the
        // loop entirely.
        if (c.V1 == c.V0) {
            c.S4 = c.V0;
        }
        else {
            c.S4 = c.V0;
            c.S1 = c.A0 + 11036u;
            while (true) {
                c.A0 = (uint)(short)(m.ReadU16(c.S1 + 4u));
                c.V0 = (uint)(short)(m.ReadU16(c.S1 + 2u));
                c.V1 = (uint)(short)(m.ReadU16(c.S1));
                // S1 advances before the call so the end test below reads the next entry's first
                // halfword.
                c.S1 = c.S1 + 6u;
                c.S0 = c.S3 + c.V0;
                c.A1 = (uint)(m.ReadU16(c.S0));
                c.S0 = c.S2 + c.V1;
                c.RA = 2147968092u;
                Dispatcher.Call(c, m, 2147970860u);
                m.WriteU32(c.S0, c.V0);
                c.V0 = (uint)(short)(m.ReadU16(c.S1));
                if (c.V0 == c.S4) {
                    break;
                }
                // Interrupts are polled once per entry except the last.
                Irq.Poll(c, m);
                continue;
            }
        }
        // The source halfword at 22 resolves with A0 = 22 into a record kept in S0. That record's
        // halfwords at 10, 12 and 14 resolve with 24, 25 and 26 into destination offsets 40, 44
        // and 48.
        c.A1 = (uint)(m.ReadU16(c.S3 + 22u));
        c.A0 = 22u;
        c.RA = 2147968124u;
        Dispatcher.Call(c, m, 2147970860u);
        c.S0 = c.V0;
        c.A1 = (uint)(m.ReadU16(c.S0 + 10u));
        c.A0 = 24u;
        c.RA = 2147968140u;
        Dispatcher.Call(c, m, 2147970860u);
        m.WriteU32(c.S2 + 40u, c.V0);
        c.A1 = (uint)(m.ReadU16(c.S0 + 12u));
        c.A0 = 25u;
        c.RA = 2147968156u;
        Dispatcher.Call(c, m, 2147970860u);
        m.WriteU32(c.S2 + 44u, c.V0);
        c.A1 = (uint)(m.ReadU16(c.S0 + 14u));
        c.A0 = 26u;
        c.RA = 2147968172u;
        Dispatcher.Call(c, m, 2147970860u);
        m.WriteU32(c.S2 + 48u, c.V0);
        // The source halfword at 24 resolves with 23, and that record's halfwords at 6 and 8
        // resolve with 24 and 25 into offsets 52 and 56.
        c.A1 = (uint)(m.ReadU16(c.S3 + 24u));
        c.A0 = 23u;
        c.RA = 2147968188u;
        Dispatcher.Call(c, m, 2147970860u);
        c.S0 = c.V0;
        c.A1 = (uint)(m.ReadU16(c.S0 + 6u));
        c.A0 = 24u;
        c.RA = 2147968204u;
        Dispatcher.Call(c, m, 2147970860u);
        m.WriteU32(c.S2 + 52u, c.V0);
        c.A1 = (uint)(m.ReadU16(c.S0 + 8u));
        c.A0 = 25u;
        c.RA = 2147968220u;
        Dispatcher.Call(c, m, 2147970860u);
        m.WriteU32(c.S2 + 56u, c.V0);
        c.RA = m.ReadU32(c.SP + 36u);
        c.S4 = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }

}
