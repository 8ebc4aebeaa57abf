/*
 * Expands one repeat code in a list of code lengths, then builds two lookup tables from the
 * finished list and runs a decoder routine. A reader record at S0 holds the input pointer, end
 * pointer, bit buffer and bit count. Registers cache those fields and are written back before each
 * dispatched call, then reloaded afterwards from the record address returned in V0. Entries are
 * written at index S2 until S2 reaches the total kept on the stack. Then the table builder runs
 * twice and the decoder once, after which control either loops back or unwinds the 2664-byte
 * frame.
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
    /// Picks the repeat kind from V1. A match with V0 takes 2 bits and repeats the previous length
    /// A3; 17 takes 3 bits of zeros; any other value takes 7 bits of zeros. The field is read from
    /// S3 before the bits are consumed. For example, low bits 3 give V1=5, and since the fill
    /// writes V1+1 entries, that makes six copies.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8008507C(CpuContext c, IMemory m)
    {
        if (c.V1 == c.V0)
        {
            c.S6 = c.S3 & 3u;
            TakeCodeLengthBits(c, m, 2, c.V0, 2148028616u, true);
            c.V1 = c.S6 + 2u;
            FillCodeLengths(c, m, true);
        }
        else
        {
            c.S6 = c.S3 & 3u;
            c.V0 = 17u;
            if (c.V1 == c.V0)
            {
                c.S6 = c.S3 & 127u;
                c.S6 = c.S3 & 7u;
                TakeCodeLengthBits(c, m, 3, 16u, 2148028816u, false);
                c.V1 = c.S6 + 2u;
            }
            else
            {
                c.S6 = c.S3 & 127u;
                TakeCodeLengthBits(c, m, 7, 16u, 2148028996u, false);
                // Field 0 gives V1=10 (11 zeros); field 127 gives V1=137 (138 zeros).
                c.V1 = c.S6 + 10u;
            }
            FillCodeLengths(c, m, false);
            c.A3 = 0u;
        }
        BuildCodeLengthTables(c, m);
    }

    /// <summary>
    /// Runs at the return address passed by the 2-bit branch. The refill routine has returned the
    /// record address in V0, so the reader state and the saved A3 and A1 are reloaded, the halfword
    /// is merged, and the repeat-previous fill is completed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800850C8(CpuContext c, IMemory m)
    {
        LoadCodeLengthReader(c, m, true);
        c.A3 = m.ReadU32(c.SP + 2620u);
        c.A1 = m.ReadU32(c.SP + 2612u);
        MergeCodeLengthInput(c, m);
        c.V1 = c.S6 + 2u;
        FillCodeLengths(c, m, true);
        BuildCodeLengthTables(c, m);
    }

    /// <summary>
    /// Record layout: 12 input pointer, 16 end pointer, 20 bit buffer, 24 bit count, 36 and 40
    /// caller registers, 72 the pending field.
    /// </summary>
    private static void SpillCodeLengthReader(CpuContext c, IMemory m)
    {
        c.A0 = c.S0;
        m.WriteU32(c.A0 + 12u, c.S4);
        m.WriteU32(c.A0 + 16u, c.S5);
        m.WriteU32(c.A0 + 20u, c.S3);
        m.WriteU32(c.A0 + 24u, c.S1);
        m.WriteU32(c.A0 + 36u, c.S7);
        m.WriteU32(c.A0 + 40u, c.FP);
        m.WriteU32(c.A0 + 72u, c.S6);
    }

    /// <summary>
    /// S0 is taken from V0, so every dispatched routine must leave the record address there.
    /// </summary>
    private static void LoadCodeLengthReader(CpuContext c, IMemory m, bool restoreS6)
    {
        c.S0 = c.V0;
        c.S4 = m.ReadU32(c.S0 + 12u);
        c.S5 = m.ReadU32(c.S0 + 16u);
        c.S3 = m.ReadU32(c.S0 + 20u);
        c.S1 = m.ReadU32(c.S0 + 24u);
        c.S7 = m.ReadU32(c.S0 + 36u);
        c.FP = m.ReadU32(c.S0 + 40u);
        if (restoreS6) c.S6 = m.ReadU32(c.S0 + 72u);
    }

    private static void MergeCodeLengthInput(CpuContext c, IMemory m)
    {
        c.V0 = (uint)m.ReadU16(c.S4);
        c.S4 = c.S4 + 2u;
        // The shift count is masked to 0..31, so the new halfword lands above the bits already
        // held.
        c.V0 = c.V0 << ((int)c.S1 & 31);
        c.S3 = c.S3 | c.V0;
    }

    private static void TakeCodeLengthBits(CpuContext c, IMemory m, int count, uint refillBits, uint returnAddress, bool preserveA3)
    {
        c.S1 = c.S1 - (uint)count;
        c.S3 = c.S3 >> count;
        // A non-negative count means the buffer still covered the consumed bits and no input is
        // read.
        if ((int)c.S1 >= 0) return;
        // Example: S1=1 and count 2 gives -1, plus 16 gives 15, so the halfword is shifted left by
        // 15.
        c.S1 = c.S1 + refillBits;
        // At the end pointer, the routine at S0+4 refills the input. A1, and A3 when repeating,
        // are parked in stack slots across that call because it may overwrite them.
        if (c.S4 == c.S5)
        {
            c.V0 = m.ReadU32(c.S0 + 4u);
            SpillCodeLengthReader(c, m);
            m.WriteU32(c.SP + 2612u, c.A1);
            if (preserveA3) m.WriteU32(c.SP + 2620u, c.A3);
            c.RA = returnAddress;
            Dispatcher.Call(c, m, c.V0);
            LoadCodeLengthReader(c, m, true);
            if (preserveA3) c.A3 = m.ReadU32(c.SP + 2620u);
            c.A1 = m.ReadU32(c.SP + 2612u);
        }
        MergeCodeLengthInput(c, m);
    }

    /// <summary>
    /// Writes V1+1 words starting at index S2 of the list whose base is held at SP+2604, adds 4 to
    /// A1 for each one, and polls interrupts between entries. S2 finishes one past the last entry
    /// written. A V1 of all ones writes nothing.
    /// </summary>
    private static void FillCodeLengths(CpuContext c, IMemory m, bool repeatPrevious)
    {
        c.T1 = uint.MaxValue;
        c.V0 = c.S2 << 2;
        if (c.V1 == c.T1) return;
        c.A0 = c.T1;
        c.T0 = m.ReadU32(c.SP + 2604u);
        c.V0 = c.V0 + c.T0;
        while (true)
        {
            m.WriteU32(c.V0, repeatPrevious ? c.A3 : 0u);
            c.V0 = c.V0 + 4u;
            c.A1 = c.A1 + 4u;
            c.V1 = c.V1 - 1u;
            if (c.V1 == c.A0) break;
            c.S2 = c.S2 + 1u;
            Irq.Poll(c, m);
        }
        c.S2 = c.S2 + 1u;
    }

    /// <summary>
    /// A null pointer at S0 skips the hook and leaves the registers untouched.
    /// </summary>
    private static void CallCodeLengthHook(CpuContext c, IMemory m, uint returnAddress, bool restoreS6)
    {
        c.V0 = m.ReadU32(c.S0);
        if (c.V0 == 0u)
        {
            c.A0 = c.S0;
            return;
        }
        SpillCodeLengthReader(c, m);
        c.RA = returnAddress;
        Dispatcher.Call(c, m, c.V0);
        LoadCodeLengthReader(c, m, restoreS6);
    }

    private static void BuildCodeLengthTables(CpuContext c, IMemory m)
    {
        c.T1 = m.ReadU32(c.SP + 2592u);
        // Signed comparison; while entries remain, control jumps back to read the next code.
        c.V0 = (uint)((int)c.S2 < (int)c.T1 ? 1 : 0);
        if (c.V0 != 0u)
        {
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148028340u);
            return;
        }
        CallCodeLengthHook(c, m, 2148029176u, true);
        c.A0 = c.S0;
        c.A1 = c.SP + 40u;
        c.A2 = m.ReadU32(c.SP + 2600u);
        c.V0 = m.ReadU32(c.S0 + 44u);
        // First build: the list at SP+40, the count at SP+2600, 257 as the fourth argument, two
        // fixed addresses, output slots S0+56 and S0+64, and 9.
        c.A3 = 257u;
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
        CallCodeLengthHook(c, m, 2148029332u, true);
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
        // The second list starts right after the first one: the base plus 4 times the first count.
        c.A1 = c.T0 << 2;
        c.A1 = c.T1 + c.A1;
        c.RA = 2148030356u;
        Dispatcher.Call(c, m, InflateTableBuilder);
        CallCodeLengthHook(c, m, 2148030404u, false);
        c.A0 = c.S0;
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
        // A zero flag loops to the next block; any other value restores the saved registers and
        // pops the frame.
        c.T1 = m.ReadU32(c.SP + 2584u);
        if (c.T1 == 0u)
        {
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
