/*
 * Shifts the bit buffer in S3 right by 7 and takes 7 from the bit count in S1, refilling S3 with
 * one halfword read from S4 when the count goes negative. It then zeroes a run of words in the
 * table whose address is kept at SP+2604. Once the counter S2 reaches the limit kept at SP+2592,
 * it makes two calls to 0x80083E00 and one to 0x80084364, then either pops the 2664-byte frame or
 * dispatches to 0x80084B5C. Around every indirect callback, the register state is spilled into the
 * structure at S0 (offsets 12–40 and 72), and the returned V0 becomes the new S0.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Main entry. Example: S1=10 becomes 3, which is not negative, so there is no refill. S1=3
    /// becomes -4, then 12 after adding 16, and the next halfword is ORed into S3 shifted left by
    /// 12.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80085204(CpuContext c, IMemory m)
    {
        c.S1 = c.S1 - 7;
        if ((int)c.S1 >= 0) {
            c.S3 = c.S3 >> 7;
            ClearCodeLengths_80085204(c, m);
            return;
        }
        c.S3 = c.S3 >> 7;
        // S4 equal to S5 means the input pointer has reached its end. In that case, the callback
        // at S0+4 is called to supply more input before the halfword read.
        if (c.S4 != c.S5) {
            c.S1 = c.S1 + 16;
            MergeNextHalfword_80085204(c, m);
            return;
        }
        c.S1 = c.S1 + 16;
        c.V0 = m.ReadU32(c.S0 + 4);
        c.A0 = c.S0;
        // S4 equals S5 on this path, so storing S5 at offset 12 also records the current input
        // pointer.
        m.WriteU32(c.A0 + 12, c.S5);
        m.WriteU32(c.A0 + 16, c.S5);
        m.WriteU32(c.A0 + 20, c.S3);
        m.WriteU32(c.A0 + 24, c.S1);
        m.WriteU32(c.A0 + 36, c.S7);
        m.WriteU32(c.A0 + 40, c.FP);
        m.WriteU32(c.A0 + 72, c.S6);
        // A1 is not part of the structure, so it is parked in the frame across the callback and
        // read back afterwards.
        m.WriteU32(c.SP + 2612, c.A1);
        c.RA = 0x80085244;
        Dispatcher.Call(c, m, c.V0);
        // The callback returns a structure pointer in V0. All buffer state is reloaded from it,
        // not kept from before the call.
        c.S0 = c.V0;
        c.S4 = m.ReadU32(c.S0 + 12);
        c.S5 = m.ReadU32(c.S0 + 16);
        c.S3 = m.ReadU32(c.S0 + 20);
        c.S1 = m.ReadU32(c.S0 + 24);
        c.S7 = m.ReadU32(c.S0 + 36);
        c.FP = m.ReadU32(c.S0 + 40);
        c.S6 = m.ReadU32(c.S0 + 72);
        c.A1 = m.ReadU32(c.SP + 2612);
        MergeNextHalfword_80085204(c, m);
    }

    /// <summary>
    /// Resume point matching the return address 0x80085244 set above. It does the same reload and
    /// refill as the code after the callback.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80085244(CpuContext c, IMemory m)
    {
        c.S0 = c.V0;
        c.S4 = m.ReadU32(c.S0 + 12);
        c.S5 = m.ReadU32(c.S0 + 16);
        c.S3 = m.ReadU32(c.S0 + 20);
        c.S1 = m.ReadU32(c.S0 + 24);
        c.S7 = m.ReadU32(c.S0 + 36);
        c.FP = m.ReadU32(c.S0 + 40);
        c.S6 = m.ReadU32(c.S0 + 72);
        c.A1 = m.ReadU32(c.SP + 2612);
        MergeNextHalfword_80085204(c, m);
    }

    /// <summary>
    /// Entry that skips the bit-count check and goes straight to the refill.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80085268(CpuContext c, IMemory m)
    {
        MergeNextHalfword_80085204(c, m);
    }

    /// <summary>
    /// Reads the next little-endian halfword from S4, advances S4 by 2, and ORs it into S3 above
    /// the S1 bits already held. The shift is masked to 0–31.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static void MergeNextHalfword_80085204(CpuContext c, IMemory m)
    {
        c.V0 = m.ReadU16(c.S4);
        c.S4 = c.S4 + 2;
        c.V0 = c.V0 << ((int)c.S1 & 31);
        c.S3 = c.S3 | c.V0;
        ClearCodeLengths_80085204(c, m);
    }

    /// <summary>
    /// Writes S6+11 zero words starting at index S2 of the table at SP+2604, and advances S2 and A1
    /// (by 4 bytes) once per word. Example: S6=0 gives V1=10 and 11 stores. The whole loop is
    /// skipped only when S6+10 wraps to 0xFFFFFFFF.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static void ClearCodeLengths_80085204(CpuContext c, IMemory m)
    {
        c.V1 = c.S6 + 10;
        c.T1 = unchecked((uint)-1);
        if (c.V1 == c.T1) {
            c.V0 = c.S2 << 2;
            FinishCodeLengthClear_80085204(c, m);
            return;
        }
        c.V0 = c.S2 << 2;
        c.A0 = c.T1;
        c.T0 = m.ReadU32(c.SP + 2604);
        c.V0 = c.V0 + c.T0;
        while (true) {
            m.WriteU32(c.V0, 0);
            c.V0 = c.V0 + 4;
            c.A1 = c.A1 + 4;
            c.V1 = c.V1 - 1;
            // The loop stops when V1 has counted down past zero to -1. S2 is incremented after the
            // exit so that its total rise matches the number of stores.
            if (c.V1 == c.A0) {
                break;
            }
            c.S2 = c.S2 + 1;
            Irq.Poll(c, m);
        }
        c.S2 = c.S2 + 1;
        FinishCodeLengthClear_80085204(c, m);
    }

    /// <summary>
    /// Runs the final stage once S2 has reached the signed limit at SP+2592. Below the limit,
    /// control goes back to 0x80084FB4.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static void FinishCodeLengthClear_80085204(CpuContext c, IMemory m)
    {
        c.A3 = 0;
        c.T1 = m.ReadU32(c.SP + 2592);
        c.V0 = (uint)((int)c.S2 < (int)c.T1 ? 1 : 0);
        if (c.V0 != 0) {
            JumpTo_80084FB4(c, m);
            return;
        }
        // A nonzero word at S0 is a callback target, called with state spilled and S0 replaced by
        // its result. This same pattern is repeated before each later call.
        c.V0 = m.ReadU32(c.S0);
        if (c.V0 == 0) {
            c.A0 = c.S0;
        } else {
            c.A0 = c.S0;
            m.WriteU32(c.A0 + 12, c.S4);
            m.WriteU32(c.A0 + 16, c.S5);
            m.WriteU32(c.A0 + 20, c.S3);
            m.WriteU32(c.A0 + 24, c.S1);
            m.WriteU32(c.A0 + 36, c.S7);
            m.WriteU32(c.A0 + 40, c.FP);
            m.WriteU32(c.A0 + 72, c.S6);
            c.RA = 0x800852F8;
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
        // First call to 0x80083E00. A1 is a frame buffer, A2 a count from SP+2600 and A3 is 257.
        // The five stack arguments are two fixed addresses, S0+56, S0+64 and 9. The word at S0+44
        // is copied to S0+52 first.
        c.A0 = c.S0;
        c.A1 = c.SP + 40;
        c.A2 = m.ReadU32(c.SP + 2600);
        c.V0 = m.ReadU32(c.S0 + 44);
        c.A3 = 257;
        m.WriteU32(c.S0 + 52, c.V0);
        c.V0 = 0x800A0000;
        c.V0 = c.V0 + 28608;
        m.WriteU32(c.SP + 16, c.V0);
        c.V0 = 0x800A0000;
        c.V0 = c.V0 + 28672;
        m.WriteU32(c.SP + 20, c.V0);
        c.V0 = c.S0 + 56;
        m.WriteU32(c.SP + 24, c.V0);
        c.V0 = c.S0 + 64;
        m.WriteU32(c.SP + 28, c.V0);
        c.V0 = 9;
        m.WriteU32(c.SP + 32, c.V0);
        c.RA = 0x80085364;
        Dispatcher.Call(c, m, 0x80083E00);
        c.V0 = m.ReadU32(c.S0);
        if (c.V0 == 0) {
            c.A0 = c.S0;
        } else {
            c.A0 = c.S0;
            m.WriteU32(c.A0 + 12, c.S4);
            m.WriteU32(c.A0 + 16, c.S5);
            m.WriteU32(c.A0 + 20, c.S3);
            m.WriteU32(c.A0 + 24, c.S1);
            m.WriteU32(c.A0 + 36, c.S7);
            m.WriteU32(c.A0 + 40, c.FP);
            m.WriteU32(c.A0 + 72, c.S6);
            c.RA = 0x80085394;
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
        c.A0 = c.S0;
        c.A3 = 0;
        c.V0 = 0x800A0000;
        c.V0 = c.V0 + 28736;
        m.WriteU32(c.SP + 16, c.V0);
        c.V0 = 0x800A0000;
        c.T0 = m.ReadU32(c.SP + 2600);
        c.T1 = m.ReadU32(c.SP + 2604);
        c.A2 = m.ReadU32(c.SP + 2596);
        c.V0 = c.V0 + 28796;
        m.WriteU32(c.SP + 20, c.V0);
        c.V0 = c.S0 + 60;
        m.WriteU32(c.SP + 24, c.V0);
        c.V0 = c.S0 + 68;
        m.WriteU32(c.SP + 28, c.V0);
        c.V0 = 6;
        m.WriteU32(c.SP + 32, c.V0);
        // The second call's A1 points SP+2600 words into the same table that the loop zeroed.
        c.A1 = c.T0 << 2;
        c.A1 = c.T1 + c.A1;
        c.RA = 0x80085794;
        Dispatcher.Call(c, m, 0x80083E00);
        c.V0 = m.ReadU32(c.S0);
        if (c.V0 == 0) {
            c.A0 = c.S0;
        } else {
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
        // Spills the six buffer fields around the call to 0x80084364. S6 is not spilled here.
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
        c.T1 = m.ReadU32(c.SP + 2584);
        // A zero word at SP+2584 continues at 0x80084B5C. Otherwise the saved registers are
        // restored from SP+2624..2660 and the frame is popped.
        if (c.T1 == 0) {
            JumpTo_80084B5C(c, m);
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

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void JumpTo_80084FB4(CpuContext c, IMemory m)
    {
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x80084FB4);
    }

    /// <summary>
    /// Sets S6 to the low bit of S3 and polls interrupts before handing control to 0x80084B5C.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void JumpTo_80084B5C(CpuContext c, IMemory m)
    {
        c.S6 = c.S3 & 1;
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x80084B5C);
    }
}
