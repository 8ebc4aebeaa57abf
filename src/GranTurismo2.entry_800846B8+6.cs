/*
 * Copies a run of bytes from earlier in an output buffer to its current end, as one step of a
 * decoder whose state lives in a structure at A0. The entry points start at different stages:
 * loading state, appending one 16-bit halfword to a bit buffer, computing the source range, or
 * going straight to the copy. When the output pointer reaches its limit, state is written back and
 * a callback stored at offset 28 is called, which returns the state pointer to reload. After the
 * run, control passes to 0x800843D8.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class GranTurismo2
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800846B8(CpuContext c, IMemory m)
    {
        // V0 holds the state pointer, and each field is loaded into a fixed register; CopyLoop and
        // entry_80084798 store the working fields back to the same offsets.
        c.A0 = c.V0;
        c.T8 = 1u;
        c.S3 = 15u;
        c.S2 = 16u;
        c.T9 = 17u;
        c.T0 = m.ReadU32(c.A0 + 12u);
        c.T2 = m.ReadU32(c.A0 + 16u);
        c.A3 = m.ReadU32(c.A0 + 20u);
        c.A2 = m.ReadU32(c.A0 + 24u);
        c.T1 = m.ReadU32(c.A0 + 36u);
        c.T3 = m.ReadU32(c.A0 + 40u);
        c.T4 = m.ReadU32(c.A0 + 72u);
        c.T7 = m.ReadU32(c.A0 + 56u);
        c.T6 = m.ReadU32(c.A0 + 60u);
        c.V1 = m.ReadU32(c.A0 + 64u);
        c.T5 = m.ReadU32(c.A0 + 68u);
        c.V0 = m.ReadU16(c.T0);
        c.T0 = c.T0 + 2u;
        // The halfword is shifted above the A2 bits already held, which appends it to the bit
        // buffer A3; A2 itself is not advanced here.
        c.V0 = c.V0 << (int)c.A2;
        c.A3 = c.A3 | c.V0;
        c.S0 = c.S0 + c.T4;
        // The source start is the output pointer minus (S0 + T4), and S4 becomes that start plus
        // the length in S4. For T1 = 0x1000, S0 = 2, T4 = 1 and S4 = 3, bytes 0xFFD to 0xFFF are
        // copied to 0x1000 to 0x1002.
        c.S0 = c.T1 - c.S0;
        c.S4 = c.S0 + c.S4;
        CopyLoop(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800846F8(CpuContext c, IMemory m)
    {
        c.V0 = m.ReadU16(c.T0);
        c.T0 = c.T0 + 2u;
        c.V0 = c.V0 << (int)c.A2;
        c.A3 = c.A3 | c.V0;
        c.S0 = c.S0 + c.T4;
        c.S0 = c.T1 - c.S0;
        c.S4 = c.S0 + c.S4;
        CopyLoop(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80084708(CpuContext c, IMemory m)
    {
        c.S0 = c.S0 + c.T4;
        c.S0 = c.T1 - c.S0;
        c.S4 = c.S0 + c.S4;
        CopyLoop(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80084714(CpuContext c, IMemory m)
    {
        CopyLoop(c, m);
    }

    /// <summary>
    /// Copies one byte per iteration and tests for the end only after the write, so S4 is exclusive
    /// and the body runs at least once. Because the source trails the destination, a distance
    /// shorter than the length repeats bytes just written.
    /// </summary>
    private static void CopyLoop(CpuContext c, IMemory m)
    {
        while (true)
        {
            c.S1 = m.ReadU8(c.S0);
            // Reaching T3 runs the callback before the pending byte is written, so the byte goes
            // wherever T1 points after the reload.
            if (c.T1 != c.T3)
            {
                c.S0 = c.S0 + 1u;
            }
            else
            {
                c.S0 = c.S0 + 1u;
                c.V0 = m.ReadU32(c.A0 + 28u);
                m.WriteU32(c.A0 + 12u, c.T0);
                m.WriteU32(c.A0 + 16u, c.T2);
                m.WriteU32(c.A0 + 20u, c.A3);
                m.WriteU32(c.A0 + 24u, c.A2);
                // T1 equals T3 in this branch, so storing T3 at both offsets records the output
                // pointer sitting at the limit.
                m.WriteU32(c.A0 + 36u, c.T3);
                m.WriteU32(c.A0 + 40u, c.T3);
                m.WriteU32(c.A0 + 72u, c.T4);
                // RA names entry_80084744, which performs the same reload when the callback
                // returns through the dispatcher.
                c.RA = 0x80084744u;
                Dispatcher.Call(c, m, c.V0);
                // The callback returns the state pointer in V0, and every register is reloaded so
                // that fields it changed take effect.
                c.A0 = c.V0;
                c.T8 = 1u;
                c.S3 = 15u;
                c.S2 = 16u;
                c.T9 = 17u;
                c.T0 = m.ReadU32(c.A0 + 12u);
                c.T2 = m.ReadU32(c.A0 + 16u);
                c.A3 = m.ReadU32(c.A0 + 20u);
                c.A2 = m.ReadU32(c.A0 + 24u);
                c.T1 = m.ReadU32(c.A0 + 36u);
                c.T3 = m.ReadU32(c.A0 + 40u);
                c.T4 = m.ReadU32(c.A0 + 72u);
                c.T7 = m.ReadU32(c.A0 + 56u);
                c.T6 = m.ReadU32(c.A0 + 60u);
                c.V1 = m.ReadU32(c.A0 + 64u);
                c.T5 = m.ReadU32(c.A0 + 68u);
            }
            m.WriteU8(c.T1, (byte)c.S1);
            if (c.S0 == c.S4)
            {
                break;
            }
            c.T1 = c.T1 + 1u;
            // Interrupts are polled once per copied byte except the last, which is polled after
            // the loop.
            Irq.Poll(c, m);
        }
        c.T1 = c.T1 + 1u;
        // V1, loaded from offset 64, masks the bit buffer, and the result is left in V0 for
        // 0x800843D8.
        c.V0 = c.V1 & c.A3;
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x800843D8u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80084744(CpuContext c, IMemory m)
    {
        // Resume point after the callback: reloads state, writes the pending byte S1, then either
        // re-enters the loop through 0x80084714 or finishes the run as CopyLoop does.
        c.A0 = c.V0;
        c.T8 = 1u;
        c.S3 = 15u;
        c.S2 = 16u;
        c.T9 = 17u;
        c.T0 = m.ReadU32(c.A0 + 12u);
        c.T2 = m.ReadU32(c.A0 + 16u);
        c.A3 = m.ReadU32(c.A0 + 20u);
        c.A2 = m.ReadU32(c.A0 + 24u);
        c.T1 = m.ReadU32(c.A0 + 36u);
        c.T3 = m.ReadU32(c.A0 + 40u);
        c.T4 = m.ReadU32(c.A0 + 72u);
        c.T7 = m.ReadU32(c.A0 + 56u);
        c.T6 = m.ReadU32(c.A0 + 60u);
        c.V1 = m.ReadU32(c.A0 + 64u);
        c.T5 = m.ReadU32(c.A0 + 68u);
        m.WriteU8(c.T1, (byte)c.S1);
        if (c.S0 != c.S4)
        {
            c.T1 = c.T1 + 1u;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80084714u);
            return;
        }
        c.T1 = c.T1 + 1u;
        c.V0 = c.V1 & c.A3;
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x800843D8u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80084784(CpuContext c, IMemory m)
    {
        // Same write-and-test tail as entry_80084744, without the state reload.
        m.WriteU8(c.T1, (byte)c.S1);
        if (c.S0 != c.S4)
        {
            c.T1 = c.T1 + 1u;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80084714u);
            return;
        }
        c.T1 = c.T1 + 1u;
        c.V0 = c.V1 & c.A3;
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x800843D8u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80084798(CpuContext c, IMemory m)
    {
        // Writes the working fields back to the state structure, then restores RA and S0 to S4
        // from the 40-byte stack frame and releases it; T4 is not stored here.
        m.WriteU32(c.A0 + 36u, c.T1);
        m.WriteU32(c.A0 + 40u, c.T3);
        m.WriteU32(c.A0 + 12u, c.T0);
        m.WriteU32(c.A0 + 16u, c.T2);
        m.WriteU32(c.A0 + 20u, c.A3);
        m.WriteU32(c.A0 + 24u, c.A2);
        c.RA = m.ReadU32(c.SP + 36u);
        c.S4 = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }
}
