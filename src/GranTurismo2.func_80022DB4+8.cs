/*
 * Emulated routines that share one CpuContext and IMemory, handing control to each other through
 * Dispatcher.Call with a target address. func_80022DB4 does the most work. It steps a countdown
 * kept in the structure reached through the word at offset 456 of the object in A0, refreshes a
 * fixed set of global blocks on each call, then branches on the value returned by func_8001C88C
 * and leaves 0, 1 or 2 in V0. func_8002344C and func_8002345C load and step that same countdown,
 * and func_800231C8 issues a fixed series of calls with constant operands. The remaining methods
 * are short wrappers around one or two calls.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class GranTurismo2 {

    /// <summary>
    /// Builds a 64-byte frame and keeps the entry A0 in S3 throughout. On exit V0 takes S5, which
    /// is 0 by default, 2 when func_8001C88C gives -1, and 1 when it gives any other value except
    /// -1, -2 and -3 while the signed byte at S3+684 is nonzero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80022DB4(CpuContext c, IMemory m) { //0x80022DB4
        // Frame layout: SP+16 to SP+28 are four word slots whose addresses go to func_800228D8 in
        // A0–A3, and SP+32 to SP+60 hold the incoming S0–S6 and RA, which the later calls may
        // change.
        c.SP = c.SP - 64;
        m.WriteU32(c.SP + 44, c.S3);
        // S3 keeps the entry A0 because A0 is reloaded before nearly every call. S4 becomes S3+660
        // and S2 becomes the word at S3+456.
        c.S3 = c.A0;
        c.A0 = c.SP + 16;
        c.A1 = c.SP + 20;
        c.A2 = c.SP + 24;
        c.A3 = c.SP + 28;
        m.WriteU32(c.SP + 48, c.S4);
        // RA has to be saved because each call below first overwrites RA. It is reloaded from
        // SP+60 at the end.
        m.WriteU32(c.SP + 60, c.RA);
        m.WriteU32(c.SP + 56, c.S6);
        m.WriteU32(c.SP + 52, c.S5);
        m.WriteU32(c.SP + 40, c.S2);
        m.WriteU32(c.SP + 36, c.S1);
        m.WriteU32(c.SP + 32, c.S0);
        c.S2 = m.ReadU32(c.S3 + 456);
        c.S4 = c.S3 + 660;
        c.RA = 0x80022DF8;
        // After this call the SP+16 slot is read back as a pointer and SP+20 as a value in later
        // branches, with nothing in this method writing them in between.
        Dispatcher.Call(c, m, 0x800228D8); //func_800228D8
        // The countdown word at S2+20 is decremented and stored only when it is positive, and the
        // block below runs only on the step that reaches zero. For example, 1 becomes 0 and runs
        // it, 5 just stores 4, and 0 or a negative value leaves memory untouched. func_8002344C
        // and func_8002345C use the same field.
        c.V0 = m.ReadU32(c.S2 + 20);
        if (((int)c.V0 <= 0)) {
            c.S5 = 0;
        } else {
            c.S5 = 0;
            c.V0 = c.V0 - 1;
            if (c.V0 != 0) {
                m.WriteU32(c.S2 + 20, c.V0);
            } else {
                m.WriteU32(c.S2 + 20, c.V0);
                c.A0 = 0x800F0000;
                c.A0 = c.A0 + 14552;
                c.RA = 0x80022E20;
                Dispatcher.Call(c, m, 0x8001C83C); //func_8001C83C
                // Dereferences the SP+16 slot. Its words at +16 and +8 become A0 and A1 for
                // func_80022BF4. The halfword at +6 of the +8 pointee is sign-extended for
                // func_800228C0, so 0xFFFF becomes 0xFFFFFFFF.
                c.V0 = m.ReadU32(c.SP + 16);
                c.A0 = m.ReadU32(c.V0 + 16);
                c.A1 = m.ReadU32(c.V0 + 8);
                c.RA = 0x80022E38;
                Dispatcher.Call(c, m, 0x80022BF4); //func_80022BF4
                c.V0 = m.ReadU32(c.SP + 16);
                c.V0 = m.ReadU32(c.V0 + 8);
                c.A0 = (uint)(short)m.ReadU16(c.V0 + 6);
                c.RA = 0x80022E54;
                Dispatcher.Call(c, m, 0x800228C0); //func_800228C0
                c.A0 = 0x800F0000;
                c.A0 = c.A0 + 14616;
                c.V0 = 0x80050000;
                // These three halfwords are offset 24 of the blocks at 0x80050000+372, +400 and
                // +428 (372+24 = 396, 400+24 = 424, 428+24 = 452). The same field receives a
                // complemented value in the -1 and fallback branches.
                m.WriteU16(c.V0 + 396, (ushort)0);
                c.V0 = 0x80050000;
                m.WriteU16(c.V0 + 424, (ushort)0);
                c.V0 = 0x80050000;
                m.WriteU16(c.V0 + 452, (ushort)0);
                c.RA = 0x80022E78;
                Dispatcher.Call(c, m, 0x80011F18); //func_80011F18
                c.A0 = 0x800F0000;
                c.A0 = c.A0 + 14648;
                c.RA = 0x80022E84;
                Dispatcher.Call(c, m, 0x80011F18); //func_80011F18
            }
        }
        // Runs on every call, whatever the countdown did. It makes one call each for the blocks at
        // 0x800F0000+14600 and +14608, one each for +14616 and +14648, and calls func_8006BE64 for
        // each of the three blocks at 0x80050000+372/400/428.
        c.A0 = 0x800F0000;
        c.A0 = c.A0 + 14600;
        c.RA = 0x80022E90;
        Dispatcher.Call(c, m, 0x80017404); //func_80017404
        c.A0 = 0x80050000;
        c.A0 = c.A0 + 372;
        c.RA = 0x80022E9C;
        Dispatcher.Call(c, m, 0x8006BE64); //func_8006BE64
        c.A0 = 0x80050000;
        c.A0 = c.A0 + 400;
        c.RA = 0x80022EA8;
        Dispatcher.Call(c, m, 0x8006BE64); //func_8006BE64
        c.A0 = 0x80050000;
        c.A0 = c.A0 + 428;
        c.RA = 0x80022EB4;
        Dispatcher.Call(c, m, 0x8006BE64); //func_8006BE64
        c.A0 = 0x800F0000;
        c.A0 = c.A0 + 14608;
        c.RA = 0x80022EC0;
        Dispatcher.Call(c, m, 0x80017634); //func_80017634
        c.A0 = 0x800F0000;
        c.A0 = c.A0 + 14616;
        c.RA = 0x80022ECC;
        Dispatcher.Call(c, m, 0x80011F34); //func_80011F34
        c.A0 = 0x800F0000;
        c.A0 = c.A0 + 14648;
        c.RA = 0x80022ED8;
        Dispatcher.Call(c, m, 0x80011F34); //func_80011F34
        // A second countdown, a halfword at 0x800F0000+14708, steps only while the word at S2+24
        // is zero. The -1 and fallback branches below set S2+24 to 1, which stops it on later
        // calls.
        c.V0 = m.ReadU32(c.S2 + 24);
        if (c.V0 != 0) {
            c.V0 = 0x800F0000;
        } else {
            c.V0 = 0x800F0000;
            c.A0 = 0x800F0000;
            // The halfword is read twice: signed to test for a negative value and unsigned for the
            // arithmetic. A negative value skips the step entirely.
            c.V0 = (uint)(short)m.ReadU16(c.A0 + 14708);
            c.V1 = (uint)m.ReadU16(c.A0 + 14708);
            if (((int)c.V0 < 0)) {
                c.V0 = c.V1 - 1;
                c.V0 = 0x800F0000;
            } else {
                c.V0 = c.V1 - 1;
                m.WriteU16(c.A0 + 14708, (ushort)c.V0);
                // Shifting left 16 drops the upper bits so only the stored 16-bit result is
                // tested. For example, 1 becomes 0 and calls func_80013AF8 with A1 set to the
                // signed halfword at +14710. A value of 0 stores 0xFFFF instead, the test is
                // nonzero, and on the next call the value reads as -1 and is skipped.
                c.V0 = c.V0 << 16;
                if (c.V0 != 0) {
                    c.V0 = 0x800F0000;
                } else {
                    c.V0 = 0x800F0000;
                    c.V0 = 0x800F0000;
                    c.A1 = (uint)(short)m.ReadU16(c.V0 + 14710);
                    c.A0 = c.S3;
                    c.RA = 0x80022F1C;
                    Dispatcher.Call(c, m, 0x80013AF8); //func_80013AF8
                    c.V0 = 0x800F0000;
                }
            }
        }
        // Every path above leaves V0 at 0x800F0000, so S1 here is 0x800F0000+14552, the same block
        // passed to func_8001C83C.
        c.S1 = c.V0 + 14552;
        c.A0 = c.S1;
        // S3+420 is the same offset that func_800234E4 adds to its A0 before func_80025274.
        c.A1 = c.S3 + 420;
        c.RA = 0x80022F30;
        // S0 holds the result, and S6 the signed halfword at S1+10, which becomes A3 for
        // func_800229CC in two branches.
        Dispatcher.Call(c, m, 0x8001C88C); //func_8001C88C
        c.S0 = c.V0;
        c.S6 = (uint)(short)m.ReadU16(c.S1 + 10);
        // Branches on S0: -2 goes straight to the epilogue with S5 = 0, -3 takes the first branch,
        // -1 the second, and any other value the last. The S0 < -1 test only chooses whether -3 or
        // -1 is compared; for example, S0 = -5 compares against -3, fails, and takes the last
        // branch.
        c.V0 = 0xFFFFFFFE;
        if (c.S0 == c.V0) {
            c.V0 = (uint)(((int)c.S0 < -1) ? 1 : 0);
        } else {
            c.V0 = (uint)(((int)c.S0 < -1) ? 1 : 0);
            if (c.V0 == 0) {
                c.V0 = 0xFFFFFFFD;
                c.V0 = 0xFFFFFFFF;
            } else {
                c.V0 = 0xFFFFFFFD;
            }
            if (c.S0 == c.V0 && c.V0 == 0xFFFFFFFD) {
                // In the -3 branch S5 is left unchanged, so V0 ends up 0. func_800229CC gets the
                // two stack slots, the signed halfword at S1+8 and S6. Its result replaces S2, and
                // that result's words at +16 and +8 feed func_80017C60, func_800228C0 and
                // func_80022BF4, the same pattern used when the first countdown expires.
                c.A0 = 7;
                c.RA = 0x80022F78;
                Dispatcher.Call(c, m, 0x80060840); //func_80060840
                c.A0 = c.S3;
                c.RA = 0x80022F80;
                Dispatcher.Call(c, m, 0x80013B28); //func_80013B28
                c.A0 = m.ReadU32(c.SP + 16);
                c.A1 = m.ReadU32(c.SP + 20);
                c.A2 = (uint)(short)m.ReadU16(c.S1 + 8);
                c.A3 = c.S6;
                c.RA = 0x80022F94;
                Dispatcher.Call(c, m, 0x800229CC); //func_800229CC
                c.S2 = c.V0;
                c.A0 = c.S4;
                c.A2 = m.ReadU32(c.S2 + 16);
                c.A1 = c.S3;
                c.RA = 0x80022FA8;
                Dispatcher.Call(c, m, 0x80017C60); //func_80017C60
                c.V0 = m.ReadU32(c.S2 + 8);
                c.A0 = (uint)(short)m.ReadU16(c.V0 + 6);
                c.RA = 0x80022FBC;
                Dispatcher.Call(c, m, 0x800228C0); //func_800228C0
                c.A0 = m.ReadU32(c.S2 + 16);
                c.A1 = m.ReadU32(c.S2 + 8);
                c.RA = 0x80022FCC;
                Dispatcher.Call(c, m, 0x80022BF4); //func_80022BF4
            } else if (c.S0 == c.V0) {
                // The -1 branch, which returns 2. S2+24 is written while S2 still holds the word
                // from S3+456. Storing S0 truncates -1 to 0xFFFF at +14708, so the halfword
                // countdown reads as negative from then on.
                c.A0 = 4;
                c.RA = 0x80022FDC;
                Dispatcher.Call(c, m, 0x80060840); //func_80060840
                c.A0 = c.S3;
                c.V0 = 1;
                m.WriteU32(c.S2 + 24, c.V0);
                c.RA = 0x80022FEC;
                Dispatcher.Call(c, m, 0x80013B28); //func_80013B28
                c.A0 = c.S4;
                c.A1 = c.S3;
                c.V0 = 0x800F0000;
                m.WriteU16(c.V0 + 14708, (ushort)c.S0);
                c.RA = 0x80023000;
                Dispatcher.Call(c, m, 0x80017C80); //func_80017C80
                // Makes the counterpart calls (func_8001C880, func_800173F8, func_80017628,
                // func_80011F20) for the blocks that received func_80017404, func_80017634 and
                // func_80011F34 earlier in this call.
                c.A0 = c.S1;
                c.RA = 0x80023008;
                Dispatcher.Call(c, m, 0x8001C880); //func_8001C880
                c.A0 = 0x800F0000;
                c.A0 = c.A0 + 14600;
                c.RA = 0x80023014;
                Dispatcher.Call(c, m, 0x800173F8); //func_800173F8
                c.A0 = 0x800F0000;
                c.A0 = c.A0 + 14608;
                c.V1 = 0x80050000;
                c.V1 = c.V1 + 372;
                c.S5 = 2;
                c.A1 = 0x80050000;
                c.A1 = c.A1 + 400;
                c.A2 = 0x80050000;
                c.V0 = (uint)m.ReadU16(c.V1 + 4);
                c.A2 = c.A2 + 428;
                // ~(0 | x) is a plain bitwise NOT, so each block's halfword at +4 is written
                // complemented into its +24 field; for example, 0x0003 becomes 0xFFFC. The reads
                // and writes are interleaved, but each block only touches its own fields.
                c.V0 = ~(0U | c.V0);
                m.WriteU16(c.V1 + 24, (ushort)c.V0);
                c.V0 = (uint)m.ReadU16(c.A1 + 4);
                c.V1 = (uint)m.ReadU16(c.A2 + 4);
                c.V0 = ~(0U | c.V0);
                c.V1 = ~(0U | c.V1);
                m.WriteU16(c.A1 + 24, (ushort)c.V0);
                m.WriteU16(c.A2 + 24, (ushort)c.V1);
                c.RA = 0x80023060;
                Dispatcher.Call(c, m, 0x80017628); //func_80017628
                c.A0 = 0x800F0000;
                c.A0 = c.A0 + 14616;
                c.RA = 0x8002306C;
                Dispatcher.Call(c, m, 0x80011F20); //func_80011F20
                c.A0 = 0x800F0000;
                c.A0 = c.A0 + 14648;
                c.RA = 0x80023078;
                Dispatcher.Call(c, m, 0x80011F20); //func_80011F20
            } else {
                // Fallback for any other func_8001C88C result. The long path runs only when the
                // signed byte at S4+24 (S3+684) is nonzero; otherwise func_80060840 runs with A0 =
                // 0 and V0 ends up 0.
                c.V0 = (uint)(sbyte)m.ReadU8(c.S4 + 24);
                if (c.V0 != 0) {
                    // Only the 0x800F0000 high part is loaded into S0 here. Adding 14552 after the
                    // calls gives the same block address as S1, which is then used for
                    // func_8001C880 and for the halfword at +8.
                    c.S0 = 0x800F0000;
                    c.RA = 0x80023098;
                    Dispatcher.Call(c, m, 0x80025878); //func_80025878
                    c.A0 = c.S3;
                    c.V0 = 1;
                    m.WriteU32(c.S2 + 24, c.V0);
                    c.RA = 0x800230A8;
                    Dispatcher.Call(c, m, 0x80013B28); //func_80013B28
                    c.A0 = c.S4;
                    c.A1 = c.S3;
                    c.RA = 0x800230B4;
                    Dispatcher.Call(c, m, 0x80017C80); //func_80017C80
                    c.A0 = 3;
                    c.RA = 0x800230BC;
                    Dispatcher.Call(c, m, 0x80060840); //func_80060840
                    c.S0 = c.S0 + 14552;
                    c.A0 = c.S0;
                    c.RA = 0x800230C8;
                    Dispatcher.Call(c, m, 0x8001C880); //func_8001C880
                    c.A0 = 0x800F0000;
                    c.A0 = c.A0 + 14600;
                    c.RA = 0x800230D4;
                    Dispatcher.Call(c, m, 0x800173F8); //func_800173F8
                    c.V1 = 0x80050000;
                    c.V1 = c.V1 + 372;
                    c.A0 = 0x800F0000;
                    c.A0 = c.A0 + 14608;
                    c.A1 = 0x80050000;
                    c.A1 = c.A1 + 400;
                    c.A2 = 0x80050000;
                    c.V0 = (uint)m.ReadU16(c.V1 + 4);
                    c.A2 = c.A2 + 428;
                    c.V0 = ~(0U | c.V0);
                    m.WriteU16(c.V1 + 24, (ushort)c.V0);
                    c.V0 = (uint)m.ReadU16(c.A1 + 4);
                    c.V1 = (uint)m.ReadU16(c.A2 + 4);
                    c.V0 = ~(0U | c.V0);
                    c.V1 = ~(0U | c.V1);
                    m.WriteU16(c.A1 + 24, (ushort)c.V0);
                    m.WriteU16(c.A2 + 24, (ushort)c.V1);
                    c.RA = 0x8002311C;
                    Dispatcher.Call(c, m, 0x80017628); //func_80017628
                    c.A0 = 0x800F0000;
                    c.A0 = c.A0 + 14616;
                    c.RA = 0x80023128;
                    Dispatcher.Call(c, m, 0x80011F20); //func_80011F20
                    c.A0 = 0x800F0000;
                    c.A0 = c.A0 + 14648;
                    c.RA = 0x80023134;
                    Dispatcher.Call(c, m, 0x80011F20); //func_80011F20
                    c.A0 = c.S3;
                    c.A1 = 0x80050000;
                    c.A1 = c.A1 + 9564;
                    c.RA = 0x80023144;
                    Dispatcher.Call(c, m, 0x800157C0); //func_800157C0
                    c.A0 = m.ReadU32(c.SP + 16);
                    c.A1 = m.ReadU32(c.SP + 20);
                    c.A2 = (uint)(short)m.ReadU16(c.S0 + 8);
                    c.A3 = c.S6;
                    c.RA = 0x80023158;
                    Dispatcher.Call(c, m, 0x800229CC); //func_800229CC
                    c.S2 = c.V0;
                    // func_8008CEDC is entered with A0 = 0x801C0000+13320 and A1 = the result's
                    // word at +4. Subtracting 184 makes the three stores land at that base plus
                    // 256, 260 and 536 (440-184, 444-184, 720-184). They hold the result's word at
                    // +16, the low half of its word at +24, and the word at S4+12.
                    c.S0 = 0x801C0000;
                    c.S0 = c.S0 + 13320;
                    c.A1 = m.ReadU32(c.S2 + 4);
                    c.S1 = m.ReadU32(c.S2 + 16);
                    c.S2 = m.ReadU32(c.S2 + 24);
                    c.A0 = c.S0;
                    c.RA = 0x80023178;
                    Dispatcher.Call(c, m, 0x8008CEDC); //func_8008CEDC
                    c.S0 = c.S0 - 184;
                    m.WriteU32(c.S0 + 440, c.S1);
                    m.WriteU16(c.S0 + 444, (ushort)c.S2);
                    c.V0 = m.ReadU32(c.S4 + 12);
                    c.S5 = 1;
                    m.WriteU32(c.S0 + 720, c.V0);
                } else {
                    c.A0 = 0;
                    c.RA = 0x8002319C;
                    Dispatcher.Call(c, m, 0x80060840); //func_80060840
                }
            }
        }
        // S5 becomes V0. The saved values and SP are then restored in the reverse layout of the
        // prologue.
        c.V0 = c.S5;
        c.RA = m.ReadU32(c.SP + 60);
        c.S6 = m.ReadU32(c.SP + 56);
        c.S5 = m.ReadU32(c.SP + 52);
        c.S4 = m.ReadU32(c.SP + 48);
        c.S3 = m.ReadU32(c.SP + 44);
        c.S2 = m.ReadU32(c.SP + 40);
        c.S1 = m.ReadU32(c.SP + 36);
        c.S0 = m.ReadU32(c.SP + 32);
        c.SP = c.SP + 64;
        return;
    }

    /// <summary>
    /// Keeps the A0 object in S0 at first, the word at A1+8 in S3 and the word at S0+452 in S2. It
    /// calls func_8001CC10 and func_80013B50, then for the blocks at 0x80050000+372 and +428
    /// prepares S2 only when func_8006BEB4 returns a positive count. It follows with fixed-operand
    /// calls and ends with two func_80011F84/func_8007DA44 pairs on S3+4 and S3+16.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800231C8(CpuContext c, IMemory m) { //0x800231C8
        c.SP = c.SP - 56;
        m.WriteU32(c.SP + 24, c.S0);
        c.S0 = c.A0;
        c.A0 = 0x800F0000;
        c.A0 = c.A0 + 14552;
        m.WriteU32(c.SP + 48, c.RA);
        m.WriteU32(c.SP + 44, c.S5);
        m.WriteU32(c.SP + 40, c.S4);
        m.WriteU32(c.SP + 36, c.S3);
        m.WriteU32(c.SP + 32, c.S2);
        m.WriteU32(c.SP + 28, c.S1);
        c.S3 = m.ReadU32(c.A1 + 8);
        c.S2 = m.ReadU32(c.S0 + 452);
        c.A1 = c.S3 + 8;
        c.RA = 0x80023204;
        Dispatcher.Call(c, m, 0x8001CC10); //func_8001CC10
        c.A0 = c.S0;
        c.A1 = c.S3;
        c.A2 = 24;
        c.A3 = 250;
        c.V0 = 128;
        // Besides A0–A3, func_80013B50 is given 128 in the stack word at SP+16, below the save
        // area that starts at SP+24.
        m.WriteU32(c.SP + 16, c.V0);
        c.RA = 0x80023220;
        Dispatcher.Call(c, m, 0x80013B50); //func_80013B50
        c.V0 = 0x80050000;
        c.S4 = c.V0 + 372;
        c.A0 = c.S4;
        c.RA = 0x80023230;
        Dispatcher.Call(c, m, 0x8006BEB4); //func_8006BEB4
        c.S0 = c.V0;
        // Only a positive count from func_8006BEB4 prepares S2; zero or negative skips to
        // func_8006BEF4. S5 is set to S2 on both sides, so func_800176D4 later receives S2 either
        // way.
        if (((int)c.S0 <= 0)) {
            c.S5 = c.S2;
        } else {
            c.S5 = c.S2;
            c.A0 = c.S2;
            c.A1 = 0x80120000;
            c.A1 = c.A1 + 14352;
            c.RA = 0x8002324C;
            Dispatcher.Call(c, m, 0x8007DA80); //func_8007DA80
            // 0xFF9F0000 | 65535 = 0xFF9FFFFF, which clears bits 21 and 22 of the word at S2+12;
            // OR with 0x200000 then sets bit 21 alone. For example, 0x00400000 becomes 0x00200000,
            // and 0x00612345 becomes 0x00212345.
            c.V1 = 0xFF9F0000;
            c.V1 = c.V1 | 65535;
            c.A0 = 0x80050000;
            c.A0 = c.A0 + 8596;
            c.A1 = 0x80050000;
            c.A1 = c.A1 + 8608;
            c.A2 = c.S0;
            c.V0 = m.ReadU32(c.S2 + 12);
            c.A3 = 128;
            // S3 is stored at S2+16 before func_8006B548 is called with the count in A2. Its
            // result goes to S2+20.
            m.WriteU32(c.S2 + 16, c.S3);
            c.V0 = c.V0 & c.V1;
            c.V1 = 0x200000;
            c.V0 = c.V0 | c.V1;
            m.WriteU32(c.S2 + 12, c.V0);
            c.RA = 0x80023288;
            Dispatcher.Call(c, m, 0x8006B548); //func_8006B548
            c.A0 = c.S2;
            // The second func_8006AC90 call uses an address 27 bytes past the first
            // (0x80100000-30927 = 0x800F8731, then 0x800F874C), with A3 at 170 and then 218. S1 =
            // 1 fills the SP+16 slot both times.
            c.S0 = 0x80100000;
            c.S0 = c.S0 - 30927;
            c.A1 = c.S0;
            c.A2 = 28;
            c.A3 = 170;
            c.S1 = 1;
            m.WriteU32(c.S2 + 20, c.V0);
            m.WriteU32(c.SP + 16, c.S1);
            c.RA = 0x800232B0;
            Dispatcher.Call(c, m, 0x8006AC90); //func_8006AC90
            c.A0 = c.S2;
            c.A1 = c.S0 + 27;
            c.A2 = 28;
            c.A3 = 218;
            m.WriteU32(c.SP + 16, c.S1);
            c.RA = 0x800232C8;
            Dispatcher.Call(c, m, 0x8006AC90); //func_8006AC90
        }
        // Runs whether or not the block above ran. It calls func_8006BEF4 for the blocks at
        // 0x80050000+372 and +400 with A3 at 150 and 198, then func_800174A4 for 0x800F0000+14600
        // with S2 as A2 and 190 and 48 in the stack words at SP+16 and SP+20.
        c.A0 = c.S4;
        c.A1 = c.S3;
        c.A2 = 24;
        c.A3 = 150;
        c.RA = 0x800232DC;
        Dispatcher.Call(c, m, 0x8006BEF4); //func_8006BEF4
        c.A0 = 0x80050000;
        c.A0 = c.A0 + 400;
        c.A1 = c.S3;
        c.A2 = 24;
        c.A3 = 198;
        c.RA = 0x800232F4;
        Dispatcher.Call(c, m, 0x8006BEF4); //func_8006BEF4
        c.A0 = 0x800F0000;
        c.A0 = c.A0 + 14600;
        c.A1 = c.S3;
        c.A2 = c.S2;
        c.A3 = 130;
        c.V0 = 190;
        m.WriteU32(c.SP + 16, c.V0);
        c.V0 = 48;
        m.WriteU32(c.SP + 20, c.V0);
        c.RA = 0x8002331C;
        Dispatcher.Call(c, m, 0x800174A4); //func_800174A4
        // Prepares the block at 0x80050000+428 the same way as +372, but with a single
        // func_8006AC90 call using A2 42, A3 390 and a different address. The func_8006B548 result
        // is written through A0, which still equals S2.
        c.V0 = 0x80050000;
        c.S1 = c.V0 + 428;
        c.A0 = c.S1;
        c.RA = 0x8002332C;
        Dispatcher.Call(c, m, 0x8006BEB4); //func_8006BEB4
        c.S0 = c.V0;
        if (((int)c.S0 <= 0)) {
            c.A0 = c.S2;
        } else {
            c.A0 = c.S2;
            c.A1 = 0x80120000;
            c.A1 = c.A1 + 14352;
            c.RA = 0x80023344;
            Dispatcher.Call(c, m, 0x8007DA80); //func_8007DA80
            c.V1 = 0xFF9F0000;
            c.V1 = c.V1 | 65535;
            c.A0 = 0x80050000;
            c.A0 = c.A0 + 8596;
            c.A1 = 0x80050000;
            c.A1 = c.A1 + 8608;
            c.A2 = c.S0;
            c.V0 = m.ReadU32(c.S2 + 12);
            c.A3 = 128;
            m.WriteU32(c.S2 + 16, c.S3);
            c.V0 = c.V0 & c.V1;
            c.V1 = 0x200000;
            c.V0 = c.V0 | c.V1;
            m.WriteU32(c.S2 + 12, c.V0);
            c.RA = 0x80023380;
            Dispatcher.Call(c, m, 0x8006B548); //func_8006B548
            c.A0 = c.S2;
            c.A1 = 0x80100000;
            c.A1 = c.A1 - 31197;
            c.A2 = 42;
            c.A3 = 390;
            m.WriteU32(c.A0 + 20, c.V0);
            c.V0 = 1;
            m.WriteU32(c.SP + 16, c.V0);
            c.RA = 0x800233A4;
            Dispatcher.Call(c, m, 0x8006AC90); //func_8006AC90
        }
        c.A0 = c.S1;
        c.A1 = c.S3;
        c.A2 = 38;
        c.A3 = 370;
        c.RA = 0x800233B8;
        Dispatcher.Call(c, m, 0x8006BEF4); //func_8006BEF4
        c.V0 = 380;
        c.A0 = 0x800F0000;
        c.A0 = c.A0 + 14608;
        c.A1 = c.S3;
        c.A2 = c.S5;
        c.A3 = 80;
        m.WriteU32(c.SP + 16, c.V0);
        c.RA = 0x800233D8;
        Dispatcher.Call(c, m, 0x800176D4); //func_800176D4
        // The blocks at +14616 and +14648 receive S3+4 and S3+16 with the fixed pairs 352/372 and
        // 0/106. Each pointer is then passed to func_8007DA44 with A1 = 512.
        c.A0 = 0x800F0000;
        c.A0 = c.A0 + 14616;
        c.S0 = c.S3 + 4;
        c.A1 = c.S0;
        c.A2 = 352;
        c.A3 = 372;
        c.RA = 0x800233F4;
        Dispatcher.Call(c, m, 0x80011F84); //func_80011F84
        c.A0 = c.S0;
        c.A1 = 512;
        c.RA = 0x80023400;
        Dispatcher.Call(c, m, 0x8007DA44); //func_8007DA44
        c.A0 = 0x800F0000;
        c.A0 = c.A0 + 14648;
        c.S0 = c.S3 + 16;
        c.A1 = c.S0;
        c.A2 = 0;
        c.A3 = 106;
        c.RA = 0x8002341C;
        Dispatcher.Call(c, m, 0x80011F84); //func_80011F84
        c.A0 = c.S0;
        c.A1 = 512;
        c.RA = 0x80023428;
        Dispatcher.Call(c, m, 0x8007DA44); //func_8007DA44
        c.RA = m.ReadU32(c.SP + 48);
        c.S5 = m.ReadU32(c.SP + 44);
        c.S4 = m.ReadU32(c.SP + 40);
        c.S3 = m.ReadU32(c.SP + 36);
        c.S2 = m.ReadU32(c.SP + 32);
        c.S1 = m.ReadU32(c.SP + 28);
        c.S0 = m.ReadU32(c.SP + 24);
        c.SP = c.SP + 56;
        return;
    }

    /// <summary>
    /// Stores 24 in the countdown word at offset 20 of the structure reached through the word at
    /// offset 456 of the A0 object, the same counter that func_80022DB4 and func_8002345C step.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002344C(CpuContext c, IMemory m) { //0x8002344C
        c.V1 = m.ReadU32(c.A0 + 456);
        c.V0 = 24;
        m.WriteU32(c.V1 + 20, c.V0);
    }

    /// <summary>
    /// Steps that countdown once and leaves 3 in V0 only on the step that reaches zero; otherwise
    /// V0 is 0. For example, 1 stores 0 and gives 3, 24 stores 23 and gives 0, and 0 or a negative
    /// value stores nothing and gives 0. Starting from the 24 set by func_8002344C, the 24th call
    /// returns 3.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002345C(CpuContext c, IMemory m) { //0x8002345C
        c.V1 = m.ReadU32(c.A0 + 456);
        c.V0 = m.ReadU32(c.V1 + 20);
        if (((int)c.V0 <= 0)) {
            c.A0 = 0;
        } else {
            c.A0 = 0;
            c.V0 = c.V0 - 1;
            if (c.V0 != 0) {
                m.WriteU32(c.V1 + 20, c.V0);
            } else {
                m.WriteU32(c.V1 + 20, c.V0);
                c.A0 = 3;
            }
        }
        c.V0 = c.A0;
    }

    /// <summary>
    /// Has an empty body, so dispatching to it leaves the context and memory as they were.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002348C(CpuContext c, IMemory m) { //0x8002348C
    }

    /// <summary>
    /// Fills three words at 0x80050000+8612. Word 0 gets the V0 from func_8001336C, word +4 is
    /// copied from 0x800B0000-29348, and word +8 gets the address 0x800B0000-29344, four bytes past
    /// that source. func_80025194 is entered with A0 still pointing at these words, and then
    /// func_80025238 is called. Only RA is saved, in a 24-byte frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80023494(CpuContext c, IMemory m) { //0x80023494
        c.SP = c.SP - 24;
        m.WriteU32(c.SP + 16, c.RA);
        c.RA = 0x800234A4;
        Dispatcher.Call(c, m, 0x8001336C); //func_8001336C
        c.A0 = 0x80050000;
        m.WriteU32(c.A0 + 8612, c.V0);
        c.A0 = c.A0 + 8612;
        c.V1 = 0x800B0000;
        c.V0 = 0x800B0000;
        c.V1 = m.ReadU32(c.V1 - 29348);
        c.V0 = c.V0 - 29344;
        m.WriteU32(c.A0 + 8, c.V0);
        m.WriteU32(c.A0 + 4, c.V1);
        c.RA = 0x800234CC;
        Dispatcher.Call(c, m, 0x80025194); //func_80025194
        c.RA = 0x800234D4;
        Dispatcher.Call(c, m, 0x80025238); //func_80025238
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }

    /// <summary>
    /// Passes A0+420 to func_80025274 when A1 is nonzero and 0 when A1 is zero, then maps its
    /// signed result. A result of 1 calls func_80060840 with A0 = 4 and returns 2. A result of 3
    /// calls func_80019F60 with 0x800F0000+432 and 0x801D0000+5500 (-26400+31900). Any other
    /// result, and the 3 case, leave V0 at S0, which is set to 0 on entry.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800234E4(CpuContext c, IMemory m) { //0x800234E4
        c.SP = c.SP - 24;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = 0;
        c.A0 = c.A0 + 420;
        if (c.A1 != 0) {
            m.WriteU32(c.SP + 20, c.RA);
        } else {
            m.WriteU32(c.SP + 20, c.RA);
            c.A0 = c.S0;
        }
        c.RA = 0x80023508;
        Dispatcher.Call(c, m, 0x80025274); //func_80025274
        c.V1 = c.V0;
        c.V0 = 1;
        if (c.V1 == c.V0) {
            c.V0 = (uint)(((int)c.V1 < 2) ? 1 : 0);
            c.A0 = 4;
            c.RA = 0x80023554;
            Dispatcher.Call(c, m, 0x80060840); //func_80060840
            c.S0 = 2;
            c.V0 = c.S0;
        } else {
            c.V0 = (uint)(((int)c.V1 < 2) ? 1 : 0);
            if (c.V0 != 0) {
                c.V0 = c.S0;
            } else {
                c.V0 = c.S0;
                c.V0 = 3;
                if (c.V1 != c.V0) {
                    c.V0 = c.S0;
                } else {
                    c.V0 = c.S0;
                    c.A0 = 0x800F0000;
                    c.A0 = c.A0 + 432;
                    c.A1 = 0x801D0000;
                    c.A1 = c.A1 - 26400;
                    c.A1 = c.A1 + 31900;
                    c.RA = 0x80023544;
                    Dispatcher.Call(c, m, 0x80019F60); //func_80019F60
                    c.V0 = c.S0;
                }
            }
        }
        c.RA = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }

    /// <summary>
    /// Passes the word at A1+8 plus 16 to func_800253AC. func_800231C8 reads the same A1+8 pointer
    /// and also uses its +16 field.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002356C(CpuContext c, IMemory m) { //0x8002356C
        c.SP = c.SP - 24;
        m.WriteU32(c.SP + 16, c.RA);
        c.A0 = m.ReadU32(c.A1 + 8);
        c.A0 = c.A0 + 16;
        c.RA = 0x80023580;
        Dispatcher.Call(c, m, 0x800253AC); //func_800253AC
        c.RA = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }

    /// <summary>
    /// Leaves 0 in V0 and changes nothing else.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80023590(CpuContext c, IMemory m) { //0x80023590
        c.V0 = 0x0;
        return;
    }

}
