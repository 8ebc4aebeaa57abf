/*
 * Checks slots 0 and 1 against the signed byte at +3198 of the record in A0. When a slot qualifies
 * and the stack argument at SP+128 is below 5, control jumps through a table of code addresses
 * indexed by that argument. Before the loop, A1+1, A3+12 and a set of per-slot offsets are spilled
 * into the frame, and the offsets advance on each pass. If neither slot qualifies, the saved
 * registers are restored and the method returns normally.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class GranTurismo2 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80019B80(CpuContext c, IMemory m) {
        // Opens a 104-byte frame and spills S0-S7, FP and RA for the epilogue. S1-S3 hold A0 and
        // S4-S6 hold A1-A3.
        c.SP = c.SP - 104u;
        m.WriteU32(c.SP + 68u, c.S1);
        c.S1 = c.A0;
        m.WriteU32(c.SP + 80u, c.S4);
        c.S4 = c.A1;
        m.WriteU32(c.SP + 84u, c.S5);
        c.S5 = c.A2;
        m.WriteU32(c.SP + 88u, c.S6);
        c.S6 = c.A3;
        m.WriteU32(c.SP + 96u, c.FP);
        c.FP = 0u;
        c.T0 = c.S5 + 1u;
        m.WriteU32(c.SP + 24u, c.T0);
        c.T0 = c.S6 + 12u;
        m.WriteU32(c.SP + 28u, c.T0);
        // Frame slots 36, 40, 48, 52, 56 and 44 start at 592, 1776, 280, 136, 88 and 0. Each pass
        // adds 592, 134, 156, 68, 24 and 68, so on pass 1 slot 36 holds 1184.
        c.T0 = 592u;
        m.WriteU32(c.SP + 36u, c.T0);
        c.T0 = 1776u;
        m.WriteU32(c.SP + 72u, c.S2);
        c.S2 = c.S1;
        m.WriteU32(c.SP + 40u, c.T0);
        c.T0 = 280u;
        m.WriteU32(c.SP + 48u, c.T0);
        c.T0 = 136u;
        m.WriteU32(c.SP + 52u, c.T0);
        c.T0 = 88u;
        m.WriteU32(c.SP + 92u, c.S7);
        c.S7 = c.FP;
        m.WriteU32(c.SP + 76u, c.S3);
        c.S3 = c.S2;
        c.V0 = 2147614720u;
        m.WriteU32(c.SP + 56u, c.T0);
        c.T0 = m.ReadU32(c.SP + 128u);
        c.V0 = c.V0 + 28944u;
        m.WriteU32(c.SP + 100u, c.RA);
        m.WriteU32(c.SP + 64u, c.S0);
        m.WriteU32(c.SP + 44u, 0u);
        // Slot 32 gets the table base plus four times the argument, which is the address of that
        // argument's 4-byte entry.
        c.V1 = c.T0 << 2;
        c.V1 = c.V1 + c.V0;
        m.WriteU32(c.SP + 32u, c.V1);
        while (true) {
            c.V0 = (uint)((int)c.FP < 2 ? 1 : 0);
            if (c.V0 == 0u) {
                break;
            }
            c.V0 = (uint)(sbyte)m.ReadU8(c.S1 + 3198u);
            c.T0 = m.ReadU32(c.SP + 124u);
            // The XOR is zero only when the slot index equals the byte. With the flag at SP+124
            // nonzero, only the matching slot qualifies; with it zero, the other slot does.
            // Example: byte 1 and flag 0 give 0^1=1 for slot 0, so slot 0 qualifies.
            c.V0 = c.FP ^ c.V0;
            if (c.T0 != 0u) {
                c.V0 = (uint)(c.V0 < 1u ? 1 : 0);
            } else {
                c.V0 = (uint)(c.V0 < 1u ? 1 : 0);
                c.V0 = c.V0 ^ 1u;
            }
            if (c.V0 != 0u) {
                c.T0 = m.ReadU32(c.SP + 128u);
                // This is an unsigned compare, so only values 0 to 4 reach the table and negative
                // values fall through.
                c.V0 = (uint)(c.T0 < 5u ? 1 : 0);
                if (c.V0 != 0u) {
                    c.T0 = m.ReadU32(c.SP + 32u);
                    c.V0 = m.ReadU32(c.T0);
                    Dispatcher.Call(c, m, c.V0);
                    // Returns right after the jump without the epilogue below, so SP stays lowered
                    // by 104 and the spilled registers stay in the frame.
                    return;
                }
            }
            c.T0 = m.ReadU32(c.SP + 36u);
            c.T0 = c.T0 + 592u;
            m.WriteU32(c.SP + 36u, c.T0);
            c.T0 = m.ReadU32(c.SP + 40u);
            c.T0 = c.T0 + 134u;
            m.WriteU32(c.SP + 40u, c.T0);
            c.T0 = m.ReadU32(c.SP + 44u);
            c.S2 = c.S2 + 3u;
            c.T0 = c.T0 + 68u;
            m.WriteU32(c.SP + 44u, c.T0);
            c.T0 = m.ReadU32(c.SP + 48u);
            c.S7 = c.S7 + 24u;
            c.T0 = c.T0 + 156u;
            m.WriteU32(c.SP + 48u, c.T0);
            c.T0 = m.ReadU32(c.SP + 52u);
            c.S3 = c.S3 + 44u;
            c.T0 = c.T0 + 68u;
            m.WriteU32(c.SP + 52u, c.T0);
            c.T0 = m.ReadU32(c.SP + 56u);
            c.FP = c.FP + 1u;
            c.T0 = c.T0 + 24u;
            m.WriteU32(c.SP + 56u, c.T0);
            Irq.Poll(c, m);
        }
        c.RA = m.ReadU32(c.SP + 100u);
        c.FP = m.ReadU32(c.SP + 96u);
        c.S7 = m.ReadU32(c.SP + 92u);
        c.S6 = m.ReadU32(c.SP + 88u);
        c.S5 = m.ReadU32(c.SP + 84u);
        c.S4 = m.ReadU32(c.SP + 80u);
        c.S3 = m.ReadU32(c.SP + 76u);
        c.S2 = m.ReadU32(c.SP + 72u);
        c.S1 = m.ReadU32(c.SP + 68u);
        c.S0 = m.ReadU32(c.SP + 64u);
        c.SP = c.SP + 104u;
    }
}
