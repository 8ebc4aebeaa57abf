/*
 * Zeroes a run of 32-bit words, then runs shared code that either sends control elsewhere while
 * the index in $s2 is below a stack-held limit, or calls the table builder twice and the decoder
 * once. Each of those three calls is preceded by an optional callback on the state block at $s0.
 * Live registers are copied into that block around each dispatched call. When the stack word at
 * SP+2584 is nonzero, the routine restores its saved registers and pops its 2664-byte frame.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class GranTurismo2
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_800851E4(CpuContext c, IMemory m)
    {
        do
        {
            // [800851e4] sw $zero, 0x0($v0)
            m.WriteU32(c.V0, 0u);
            // [800851e8] addiu $v0, $v0, 0x4
            c.V0 = c.V0 + 4u;
            // [800851ec] addiu $a1, $a1, 0x4
            c.A1 = c.A1 + 4u;
            // [800851f0] addiu $v1, $v1, -0x1
            c.V1 = c.V1 - 1u;
            // [800851f4] bne $v1, $a0, 0x800851E4
            if (c.V1 == c.A0) {
                break;
            }
            // [800851f8] addiu $s2, $s2, 0x1
            c.S2 = c.S2 + 1u;
            // Interrupts are polled on each repeat, but not on the pass that exits.
            Irq.Poll(c, m);
        }         while (true);
        // [800851fc] addiu $s2, $s2, 0x1
        c.S2 = c.S2 + 1u;
        // [80085200] addiu $a3, $zero, 0x0
        c.A3 = 0u;
        FinishCodeLengthClear(c, m);
    }

    // Shared continuation once the code length table has been cleared:
    // builds both decoding tables and either decodes or returns to the caller.
    private static void FinishCodeLengthClear(CpuContext c, IMemory m)
    {
        c.T1 = m.ReadU32(c.SP + 2592u);
        // This is a signed comparison: while $s2 is still below the limit at SP+2592, control goes
        // to another block and no tables are built.
        c.V0 = (uint)((int)c.S2 < (int)c.T1 ? 1 : 0);
        if (c.V0 != 0u) {
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148028340u);
            return;
        }

        CallStreamHook_800851E4(c, m, 2148029176u, true);
        c.A0 = c.S0;
        c.A1 = c.SP + 40u;
        c.A2 = m.ReadU32(c.SP + 2600u);
        c.V0 = m.ReadU32(c.S0 + 44u);
        c.A3 = 257u;
        m.WriteU32(c.S0 + 52u, c.V0);
        c.V0 = 2148139008u;
        c.V0 = c.V0 + 28608u;
        // The words at SP+16 through SP+32 are the fifth to ninth arguments under the MIPS calling
        // convention, because only four fit in $a0-$a3.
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

        CallStreamHook_800851E4(c, m, 2148029332u, true);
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
        // $a1 points that many words past the array base held at SP+2604: a count of 3 at SP+2600
        // gives the base plus 12 bytes.
        c.A1 = c.T0 << 2;
        c.A1 = c.T1 + c.A1;
        c.RA = 2148030356u;
        Dispatcher.Call(c, m, InflateTableBuilder);

        CallStreamHook_800851E4(c, m, 2148030404u, false);
        c.A0 = c.S0;
        // The decoder works on the block's copies of these registers, and the reloads after the
        // call pick up whatever it changed.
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

        c.T1 = m.ReadU32(c.SP + 2584u);
        c.S6 = c.S3 & 1u;
        if (c.T1 == 0u) {
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148027228u);
            return;
        }

        // Reloads the callee-saved registers and the return address from the frame, then releases
        // its 2664 bytes.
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

    // Calls the optional callback held in the state block at $s0, saving the
    // working registers into the block before and reloading them afterwards.
    private static void CallStreamHook_800851E4(CpuContext c, IMemory m, uint returnAddress, bool reloadS6)
    {
        c.V0 = m.ReadU32(c.S0);
        c.A0 = c.S0;
        // A zero word at offset 0 means there is no callback, and every register is left
        // unchanged.
        if (c.V0 == 0u) {
            return;
        }
        m.WriteU32(c.A0 + 12u, c.S4);
        m.WriteU32(c.A0 + 16u, c.S5);
        m.WriteU32(c.A0 + 20u, c.S3);
        m.WriteU32(c.A0 + 24u, c.S1);
        m.WriteU32(c.A0 + 36u, c.S7);
        m.WriteU32(c.A0 + 40u, c.FP);
        m.WriteU32(c.A0 + 72u, c.S6);
        c.RA = returnAddress;
        Dispatcher.Call(c, m, c.V0);
        // All the reloads below read through the pointer the callback returns.
        c.S0 = c.V0;
        c.S4 = m.ReadU32(c.S0 + 12u);
        c.S5 = m.ReadU32(c.S0 + 16u);
        c.S3 = m.ReadU32(c.S0 + 20u);
        c.S1 = m.ReadU32(c.S0 + 24u);
        c.S7 = m.ReadU32(c.S0 + 36u);
        c.FP = m.ReadU32(c.S0 + 40u);
        if (reloadS6) {
            c.S6 = m.ReadU32(c.S0 + 72u);
        }
    }
}
