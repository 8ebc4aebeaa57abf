/*
 * Three entry points into one routine that works on a record addressed by S0 and a 2664-byte stack
 * frame. entry_80085364 first calls the code address stored in the record's first word, when that
 * word is non-zero. entry_80085394 starts where that call returns, and entry_800853B4 starts at
 * the shared tail. The tail calls 0x80083E00 with stack-passed arguments, may call the record's
 * code address again, and then calls 0x80084364. It then either polls interrupts and continues at
 * 0x80084B5C, or restores the saved registers and pops the frame; around each call, S registers
 * and FP are copied into record fields and read back.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Reads the word at S0 and, when it is non-zero, calls it as a code address before falling
    /// into the shared tail.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80085364(CpuContext c, IMemory m)
    {
        c.V0 = m.ReadU32(c.S0);
        // A zero first word means no handler, so the record fields are neither written nor
        // reloaded.
        if (c.V0 != 0)
        {
            c.A0 = c.S0;
            // The handler receives only the record in A0, so S4, S5, S3, S1, S7, FP and S6 are
            // parked in the fields at 12, 16, 20, 24, 36, 40 and 72 and travel with the record.
            m.WriteU32(c.A0 + 12, c.S4);
            m.WriteU32(c.A0 + 16, c.S5);
            m.WriteU32(c.A0 + 20, c.S3);
            m.WriteU32(c.A0 + 24, c.S1);
            m.WriteU32(c.A0 + 36, c.S7);
            m.WriteU32(c.A0 + 40, c.FP);
            m.WriteU32(c.A0 + 72, c.S6);
            // 0x80085394 is the address entry_80085394 starts at, so a return through RA resumes
            // at the reload below.
            c.RA = 0x80085394;
            Dispatcher.Call(c, m, c.V0);
            // The handler's V0 becomes the new record pointer, so it may hand back a different
            // record; every register is reloaded from that record, not the old one.
            c.S0 = c.V0;
            c.S4 = m.ReadU32(c.S0 + 12);
            c.S5 = m.ReadU32(c.S0 + 16);
            c.S3 = m.ReadU32(c.S0 + 20);
            c.S1 = m.ReadU32(c.S0 + 24);
            c.S7 = m.ReadU32(c.S0 + 36);
            c.FP = m.ReadU32(c.S0 + 40);
            c.S6 = m.ReadU32(c.S0 + 72);
        }
        c.A0 = c.S0;
        c.A3 = (uint)(0);
        // The upper half 32778 shifted left 16 gives 2148139008; adding 28736 yields 2148167744
        // for SP+16, and adding 28796 to the same base gives 2148167804 for SP+20.
        c.V0 = 2148139008;// lui $v0, 32778
        c.V0 = (uint)((c.V0) + 28736);
        // SP+16 through SP+32 are the stack argument slots after A0-A3: two fixed addresses, the
        // addresses of the record's fields at +60 and +68, and the constant 6.
        m.WriteU32((uint)((c.SP) + 16), c.V0);
        c.V0 = 2148139008;// lui $v0, 32778
        // T0, T1 and A2 come from locals at SP+2600, SP+2604 and SP+2596, inside the frame that is
        // popped at the end.
        c.T0 = m.ReadU32((uint)((c.SP) + 2600));
        c.T1 = m.ReadU32((uint)((c.SP) + 2604));
        c.A2 = m.ReadU32((uint)((c.SP) + 2596));
        c.V0 = (uint)((c.V0) + 28796);
        m.WriteU32((uint)((c.SP) + 20), c.V0);
        c.V0 = (uint)((c.S0) + 60);
        m.WriteU32((uint)((c.SP) + 24), c.V0);
        c.V0 = (uint)((c.S0) + 68);
        m.WriteU32((uint)((c.SP) + 28), c.V0);
        c.V0 = (uint)(6);
        m.WriteU32((uint)((c.SP) + 32), c.V0);
        // A1 = T1 + T0*4 indexes a table of 32-bit words; with T0 = 3 and T1 = 0x1000, A1 =
        // 0x100C.
        c.A1 = (uint)((c.T0) << (int)(2));
        c.A1 = (uint)((c.T1) + (c.A1));
        c.RA = 0x80085794;
        Dispatcher.Call(c, m, 0x80083E00);
        c.V0 = m.ReadU32(c.S0);
        // The first word is read again after 0x80083E00 returns, so the handler runs here whenever
        // the word is non-zero at this point.
        if (c.V0 != 0)
        {
            c.A0 = c.S0;
            m.WriteU32(c.A0 + 12, c.S4);
            m.WriteU32(c.A0 + 16, c.S5);
            m.WriteU32(c.A0 + 20, c.S3);
            m.WriteU32(c.A0 + 24, c.S1);
            m.WriteU32(c.A0 + 36, c.S7);
            m.WriteU32(c.A0 + 40, c.FP);
            m.WriteU32(c.A0 + 72, c.S6);
            c.RA = 0x800857C4;
            Dispatcher.Call(c, m, c.V0);
            // Unlike the first block, S6 is not read back from offset 72; it is recomputed from S3
            // after the next call.
            c.S0 = c.V0;
            c.S4 = m.ReadU32(c.S0 + 12);
            c.S5 = m.ReadU32(c.S0 + 16);
            c.S3 = m.ReadU32(c.S0 + 20);
            c.S1 = m.ReadU32(c.S0 + 24);
            c.S7 = m.ReadU32(c.S0 + 36);
            c.FP = m.ReadU32(c.S0 + 40);
        }
        c.A0 = c.S0;
        // Only six fields are stored before calling 0x80084364, and S0 is not replaced afterwards,
        // so the same record is used for the reload.
        m.WriteU32(c.S0 + 36, c.S7);
        m.WriteU32(c.S0 + 40, c.FP);
        m.WriteU32(c.S0 + 12, c.S4);
        m.WriteU32(c.S0 + 16, c.S5);
        m.WriteU32(c.S0 + 20, c.S3);
        m.WriteU32(c.S0 + 24, c.S1);
        c.RA = 0x80085800;
        Dispatcher.Call(c, m, 0x80084364);
        c.S7 = m.ReadU32(c.S0 + 36);
        c.FP = m.ReadU32(c.S0 + 40);
        c.S4 = m.ReadU32(c.S0 + 12);
        c.S5 = m.ReadU32(c.S0 + 16);
        c.S3 = m.ReadU32(c.S0 + 20);
        c.S1 = m.ReadU32(c.S0 + 24);
        // The local at SP+2584 picks the exit: zero continues into 0x80084B5C, non-zero restores
        // registers and returns to the caller.
        c.T1 = m.ReadU32((uint)((c.SP) + 2584));
        if (c.T1 == 0)
        {
            // S6 keeps only the low bit of S3.
            c.S6 = (c.S3) & ((uint)(1));
            // Interrupts are polled before the jump to 0x80084B5C, which runs as the continuation;
            // this method then returns without touching SP or the saved registers, leaving the
            // frame for that code.
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80084B5C);
            return;
        }
        c.S6 = (c.S3) & ((uint)(1));
        // RA, FP and S7 down to S0 are restored from SP+2624 through SP+2660; all these loads use
        // the old SP, so they must come before the SP update.
        c.RA = m.ReadU32((uint)((c.SP) + 2660));
        c.FP = m.ReadU32((uint)((c.SP) + 2656));
        c.S7 = m.ReadU32((uint)((c.SP) + 2652));
        c.S6 = m.ReadU32((uint)((c.SP) + 2648));
        c.S5 = m.ReadU32((uint)((c.SP) + 2644));
        c.S4 = m.ReadU32((uint)((c.SP) + 2640));
        c.S3 = m.ReadU32((uint)((c.SP) + 2636));
        c.S2 = m.ReadU32((uint)((c.SP) + 2632));
        c.S1 = m.ReadU32((uint)((c.SP) + 2628));
        c.S0 = m.ReadU32((uint)((c.SP) + 2624));
        c.SP = (uint)((c.SP) + 2664);
    }
    /// <summary>
    /// Resumes at the return point of the first handler call: V0 holds the record the handler
    /// returned, and the reload includes S6 from offset 72, as in entry_80085364.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80085394(CpuContext c, IMemory m)
    {
        c.S0 = c.V0;
        c.S4 = m.ReadU32(c.S0 + 12);
        c.S5 = m.ReadU32(c.S0 + 16);
        c.S3 = m.ReadU32(c.S0 + 20);
        c.S1 = m.ReadU32(c.S0 + 24);
        c.S7 = m.ReadU32(c.S0 + 36);
        c.FP = m.ReadU32(c.S0 + 40);
        c.S6 = m.ReadU32(c.S0 + 72);
        c.A0 = c.S0;
        // From here the steps, offsets and call targets match the shared tail of entry_80085364,
        // so a change to one must be mirrored in all three entries.
        c.A3 = (uint)(0);
        c.V0 = 2148139008;// lui $v0, 32778
        c.V0 = (uint)((c.V0) + 28736);
        m.WriteU32((uint)((c.SP) + 16), c.V0);
        c.V0 = 2148139008;// lui $v0, 32778
        c.T0 = m.ReadU32((uint)((c.SP) + 2600));
        c.T1 = m.ReadU32((uint)((c.SP) + 2604));
        c.A2 = m.ReadU32((uint)((c.SP) + 2596));
        c.V0 = (uint)((c.V0) + 28796);
        m.WriteU32((uint)((c.SP) + 20), c.V0);
        c.V0 = (uint)((c.S0) + 60);
        m.WriteU32((uint)((c.SP) + 24), c.V0);
        c.V0 = (uint)((c.S0) + 68);
        m.WriteU32((uint)((c.SP) + 28), c.V0);
        c.V0 = (uint)(6);
        m.WriteU32((uint)((c.SP) + 32), c.V0);
        c.A1 = (uint)((c.T0) << (int)(2));
        c.A1 = (uint)((c.T1) + (c.A1));
        c.RA = 0x80085794;
        Dispatcher.Call(c, m, 0x80083E00);
        c.V0 = m.ReadU32(c.S0);
        if (c.V0 != 0)
        {
            c.A0 = c.S0;
            m.WriteU32(c.A0 + 12, c.S4);
            m.WriteU32(c.A0 + 16, c.S5);
            m.WriteU32(c.A0 + 20, c.S3);
            m.WriteU32(c.A0 + 24, c.S1);
            m.WriteU32(c.A0 + 36, c.S7);
            m.WriteU32(c.A0 + 40, c.FP);
            m.WriteU32(c.A0 + 72, c.S6);
            c.RA = 0x800857C4;
            Dispatcher.Call(c, m, c.V0);
            c.S0 = c.V0;
            c.S4 = m.ReadU32(c.S0 + 12);
            c.S5 = m.ReadU32(c.S0 + 16);
            c.S3 = m.ReadU32(c.S0 + 20);
            c.S1 = m.ReadU32(c.S0 + 24);
            c.S7 = m.ReadU32(c.S0 + 36);
            c.FP = m.ReadU32(c.S0 + 40);
        }
        c.A0 = c.S0;
        m.WriteU32(c.S0 + 36, c.S7);
        m.WriteU32(c.S0 + 40, c.FP);
        m.WriteU32(c.S0 + 12, c.S4);
        m.WriteU32(c.S0 + 16, c.S5);
        m.WriteU32(c.S0 + 20, c.S3);
        m.WriteU32(c.S0 + 24, c.S1);
        c.RA = 0x80085800;
        Dispatcher.Call(c, m, 0x80084364);
        c.S7 = m.ReadU32(c.S0 + 36);
        c.FP = m.ReadU32(c.S0 + 40);
        c.S4 = m.ReadU32(c.S0 + 12);
        c.S5 = m.ReadU32(c.S0 + 16);
        c.S3 = m.ReadU32(c.S0 + 20);
        c.S1 = m.ReadU32(c.S0 + 24);
        c.T1 = m.ReadU32((uint)((c.SP) + 2584));
        // SP+2584 selects the exit as before: zero polls interrupts and continues at 0x80084B5C,
        // non-zero restores registers and pops the frame.
        if (c.T1 == 0)
        {
            c.S6 = (c.S3) & ((uint)(1));
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80084B5C);
            return;
        }
        c.S6 = (c.S3) & ((uint)(1));
        c.RA = m.ReadU32((uint)((c.SP) + 2660));
        c.FP = m.ReadU32((uint)((c.SP) + 2656));
        c.S7 = m.ReadU32((uint)((c.SP) + 2652));
        c.S6 = m.ReadU32((uint)((c.SP) + 2648));
        c.S5 = m.ReadU32((uint)((c.SP) + 2644));
        c.S4 = m.ReadU32((uint)((c.SP) + 2640));
        c.S3 = m.ReadU32((uint)((c.SP) + 2636));
        c.S2 = m.ReadU32((uint)((c.SP) + 2632));
        c.S1 = m.ReadU32((uint)((c.SP) + 2628));
        c.S0 = m.ReadU32((uint)((c.SP) + 2624));
        c.SP = (uint)((c.SP) + 2664);
    }
    /// <summary>
    /// Starts directly at the shared tail, so S0 must already hold the record, S4, S5, S3, S1, S7,
    /// FP and S6 their values, and the 2664-byte frame must be in place.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800853B4(CpuContext c, IMemory m)
    {
        c.A0 = c.S0;
        c.A3 = (uint)(0);
        c.V0 = 2148139008;// lui $v0, 32778
        c.V0 = (uint)((c.V0) + 28736);
        m.WriteU32((uint)((c.SP) + 16), c.V0);
        c.V0 = 2148139008;// lui $v0, 32778
        c.T0 = m.ReadU32((uint)((c.SP) + 2600));
        c.T1 = m.ReadU32((uint)((c.SP) + 2604));
        c.A2 = m.ReadU32((uint)((c.SP) + 2596));
        c.V0 = (uint)((c.V0) + 28796);
        m.WriteU32((uint)((c.SP) + 20), c.V0);
        c.V0 = (uint)((c.S0) + 60);
        m.WriteU32((uint)((c.SP) + 24), c.V0);
        c.V0 = (uint)((c.S0) + 68);
        m.WriteU32((uint)((c.SP) + 28), c.V0);
        c.V0 = (uint)(6);
        m.WriteU32((uint)((c.SP) + 32), c.V0);
        c.A1 = (uint)((c.T0) << (int)(2));
        c.A1 = (uint)((c.T1) + (c.A1));
        c.RA = 0x80085794;
        Dispatcher.Call(c, m, 0x80083E00);
        c.V0 = m.ReadU32(c.S0);
        // This is the only handler check in this entry; no handler call comes before 0x80083E00.
        if (c.V0 != 0)
        {
            c.A0 = c.S0;
            m.WriteU32(c.A0 + 12, c.S4);
            m.WriteU32(c.A0 + 16, c.S5);
            m.WriteU32(c.A0 + 20, c.S3);
            m.WriteU32(c.A0 + 24, c.S1);
            m.WriteU32(c.A0 + 36, c.S7);
            m.WriteU32(c.A0 + 40, c.FP);
            m.WriteU32(c.A0 + 72, c.S6);
            c.RA = 0x800857C4;
            Dispatcher.Call(c, m, c.V0);
            c.S0 = c.V0;
            c.S4 = m.ReadU32(c.S0 + 12);
            c.S5 = m.ReadU32(c.S0 + 16);
            c.S3 = m.ReadU32(c.S0 + 20);
            c.S1 = m.ReadU32(c.S0 + 24);
            c.S7 = m.ReadU32(c.S0 + 36);
            c.FP = m.ReadU32(c.S0 + 40);
        }
        c.A0 = c.S0;
        m.WriteU32(c.S0 + 36, c.S7);
        m.WriteU32(c.S0 + 40, c.FP);
        m.WriteU32(c.S0 + 12, c.S4);
        m.WriteU32(c.S0 + 16, c.S5);
        m.WriteU32(c.S0 + 20, c.S3);
        m.WriteU32(c.S0 + 24, c.S1);
        c.RA = 0x80085800;
        // Same call as in the other entries, with the six record fields stored before it and
        // reloaded after it.
        Dispatcher.Call(c, m, 0x80084364);
        c.S7 = m.ReadU32(c.S0 + 36);
        c.FP = m.ReadU32(c.S0 + 40);
        c.S4 = m.ReadU32(c.S0 + 12);
        c.S5 = m.ReadU32(c.S0 + 16);
        c.S3 = m.ReadU32(c.S0 + 20);
        c.S1 = m.ReadU32(c.S0 + 24);
        c.T1 = m.ReadU32((uint)((c.SP) + 2584));
        if (c.T1 == 0)
        {
            c.S6 = (c.S3) & ((uint)(1));
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80084B5C);
            return;
        }
        c.S6 = (c.S3) & ((uint)(1));
        c.RA = m.ReadU32((uint)((c.SP) + 2660));
        c.FP = m.ReadU32((uint)((c.SP) + 2656));
        c.S7 = m.ReadU32((uint)((c.SP) + 2652));
        c.S6 = m.ReadU32((uint)((c.SP) + 2648));
        c.S5 = m.ReadU32((uint)((c.SP) + 2644));
        c.S4 = m.ReadU32((uint)((c.SP) + 2640));
        c.S3 = m.ReadU32((uint)((c.SP) + 2636));
        c.S2 = m.ReadU32((uint)((c.SP) + 2632));
        c.S1 = m.ReadU32((uint)((c.SP) + 2628));
        c.S0 = m.ReadU32((uint)((c.SP) + 2624));
        // SP moves up by 2664, releasing the frame whose saved registers were just read.
        c.SP = (uint)((c.SP) + 2664);
    }

}
