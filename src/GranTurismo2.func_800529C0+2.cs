/*
 * Three routines that run through the dispatcher on a saved-register stack frame. func_800529C0
 * gets a count from one call, then runs one pass per entry over 16-byte records. Each pass
 * prepares a shared 24-byte-offset stack block and hands it to two emit calls, then builds a
 * three-word entry, with an extra setup path on the pass whose index equals the third argument.
 * func_80052CB4 and func_80052D40 both test the same word-aligned address through 0x8005F7C8. One
 * uses the result to pick a word table, the other a 7 or 8 result.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class GranTurismo2
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800529C0(CpuContext c, IMemory m) {
        // The frame holds ten callee-saved registers plus RA; A0–A2 are spilled to their home
        // slots at SP+120..128 so they can be reloaded later. The caller's stack arguments land at
        // SP+136 (FP), 140, 144 and 148.
        c.SP = c.SP - 120;
        m.WriteU32(c.SP + 112, c.FP);
        c.FP = m.ReadU32(c.SP + 136);
        m.WriteU32(c.SP + 100, c.S5);
        c.S5 = c.A3;
        m.WriteU32(c.SP + 116, c.RA);
        m.WriteU32(c.SP + 108, c.S7);
        m.WriteU32(c.SP + 104, c.S6);
        m.WriteU32(c.SP + 96, c.S4);
        m.WriteU32(c.SP + 92, c.S3);
        m.WriteU32(c.SP + 88, c.S2);
        m.WriteU32(c.SP + 84, c.S1);
        m.WriteU32(c.SP + 80, c.S0);
        m.WriteU32(c.SP + 120, c.A0);
        m.WriteU32(c.SP + 124, c.A1);
        m.WriteU32(c.SP + 128, c.A2);
        c.RA = 0x80052A04;
        // V0 from this call becomes the loop bound saved at SP+60; the loop compares signed, so
        // zero or a negative count skips the body.
        Dispatcher.Call(c, m, 0x80052958);
        c.A0 = c.SP + 24;
        c.A1 = 6;
        m.WriteU32(c.SP + 60, c.V0);
        c.RA = 0x80052A14;
        Dispatcher.Call(c, m, 0x8006AC68);
        c.A0 = 0xFF9F0000;
        c.A0 = c.A0 | 0x0000FFFF;
        c.S6 = 0;
        c.T0 = c.SP + 56;
        c.V1 = 0x2AAA0000;
        m.WriteU32(c.SP + 64, c.T0);
        c.T0 = m.ReadU32(c.SP + 140);
        c.V1 = c.V1 | 0x0000AAAB;
        // Signed multiply by 0x2AAAAAAB, keeping HI and subtracting the sign bit, gives the sixth
        // argument divided by 6, truncated toward zero. For example, 12 gives HI = 2, and -12
        // gives HI = -3 minus -1 = -2.
        var sd2 = (long)(int)c.T0 * (long)(int)c.V1; c.LO = (uint)sd2; c.HI = (uint)(sd2 >> 32);
        c.V0 = c.SP + 24;
        c.S2 = c.V0;
        c.V0 = m.ReadU32(c.S2 + 12);
        c.S4 = m.ReadU32(c.SP + 120);
        c.T1 = m.ReadU32(c.SP + 124);
        // The mask clears bits 21–22 of the word at block+12, and the OR then sets bit 21 alone.
        c.V0 = c.V0 & c.A0;
        c.V1 = 0x00200000;
        c.V0 = c.V0 | c.V1;
        m.WriteU32(c.S2 + 12, c.V0);
        c.V0 = (uint)((int)c.T0 >> 31);
        m.WriteU32(c.S2 + 16, c.T1);
        c.T0 = c.HI;
        c.V0 = c.T0 - c.V0;
        // The quotient is spread into three byte lanes for later OR-ing (SP+68 | SP+72). For
        // example, q = 2 gives 0x020202; lanes only stay separate while q is under 256.
        c.V1 = c.V0 << 8;
        c.V1 = c.V0 | c.V1;
        c.V0 = c.V0 << 16;
        m.WriteU32(c.SP + 68, c.V1);
        m.WriteU32(c.SP + 72, c.V0);
        while (true) {
            c.T1 = m.ReadU32(c.SP + 60);
            c.V0 = (int)c.S6 < (int)c.T1 ? 1U : 0U;
            if (c.V0 == 0) {
                c.V0 = 0x02780000;
                break;
            }
            c.V0 = 0x02780000;
            c.V1 = (uint)(short)m.ReadU16(c.S4 + 28);
            c.V0 = c.V0 | 0x0000500A;
            m.WriteU32(c.SP + 56, c.V0);
            c.V0 = (uint)m.ReadU8(c.S4 + 31);
            c.T0 = m.ReadU32(c.SP + 148);
            c.S7 = m.ReadU32(c.S4 + 24);
            c.V1 = c.V1 << 1;
            c.V1 = c.V1 + c.T0;
            c.V0 = c.V0 >> 6;
            c.V0 = c.V0 & 1;
            // S3 is a signed halfword looked up in the table at arg8+0x17B0, indexed by the
            // record's halfword at +28 (scaled by 2).
            c.S3 = (uint)(short)m.ReadU16(c.V1 + 0x000017B0);
            // Bit 6 of the record byte at +31 selects the alternate word at SP+56 and a byte
            // offset of 8 added to FP, giving S1.
            if (c.V0 == 0) {
                c.S0 = 0;
            } else {
                c.S0 = 0;
                c.V0 = 0x020C0000;
                c.V0 = c.V0 | 0x00003060;
                m.WriteU32(c.SP + 56, c.V0);
                c.S0 = 8;
            }
            c.A0 = c.SP + 24;
            c.A1 = 0x801D0000;
            c.A1 = c.A1 - 28384;
            c.RA = 0x80052AE8;
            Dispatcher.Call(c, m, 0x8007DA80);
            c.A0 = 0x80060000;
            c.A0 = c.A0 - 18080;
            c.A1 = m.ReadU32(c.SP + 64);
            c.A2 = m.ReadU32(c.SP + 140);
            c.A3 = 128;
            c.RA = 0x80052B00;
            Dispatcher.Call(c, m, 0x8006B548);
            c.A0 = c.S2;
            c.A2 = c.S5 + 4;
            c.S1 = c.FP + c.S0;
            c.A3 = c.S1;
            m.WriteU32(c.S2 + 20, c.V0);
            c.A1 = m.ReadU32(c.S4 + 16);
            c.T1 = 0x00000001;
            m.WriteU32(c.SP + 16, c.T1);
            c.RA = 0x80052B24;
            Dispatcher.Call(c, m, 0x8006AC90);
            c.A0 = c.S2;
            c.A1 = 0x801D0000;
            c.A1 = c.A1 - 28336;
            c.RA = 0x80052B34;
            Dispatcher.Call(c, m, 0x8007DA80);
            c.A0 = 0x80060000;
            c.A0 = c.A0 - 18080;
            c.A1 = 0x80060000;
            c.A1 = c.A1 - 18064;
            c.A2 = m.ReadU32(c.SP + 140);
            c.A3 = 128;
            c.RA = 0x80052B50;
            Dispatcher.Call(c, m, 0x8006B548);
            c.A0 = c.S2;
            c.A2 = c.S5 + 148;
            m.WriteU32(c.S2 + 20, c.V0);
            // S3*12 (S3*2+S3, then <<2) indexes 12-byte entries in the array at the record's word
            // +24; for example, S3 = 5 reads offset 60.
            c.V0 = c.S3 << 1;
            c.V0 = c.V0 + c.S3;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.S7;
            c.A3 = c.S1;
            c.A1 = m.ReadU32(c.V0);
            c.T0 = 0x00000001;
            m.WriteU32(c.SP + 16, c.T0);
            c.RA = 0x80052B80;
            Dispatcher.Call(c, m, 0x8006AC90);
            c.T1 = 0x80060000;
            c.T0 = m.ReadU32(c.SP + 128);
            // Only the pass whose index equals the third argument takes the else path, which first
            // builds two values through 0x8006B548.
            if (c.S6 != c.T0) {
                c.S3 = c.T1 - 18276;
                c.T0 = m.ReadU32(c.SP + 68);
                c.T1 = m.ReadU32(c.SP + 72);
                c.A0 = m.ReadU32(c.SP + 124);
                c.A1 = c.T0 | c.T1;
                c.RA = 0x80052C2C;
                Dispatcher.Call(c, m, 0x80081478);
                c.V1 = c.V0;
                // The entry's first word is S5 + ((S1-24)<<16) - 8, written at the address
                // returned by 0x80081478.
                c.V0 = c.S1 - 24;
                c.V0 = c.V0 << 16;
                c.V0 = c.V0 - 8;
                c.V0 = c.S5 + c.V0;
                c.T0 = 0x80060000;
                m.WriteU32(c.V1, c.V0);
                c.V0 = m.ReadU32(c.T0 - 18276);
                m.WriteU32(c.V1 + 4, c.V0);
            } else {
                c.S3 = c.T1 - 18276;
                c.T1 = m.ReadU32(c.SP + 144);
                c.V0 = 0x00000008;
                // S0 = 8 minus the seventh argument, clamped at 0: for example, 3 gives 5 and 10
                // gives 0.
                c.S0 = c.V0 - c.T1;
                if ((int)c.S0 >= 0) {
                    c.A0 = 0x80060000;
                } else {
                    c.A0 = 0x80060000;
                    c.S0 = 0;
                }
                c.A0 = c.A0 - 18084;
                c.A3 = 384;
                c.T0 = m.ReadU32(c.SP + 120);
                c.A2 = m.ReadU32(c.SP + 140);
                c.A1 = c.T0 + 8;
                c.RA = 0x80052BC4;
                Dispatcher.Call(c, m, 0x8006B548);
                c.A1 = 0x80060000;
                c.A1 = c.A1 - 18068;
                c.A2 = c.S0;
                c.A0 = m.ReadU32(c.SP + 64);
                c.A3 = 8;
                m.WriteU32(c.SP + 56, c.V0);
                c.RA = 0x80052BE0;
                Dispatcher.Call(c, m, 0x8006B548);
                c.A0 = m.ReadU32(c.SP + 124);
                c.A1 = c.V0;
                m.WriteU32(c.SP + 56, c.A1);
                c.RA = 0x80052BF0;
                Dispatcher.Call(c, m, 0x80081478);
                c.V1 = c.V0;
                // Same three-word entry layout as the other branch; only the request word passed
                // in A1 differs.
                c.V0 = c.S1 - 24;
                c.V0 = c.V0 << 16;
                c.V0 = c.V0 - 8;
                c.V0 = c.S5 + c.V0;
                c.T1 = 0x80060000;
                m.WriteU32(c.V1, c.V0);
                c.V0 = m.ReadU32(c.T1 - 18276);
                m.WriteU32(c.V1 + 4, c.V0);
            }
            // Both branches left S3 at the same fixed address, so the table index is gone by here
            // and these reads use that address.
            c.V0 = m.ReadU32(c.S3 + 4);
            m.WriteU32(c.V1 + 8, c.V0);
            // Per-pass strides: records advance 16 bytes, S5 advances 4, FP advances 32.
            c.S4 = c.S4 + 16;
            c.S6 = c.S6 + 1;
            c.A1 = (uint)m.ReadU16(c.S3 + 8);
            c.A0 = m.ReadU32(c.SP + 124);
            c.A1 = c.A1 | 0x220;
            c.RA = 0x80052C78;
            Dispatcher.Call(c, m, 0x8007DA44);
            c.S5 = c.S5 + 4;
            c.FP = c.FP + 32;
            // Interrupts are polled once per pass so a long loop doesn't starve them.
            Irq.Poll(c,m);
        }
        // Only saved registers are restored; V0 is left holding 0x02780000 from the exit test.
        c.RA = m.ReadU32(c.SP + 116);
        c.FP = m.ReadU32(c.SP + 112);
        c.S7 = m.ReadU32(c.SP + 108);
        c.S6 = m.ReadU32(c.SP + 104);
        c.S5 = m.ReadU32(c.SP + 100);
        c.S4 = m.ReadU32(c.SP + 96);
        c.S3 = m.ReadU32(c.SP + 92);
        c.S2 = m.ReadU32(c.SP + 88);
        c.S1 = m.ReadU32(c.SP + 84);
        c.S0 = m.ReadU32(c.SP + 80);
        c.SP = c.SP + 120;
    }

    /// <summary>
    /// Tests the aligned address with 0x8005F7C8 and, if that is nonzero, with 0x8005F790, to pick
    /// one of three word tables. It returns the word at index A0 of that table, so A0 = 3 reads
    /// offset 12.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80052CB4(CpuContext c, IMemory m) {
        c.SP = c.SP - 32;
        m.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A0;
        c.V0 = 0x000C0000;
        c.V0 = c.V0 | 0x00005397;
        c.V1 = 0x800B0000;
        c.V1 = c.V1 - 27392;
        c.V1 = c.V1 + c.V0;
        c.V0 = 0xFFFFFFFC;
        m.WriteU32(c.SP + 16, c.S0);
        // Adding 0xC5397 to the base and masking with 0xFFFFFFFC rounds the sum down to a multiple
        // of 4 before it is passed on.
        c.S0 = c.V1 & c.V0;
        m.WriteU32(c.SP + 24, c.RA);
        c.A0 = c.S0;
        c.RA = 0x80052CEC;
        Dispatcher.Call(c, m, 0x8005F7C8);
        if (c.V0 == 0) {
            c.V1 = 0x80060000;
            c.V1 = c.V1 - 15452;
        } else {
            c.V1 = 0x80060000;
            c.A0 = c.S0;
            c.RA = 0x80052CFC;
            Dispatcher.Call(c, m, 0x8005F790);
            if (c.V0 != 0) {
                c.V1 = 0x80060000;
                c.V1 = c.V1 - 15516;
            } else {
                c.V1 = 0x80060000;
                c.V1 = c.V1 - 15484;
            }
        }
        // No bounds check: A0 is scaled by 4 and added directly to the chosen table base.
        c.V0 = c.S1 << 2;
        c.V0 = c.V0 + c.V1;
        c.V0 = m.ReadU32(c.V0);
        c.RA = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Repeats the first test of func_80052CB4 on the same aligned address and returns 7 when
    /// 0x8005F7C8 yields zero, otherwise 8.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80052D40(CpuContext c, IMemory m) {
        c.SP = c.SP - 24;
        m.WriteU32(c.SP + 16, c.RA);
        c.V0 = 0x000C0000;
        c.V0 = c.V0 | 0x00005397;
        c.A0 = 0x800B0000;
        c.A0 = c.A0 - 27392;
        c.A0 = c.A0 + c.V0;
        c.V0 = 0xFFFFFFFC;
        c.A0 = c.A0 & c.V0;
        c.RA = 0x80052D68;
        Dispatcher.Call(c, m, 0x8005F7C8);
        if (c.V0 == 0) {
            c.V1 = 0x00000007;
        } else {
            c.V1 = 0x00000008;
        }
        c.RA = m.ReadU32(c.SP + 16);
        c.V0 = c.V1;
        c.SP = c.SP + 24;
    }    
}
