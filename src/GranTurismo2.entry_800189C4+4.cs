/*
 * Five static routines share a CPU register context and memory, and reach other routines through
 * Dispatcher.Call after loading argument registers and a return value into RA. Each one saves the
 * registers it uses, plus RA, on a stack frame and restores them before returning. entry_80018A68
 * clears the 16-bit counter at offset 16 of a shared object. func_80018B00 increments that counter
 * and uses it to build and submit up to six groups of packed words.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled {
    public static partial class GranTurismo2 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800189C4(CpuContext c, IMemory m) {
            // Reserves a 40-byte frame and saves RA, S2, S1 and S0 in its top slots.
            c.SP = c.SP - 40u;
        
        c.V0 = 2147680256u;
        c.V0 = c.V0 - 2768u;
        // A0 is an index into a table of 2-byte entries. Index 3 addresses the table base plus 6.
        c.A0 = (uint)(c.A0 << 1);
        c.A0 = (uint)(c.A0 + c.V0);
        c.V0 = 2149056512u;
        m.WriteU32(c.SP + 36u, c.RA);
        m.WriteU32(c.SP + 32u, c.S2);
        m.WriteU32(c.SP + 28u, c.S1);
    
        m.WriteU32(c.SP + 24u, c.S0);
        c.A1 = (uint)m.ReadU8(c.A0);
        c.S1 = (uint)m.ReadU8(c.A0 + 1u);
        // Different bytes lead to two calls: the first byte with A2 = 0, then the second byte with
        // A2 = 127. Equal bytes lead to a single call with A2 = 64.
        if (c.A1 != c.S1) {
            c.S2 = c.V0 - 10092u;
            c.A0 = c.S2;
            c.A2 = 0u;
            c.A3 = 16384u;
            // S0 keeps the value -1 across the first call, so the stack slot at SP+16 can be
            // rewritten before the second call.
            c.S0 = 4294967295u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.RA = 2147584564u;
            Dispatcher.Call(c, m, 2147977472u);
            c.A0 = c.S2;
            c.A1 = c.S1;
            c.A2 = 127u;
            c.A3 = 16384u;
            m.WriteU32(c.SP + 16u, c.S0);
        } else {
        c.S2 = c.V0 - 10092u;
        c.V0 = 4294967295u;
        m.WriteU32(c.SP + 16u, c.V0);
        c.A0 = c.S2;
        c.A1 = c.S1;
        c.A2 = 64u;
        c.A3 = 16384u;
        }
        c.RA = 2147584592u;
        Dispatcher.Call(c, m, 2147977472u);
        c.RA = m.ReadU32(c.SP + 36u);
        c.S2 = m.ReadU32(c.SP + 32u);
        c.S1 = m.ReadU32(c.SP + 28u);
        c.S0 = m.ReadU32(c.SP + 24u);
        c.SP = c.SP + 40u;
        return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80018A68(CpuContext c, IMemory m) {
        // The same object address is used by entry_80018AD8 and func_80018B00.
        c.A0 = 2149318656u;
        c.A0 = c.A0 + 27696u;
        c.SP = c.SP - 40u;
        m.WriteU32(c.SP + 32u, c.S0);
        m.WriteU32(c.SP + 36u, c.RA);
        // The object pointer is kept in S0 so it survives the call and can be used for the field
        // stores after it.
        c.S0 = c.A0;
        c.RA = 2147584644u;
        Dispatcher.Call(c, m, 2148012164u);
        c.V1 = 3825401856u;
        c.V1 = (uint)(c.V1 | 49472u);
        c.A1 = 3774873600u;
        c.A1 = (uint)(c.A1 | 32u);
        c.A0 = c.SP + 16u;
        c.V0 = 2147614720u;
        c.V0 = c.V0 - 29952u;
        m.WriteU32(c.S0 + 8u, c.V0);
        c.V0 = 3808428032u;
        // Resets the halfword counter that func_80018B00 increments and reads.
        m.WriteU16(c.S0 + 16u, (ushort)0u);
        // Four words are built at SP+16, and A1 = 4 gives their count to the same routine that
        // func_80018B00 calls with its own buffer.
        m.WriteU32(c.SP + 16u, c.V0);
        c.V0 = 3841982464u;
        m.WriteU32(c.SP + 28u, c.A1);
        c.A1 = 4u;
        m.WriteU32(c.SP + 20u, c.V1);
        m.WriteU32(c.SP + 24u, c.V0);
        c.RA = 2147584712u;
        Dispatcher.Call(c, m, 2148012304u);
        c.RA = m.ReadU32(c.SP + 36u);
        c.S0 = m.ReadU32(c.SP + 32u);
        c.SP = c.SP + 40u;
        return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80018AD8(CpuContext c, IMemory m) {
        c.A0 = 2149318656u;
        c.A0 = c.A0 + 27696u;
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.RA);
        c.RA = 2147584752u;
        // Calls a routine with the shared object address in A0 and no other setup.
        Dispatcher.Call(c, m, 2148012240u);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
        return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80018B00(CpuContext c, IMemory m) {
        c.A0 = 2149318656u;
        c.A0 = c.A0 + 27696u;
        c.SP = c.SP - 96u;
        // The object address is parked in the word just above the frame, and the loop reloads it
        // from there.
        m.WriteU32(c.SP + 96u, c.A0);
        c.A0 = 0u;
        c.V0 = 2149384192u;
        c.V0 = c.V0 - 26400u;
        c.V1 = 49020u;
        c.A1 = (uint)(c.V0 + c.V1);
        c.V0 = 2149515264u;
        c.V1 = (uint)m.ReadU8(c.V0 + 1700u);
        c.V0 = c.V0 + 1700u;
        m.WriteU32(c.SP + 92u, c.RA);
        m.WriteU32(c.SP + 88u, c.FP);
        m.WriteU32(c.SP + 84u, c.S7);
        m.WriteU32(c.SP + 80u, c.S6);
        m.WriteU32(c.SP + 76u, c.S5);
        m.WriteU32(c.SP + 72u, c.S4);
        m.WriteU32(c.SP + 68u, c.S3);
        m.WriteU32(c.SP + 64u, c.S2);
        m.WriteU32(c.SP + 60u, c.S1);
        // Exits without drawing when either of the two flag bytes is nonzero, or the byte at the
        // fixed global is nonzero, or the byte at A1+9 is nonzero, or the byte at A1+10 is not 4.
        if (c.V1 != 0u) {
            m.WriteU32(c.SP + 56u, c.S0);
            c.A0 = 1u;
        } else {
        m.WriteU32(c.SP + 56u, c.S0);
        c.V0 = (uint)m.ReadU8(c.V0 + 1u);
        if (c.V0 != 0u) {
            c.A0 = 1u;
        }
        }
        if (c.A0 != 0u) {
            c.V0 = 2148204544u;
        } else {
        c.V0 = 2148204544u;
        c.V0 = (uint)m.ReadU8(c.V0 - 27392u);
        if (c.V0 == 0u) {
        c.V0 = (uint)m.ReadU8(c.A1 + 9u);
        if (c.V0 != 0u) {
            c.V0 = 4u;
        } else {
        c.V0 = 4u;
        c.V1 = (uint)m.ReadU8(c.A1 + 10u);
        if (c.V1 != c.V0) {
            c.S7 = 0u;
        } else {
        c.S7 = 0u;
        c.S2 = c.SP + 16u;
        c.FP = 320u;
        c.S4 = 83u;
        c.S6 = 301u;
        c.A2 = m.ReadU32(c.SP + 96u);
        c.S3 = 61u;
        c.V0 = (uint)m.ReadU16(c.A2 + 16u);
        c.S5 = 80u;
        c.V0 = c.V0 + 1u;
        // The shared counter advances once per call, before the loop reads it.
        m.WriteU16(c.A2 + 16u, (ushort)c.V0);
        while (true) {
            // Runs six times (S7 = 0..5). The thresholds in S5 start at 80 and step by 40.
            c.V0 = (uint)(((int)c.S7 < 6) ? 1 : 0);
            if (c.V0 == 0u) {
                break;
            }
            c.A2 = m.ReadU32(c.SP + 96u);
            c.V0 = (uint)(short)m.ReadU16(c.A2 + 16u);
            // S0 holds the counter minus the threshold. The comparisons that follow are unsigned,
            // so a negative S0 fails both range tests.
            c.S0 = (uint)(c.V0 - c.S5);
            if (c.S0 != 0u) {
                c.S1 = 0u;
            } else {
            c.S1 = 0u;
            c.A0 = 1u;
            c.RA = 2147585024u;
            // When the counter exactly equals the threshold, this call runs with A0 = 1.
            Dispatcher.Call(c, m, 2147878976u);
            }
            // For S0 in 0..15, four header words are written at SP+16 and S1 is set to 4.
            c.V0 = (uint)((c.S0 < 16u) ? 1 : 0);
            if (c.V0 == 0u) {
                c.V0 = 2147483648u;
            } else {
            c.V0 = 2147483648u;
            c.S1 = 4u;
            m.WriteU32(c.SP + 16u, c.V0);
            c.V0 = 22u;
            m.WriteU16(c.S2 + 8u, (ushort)0u);
            m.WriteU16(c.S2 + 4u, (ushort)0u);
            m.WriteU16(c.S2 + 10u, (ushort)c.S3);
            m.WriteU16(c.S2 + 6u, (ushort)c.S6);
            m.WriteU16(c.S2 + 12u, (ushort)c.FP);
            m.WriteU16(c.S2 + 14u, (ushort)c.V0);
            }
            c.V0 = c.S0 - 1u;
            // For S0 in 1..14, five more words are appended after the header, making S1 = 9. The
            // first of them packs 16 - S0 into three fields at bits 3, 11 and 19. For example, S0
            // = 2 gives 112 | 28672 | 7340032 = 7368816 before the constant is ORed in.
            c.V0 = (uint)((c.V0 < 14u) ? 1 : 0);
            if (c.V0 == 0u) {
                c.A1 = (uint)(c.S1 << 2);
            } else {
            c.A1 = (uint)(c.S1 << 2);
            c.S1 = c.S1 + 5u;
            c.A1 = (uint)(c.S2 + c.A1);
            c.V0 = 16u;
            c.V0 = (uint)(c.V0 - c.S0);
            c.V1 = (uint)(c.V0 << 3);
            c.A0 = (uint)(c.V0 << 11);
            c.V1 = (uint)(c.V1 | c.A0);
            c.V0 = (uint)(c.V0 << 19);
            c.V1 = (uint)(c.V1 | c.V0);
            c.V0 = 704643072u;
            c.V1 = (uint)(c.V1 | c.V0);
            m.WriteU32(c.A1, c.V1);
            m.WriteU16(c.A1 + 12u, (ushort)0u);
            m.WriteU16(c.A1 + 4u, (ushort)0u);
            m.WriteU16(c.A1 + 16u, (ushort)c.FP);
            m.WriteU16(c.A1 + 8u, (ushort)c.FP);
            m.WriteU16(c.A1 + 10u, (ushort)c.S3);
            m.WriteU16(c.A1 + 6u, (ushort)c.S3);
            m.WriteU16(c.A1 + 18u, (ushort)c.S4);
            m.WriteU16(c.A1 + 14u, (ushort)c.S4);
            }
            // The buffer is submitted only when it holds words. S0 = 0 or 15 gives 4 words, S0 in
            // 1..14 gives 9, and any other value gives none.
            if ((int)c.S1 <= 0) {
                c.A0 = c.SP + 16u;
            } else {
            c.A0 = c.SP + 16u;
            c.A1 = c.S1;
            c.RA = 2147585184u;
            Dispatcher.Call(c, m, 2148012304u);
            }
            // Each later group's coordinates move 24 units further along, and its threshold rises
            // by 40.
            c.S4 = c.S4 + 24u;
            c.S6 = c.S6 + 24u;
            c.S3 = c.S3 + 24u;
            c.S5 = c.S5 + 40u;
            c.S7 = c.S7 + 1u;
            Irq.Poll(c, m);
        }
        }
        }
        }
        }
        c.RA = m.ReadU32(c.SP + 92u);
        c.FP = m.ReadU32(c.SP + 88u);
        c.S7 = m.ReadU32(c.SP + 84u);
        c.S6 = m.ReadU32(c.SP + 80u);
        c.S5 = m.ReadU32(c.SP + 76u);
        c.S4 = m.ReadU32(c.SP + 72u);
        c.S3 = m.ReadU32(c.SP + 68u);
        c.S2 = m.ReadU32(c.SP + 64u);
        c.S1 = m.ReadU32(c.SP + 60u);
        c.S0 = m.ReadU32(c.SP + 56u);
        c.SP = c.SP + 96u;
        return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80018CE8(CpuContext c, IMemory m) {
        c.SP = c.SP - 24u;
        // A1, A2 and A3 are all zero for the call.
        c.A1 = 0u;
        c.A2 = c.A1;
        m.WriteU32(c.SP + 16u, c.RA);
        c.A3 = c.A1;
        c.RA = 2147585280u;
        Dispatcher.Call(c, m, 2147989368u);
        // After the call returns, zero is written to control registers 5, 6 and 7.
        Gte.WriteControl(5, 0u);
        Gte.WriteControl(6, 0u);
        Gte.WriteControl(7, 0u);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
        return;
        }
    }
}
