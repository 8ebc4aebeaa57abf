/*
 * Runs the same sequence of eight dispatched calls for slots 0 and 1 of the record in A0, one call
 * per sub-record. These are +44 per slot, +88 with 24 per slot, three 52-byte blocks from +280
 * with 156, +136 with 68, +1776 with 134 and +592 with 592. The routines called differ from those
 * the slot builder calls on the same sub-records.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class GranTurismo2 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80019A9C(CpuContext c, IMemory m) {
        c.SP = c.SP - 56u;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A0;
        m.WriteU32(c.SP + 48u, c.FP);
        c.FP = 0u;
        m.WriteU32(c.SP + 44u, c.S7);
        // S3-S7 start at slot 0's sub-record offsets, and adding the strides at the loop end moves
        // them to slot 1. S2 follows the 44-byte stride.
        c.S7 = 592u;
        m.WriteU32(c.SP + 40u, c.S6);
        c.S6 = 1776u;
        m.WriteU32(c.SP + 36u, c.S5);
        c.S5 = 280u;
        m.WriteU32(c.SP + 32u, c.S4);
        c.S4 = 136u;
        m.WriteU32(c.SP + 28u, c.S3);
        c.S3 = 88u;
        m.WriteU32(c.SP + 24u, c.S2);
        c.S2 = c.S1;
        m.WriteU32(c.SP + 52u, c.RA);
        m.WriteU32(c.SP + 16u, c.S0);
        while (true) {
            c.A0 = c.S2;
            c.RA = 2147588848u;
            Dispatcher.Call(c, m, 2147590596u);
            c.A0 = c.S1 + c.S3;
            c.RA = 2147588856u;
            Dispatcher.Call(c, m, 2147598808u);
            c.A0 = c.S1 + c.S4;
            c.RA = 2147588864u;
            Dispatcher.Call(c, m, 2147558152u);
            // S0 keeps the start of this slot's 156-byte area, so its three 52-byte blocks at +0,
            // +52 and +104 each get a call.
            c.S0 = c.S1 + c.S5;
            c.A0 = c.S0;
            c.RA = 2147588876u;
            Dispatcher.Call(c, m, 2147583472u);
            c.A0 = c.S0 + 52u;
            c.RA = 2147588884u;
            Dispatcher.Call(c, m, 2147583472u);
            c.A0 = c.S0 + 104u;
            c.RA = 2147588892u;
            Dispatcher.Call(c, m, 2147583472u);
            c.A0 = c.S1 + c.S6;
            c.RA = 2147588900u;
            Dispatcher.Call(c, m, 2147582636u);
            c.A0 = c.S1 + c.S7;
            c.RA = 2147588908u;
            Dispatcher.Call(c, m, 2147585672u);
            c.S7 = c.S7 + 592u;
            c.S6 = c.S6 + 134u;
            c.S5 = c.S5 + 156u;
            c.S4 = c.S4 + 68u;
            c.S3 = c.S3 + 24u;
            c.FP = c.FP + 1u;
            // FP counts slots, and the loop stops after slot 1, so each call runs exactly twice.
            c.V0 = (uint)((int)c.FP < 2 ? 1 : 0);
            if (c.V0 == 0u) {
                break;
            }
            c.S2 = c.S2 + 44u;
            Irq.Poll(c, m);
        }
        c.S2 = c.S2 + 44u;
        c.RA = m.ReadU32(c.SP + 52u);
        c.FP = m.ReadU32(c.SP + 48u);
        c.S7 = m.ReadU32(c.SP + 44u);
        c.S6 = m.ReadU32(c.SP + 40u);
        c.S5 = m.ReadU32(c.SP + 36u);
        c.S4 = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 56u;
    }
}
