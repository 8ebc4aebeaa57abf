/*
 * Four entry points into one routine that, working on an emulated CPU context and memory, builds
 * two decoding tables and then runs a code decoder over a state block addressed by S0. Each entry
 * starts further into the same instruction sequence, so the dispatcher can resume the routine at
 * the bound check, at the hook check, right after a hook returns, or at the first table build.
 * Between steps, a nonzero function pointer in the state block's first word is called as a hook.
 * Before that call, the live registers S1, S3-S7 and FP are parked in the block; afterwards they
 * are reloaded from whichever block pointer the hook returns. The routine ends either by polling
 * interrupts and jumping on through the dispatcher, or by restoring its saved registers and
 * releasing its 2664-byte stack frame.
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
    /// Full path: exits early through the dispatcher when S2 is below the bound at SP+2592,
    /// otherwise runs the hook check, both table builds and the decoder. No prologue runs here, so
    /// the frame must already hold the argument slots at SP+16..SP+32, the locals near
    /// SP+2584..SP+2604 and the saved registers at SP+2624..SP+2660.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800852B4(CpuContext c, IMemory m)
    {
        c.T1 = m.ReadU32(c.SP + 2592U);
        // Signed comparison: with S2 = 0xFFFFFFFF (-1) and a bound of 5, V0 becomes 1 and the
        // early exit is taken, where an unsigned compare would give 0.
        c.V0 = (uint)((int)c.S2 < (int)c.T1 ? 1 : 0);
        if (c.V0 != 0)
        {
            // Pending interrupts are serviced before control moves to another address; the
            // dispatched code carries on and this method simply returns.
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148028340U);
            return;
        }
        // The first word of the state block is a hook pointer; zero means no hook, and the whole
        // save-call-reload block is skipped.
        c.V0 = m.ReadU32(c.S0);
        if (c.V0 != 0)
        {
            // Registers survive the hook only through the state block: S4, S5, S3, S1, S7, FP and
            // S6 go to offsets 12, 16, 20, 24, 36, 40 and 72, where the hook can read or change
            // them.
            c.A0 = c.S0;
            m.WriteU32(c.A0 + 12U, c.S4);
            m.WriteU32(c.A0 + 16U, c.S5);
            m.WriteU32(c.A0 + 20U, c.S3);
            m.WriteU32(c.A0 + 24U, c.S1);
            m.WriteU32(c.A0 + 36U, c.S7);
            m.WriteU32(c.A0 + 40U, c.FP);
            m.WriteU32(c.A0 + 72U, c.S6);
            // This return address equals the address of entry_800852F8, the point that resumes
            // after the hook by taking V0 as S0.
            c.RA = 2148029176U;
            Dispatcher.Call(c, m, c.V0);
            // The hook's return value replaces the state pointer, so every later offset applies to
            // the block it returns, and the reloads pick up any value the hook changed.
            c.S0 = c.V0;
            c.S4 = m.ReadU32(c.S0 + 12U);
            c.S5 = m.ReadU32(c.S0 + 16U);
            c.S3 = m.ReadU32(c.S0 + 20U);
            c.S1 = m.ReadU32(c.S0 + 24U);
            c.S7 = m.ReadU32(c.S0 + 36U);
            c.FP = m.ReadU32(c.S0 + 40U);
            c.S6 = m.ReadU32(c.S0 + 72U);
        }
        c.A0 = c.S0;
        // First table build: A0 the state block, A1 the word array at SP+40, A2 the count stored
        // at SP+2600, A3 = 257, plus five more words in the stack slots SP+16..SP+32.
        c.A1 = c.SP + 40U;
        c.A2 = m.ReadU32(c.SP + 2600U);
        c.V0 = m.ReadU32(c.S0 + 44U);
        // 257 matches the deflate literal/length alphabet: 256 literal bytes plus the end-of-block
        // symbol, the codes that come before the length codes.
        c.A3 = 257U;
        // The word at offset 44 is copied to offset 52 before the build; offsets 56 and 64 of the
        // same block are passed to the builder by address.
        m.WriteU32(c.S0 + 52U, c.V0);
        // 0x800A0000 + 28608 gives 0x800A6FC0, and + 28672 gives 0x800A7000, so the two fixed
        // tables passed to this build are 64 bytes apart.
        c.V0 = 2148139008U;
        c.V0 = c.V0 + 28608U;
        m.WriteU32(c.SP + 16U, c.V0);
        c.V0 = 2148139008U;
        c.V0 = c.V0 + 28672U;
        m.WriteU32(c.SP + 20U, c.V0);
        c.V0 = c.S0 + 56U;
        m.WriteU32(c.SP + 24U, c.V0);
        c.V0 = c.S0 + 64U;
        m.WriteU32(c.SP + 28U, c.V0);
        // The last stack argument is 9 for this build; the second build passes 6 in the same slot.
        c.V0 = 9U;
        m.WriteU32(c.SP + 32U, c.V0);
        c.RA = 2148029284U;
        Dispatcher.Call(c, m, InflateTableBuilder);
        // The hook check repeats after the first build, with the same register handoff through the
        // state block.
        c.V0 = m.ReadU32(c.S0);
        if (c.V0 != 0)
        {
            c.A0 = c.S0;
            m.WriteU32(c.A0 + 12U, c.S4);
            m.WriteU32(c.A0 + 16U, c.S5);
            m.WriteU32(c.A0 + 20U, c.S3);
            m.WriteU32(c.A0 + 24U, c.S1);
            m.WriteU32(c.A0 + 36U, c.S7);
            m.WriteU32(c.A0 + 40U, c.FP);
            m.WriteU32(c.A0 + 72U, c.S6);
            c.RA = 2148029332U;
            Dispatcher.Call(c, m, c.V0);
            c.S0 = c.V0;
            c.S4 = m.ReadU32(c.S0 + 12U);
            c.S5 = m.ReadU32(c.S0 + 16U);
            c.S3 = m.ReadU32(c.S0 + 20U);
            c.S1 = m.ReadU32(c.S0 + 24U);
            c.S7 = m.ReadU32(c.S0 + 36U);
            c.FP = m.ReadU32(c.S0 + 40U);
            c.S6 = m.ReadU32(c.S0 + 72U);
        }
        // Second table build: A3 = 0, fixed tables at 0x800A7040 and 0x800A707C, and pointers to
        // offsets 60 and 68 of the state block.
        c.A0 = c.S0;
        c.A3 = 0U;
        c.V0 = 2148139008U;
        c.V0 = c.V0 + 28736U;
        m.WriteU32(c.SP + 16U, c.V0);
        c.V0 = 2148139008U;
        c.T0 = m.ReadU32(c.SP + 2600U);
        c.T1 = m.ReadU32(c.SP + 2604U);
        c.A2 = m.ReadU32(c.SP + 2596U);
        c.V0 = c.V0 + 28796U;
        m.WriteU32(c.SP + 20U, c.V0);
        c.V0 = c.S0 + 60U;
        m.WriteU32(c.SP + 24U, c.V0);
        c.V0 = c.S0 + 68U;
        m.WriteU32(c.SP + 28U, c.V0);
        c.V0 = 6U;
        m.WriteU32(c.SP + 32U, c.V0);
        // A1 skips as many 32-bit entries past the array base stored at SP+2604 as the first
        // build's count. With a count of 260 it is base + 1040, so this table's inputs follow the
        // first table's in the same array.
        c.A1 = c.T0 << 2;
        c.A1 = c.T1 + c.A1;
        c.RA = 2148030356U;
        Dispatcher.Call(c, m, InflateTableBuilder);
        c.V0 = m.ReadU32(c.S0);
        if (c.V0 != 0)
        {
            c.A0 = c.S0;
            m.WriteU32(c.A0 + 12U, c.S4);
            m.WriteU32(c.A0 + 16U, c.S5);
            m.WriteU32(c.A0 + 20U, c.S3);
            m.WriteU32(c.A0 + 24U, c.S1);
            m.WriteU32(c.A0 + 36U, c.S7);
            m.WriteU32(c.A0 + 40U, c.FP);
            m.WriteU32(c.A0 + 72U, c.S6);
            c.RA = 2148030404U;
            Dispatcher.Call(c, m, c.V0);
            // Unlike the earlier hook blocks, this reload leaves out S6; on both exit paths S6 is
            // recomputed from S3 right after the decoder call.
            c.S0 = c.V0;
            c.S4 = m.ReadU32(c.S0 + 12U);
            c.S5 = m.ReadU32(c.S0 + 16U);
            c.S3 = m.ReadU32(c.S0 + 20U);
            c.S1 = m.ReadU32(c.S0 + 24U);
            c.S7 = m.ReadU32(c.S0 + 36U);
            c.FP = m.ReadU32(c.S0 + 40U);
        }
        c.A0 = c.S0;
        // The decoder works from the block, so S7, FP, S4, S5, S3 and S1 are stored before it runs
        // and reloaded afterwards; offset 72 is not part of this handoff.
        m.WriteU32(c.S0 + 36U, c.S7);
        m.WriteU32(c.S0 + 40U, c.FP);
        m.WriteU32(c.S0 + 12U, c.S4);
        m.WriteU32(c.S0 + 16U, c.S5);
        m.WriteU32(c.S0 + 20U, c.S3);
        m.WriteU32(c.S0 + 24U, c.S1);
        c.RA = 2148030464U;
        Dispatcher.Call(c, m, InflateCodeDecoder);
        c.S7 = m.ReadU32(c.S0 + 36U);
        c.FP = m.ReadU32(c.S0 + 40U);
        c.S4 = m.ReadU32(c.S0 + 12U);
        c.S5 = m.ReadU32(c.S0 + 16U);
        c.S3 = m.ReadU32(c.S0 + 20U);
        c.S1 = m.ReadU32(c.S0 + 24U);
        // The word at SP+2584 picks the exit: zero continues elsewhere through the dispatcher,
        // while nonzero returns from the routine.
        c.T1 = m.ReadU32(c.SP + 2584U);
        if (c.T1 == 0)
        {
            // Keeps only the low bit of S3: S3 = 0x2D gives 1, and S3 = 0x2C gives 0.
            c.S6 = c.S3 & 1U;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148027228U);
            return;
        }
        c.S6 = c.S3 & 1U;
        // Epilogue: restores RA, FP and S0..S7 from the frame and pops 2664 bytes, leaving the
        // caller's registers as they were on entry.
        c.RA = m.ReadU32(c.SP + 2660U);
        c.FP = m.ReadU32(c.SP + 2656U);
        c.S7 = m.ReadU32(c.SP + 2652U);
        c.S6 = m.ReadU32(c.SP + 2648U);
        c.S5 = m.ReadU32(c.SP + 2644U);
        c.S4 = m.ReadU32(c.SP + 2640U);
        c.S3 = m.ReadU32(c.SP + 2636U);
        c.S2 = m.ReadU32(c.SP + 2632U);
        c.S1 = m.ReadU32(c.SP + 2628U);
        c.S0 = m.ReadU32(c.SP + 2624U);
        c.SP = c.SP + 2664U;
    }

    /// <summary>
    /// Enters the routine at the hook check, so the S2 bound test is skipped; S0 must already
    /// address the state block and the frame must be in place.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800852C8(CpuContext c, IMemory m)
    {
        c.V0 = m.ReadU32(c.S0);
        if (c.V0 != 0)
        {
            c.A0 = c.S0;
            m.WriteU32(c.A0 + 12U, c.S4);
            m.WriteU32(c.A0 + 16U, c.S5);
            m.WriteU32(c.A0 + 20U, c.S3);
            m.WriteU32(c.A0 + 24U, c.S1);
            m.WriteU32(c.A0 + 36U, c.S7);
            m.WriteU32(c.A0 + 40U, c.FP);
            m.WriteU32(c.A0 + 72U, c.S6);
            // Again the return point is entry_800852F8, so a hook entered from here resumes at the
            // same place as one entered from the full path.
            c.RA = 2148029176U;
            Dispatcher.Call(c, m, c.V0);
            c.S0 = c.V0;
            c.S4 = m.ReadU32(c.S0 + 12U);
            c.S5 = m.ReadU32(c.S0 + 16U);
            c.S3 = m.ReadU32(c.S0 + 20U);
            c.S1 = m.ReadU32(c.S0 + 24U);
            c.S7 = m.ReadU32(c.S0 + 36U);
            c.FP = m.ReadU32(c.S0 + 40U);
            c.S6 = m.ReadU32(c.S0 + 72U);
        }
        c.A0 = c.S0;
        c.A1 = c.SP + 40U;
        // The count at SP+2600 serves twice: as A2 here and, shifted left by 2, as the entry
        // offset for the second build's array.
        c.A2 = m.ReadU32(c.SP + 2600U);
        c.V0 = m.ReadU32(c.S0 + 44U);
        c.A3 = 257U;
        m.WriteU32(c.S0 + 52U, c.V0);
        c.V0 = 2148139008U;
        c.V0 = c.V0 + 28608U;
        m.WriteU32(c.SP + 16U, c.V0);
        c.V0 = 2148139008U;
        c.V0 = c.V0 + 28672U;
        m.WriteU32(c.SP + 20U, c.V0);
        c.V0 = c.S0 + 56U;
        m.WriteU32(c.SP + 24U, c.V0);
        c.V0 = c.S0 + 64U;
        m.WriteU32(c.SP + 28U, c.V0);
        c.V0 = 9U;
        m.WriteU32(c.SP + 32U, c.V0);
        c.RA = 2148029284U;
        // After this call S0 still addresses the block; the builder's results land in the words
        // whose addresses were passed on the stack.
        Dispatcher.Call(c, m, InflateTableBuilder);
        c.V0 = m.ReadU32(c.S0);
        if (c.V0 != 0)
        {
            c.A0 = c.S0;
            m.WriteU32(c.A0 + 12U, c.S4);
            m.WriteU32(c.A0 + 16U, c.S5);
            m.WriteU32(c.A0 + 20U, c.S3);
            m.WriteU32(c.A0 + 24U, c.S1);
            m.WriteU32(c.A0 + 36U, c.S7);
            m.WriteU32(c.A0 + 40U, c.FP);
            m.WriteU32(c.A0 + 72U, c.S6);
            c.RA = 2148029332U;
            Dispatcher.Call(c, m, c.V0);
            c.S0 = c.V0;
            c.S4 = m.ReadU32(c.S0 + 12U);
            c.S5 = m.ReadU32(c.S0 + 16U);
            c.S3 = m.ReadU32(c.S0 + 20U);
            c.S1 = m.ReadU32(c.S0 + 24U);
            c.S7 = m.ReadU32(c.S0 + 36U);
            c.FP = m.ReadU32(c.S0 + 40U);
            c.S6 = m.ReadU32(c.S0 + 72U);
        }
        c.A0 = c.S0;
        c.A3 = 0U;
        c.V0 = 2148139008U;
        c.V0 = c.V0 + 28736U;
        m.WriteU32(c.SP + 16U, c.V0);
        c.V0 = 2148139008U;
        c.T0 = m.ReadU32(c.SP + 2600U);
        c.T1 = m.ReadU32(c.SP + 2604U);
        c.A2 = m.ReadU32(c.SP + 2596U);
        c.V0 = c.V0 + 28796U;
        m.WriteU32(c.SP + 20U, c.V0);
        c.V0 = c.S0 + 60U;
        m.WriteU32(c.SP + 24U, c.V0);
        c.V0 = c.S0 + 68U;
        m.WriteU32(c.SP + 28U, c.V0);
        c.V0 = 6U;
        m.WriteU32(c.SP + 32U, c.V0);
        // Shift-and-add gives base + count * 4; a count of 30 lands 120 bytes past the base.
        c.A1 = c.T0 << 2;
        c.A1 = c.T1 + c.A1;
        c.RA = 2148030356U;
        Dispatcher.Call(c, m, InflateTableBuilder);
        c.V0 = m.ReadU32(c.S0);
        if (c.V0 != 0)
        {
            c.A0 = c.S0;
            m.WriteU32(c.A0 + 12U, c.S4);
            m.WriteU32(c.A0 + 16U, c.S5);
            m.WriteU32(c.A0 + 20U, c.S3);
            m.WriteU32(c.A0 + 24U, c.S1);
            m.WriteU32(c.A0 + 36U, c.S7);
            m.WriteU32(c.A0 + 40U, c.FP);
            m.WriteU32(c.A0 + 72U, c.S6);
            c.RA = 2148030404U;
            Dispatcher.Call(c, m, c.V0);
            c.S0 = c.V0;
            c.S4 = m.ReadU32(c.S0 + 12U);
            c.S5 = m.ReadU32(c.S0 + 16U);
            c.S3 = m.ReadU32(c.S0 + 20U);
            c.S1 = m.ReadU32(c.S0 + 24U);
            c.S7 = m.ReadU32(c.S0 + 36U);
            c.FP = m.ReadU32(c.S0 + 40U);
        }
        c.A0 = c.S0;
        m.WriteU32(c.S0 + 36U, c.S7);
        m.WriteU32(c.S0 + 40U, c.FP);
        m.WriteU32(c.S0 + 12U, c.S4);
        m.WriteU32(c.S0 + 16U, c.S5);
        m.WriteU32(c.S0 + 20U, c.S3);
        m.WriteU32(c.S0 + 24U, c.S1);
        c.RA = 2148030464U;
        // The decoder's changes to offsets 12..40 become the new register values right after the
        // call.
        Dispatcher.Call(c, m, InflateCodeDecoder);
        c.S7 = m.ReadU32(c.S0 + 36U);
        c.FP = m.ReadU32(c.S0 + 40U);
        c.S4 = m.ReadU32(c.S0 + 12U);
        c.S5 = m.ReadU32(c.S0 + 16U);
        c.S3 = m.ReadU32(c.S0 + 20U);
        c.S1 = m.ReadU32(c.S0 + 24U);
        // Same exit choice as the full path: the word at SP+2584, zero or not.
        c.T1 = m.ReadU32(c.SP + 2584U);
        if (c.T1 == 0)
        {
            c.S6 = c.S3 & 1U;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148027228U);
            return;
        }
        c.S6 = c.S3 & 1U;
        c.RA = m.ReadU32(c.SP + 2660U);
        c.FP = m.ReadU32(c.SP + 2656U);
        c.S7 = m.ReadU32(c.SP + 2652U);
        c.S6 = m.ReadU32(c.SP + 2648U);
        c.S5 = m.ReadU32(c.SP + 2644U);
        c.S4 = m.ReadU32(c.SP + 2640U);
        c.S3 = m.ReadU32(c.SP + 2636U);
        c.S2 = m.ReadU32(c.SP + 2632U);
        c.S1 = m.ReadU32(c.SP + 2628U);
        c.S0 = m.ReadU32(c.SP + 2624U);
        // Popping the frame here ends the routine; nothing below runs on this path.
        c.SP = c.SP + 2664U;
    }

    /// <summary>
    /// Resumes after a hook: V0 must hold the state block pointer the hook returned, and all
    /// working registers are loaded from that block before the first table build.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800852F8(CpuContext c, IMemory m)
    {
        // Offsets 12..72 must be valid in the returned block, since every register but the
        // argument and temporary ones comes from it.
        c.S0 = c.V0;
        c.S4 = m.ReadU32(c.S0 + 12U);
        c.S5 = m.ReadU32(c.S0 + 16U);
        c.S3 = m.ReadU32(c.S0 + 20U);
        c.S1 = m.ReadU32(c.S0 + 24U);
        c.S7 = m.ReadU32(c.S0 + 36U);
        c.FP = m.ReadU32(c.S0 + 40U);
        c.S6 = m.ReadU32(c.S0 + 72U);
        c.A0 = c.S0;
        c.A1 = c.SP + 40U;
        c.A2 = m.ReadU32(c.SP + 2600U);
        c.V0 = m.ReadU32(c.S0 + 44U);
        c.A3 = 257U;
        m.WriteU32(c.S0 + 52U, c.V0);
        c.V0 = 2148139008U;
        c.V0 = c.V0 + 28608U;
        m.WriteU32(c.SP + 16U, c.V0);
        c.V0 = 2148139008U;
        c.V0 = c.V0 + 28672U;
        m.WriteU32(c.SP + 20U, c.V0);
        c.V0 = c.S0 + 56U;
        m.WriteU32(c.SP + 24U, c.V0);
        c.V0 = c.S0 + 64U;
        m.WriteU32(c.SP + 28U, c.V0);
        c.V0 = 9U;
        m.WriteU32(c.SP + 32U, c.V0);
        // This return address lies past the first build inside the routine rather than at one of
        // the listed entries.
        c.RA = 2148029284U;
        Dispatcher.Call(c, m, InflateTableBuilder);
        c.V0 = m.ReadU32(c.S0);
        if (c.V0 != 0)
        {
            c.A0 = c.S0;
            m.WriteU32(c.A0 + 12U, c.S4);
            m.WriteU32(c.A0 + 16U, c.S5);
            m.WriteU32(c.A0 + 20U, c.S3);
            m.WriteU32(c.A0 + 24U, c.S1);
            m.WriteU32(c.A0 + 36U, c.S7);
            m.WriteU32(c.A0 + 40U, c.FP);
            m.WriteU32(c.A0 + 72U, c.S6);
            c.RA = 2148029332U;
            Dispatcher.Call(c, m, c.V0);
            c.S0 = c.V0;
            c.S4 = m.ReadU32(c.S0 + 12U);
            c.S5 = m.ReadU32(c.S0 + 16U);
            c.S3 = m.ReadU32(c.S0 + 20U);
            c.S1 = m.ReadU32(c.S0 + 24U);
            c.S7 = m.ReadU32(c.S0 + 36U);
            c.FP = m.ReadU32(c.S0 + 40U);
            c.S6 = m.ReadU32(c.S0 + 72U);
        }
        c.A0 = c.S0;
        c.A3 = 0U;
        c.V0 = 2148139008U;
        c.V0 = c.V0 + 28736U;
        m.WriteU32(c.SP + 16U, c.V0);
        c.V0 = 2148139008U;
        c.T0 = m.ReadU32(c.SP + 2600U);
        c.T1 = m.ReadU32(c.SP + 2604U);
        c.A2 = m.ReadU32(c.SP + 2596U);
        c.V0 = c.V0 + 28796U;
        m.WriteU32(c.SP + 20U, c.V0);
        c.V0 = c.S0 + 60U;
        m.WriteU32(c.SP + 24U, c.V0);
        c.V0 = c.S0 + 68U;
        m.WriteU32(c.SP + 28U, c.V0);
        c.V0 = 6U;
        m.WriteU32(c.SP + 32U, c.V0);
        // The second build's array comes from SP+2604, while the first build used SP+40 directly.
        c.A1 = c.T0 << 2;
        c.A1 = c.T1 + c.A1;
        c.RA = 2148030356U;
        Dispatcher.Call(c, m, InflateTableBuilder);
        c.V0 = m.ReadU32(c.S0);
        if (c.V0 != 0)
        {
            c.A0 = c.S0;
            m.WriteU32(c.A0 + 12U, c.S4);
            m.WriteU32(c.A0 + 16U, c.S5);
            m.WriteU32(c.A0 + 20U, c.S3);
            m.WriteU32(c.A0 + 24U, c.S1);
            m.WriteU32(c.A0 + 36U, c.S7);
            m.WriteU32(c.A0 + 40U, c.FP);
            m.WriteU32(c.A0 + 72U, c.S6);
            c.RA = 2148030404U;
            Dispatcher.Call(c, m, c.V0);
            c.S0 = c.V0;
            c.S4 = m.ReadU32(c.S0 + 12U);
            c.S5 = m.ReadU32(c.S0 + 16U);
            c.S3 = m.ReadU32(c.S0 + 20U);
            c.S1 = m.ReadU32(c.S0 + 24U);
            c.S7 = m.ReadU32(c.S0 + 36U);
            c.FP = m.ReadU32(c.S0 + 40U);
        }
        c.A0 = c.S0;
        m.WriteU32(c.S0 + 36U, c.S7);
        m.WriteU32(c.S0 + 40U, c.FP);
        m.WriteU32(c.S0 + 12U, c.S4);
        m.WriteU32(c.S0 + 16U, c.S5);
        m.WriteU32(c.S0 + 20U, c.S3);
        m.WriteU32(c.S0 + 24U, c.S1);
        c.RA = 2148030464U;
        Dispatcher.Call(c, m, InflateCodeDecoder);
        c.S7 = m.ReadU32(c.S0 + 36U);
        c.FP = m.ReadU32(c.S0 + 40U);
        c.S4 = m.ReadU32(c.S0 + 12U);
        c.S5 = m.ReadU32(c.S0 + 16U);
        c.S3 = m.ReadU32(c.S0 + 20U);
        c.S1 = m.ReadU32(c.S0 + 24U);
        // With a nonzero word at SP+2584 the routine returns through the epilogue; with zero it
        // dispatches on.
        c.T1 = m.ReadU32(c.SP + 2584U);
        if (c.T1 == 0)
        {
            c.S6 = c.S3 & 1U;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148027228U);
            return;
        }
        c.S6 = c.S3 & 1U;
        c.RA = m.ReadU32(c.SP + 2660U);
        c.FP = m.ReadU32(c.SP + 2656U);
        c.S7 = m.ReadU32(c.SP + 2652U);
        c.S6 = m.ReadU32(c.SP + 2648U);
        c.S5 = m.ReadU32(c.SP + 2644U);
        c.S4 = m.ReadU32(c.SP + 2640U);
        c.S3 = m.ReadU32(c.SP + 2636U);
        c.S2 = m.ReadU32(c.SP + 2632U);
        c.S1 = m.ReadU32(c.SP + 2628U);
        c.S0 = m.ReadU32(c.SP + 2624U);
        // The 2664 added back must equal the frame size reserved on entry, or the caller's SP
        // would be wrong.
        c.SP = c.SP + 2664U;
    }

    /// <summary>
    /// Starts at the first table build, with S0 and the working registers already in place; no hook
    /// check comes before it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80085318(CpuContext c, IMemory m)
    {
        c.A0 = c.S0;
        c.A1 = c.SP + 40U;
        c.A2 = m.ReadU32(c.SP + 2600U);
        c.V0 = m.ReadU32(c.S0 + 44U);
        c.A3 = 257U;
        m.WriteU32(c.S0 + 52U, c.V0);
        c.V0 = 2148139008U;
        c.V0 = c.V0 + 28608U;
        m.WriteU32(c.SP + 16U, c.V0);
        c.V0 = 2148139008U;
        c.V0 = c.V0 + 28672U;
        m.WriteU32(c.SP + 20U, c.V0);
        c.V0 = c.S0 + 56U;
        m.WriteU32(c.SP + 24U, c.V0);
        c.V0 = c.S0 + 64U;
        m.WriteU32(c.SP + 28U, c.V0);
        c.V0 = 9U;
        m.WriteU32(c.SP + 32U, c.V0);
        c.RA = 2148029284U;
        // A hook found after this build gets the registers as they stood before the build, since
        // the builder's results are in memory, not in S-registers.
        Dispatcher.Call(c, m, InflateTableBuilder);
        c.V0 = m.ReadU32(c.S0);
        if (c.V0 != 0)
        {
            c.A0 = c.S0;
            m.WriteU32(c.A0 + 12U, c.S4);
            m.WriteU32(c.A0 + 16U, c.S5);
            m.WriteU32(c.A0 + 20U, c.S3);
            m.WriteU32(c.A0 + 24U, c.S1);
            m.WriteU32(c.A0 + 36U, c.S7);
            m.WriteU32(c.A0 + 40U, c.FP);
            m.WriteU32(c.A0 + 72U, c.S6);
            c.RA = 2148029332U;
            Dispatcher.Call(c, m, c.V0);
            c.S0 = c.V0;
            c.S4 = m.ReadU32(c.S0 + 12U);
            c.S5 = m.ReadU32(c.S0 + 16U);
            c.S3 = m.ReadU32(c.S0 + 20U);
            c.S1 = m.ReadU32(c.S0 + 24U);
            c.S7 = m.ReadU32(c.S0 + 36U);
            c.FP = m.ReadU32(c.S0 + 40U);
            c.S6 = m.ReadU32(c.S0 + 72U);
        }
        c.A0 = c.S0;
        c.A3 = 0U;
        c.V0 = 2148139008U;
        c.V0 = c.V0 + 28736U;
        m.WriteU32(c.SP + 16U, c.V0);
        c.V0 = 2148139008U;
        c.T0 = m.ReadU32(c.SP + 2600U);
        c.T1 = m.ReadU32(c.SP + 2604U);
        c.A2 = m.ReadU32(c.SP + 2596U);
        c.V0 = c.V0 + 28796U;
        m.WriteU32(c.SP + 20U, c.V0);
        c.V0 = c.S0 + 60U;
        m.WriteU32(c.SP + 24U, c.V0);
        c.V0 = c.S0 + 68U;
        m.WriteU32(c.SP + 28U, c.V0);
        c.V0 = 6U;
        m.WriteU32(c.SP + 32U, c.V0);
        // Same derivation as in the other entries: the second array pointer is count * 4 bytes
        // past the base stored at SP+2604.
        c.A1 = c.T0 << 2;
        c.A1 = c.T1 + c.A1;
        c.RA = 2148030356U;
        Dispatcher.Call(c, m, InflateTableBuilder);
        c.V0 = m.ReadU32(c.S0);
        if (c.V0 != 0)
        {
            c.A0 = c.S0;
            m.WriteU32(c.A0 + 12U, c.S4);
            m.WriteU32(c.A0 + 16U, c.S5);
            m.WriteU32(c.A0 + 20U, c.S3);
            m.WriteU32(c.A0 + 24U, c.S1);
            m.WriteU32(c.A0 + 36U, c.S7);
            m.WriteU32(c.A0 + 40U, c.FP);
            m.WriteU32(c.A0 + 72U, c.S6);
            c.RA = 2148030404U;
            Dispatcher.Call(c, m, c.V0);
            c.S0 = c.V0;
            c.S4 = m.ReadU32(c.S0 + 12U);
            c.S5 = m.ReadU32(c.S0 + 16U);
            c.S3 = m.ReadU32(c.S0 + 20U);
            c.S1 = m.ReadU32(c.S0 + 24U);
            c.S7 = m.ReadU32(c.S0 + 36U);
            c.FP = m.ReadU32(c.S0 + 40U);
        }
        c.A0 = c.S0;
        m.WriteU32(c.S0 + 36U, c.S7);
        m.WriteU32(c.S0 + 40U, c.FP);
        m.WriteU32(c.S0 + 12U, c.S4);
        m.WriteU32(c.S0 + 16U, c.S5);
        m.WriteU32(c.S0 + 20U, c.S3);
        m.WriteU32(c.S0 + 24U, c.S1);
        c.RA = 2148030464U;
        // The decoder sees S0 as its only register argument; its other inputs are the block words
        // written just above.
        Dispatcher.Call(c, m, InflateCodeDecoder);
        c.S7 = m.ReadU32(c.S0 + 36U);
        c.FP = m.ReadU32(c.S0 + 40U);
        c.S4 = m.ReadU32(c.S0 + 12U);
        c.S5 = m.ReadU32(c.S0 + 16U);
        c.S3 = m.ReadU32(c.S0 + 20U);
        c.S1 = m.ReadU32(c.S0 + 24U);
        // Both exits compute S6 from S3 first, so S6 ends up as S3's low bit on the dispatch path.
        c.T1 = m.ReadU32(c.SP + 2584U);
        if (c.T1 == 0)
        {
            c.S6 = c.S3 & 1U;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148027228U);
            return;
        }
        c.S6 = c.S3 & 1U;
        c.RA = m.ReadU32(c.SP + 2660U);
        c.FP = m.ReadU32(c.SP + 2656U);
        c.S7 = m.ReadU32(c.SP + 2652U);
        c.S6 = m.ReadU32(c.SP + 2648U);
        c.S5 = m.ReadU32(c.SP + 2644U);
        c.S4 = m.ReadU32(c.SP + 2640U);
        c.S3 = m.ReadU32(c.SP + 2636U);
        c.S2 = m.ReadU32(c.SP + 2632U);
        c.S1 = m.ReadU32(c.SP + 2628U);
        c.S0 = m.ReadU32(c.SP + 2624U);
        // After this the caller resumes with its own SP; the locals at SP+2584..SP+2604 are no
        // longer part of any frame.
        c.SP = c.SP + 2664U;
    }
}
