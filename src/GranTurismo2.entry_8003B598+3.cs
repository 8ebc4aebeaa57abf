/*
 * Four routines that work on the CPU register context and emulated memory, taking arguments in A0
 * and returning results in V0. entry_8003B598 steps an index from -45 to 45, turns each step into
 * a fixed-point value and table entry, and runs two dispatched routines on it. It returns in V0
 * the scaled step whose second result was largest. entry_8003B69C and entry_8003B73C write preset
 * byte values at one shared fixed base, chosen by a mode in A0. entry_8003B7B8 reads a byte block
 * and writes scaled words, halfwords and pointers to fixed addresses.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class GranTurismo2 {
    /// <summary>
    /// Keeps the caller's A0 in S6 and saves S0–S7 and RA in a 56-byte frame. It tracks the step
    /// with the greatest signed result from the second dispatched call and returns that step times
    /// 4096 divided by 360. If no step scores above zero, the step defaults to 90, so V0 is 1024.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8003B598(CpuContext c, IMemory m) {
        c.SP = c.SP - 56;
        m.WriteU32(c.SP + 40, c.S6);
        c.S6 = c.A0;
        m.WriteU32(c.SP + 44, c.S7);
        c.S7 = 0;
        m.WriteU32(c.SP + 24, c.S2);
        c.S2 = c.S7;
        m.WriteU32(c.SP + 28, c.S3);
        // S3 starts at 90 and S2, the best score, starts at zero. Only a strictly greater signed
        // score replaces them, so on a tie the earlier step wins.
        c.S3 = 90;
        m.WriteU32(c.SP + 20, c.S1);
        // 4294967251 is -45 read as signed. The loop runs while S1 < 46, so it takes 91 steps, the
        // last with S1 = 45.
        c.S1 = 4294967251;
        m.WriteU32(c.SP + 32, c.S4);
        // Multiplying by this constant, keeping HI, adding the dividend, shifting right by 8 and
        // adding one for negative dividends gives a signed divide by 360 that truncates toward
        // zero. For example, -45 << 12 = -184320 gives -512.
        c.S4 = 3054174208;
        c.S4 = c.S4 | 24759;
        c.V0 = 2148073472;
        m.WriteU32(c.SP + 36, c.S5);
        // S5 is the base of a table of signed 16-bit entries, indexed below.
        c.S5 = c.V0 + 14672;
        m.WriteU32(c.SP + 48, c.RA);
        m.WriteU32(c.SP + 16, c.S0);
        do {
            c.V0 = (uint)((int)c.S1 < 46 ? 1 : 0);
            if (c.V0 == 0) {
                c.V0 = c.S1 << 12;
                break;
            }
            c.V0 = c.S1 << 12;
            // S0 becomes S1*4096/360, so S1 = 45 gives 512 and S1 = -45 gives -512.
            long mul_2147726816 = (long)(int)c.V0 * (long)(int)c.S4;
            c.LO = (uint)mul_2147726816;
            c.HI = (uint)(mul_2147726816 >> 32);
            c.A0 = c.S6 + 404;
            c.A2 = c.HI;
            c.S0 = c.A2 + c.V0;
            c.S0 = (uint)((int)c.S0 >> 8);
            c.V0 = (uint)((int)c.V0 >> 31);
            c.S0 = c.S0 - c.V0;
            // The first call gets A0 = S6+404 and A1 = S0 minus S7, which is always zero here.
            c.A1 = c.S0 - c.S7;
            c.RA = 2147726868;
            Dispatcher.Call(c, m, 2147721036);
            // Masking with 4095 wraps negative values into the table, so -512 becomes 3584.
            // Doubling turns the entry index into a byte offset.
            c.S0 = c.S0 & 4095;
            c.S0 = c.S0 << 1;
            c.S0 = c.S0 + c.S5;
            // The table entry is sign-extended into A0, and the first call's V0 becomes A1 for the
            // second call.
            c.A0 = (uint)(short)m.ReadU16(c.S0);
            c.A1 = c.V0;
            c.RA = 2147726892;
            Dispatcher.Call(c, m, 2147965532);
            c.V1 = c.V0;
            // The comparison is signed, so negative scores never beat the starting zero.
            c.V0 = (uint)((int)c.S2 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0) {
                c.S2 = c.V1;
                c.S3 = c.S1;
            }
            c.S1 = c.S1 + 1;
            // Interrupts are polled once per step.
            Irq.Poll(c, m);
        } while (true);
        // After the saved registers are restored, V0 = S3*4096/360 by the same division. For
        // example, step 30 gives 12288/360 = 34.
        c.V0 = 3054174208;
        c.V0 = c.V0 | 24759;
        c.V1 = c.S3 << 12;
        long mul_2147726928 = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)mul_2147726928;
        c.HI = (uint)(mul_2147726928 >> 32);
        c.RA = m.ReadU32(c.SP + 48);
        c.S7 = m.ReadU32(c.SP + 44);
        c.S6 = m.ReadU32(c.SP + 40);
        c.S5 = m.ReadU32(c.SP + 36);
        c.S4 = m.ReadU32(c.SP + 32);
        c.S3 = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.A2 = c.HI;
        c.V0 = c.A2 + c.V1;
        c.V0 = (uint)((int)c.V0 >> 8);
        c.V1 = (uint)((int)c.V1 >> 31);
        c.V0 = c.V0 - c.V1;
        c.SP = c.SP + 56;
    }

    /// <summary>
    /// A0 = 1 or 2 selects a preset for seven bytes at offsets 29–35 from a fixed base. Any other
    /// value zeroes them, except that +31 gets 100, and returns early. Modes 1 and 2 share the tail
    /// writes of 10, 13, 15 and 25.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8003B69C(CpuContext c, IMemory m) {
        c.V1 = 1;
        if (c.A0 == c.V1) {
            c.V0 = 2;
            c.V0 = 2149384192;
            c.V0 = c.V0 - 26464;
            c.V1 = 2;
            m.WriteU8(c.V0 + 32, (byte)c.V1);
            c.V1 = 16;
            m.WriteU8(c.V0 + 34, (byte)c.V1);
            c.V1 = 20;
            m.WriteU8(c.V0 + 29, (byte)c.V1);
            c.V1 = 10;
        }
        else {
            c.V0 = 2;
            if (c.A0 != c.V0) {
                c.V0 = 2149384192;
                c.V0 = c.V0 - 26464;
                c.V1 = 100;
                m.WriteU8(c.V0 + 32, 0);
                m.WriteU8(c.V0 + 34, 0);
                m.WriteU8(c.V0 + 29, 0);
                m.WriteU8(c.V0 + 33, 0);
                m.WriteU8(c.V0 + 31, (byte)c.V1);
                m.WriteU8(c.V0 + 35, 0);
                m.WriteU8(c.V0 + 30, 0);
                return;
            }
            c.V0 = 2149384192;
            c.V0 = c.V0 - 26464;
            // In mode 2, V1 still holds the 1 loaded for the mode test, so +32 gets 1, where mode
            // 1 writes 2.
            m.WriteU8(c.V0 + 32, (byte)c.V1);
            c.V1 = 8;
            m.WriteU8(c.V0 + 34, (byte)c.V1);
            // This 10 also becomes the +33 value in the shared tail, as in mode 1.
            c.V1 = 10;
            m.WriteU8(c.V0 + 29, (byte)c.V1);
            Irq.Poll(c, m);
        }
        m.WriteU8(c.V0 + 33, (byte)c.V1);
        c.V1 = 13;
        m.WriteU8(c.V0 + 31, (byte)c.V1);
        c.V1 = 15;
        m.WriteU8(c.V0 + 35, (byte)c.V1);
        c.V1 = 25;
        m.WriteU8(c.V0 + 30, (byte)c.V1);
    }

    /// <summary>
    /// Uses the same base as entry_8003B69C but offsets 26–28. Mode 1 writes 15, 20 and 100, mode 2
    /// writes 20, 10 and 20, and any other A0 writes zeros. A1 carries the result into V0: 1 for
    /// modes 1 and 2, 0 otherwise.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8003B73C(CpuContext c, IMemory m) {
        c.V0 = 1;
        if (c.A0 == c.V0) {
            c.A1 = 0;
            c.A1 = 1;
            c.V1 = 2149384192;
            c.V1 = c.V1 - 26464;
            c.V0 = 15;
            m.WriteU8(c.V1 + 26, (byte)c.V0);
            c.V0 = 20;
            m.WriteU8(c.V1 + 27, (byte)c.V0);
            c.V0 = 100;
            m.WriteU8(c.V1 + 28, (byte)c.V0);
        }
        else {
            c.A1 = 0;
            c.V0 = 2;
            if (c.A0 == c.V0) {
                c.V0 = 2149384192;
                c.A1 = 1;
                c.V0 = c.V0 - 26464;
                c.A0 = 20;
                c.V1 = 10;
                m.WriteU8(c.V0 + 26, (byte)c.A0);
                m.WriteU8(c.V0 + 27, (byte)c.V1);
                m.WriteU8(c.V0 + 28, (byte)c.A0);
            }
            else {
                c.V0 = 2149384192;
                c.V0 = c.V0 - 26464;
                m.WriteU8(c.V0 + 26, 0);
                m.WriteU8(c.V0 + 27, 0);
                m.WriteU8(c.V0 + 28, 0);
            }
        }
        c.V0 = c.A1;
    }

    /// <summary>
    /// Reads the byte block B at 2147745792+28192 and derives fixed-point values from it. Each
    /// value is scaled by 4096 or 256 and may then be divided by 10 or 1000 through multiply-high
    /// constants. The results go to nearby words and halfwords, and the last writes store pointers
    /// at a second base.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8003B7B8(CpuContext c, IMemory m) {
        c.V0 = 1717960704;
        c.A1 = 2147745792;
        c.A2 = m.ReadU8(c.A1 +  28192);
        c.V0 = c.V0 | 26215;
        // B[0]*4096 is divided by 10 using the other constant and a shift of 2, so B[0] = 5 gives
        // 2048, which is stored at +28400.
        c.V1 = c.A2 << 12;
        long mul_2147745824 = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)mul_2147745824;
        c.HI = (uint)(mul_2147745824 >> 32);
        c.SP = c.SP - 8;
        c.A0 = 2147745792;
        c.A1 = c.A1 + 28192;
        c.V1 = (uint)((int)c.V1 >> 31);
        c.T3 = c.HI;
        c.V0 = (uint)((int)c.T3 >> 2);
        c.V0 = c.V0 - c.V1;
        // A zero B[0] stores 0 at +28404 instead of dividing. Otherwise +28404 gets
        // B[1]*4096/B[0], so B[1] = 3 with B[0] = 5 gives 2457.
        if (c.A2 == 0) {
            m.WriteU32(c.A0 + 28400, c.V0);
            c.V0 = 2147745792;
            m.WriteU32(c.V0 + 28404, 0);
        }
        else {
            m.WriteU32(c.A0 + 28400, c.V0);
            c.V0 = m.ReadU8(c.A1 + 1);
            c.V0 = c.V0 << 12;
            if (c.A2 != 0) {
                if (c.V0 == 2147483648 && c.A2 == 4294967295) {
                    c.LO = 2147483648;
                    c.HI = 0;
                }
                else {
                    c.LO = (uint)((int)c.V0 / (int)c.A2);
                    c.HI = (uint)((int)c.V0 % (int)c.A2);
                }
            }
            c.V0 = c.LO;
            c.V1 = 2147745792;
            m.WriteU32(c.V1 + 28404, c.V0);
        }
        c.A1 = 0;
        c.V0 = 2147745792;
        c.A0 = c.V0 + 28192;
        // B[11] is an entry count and is stored whole at +28472. A zero count skips the loop;
        // otherwise the do-while runs once per entry.
        c.V1 = m.ReadU8(c.A0 + 11);
        c.V0 = 2147745792;
        if (c.V1 == 0) {
            m.WriteU32(c.V0 + 28472, c.V1);
        }
        else {
            m.WriteU32(c.V0 + 28472, c.V1);
            c.T2 = c.A0;
            c.T1 = 274857984;
            c.T1 = c.T1 | 19923;
            c.T0 = c.V1;
            c.V0 = 2147745792;
            c.A3 = c.V0 + 28440;
            c.V0 = 2147745792;
            c.A2 = c.V0 + 28408;
            do {
                c.A0 = c.A1 + c.T2;
                c.V1 = m.ReadU8(c.A0 + 12);
                // The shifts and adds build 9v, 72v, 71v, 568v, 569v and then 2276v, so v = 1
                // gives 2276. The words are written from +28408.
                c.V0 = c.V1 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 2;
                m.WriteU32(c.A2, c.V0);
                c.V1 = m.ReadU8(c.A0 + 20);
                c.V1 = c.V1 << 12;
                // Each B[20+i] becomes B[20+i]*4096/1000 through a shift of 6, so 250 gives 1024.
                // It is stored as a word from +28440.
                long mul_2147745876 = (long)(int)c.V1 * (long)(int)c.T1;
                c.LO = (uint)mul_2147745876;
                c.HI = (uint)(mul_2147745876 >> 32);
                c.A1 = c.A1 + 1;
                c.A2 = c.A2 + 4;
                c.V1 = (uint)((int)c.V1 >> 31);
                c.T3 = c.HI;
                c.V0 = (uint)((int)c.T3 >> 6);
                c.V0 = c.V0 - c.V1;
                m.WriteU32(c.A3, c.V0);
                c.V0 = (uint)((int)c.A1 < (int)c.T0 ? 1 : 0);
                if (c.V0 == 0) {
                    break;
                }
                c.A3 = c.A3 + 4;
                Irq.Poll(c, m);
            } while (true);
            c.A3 = c.A3 + 4;
            c.A1 = 0;
        }
        c.V0 = 2147745792;
        c.A2 = c.V0 + 28192;
        c.A0 = 274857984;
        c.A0 = c.A0 | 19923;
        c.V0 = 2147745792;
        c.V1 = c.V0 + 28552;
        // Writes eight halfwords from +28552, each B[28+i]*4096/1000. The sign correction is left
        // out because the bytes are never negative.
        do {
            c.V0 = c.A1 + c.A2;
            c.V0 = m.ReadU8(c.V0 + 28);
            c.V0 = c.V0 << 12;
            long mul_2147745914 = (long)(int)c.V0 * (long)(int)c.A0;
            c.LO = (uint)mul_2147745914;
            c.HI = (uint)(mul_2147745914 >> 32);
            c.A1 = c.A1 + 1;
            c.T3 = c.HI;
            c.V0 = (uint)((int)c.T3 >> 6);
            m.WriteU16(c.V1, (ushort)c.V0);
            c.V0 = (uint)((int)c.A1 < 8 ? 1 : 0);
            if (c.V0 == 0) {
                break;
            }
            c.V1 = c.V1 + 2;
            Irq.Poll(c, m);
        } while (true);
        c.V1 = c.V1 + 2;
        c.A1 = 0;
        c.V0 = 2147745792;
        c.A3 = c.V0 + 28192;
        c.A2 = 1717960704;
        c.A2 = c.A2 | 26215;
        c.V0 = 2147745792;
        c.A0 = c.V0 + 28160;
        // Writes eight words at +28160, just below block B, each B[36+i]*4096/10.
        do {
            c.V0 = c.A1 + c.A3;
            c.V1 = m.ReadU8(c.V0 + 36);
            c.V1 = c.V1 << 12;
            long mul_2147745952 = (long)(int)c.V1 * (long)(int)c.A2;
            c.LO = (uint)mul_2147745952;
            c.HI = (uint)(mul_2147745952 >> 32);
            c.A1 = c.A1 + 1;
            c.V1 = (uint)((int)c.V1 >> 31);
            c.T3 = c.HI;
            c.V0 = (uint)((int)c.T3 >> 2);
            c.V0 = c.V0 - c.V1;
            m.WriteU32(c.A0, c.V0);
            c.V0 = (uint)((int)c.A1 < 8 ? 1 : 0);
            if (c.V0 == 0) {
                break;
            }
            c.A0 = c.A0 + 4;
            Irq.Poll(c, m);
        } while (true);
        c.A0 = c.A0 + 4;
        c.A1 = 0;
        c.V0 = 2147745792;
        c.A2 = c.V0 + 28192;
        c.A0 = 1717960704;
        c.A0 = c.A0 | 26215;
        c.V0 = 2147745792;
        c.V1 = c.V0 + 28568;
        // Writes eight halfwords from +28568, each B[44+i]*256/10, so 10 gives 256.
        do {
            c.V0 = c.A1 + c.A2;
            c.V0 = m.ReadU8(c.V0 + 44);
            c.V0 = c.V0 << 8;
            long mul_2147745990 = (long)(int)c.V0 * (long)(int)c.A0;
            c.LO = (uint)mul_2147745990;
            c.HI = (uint)(mul_2147745990 >> 32);
            c.A1 = c.A1 + 1;
            c.T3 = c.HI;
            c.V0 = (uint)((int)c.T3 >> 2);
            m.WriteU16(c.V1, (ushort)c.V0);
            c.V0 = (uint)((int)c.A1 < 8 ? 1 : 0);
            if (c.V0 == 0) {
                break;
            }
            c.V1 = c.V1 + 2;
            Irq.Poll(c, m);
        } while (true);
        c.V1 = c.V1 + 2;
        c.A1 = 0;
        c.V0 = 2147745792;
        c.A2 = c.V0 + 28584;
        c.V0 = 2147745792;
        c.A0 = c.V0 + 28192;
        c.V1 = c.A1 + c.A2;
        // Copies B[52] through B[59] byte for byte to +28584 onward.
        do {
            c.V0 = c.A1 + c.A0;
            c.V0 = m.ReadU8(c.V0 + 52);
            c.A1 = c.A1 + 1;
            m.WriteU8(c.V1, (byte)c.V0);
            c.V0 = (uint)((int)c.A1 < 8 ? 1 : 0);
            if (c.V0 == 0) {
                break;
            }
            c.V1 = c.A1 + c.A2;
            Irq.Poll(c, m);
        } while (true);
        c.V1 = c.A1 + c.A2;
        c.A2 = 1717960704;
        c.A2 = c.A2 | 26215;
        c.A3 = 2149384192;
        // V1 is a second base, P. P+4 and P+8 receive the addresses of the two per-entry tables,
        // and P receives the 16-bit value read from the count word at +28472.
        c.V1 = c.A3 - 30928;
        c.V0 = 2147745792;
        c.V0 = c.V0 + 28408;
        c.A0 = 2147745792;
        c.A0 = c.A0 + 28192;
        m.WriteU32(c.V1 + 4, c.V0);
        c.V0 = 2147745792;
        c.A1 = m.ReadU8(c.A0 + 198);
        c.V0 = c.V0 + 28440;
        m.WriteU32(c.V1 + 8, c.V0);
        c.V1 = 2147745792;
        c.V0 = m.ReadU8(c.A0 + 197);
        c.A1 = c.A1 << 12;
        long mul_2147746152 = (long)(int)c.A1 * (long)(int)c.A2;
        c.LO = (uint)mul_2147746152;
        c.HI = (uint)(mul_2147746152 >> 32);
        c.V0 = c.V0 << 12;
        c.A2 = 2147745792;
        // Stores B[197]*4096 at +28476 and B[199]*4096 at +28484. B[198]*4096/10 goes to +28480.
        m.WriteU32(c.V1 + 28476, c.V0);
        c.V1 = 2147745792;
        c.A1 = (uint)((int)c.A1 >> 31);
        c.V0 = m.ReadU8(c.A0 + 199);
        c.V1 = m.ReadU16(c.V1 + 28472);
        c.V0 = c.V0 << 12;
        m.WriteU16(c.A3 - 30928, (ushort)c.V1);
        c.V1 = 2147745792;
        m.WriteU32(c.A2 + 28484, c.V0);
        c.T3 = c.HI;
        c.V0 = (uint)((int)c.T3 >> 2);
        c.V0 = c.V0 - c.A1;
        m.WriteU32(c.V1 + 28480, c.V0);
        c.SP = c.SP + 8;
    }
}
