/*
 * Decodes stored and fixed-code blocks using a state record addressed by S0 and a bit buffer kept
 * in registers. S3 holds the bits, S1 a bit count, S4 and S5 the input position and end, and S7
 * and FP the output position and limit. SaveState copies these registers into the record before
 * each indirect callback. LoadState reads them back from the record pointer the callback returns.
 * entry_80085404 picks the block path, entry_8008544C resumes the stored path after an alignment
 * refill, and both end in FinishBlock_80085404.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class GranTurismo2 {

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80085404(CpuContext c, IMemory m) {
        // S2 selects the path: 0 copies a stored block, 1 builds the fixed tables, and any other
        // value goes straight to FinishBlock_80085404.
        if (c.S2 != 0u) {
            c.V0 = 1u;
            if (c.S2 != c.V0) {
                c.A0 = 8u;
            } else {
                c.A0 = 8u;
                BuildFixedTables(c, m);
            }
        } else {
            c.V0 = 1u;
            // Dropping S1 & 7 bits skips the rest of the partly read byte, so the stored length
            // starts on a byte boundary; with S1 = 11, three bits are dropped.
            c.V0 = c.S1 & 7u;
            // 0x8008544C is the return address given to the refill callback; entry_8008544C at
            // that address repeats the reload and halfword merge that DropBits would do after the
            // callback.
            DropBits(c, m, c.V0, 0x8008544Cu, false);
            CopyStoredBlock(c, m);
        }
        FinishBlock_80085404(c, m);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8008544C(CpuContext c, IMemory m) {
        // V0 is the record pointer returned by the refill callback; the bit count saved in the
        // record already includes the +16 adjustment.
        c.S0 = c.V0;
        LoadState(c, m, false);
        MergeNextHalfword(c, m);
        CopyStoredBlock(c, m);
        FinishBlock_80085404(c, m);
    }

    // Stored block: reads the length and its complement, then copies that many bytes to the output.
    private static void CopyStoredBlock(CpuContext c, IMemory m) {
        // The low 16 bits give the length, saved at SP+0xa20 as the copy counter. The next 16 bits
        // are then taken into S6 and dropped.
        c.S6 = c.S3 & 0xffffu;
        DropBits(c, m, 16u, 0x800854B8u, true);
        m.WriteU32(c.SP + 0xa20u, c.S6);
        c.S6 = c.S3 & 0xffffu;
        DropBits(c, m, 16u, 0x8008552Cu, true);

        c.T0 = m.ReadU32(c.SP + 0xa20u);
        c.T1 = uint.MaxValue;
        // The counter is decremented before the test, so a length of 0 gives 0xFFFFFFFF and
        // returns with nothing written. For length 3 the loop writes three bytes and stops when
        // the counter goes from 0 to 0xFFFFFFFF.
        c.T0 -= 1u;
        m.WriteU32(c.SP + 0xa20u, c.T0);
        if (c.T0 == c.T1) {
            return;
        }
        c.S2 = c.T1;
        while (true) {
            c.A0 = c.S0;
            // The callback comes from record offset 0x1c and gets the state saved with S6; its
            // return value replaces S0.
            if (c.S7 == c.FP) {
                // Output window full: let the flush callback drain it.
                c.V0 = m.ReadU32(c.S0 + 0x1cu);
                SaveState(c, m, true);
                c.RA = 0x800855A0u;
                Dispatcher.Call(c, m, c.V0);
                c.S0 = c.V0;
                LoadState(c, m, false);
            }
            // Each byte is taken eight bits at a time from the bit buffer, so S3 and S1 stay in
            // step with the input.
            c.S6 = c.S3 & 0xffu;
            DropBits(c, m, 8u, 0x800855FCu, true);
            m.WriteU8(c.S7, (byte)c.S6);
            c.T0 = m.ReadU32(c.SP + 0xa20u);
            c.S7 += 1u;
            c.T0 -= 1u;
            if (c.T0 == c.S2) {
                break;
            }
            m.WriteU32(c.SP + 0xa20u, c.T0);
            Irq.Poll(c, m);
        }
        m.WriteU32(c.SP + 0xa20u, c.T0);
    }

    // Fixed block: fills the literal/length and distance code lengths and builds both tables.
    private static void BuildFixedTables(CpuContext c, IMemory m) {
        // Code lengths go into 32-bit words of a stack array based at SP+0x518. This loop fills
        // indices 143 down to 0 with A0, which entry_80085404 set to 8.
        c.S2 = 143u;
        c.V0 = m.ReadU32(c.S0 + 0x2cu);
        c.V1 = c.SP + 0x754u;
        m.WriteU32(c.S0 + 0x34u, c.V0);
        while (true) {
            m.WriteU32(c.V1, c.A0);
            c.S2 -= 1u;
            if ((int)c.S2 < 0) {
                break;
            }
            c.V1 -= 4u;
            Irq.Poll(c, m);
        }
        c.V1 -= 4u;

        // Indices 144 to 255 get 9. FillCodeLengths then continues from S2 = 256: 7 up to index
        // 279 and 8 up to 287, giving 288 entries.
        c.S2 = 144u;
        c.A0 = 9u;
        c.V1 = c.SP + 0x758u;
        while (true) {
            m.WriteU32(c.V1, c.A0);
            c.S2 += 1u;
            c.V0 = (uint)((int)c.S2 < 256 ? 1 : 0);
            if (c.V0 == 0u) {
                break;
            }
            c.V1 += 4u;
            Irq.Poll(c, m);
        }
        c.V1 += 4u;

        FillCodeLengths(c, m, 7u, 280);
        FillCodeLengths(c, m, 8u, 288);

        // Thirty words, from SP+0x998 up to SP+0xa0c, are set to 5 for the second table.
        c.V1 = 5u;
        c.S2 = 29u;
        c.V0 = c.SP + 0xa0cu;
        while (true) {
            m.WriteU32(c.V0, c.V1);
            c.S2 -= 1u;
            if ((int)c.S2 < 0) {
                break;
            }
            c.V0 -= 4u;
            Irq.Poll(c, m);
        }
        c.V0 -= 4u;

        // 0x80083E00 is called once per table. A1 to A3 carry the length array, its entry count,
        // and 257 or 0. Five stack words follow: two addresses near 0x800A0000, record fields
        // 0x38/0x40 or 0x3c/0x44, and 7 or 5.
        c.A0 = c.S0;
        c.A1 = c.SP + 0x518u;
        c.A2 = 288u;
        c.A3 = 257u;
        c.V0 = 0x800A0000u + 0x6fc0u;
        m.WriteU32(c.SP + 0x10u, c.V0);
        c.V0 = 0x800A0000u + 0x7000u;
        m.WriteU32(c.SP + 0x14u, c.V0);
        c.V0 = c.S0 + 0x38u;
        m.WriteU32(c.SP + 0x18u, c.V0);
        c.V0 = c.S0 + 0x40u;
        m.WriteU32(c.SP + 0x1cu, c.V0);
        c.V0 = 7u;
        m.WriteU32(c.SP + 0x20u, c.V0);
        c.RA = 0x8008574Cu;
        Dispatcher.Call(c, m, 0x80083E00u);

        c.A0 = c.S0;
        c.A1 = c.SP + 0x998u;
        c.A2 = 30u;
        c.A3 = 0u;
        c.V0 = 0x800A0000u + 0x7040u;
        m.WriteU32(c.SP + 0x10u, c.V0);
        c.V0 = 0x800A0000u + 0x707cu;
        m.WriteU32(c.SP + 0x14u, c.V0);
        c.V0 = c.S0 + 0x3cu;
        m.WriteU32(c.SP + 0x18u, c.V0);
        c.V0 = c.S0 + 0x44u;
        m.WriteU32(c.SP + 0x1cu, c.V0);
        c.V0 = 5u;
        m.WriteU32(c.SP + 0x20u, c.V0);
        c.RA = 0x80085794u;
        Dispatcher.Call(c, m, 0x80083E00u);

        // A nonzero word at record offset 0 is called with the full state saved, including S6.
        c.V0 = m.ReadU32(c.S0);
        c.A0 = c.S0;
        if (c.V0 != 0u) {
            SaveState(c, m, true);
            c.RA = 0x800857C4u;
            Dispatcher.Call(c, m, c.V0);
            c.S0 = c.V0;
            LoadState(c, m, false);
        }

        // S0 is not replaced after this call, so the state is reloaded from the same record.
        c.A0 = c.S0;
        SaveState(c, m, false);
        c.RA = 0x80085800u;
        Dispatcher.Call(c, m, 0x80084364u);
        LoadState(c, m, false);
    }

    /// <summary>
    /// Writes length into each array word from index S2 to end - 1 and leaves S2 equal to end. If
    /// S2 is already at or past end, nothing is written.
    /// </summary>
    private static void FillCodeLengths(CpuContext c, IMemory m, uint length, int end) {
        c.V0 = (uint)((int)c.S2 < end ? 1 : 0);
        c.V1 = c.SP + 0x518u;
        if (c.V0 == 0u) {
            if (end == 280) {
                c.V0 = c.S2 << 2;
            }
            return;
        }
        c.A0 = length;
        c.V0 = c.S2 << 2;
        c.V1 = c.V0 + c.V1;
        while (true) {
            m.WriteU32(c.V1, c.A0);
            c.S2 += 1u;
            c.V0 = (uint)((int)c.S2 < end ? 1 : 0);
            if (c.V0 == 0u) {
                break;
            }
            c.V1 += 4u;
            Irq.Poll(c, m);
        }
        c.V1 += 4u;
    }

    // Reads the final-block flag and either continues with the next block or returns to the caller.
    private static void FinishBlock_80085404(CpuContext c, IMemory m) {
        // A zero flag at SP+0xa18 dispatches to 0x80084B5C with the frame kept. Otherwise ten
        // saved registers, RA included, are restored and the 0xa68-byte frame is released.
        c.T1 = m.ReadU32(c.SP + 0xa18u);
        c.S6 = c.S3 & 1u;
        if (c.T1 == 0u) {
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 0x80084B5Cu);
            return;
        }
        c.RA = m.ReadU32(c.SP + 0xa64u);
        c.FP = m.ReadU32(c.SP + 0xa60u);
        c.S7 = m.ReadU32(c.SP + 0xa5cu);
        c.S6 = m.ReadU32(c.SP + 0xa58u);
        c.S5 = m.ReadU32(c.SP + 0xa54u);
        c.S4 = m.ReadU32(c.SP + 0xa50u);
        c.S3 = m.ReadU32(c.SP + 0xa4cu);
        c.S2 = m.ReadU32(c.SP + 0xa48u);
        c.S1 = m.ReadU32(c.SP + 0xa44u);
        c.S0 = m.ReadU32(c.SP + 0xa40u);
        c.SP += 0xa68u;
    }

    // Consumes bits from the bit buffer and refills it with a halfword once it runs short.
    private static void DropBits(CpuContext c, IMemory m, uint count, uint returnAddress, bool reloadLiteral) {
        // When S1 falls below zero, adding 16 gives the shift for the new halfword, just above the
        // remaining bits. For example, S1 = 3 with count 8 gives -5, then 11.
        c.S1 -= count;
        c.S3 >>= (int)count & 0x1f;
        if ((int)c.S1 >= 0) {
            return;
        }
        c.S1 += 16u;
        // returnAddress goes into RA for the callback. reloadLiteral decides whether S6 is read
        // back afterwards.
        if (c.S4 == c.S5) {
            // Input exhausted: let the refill callback supply more data.
            c.V0 = m.ReadU32(c.S0 + 0x4u);
            c.A0 = c.S0;
            SaveState(c, m, true);
            c.RA = returnAddress;
            Dispatcher.Call(c, m, c.V0);
            c.S0 = c.V0;
            LoadState(c, m, reloadLiteral);
        }
        MergeNextHalfword(c, m);
    }

    private static void MergeNextHalfword(CpuContext c, IMemory m) {
        // S4 advances by 2. The halfword is shifted by S1 and ORed above the bits already in S3.
        c.V0 = (uint)m.ReadU16(c.S4);
        c.S4 += 2u;
        c.V0 <<= (int)c.S1 & 0x1f;
        c.S3 |= c.V0;
    }

    /// <summary>
    /// SaveState writes at A0 while LoadState reads at S0, so every caller first sets A0 to S0.
    /// </summary>
    private static void SaveState(CpuContext c, IMemory m, bool withLiteral) {
        m.WriteU32(c.A0 + 0xcu, c.S4);
        m.WriteU32(c.A0 + 0x10u, c.S5);
        m.WriteU32(c.A0 + 0x14u, c.S3);
        m.WriteU32(c.A0 + 0x18u, c.S1);
        m.WriteU32(c.A0 + 0x24u, c.S7);
        m.WriteU32(c.A0 + 0x28u, c.FP);
        if (withLiteral) {
            m.WriteU32(c.A0 + 0x48u, c.S6);
        }
    }

    /// <summary>
    /// The offsets match SaveState: 0xc input position, 0x10 input end, 0x14 bit buffer, 0x18 bit
    /// count, 0x24 output position, 0x28 output limit, 0x48 S6.
    /// </summary>
    private static void LoadState(CpuContext c, IMemory m, bool withLiteral) {
        c.S4 = m.ReadU32(c.S0 + 0xcu);
        c.S5 = m.ReadU32(c.S0 + 0x10u);
        c.S3 = m.ReadU32(c.S0 + 0x14u);
        c.S1 = m.ReadU32(c.S0 + 0x18u);
        c.S7 = m.ReadU32(c.S0 + 0x24u);
        c.FP = m.ReadU32(c.S0 + 0x28u);
        if (withLiteral) {
            c.S6 = m.ReadU32(c.S0 + 0x48u);
        }
    }

}
