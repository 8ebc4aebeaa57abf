/*
 * Three entry points into one routine that runs on the guest registers in CpuContext and guest
 * memory in IMemory. Each entry starts at a later step. entry_800850F0 first merges a shifted
 * 16-bit word into S3, entry_80085100 starts at the word-fill loop, and entry_80085120 starts
 * inside that loop. All three then share the same tail: fill a run of table words, then either
 * jump back to 0x80084FB4 while S2 is below a limit, or call 0x80083E00 twice and 0x80084364 once
 * on the block at S0. The routine ends by jumping to 0x80084B5C, or by restoring saved registers
 * and releasing its 2664-byte stack frame.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Full entry: reads the halfword at S4, moves S4 past it, shifts it left by S1 and ORs it into
    /// S3, then runs the fill-and-call sequence that the two later entries share.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_800850F0(CpuContext c, IMemory m)
    {
        c.V0 = (uint)m.ReadU16(c.S4);
        c.S4 = c.S4 + 2u;
        // Only the low five bits of S1 count, so S1 = 35 shifts by 3.
        c.V0 = c.V0 << ((int)c.S1 & 31);
        c.S3 = c.S3 | c.V0;
        // V1 starts at S6+2 and counts down to 0xFFFFFFFF, so the loop stores S6+3 words; e.g. S6
        // = 0 gives V1 = 2, 1, 0 and three stores. When S6+2 already equals 0xFFFFFFFF, the loop
        // is skipped and no word is written.
        c.V1 = c.S6 + 2u;
        c.T1 = uint.MaxValue;
        if (c.V1 == c.T1)
        {
            c.V0 = c.S2 << 2;
        }
        else
        {
            c.V0 = c.S2 << 2;
            c.A0 = c.T1;
            // The destination is the table whose base is held at SP+2604, indexed by S2, so the
            // first store lands at base + S2*4.
            c.T0 = m.ReadU32(c.SP + 2604u);
            c.V0 = c.V0 + c.T0;
            while (true)
            {
                // Every store writes the same A3 value.
                m.WriteU32(c.V0, c.A3);
                c.V0 = c.V0 + 4u;
                c.A1 = c.A1 + 4u;
                c.V1 = c.V1 - 1u;
                if (c.V1 == c.A0)
                {
                    break;
                }
                // S2 rises once per store except the last, and the increment after the loop covers
                // that one, so S2 ends S6+3 higher.
                c.S2 = c.S2 + 1u;
                // Interrupts are polled on each pass back through the loop, so they still get
                // serviced during a long fill.
                Irq.Poll(c, m);
            }
            c.S2 = c.S2 + 1u;
        }
        // This is a signed compare of S2 against the limit at SP+2592. While S2 is still below it,
        // control jumps back to 0x80084FB4 and this method returns without running the rest.
        c.T1 = m.ReadU32(c.SP + 2592u);
        c.V0 = (uint)((int)c.S2 < (int)c.T1 ? 1 : 0);
        if (c.V0 != 0u)
        {
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80084FB4u);
            return;
        }
        // A nonzero first word in the block at S0 is called as a function. S4, S5, S3, S1, S7, FP
        // and S6 are saved into the block at offsets 12 to 72 before the call. Afterwards they are
        // reloaded from the block address returned in V0, so register state follows whichever
        // block the callee hands back.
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
            // RA is set to the guest return address before each Dispatcher.Call that is expected
            // to come back here; the jumps that end the method leave RA alone.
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
        // The word at S0+44 is copied to S0+52 before the first call to 0x80083E00.
        c.V0 = m.ReadU32(c.S0 + 44u);
        // First call to 0x80083E00 takes these arguments: A0 is the block, A1 is SP+40, A2 is the
        // word at SP+2600 and A3 is 257. Five more go in the stack slots at SP+16 to SP+32: two
        // constant addresses, the block fields at S0+56 and S0+64, and 9.
        c.A3 = 257u;
        m.WriteU32(c.S0 + 52u, c.V0);
        // 2148139008 is 0x800A0000, so this sum and the next give 0x800A6FC0 and 0x800A7000.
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
        c.RA = 0x80085364u;
        Dispatcher.Call(c, m, 0x80083E00u);
        // This repeats the callback check, now with return address 0x80085394, because the call
        // just made may have set the block's first word.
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
        // Second call to 0x80083E00 has A3 = 0, A2 taken from SP+2596, and stack arguments
        // 0x800A7040, 0x800A707C, S0+60, S0+68 and 6.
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
        // A1 is the table base at SP+2604 plus four times the word at SP+2600. For example, base
        // 0x1000 and 10 give 0x1028, the word after the first ten entries.
        c.A1 = c.T0 << 2;
        c.A1 = c.T1 + c.A1;
        c.RA = 0x80085794u;
        Dispatcher.Call(c, m, 0x80083E00u);
        // Same callback check again. S6 is left out of this reload because it is overwritten from
        // S3 before any later read.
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
        // 0x80084364 receives the block in A0, so the six live registers are stored into it first
        // and reloaded afterwards, keeping the register and block copies in step.
        c.A0 = c.S0;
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
        // When the word at SP+2584 is zero, S6 takes the low bit of S3 and control jumps back to
        // 0x80084B5C; otherwise the routine finishes below.
        c.T1 = m.ReadU32(c.SP + 2584u);
        if (c.T1 == 0u)
        {
            c.S6 = c.S3 & 1u;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80084B5Cu);
            return;
        }
        c.S6 = c.S3 & 1u;
        // Restores RA, FP and S0 to S7 from the frame at SP+2624 to SP+2660 and drops the
        // 2664-byte frame, leaving RA as the caller's return address.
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

    /// <summary>
    /// Enters at the fill loop. It works like entry_800850F0 without the halfword read, so S3, S4
    /// and V0 arrive unchanged from the caller.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80085100(CpuContext c, IMemory m)
    {
        // Same count setup as the full entry: S6+3 stores, or none when S6+2 is 0xFFFFFFFF.
        c.V1 = c.S6 + 2u;
        c.T1 = uint.MaxValue;
        if (c.V1 == c.T1)
        {
            c.V0 = c.S2 << 2;
        }
        else
        {
            c.V0 = c.S2 << 2;
            c.A0 = c.T1;
            // The base at SP+2604 plus S2*4 gives the first destination word.
            c.T0 = m.ReadU32(c.SP + 2604u);
            c.V0 = c.V0 + c.T0;
            while (true)
            {
                m.WriteU32(c.V0, c.A3);
                c.V0 = c.V0 + 4u;
                c.A1 = c.A1 + 4u;
                c.V1 = c.V1 - 1u;
                if (c.V1 == c.A0)
                {
                    break;
                }
                c.S2 = c.S2 + 1u;
                Irq.Poll(c, m);
            }
            c.S2 = c.S2 + 1u;
        }
        // While S2 is below the signed limit at SP+2592, control goes back to 0x80084FB4 after an
        // interrupt poll.
        c.T1 = m.ReadU32(c.SP + 2592u);
        c.V0 = (uint)((int)c.S2 < (int)c.T1 ? 1 : 0);
        if (c.V0 != 0u)
        {
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80084FB4u);
            return;
        }
        // The optional callback through the block's first word; registers are saved before it and
        // reloaded from the returned block.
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
        // Same first 0x80083E00 call: 257 in A3 and nine as the last stack argument.
        c.A0 = c.S0;
        c.A1 = c.SP + 40u;
        c.A2 = m.ReadU32(c.SP + 2600u);
        c.V0 = m.ReadU32(c.S0 + 44u);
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
        // Same second 0x80083E00 call, which uses the table slice starting after the first SP+2600
        // entries.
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
        c.A1 = c.T0 << 2;
        c.A1 = c.T1 + c.A1;
        c.RA = 0x80085794u;
        Dispatcher.Call(c, m, 0x80083E00u);
        // After this callback, S6 is not reloaded because it is replaced from S3 below.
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
        // Registers are synced into the block around the call to 0x80084364.
        c.A0 = c.S0;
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
        // A zero at SP+2584 continues at 0x80084B5C; any other value unwinds the frame.
        c.T1 = m.ReadU32(c.SP + 2584u);
        if (c.T1 == 0u)
        {
            c.S6 = c.S3 & 1u;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80084B5Cu);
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

    /// <summary>
    /// Enters inside the loop. V0, A3, V1 and A0 must already hold the destination, the fill value,
    /// the countdown and the 0xFFFFFFFF end marker. The first store happens with no zero-length
    /// check, unlike the two earlier entries.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80085120(CpuContext c, IMemory m)
    {
        // Each pass stores A3, steps V0 and A1 by four, and stops once V1 reaches A0.
        while (true)
        {
            m.WriteU32(c.V0, c.A3);
            c.V0 = c.V0 + 4u;
            c.A1 = c.A1 + 4u;
            c.V1 = c.V1 - 1u;
            if (c.V1 == c.A0)
            {
                break;
            }
            c.S2 = c.S2 + 1u;
            Irq.Poll(c, m);
        }
        // This covers the final store that the loop body skipped, so S2 ends one past the last
        // index written.
        c.S2 = c.S2 + 1u;
        // Loops back to 0x80084FB4 while S2 is signed-below the limit at SP+2592.
        c.T1 = m.ReadU32(c.SP + 2592u);
        c.V0 = (uint)((int)c.S2 < (int)c.T1 ? 1 : 0);
        if (c.V0 != 0u)
        {
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80084FB4u);
            return;
        }
        // Callback through the block's first word, with S registers saved before it and reloaded
        // after from the block it returns.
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
        // First call to 0x80083E00, after copying S0+44 to S0+52.
        c.A0 = c.S0;
        c.A1 = c.SP + 40u;
        c.A2 = m.ReadU32(c.SP + 2600u);
        c.V0 = m.ReadU32(c.S0 + 44u);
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
        // Second call to 0x80083E00, with A1 set from the table base plus four times the word at
        // SP+2600.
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
        c.A1 = c.T0 << 2;
        c.A1 = c.T1 + c.A1;
        c.RA = 0x80085794u;
        Dispatcher.Call(c, m, 0x80083E00u);
        // After this callback check, S6 is not reloaded because it is about to be replaced.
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
        // Registers are synced into the block around the call to 0x80084364.
        c.A0 = c.S0;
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
        // A zero at SP+2584 continues at 0x80084B5C; any other value falls through to the frame
        // restore.
        c.T1 = m.ReadU32(c.SP + 2584u);
        if (c.T1 == 0u)
        {
            c.S6 = c.S3 & 1u;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80084B5Cu);
            return;
        }
        c.S6 = c.S3 & 1u;
        // Restores the saved registers and the 2664-byte frame before returning.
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
