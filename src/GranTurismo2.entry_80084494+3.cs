/*
 * Decodes a stream using 8-byte table entries and a bit buffer: A3 holds the buffered bits, A2
 * their count, T0 and T2 the input cursor and end, T1 and T3 the output cursor and end, and A0 a
 * state record in memory. entry_80084494 branches on the entry's code in S1: code 16 writes one
 * literal byte, code 15 saves state and returns, and any other code reads extra bits, walks the
 * table to a distance, then copies earlier output forward. Each helper saves registers to the
 * record, calls the handler stored there and reloads, so the record must be current before each
 * handler call.
 */
using System.Runtime.CompilerServices;
using Recompiled;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
namespace Recompiled {
public static partial class GranTurismo2 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80084494(CpuContext c, IMemory m) {
        c.S4 = (uint)m.ReadU16(c.S0 + 4);
        // T8 is 1 after ReloadDecoderState, so V0 becomes 1 << S1, and subtracting 1 later turns
        // it into a mask of the low S1 bits.
        c.V0 = c.T8 << (int)(c.S1 & 0x1F);
        if (c.S1 == c.S2) {
            // The byte-writing path checks for a full output buffer before it stores.
            if (c.T1 == c.T3) FlushDecoderOutput(c, m, 0x800844CC);
            entry_8008450C(c, m);
            return;
        }
        entry_80084518(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800844CC(CpuContext c, IMemory m) {
        ReloadDecoderState(c, m);
        entry_8008450C(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8008450C(CpuContext c, IMemory m) {
        // Only the low byte of S4, the entry value read at offset 4, is stored.
        m.WriteU8(c.T1, (byte)c.S4);
        c.T1 = c.T1 + 1;
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x800843D4);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80084518(CpuContext c, IMemory m) {
        c.V0 = c.V0 - 1;
        // Code 15 writes the cursors and bit buffer back to the record, restores RA and S0 to S4
        // from the frame, and pops 40 bytes.
        if (c.S1 == c.S3) {
            m.WriteU32(c.A0 + 36, c.T1);
            m.WriteU32(c.A0 + 40, c.T3);
            m.WriteU32(c.A0 + 12, c.T0);
            m.WriteU32(c.A0 + 16, c.T2);
            m.WriteU32(c.A0 + 20, c.A3);
            m.WriteU32(c.A0 + 24, c.A2);
            c.RA = m.ReadU32(c.SP + 36);
            c.S4 = m.ReadU32(c.SP + 32);
            c.S3 = m.ReadU32(c.SP + 28);
            c.S2 = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 40;
            return;
        }
        c.V0 = c.V0 & c.A3;
        // Adds the low S1 buffered bits to the length base in S4, e.g. S1 = 2 and A3 ending in
        // binary 11 adds 3.
        c.S4 = c.S4 + c.V0;
        c.A2 = c.A2 - c.S1;
        c.A3 = c.A3 >> (int)(c.S1 & 0x1F);
        if ((int)c.A2 < 0) RefillDecoderBits(c, m, 0x80084560);
        c.V0 = c.T5 & c.A3;
        c.S0 = c.T6;
        // Entries are 8 bytes, hence the shift by 3. A code below 17 ends the walk. Otherwise the
        // word at the entry points to a subtable, indexed by the next (code − 16) bits.
        while (true) {
            c.V0 = c.V0 << 3;
            c.S0 = c.S0 + c.V0;
            c.A1 = (uint)m.ReadU8(c.S0 + 6);
            c.S1 = (uint)m.ReadU8(c.S0 + 7);
            c.A2 = c.A2 - c.A1;
            c.A3 = c.A3 >> (int)(c.A1 & 0x1F);
            if ((int)c.A2 < 0) RefillDecoderBits(c, m, 0x80084600);
            c.V0 = (uint)(c.S1 < c.T9 ? 1 : 0);
            c.A1 = c.S1 - 16;
            if (c.V0 != 0) break;
            c.S0 = m.ReadU32(c.S0);
            c.V0 = c.T8 << (int)(c.A1 & 0x1F);
            c.V0 = c.V0 - 1;
            c.V0 = c.V0 & c.A3;
            Irq.Poll(c, m);
        }
        c.S0 = (uint)m.ReadU16(c.S0 + 4);
        c.V0 = c.T8 << (int)(c.S1 & 0x1F);
        c.V0 = c.V0 - 1;
        c.T4 = c.A3 & c.V0;
        c.A2 = c.A2 - c.S1;
        c.A3 = c.A3 >> (int)(c.S1 & 0x1F);
        if ((int)c.A2 < 0) RefillDecoderBits(c, m, 0x800846B8);
        c.S0 = c.S0 + c.T4;
        // The copy source is the distance (base plus extra bits) back from the output cursor. S4
        // becomes the end of the source span, so the source may overlap bytes this loop has just
        // written.
        c.S0 = c.T1 - c.S0;
        c.S4 = c.S0 + c.S4;
        while (true) {
            c.S1 = (uint)m.ReadU8(c.S0);
            c.S0 = c.S0 + 1;
            if (c.T1 == c.T3) FlushDecoderOutput(c, m, 0x80084744);
            m.WriteU8(c.T1, (byte)c.S1);
            if (c.S0 == c.S4) break;
            c.T1 = c.T1 + 1;
            Irq.Poll(c, m);
        }
        c.T1 = c.T1 + 1;
        c.V0 = c.V1 & c.A3;
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x800843D8);
    }
    /// <summary>
    /// Takes the record pointer from V0 and sets the constants 1, 15, 16 and 17 that the branches
    /// compare against.
    /// </summary>
    private static void ReloadDecoderState(CpuContext c, IMemory m) {
        c.A0 = c.V0;
        c.T8 = 1;
        c.S3 = 15;
        c.S2 = 16;
        c.T9 = 17;
        c.T0 = m.ReadU32(c.A0 + 12);
        c.T2 = m.ReadU32(c.A0 + 16);
        c.A3 = m.ReadU32(c.A0 + 20);
        c.A2 = m.ReadU32(c.A0 + 24);
        c.T1 = m.ReadU32(c.A0 + 36);
        c.T3 = m.ReadU32(c.A0 + 40);
        c.T4 = m.ReadU32(c.A0 + 72);
        c.T7 = m.ReadU32(c.A0 + 56);
        c.T6 = m.ReadU32(c.A0 + 60);
        c.V1 = m.ReadU32(c.A0 + 64);
        c.T5 = m.ReadU32(c.A0 + 68);
    }
    private static void RefillDecoderBits(CpuContext c, IMemory m, uint returnAddress) {
        // A negative count means more bits were consumed than were buffered. For example, −3
        // becomes 13, and the next halfword is ORed in above bit 13.
        c.A2 = c.A2 + 16;
        // If the input is used up, the handler at offset 4 runs with RA set to the resume address.
        // All registers are then reloaded from the record.
        if (c.T0 == c.T2) {
            c.V0 = m.ReadU32(c.A0 + 4);
            m.WriteU32(c.A0 + 12, c.T2);
            m.WriteU32(c.A0 + 16, c.T2);
            m.WriteU32(c.A0 + 20, c.A3);
            m.WriteU32(c.A0 + 24, c.A2);
            m.WriteU32(c.A0 + 36, c.T1);
            m.WriteU32(c.A0 + 40, c.T3);
            m.WriteU32(c.A0 + 72, c.T4);
            c.RA = returnAddress;
            Dispatcher.Call(c, m, c.V0);
            ReloadDecoderState(c, m);
        }
        c.V0 = (uint)m.ReadU16(c.T0);
        c.T0 = c.T0 + 2;
        c.V0 = c.V0 << (int)(c.A2 & 0x1F);
        c.A3 = c.A3 | c.V0;
    }
    private static void FlushDecoderOutput(CpuContext c, IMemory m, uint returnAddress) {
        c.V0 = m.ReadU32(c.A0 + 28);
        m.WriteU32(c.A0 + 12, c.T0);
        m.WriteU32(c.A0 + 16, c.T2);
        m.WriteU32(c.A0 + 20, c.A3);
        m.WriteU32(c.A0 + 24, c.A2);
        // T3 is saved as both the cursor and the end, and the handler is taken from offset 28.
        m.WriteU32(c.A0 + 36, c.T3);
        m.WriteU32(c.A0 + 40, c.T3);
        m.WriteU32(c.A0 + 72, c.T4);
        c.RA = returnAddress;
        Dispatcher.Call(c, m, c.V0);
        ReloadDecoderState(c, m);
    }
}
}
