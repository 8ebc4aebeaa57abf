/*
 * Clears a run of words in a table held in the stack frame, then either loops back while an index
 * is below a frame-held limit or runs two rounds of helper calls on a record at S0. entry_80085278
 * sets up the clear, and entry_80085298 resumes the same loop. Both then fall into entry_800852B0.
 * The three methods share frame slots from SP+2584 to SP+2604 and the record at S0, whose words at
 * offsets 12 to 72 carry saved registers across calls. The routine ends either by tail-dispatching
 * elsewhere or by unwinding its 2664-byte frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    // entry at 0x80085278
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80085278(CpuContext c, IMemory m)
    {
        // V1 counts down and the loop exits only when it reaches 0xFFFFFFFF, so V1+1 words are
        // cleared. For example, S6 = -8 gives V1 = 2, which clears three words and advances S2 by
        // 3. S6 = -11 clears nothing.
        c.V1 = c.S6 + 10u;
        c.T1 = 4294967295u;
        if (c.V1 == c.T1)
        {
            // With nothing to clear, S2 stays as it is.
            c.V0 = c.S2 << 2;
        }
        else
        {
            c.V0 = c.S2 << 2;
            c.A0 = c.T1;
            // The table base comes from frame slot 2604, and V0 = base + S2*4, so S2 acts as a
            // word index into it.
            c.T0 = m.ReadU32(c.SP + 2604u);
            c.V0 = c.V0 + c.T0;
            while (true)
            {
                m.WriteU32(c.V0, 0u);
                c.V0 = c.V0 + 4u;
                // A1 moves in step with V0 but is not read inside the loop.
                c.A1 = c.A1 + 4u;
                c.V1 = c.V1 - 1u;
                if (c.V1 == c.A0) break;
                c.S2 = c.S2 + 1u;
                // Each pass that does not exit gives pending interrupts a chance to run.
                Irq.Poll(c, m);
            }
            // This last increment leaves S2 one past the final cleared index.
            c.S2 = c.S2 + 1u;
        }
        entry_800852B0(c, m);
    }

    // entry at 0x80085298
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80085298(CpuContext c, IMemory m)
    {
        // This entry expects V0, V1 and A0 to be set already and follows the same exit rule as the
        // loop above.
        while (true)
        {
            m.WriteU32(c.V0, 0u);
            c.V0 = c.V0 + 4u;
            c.A1 = c.A1 + 4u;
            c.V1 = c.V1 - 1u;
            if (c.V1 == c.A0)
                break;
            c.S2 = c.S2 + 1u;
            Irq.Poll(c, m);
        }
        c.S2 = c.S2 + 1u;
        entry_800852B0(c, m);
    }

    // entry at 0x800852B0
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800852B0(CpuContext c, IMemory m)
    {
        c.A3 = 0u;
        c.T1 = m.ReadU32(c.SP + 2592u);
        // This is a signed compare against the limit in slot 2592. Below the limit, control
        // tail-dispatches to 0x80084FB4 and nothing after this block runs.
        c.V0 = (uint)((int)c.S2 < (int)c.T1 ? 1 : 0);
        if (c.V0 != 0u)
        {
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80084FB4u);
            return;
        }
        // A nonzero first word of the record is called as a code address. Registers are first
        // spilled into the record, and the call's V0 becomes the new S0 they are reloaded from.
        // The same pattern repeats after each helper call.
        c.V0 = m.ReadU32(c.S0);
        if (c.V0 == 0u)
        {
            c.A0 = c.S0;
        }
        else
        {
            c.A0 = c.S0;
            m.WriteU32(c.A0 + 12u, c.S4);
            m.WriteU32(c.A0 + 16u, c.S5);
            m.WriteU32(c.A0 + 20u, c.S3);
            m.WriteU32(c.A0 + 24u, c.S1);
            m.WriteU32(c.A0 + 36u, c.S7);
            m.WriteU32(c.A0 + 40u, c.FP);
            m.WriteU32(c.A0 + 72u, c.S6);
            c.RA = 0x800852F8u;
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
        c.A2 = m.ReadU32(c.SP + 2600u);
        // Word 44 is copied to word 52 before the first helper call.
        c.V0 = m.ReadU32(c.S0 + 44u);
        c.A3 = 257u;
        m.WriteU32(c.S0 + 52u, c.V0);
        c.V0 = 0x800A0000u;
        c.V0 = c.V0 + 28608u;
        // Slots 16 to 32 carry the extra arguments: two fixed addresses, pointers to record words
        // 56 and 64, and the count 9. A1 points at the frame buffer at SP+40.
        m.WriteU32(c.SP + 16u, c.V0);
        c.V0 = 0x800A0000u;
        c.V0 = c.V0 + 28672u;
        m.WriteU32(c.SP + 20u, c.V0);
        c.V0 = c.S0 + 56u;
        m.WriteU32(c.SP + 24u, c.V0);
        c.V0 = c.S0 + 64u;
        m.WriteU32(c.SP + 28u, c.V0);
        c.V0 = 9u;
        m.WriteU32(c.SP + 32u, c.V0);
        c.RA = 0x80085364u;
        Dispatcher.Call(c, m, 0x80083E00u);
        c.V0 = m.ReadU32(c.S0);
        if (c.V0 == 0u)
        {
            c.A0 = c.S0;
        }
        else
        {
            c.A0 = c.S0;
            m.WriteU32(c.A0 + 12u, c.S4);
            m.WriteU32(c.A0 + 16u, c.S5);
            m.WriteU32(c.A0 + 20u, c.S3);
            m.WriteU32(c.A0 + 24u, c.S1);
            m.WriteU32(c.A0 + 36u, c.S7);
            m.WriteU32(c.A0 + 40u, c.FP);
            m.WriteU32(c.A0 + 72u, c.S6);
            c.RA = 0x80085394u;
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
        c.V0 = 0x800A0000u;
        c.V0 = c.V0 + 28736u;
        m.WriteU32(c.SP + 16u, c.V0);
        c.V0 = 0x800A0000u;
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
        // A1 = slot 2604 base + slot 2600 * 4, which selects an element of the same word table
        // that was cleared, indexed by slot 2600.
        c.A1 = c.T0 << 2;
        c.A1 = c.T1 + c.A1;
        c.RA = 0x80085794u;
        Dispatcher.Call(c, m, 0x80083E00u);
        c.V0 = m.ReadU32(c.S0);
        if (c.V0 == 0u)
        {
            c.A0 = c.S0;
        }
        else
        {
            c.A0 = c.S0;
            m.WriteU32(c.A0 + 12u, c.S4);
            m.WriteU32(c.A0 + 16u, c.S5);
            m.WriteU32(c.A0 + 20u, c.S3);
            m.WriteU32(c.A0 + 24u, c.S1);
            m.WriteU32(c.A0 + 36u, c.S7);
            m.WriteU32(c.A0 + 40u, c.FP);
            m.WriteU32(c.A0 + 72u, c.S6);
            c.RA = 0x800857C4u;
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
        // Registers are spilled to the record around the call to 0x80084364 and reloaded after it,
        // so anything the callee leaves in those words becomes the new register values.
        m.WriteU32(c.S0 + 36u, c.S7);
        m.WriteU32(c.S0 + 40u, c.FP);
        m.WriteU32(c.S0 + 12u, c.S4);
        m.WriteU32(c.S0 + 16u, c.S5);
        m.WriteU32(c.S0 + 20u, c.S3);
        m.WriteU32(c.S0 + 24u, c.S1);
        c.RA = 0x80085800u;
        Dispatcher.Call(c, m, 0x80084364u);
        c.S7 = m.ReadU32(c.S0 + 36u);
        c.FP = m.ReadU32(c.S0 + 40u);
        c.S4 = m.ReadU32(c.S0 + 12u);
        c.S5 = m.ReadU32(c.S0 + 16u);
        c.S3 = m.ReadU32(c.S0 + 20u);
        c.S1 = m.ReadU32(c.S0 + 24u);
        c.T1 = m.ReadU32(c.SP + 2584u);
        // A zero in slot 2584 hands control to 0x80084B5C with S6 set to S3's low bit.
        if (c.T1 == 0u)
        {
            c.S6 = c.S3 & 1u;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80084B5Cu);
            return;
        }
        c.S6 = c.S3 & 1u;
        // Otherwise, RA, FP and S7 to S0 are restored from slots 2624 to 2660 and the frame is
        // released. This overwrites the S6 value set just before.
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
