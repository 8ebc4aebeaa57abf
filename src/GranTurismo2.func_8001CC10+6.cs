/*
 * Turns an element record into draw requests and also builds per-table counts. func_8001CC10 reads
 * a centre point, a size and several counters from the record in A0. It sends triangle vertex sets
 * and 0x10-byte stack records, through dispatched routines, to the target passed in A1. It also
 * hands a stack block to the callback stored at record offset 0x20, which draws one or two entries
 * blended by a weight. func_8001D22C resets two global bytes and runs func_8001D13C over seven
 * 0x20-byte entry tables, keeping each count; the other routines are small table lookups and a
 * first-nonzero-byte scan.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
namespace Recompiled;
public static partial class GranTurismo2 {
/// <summary>
/// Expects A0 to point at the record (x at +0, y at +2, width at +4, height at +6, a signed counter
/// at +0x16) and A1 at the target handed to every dispatched routine; both are kept in S4 and S7 so
/// they survive the calls.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8001CC10(CpuContext c, IMemory m) {
    // Holds each full signed 64-bit product so that LO and HI can be split out of it.
    long product;
        // Reserves a 0x60-byte frame: saved registers at 0x38..0x58, a 0x10-byte record at 0x10
        // and a callback block at 0x20..0x37; the epilogue restores the same slots.
        c.SP = c.SP - 0x60;
    m.WriteU32(c.SP + 0x48, c.S4);
    c.S4 = c.A0;
    m.WriteU32(c.SP + 0x58, c.RA);
    m.WriteU32(c.SP + 0x54, c.S7);
    m.WriteU32(c.SP + 0x50, c.S6);
    m.WriteU32(c.SP + 0x4C, c.S5);
    m.WriteU32(c.SP + 0x44, c.S3);
    m.WriteU32(c.SP + 0x40, c.S2);
    m.WriteU32(c.SP + 0x3C, c.S1);
    m.WriteU32(c.SP + 0x38, c.S0);
    // T0, S5 and S6 take the sign-extended height, x and y; the width goes into the upper half of
    // V1, so an arithmetic shift later yields the width (>>16) or half the width (>>17).
    c.T0 = (uint)(short)m.ReadU16(c.S4 + 0x6);
    c.S5 = (uint)(short)m.ReadU16(c.S4 + 0x0);
    c.S6 = (uint)(short)m.ReadU16(c.S4 + 0x2);
    c.V1 = m.ReadU16(c.S4 + 0x4);
    c.S7 = c.A1;
    // Starts the callback block at SP+0x20 with the record pointer, the target, y at +0xA and the
    // record's word from +0x24 at +0x14; x, the weight and four trailing bytes are filled in
    // before each call.
    m.WriteU32(c.SP + 0x20, c.S4);
    m.WriteU32(c.SP + 0x24, c.S7);
    m.WriteU16(c.SP + 0x2A, (ushort)c.S6);
    c.V0 = m.ReadU32(c.S4 + 0x24);
    c.V1 = c.V1 << 0x10;
    m.WriteU32(c.SP + 0x34, c.V0);
    c.A2 = (uint)(short)m.ReadU16(c.S4 + 0x16);
    
    // A negative counter takes this branch: -1 draws nothing and goes straight to the epilogue,
    // while -2 and below draw.
    if ((int)c.A2 < 0) {
        c.T1 = (uint)((int)c.V1 >> 0x10);
        c.V0 = (uint)((int)c.A2 < -1 ? 1 : 0);
        if (c.V0 == 0) {
            c.A1 = c.A2 + 0x11;
        } else {
            // With k = counter + 17 and n = -counter - 1: S2 = width*k/16, S3 = (width/2)*k/16, T0
            // = height*n/16 and S1 = n*8. Each divide by 16 adds 15 to a negative product first,
            // so the shift rounds toward zero. Example: counter -9, width 100 gives k 8, S2 50, S3
            // 25, n 8, S1 64.
            c.A1 = c.A2 + 0x11;
            product = (long)(int)c.T1 * (long)(int)c.A1;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.A0 = c.LO;
            c.A3 = ~c.A2;
            if ((int)c.A0 < 0) c.A0 = c.A0 + 0xF;
            c.V1 = (uint)((int)c.V1 >> 0x11);
            product = (long)(int)c.V1 * (long)(int)c.A1;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.V0 = c.LO;
            c.S2 = (uint)((int)c.A0 >> 4);
            if ((int)c.V0 < 0) c.V0 = c.V0 + 0xF;
            product = (long)(int)c.T0 * (long)(int)c.A3;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.A2 = c.LO;
            c.S3 = (uint)((int)c.V0 >> 4);
            if ((int)c.A2 < 0) c.A2 = c.A2 + 0xF;
            c.V0 = c.A3 << 7;
            c.T0 = (uint)((int)c.A2 >> 4);
            if ((int)c.V0 < 0) c.V0 = c.V0 + 0xF;
            c.S1 = (uint)((int)c.V0 >> 4);
            c.A0 = c.S7;
            c.A1 = c.SP + 0x10;
            // S0 is x minus half the width. The first record gets x S0+S2, width T1+S3-S2, y
            // reduced by about height*n/32, height T0, then the words 0 and S1.
            c.S0 = c.S5 - c.V1;
            c.V0 = c.S0 + c.S2;
            m.WriteU16(c.SP + 0x10, (ushort)c.V0);
            c.V0 = c.T1 + c.S3;
            c.V0 = c.V0 - c.S2;
            m.WriteU16(c.SP + 0x14, (ushort)c.V0);
            c.V0 = (uint)((int)c.A2 >> 5);
            c.V0 = c.S6 - c.V0;
            m.WriteU16(c.SP + 0x12, (ushort)c.V0);
            m.WriteU16(c.SP + 0x16, (ushort)c.T0);
            m.WriteU32(c.SP + 0x18, 0);
            m.WriteU32(c.SP + 0x1C, c.S1);
            c.RA = 0x8001CD14;
            Dispatcher.Call(c, m, 0x80011A50);
            // The second record reuses the first one, moving x to S0-S3 and swapping the two
            // trailing words to S1 and 0.
            c.A0 = c.S7;
            c.A1 = c.SP + 0x10;
            c.S0 = c.S0 - c.S3;
            m.WriteU16(c.SP + 0x10, (ushort)c.S0);
            m.WriteU32(c.SP + 0x18, c.S1);
            m.WriteU32(c.SP + 0x1C, 0);
            c.RA = 0x8001CD30;
            Dispatcher.Call(c, m, 0x80011A50);
            c.A0 = c.S7;
            c.A1 = 0x20;
            c.RA = 0x8001CD3C;
            Dispatcher.Call(c, m, 0x8007DA44);
            // Fills the callback block with x, weight S1 and 0xFFFF in both trailing halfwords,
            // then calls the record's word at +0x20 with A0 = block and A1 = -1.
            c.A0 = c.SP + 0x20;
            c.V0 = 0xFFFFFFFF;
            m.WriteU16(c.SP + 0x28, (ushort)c.S5);
            m.WriteU16(c.SP + 0x2C, (ushort)c.S1);
            m.WriteU16(c.SP + 0x2E, (ushort)c.V0);
            m.WriteU16(c.SP + 0x30, (ushort)c.V0);
            c.V0 = m.ReadU32(c.S4 + 0x20);
            c.A1 = 0xFFFFFFFF;
            c.RA = 0x8001D110;
            Dispatcher.Call(c, m, c.V0);
        }
    } else {
        // For a non-negative counter, the horizontal triangle pair is drawn only when the counter
        // is 12 or more and bit 0 of the byte at +0x1C is set.
        c.T1 = (uint)((int)c.V1 >> 0x10);
        c.V0 = (uint)((int)c.A2 < 12 ? 1 : 0);
        
        if (c.V0 == 0) {
            c.V0 = (uint)(sbyte)m.ReadU8(c.S4 + 0x1C);
            c.V0 = c.V0 & 0x1;
            
            if (c.V0 == 0) {
                c.V0 = 0x34;
            } else {
                // Level a = 52 - counter, clamped to 0..10, then S1 = a*255/10. Taking HI of a
                // product with 0x66666667, shifting it right 2 and subtracting the sign bit
                // divides by 10 toward zero. Example: counter 45 gives a 7 and 1785/10 = 178; a
                // counter of 42 or less gives 255.
                c.V0 = 0x34;
                c.A1 = c.V0 - c.A2;
                c.V0 = (uint)((int)c.A1 < 0xB ? 1 : 0);
                if (c.V0 == 0) c.A1 = 0xA;
                c.V0 = 0x66660000;
                if ((int)c.A1 < 0) c.A1 = 0;
                c.V0 = c.V0 | 0x6667;
                c.V1 = c.A1 << 8;
                c.V1 = c.V1 - c.A1;
                product = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.A0 = c.S7;
                c.V0 = m.ReadU16(c.S4 + 0x4);
                c.V1 = (uint)((int)c.V1 >> 0x1F);
                c.V0 = c.V0 << 0x10;
                c.V0 = (uint)((int)c.V0 >> 0x11);
                c.S2 = c.V0 + 8;
                c.T3 = c.HI;
                c.V0 = (uint)((int)c.T3 >> 2);
                c.S1 = c.V0 - c.V1;
                // Packs the level into byte 0 = S1, byte 1 = S1/2, with bit 25 set; because S1 is
                // at most 255, the two bytes never overlap.
                c.S0 = (uint)((int)c.S1 >> 1);
                c.S0 = c.S0 << 8;
                c.S0 = c.S1 | c.S0;
                c.V0 = 0x2000000;
                c.S0 = c.S0 | c.V0;
                c.A1 = c.S0;
                c.RA = 0x8001CDF0;
                // Each call with the target and the packed word returns a block in V0, whose
                // halfwords at +4..+0xE receive three x,y vertices.
                Dispatcher.Call(c, m, 0x8007E0E0);
                c.A2 = c.V0;
                c.A0 = c.S7;
                c.A1 = c.S0;
                // S2 = width/2 + 8. The right triangle has its tip at (x+S2+6, y) and its base at
                // (x+S2, y±10); the second call mirrors it on the left side, with its tip at
                // x-S2-6.
                c.V0 = c.S5 + c.S2;
                c.V1 = c.V0 + 6;
                c.S1 = c.S6 + 10;
                c.S0 = c.S6 - 10;
                m.WriteU16(c.A2 + 0x4, (ushort)c.V1);
                m.WriteU16(c.A2 + 0x8, (ushort)c.V0);
                m.WriteU16(c.A2 + 0xC, (ushort)c.V0);
                m.WriteU16(c.A2 + 0x6, (ushort)c.S6);
                m.WriteU16(c.A2 + 0xA, (ushort)c.S1);
                m.WriteU16(c.A2 + 0xE, (ushort)c.S0);
                c.RA = 0x8001CE28;
                Dispatcher.Call(c, m, 0x8007E0E0);
                c.A2 = c.V0;
                c.A0 = c.S7;
                c.A1 = 0x20;
                c.V0 = c.S5 - c.S2;
                c.V1 = c.V0 - 6;
                m.WriteU16(c.A2 + 0x4, (ushort)c.V1);
                m.WriteU16(c.A2 + 0x8, (ushort)c.V0);
                m.WriteU16(c.A2 + 0xC, (ushort)c.V0);
                m.WriteU16(c.A2 + 0x6, (ushort)c.S6);
                m.WriteU16(c.A2 + 0xA, (ushort)c.S1);
                m.WriteU16(c.A2 + 0xE, (ushort)c.S0);
                c.RA = 0x8001CE58;
                Dispatcher.Call(c, m, 0x8007DA44);
            }
        }
        // The vertical pair needs a counter of 12 or more and a halfword at +0x10 of at least 2;
        // both conditions are inverted less-than tests ANDed together.
        c.A0 = (uint)(short)m.ReadU16(c.S4 + 0x16);
        c.V0 = (uint)(short)m.ReadU16(c.S4 + 0x10);
        c.V1 = (uint)((int)c.A0 < 12 ? 1 : 0);
        c.V1 = c.V1 ^ 1;
        c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
        c.V0 = c.V0 ^ 1;
        c.V1 = c.V1 & c.V0;
        
        if (c.V1 == 0) {
            c.V0 = 0x34;
        } else {
            // Computes the same 0..255 level as the horizontal pair, but with half the height plus
            // 6 as S2.
            c.V0 = 0x34;
            c.A1 = c.V0 - c.A0;
            c.V0 = (uint)((int)c.A1 < 0xB ? 1 : 0);
            if (c.V0 == 0) c.A1 = 0xA;
            c.V0 = 0x66660000;
            if ((int)c.A1 < 0) c.A1 = 0;
            c.V0 = c.V0 | 0x6667;
            c.V1 = c.A1 << 8;
            c.V1 = c.V1 - c.A1;
            product = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.V0 = m.ReadU16(c.S4 + 0x6);
            c.V1 = (uint)((int)c.V1 >> 0x1F);
            c.V0 = c.V0 << 0x10;
            c.V0 = (uint)((int)c.V0 >> 0x11);
            c.S2 = c.V0 + 6;
            c.V0 = (uint)(short)m.ReadU16(c.S4 + 0x8);
            c.T3 = c.HI;
            c.A0 = (uint)((int)c.T3 >> 2);
            c.S1 = c.A0 - c.V1;
            
            // The upward triangle is drawn only when the halfword at +8 is positive: tip at (x,
            // y-S2-8), base at (x±6, y-S2).
            if ((int)c.V0 > 0) {
                c.A0 = c.S7;
                c.A1 = (uint)((int)c.S1 >> 1);
                c.A1 = c.A1 << 8;
                c.A1 = c.S1 | c.A1;
                c.V0 = 0x2000000;
                c.A1 = c.A1 | c.V0;
                c.RA = 0x8001CEF0;
                Dispatcher.Call(c, m, 0x8007E0E0);
                c.A2 = c.V0;
                c.V0 = c.S5 + 6;
                m.WriteU16(c.A2 + 0x8, (ushort)c.V0);
                c.V0 = c.S5 - 6;
                m.WriteU16(c.A2 + 0xC, (ushort)c.V0);
                c.V0 = c.S6 - c.S2;
                c.V1 = c.V0 - 8;
                m.WriteU16(c.A2 + 0x4, (ushort)c.S5);
                m.WriteU16(c.A2 + 0x6, (ushort)c.V1);
                m.WriteU16(c.A2 + 0xA, (ushort)c.V0);
                m.WriteU16(c.A2 + 0xE, (ushort)c.V0);
            }
            // The downward triangle is drawn only when +8 is below (+0x10) - 1, mirrored below y.
            // So index 0 shows only the lower triangle and the last index only the upper one.
            c.V0 = (uint)(short)m.ReadU16(c.S4 + 0x10);
            c.V1 = (uint)(short)m.ReadU16(c.S4 + 0x8);
            c.V0 = c.V0 - 0x1;
            c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
            c.A0 = c.S7;
            
            if (c.V1 != 0) {
                c.A1 = (uint)((int)c.S1 >> 1);
                c.A1 = c.A1 << 8;
                c.A1 = c.S1 | c.A1;
                c.V0 = 0x2000000;
                c.A1 = c.A1 | c.V0;
                c.RA = 0x8001CF4C;
                Dispatcher.Call(c, m, 0x8007E0E0);
                c.A2 = c.V0;
                c.V0 = c.S5 + 6;
                m.WriteU16(c.A2 + 0x8, (ushort)c.V0);
                c.V0 = c.S5 - 6;
                m.WriteU16(c.A2 + 0xC, (ushort)c.V0);
                c.V0 = c.S6 + c.S2;
                c.V1 = c.V0 + 8;
                m.WriteU16(c.A2 + 0x4, (ushort)c.S5);
                m.WriteU16(c.A2 + 0x6, (ushort)c.V1);
                m.WriteU16(c.A2 + 0xA, (ushort)c.V0);
                m.WriteU16(c.A2 + 0xE, (ushort)c.V0);
            }
            c.A0 = c.S7;
            c.A1 = 0x20;
            c.RA = 0x8001CF84;
            Dispatcher.Call(c, m, 0x8007DA44);
            // Reloads the counter into A0; the path that skips this block already holds it from
            // the read above, so the test below sees the counter either way.
            c.A0 = (uint)(short)m.ReadU16(c.S4 + 0x16);
        }
        // Weight S1 is 128 from a counter of 12 on, and counter*128/12 below that. HI of a product
        // with 0x2AAAAAAB is a sixth of it, and the extra shift halves that. Example: counter 6
        // gives 768/12 = 64.
        c.V0 = (uint)((int)c.A0 < 12 ? 1 : 0);
        c.S1 = 0x80;
        
        if (c.V0 != 0) {
            c.V1 = 0x2AAA0000;
            c.V1 = c.V1 | 0xAAAB;
            c.V0 = c.A0 << 7;
            product = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.V0 = (uint)((int)c.V0 >> 0x1F);
            c.T3 = c.HI;
            c.V1 = (uint)((int)c.T3 >> 1);
            c.S1 = c.V1 - c.V0;
        }
        // With d the signed halfword at +0x18, S2 = width*d/12 and S0 = height*d/12, using the
        // same divide by 12; S3 and T2 start as -width and -height.
        c.A1 = (uint)(short)m.ReadU16(c.S4 + 0x18);
        c.A3 = (uint)(short)m.ReadU16(c.S4 + 0x4);
        product = (long)(int)c.A3 * (long)(int)c.A1;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.V1 = c.LO;
        c.A2 = (uint)(short)m.ReadU16(c.S4 + 0x6);
        product = (long)(int)c.A2 * (long)(int)c.A1;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.A0 = c.LO;
        c.T0 = 0x2AAA0000;
        c.T0 = c.T0 | 0xAAAB;
        product = (long)(int)c.V1 * (long)(int)c.T0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.T7 = c.HI;
        product = (long)(int)c.A0 * (long)(int)c.T0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.S3 = 0 - c.A3;
        c.T2 = 0 - c.A2;
        c.V1 = (uint)((int)c.V1 >> 0x1F);
        c.V0 = (uint)((int)c.T7 >> 1);
        c.S2 = c.V0 - c.V1;
        c.A0 = (uint)((int)c.A0 >> 0x1F);
        c.T1 = c.HI;
        c.V0 = (uint)((int)c.T1 >> 1);
        c.S0 = c.V0 - c.A0;
        
        // A negative d turns the S3/T2 offsets positive and makes d its absolute value, so S3/T2
        // always have the opposite sign of S2/S0.
        if ((int)c.A1 < 0) {
            c.A1 = 0 - c.A1;
            c.S3 = c.A3;
            c.T2 = c.A2;
        }
        // Scales the weight by (12 - |d|)/12. Example: weight 128 with d 3 gives 128*9/12 = 96.
        c.V0 = 0xC;
        c.A1 = c.V0 - c.A1;
        product = (long)(int)c.S1 * (long)(int)c.A1;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.V0 = c.LO;
        product = (long)(int)c.V0 * (long)(int)c.T0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.V0 = (uint)((int)c.V0 >> 0x1F);
        c.V1 = c.HI;
        c.V1 = (uint)((int)c.V1 >> 1);
        c.S1 = c.V1 - c.V0;
        // A value of 1 at +0x1A zeroes the horizontal offsets and any other value zeroes the
        // vertical ones, so the shift runs along one axis only.
        c.V1 = (uint)(short)m.ReadU16(c.S4 + 0x1A);
        c.V0 = 0x1;
        
        if (c.V1 == c.V0) {
            c.S2 = 0x0;
            c.S3 = c.S2;
        } else {
            c.S0 = 0x0;
            c.T2 = c.S0;
        }
        // A non-negative index at +0x14 first draws that entry at x+S2+S3, y+S0+T2 with weight
        // 128-S1. The ReadWordLeft/ReadWordRight pair copies bytes +0x12..+0x15 into block bytes
        // +0x2E..+0x31, and neither address needs to be word-aligned.
        c.V0 = (uint)(short)m.ReadU16(c.S4 + 0x14);
        
        if ((int)c.V0 < 0) {
            c.V0 = c.S5 + c.S2;
        } else {
            c.V0 = c.S5 + c.S2;
            c.V0 = c.V0 + c.S3;
            m.WriteU16(c.SP + 0x28, (ushort)c.V0);
            c.V0 = c.S6 + c.S0;
            c.V0 = c.V0 + c.T2;
            m.WriteU16(c.SP + 0x2A, (ushort)c.V0);
            c.V0 = 0x80;
            c.V0 = c.V0 - c.S1;
            m.WriteU16(c.SP + 0x2C, (ushort)c.V0);
            c.T3 = m.ReadWordLeft(c.T3, c.S4 + 0x15);
            c.T3 = m.ReadWordRight(c.T3, c.S4 + 0x12);
            m.WriteWordLeft(c.SP + 0x31, c.T3);
            m.WriteWordRight(c.SP + 0x2E, c.T3);
            c.A1 = (uint)(short)m.ReadU16(c.S4 + 0x14);
            c.V0 = m.ReadU32(c.S4 + 0x20);
            c.A0 = c.SP + 0x20;
            c.RA = 0x8001D0D4;
            Dispatcher.Call(c, m, c.V0);
        }
        // Always draws the entry named at +0xA at x+S2, y+S0 with weight S1, copying bytes
        // +8..+0xB. With d 0 and a counter of 12 or more, this lands at the centre with weight
        // 128.
        c.V0 = c.S5 + c.S2;
        m.WriteU16(c.SP + 0x28, (ushort)c.V0);
        c.V0 = c.S6 + c.S0;
        m.WriteU16(c.SP + 0x2A, (ushort)c.V0);
        m.WriteU16(c.SP + 0x2C, (ushort)c.S1);
        c.T3 = m.ReadWordLeft(c.T3, c.S4 + 0xB);
        c.T3 = m.ReadWordRight(c.T3, c.S4 + 0x8);
        m.WriteWordLeft(c.SP + 0x31, c.T3);
        m.WriteWordRight(c.SP + 0x2E, c.T3);
        c.A1 = (uint)(short)m.ReadU16(c.S4 + 0xA);
        c.V0 = m.ReadU32(c.S4 + 0x20);
        c.A0 = c.SP + 0x20;
        c.RA = 0x8001D110;
        Dispatcher.Call(c, m, c.V0);
    }
    c.RA = m.ReadU32(c.SP + 0x58);
    c.S7 = m.ReadU32(c.SP + 0x54);
    c.S6 = m.ReadU32(c.SP + 0x50);
    c.S5 = m.ReadU32(c.SP + 0x4C);
    c.S4 = m.ReadU32(c.SP + 0x48);
    c.S3 = m.ReadU32(c.SP + 0x44);
    c.S2 = m.ReadU32(c.SP + 0x40);
    c.S1 = m.ReadU32(c.SP + 0x3C);
    c.S0 = m.ReadU32(c.SP + 0x38);
    c.SP = c.SP + 0x60;
			return;
}
/// <summary>
/// Walks a table of 0x20-byte entries at A0 until it reaches one whose word at +4 is zero, and
/// returns in V0 how many entries ended with a nonzero flag byte at +0x1C. S0 points at the current
/// entry's flag byte, so the other fields are read at negative offsets from it.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8001D13C(CpuContext c, IMemory m) {
        c.SP = c.SP - 0x30;
    m.WriteU32(c.SP + 0x14, c.S1);
    c.S1 = c.A0;
    m.WriteU32(c.SP + 0x18, c.S2);
    c.S2 = 0;
    // S6 is the base of a byte table indexed by each entry's word at +0x18.
    c.V0 = 0x801D0000;
    c.V0 = c.V0 - 0x6720;
    m.WriteU32(c.SP + 0x28, c.S6);
    c.S6 = c.V0 + 0xB8;
    m.WriteU32(c.SP + 0x24, c.S5);
    // S5 = 1 is the default flag value, and S4 = -1 marks an entry that has no table index.
    c.S5 = 0x1;
    m.WriteU32(c.SP + 0x20, c.S4);
    c.S4 = 0xFFFFFFFF;
    m.WriteU32(c.SP + 0x1C, c.S3);
    c.S3 = c.A1 & c.S5;
    m.WriteU32(c.SP + 0x10, c.S0);
    c.S0 = c.S1 + 0x1C;
    m.WriteU32(c.SP + 0x2C, c.RA);
    while (true) {
        c.V0 = m.ReadU32(c.S0 - 0x18);
        
        if (c.V0 == 0) {
            c.V0 = c.S2;
            break;
        }
        // For each live entry, the first routine's result for word +0 is stored at +0x10 and the
        // flag is cleared. The halfword at +0x14 then goes to a second routine; a zero result
        // leaves the entry uncounted.
        c.V0 = c.S2;
        c.A0 = m.ReadU32(c.S1);
        c.RA = 0x8001D1A0;
        Dispatcher.Call(c, m, 0x80083004);
        c.A0 = (uint)(short)m.ReadU16(c.S0 - 0x8);
        m.WriteU32(c.S0 - 0xC, c.V0);
        m.WriteU8(c.S0, 0);
        c.RA = 0x8001D1B0;
        Dispatcher.Call(c, m, 0x80023598);
        
        if (c.V0 != 0) {
            c.V0 = m.ReadU32(c.S0 - 0x4);
            
            // Index -1 sets the flag. Any other index sets it too, unless bit 0 of A1 was given;
            // in that case bit 2 of the table byte decides. Example: a byte of 0x04 gives 1, while
            // 0x03 gives 0.
            if (c.V0 == c.S4) {
                m.WriteU8(c.S0, (byte)c.S5);
            } else {
                m.WriteU8(c.S0, (byte)c.S5);
                c.V0 = c.S6 + c.V0;
                
                if (c.S3 != 0) {
                    c.V0 = m.ReadU8(c.V0);
                    c.V0 = c.V0 >> 0x2;
                    c.V0 = c.V0 & 0x1;
                    m.WriteU8(c.S0, (byte)c.V0);
                }
            }
            c.V0 = (uint)(sbyte)m.ReadU8(c.S0);
            
            if (c.V0 != 0) c.S2 = c.S2 + 0x1;
        }
        // Both pointers step by 0x20; the walk ends only at the zero terminator.
        c.S0 = c.S0 + 0x20;
        c.S1 = c.S1 + 0x20;
        Irq.Poll(c, m);
    }
    c.RA = m.ReadU32(c.SP + 0x2C);
    c.S6 = m.ReadU32(c.SP + 0x28);
    c.S5 = m.ReadU32(c.SP + 0x24);
    c.S4 = m.ReadU32(c.SP + 0x20);
    c.S3 = m.ReadU32(c.SP + 0x1C);
    c.S2 = m.ReadU32(c.SP + 0x18);
    c.S1 = m.ReadU32(c.SP + 0x14);
    c.S0 = m.ReadU32(c.SP + 0x10);
    c.SP = c.SP + 0x30;
			return;
}
/// <summary>
/// Sets two global bytes to 0x7F, then counts seven tables with func_8001D13C, using A1 flags
/// 0,1,0,1,0,0,0. Each count goes, in order, into one of seven consecutive global halfwords, and is
/// stored before the next call because that call overwrites V0.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8001D22C(CpuContext c, IMemory m) {
        c.SP = c.SP - 0x18;
    c.A0 = 0x80050000;
    c.A0 = c.A0 + 0x904;
    c.A1 = 0;
    c.V0 = 0x80050000;
    c.V1 = 0x7F;
    m.WriteU8(c.V0 + 0x7A8, (byte)c.V1);
    c.V0 = 0x80050000;
    m.WriteU32(c.SP + 0x10, c.RA);
    m.WriteU8(c.V0 + 0x76C, (byte)c.V1);
    c.RA = 0x8001D258;
    Dispatcher.Call(c, m, 0x8001D13C);
    c.A0 = 0x80050000;
    c.A0 = c.A0 + 0xBC4;
    c.A1 = 0x1;
    c.V1 = 0x800F0000;
    m.WriteU16(c.V1 + 0x3956, (ushort)c.V0);
    c.RA = 0x8001D270;
    Dispatcher.Call(c, m, 0x8001D13C);
    c.A0 = 0x80050000;
    c.A0 = c.A0 + 0xE84;
    c.A1 = 0;
    c.V1 = 0x800F0000;
    m.WriteU16(c.V1 + 0x3958, (ushort)c.V0);
    c.RA = 0x8001D288;
    Dispatcher.Call(c, m, 0x8001D13C);
    c.A0 = 0x80050000;
    c.A0 = c.A0 + 0x1184;
    c.A1 = 0x1;
    c.V1 = 0x800F0000;
    m.WriteU16(c.V1 + 0x395A, (ushort)c.V0);
    c.RA = 0x8001D2A0;
    Dispatcher.Call(c, m, 0x8001D13C);
    c.A0 = 0x80050000;
    c.A0 = c.A0 + 0x1484;
    c.A1 = 0;
    c.V1 = 0x800F0000;
    m.WriteU16(c.V1 + 0x395C, (ushort)c.V0);
    c.RA = 0x8001D2B8;
    Dispatcher.Call(c, m, 0x8001D13C);
    c.A0 = 0x80050000;
    c.A0 = c.A0 + 0x15C4;
    c.A1 = 0;
    c.V1 = 0x800F0000;
    m.WriteU16(c.V1 + 0x395E, (ushort)c.V0);
    c.RA = 0x8001D2D0;
    Dispatcher.Call(c, m, 0x8001D13C);
    c.A0 = 0x80050000;
    c.A0 = c.A0 + 0x1884;
    c.A1 = 0;
    c.V1 = 0x800F0000;
    m.WriteU16(c.V1 + 0x3960, (ushort)c.V0);
    c.RA = 0x8001D2E8;
    Dispatcher.Call(c, m, 0x8001D13C);
    c.RA = m.ReadU32(c.SP + 0x10);
    c.V1 = 0x800F0000;
    m.WriteU16(c.V1 + 0x3962, (ushort)c.V0);
    c.SP = c.SP + 0x18;
			return;
}
/// <summary>
/// Returns in V0 the sign-extended halfword A1 of row A0, read through a fixed table of row
/// pointers; callers must keep both indexes in range. Example: A0 2, A1 3 reads the pointer at
/// base+8, then the halfword 6 bytes past it.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8001D2FC(CpuContext c, IMemory m) {
        c.V0 = 0x80050000;
    c.V0 = c.V0 + 0x2120;
    c.A0 = c.A0 << 0x2;
    c.A0 = c.A0 + c.V0;
    c.V0 = m.ReadU32(c.A0);
    c.A1 = c.A1 << 0x1;
    c.A1 = c.A1 + c.V0;
    c.V0 = (uint)(short)m.ReadU16(c.A1);
			return;
}
/// <summary>
/// Does the same row lookup on another pointer table, but its elements are 32-bit words, so A1 is
/// scaled by 4.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8001D324(CpuContext c, IMemory m) {
        c.V0 = 0x80050000;
    c.V0 = c.V0 + 0x20E8;
    c.A0 = c.A0 << 0x2;
    c.A0 = c.A0 + c.V0;
    c.V0 = m.ReadU32(c.A0);
    c.A1 = c.A1 << 0x2;
    c.A1 = c.A1 + c.V0;
    c.V0 = m.ReadU32(c.A1);
			return;
}
/// <summary>
/// Does the same halfword lookup as func_8001D2FC, but on a third pointer table.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8001D34C(CpuContext c, IMemory m) {
        c.V0 = 0x80050000;
    c.V0 = c.V0 + 0x213C;
    c.A0 = c.A0 << 0x2;
    c.A0 = c.A0 + c.V0;
    c.V0 = m.ReadU32(c.A0);
    c.A1 = c.A1 << 0x1;
    c.A1 = c.A1 + c.V0;
    c.V0 = (uint)(short)m.ReadU16(c.A1);
			return;
}
/// <summary>
/// Returns the index of the first nonzero byte in a global array. A0 = 0 and A0 = 6 each select an
/// array with its own global halfword length, and any other A0 returns 0. A length of zero or less,
/// no nonzero byte, and a hit at index 0 all return 0.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8001D374(CpuContext c, IMemory m) {
    
    if (c.A0 == 0) {
        c.A1 = 0;
        c.V0 = 0x80050000;
        c.A0 = (uint)(short)m.ReadU16(c.V0 + 0x1B74);
        c.V0 = (uint)((int)c.A1 < (int)c.A0 ? 1 : 0);
        c.V1 = 0x0;
        
        if (c.V0 != 0) {
            c.V0 = 0x80050000;
            c.A2 = c.V0 + 0x1BAC;
            c.V0 = c.V1 + c.A2;
            // V1 is the index and V0 the address of the byte under test; A1 takes the index only
            // on a hit.
            while (true) {
                c.V0 = (uint)(sbyte)m.ReadU8(c.V0);
                
                if (c.V0 != 0) {
                    c.A1 = c.V1;
                    break;
                }
                c.V1 = c.V1 + 0x1;
                c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
                
                if (c.V0 == 0) {
                    c.V0 = c.V1 + c.A2;
                    break;
                }
                c.V0 = c.V1 + c.A2;
                Irq.Poll(c, m);
            }
        }
        c.V0 = c.A1;
        return;
    }
    c.A1 = 0x0;
    c.V0 = 0x6;
    
    if (c.A0 != c.V0) {
        c.V0 = c.A1;
        return;
    }
    c.V0 = c.A1;
    c.V0 = 0x80050000;
    c.A0 = (uint)(short)m.ReadU16(c.V0 + 0x1B80);
    c.V0 = (uint)((int)c.A1 < (int)c.A0 ? 1 : 0);
    c.V1 = 0x0;
    
    if (c.V0 != 0) {
        c.V0 = 0x80050000;
        c.A2 = c.V0 + 0x1F20;
        c.V0 = c.V1 + c.A2;
        while (true) {
            c.V0 = (uint)(sbyte)m.ReadU8(c.V0);
            
            if (c.V0 != 0) {
                Irq.Poll(c, m);
                c.A1 = c.V1;
                break;
            }
            c.V1 = c.V1 + 0x1;
            c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
            
            if (c.V0 == 0) {
                c.V0 = c.V1 + c.A2;
                break;
            }
            c.V0 = c.V1 + c.A2;
            Irq.Poll(c, m);
        }
    }
    c.V0 = c.A1;
			return;
}
}
