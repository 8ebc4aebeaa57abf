/*
 * Runs a loop that walks several parallel records on each pass, keeping all of its state in the
 * CpuContext registers and in the 104-byte stack frame at SP. entry_80019C20 holds the whole loop:
 * it tests FP, checks a byte at S1+3198 and two caller words to decide whether to jump to a target
 * read from memory, and otherwise advances six frame words plus S2, S3, S7 and FP before polling
 * interrupts. The other methods start partway through that same pass, run it to its end, and then
 * dispatch to address 2147589152 (0x80019C20, the address in the loop method's name) instead of
 * looping in place. Several of them first fill record fields and call out with RA set to the
 * address of the next method in this file. Once FP is no longer below 2, the exit path restores
 * RA, FP and S0 through S7 from the frame and releases it.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Loops while the signed value of FP is below 2. A qualifying pass leaves through the indirect
    /// jump; any other pass steps to the next record. With FP starting at 0 and no jump taken, it
    /// makes two passes (FP 0 and 1) and then exits through the epilogue.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80019C20(CpuContext c, IMemory m)
    {
        while (true)
        {
            // The comparison is signed, so an FP holding 0xFFFFFFFF counts as -1 and keeps the
            // loop running, where an unsigned test would stop it.
            c.V0 = (uint)((int)c.FP < 2 ? 1 : 0);
            if (c.V0 == 0u) break;
            // The byte is sign-extended before the XOR, so V0 is zero only when all 32 bits equal
            // FP. For example, byte 1 with FP 1 gives 0, while byte 0x81 becomes 0xFFFFFF81 and
            // never matches FP 1.
            c.V0 = (uint)(sbyte)m.ReadU8(c.S1 + 3198u);
            c.T0 = m.ReadU32(c.SP + 124u);
            c.V0 = c.FP ^ c.V0;
            // The word at SP+124 picks the sense of the test: when it is nonzero, a pass qualifies
            // only if the byte equals FP; when it is zero, only if the byte differs.
            if (c.T0 != 0u)
                c.V0 = (uint)(c.V0 < 1u ? 1 : 0);
            else
            {
                c.V0 = (uint)(c.V0 < 1u ? 1 : 0);
                c.V0 = c.V0 ^ 1u;
            }
            if (c.V0 != 0u)
            {
                c.T0 = m.ReadU32(c.SP + 128u);
                // This compare is unsigned, so the word at SP+128 passes only for 0 through 4. A
                // negative value read as uint is huge and fails.
                c.V0 = (uint)(c.T0 < 5u ? 1 : 0);
                if (c.V0 != 0u)
                {
                    // SP+32 holds an address, and the word stored at that address is the jump
                    // target. The pass ends here without advancing any counter or polling
                    // interrupts.
                    c.T0 = m.ReadU32(c.SP + 32u);
                    c.V0 = m.ReadU32(c.T0);
                    Dispatcher.Call(c, m, c.V0);
                    return;
                }
            }
            // Per-pass step: the six frame words at SP+36 to SP+56 grow by 592, 134, 68, 156, 68
            // and 24. The same block ends every method below, so all entry points keep these words
            // in step.
            c.T0 = m.ReadU32(c.SP + 36u);
            c.T0 = c.T0 + 592u;
            m.WriteU32(c.SP + 36u, c.T0);
            c.T0 = m.ReadU32(c.SP + 40u);
            c.T0 = c.T0 + 134u;
            m.WriteU32(c.SP + 40u, c.T0);
            c.T0 = m.ReadU32(c.SP + 44u);
            // S2 moves three bytes per pass, matching the three bytes read at S2+272, +273 and
            // +274 in entry_80019D10.
            c.S2 = c.S2 + 3u;
            c.T0 = c.T0 + 68u;
            m.WriteU32(c.SP + 44u, c.T0);
            c.T0 = m.ReadU32(c.SP + 48u);
            // S7 and the word at SP+56 both grow by 24 per pass, so the record at S7+S1 and the A0
            // built from SP+56 in entry_80019C78 advance together.
            c.S7 = c.S7 + 24u;
            c.T0 = c.T0 + 156u;
            m.WriteU32(c.SP + 48u, c.T0);
            c.T0 = m.ReadU32(c.SP + 52u);
            // S3 steps by 44 per pass. entry_80019C78 passes it as A0 and writes halfwords at
            // S3+16 and S3+18.
            c.S3 = c.S3 + 44u;
            c.T0 = c.T0 + 68u;
            m.WriteU32(c.SP + 52u, c.T0);
            c.T0 = m.ReadU32(c.SP + 56u);
            // Incrementing FP is what ends the loop. It also changes the value compared against
            // the byte at S1+3198 on the next pass.
            c.FP = c.FP + 1u;
            c.T0 = c.T0 + 24u;
            m.WriteU32(c.SP + 56u, c.T0);
            // Interrupts are polled once per pass, after every step write, so anything run by the
            // poll sees the advanced frame words and registers.
            Irq.Poll(c, m);
        }
        // Epilogue: RA, FP and S7 through S0 come back from SP+100 down to SP+64, so code in the
        // loop must not overwrite those frame slots.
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
        // Releasing 104 bytes means the words read at SP+120, +124 and +128 lie past this frame,
        // in stack the caller owns.
        c.SP = c.SP + 104u;
        return;
    }

    /// <summary>
    /// Resumes at the loop test with V0 already holding the result of the FP &lt; 2 comparison. It
    /// runs at most one pass and then hands control back to the loop address instead of looping
    /// itself.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80019C24(CpuContext c, IMemory m)
    {
        if (c.V0 != 0u)
        {
            c.V0 = (uint)(sbyte)m.ReadU8(c.S1 + 3198u);
            c.T0 = m.ReadU32(c.SP + 124u);
            c.V0 = c.FP ^ c.V0;
            if (c.T0 != 0u)
                c.V0 = (uint)(c.V0 < 1u ? 1 : 0);
            else
            {
                c.V0 = (uint)(c.V0 < 1u ? 1 : 0);
                c.V0 = c.V0 ^ 1u;
            }
            if (c.V0 != 0u)
            {
                c.T0 = m.ReadU32(c.SP + 128u);
                c.V0 = (uint)(c.T0 < 5u ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.T0 = m.ReadU32(c.SP + 32u);
                    c.V0 = m.ReadU32(c.T0);
                    Dispatcher.Call(c, m, c.V0);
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
            // 2147589152 is 0x80019C20, the address in the loop method's name, so the next FP test
            // goes through the dispatcher.
            Dispatcher.Call(c, m, 2147589152u);
            return;
        }
        // A zero V0 means FP was not below 2, so this takes the same exit as the loop: restore the
        // registers and release the frame.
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
        return;
    }

    /// <summary>
    /// Resumes with V0 holding FP XOR the sign-extended byte and T0 holding the word from SP+124.
    /// It applies the polarity test, then either jumps to the target found through SP+32 or steps
    /// and dispatches back to the loop address.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80019C38(CpuContext c, IMemory m)
    {
        if (c.T0 != 0u)
            c.V0 = (uint)(c.V0 < 1u ? 1 : 0);
        else
        {
            c.V0 = (uint)(c.V0 < 1u ? 1 : 0);
            c.V0 = c.V0 ^ 1u;
        }
        if (c.V0 != 0u)
        {
            c.T0 = m.ReadU32(c.SP + 128u);
            c.V0 = (uint)(c.T0 < 5u ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.T0 = m.ReadU32(c.SP + 32u);
                c.V0 = m.ReadU32(c.T0);
                Dispatcher.Call(c, m, c.V0);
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
        Dispatcher.Call(c, m, 2147589152u);
    }

    /// <summary>
    /// Resumes once V0 already says whether the pass qualifies. A nonzero V0 still needs the word
    /// at SP+128 to be below 5 before the indirect jump is taken.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80019C44(CpuContext c, IMemory m)
    {
        if (c.V0 != 0u)
        {
            c.T0 = m.ReadU32(c.SP + 128u);
            c.V0 = (uint)(c.T0 < 5u ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.T0 = m.ReadU32(c.SP + 32u);
                c.V0 = m.ReadU32(c.T0);
                Dispatcher.Call(c, m, c.V0);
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
        Dispatcher.Call(c, m, 2147589152u);
    }

    /// <summary>
    /// Resumes with V0 holding the result of the below-5 test. A nonzero V0 jumps to the target
    /// found through SP+32; zero steps the counters and dispatches back to the loop address.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80019C58(CpuContext c, IMemory m)
    {
        if (c.V0 != 0u)
        {
            c.T0 = m.ReadU32(c.SP + 32u);
            c.V0 = m.ReadU32(c.T0);
            Dispatcher.Call(c, m, c.V0);
            return;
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
        Dispatcher.Call(c, m, 2147589152u);
    }

    /// <summary>
    /// Fills fields of two records for the current pass and makes two calls, then runs the common
    /// step and dispatch. The second half rereads S7, S1, S4, S5, S6 and the word at SP+56 after
    /// the first call, so it depends on the callee leaving them unchanged.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80019C78(CpuContext c, IMemory m)
    {
        c.A0 = c.S3;
        c.A1 = c.S4;
        c.A2 = m.ReadU32(c.SP + 120u);
        // Only the low 16 bits of the words at SP+24 and SP+28 are copied, into S3+16 and S3+18.
        c.T0 = (uint)m.ReadU16(c.SP + 24u);
        m.WriteU16(c.S3 + 16u, (ushort)c.T0);
        c.T0 = (uint)m.ReadU16(c.SP + 28u);
        m.WriteU16(c.S3 + 18u, (ushort)c.T0);
        // 2147589276 is 0x80019C9C, the address of entry_80019C9C, which holds the same
        // instructions that follow this call.
        c.RA = 2147589276u;
        Dispatcher.Call(c, m, 2147590688u);
        // V1 becomes S7+S1+88, so the halfword stores below land at S7+S1+96 and S7+S1+98.
        c.V0 = c.S7 + c.S1;
        c.V1 = c.V0;
        c.V1 = c.V1 + 88u;
        c.A1 = c.S4;
        // The word at S7+S1+104 is used as a pointer, and the halfword at offset 4 of what it
        // points to feeds the subtraction below.
        c.V0 = m.ReadU32(c.V0 + 104u);
        c.T0 = m.ReadU32(c.SP + 56u);
        c.V0 = (uint)m.ReadU16(c.V0 + 4u);
        c.A0 = c.S1 + c.T0;
        m.WriteU16(c.V1 + 10u, (ushort)c.S6);
        // Shifting left 16 and then arithmetic right 17 sign-extends the halfword and halves it,
        // rounding toward negative infinity: 100 gives 50, 101 gives 50, and 0xFFF5 (-11) gives
        // -6.
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)c.V0 >> 17);
        // The stored value is S5 minus the halved value minus 1. With S5 = 200 and a halfword of
        // 100 it is 149, and only its low 16 bits reach S7+S1+96.
        c.V0 = c.S5 - c.V0;
        c.V0 = c.V0 - 1u;
        m.WriteU16(c.V1 + 8u, (ushort)c.V0);
        // 2147589336 is 0x80019CD8, the address of entry_80019CD8, whose body is exactly the step
        // that follows.
        c.RA = 2147589336u;
        // This call receives A0 = S1 plus the word at SP+56, and A1 = S4.
        Dispatcher.Call(c, m, 2147598900u);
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
        Dispatcher.Call(c, m, 2147589152u);
        return;
    }

    /// <summary>
    /// Resumes at the code after the first call in entry_80019C78. It writes the halfwords at
    /// S7+S1+96 and +98, makes the second call, then steps and dispatches back to the loop address.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80019C9C(CpuContext c, IMemory m)
    {
        c.V0 = c.S7 + c.S1;
        c.V1 = c.V0;
        c.V1 = c.V1 + 88u;
        c.A1 = c.S4;
        c.V0 = m.ReadU32(c.V0 + 104u);
        c.T0 = m.ReadU32(c.SP + 56u);
        c.V0 = (uint)m.ReadU16(c.V0 + 4u);
        c.A0 = c.S1 + c.T0;
        m.WriteU16(c.V1 + 10u, (ushort)c.S6);
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)c.V0 >> 17);
        c.V0 = c.S5 - c.V0;
        c.V0 = c.V0 - 1u;
        m.WriteU16(c.V1 + 8u, (ushort)c.V0);
        c.RA = 2147589336u;
        Dispatcher.Call(c, m, 2147598900u);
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
        Dispatcher.Call(c, m, 2147589152u);
        return;
    }

    /// <summary>
    /// Only the per-pass step: it advances the frame words and counters, polls interrupts and
    /// dispatches back to the loop address. The RA set in entry_80019C78 and entry_80019C9C points
    /// here.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80019CD8(CpuContext c, IMemory m)
    {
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
        Dispatcher.Call(c, m, 2147589152u);
        return;
    }

    /// <summary>
    /// Stores S5 and S6 as halfwords into a record reached through SP+44, then calls out with A0
    /// taken from SP+52 before stepping.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80019CE0(CpuContext c, IMemory m)
    {
        c.A1 = c.S4;
        c.T0 = m.ReadU32(c.SP + 44u);
        c.A2 = m.ReadU32(c.SP + 120u);
        // V0 becomes S1 plus the word at SP+44 plus 136, so S5 lands at offset 138 and S6 at
        // offset 140 of that record, low 16 bits only.
        c.V0 = c.T0 + c.S1;
        c.T0 = m.ReadU32(c.SP + 52u);
        c.V0 = c.V0 + 136u;
        m.WriteU16(c.V0 + 2u, (ushort)c.S5);
        m.WriteU16(c.V0 + 4u, (ushort)c.S6);
        // A0 comes from SP+52 while the writes used SP+44. Both words advance by 68 per pass.
        c.A0 = c.S1 + c.T0;
        // 2147589384 is 0x80019D08, the address of entry_80019D08, which is the step block alone.
        c.RA = 2147589384u;
        Dispatcher.Call(c, m, 2147561552u);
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
        Dispatcher.Call(c, m, 2147589152u);
        return;
    }

    /// <summary>
    /// Same step-and-dispatch body as entry_80019CD8, reached through the RA set in entry_80019CE0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80019D08(CpuContext c, IMemory m)
    {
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
        Dispatcher.Call(c, m, 2147589152u);
        return;
    }

    /// <summary>
    /// Makes three calls to the same routine for three consecutive 52-byte records, starting at S1
    /// plus the word at SP+48. Each call gets its own signed byte from S2 and an A3 that moves by
    /// 16. The word at SP+48 grows by 156 per pass, exactly three records of 52.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80019D10(CpuContext c, IMemory m)
    {
        c.A1 = c.S4;
        c.T0 = m.ReadU32(c.SP + 48u);
        c.A2 = c.S5;
        // S0 keeps the base of the three records across the calls, so the second and third calls
        // index from it rather than rereading SP+48.
        c.S0 = c.S1 + c.T0;
        c.T0 = m.ReadU32(c.SP + 120u);
        c.A3 = c.S6;
        // Each call also gets the word from SP+120 at SP+16 and a sign-extended byte at SP+20.
        // Both slots are rewritten before every call, with the byte offset moving through 272, 273
        // and 274.
        m.WriteU32(c.SP + 16u, c.T0);
        c.V0 = (uint)(sbyte)m.ReadU8(c.S2 + 272u);
        c.A0 = c.S0;
        m.WriteU32(c.SP + 20u, c.V0);
        // The RA values 2147589436 and 2147589472 are 0x80019D3C and 0x80019D60, the addresses of
        // entry_80019D3C and entry_80019D60, each of which resumes after the matching call.
        c.RA = 2147589436u;
        Dispatcher.Call(c, m, 2147583576u);
        c.A0 = c.S0 + 52u;
        c.A1 = c.S4;
        c.T0 = m.ReadU32(c.SP + 120u);
        c.A2 = c.S5;
        m.WriteU32(c.SP + 16u, c.T0);
        c.V0 = (uint)(sbyte)m.ReadU8(c.S2 + 273u);
        c.A3 = c.S6 + 16u;
        m.WriteU32(c.SP + 20u, c.V0);
        c.RA = 2147589472u;
        Dispatcher.Call(c, m, 2147583576u);
        c.A0 = c.S0 + 104u;
        c.A1 = c.S4;
        c.T0 = m.ReadU32(c.SP + 120u);
        c.A2 = c.S5;
        m.WriteU32(c.SP + 16u, c.T0);
        c.V0 = (uint)(sbyte)m.ReadU8(c.S2 + 274u);
        c.A3 = c.S6 + 32u;
        m.WriteU32(c.SP + 20u, c.V0);
        c.RA = 2147589508u;
        Dispatcher.Call(c, m, 2147583576u);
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
        Dispatcher.Call(c, m, 2147589152u);
        return;
    }

    /// <summary>
    /// Resumes after the first of the three calls in entry_80019D10 and relies on S0 still holding
    /// the record base. It makes the second and third calls, then steps.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80019D3C(CpuContext c, IMemory m)
    {
        c.A0 = c.S0 + 52u;
        c.A1 = c.S4;
        c.T0 = m.ReadU32(c.SP + 120u);
        c.A2 = c.S5;
        m.WriteU32(c.SP + 16u, c.T0);
        c.V0 = (uint)(sbyte)m.ReadU8(c.S2 + 273u);
        c.A3 = c.S6 + 16u;
        m.WriteU32(c.SP + 20u, c.V0);
        c.RA = 2147589472u;
        Dispatcher.Call(c, m, 2147583576u);
        c.A0 = c.S0 + 104u;
        c.A1 = c.S4;
        c.T0 = m.ReadU32(c.SP + 120u);
        c.A2 = c.S5;
        m.WriteU32(c.SP + 16u, c.T0);
        c.V0 = (uint)(sbyte)m.ReadU8(c.S2 + 274u);
        c.A3 = c.S6 + 32u;
        m.WriteU32(c.SP + 20u, c.V0);
        c.RA = 2147589508u;
        Dispatcher.Call(c, m, 2147583576u);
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
        Dispatcher.Call(c, m, 2147589152u);
        return;
    }

    /// <summary>
    /// Resumes before the third call of entry_80019D10, using the record at S0+104, A3 = S6+32 and
    /// the byte at S2+274, then runs the common step and dispatch.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80019D60(CpuContext c, IMemory m)
    {
        c.A0 = c.S0 + 104u;
        c.A1 = c.S4;
        c.T0 = m.ReadU32(c.SP + 120u);
        c.A2 = c.S5;
        m.WriteU32(c.SP + 16u, c.T0);
        c.V0 = (uint)(sbyte)m.ReadU8(c.S2 + 274u);
        c.A3 = c.S6 + 32u;
        m.WriteU32(c.SP + 20u, c.V0);
        c.RA = 2147589508u;
        Dispatcher.Call(c, m, 2147583576u);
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
        Dispatcher.Call(c, m, 2147589152u);
        return;
    }
}
