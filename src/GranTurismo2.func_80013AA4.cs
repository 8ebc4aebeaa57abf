/*
 * Runs one step, chosen by the mode in A0, for the record that A1 points to and the slot index in
 * A2, using a global structure whose pointer is read from a fixed address. Mode 4 scales halfwords
 * of the record into a length and an offset and stores a word chosen by a per-slot flag. It then
 * may fill and submit the stack buffer at SP+32 through a chain of calls, and it ends with one
 * call that receives the computed values. Mode 8 only reports whether the slot's flag halfword
 * equals 1. Every other mode returns 0 after the first buffer call, and mode 4 also returns 0,
 * because only mode 8 sets the result slot at SP+92.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80013AA4(CpuContext c, IMemory m)
        {
            // Allocates a 152-byte frame with the callee-saved registers at SP+112..SP+148; they
            // are restored from the same layout at L1, so every exit path has to jump there.
            c.SP = c.SP - 152u;
            m.WriteU32(c.SP + 120u, c.S2);
            c.S2 = c.A0;
            c.V1 = c.A1;
            m.WriteU32(c.SP + 116u, c.S1);
            c.S1 = 1u;
            c.V0 = 2148204544u;
            m.WriteU32(c.SP + 136u, c.S6);
            // S6 holds the global structure pointer for the whole method; the per-slot tables are
            // read from it at offsets 920, 922, 9124 and 12200.
            c.S6 = m.ReadU32(c.V0 - 29224u);
            c.A0 = c.SP + 32u;
            m.WriteU32(c.SP + 148u, c.RA);
            m.WriteU32(c.SP + 144u, c.FP);
            m.WriteU32(c.SP + 140u, c.S7);
            m.WriteU32(c.SP + 132u, c.S5);
            m.WriteU32(c.SP + 128u, c.S4);
            m.WriteU32(c.SP + 124u, c.S3);
            m.WriteU32(c.SP + 112u, c.S0);
            // The slot index in A2 is spilled to the caller's argument area at SP+160 because A2
            // is reused as an argument register for later calls.
            m.WriteU32(c.SP + 160u, c.A2);
            // SP+92 holds the return value and SP+96 the optional pointer for the final call; both
            // start at 0 so that paths which skip them still yield 0.
            m.WriteU32(c.SP + 92u, 0u);
            m.WriteU32(c.SP + 96u, 0u);
            c.V0 = m.ReadU32(c.V1 + 4u);
            c.S0 = m.ReadU32(c.V1);
            // The record's halfword at +12 is kept at SP+88 as a base value, which is later added
            // to the offset computed in S3.
            c.T1 = (uint)(short)m.ReadU16(c.V1 + 12u);
            c.A1 = (uint)(short)m.ReadU16(c.S6 + 44u);
            m.WriteU32(c.SP + 88u, c.T1);
            c.FP = (uint)(short)m.ReadU16(c.V1 + 14u);
            c.S3 = (uint)(short)m.ReadU16(c.V1 + 16u);
            // S5 points 4 bytes into the block whose address is the record's word at +4; the
            // buffer setup and both 0x8007DA44 calls use it.
            c.S5 = c.V0 + 4u;
            // jal to 0x8006AC68
            c.RA = 0x80013B18;
            // Called with A0 = SP+32 and A1 = the global's halfword at +44; afterwards S4 keeps
            // SP+32 as the buffer base.
            Dispatcher.Call(c, m, 0x8006AC68);
            c.S4 = c.SP + 32u;
            c.V0 = 4u;
            // Mode dispatch on signed compares: 4 takes the main path, 8 goes to L0, and every
            // other value, negatives included, goes to L1 and returns 0. The byte at buffer+28 is
            // set to 1 on both sides.
            if (c.S2 == c.V0)
            {
                m.WriteU8(c.S4 + 28u, (byte)c.S1);
            }
            else
            {
                m.WriteU8(c.S4 + 28u, (byte)c.S1);
                c.V0 = (uint)((int)c.S2 < 5 ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.V0 = 6u;
                    goto L1;
                }
                c.V0 = 6u;
                if (c.S2 == c.V0)
                {
                    c.V0 = 8u;
                    goto L1;
                }
                c.V0 = 8u;
                if (c.S2 != c.V0) goto L1;
                goto L0;
            }
            c.T1 = m.ReadU32(c.SP + 160u);
            // Derives 3*slot (kept at SP+100) and 6*slot (kept at SP+104); 6*slot is the stride of
            // a per-slot halfword pair, so slot 2 reads S6+932 and S6+934.
            c.V0 = c.T1 << 1;
            c.V0 = c.V0 + c.T1;
            c.T1 = c.V0 << 1;
            m.WriteU32(c.SP + 100u, c.V0);
            c.V0 = c.T1 + c.S6;
            m.WriteU32(c.SP + 104u, c.T1);
            c.V0 = (uint)(short)m.ReadU16(c.V0 + 922u);
            c.V1 = (uint)(short)m.ReadU16(c.S0 + 38u);
            c.V0 = c.V0 ^ 1u;
            // S1 becomes 1 only when the slot's halfword at +922 equals 1 (x ^ 1 is zero only for
            // 1); it selects which constant is stored below.
            c.S1 = (uint)(c.V0 < 1u ? 1 : 0);
            // The sign bit of ~x is set for every non-negative x, and x < -1 covers the remaining
            // negatives, so the test fails only for x == -1: a record halfword at +38 of -1 skips
            // everything and returns 0.
            c.V0 = ~(0u | c.V1);
            c.V0 = c.V0 >> 31;
            c.V1 = (uint)((int)c.V1 < -1 ? 1 : 0);
            c.V0 = c.V0 | c.V1;
            if (c.V0 == 0) goto L1;
            c.V0 = (uint)(short)m.ReadU16(c.S0 + 36u);
            c.V1 = (uint)(short)m.ReadU16(c.S0 + 20u);
            c.V0 = c.V0 << 7;
            // Computes r = (h36 << 7) / h20 as a signed quotient in LO, a ratio in which 128 means
            // h36 equals h20.
            if (c.V1 != 0)
            {
                // C# throws OverflowException for int.MinValue / -1, so that one case is given
                // quotient 0x80000000 and remainder 0 directly.
                if (c.V0 == 0x80000000u && c.V1 == uint.MaxValue)
                {
                    c.LO = 0x80000000u;
                    c.HI = 0u;
                }
                else
                {
                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                }
            }
            c.V0 = c.LO;
            // S7 = (r * h16) >> 7, the record's halfword at +16 scaled by the ratio; for example
            // h36 = 50 and h20 = 100 give r = 64, and h16 = 200 then gives 12800 >> 7 = 100.
            long product = (long)(int)c.V0 * (long)(int)c.S3;
            c.LO = (uint)product; c.HI = (uint)(product >> 32);
            c.V1 = c.LO;
            c.S7 = (uint)((int)c.V1 >> 7);
            // A scaled length of 0 returns 0 before anything is written.
            if (c.S7 == 0)
            {
                c.V1 = 5898240u;
                goto L1;
            }
            c.V1 = 5898240u;
            // The word stored at offset 16 of the fixed block is one of two constants, picked by
            // the slot flag in S1.
            if (c.S1 != 0)
            {
                c.V1 = c.V1 | 19006u;
            }
            else
            {
                c.V1 = c.V1 | 19006u;
                c.V1 = 524288u;
                c.V1 = c.V1 | 2090u;
            }
            c.T1 = 2147811328u;
            c.T1 = c.T1 - 18496u;
            m.WriteU32(c.T1 + 16u, c.V1);
            // The same ratio r is computed again because the multiply overwrote LO.
            c.V0 = (uint)(short)m.ReadU16(c.S0 + 36u);
            c.V1 = (uint)(short)m.ReadU16(c.S0 + 20u);
            c.V0 = c.V0 << 7;
            if (c.V1 != 0)
            {
                if (c.V0 == 0x80000000u && c.V1 == uint.MaxValue)
                {
                    c.LO = 0x80000000u;
                    c.HI = 0u;
                }
                else
                {
                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                }
            }
            c.V0 = c.LO;
            c.V1 = 128u;
            // S3 = 128 - r, clamped to 0 when r exceeds 128.
            c.S3 = c.V1 - c.V0;
            if ((int)c.S3 >= 0)
            {
                c.V0 = c.S3 << 1;
            }
            else
            {
                c.V0 = c.S3 << 1;
                c.S3 = 0u;
                c.V0 = c.S3 << 1;
            }
            // ((S3*2 + S3)*4 - S3)*16 = 176*S3, then >> 7; for example r = 64 gives S3 = 64,
            // 176*64 = 11264 and 11264 >> 7 = 88. For r from 0 to 128 the offset falls from 176 to
            // 0.
            c.V0 = c.V0 + c.S3;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 - c.S3;
            c.T1 = m.ReadU32(c.SP + 160u);
            c.V0 = c.V0 << 4;
            c.V1 = c.S6 + c.T1;
            // Per-slot signed byte at S6 + slot + 12200; when it is zero the whole buffer block is
            // skipped and only the final call runs.
            c.V1 = (uint)(sbyte)m.ReadU8(c.V1 + 12200u);
            if (c.V1 == 0)
            {
                c.S3 = (uint)((int)c.V0 >> 7);
            }
            else
            {
                c.S3 = (uint)((int)c.V0 >> 7);
                c.V0 = 5898240u;
                c.V0 = c.V0 | 35890u;
                c.A0 = c.S4;
                c.A1 = 2148204544u;
                c.A1 = c.A1 - 29200u;
                // SP+80 and SP+84 hold the two values used by the 0x8006B548 calls below; they are
                // set before 0x8007DA80 is called with the buffer and a fixed address.
                m.WriteU32(c.SP + 80u, 0u);
                m.WriteU32(c.SP + 84u, c.V0);
                // jal to 0x8007DA80
                c.RA = 0x80013C54;
                Dispatcher.Call(c, m, 0x8007DA80);
                // The mask 0xFF9FFFFF clears bits 21 and 22 of the buffer word at +12, and
                // 0x200000 then sets bit 21, so that two-bit field becomes 1 whatever it held
                // before.
                c.T0 = 4288610304u;
                c.T0 = c.T0 | 65535u;
                c.V0 = 34209792u;
                c.V0 = c.V0 | 23130u;
                c.A0 = c.S4;
                c.A1 = 2149318656u;
                c.A1 = c.A1 - 25977u;
                c.T1 = m.ReadU32(c.SP + 88u);
                c.V1 = m.ReadU32(c.S4 + 12u);
                c.A3 = c.FP + 24u;
                m.WriteU32(c.S4 + 20u, c.V0);
                c.V0 = 2097152u;
                m.WriteU32(c.S4 + 16u, c.S5);
                // S0 = base (SP+88) + offset S3. 0x8006AC90 receives S0 - 152, FP + 24 and a stack
                // argument of 1, and its result in V0 feeds the record built next.
                c.S0 = c.T1 + c.S3;
                c.A2 = c.S0 - 152u;
                c.V1 = c.V1 & c.T0;
                c.V1 = c.V1 | c.V0;
                c.V0 = 1u;
                m.WriteU32(c.S4 + 12u, c.V1);
                m.WriteU32(c.SP + 16u, c.V0);
                // jal to 0x8006AC90
                c.RA = 0x80013CA8;
                Dispatcher.Call(c, m, 0x8006AC90);
                c.S2 = c.SP + 80u;
                c.A0 = c.S2;
                c.S1 = c.SP + 84u;
                c.A1 = c.S1;
                c.A2 = c.S7;
                c.A3 = 128u;
                // Builds four halfwords at SP+64: base + offset - 156, FP - 4, the 0x8006AC90
                // result + 8, and 34. This record is passed twice to 0x8006B6E4 below.
                c.S0 = c.S0 - 156u;
                c.V0 = c.V0 + 8u;
                m.WriteU16(c.SP + 68u, (ushort)c.V0);
                c.V0 = c.FP - 4u;
                m.WriteU16(c.SP + 66u, (ushort)c.V0);
                c.V0 = 34u;
                m.WriteU16(c.SP + 64u, (ushort)c.S0);
                m.WriteU16(c.SP + 70u, (ushort)c.V0);
                // jal to 0x8006B548
                c.RA = 0x80013CE4;
                // The first call takes pointers to SP+80 and SP+84 with S7 and 128. Its result
                // overwrites SP+84 and is also kept at SP+72, so the second call, which swaps the
                // pointers and passes 32, sees the updated value.
                Dispatcher.Call(c, m, 0x8006B548);
                c.A0 = c.S1;
                c.A1 = c.S2;
                c.A2 = 32u;
                c.A3 = 128u;
                m.WriteU32(c.SP + 84u, c.V0);
                m.WriteU32(c.SP + 72u, c.V0);
                // jal to 0x8006B548
                c.RA = 0x80013D00;
                Dispatcher.Call(c, m, 0x8006B548);
                c.A0 = c.S5;
                c.S0 = c.SP + 64u;
                c.A1 = c.S0;
                m.WriteU32(c.SP + 76u, c.V0);
                // jal to 0x8006B6E4
                c.RA = 0x80013D14;
                // Each 0x8006B6E4 call with the SP+64 record is followed by a 0x8007DA44 call on
                // the same S5 block, first with 544 and then with 576.
                Dispatcher.Call(c, m, 0x8006B6E4);
                c.A0 = c.S5;
                c.A1 = 544u;
                // jal to 0x8007DA44
                c.RA = 0x80013D20;
                Dispatcher.Call(c, m, 0x8007DA44);
                c.A0 = c.S5;
                c.A1 = c.S0;
                // jal to 0x8006B6E4
                c.RA = 0x80013D2C;
                Dispatcher.Call(c, m, 0x8006B6E4);
                c.A0 = c.S5;
                c.A1 = 576u;
                // jal to 0x8007DA44
                c.RA = 0x80013D38;
                Dispatcher.Call(c, m, 0x8007DA44);
            }
            c.T1 = m.ReadU32(c.SP + 104u);
            c.V0 = c.T1 + c.S6;
            // Per-slot halfword at S6 + 6*slot + 920; when it is 0, SP+96 receives the address S6
            // + 92*slot + 9124, otherwise SP+96 stays 0.
            c.V1 = (uint)(short)m.ReadU16(c.V0 + 920u);
            if (c.V1 == 0)
            {
                c.T1 = m.ReadU32(c.SP + 100u);
                // (3*slot*8 - slot)*4 = 92*slot; for example slot 2 gives S6 + 184 + 9124.
                c.V0 = c.T1 << 3;
                c.T1 = m.ReadU32(c.SP + 160u);
                c.V0 = c.V0 - c.T1;
                c.V0 = c.V0 << 2;
                c.V0 = c.S6 + c.V0;
                c.V0 = c.V0 + 9124u;
                m.WriteU32(c.SP + 96u, c.V0);
            }
            // The final call receives the fixed block written at offset 16 above, S5, the buffer
            // and the optional pointer. On the stack it gets base + offset, FP, S7 and the +920
            // halfword.
            c.A0 = 2147811328u;
            c.A0 = c.A0 - 18496u;
            c.A1 = c.S5;
            c.A3 = m.ReadU32(c.SP + 96u);
            c.T1 = m.ReadU32(c.SP + 88u);
            c.A2 = c.S4;
            m.WriteU32(c.SP + 20u, c.FP);
            m.WriteU32(c.SP + 24u, c.S7);
            m.WriteU32(c.SP + 28u, c.V1);
            c.V0 = c.T1 + c.S3;
            m.WriteU32(c.SP + 16u, c.V0);
            // jal to 0x8006A4E4
            c.RA = 0x80013DAC;
            Dispatcher.Call(c, m, 0x8006A4E4);
            // Mode 4 leaves SP+92 at 0, so it returns 0.
            goto L1;
        L0:
            c.T1 = m.ReadU32(c.SP + 160u);
            // Mode 8 stores 1 at SP+92 when the slot's halfword at S6 + 6*slot + 922 equals 1, and
            // 0 otherwise.
            c.V0 = c.T1 << 1;
            c.V0 = c.V0 + c.T1;
            c.V0 = c.V0 << 1;
            c.V0 = c.V0 + c.S6;
            c.V0 = (uint)(short)m.ReadU16(c.V0 + 922u);
            c.V0 = c.V0 ^ 1u;
            c.V0 = (uint)(c.V0 < 1u ? 1 : 0);
            m.WriteU32(c.SP + 92u, c.V0);
        // Shared exit: V0 takes SP+92, and the callee-saved registers are restored from the frame
        // before SP is released.
        L1:
            c.V0 = m.ReadU32(c.SP + 92u);
            c.RA = m.ReadU32(c.SP + 148u);
            c.FP = m.ReadU32(c.SP + 144u);
            c.S7 = m.ReadU32(c.SP + 140u);
            c.S6 = m.ReadU32(c.SP + 136u);
            c.S5 = m.ReadU32(c.SP + 132u);
            c.S4 = m.ReadU32(c.SP + 128u);
            c.S3 = m.ReadU32(c.SP + 124u);
            c.S2 = m.ReadU32(c.SP + 120u);
            c.S1 = m.ReadU32(c.SP + 116u);
            c.S0 = m.ReadU32(c.SP + 112u);
            c.SP = c.SP + 152u;
            return;
        }
    }
}
