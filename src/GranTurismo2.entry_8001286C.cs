/*
 * Copies one set of state records into a second set when a new value qualifies, and can then reset
 * a working buffer. Nothing beyond saving and restoring registers happens unless the byte at
 * A0+1116 and the byte at 0x800A951C are both zero. On that path it calls 0x800167D0 on the buffer
 * pointer held in the region at 0x800A9500+392. Unless the second argument equals 0x405F7DFD, it
 * divides that argument by three and subtracts the word at A0+1920 to get S2. If the fifth
 * argument is zero and either the flag at 0x800A9500+3286 is clear or S2 is below the value held
 * in the 0x80012304 record, it stores S2, runs a chain of fixed-size block copies, copies the +392
 * region into the +3272 region and sets the flag. A nonzero sixth argument then picks a new buffer
 * pointer from the index that 0x80012570 returns and passes the arguments on to 0x8003F5E0.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

public static partial class GranTurismo2 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001286C(CpuContext c, IMemory m) {
        // The frame is 56 bytes; S0–S7, FP and RA are saved in slots 16–52 so the single epilogue
        // at the end can restore them on every branch.
        c.SP = c.SP - 56;
        m.WriteU32(c.SP + 28, c.S3);
        {
            // After the 56-byte drop, SP+72 is the caller's SP+16, the fifth argument word under
            // the o32 convention; only a zero value here allows the record update below.
            c.S3 = m.ReadU32(c.SP + 72);
        }
        m.WriteU32(c.SP + 36, c.S5);
        {
            // The first argument is kept in S5 as the base of the object whose fields at +1116,
            // +1544 and +1920 are read later.
            c.S5 = c.A0;
        }
        m.WriteU32(c.SP + 16, c.S0);
        {
            // The second argument is kept in S0 until it is compared with 0x405F7DFD and divided
            // by three.
            c.S0 = c.A1;
        }
        m.WriteU32(c.SP + 40, c.S6);
        {
            // The third argument is kept in S6; later it is sign-extended for 0x8003F724 and
            // passed unchanged to 0x8003F5E0.
            c.S6 = c.A2;
        }
        m.WriteU32(c.SP + 48, c.FP);
        m.WriteU32(c.SP + 52, c.RA);
        m.WriteU32(c.SP + 44, c.S7);
        m.WriteU32(c.SP + 32, c.S4);
        m.WriteU32(c.SP + 24, c.S2);
        m.WriteU32(c.SP + 20, c.S1);
        {
            // First gate: a nonzero byte at A0+1116 skips everything down to the epilogue.
            c.V0 = m.ReadU8(c.S5 + 1116);
        }
        {
            // SP+76 is the caller's SP+20, the sixth argument; when it is nonzero, the buffer
            // reset near the end runs.
            c.S7 = m.ReadU32(c.SP + 76);
        }
        if (c.V0 == 0) {
            {
                // FP keeps the fourth argument A3 across all calls so it can be passed to
                // 0x8003F5E0.
                c.FP = c.A3;
            }
            {
                c.V0 = 0x800B0000;
            }
            {
                // 0x800B0000 - 27392 = 0x800A9500, the base of the two regions held in S4 (+392)
                // and S1 (+3272).
                c.V1 = c.V0 - 27392;
            }
            {
                // Second gate: the byte at 0x800A951C must also be zero.
                c.V0 = m.ReadU8(c.V1 + 28);
            }
            if (c.V0 == 0) {
                {
                    c.S4 = c.V1 + 392;
                }
                {
                    // The argument for 0x800167D0 is the buffer pointer stored at S4+28, the same
                    // field the reset at the end replaces.
                    c.A0 = m.ReadU32(c.S4 + 28);
                }
                {
                    c.A1 = 0;
                }
                {
                    // The S1 and S4 regions share a layout: fields at +28, +1988 and +2168 are
                    // read from S4 and written to S1 further down.
                    c.S1 = c.V1 + 3272;
                }
                c.RA = 0x800128E0;
                Dispatcher.Call(c, m, 0x800167D0);
                {
                    // The second argument is compared with 0x405F7DFD; an equal value skips the
                    // whole update and goes straight to the sixth-argument check.
                    c.V0 = 0x405F0000;
                }
                {
                    c.V0 = c.V0 | 0x7DFD;
                }
                if (c.S0 != c.V0) {
                    {
                        c.V0 = 0xAAAA0000;
                    }
                    {
                        c.V0 = c.V0 | 0xAAAB;
                    }
                    // Multiplying by 0xAAAAAAAB, keeping the high word and shifting it right once
                    // divides an unsigned 32-bit value by three: for 9, 9*0xAAAAAAAB =
                    // 25769803779, the high word is 6, and 6>>1 = 3.
                    ulong product = (ulong)c.S0 * (ulong)c.V0;
                    {
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                    }
                    {
                        // S0 now acts as the update flag; only the paths below that set it to 1
                        // reach the copy block.
                        c.S0 = 0;
                    }
                    {
                        // The word at A0+1920 is subtracted from the quotient with unsigned
                        // wraparound, so a larger subtrahend yields a very large S2.
                        c.V1 = m.ReadU32(c.S5 + 1920);
                    }
                    {
                        c.T0 = c.HI;
                    }
                    {
                        c.V0 = c.T0 >> 1;
                    }
                    // Only a zero fifth argument can lead to an update; the else branch computes
                    // S2 but leaves S0 at 0.
                    if (c.S3 == 0) {
                        {
                            c.S2 = c.V0 - c.V1;
                        }
                        {
                            // This is the flag byte at S1+14, which is set to 1 at the end of a
                            // completed update; while it is clear, the update proceeds without any
                            // comparison.
                            c.V0 = m.ReadU8(c.S1 + 14);
                        }
                        if (c.V0 != 0) {
                            c.RA = 0x8001292C;
                            // 0x80012304 returns a record pointer; its word at +4 receives S2
                            // through the 224-byte copy below, which fills that record from the
                            // 0x800122D0 record after S2 is written there.
                            Dispatcher.Call(c, m, 0x80012304);
                            {
                                c.V0 = m.ReadU32(c.V0 + 4);
                            }
                            {
                                // The comparison is unsigned, and an update happens only if the
                                // new S2 is strictly below the stored value: with 500 stored, an
                                // S2 of 450 gives 1 and updates, while 500 gives 0 and jumps to
                                // skip_0 with S0 still 0.
                                c.V0 = c.S2 < c.V0 ? 1U : 0U;
                            }
                            if (c.V0 == 0) {
                                {
                                    c.V0 = c.S0 & 0xFF;
                                }
                                goto skip_0;
                            }
                            {
                                c.V0 = c.S0 & 0xFF;
                            }
                        }
                        {
                            // This point is reached either when the flag byte is clear or when S2
                            // won the comparison.
                            c.S0 = 1;
                        }
                    } else
                    {
                        {
                            c.S2 = c.V0 - c.V1;
                        }
                    }
                    {
                        c.V0 = c.S0 & 0xFF;
                    }
                    skip_0: ;
                    // V0 is the low byte of S0 here; zero skips the entire copy block.
                    if (c.V0 == 0) {
                        {
                            c.V1 = 0x80030000;
                        }
                    } else
                    {
                        {
                            c.V1 = 0x80030000;
                        }
                        {
                            c.V0 = 1;
                        }
                        {
                            // 0x80030000 - 2896 = 0x8002F4B0; this byte is set to 1 at the start
                            // of each update.
                            m.WriteU8(c.V1 - 2896, (byte)c.V0);
                        }
                        c.RA = 0x8001295C;
                        Dispatcher.Call(c, m, 0x800122D0);
                        {
                            // 0x801D0000 - 26400 = 0x801C98E0, and adding 49020 gives 0x801D585C;
                            // the copy reads from 0x801D58B8 (+92) up to 0x801D5938 (+220) and
                            // writes starting at +300.
                            c.V1 = 0x801D0000;
                        }
                        {
                            c.V1 = c.V1 - 26400;
                        }
                        {
                            c.A0 = 49020;
                        }
                        {
                            c.V1 = c.V1 + c.A0;
                        }
                        {
                            c.A1 = c.V1 + 300;
                        }
                        {
                            c.A0 = c.V1 + 92;
                        }
                        {
                            c.V1 = c.V1 + 220;
                        }
                        {
                            // S2 goes into the +4 word of the record that 0x800122D0 returned,
                            // before that record is copied into the 0x80012304 record.
                            m.WriteU32(c.V0 + 4, c.S2);
                        }
                        // Each pass copies 16 bytes; A1 advances only when another pass follows,
                        // so after 8 passes (128 bytes) it still points at the last block written.
                        while (true) {
                            {
                                c.T1 = m.ReadU32(c.A0);
                            }
                            {
                                c.T2 = m.ReadU32(c.A0 + 4);
                            }
                            {
                                c.T3 = m.ReadU32(c.A0 + 8);
                            }
                            {
                                c.T0 = m.ReadU32(c.A0 + 12);
                            }
                            {
                                m.WriteU32(c.A1, c.T1);
                            }
                            {
                                m.WriteU32(c.A1 + 4, c.T2);
                            }
                            {
                                m.WriteU32(c.A1 + 8, c.T3);
                            }
                            {
                                m.WriteU32(c.A1 + 12, c.T0);
                            }
                            {
                                c.A0 = c.A0 + 16;
                            }
                            if (c.A0 == c.V1) {
                                break;
                            }
                            {
                                c.A1 = c.A1 + 16;
                            }
                            Irq.Poll(c, m);
                        }
                        {
                            // In the tail, A1 steps past the last block and three more words (12
                            // bytes) are copied from +220, for 140 bytes in all.
                            c.A1 = c.A1 + 16;
                        }
                        {
                            c.T1 = m.ReadU32(c.A0);
                        }
                        {
                            c.T2 = m.ReadU32(c.A0 + 4);
                        }
                        {
                            c.T3 = m.ReadU32(c.A0 + 8);
                        }
                        {
                            m.WriteU32(c.A1, c.T1);
                        }
                        {
                            m.WriteU32(c.A1 + 4, c.T2);
                        }
                        {
                            m.WriteU32(c.A1 + 8, c.T3);
                        }
                        {
                            c.A0 = 0x10000;
                        }
                        {
                            c.A0 = c.A0 | 0x519A;
                        }
                        {
                            c.V1 = 0x10000;
                        }
                        {
                            c.V1 = c.V1 | 0x4FDA;
                        }
                        {
                            c.V0 = 0x801D0000;
                        }
                        {
                            c.V0 = c.V0 - 26400;
                        }
                        {
                            // A0 = 0x801C98E0 + 0x1519A and V1 = 0x801C98E0 + 0x14FDA; the source
                            // V1 lies exactly 448 bytes below the destination, so the two ranges
                            // touch but do not overlap.
                            c.A0 = c.V0 + c.A0;
                        }
                        {
                            c.V1 = c.V0 + c.V1;
                        }
                        {
                            c.V0 = c.V1 | c.A0;
                        }
                        {
                            // If either address is not word-aligned, the ReadWordLeft/Right loop
                            // is chosen; both addresses here have low bits 2 (0xDA and 0x9A over a
                            // 4-aligned base), so the unaligned loop runs.
                            c.V0 = c.V0 & 3;
                        }
                        if (c.V0 == 0) {
                            {
                                c.V0 = c.V1 + 448;
                            }
                        } else
                        {
                            {
                                c.V0 = c.V1 + 448;
                            }
                            // Each word is built from a left part at addr+3 and a right part at
                            // addr, each merging into the register's previous value so that
                            // together they form the full unaligned word; writes are split the
                            // same way, and 28 passes cover 448 bytes.
                            while (true) {
                                {
                                    c.T1 = m.ReadWordLeft(c.T1, c.V1 + 3);
                                }
                                {
                                    c.T1 = m.ReadWordRight(c.T1, c.V1);
                                }
                                {
                                    c.T2 = m.ReadWordLeft(c.T2, c.V1 + 7);
                                }
                                {
                                    c.T2 = m.ReadWordRight(c.T2, c.V1 + 4);
                                }
                                {
                                    c.T3 = m.ReadWordLeft(c.T3, c.V1 + 11);
                                }
                                {
                                    c.T3 = m.ReadWordRight(c.T3, c.V1 + 8);
                                }
                                {
                                    c.T0 = m.ReadWordLeft(c.T0, c.V1 + 15);
                                }
                                {
                                    c.T0 = m.ReadWordRight(c.T0, c.V1 + 12);
                                }
                                {
                                    m.WriteWordLeft(c.A0 + 3, c.T1);
                                }
                                {
                                    m.WriteWordRight(c.A0, c.T1);
                                }
                                {
                                    m.WriteWordLeft(c.A0 + 7, c.T2);
                                }
                                {
                                    m.WriteWordRight(c.A0 + 4, c.T2);
                                }
                                {
                                    m.WriteWordLeft(c.A0 + 11, c.T3);
                                }
                                {
                                    m.WriteWordRight(c.A0 + 8, c.T3);
                                }
                                {
                                    m.WriteWordLeft(c.A0 + 15, c.T0);
                                }
                                {
                                    m.WriteWordRight(c.A0 + 12, c.T0);
                                }
                                {
                                    c.V1 = c.V1 + 16;
                                }
                                if (c.V1 == c.V0) {
                                    break;
                                }
                                {
                                    c.A0 = c.A0 + 16;
                                }
                                Irq.Poll(c, m);
                            }
                            {
                                // A0 is moved past the last block so it matches the aligned loop's
                                // exit state before both paths meet at skip_1.
                                c.A0 = c.A0 + 16;
                            }
                            goto skip_1;
                        }
                        // This is the aligned form of the same 448-byte copy, using whole-word
                        // accesses.
                        while (true) {
                            {
                                c.T1 = m.ReadU32(c.V1);
                            }
                            {
                                c.T2 = m.ReadU32(c.V1 + 4);
                            }
                            {
                                c.T3 = m.ReadU32(c.V1 + 8);
                            }
                            {
                                c.T0 = m.ReadU32(c.V1 + 12);
                            }
                            {
                                m.WriteU32(c.A0, c.T1);
                            }
                            {
                                m.WriteU32(c.A0 + 4, c.T2);
                            }
                            {
                                m.WriteU32(c.A0 + 8, c.T3);
                            }
                            {
                                m.WriteU32(c.A0 + 12, c.T0);
                            }
                            {
                                c.V1 = c.V1 + 16;
                            }
                            if (c.V1 == c.V0) {
                                break;
                            }
                            {
                                c.A0 = c.A0 + 16;
                            }
                            Irq.Poll(c, m);
                        }
                        {
                            c.A0 = c.A0 + 16;
                        }
                        skip_1: ;
                        c.RA = 0x80012A78;
                        // The destination for the next copy is the 0x80012304 record, saved in S0.
                        Dispatcher.Call(c, m, 0x80012304);
                        {
                            c.S0 = c.V0;
                        }
                        c.RA = 0x80012A80;
                        Dispatcher.Call(c, m, 0x800122D0);
                        {
                            // The source is the 0x800122D0 record that just received S2; 224 bytes
                            // (14 blocks) are copied, which carries S2 at +4 into the record
                            // compared against earlier.
                            c.V1 = c.V0 + 224;
                        }
                        while (true) {
                            {
                                c.T1 = m.ReadU32(c.V0);
                            }
                            {
                                c.T2 = m.ReadU32(c.V0 + 4);
                            }
                            {
                                c.T3 = m.ReadU32(c.V0 + 8);
                            }
                            {
                                c.T0 = m.ReadU32(c.V0 + 12);
                            }
                            {
                                m.WriteU32(c.S0, c.T1);
                            }
                            {
                                m.WriteU32(c.S0 + 4, c.T2);
                            }
                            {
                                m.WriteU32(c.S0 + 8, c.T3);
                            }
                            {
                                m.WriteU32(c.S0 + 12, c.T0);
                            }
                            {
                                c.V0 = c.V0 + 16;
                            }
                            if (c.V0 == c.V1) {
                                break;
                            }
                            {
                                c.S0 = c.S0 + 16;
                            }
                            Irq.Poll(c, m);
                        }
                        {
                            c.S0 = c.S0 + 16;
                        }
                        c.RA = 0x80012AB8;
                        Dispatcher.Call(c, m, 0x80012360);
                        {
                            // 0x80012360 supplies the destination and 0x8001236C the source of an
                            // 832-byte copy (52 blocks) plus a trailing halfword.
                            c.S0 = c.V0;
                        }
                        c.RA = 0x80012AC0;
                        Dispatcher.Call(c, m, 0x8001236C);
                        {
                            c.V1 = c.V0;
                        }
                        {
                            c.V0 = c.V1 | c.S0;
                        }
                        {
                            c.V0 = c.V0 & 3;
                        }
                        // The alignment dispatch is the same as above, but it is applied to
                        // returned pointers, so either loop may run.
                        if (c.V0 == 0) {
                            {
                                c.V0 = c.V1 + 832;
                            }
                        } else
                        {
                            {
                                c.V0 = c.V1 + 832;
                            }
                            while (true) {
                                {
                                    c.T1 = m.ReadWordLeft(c.T1, c.V1 + 3);
                                }
                                {
                                    c.T1 = m.ReadWordRight(c.T1, c.V1);
                                }
                                {
                                    c.T2 = m.ReadWordLeft(c.T2, c.V1 + 7);
                                }
                                {
                                    c.T2 = m.ReadWordRight(c.T2, c.V1 + 4);
                                }
                                {
                                    c.T3 = m.ReadWordLeft(c.T3, c.V1 + 11);
                                }
                                {
                                    c.T3 = m.ReadWordRight(c.T3, c.V1 + 8);
                                }
                                {
                                    c.T0 = m.ReadWordLeft(c.T0, c.V1 + 15);
                                }
                                {
                                    c.T0 = m.ReadWordRight(c.T0, c.V1 + 12);
                                }
                                {
                                    m.WriteWordLeft(c.S0 + 3, c.T1);
                                }
                                {
                                    m.WriteWordRight(c.S0, c.T1);
                                }
                                {
                                    m.WriteWordLeft(c.S0 + 7, c.T2);
                                }
                                {
                                    m.WriteWordRight(c.S0 + 4, c.T2);
                                }
                                {
                                    m.WriteWordLeft(c.S0 + 11, c.T3);
                                }
                                {
                                    m.WriteWordRight(c.S0 + 8, c.T3);
                                }
                                {
                                    m.WriteWordLeft(c.S0 + 15, c.T0);
                                }
                                {
                                    m.WriteWordRight(c.S0 + 12, c.T0);
                                }
                                {
                                    c.V1 = c.V1 + 16;
                                }
                                if (c.V1 == c.V0) {
                                    break;
                                }
                                {
                                    c.S0 = c.S0 + 16;
                                }
                                Irq.Poll(c, m);
                            }
                            {
                                c.S0 = c.S0 + 16;
                            }
                            goto skip_2;
                        }
                        while (true) {
                            {
                                c.T1 = m.ReadU32(c.V1);
                            }
                            {
                                c.T2 = m.ReadU32(c.V1 + 4);
                            }
                            {
                                c.T3 = m.ReadU32(c.V1 + 8);
                            }
                            {
                                c.T0 = m.ReadU32(c.V1 + 12);
                            }
                            {
                                m.WriteU32(c.S0, c.T1);
                            }
                            {
                                m.WriteU32(c.S0 + 4, c.T2);
                            }
                            {
                                m.WriteU32(c.S0 + 8, c.T3);
                            }
                            {
                                m.WriteU32(c.S0 + 12, c.T0);
                            }
                            {
                                c.V1 = c.V1 + 16;
                            }
                            if (c.V1 == c.V0) {
                                break;
                            }
                            {
                                c.S0 = c.S0 + 16;
                            }
                            Irq.Poll(c, m);
                        }
                        {
                            c.S0 = c.S0 + 16;
                        }
                        skip_2: ;
                        {
                            // The final 2 bytes are copied, for 834 in all; the sign extension
                            // does not change the 16 bits that are stored.
                            c.T1 = (uint)(ushort)m.ReadU16(c.V1);
                        }
                        {
                            c.T1 = (uint)(short)(ushort)c.T1;
                        }
                        {
                            m.WriteU16(c.S0, (ushort)c.T1);
                        }
                        {
                            // The source is the buffer pointer at S4+28 and the destination the
                            // one at S1+28; 257 blocks (4112 bytes) are copied in the loop and 12
                            // more bytes after it, 4124 bytes in total.
                            c.V0 = m.ReadU32(c.S4 + 28);
                        }
                        {
                            c.V1 = m.ReadU32(c.S1 + 28);
                        }
                        {
                            c.A0 = c.V0 + 4112;
                        }
                        while (true) {
                            {
                                c.T1 = m.ReadU32(c.V0);
                            }
                            {
                                c.T2 = m.ReadU32(c.V0 + 4);
                            }
                            {
                                c.T3 = m.ReadU32(c.V0 + 8);
                            }
                            {
                                c.T0 = m.ReadU32(c.V0 + 12);
                            }
                            {
                                m.WriteU32(c.V1, c.T1);
                            }
                            {
                                m.WriteU32(c.V1 + 4, c.T2);
                            }
                            {
                                m.WriteU32(c.V1 + 8, c.T3);
                            }
                            {
                                m.WriteU32(c.V1 + 12, c.T0);
                            }
                            {
                                c.V0 = c.V0 + 16;
                            }
                            if (c.V0 == c.A0) {
                                break;
                            }
                            {
                                c.V1 = c.V1 + 16;
                            }
                            Irq.Poll(c, m);
                        }
                        {
                            c.V1 = c.V1 + 16;
                        }
                        {
                            c.A0 = 0x800B0000;
                        }
                        {
                            c.A0 = c.A0 - 27392;
                        }
                        {
                            // 0x800A9500 + 3316 = 0x800AA1F4, which is S1+44; it is the argument
                            // for 0x8001239C, and the same address goes to 0x8003F724 later.
                            c.A0 = c.A0 + 3316;
                        }
                        {
                            c.T1 = m.ReadU32(c.V0);
                        }
                        {
                            c.T2 = m.ReadU32(c.V0 + 4);
                        }
                        {
                            c.T3 = m.ReadU32(c.V0 + 8);
                        }
                        {
                            m.WriteU32(c.V1, c.T1);
                        }
                        {
                            m.WriteU32(c.V1 + 4, c.T2);
                        }
                        {
                            m.WriteU32(c.V1 + 8, c.T3);
                        }
                        c.RA = 0x80012BC0;
                        Dispatcher.Call(c, m, 0x8001239C);
                        {
                            // 0x80014674 receives the base of the S1 region after the buffer copy.
                            c.A0 = c.S1;
                        }
                        c.RA = 0x80012BC8;
                        Dispatcher.Call(c, m, 0x80014674);
                        {
                            // The word at +2168 and 64 bytes at +1988 are copied from the S4
                            // region to the S1 region.
                            c.A1 = c.S1 + 1988;
                        }
                        {
                            c.A0 = 3;
                        }
                        {
                            c.V1 = c.S4 + 1988;
                        }
                        {
                            c.V0 = m.ReadU32(c.S4 + 2168);
                        }
                        {
                            c.A2 = 0xFFFFFFFF;
                        }
                        {
                            m.WriteU32(c.S1 + 2168, c.V0);
                        }
                        // The counter starts at 3 and the loop stops when it reaches 0xFFFFFFFF,
                        // so it runs 4 times; A1 advances before the test, while V1 advances after
                        // it.
                        while (true) {
                            {
                                c.T1 = m.ReadU32(c.V1);
                            }
                            {
                                c.T2 = m.ReadU32(c.V1 + 4);
                            }
                            {
                                c.T3 = m.ReadU32(c.V1 + 8);
                            }
                            {
                                c.T0 = m.ReadU32(c.V1 + 12);
                            }
                            {
                                m.WriteU32(c.A1, c.T1);
                            }
                            {
                                m.WriteU32(c.A1 + 4, c.T2);
                            }
                            {
                                m.WriteU32(c.A1 + 8, c.T3);
                            }
                            {
                                m.WriteU32(c.A1 + 12, c.T0);
                            }
                            {
                                c.A1 = c.A1 + 16;
                            }
                            {
                                c.A0 = c.A0 - 1;
                            }
                            if (c.A0 == c.A2) {
                                break;
                            }
                            {
                                c.V1 = c.V1 + 16;
                            }
                            Irq.Poll(c, m);
                        }
                        {
                            c.V1 = c.V1 + 16;
                        }
                        {
                            c.A0 = c.S1;
                        }
                        {
                            c.V0 = 1;
                        }
                        {
                            // This marks the S1 record as filled: the flag at +14 makes later
                            // updates depend on the S2 comparison, and the byte at +15 is cleared.
                            m.WriteU8(c.S1 + 14, (byte)c.V0);
                        }
                        {
                            m.WriteU8(c.S1 + 15, (byte)0);
                        }
                        c.RA = 0x80012C24;
                        // 0x800145F4 runs on the S1 region once all of its copies are done.
                        Dispatcher.Call(c, m, 0x800145F4);
                    }
                }
                // The sixth argument selects the buffer reset; it runs whether or not an update
                // happened above, as long as both gates passed.
                if (c.S7 != 0) {
                    {
                        c.V0 = m.ReadU8(c.S1 + 14);
                    }
                    // 0x8003F724 is called only after the S1 record has been filled at least once,
                    // as shown by its flag at +14.
                    if (c.V0 == 0) {
                        {
                            c.A0 = 0x800B0000;
                        }
                    } else
                    {
                        {
                            c.A0 = 0x800B0000;
                        }
                        {
                            c.A0 = c.A0 - 27392;
                        }
                        {
                            c.A0 = c.A0 + 3316;
                        }
                        {
                            // A1 is the sign-extended halfword at A0+1544.
                            c.A1 = (uint)(short)(ushort)m.ReadU16(c.S5 + 1544);
                        }
                        {
                            c.A2 = c.S6 << 16;
                        }
                        {
                            // Shifting left 16 and then arithmetic right 16 sign-extends the low
                            // half of the third argument: 0x0001FFFF becomes 0xFFFFFFFF (-1).
                            c.A2 = (uint)((int)c.A2 >> 16);
                        }
                        c.RA = 0x80012C54;
                        Dispatcher.Call(c, m, 0x8003F724);
                    }
                    {
                        c.S0 = 0x801D0000;
                    }
                    {
                        // 0x801C98E0 + 50600 = 0x801D5E88, the base of a table whose entry is
                        // picked by the index that 0x80012570 returns.
                        c.S0 = c.S0 - 26400;
                    }
                    {
                        c.V0 = 50600;
                    }
                    {
                        c.S0 = c.S0 + c.V0;
                    }
                    c.RA = 0x80012C68;
                    Dispatcher.Call(c, m, 0x80012570);
                    {
                        // The shifts and adds compute V0*4348 as ((V0*17)*64 - V0)*4; index 2
                        // gives 8696, so the new pointer is 0x801D5E88 + 8696 + 480.
                        c.A0 = c.V0 << 4;
                    }
                    {
                        c.A0 = c.A0 + c.V0;
                    }
                    {
                        c.A0 = c.A0 << 6;
                    }
                    {
                        c.A0 = c.A0 - c.V0;
                    }
                    {
                        c.A0 = c.A0 << 2;
                    }
                    {
                        c.A0 = c.A0 + c.S0;
                    }
                    {
                        c.A0 = c.A0 + 480;
                    }
                    {
                        // The buffer pointer at S4+28 is replaced; this is the same field read by
                        // 0x800167D0 and used as the source of the 4124-byte copy above.
                        m.WriteU32(c.S4 + 28, c.A0);
                    }
                    {
                        c.A1 = 0;
                    }
                    {
                        // 0x800163B8 receives the new pointer together with 0 and 4096 as its
                        // other arguments.
                        c.A2 = 4096;
                    }
                    c.RA = 0x80012C94;
                    Dispatcher.Call(c, m, 0x800163B8);
                    {
                        c.A0 = c.S5;
                    }
                    {
                        c.A1 = c.S6;
                    }
                    {
                        c.A2 = c.FP;
                    }
                    c.RA = 0x80012CA4;
                    // 0x8003F5E0 receives the first, third and fourth arguments as saved in S5, S6
                    // and FP.
                    Dispatcher.Call(c, m, 0x8003F5E0);
                }
            } else
            {
                {
                    c.S4 = c.V1 + 392;
                }
            }
        } else
        {
            {
                c.FP = c.A3;
            }
        }
        // The epilogue restores every register saved at entry and releases the 56-byte frame; all
        // branches, including both gate exits, end here.
        c.RA = m.ReadU32(c.SP + 52);
        c.FP = m.ReadU32(c.SP + 48);
        c.S7 = m.ReadU32(c.SP + 44);
        c.S6 = m.ReadU32(c.SP + 40);
        c.S5 = m.ReadU32(c.SP + 36);
        c.S4 = m.ReadU32(c.SP + 32);
        c.S3 = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 56;
        return;
    }
}
