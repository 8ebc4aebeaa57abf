/*
 * Reads bit fields from a bit buffer refilled 16 bits at a time and zero-fills runs of table
 * entries. Once enough entries are filled, it builds two tables and runs a decoder through
 * dispatched calls. Both entry points end in ClearRun and then FinishBlock. Stream state lives in
 * a structure at S0. SaveStream and LoadStream copy it out of and back into registers around each
 * dispatched call, and the address each call returns in V0 replaces S0. Fixed SP offsets hold
 * counts, the table base and a spilled A1.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80085140(CpuContext c, IMemory m)
        {
            c.V0 = 17u;
            // The field is taken before DropBits shifts S3. For example, low seven bits of 5 with
            // ClearRun(10) zero 16 words.
            c.S6 = c.S3 & 127u;
            // Any V1 other than 17 takes the seven-bit field and the longer run.
            if (c.V1 != c.V0)
            {
                DropBits(c, m, 7, 2148028996u);
                ClearRun(c, m, 10u);
            }
            else
            {
                // Three-bit field values 0 to 7 give runs of 3 to 10 zeroed words.
                c.S6 = c.S3 & 7u;
                DropBits(c, m, 3, 2148028816u);
                ClearRun(c, m, 2u);
            }
            FinishBlock(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80085190(CpuContext c, IMemory m)
        {
            // Restarts from the structure address the input callback returned in V0, reloading
            // fields and A1 before the halfword refill.
            c.S0 = c.V0;
            LoadStream(c, m, true);
            c.A1 = m.ReadU32(c.SP + 2612u);
            AppendHalfword(c, m);
            ClearRun(c, m, 2u);
            FinishBlock(c, m);
        }

        private static void SaveStream(CpuContext c, IMemory m, bool withValue)
        {
            // S4 is the read pointer, S5 the end compared in DropBits, S3 the bit buffer and S1
            // its bit count.
            m.WriteU32(c.S0 + 12u, c.S4);
            m.WriteU32(c.S0 + 16u, c.S5);
            m.WriteU32(c.S0 + 20u, c.S3);
            m.WriteU32(c.S0 + 24u, c.S1);
            m.WriteU32(c.S0 + 36u, c.S7);
            m.WriteU32(c.S0 + 40u, c.FP);
            if (withValue)
            {
                m.WriteU32(c.S0 + 72u, c.S6);
            }
        }

        private static void LoadStream(CpuContext c, IMemory m, bool withValue)
        {
            c.S4 = m.ReadU32(c.S0 + 12u);
            c.S5 = m.ReadU32(c.S0 + 16u);
            c.S3 = m.ReadU32(c.S0 + 20u);
            c.S1 = m.ReadU32(c.S0 + 24u);
            c.S7 = m.ReadU32(c.S0 + 36u);
            c.FP = m.ReadU32(c.S0 + 40u);
            if (withValue)
            {
                c.S6 = m.ReadU32(c.S0 + 72u);
            }
        }

        private static void AppendHalfword(CpuContext c, IMemory m)
        {
            c.V0 = (uint)m.ReadU16(c.S4);
            c.S4 = c.S4 + 2u;
            // Shifting by the current count puts the new 16 bits above the bits still held.
            c.V0 = c.V0 << ((int)c.S1 & 31);
            c.S3 = c.S3 | c.V0;
        }

        private static void DropBits(CpuContext c, IMemory m, int count, uint resumeAddress)
        {
            // For example, S1 = 3 and count = 7 give -4, so 16 is added to make 12 and a halfword
            // is appended at bit 12.
            c.S1 = c.S1 - (uint)count;
            c.S3 = c.S3 >> count;
            if ((int)c.S1 < 0)
            {
                c.S1 = c.S1 + 16u;
                // With input used up, the function pointer at S0+4 is called with A0 = S0, and A1
                // is kept in SP+2612 across the call.
                if (c.S4 == c.S5)
                {
                    c.V0 = m.ReadU32(c.S0 + 4u);
                    c.A0 = c.S0;
                    SaveStream(c, m, true);
                    m.WriteU32(c.SP + 2612u, c.A1);
                    c.RA = resumeAddress;
                    Dispatcher.Call(c, m, c.V0);
                    c.S0 = c.V0;
                    LoadStream(c, m, true);
                    c.A1 = m.ReadU32(c.SP + 2612u);
                }
                AppendHalfword(c, m);
            }
        }

        private static void ClearRun(CpuContext c, IMemory m, uint extra)
        {
            // Writes S6+extra+1 words starting at entry S2 of the table whose base is at SP+2604.
            // A sum that wraps to all ones writes nothing.
            c.V1 = c.S6 + extra;
            c.T1 = uint.MaxValue;
            c.V0 = c.S2 << 2;
            if (c.V1 != c.T1)
            {
                c.A0 = c.T1;
                c.T0 = m.ReadU32(c.SP + 2604u);
                c.V0 = c.V0 + c.T0;
                while (true)
                {
                    m.WriteU32(c.V0, 0u);
                    c.V0 = c.V0 + 4u;
                    // A1 advances in step with the write pointer.
                    c.A1 = c.A1 + 4u;
                    c.V1 = c.V1 - 1u;
                    if (c.V1 == c.A0)
                    {
                        break;
                    }
                    c.S2 = c.S2 + 1u;
                    Irq.Poll(c, m);
                }
                // S2 rises once per written word, the last increment falling outside the loop.
                c.S2 = c.S2 + 1u;
            }
            c.A3 = 0u;
        }

        private static void CallStreamHook(CpuContext c, IMemory m, uint resumeAddress, bool reloadValue)
        {
            // The hook pointer is at offset 0, and zero skips the call.
            c.V0 = m.ReadU32(c.S0);
            c.A0 = c.S0;
            if (c.V0 != 0u)
            {
                SaveStream(c, m, true);
                c.RA = resumeAddress;
                Dispatcher.Call(c, m, c.V0);
                c.S0 = c.V0;
                LoadStream(c, m, reloadValue);
            }
            c.A0 = c.S0;
        }

        private static void FinishBlock(CpuContext c, IMemory m)
        {
            c.T1 = m.ReadU32(c.SP + 2592u);
            // Signed compare: while S2 is below the count at SP+2592, control dispatches back to
            // read more entries.
            c.V0 = (uint)((int)c.S2 < (int)c.T1 ? 1 : 0);
            if (c.V0 != 0u)
            {
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 2148028340u);
                return;
            }

            CallStreamHook(c, m, 2148029176u, true);
            c.A1 = c.SP + 40u;
            c.A2 = m.ReadU32(c.SP + 2600u);
            // S0+44 is copied into S0+52 before the first build.
            c.V0 = m.ReadU32(c.S0 + 44u);
            c.A3 = 257u;
            m.WriteU32(c.S0 + 52u, c.V0);
            c.V0 = 2148139008u + 28608u;
            m.WriteU32(c.SP + 16u, c.V0);
            c.V0 = 2148139008u + 28672u;
            m.WriteU32(c.SP + 20u, c.V0);
            c.V0 = c.S0 + 56u;
            m.WriteU32(c.SP + 24u, c.V0);
            c.V0 = c.S0 + 64u;
            m.WriteU32(c.SP + 28u, c.V0);
            c.V0 = 9u;
            m.WriteU32(c.SP + 32u, c.V0);
            c.RA = 2148029284u;
            Dispatcher.Call(c, m, InflateTableBuilder);

            CallStreamHook(c, m, 2148029332u, true);
            c.A3 = 0u;
            c.V0 = 2148139008u + 28736u;
            m.WriteU32(c.SP + 16u, c.V0);
            c.T0 = m.ReadU32(c.SP + 2600u);
            c.T1 = m.ReadU32(c.SP + 2604u);
            c.A2 = m.ReadU32(c.SP + 2596u);
            c.V0 = 2148139008u + 28796u;
            m.WriteU32(c.SP + 20u, c.V0);
            c.V0 = c.S0 + 60u;
            m.WriteU32(c.SP + 24u, c.V0);
            c.V0 = c.S0 + 68u;
            m.WriteU32(c.SP + 28u, c.V0);
            c.V0 = 6u;
            m.WriteU32(c.SP + 32u, c.V0);
            // The second table starts SP+2600 words past the table base, right after the first
            // table's entries.
            c.A1 = c.T1 + (c.T0 << 2);
            c.RA = 2148030356u;
            Dispatcher.Call(c, m, InflateTableBuilder);

            // S6 is neither reloaded nor saved around the decoder call.
            CallStreamHook(c, m, 2148030404u, false);
            SaveStream(c, m, false);
            c.RA = 2148030464u;
            Dispatcher.Call(c, m, InflateCodeDecoder);
            LoadStream(c, m, false);

            c.T1 = m.ReadU32(c.SP + 2584u);
            c.S6 = c.S3 & 1u;
            // A zero at SP+2584 dispatches onward; otherwise the frame is unwound.
            if (c.T1 == 0u)
            {
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 2148027228u);
                return;
            }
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
            // Frees the 2664-byte frame after restoring S0–S7, FP and RA from its top.
            c.SP = c.SP + 2664u;
        }
    }
}
