/*
 * These routines work on a caller-owned CpuContext and IMemory, each saving the S registers it
 * uses in its own stack frame, taking arguments in A0–A3 and stack slots, and leaving its result
 * in V0. func_800386F4 reads two consecutive 40-byte table entries and emits a run of points
 * between them, along a straight line or an arc, passing each point through func_800386B4; that
 * function packs the point into a three-word vector for 0x800287DC and threads a running value
 * from call to call. func_800389E0 and func_80038C88 query the structure at 0x800A9500 through
 * 0x80028900, where 0x7FFFFFFF means no result. Angles index two 4096-entry signed halfword tables
 * at 0x80093150 and 0x80093950 after masking with 0xFFF. func_80038540 resets fields on the object
 * in A0 and picks one of three handlers from its state bytes.
 */
using System.Runtime.CompilerServices;
using System.Numerics;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2 {
    /// <summary>
    /// Updates the object at A0 (kept in S0) for slot A2 (kept in S1). It clears some fields, then
    /// calls 0x80037834, 0x800372EC or 0x800377E8, or none of them, based on the object's bytes at
    /// 0x372, 0x718, 0x786 and 0x619 and its halfwords at 0x60A and 0x78E.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80038540(CpuContext c, IMemory m) {
        // Builds a 0x20-byte frame holding S0, S1 and RA, because the called routines may clobber
        // them.
        c.SP -= 0x20;
        m.WriteU32(c.SP + 0x10, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 0x14, c.S1);
        c.S1 = c.A2;
        // Each slot has four bytes in the table at 0x1F800364. For A2 = 3 this gives 0x1F800364 +
        // 12 = 0x1F800370, and the first two bytes there are cleared.
        c.V1 = 0x1F80_0000;
        c.V1 |= 0x364;
        c.V0 = c.S1 << 2;
        c.V0 += c.V1;
        m.WriteU32(c.SP + 0x18, c.RA);
        m.WriteU16(c.S0 + 0x614, 0x0000);
        m.WriteU8(c.V0, 0x00);
        m.WriteU8(c.V0 + 0x1, 0x00);
        c.V1 = m.ReadU8(c.S0 + 0x372);
        c.V0 = 0x0001;
        
        // With the byte at 0x372 equal to 1, 0x8002F9CC runs first, and the fields it leaves
        // decide the next step.
        if (c.V1 == c.V0) {
            c.RA = 0x8003_858C;
            Dispatcher.Call(c, m, 0x8002_F9CC);
            // The sign-extended halfword at 0x60A is read after the call. When it is nonzero, the
            // code skips the 0x786 test and goes straight to 0x80037834.
            c.V0 = (uint)(short)m.ReadU16(c.S0 + 0x60A);
            
            if (c.V0 != 0) {
                c.A0 = c.S0;
                goto branch_3;
            }
            c.A0 = c.S0;
            c.V1 = m.ReadU8(c.S0 + 0x786);
            c.V0 = 0x0007;
            
            // Any value of 0x786 other than 7 returns without a handler call. A value of 7 falls
            // through to 0x800377E8.
            if (c.V1 != c.V0) {
                goto branch_4;
            }
        } else {
            // A nonzero byte at 0x718 takes priority. The handler gets A2 = halfword at 0x800A9520
            // minus word at 0x801C8570.
            c.V0 = m.ReadU8(c.S0 + 0x718);
            
            if (c.V0 == 0) {
                c.A0 = c.S0;
            } else {
                c.A0 = c.S0;
                c.V0 = 0x800B_0000;
                c.V1 = 0x801D_0000;
                c.V0 = m.ReadU16(c.V0 - 0x6AE0);
                c.A2 = m.ReadU32(c.V1 - 0x7A90);
                c.A1 = c.S1;
                c.A2 = c.V0 - c.A2;
                c.RA = 0x8003_85E0;
                Dispatcher.Call(c, m, 0x8003_72EC);
                goto branch_4;
            }
            // Otherwise a nonzero halfword at 0x78E is passed to the same handler as A2.
            c.V0 = m.ReadU16(c.S0 + 0x78E);
            
            if (c.V0 == 0) {
                c.V0 = 0x0007;
            } else {
                c.V0 = 0x0007;
                c.A2 = m.ReadU16(c.A0 + 0x78E);
                c.A1 = c.S1;
                c.RA = 0x8003_8604;
                Dispatcher.Call(c, m, 0x8003_72EC);
                goto branch_4;
            }
            c.V1 = m.ReadU8(c.S0 + 0x786);
            
            if (c.V1 != c.V0) {
                goto branch_1;
            }
            // On this path the halfword at 0x60A is cleared before 0x800377E8 runs. The mode-1
            // path reaches that call without clearing it.
            m.WriteU16(c.S0 + 0x60A, 0x0000);
        }
        c.A0 = c.S0;
        c.RA = 0x8003_8628;
        Dispatcher.Call(c, m, 0x8003_77E8);
        goto branch_4;
    branch_1:
        c.V0 = m.ReadU8(c.S0 + 0x619);
        
        // The rest of the routine sets the halfword at 0x60A to 0x1000 or 0 and then calls
        // 0x80037834. The byte at 0x619 chooses which comparison sets it.
        if (c.V0 != 0) {
            c.V1 = 0x0000_1000;
        } else {
            c.V1 = 0x0000_1000;
            c.V1 = m.ReadU16(c.S0 + 0x396);
            m.WriteU16(c.S0 + 0x60A, 0x0000);
            // Computes three quarters of the unsigned halfword at 0x396. For 400 this gives 1200
            // >> 2 = 300, and with 350 at 0x6AC the test 300 < 350 holds, so 0x60A becomes 0x1000.
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V1 = (uint)(short)m.ReadU16(c.S0 + 0x6AC);
            
            // Adding 3 before an arithmetic shift makes a negative value round toward zero,
            // matching signed division by 4.
            if ((int)c.V0 < 0) {
                c.V0 = c.V0 + 0x0003;
            }
            c.V0 = (uint)((int)c.V0 >> 2);
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            
            if (c.V0 == 0) {
                c.V0 = 0x0000_1000;
                goto branch_2;
            }
            c.V0 = 0x0000_1000;
            m.WriteU16(c.S0 + 0x60A, (ushort)c.V0);
            goto branch_2;
        }
        // Compares the signed halfword at 0x6AC with the unsigned halfword at 0x10A. When it is
        // smaller, the 0x1000 store is overwritten by 0, so the net value is 0.
        c.V0 = (uint)(short)m.ReadU16(c.S0 + 0x6AC);
        c.A0 = m.ReadU16(c.S0 + 0x10A);
        c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
        
        if (c.V0 == 0) {
            m.WriteU16(c.S0 + 0x60A, (ushort)c.V1);
        } else {
            m.WriteU16(c.S0 + 0x60A, (ushort)c.V1);
            m.WriteU16(c.S0 + 0x60A, 0x0000);
        }
    branch_2:
        c.A0 = c.S0;
    branch_3:
        c.A1 = c.S1;
        // A0 is the object and A1 the slot on every path that reaches this call.
        c.RA = 0x8003_86A0;
        Dispatcher.Call(c, m, 0x8003_7834);
    // Every path exits here and restores RA, S1 and S0 from the frame. V0 is whatever the last
    // callee left.
    branch_4:
        c.RA = m.ReadU32(c.SP + 0x18);
        c.S1 = m.ReadU32(c.SP + 0x14);
        c.S0 = m.ReadU32(c.SP + 0x10);
        c.SP += 0x20;
        return;
    }
    /// <summary>
    /// Multiplies A0 and A1 by 16 and stores them as words 0 and 2 of a three-word vector on the
    /// stack, with 0 in the middle word. It then calls 0x800287DC with A0 = 0x800A9500, A1 = the
    /// caller's A2 and A2 = the vector's address. For A0 = 5 and A1 = -2 the vector is 0x50, 0,
    /// -0x20. V0 is returned unchanged from the callee.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800386B4(CpuContext c, IMemory m) {
        c.SP -= 0x28;
        c.A0 = c.A0 << 4;
        c.A1 = c.A1 << 4;
        m.WriteU32(c.SP + 0x10, c.A0);
        c.A0 = 0x800B_0000;
        c.A0 -= 0x6B00;
        m.WriteU32(c.SP + 0x18, c.A1);
        c.A1 = c.A2;
        c.A2 = c.SP + 0x10;
        m.WriteU32(c.SP + 0x20, c.RA);
        m.WriteU32(c.SP + 0x14, 0x0000);
        c.RA = 0x8003_86E4;
        Dispatcher.Call(c, m, 0x8002_87DC);
        c.RA = m.ReadU32(c.SP + 0x20);
        c.SP += 0x28;
        return;
    }
    /// <summary>
    /// Emits points between table entry A1-1 and entry A1 of the 40-byte-per-entry table at A0.
    /// Each point goes to func_800386B4, with the previous V0 fed back as its A2, starting from the
    /// caller's A2. The final value is returned in V0. Word 0 of the earlier entry chooses a
    /// straight run (0) or an arc (nonzero).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800386F4(CpuContext c, IMemory m) {
        c.SP -= 0x48;
        m.WriteU32(c.SP + 0x3C, c.S7);
        // Entry addresses are index*40, computed as ((i << 2) + i) << 3. For A1 = 3, entry 2 is at
        // A0 + 80 and entry 3 at A0 + 120.
        c.S7 = c.A1 - 0x0001;
        c.V1 = c.S7 << 2;
        c.V1 = c.V1 + c.S7;
        c.V1 = c.V1 << 3;
        m.WriteU32(c.SP + 0x48, c.A0);
        c.V1 = c.V1 + c.A0;
        c.V0 = c.A1 << 2;
        c.V0 = c.V0 + c.A1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.A0;
        m.WriteU32(c.SP + 0x44, c.RA);
        m.WriteU32(c.SP + 0x40, c.FP);
        m.WriteU32(c.SP + 0x38, c.S6);
        m.WriteU32(c.SP + 0x34, c.S5);
        m.WriteU32(c.SP + 0x30, c.S4);
        m.WriteU32(c.SP + 0x2C, c.S3);
        m.WriteU32(c.SP + 0x28, c.S2);
        m.WriteU32(c.SP + 0x24, c.S1);
        m.WriteU32(c.SP + 0x20, c.S0);
        m.WriteU32(c.SP + 0x54, c.A3);
        // Words 4 and 8 of the earlier entry (S3, S4) are the start point, and words 4 and 8 of
        // the later entry (SP+0x10, FP) are the end point.
        c.S3 = m.ReadU32(c.V1 + 0x4);
        c.S4 = m.ReadU32(c.V1 + 0x8);
        c.T0 = m.ReadU32(c.V0 + 0x4);
        m.WriteU32(c.SP + 0x10, c.T0);
        c.V1 = m.ReadU32(c.V1 + 0x0);
        c.FP = m.ReadU32(c.V0 + 0x8);
        
        if (c.V1 != 0) {
            c.S6 = c.A2;
        } else {
            c.S6 = c.A2;
            c.A0 = c.S3 - c.T0;
            c.A1 = c.S4 - c.FP;
            c.RA = 0x8003_877C;
            Dispatcher.Call(c, m, 0x8003_C360);
            // Magic number division - quotient in HI, sign adjustment via shift
            c.V1 = 0x6666_0000;
            c.V1 = c.V1 | 0x6667;
            // The multiply by 0x66666667, shift of HI by 15 and sign correction together divide
            // the value from 0x8003C360 by 81920, rounding toward zero. For 200000 this yields 2.
            long dp720 = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)dp720;
            c.HI = (uint)(dp720 >> 32);
            c.V0 = (uint)((int)c.V0 >> 31);
            c.T0 = c.HI;
            c.V1 = (uint)((int)c.T0 >> 15);
            c.S2 = c.V1 - c.V0;
            
            // A step count of zero is raised to 1, so at least one point is emitted and the
            // division below never sees zero.
            if (c.S2 != 0) {
                c.S1 = 0x0000_0001;
            } else {
                c.S1 = 0x0000_0001;
                c.S2 = 0x0000_0001;
            }
            // S1 runs from 1 to S2 inclusive. (S1 << 12) / S2 gives fractions up to 0x1000, so
            // with S2 = 2 the fractions are 0x800 and 0x1000, and the last point uses the full
            // fraction.
            while (true) {
                c.V0 = (uint)((int)c.S2 < (int)c.S1 ? 1 : 0);
                
                if (c.V0 != 0) {
                    c.S0 = c.S1 << 12;
                    goto branch_end;
                }
                c.S0 = c.S1 << 12;
                if (c.S2 != 0) {
                    if (c.S0 == 0x8000_0000 && c.S2 == 0xFFFF_FFFF) { c.LO = 0x8000_0000; c.HI = 0; } else { c.LO = (uint)((int)c.S0 / (int)c.S2); c.HI = (uint)((int)c.S0 % (int)c.S2); }
                }
                c.S0 = c.LO;
                c.T0 = m.ReadU32(c.SP + 0x10);
                c.S1 = c.S1 + 0x0001;
                c.A1 = c.T0 - c.S3;
                c.A0 = c.S0;
                c.RA = 0x8003_87CC;
                // Each coordinate is the start value plus the result of 0x80075A5C given the
                // fraction and the end-minus-start difference.
                Dispatcher.Call(c, m, 0x8007_5A5C);
                c.A0 = c.S0;
                c.A1 = c.FP - c.S4;
                c.S0 = c.V0 + c.S3;
                c.RA = 0x8003_87DC;
                Dispatcher.Call(c, m, 0x8007_5A5C);
                c.A0 = c.S0;
                c.A1 = c.V0 + c.S4;
                c.A2 = c.S6;
                c.RA = 0x8003_87EC;
                Dispatcher.Call(c, m, 0x8003_86B4);
                c.S6 = c.V0;
                Irq.Poll(c, m);
            }
        }
        // Arc path: S1 points at the earlier entry, S5 is its word at 0x18, and its word at 0x24
        // masked to 0xFFF picks the table slot.
        c.V0 = c.S7 << 2;
        c.V0 = c.V0 + c.S7;
        c.V0 = c.V0 << 3;
        c.A0 = 0x8009_0000;
        c.T1 = m.ReadU32(c.SP + 0x48);
        c.A0 = c.A0 + 0x3150;
        c.S1 = c.V0 + c.T1;
        c.V0 = 0x8009_0000;
        c.V0 = c.V0 + 0x3950;
        c.S5 = m.ReadU32(c.S1 + 0x18);
        c.V1 = m.ReadU32(c.S1 + 0x24);
        c.A1 = c.S5;
        c.V1 = c.V1 & 0x0FFF;
        c.V1 = c.V1 << 1;
        c.A0 = c.V1 + c.A0;
        c.V1 = c.V1 + c.V0;
        c.S0 = (uint)(short)m.ReadU16(c.A0);
        c.A0 = (uint)(short)m.ReadU16(c.V1);
        c.S0 = 0x0000_0000 - c.S0;
        c.RA = 0x8003_8844;
        // The point (SP+0x14, SP+0x18) is the start point offset by the two table values scaled
        // through 0x80075A5C with S5. The two 0x80081AF0 calls below take the offsets of start and
        // end from it.
        Dispatcher.Call(c, m, 0x8007_5A5C);
        c.A0 = c.S0;
        c.A1 = c.S5;
        c.V0 = c.S3 - c.V0;
        m.WriteU32(c.SP + 0x14, c.V0);
        c.RA = 0x8003_8858;
        Dispatcher.Call(c, m, 0x8007_5A5C);
        c.V0 = c.S4 + c.V0;
        c.T0 = m.ReadU32(c.SP + 0x14);
        c.A1 = c.S4 - c.V0;
        m.WriteU32(c.SP + 0x18, c.V0);
        c.A0 = c.T0 - c.S3;
        c.RA = 0x8003_8870;
        Dispatcher.Call(c, m, 0x8008_1AF0);
        c.T1 = m.ReadU32(c.SP + 0x14);
        c.T0 = m.ReadU32(c.SP + 0x10);
        c.A0 = c.T1 - c.T0;
        c.T1 = m.ReadU32(c.SP + 0x18);
        c.S3 = c.V0;
        c.A1 = c.FP - c.T1;
        c.RA = 0x8003_8890;
        Dispatcher.Call(c, m, 0x8008_1AF0);
        
        // The sign of S5 decides the direction. A positive value writes 1 into the entry's word 0
        // and measures end minus start. Otherwise the code writes 2, negates S5 and measures start
        // minus end.
        if ((int)c.S5 <= 0) {
            c.S4 = c.V0;
        } else {
            c.S4 = c.V0;
            c.V0 = 0x0000_0001;
            m.WriteU32(c.S1 + 0x0, c.V0);
            c.V0 = (uint)((int)c.S4 < (int)c.S3 ? 1 : 0);
            
            if (c.V0 == 0) {
                c.V1 = 0x6060_0000;
            } else {
                c.V1 = 0x6060_0000;
                // When the difference would be negative it is lifted by 0x1000, the full span of
                // the masked angle, so the sweep stays non-negative.
                c.S4 = c.S4 + 0x1000;
            }
            c.V1 = c.V1 | 0x6061;
            c.V0 = c.S4 - c.S3;
            goto branch_divide;
        }
        c.V0 = 0x0000_0002;
        m.WriteU32(c.S1 + 0x0, c.V0);
        c.V0 = (uint)((int)c.S3 < (int)c.S4 ? 1 : 0);
        
        if (c.V0 == 0) {
            c.S5 = 0x0000_0000 - c.S5;
        } else {
            c.S5 = 0x0000_0000 - c.S5;
            c.S3 = c.S3 + 0x1000;
        }
        c.V1 = 0x6060_0000;
        c.V1 = c.V1 | 0x6061;
        c.V0 = c.S3 - c.S4;
    branch_divide:
        long dp1482 = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)dp1482;
        c.HI = (uint)(dp1482 >> 32);
        c.V0 = (uint)((int)c.V0 >> 31);
        c.T0 = c.HI;
        c.V1 = (uint)((int)c.T0 >> 6);
        c.S2 = c.V1 - c.V0;
        
        if (c.S2 == 0) {
            c.S2 = 0x0000_0001;
        }
        c.T1 = m.ReadU32(c.SP + 0x54);
        c.V0 = 0x0000_0005;
        
        // When the caller's A3 (saved at SP+0x54) is 5, the entry's word 0 is set to 1 regardless
        // of the direction chosen above.
        if (c.T1 != c.V0) {
            c.S1 = 0x0000_0001;
        } else {
            c.S1 = 0x0000_0001;
            c.V0 = c.S7 << 2;
            c.V0 = c.V0 + c.S7;
            c.V0 = c.V0 << 3;
            c.T0 = m.ReadU32(c.SP + 0x48);
            c.V1 = 0x0000_0001;
            c.V0 = c.V0 + c.T0;
            m.WriteU32(c.V0, c.V1);
        }
        c.V0 = 0x8009_0000;
        c.FP = c.V0 + 0x3150;
        c.V0 = 0x8009_0000;
        c.S7 = c.V0 + 0x3950;
        // Same stepping as the straight path: the fraction of the S3-to-S4 sweep gives an angle,
        // and its masked table values scaled by S5 set the point relative to (SP+0x14, SP+0x18).
        while (true) {
            c.V0 = (uint)((int)c.S2 < (int)c.S1 ? 1 : 0);
            
            if (c.V0 != 0) {
                c.A0 = c.S1 << 12;
                break;
            }
            c.A0 = c.S1 << 12;
            if (c.S2 != 0) {
                if (c.A0 == 0x8000_0000 && c.S2 == 0xFFFF_FFFF) { c.LO = 0x8000_0000; c.HI = 0; } else { c.LO = (uint)((int)c.A0 / (int)c.S2); c.HI = (uint)((int)c.A0 % (int)c.S2); }
            }
            c.A0 = c.LO;
            c.A1 = c.S4 - c.S3;
            c.S1 = c.S1 + 0x0001;
            c.RA = 0x8003_895C;
            Dispatcher.Call(c, m, 0x8007_5A5C);
            c.S0 = c.S3 + c.V0;
            c.S0 = c.S0 & 0x0FFF;
            c.S0 = c.S0 << 1;
            c.V0 = c.S0 + c.FP;
            c.A0 = (uint)(short)m.ReadU16(c.V0);
            c.A1 = c.S5;
            c.RA = 0x8003_8978;
            Dispatcher.Call(c, m, 0x8007_5A5C);
            c.A1 = c.S5;
            c.S0 = c.S0 + c.S7;
            c.T0 = m.ReadU32(c.SP + 0x14);
            c.A0 = (uint)(short)m.ReadU16(c.S0);
            c.S0 = c.T0 - c.V0;
            c.RA = 0x8003_8990;
            Dispatcher.Call(c, m, 0x8007_5A5C);
            c.A0 = c.S0;
            c.T1 = m.ReadU32(c.SP + 0x18);
            c.A2 = c.S6;
            c.A1 = c.T1 + c.V0;
            c.RA = 0x8003_89A4;
            Dispatcher.Call(c, m, 0x8003_86B4);
            c.S6 = c.V0;
            Irq.Poll(c, m);
        }
    branch_end:
        c.V0 = c.S6;
        c.RA = m.ReadU32(c.SP + 0x44);
        c.FP = m.ReadU32(c.SP + 0x40);
        c.S7 = m.ReadU32(c.SP + 0x3C);
        c.S6 = m.ReadU32(c.SP + 0x38);
        c.S5 = m.ReadU32(c.SP + 0x34);
        c.S4 = m.ReadU32(c.SP + 0x30);
        c.S3 = m.ReadU32(c.SP + 0x2C);
        c.S2 = m.ReadU32(c.SP + 0x28);
        c.S1 = m.ReadU32(c.SP + 0x24);
        c.S0 = m.ReadU32(c.SP + 0x20);
        c.SP += 0x48;
        return;
    }
    /// <summary>
    /// Samples 0x80028900 at four points around a centre and writes results through the pointers
    /// passed in A0–A3, returning 1 in V0. It returns 0 when the centre probe, or either opposite
    /// pair, gives 0x7FFFFFFF.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800389E0(CpuContext c, IMemory m) {
        c.SP -= 0x60;
        m.WriteU32(c.SP + 0x38, c.S0);
        // With a 0x60 frame, SP+0x70 to SP+0x84 are the caller's fifth to tenth argument words.
        // They are two output pointers, the centre x and z, an angle, and a value handed to the
        // probes.
        c.S0 = m.ReadU32(c.SP + 0x80);
        m.WriteU32(c.SP + 0x44, c.S3);
        c.S3 = m.ReadU32(c.SP + 0x70);
        m.WriteU32(c.SP + 0x40, c.S2);
        c.S2 = m.ReadU32(c.SP + 0x74);
        m.WriteU32(c.SP + 0x64, c.A1);
        m.WriteU32(c.SP + 0x54, c.S7);
        c.S7 = m.ReadU32(c.SP + 0x78);
        c.V0 = 0x8009_0000;
        m.WriteU32(c.SP + 0x58, c.FP);
        c.FP = m.ReadU32(c.SP + 0x7C);
        c.V0 = c.V0 + 0x3150;
        m.WriteU32(c.SP + 0x5C, c.RA);
        m.WriteU32(c.SP + 0x50, c.S6);
        m.WriteU32(c.SP + 0x4C, c.S5);
        m.WriteU32(c.SP + 0x48, c.S4);
        m.WriteU32(c.SP + 0x3C, c.S1);
        m.WriteU32(c.SP + 0x60, c.A0);
        m.WriteU32(c.SP + 0x68, c.A2);
        m.WriteU32(c.SP + 0x6C, c.A3);
        // The angle is masked to 0xFFF and doubled into a byte offset. Both table values are
        // scaled through 0x80075A5C with 0x800 to give the offsets S6 and S5.
        c.S0 = c.S0 & 0x0FFF;
        c.S0 = c.S0 << 1;
        c.V0 = c.S0 + c.V0;
        c.A0 = (uint)(short)m.ReadU16(c.V0);
        c.S1 = m.ReadU32(c.SP + 0x84);
        c.A1 = 0x0000_0800;
        c.RA = 0x8003_8A54;
        Dispatcher.Call(c, m, 0x8007_5A5C);
        c.A1 = 0x0000_0800;
        c.V1 = 0x8009_0000;
        c.V1 = c.V1 + 0x3950;
        c.S0 = c.S0 + c.V1;
        c.A0 = (uint)(short)m.ReadU16(c.S0);
        c.S6 = c.V0;
        c.RA = 0x8003_8A70;
        Dispatcher.Call(c, m, 0x8007_5A5C);
        c.A0 = 0x800B_0000;
        c.A0 = c.A0 - 0x6B00;
        c.A1 = c.SP + 0x18;
        // The stack block at SP+0x18 gets x << 4, 0x00640000 and z << 4 as words, plus the first
        // halfword of the tenth argument. The address of this block is passed to 0x80028830.
        c.V1 = c.S7 << 4;
        m.WriteU32(c.SP + 0x20, c.V1);
        c.V1 = 0x0064_0000;
        m.WriteU32(c.SP + 0x24, c.V1);
        c.V1 = c.FP << 4;
        m.WriteU32(c.SP + 0x30, c.S1);
        c.A2 = m.ReadU16(c.SP + 0x30);
        c.S5 = c.V0;
        m.WriteU32(c.SP + 0x28, c.V1);
        m.WriteU16(c.SP + 0x1C, (ushort)c.A2);
        c.RA = 0x8003_8AA8;
        Dispatcher.Call(c, m, 0x8002_8830);
        c.V0 = 0x7FFF_0000;
        c.A0 = m.ReadU32(c.SP + 0x2C);
        c.V0 = c.V0 | 0xFFFF;
        
        // A result word at SP+0x2C equal to 0x7FFFFFFF means no hit. In that case the centre value
        // S4 stays 0x7FFFFFFF and all three byte outputs become 0. Otherwise S4 is that word
        // shifted right by 4, and bytes from the block are stored.
        if (c.A0 == c.V0) {
            c.S4 = (uint)((int)c.A0 >> 4);
        } else {
            c.S4 = (uint)((int)c.A0 >> 4);
            c.V0 = m.ReadU8(c.SP + 0x1A);
            c.V0 = c.V0 & 0x0002;
            m.WriteU32(c.S2, c.V0);
            c.V0 = m.ReadU8(c.SP + 0x18);
            c.T0 = m.ReadU32(c.SP + 0x6C);
            m.WriteU32(c.T0, c.V0);
            c.V0 = m.ReadU8(c.SP + 0x19);
            m.WriteU32(c.S3, c.V0);
            goto branch_1;
        }
        c.S4 = 0x7FFF_0000;
        m.WriteU32(c.S2, 0x0000_0000);
        c.T0 = m.ReadU32(c.SP + 0x6C);
        c.S4 = c.S4 | 0xFFFF;
        m.WriteU32(c.T0, 0x0000_0000);
        m.WriteU32(c.S3, 0x0000_0000);
    branch_1:
        c.S0 = 0x800B_0000;
        c.S0 = c.S0 - 0x6B00;
        c.A0 = c.S0;
        c.A1 = c.S7 - c.S6;
        c.A2 = c.FP + c.S5;
        c.A3 = 0x0006_0000;
        c.A3 = c.A3 | 0x4000;
        // The first pair of points lies at centre ± (S6, -S5) and the second at centre ± (S5, S6),
        // so the centre is midway between each pair.
        c.S1 = c.SP + 0x30;
        m.WriteU32(c.SP + 0x10, c.S1);
        c.RA = 0x8003_8B28;
        Dispatcher.Call(c, m, 0x8002_8900);
        c.A0 = c.S0;
        c.A1 = c.S7 + c.S6;
        c.A2 = c.FP - c.S5;
        c.A3 = 0x0006_0000;
        c.A3 = c.A3 | 0x4000;
        c.S3 = c.V0;
        m.WriteU32(c.SP + 0x10, c.S1);
        c.RA = 0x8003_8B48;
        Dispatcher.Call(c, m, 0x8002_8900);
        c.A0 = c.S0;
        c.A1 = c.S7 - c.S5;
        c.A2 = c.FP - c.S6;
        c.A3 = 0x0006_0000;
        c.A3 = c.A3 | 0x4000;
        c.S2 = c.V0;
        m.WriteU32(c.SP + 0x10, c.S1);
        c.RA = 0x8003_8B68;
        Dispatcher.Call(c, m, 0x8002_8900);
        c.A0 = c.S0;
        c.A1 = c.S7 + c.S5;
        c.A2 = c.FP + c.S6;
        c.A3 = 0x0006_0000;
        c.A3 = c.A3 | 0x4000;
        c.S0 = c.V0;
        m.WriteU32(c.SP + 0x10, c.S1);
        c.RA = 0x8003_8B88;
        Dispatcher.Call(c, m, 0x8002_8900);
        c.V1 = 0x7FFF_0000;
        c.V1 = c.V1 | 0xFFFF;
        
        // A missing centre, or a pair where both samples are 0x7FFFFFFF, gives 0 with no outputs
        // written beyond the byte fields.
        if (c.S4 == c.V1) {
            c.S1 = c.V0;
        } else {
            c.S1 = c.V0;
            
            if (c.S3 != c.V1) {
                c.V0 = 0x7FFF_0000;
            } else {
                c.V0 = 0x7FFF_0000;
                
                if (c.S2 == c.S3) {
                    c.V0 = 0x0000_0000;
                    goto branch_5;
                }
                c.V0 = 0x0000_0000;
                c.V0 = 0x7FFF_0000;
            }
            c.V0 = c.V0 | 0xFFFF;
            
            if (c.S0 != c.V0) {
                c.V0 = 0x7FFF_0000;
                goto branch_2;
            }
            c.V0 = 0x7FFF_0000;
            
            if (c.S1 != c.S0) {
                goto branch_2;
            }
        }
        c.V0 = 0x0000_0000;
        goto branch_5;
    branch_2:
        c.T0 = m.ReadU32(c.SP + 0x60);
        c.V0 = c.V0 | 0xFFFF;
        
        if (c.S3 != c.V0) {
            // The centre value always goes to the A0 pointer before the differences are computed.
            m.WriteU32(c.T0, c.S4);
        } else {
            m.WriteU32(c.T0, c.S4);
            // If one sample of a pair is missing, the centre value stands in for it with span
            // 0x800, half the 0x1000 span used between the two samples, because the centre is
            // midway.
            c.A0 = c.S4 - c.S2;
            c.A1 = 0x0000_0800;
            goto branch_3;
        }
        
        if (c.S2 != c.V0) {
            c.A0 = c.S3 - c.S2;
        } else {
            c.A0 = c.S3 - c.S2;
            c.A0 = c.S3 - c.S4;
            c.A1 = 0x0000_0800;
            goto branch_3;
        }
        c.A1 = 0x0000_1000;
    branch_3:
        c.RA = 0x8003_8C04;
        // The first pair's difference and span go to 0x80081AF0, whose result is stored through
        // the A1 pointer. The second pair's result goes through the A2 pointer.
        Dispatcher.Call(c, m, 0x8008_1AF0);
        c.T0 = m.ReadU32(c.SP + 0x64);
        m.WriteU32(c.T0, c.V0);
        c.V0 = 0x7FFF_0000;
        c.V0 = c.V0 | 0xFFFF;
        
        if (c.S0 != c.V0) {
            c.A0 = c.S4 - c.S1;
        } else {
            c.A0 = c.S4 - c.S1;
            c.A1 = 0x0000_0800;
            goto branch_4;
        }
        
        if (c.S1 != c.V0) {
            c.A0 = c.S0 - c.S1;
        } else {
            c.A0 = c.S0 - c.S1;
            c.A0 = c.S0 - c.S4;
            c.A1 = 0x0000_0800;
            goto branch_4;
        }
        c.A1 = 0x0000_1000;
    branch_4:
        c.RA = 0x8003_8C48;
        Dispatcher.Call(c, m, 0x8008_1AF0);
        c.T0 = m.ReadU32(c.SP + 0x68);
        m.WriteU32(c.T0, c.V0);
        c.V0 = 0x0000_0001;
    branch_5:
        c.RA = m.ReadU32(c.SP + 0x5C);
        c.FP = m.ReadU32(c.SP + 0x58);
        c.S7 = m.ReadU32(c.SP + 0x54);
        c.S6 = m.ReadU32(c.SP + 0x50);
        c.S5 = m.ReadU32(c.SP + 0x4C);
        c.S4 = m.ReadU32(c.SP + 0x48);
        c.S3 = m.ReadU32(c.SP + 0x44);
        c.S2 = m.ReadU32(c.SP + 0x40);
        c.S1 = m.ReadU32(c.SP + 0x3C);
        c.S0 = m.ReadU32(c.SP + 0x38);
        c.SP += 0x60;
        return;
    }
    /// <summary>
    /// Looks up a list for class 6 and returns in V0 whether any of its entries gives a hit at (A1,
    /// A2) through 0x80028900. On a hit, the probe result goes through the A3 pointer and the word
    /// at SP+0x18 goes through the A0 pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80038C88(CpuContext c, IMemory m) {
        c.SP -= 0x48;
        m.WriteU32(c.SP + 0x38, c.S6);
        c.S6 = c.A1;
        m.WriteU32(c.SP + 0x3C, c.S7);
        c.S7 = c.A2;
        m.WriteU32(c.SP + 0x40, c.FP);
        c.FP = c.A3;
        m.WriteU32(c.SP + 0x48, c.A0);
        c.A0 = 0x0000_0006;
        m.WriteU32(c.SP + 0x44, c.RA);
        m.WriteU32(c.SP + 0x34, c.S5);
        m.WriteU32(c.SP + 0x30, c.S4);
        m.WriteU32(c.SP + 0x2C, c.S3);
        m.WriteU32(c.SP + 0x28, c.S2);
        m.WriteU32(c.SP + 0x24, c.S1);
        m.WriteU32(c.SP + 0x20, c.S0);
        c.RA = 0x8003_8CCC;
        Dispatcher.Call(c, m, 0x8003_58E0);
        c.V1 = c.V0;
        c.V0 = 0xFFFF_FFFF;
        
        // A -1 result from 0x800358E0 means nothing to search, and the routine returns 0.
        if (c.V1 != c.V0) {
            c.V0 = 0x801D_0000;
            goto branch_2;
        }
        c.V0 = 0x801D_0000;
        c.V0 = 0x0000_0000;
        goto branch_3;
    branch_1:
        m.WriteU32(c.FP, c.V0);
        c.V1 = m.ReadU32(c.SP + 0x18);
        c.T0 = m.ReadU32(c.SP + 0x48);
        c.V0 = 0x0000_0001;
        m.WriteU32(c.T0, c.V1);
        goto branch_3;
    branch_2:
        c.V0 = m.ReadU32(c.V0 - 0x7A98);
        c.V1 = c.V1 << 2;
        c.V0 = c.V0 + c.V1;
        c.V0 = m.ReadU32(c.V0 + 0x8);
        c.S0 = 0x0000_0000;
        c.S2 = m.ReadU32(c.V0 + 0x0);
        
        // A zero or negative count skips the loop and returns 0.
        if ((int)c.S2 <= 0) {
            c.V0 = c.V0 + 0x4;
        } else {
            c.V0 = c.V0 + 0x4;
            c.S5 = 0x800B_0000;
            c.S4 = c.SP + 0x18;
            c.S3 = 0x7FFF_0000;
            c.S3 = c.S3 | 0xFFFF;
            c.S1 = c.V0;
            while (true) {
                c.A0 = c.S5 - 0x6B00;
                c.A3 = 0x0006_0000;
                c.A3 = c.A3 | 0x4000;
                c.A1 = c.S6;
                c.V0 = (uint)(short)m.ReadU16(c.S1 + 0x10);
                c.A2 = c.S7;
                // Each probe gets the entry's signed halfword at 0x10 in the stack word whose
                // address is passed as the fifth argument. That word is then copied out on a hit.
                m.WriteU32(c.SP + 0x18, c.V0);
                m.WriteU32(c.SP + 0x10, c.S4);
                c.RA = 0x8003_8D58;
                Dispatcher.Call(c, m, 0x8002_8900);
                
                // The first result other than 0x7FFFFFFF stops the search and returns 1. Later
                // entries are not probed.
                if (c.V0 != c.S3) {
                    c.S0 = c.S0 + 0x0001;
                    Irq.Poll(c, m);
                    goto branch_1;
                }
                c.S0 = c.S0 + 0x0001;
                c.V0 = (uint)((int)c.S0 < (int)c.S2 ? 1 : 0);
                
                if (c.V0 == 0) {
                    break;
                }
                c.S1 = c.S1 + 0x28;
                Irq.Poll(c, m);
            }
            c.S1 = c.S1 + 0x28;
        }
        // Reached when every entry missed, giving 0 and leaving both output pointers unwritten.
        c.V0 = 0x0000_0000;
    branch_3:
        c.RA = m.ReadU32(c.SP + 0x44);
        c.FP = m.ReadU32(c.SP + 0x40);
        c.S7 = m.ReadU32(c.SP + 0x3C);
        c.S6 = m.ReadU32(c.SP + 0x38);
        c.S5 = m.ReadU32(c.SP + 0x34);
        c.S4 = m.ReadU32(c.SP + 0x30);
        c.S3 = m.ReadU32(c.SP + 0x2C);
        c.S2 = m.ReadU32(c.SP + 0x28);
        c.S1 = m.ReadU32(c.SP + 0x24);
        c.S0 = m.ReadU32(c.SP + 0x20);
        c.SP += 0x48;
        return;
    }
}
