/*
 * Looks up a record through a five-entry jump table and runs several setup routines, passing all
 * data through the register context c and memory m. func_800228D8 reads a signed halfword selector
 * and writes two addresses and two halfword values into slots the caller supplies. func_800229CC
 * picks a 32-byte record from one of two arrays. func_800229FC and func_80022C50 each call
 * func_800228D8 first (target 2147625176) with stack slots as out-parameters and read those slots
 * only afterwards, so the lookup must run before anything that uses them. func_800229FC then
 * passes those results to func_800229CC (target 2147625420). The three routines with stack frames
 * spill callee-saved registers on entry and reload them before returning.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
namespace Recompiled;

public static partial class GranTurismo2 {
    /// <summary>
    /// Writes through four pointers: A0 gets the address in T1, A1 the address in T0, A2 one
    /// halfword value and A3 another. The selector is the halfword at 2148466688+14676. The compare
    /// is unsigned, so a negative selector is sign-extended to a large value and fails, just as 5
    /// or more does. For selector 2, the table word read is at 2147614720+29732+8, and its value
    /// picks the case.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800228D8(CpuContext c, IMemory m) {
        c.V0 = (uint)(2148466688L);
        c.V1 = (uint)(short)m.ReadU16(c.V0 + 14676);
        c.V0 = (uint)((c.V1 < 5UL) ? (1L) : (0L));
        // An out-of-range selector skips the table and the A2 and A3 stores. The two final stores
        // still run, using T1 and T0 as they are on entry.
        if (c.V0 == 0U) {
            c.T2 = (uint)((long)c.A0);
        } else {
            // A0 is copied to T2 before the switch because three cases reuse A0 as scratch.
            c.T2 = (uint)((long)c.A0);
            c.V0 = (uint)(2147614720L);
            c.V0 = c.V0 + 29732U;
            c.V1 = (uint)(c.V1 << 2);
            c.V1 = (uint)((long)c.V1 + c.V0);
            c.V0 = m.ReadU32(c.V1);
            uint target = c.V0;
            // The first two cases load separate halfwords for A2 and A3 and set separate addresses
            // in T1 and T0. The last three read the same halfword twice and set T1 equal to T0.
            switch (target) {
                case 0x80022910:
                    c.V1 = (uint)(2147811328L);
                    c.V0 = (uint)(2148466688L);
                    c.T1 = (uint)((long)c.V1 + 2308L);
                    c.V0 = (uint)(short)m.ReadU16(c.V0 + 14678);
                    c.V1 = (uint)(2147811328L);
                    m.WriteU32(c.A2, (uint)((long)c.V0));
                    c.V0 = (uint)(2148466688L);
                    c.V0 = (uint)(short)m.ReadU16(c.V0 + 14680);
                    c.T0 = (uint)((long)c.V1 + 3012L);
                    break;
                case 0x80022938:
                    c.V1 = (uint)(2147811328L);
                    c.V0 = (uint)(2148466688L);
                    c.T1 = (uint)((long)c.V1 + 3716L);
                    c.V0 = (uint)(short)m.ReadU16(c.V0 + 14682);
                    c.V1 = (uint)(2147811328L);
                    m.WriteU32(c.A2, (uint)((long)c.V0));
                    c.V0 = (uint)(2148466688L);
                    c.V0 = (uint)(short)m.ReadU16(c.V0 + 14684);
                    c.T0 = (uint)((long)c.V1 + 4484L);
                    break;
                case 0x80022960:
                    c.A0 = (uint)(2147811328L);
                    c.V1 = (uint)(2148466688L);
                    c.V0 = (uint)(short)m.ReadU16(c.V1 + 14686);
                    m.WriteU32(c.A2, (uint)((long)c.V0));
                    c.V0 = (uint)(short)m.ReadU16(c.V1 + 14686);
                    c.T0 = (uint)((long)c.A0 + 5252L);
                    c.T1 = (uint)((long)c.T0);
                    break;
                case 0x80022980:
                    c.A0 = (uint)(2147811328L);
                    c.V1 = (uint)(2148466688L);
                    c.V0 = (uint)(short)m.ReadU16(c.V1 + 14688);
                    m.WriteU32(c.A2, (uint)((long)c.V0));
                    c.V0 = (uint)(short)m.ReadU16(c.V1 + 14688);
                    c.T0 = (uint)((long)c.A0 + 5572L);
                    c.T1 = (uint)((long)c.T0);
                    break;
                case 0x800229A0:
                    c.A0 = (uint)(2147811328L);
                    c.V1 = (uint)(2148466688L);
                    c.V0 = (uint)(short)m.ReadU16(c.V1 + 14690);
                    c.T0 = (uint)((long)c.A0 + 6276L);
                    m.WriteU32(c.A2, (uint)((long)c.V0));
                    c.V0 = (uint)(short)m.ReadU16(c.V1 + 14690);
                    c.T1 = (uint)((long)c.T0);
                    break;
                // A table word that matches no case is called through the dispatcher. The method
                // then returns without the A3, A0 and A1 stores.
                default:
                    Dispatcher.Call(c, m, c.V0);
                    return;
            }
            // Only the five known cases reach this store of the second halfword value.
            m.WriteU32(c.A3, (uint)((long)c.V0));
        }
        m.WriteU32(c.T2, (uint)((long)c.T1));
        m.WriteU32(c.A1, (uint)((long)c.T0));
        return;
    }
    /// <summary>
    /// Returns in V0 the address of the 32-byte record at index A3, taken from the array at A1 when
    /// A2 is nonzero or from the array at A0 when A2 is zero. If the chosen record's signed byte at
    /// offset 28 is zero, the record from the A0 array is returned instead, so with A2 zero the
    /// result is the same either way. Example: A3 = 3 gives offset 96, and the byte tested is at
    /// array+124.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800229CC(CpuContext c, IMemory m) {
        if (c.A2 == 0U) {
            c.V1 = (uint)((long)c.A0);
        } else {
            c.V1 = (uint)((long)c.A0);
            c.V1 = (uint)((long)c.A1);
        }
        c.A3 = (uint)(c.A3 << 5);
        c.V1 = (uint)((long)c.V1 + c.A3);
        c.V0 = (uint)(sbyte)m.ReadU8(c.V1 + 28);
        if (c.V0 == 0) {
            c.V1 = (uint)((long)c.A0 + c.A3);
        }
        c.V0 = (uint)((long)c.V1);
        return;
    }
    /// <summary>
    /// Takes a structure pointer in A0 and a signed index in A1. The index is parked at SP+228, in
    /// the caller's argument area, so it survives the calls. A negative index skips all work.
    /// Otherwise the method updates fields of the object whose pointer is the word at (A0+20)+452,
    /// fills a buffer at SP+24, and looks up a record through func_800228D8 and func_800229CC using
    /// the halfwords at A0+14 and A0+16. The last call runs only when the index equals the halfword
    /// at A0+16.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800229FC(CpuContext c, IMemory m) {
        c.SP = c.SP - 224;
        m.WriteU32(c.SP + 184, c.S0);
        c.S0 = (uint)((long)c.A0);
        c.A0 = c.SP + 24;
        m.WriteU32(c.SP + 220, c.RA);
        m.WriteU32(c.SP + 216, c.FP);
        m.WriteU32(c.SP + 212, c.S7);
        m.WriteU32(c.SP + 208, c.S6);
        m.WriteU32(c.SP + 204, c.S5);
        m.WriteU32(c.SP + 200, c.S4);
        m.WriteU32(c.SP + 196, c.S3);
        m.WriteU32(c.SP + 192, c.S2);
        m.WriteU32(c.SP + 188, c.S1);
        m.WriteU32(c.SP + 228, c.A1);
        c.V0 = m.ReadU32(c.S0 + 20);
        c.T0 = c.V0 + 512;
        c.T0 = c.T0 + 148;
        m.WriteU32(c.SP + 176, c.T0);
        c.S1 = m.ReadU32(c.V0 + 452);
        c.S6 = m.ReadU32(c.S0 + 4);
        c.S7 = (uint)(short)m.ReadU16(c.S0 + 8);
        c.FP = (uint)(short)m.ReadU16(c.S0 + 10);
        c.S2 = (uint)(short)m.ReadU16(c.S0 + 12);
        // The call receives SP+24 and 128, a range ending at SP+151. The bytes 127 and 0 written
        // next lie just past it at SP+152 and are passed separately later.
        c.A1 = (uint)(128);
        c.RA = (uint)(2147625568L);
        Dispatcher.Call(c, m, (uint)(2148065252L));
        c.T0 = m.ReadU32(c.SP + 228);
        c.V0 = (uint)(127);
        m.WriteU8(c.SP + 152, (byte)((long)c.V0));
        m.WriteU8(c.SP + 153, (byte)(0));
        m.WriteU32(c.SP + 180, c.S1);
        c.S3 = (uint)(short)m.ReadU16(c.S0 + 16);
        c.S0 = (uint)(short)m.ReadU16(c.S0 + 14);
        // T0 is reloaded from SP+228 because the call may change argument registers.
        if (((int)(c.T0) < 0)) {
            c.A0 = (uint)((long)c.S1);
        } else {
            c.A0 = (uint)((long)c.S1);
            c.A1 = (uint)(2148728832L);
            c.A1 = c.A1 - 26592;
            c.RA = (uint)(2147625616L);
            Dispatcher.Call(c, m, (uint)(2147998336L));
            // The mask 4288610304|65535 clears only bits 21 and 22. The update below keeps every
            // other flag bit and sets bit 21 (2097152). The optional branch later applies the same
            // mask and sets bit 22 (4194304) instead, so after each write at most one of the two
            // bits is set.
            c.S4 = (uint)(4288610304L);
            c.S4 = (uint)(c.S4 | 65535);
            c.V0 = (uint)(2147811328L);
            c.S5 = c.V0 + 8596;
            c.A0 = (uint)((long)c.S5);
            c.A1 = (uint)(2147811328L);
            c.A1 = c.A1 + 8600;
            c.A2 = (uint)((long)c.S2);
            c.A3 = (uint)(128);
            c.V0 = m.ReadU32(c.S1 + 12);
            c.V1 = (uint)(2097152L);
            m.WriteU32(c.S1 + 16, (uint)((long)c.S6));
            c.V0 = (uint)(c.V0 & c.S4);
            c.V0 = (uint)(c.V0 | c.V1);
            m.WriteU32(c.S1 + 12, (uint)((long)c.V0));
            c.RA = (uint)(2147625680L);
            Dispatcher.Call(c, m, (uint)(2147923272L));
            c.A0 = c.SP + 160;
            c.A1 = c.SP + 164;
            c.A2 = c.SP + 168;
            c.A3 = c.SP + 172;
            c.RA = (uint)(2147625700L);
            // SP+160 and SP+164 receive the two addresses, and SP+168 and SP+172 the halfword
            // values. Only the two addresses are read back here.
            Dispatcher.Call(c, m, (uint)(2147625176L));
            c.A2 = (uint)((long)c.S0);
            c.A0 = m.ReadU32(c.SP + 160);
            c.A1 = m.ReadU32(c.SP + 164);
            c.A3 = (uint)((long)c.S3);
            c.RA = (uint)(2147625720L);
            // The halfword from A0+14 selects the array and the one from A0+16 is the record
            // index. The result is kept in S0 for the flag test and the read at offset 4.
            Dispatcher.Call(c, m, (uint)(2147625420L));
            c.A0 = c.SP + 24;
            c.A1 = (uint)(2147614720L);
            c.A1 = c.A1 + 29752;
            c.A2 = c.S3 + 1;
            c.S0 = (uint)((long)c.V0);
            c.RA = (uint)(2147625744L);
            Dispatcher.Call(c, m, (uint)(2148060980L));
            // Bit 4 of the record's word at offset 12 controls three steps: the buffer call with
            // SP+152, the second call with 2147811328+8604, and the bit-22 flag update.
            c.V0 = m.ReadU32(c.S0 + 12);
            c.V0 = (uint)(c.V0 >> 4);
            c.V0 = (uint)(c.V0 & 1);
            if (c.V0 == 0U) {
                c.A0 = c.SP + 24;
            } else {
                c.A0 = c.SP + 24;
                c.A1 = c.SP + 152;
                c.RA = (uint)(2147625776L);
                Dispatcher.Call(c, m, (uint)(2148061216L));
                c.A0 = (uint)((long)c.S5);
                c.A1 = (uint)(2147811328L);
                c.A1 = c.A1 + 8604;
                c.A2 = (uint)((long)c.S2);
                c.A3 = (uint)(128);
                c.RA = (uint)(2147625800L);
                Dispatcher.Call(c, m, (uint)(2147923272L));
                c.V0 = m.ReadU32(c.S1 + 12);
                c.V1 = (uint)(4194304L);
                c.V0 = (uint)(c.V0 & c.S4);
                c.V0 = (uint)(c.V0 | c.V1);
                m.WriteU32(c.S1 + 12, (uint)((long)c.V0));
            }
            c.A1 = m.ReadU32(c.S0 + 4);
            c.A0 = c.SP + 24;
            c.RA = (uint)(2147625832L);
            Dispatcher.Call(c, m, (uint)(2148061216L));
            c.A1 = c.SP + 24;
            c.A2 = (uint)((long)c.S7);
            c.A3 = c.FP + 12;
            // Copies the low byte of S2 into bytes 0, 1 and 2 and sets bit 25. For example, S2 =
            // 0x40 gives 0x02404040. S2 is a sign-extended halfword, so values outside 0..255
            // overlap the neighbouring bytes.
            c.V0 = (uint)(c.S2 << 8);
            c.V0 = (uint)(c.S2 | c.V0);
            c.V1 = (uint)(c.S2 << 16);
            c.V0 = (uint)(c.V0 | c.V1);
            c.V1 = (uint)(33554432L);
            c.A0 = m.ReadU32(c.SP + 180);
            c.V0 = (uint)(c.V0 | c.V1);
            m.WriteU32(c.A0 + 20, (uint)((long)c.V0));
            c.V0 = (uint)(1);
            // SP+16 is the fifth-argument slot for the call below, here holding 1.
            m.WriteU32(c.SP + 16, (uint)((long)c.V0));
            c.RA = (uint)(2147625888L);
            Dispatcher.Call(c, m, (uint)(2147921332L));
            c.T0 = m.ReadU32(c.SP + 228);
            // The caller's index is compared with S3, the halfword from A0+16. Only on a match
            // does the call run, with the address saved at SP+176 (the word at A0+20 plus 660) and
            // S2 in the stack-argument slot.
            if (c.T0 != c.S3) {
                c.A1 = (uint)((long)c.S6);
            } else {
                c.A1 = (uint)((long)c.S6);
                c.A2 = (uint)((long)c.S7);
                c.A0 = m.ReadU32(c.SP + 176);
                c.A3 = c.FP + 130;
                m.WriteU32(c.SP + 16, (uint)((long)c.S2));
                c.RA = (uint)(2147625924L);
                Dispatcher.Call(c, m, (uint)(2147581708L));
            }
        }
        c.RA = m.ReadU32(c.SP + 220);
        c.FP = m.ReadU32(c.SP + 216);
        c.S7 = m.ReadU32(c.SP + 212);
        c.S6 = m.ReadU32(c.SP + 208);
        c.S5 = m.ReadU32(c.SP + 204);
        c.S4 = m.ReadU32(c.SP + 200);
        c.S3 = m.ReadU32(c.SP + 196);
        c.S2 = m.ReadU32(c.SP + 192);
        c.S1 = m.ReadU32(c.SP + 188);
        c.S0 = m.ReadU32(c.SP + 184);
        c.SP = c.SP + 224;
        return;
    }
    /// <summary>
    /// Keeps A1 in S0 across the first call, which gets A0 unchanged. Its result V0 indexes 36-byte
    /// entries that start 536 bytes past 2149384192-26400: V1 = (((V0&lt;&lt;3)+V0)&lt;&lt;2)+536,
    /// so V0 = 2 gives 608. That entry address goes with 2148466688+14608 to 2147579412, and the
    /// saved A1 then goes with 2148466688+14600 to 2147578848.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80022BF4(CpuContext c, IMemory m) {
        c.SP = c.SP - 24;
        m.WriteU32(c.SP + 16, c.S0);
        m.WriteU32(c.SP + 20, c.RA);
        c.S0 = (uint)((long)c.A1);
        c.RA = (uint)(2147625992L);
        Dispatcher.Call(c, m, (uint)(2147880628L));
        c.A0 = (uint)(2148466688L);
        c.A0 = c.A0 + 14608;
        c.A1 = (uint)(2149384192L);
        c.A1 = c.A1 - 26400;
        c.V1 = (uint)(c.V0 << 3);
        c.V1 = (uint)(c.V1 + c.V0);
        c.V1 = (uint)(c.V1 << 2);
        c.V1 = c.V1 + 536;
        c.A1 = (uint)((long)c.V1 + c.A1);
        c.RA = (uint)(2147626032L);
        Dispatcher.Call(c, m, (uint)(2147579412L));
        c.A0 = (uint)(2148466688L);
        c.A0 = c.A0 + 14600;
        c.A1 = (uint)((long)c.S0);
        c.RA = (uint)(2147626048L);
        Dispatcher.Call(c, m, (uint)(2147578848L));
        c.RA = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }
    /// <summary>
    /// Takes an object pointer in A0, keeping it in S2 and S2+660 in S4. It runs func_800228D8 into
    /// SP+24, SP+28, SP+16 and SP+20 and picks 1 or 2 in S3 from the selector and one of the
    /// outputs. It stores a fixed address and the object pointer at 2147811328+356 offsets 8 and
    /// 12, then makes a chain of calls. It ends by writing 0xFFFF to four halfwords.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80022C50(CpuContext c, IMemory m) {
        c.SP = c.SP - 56;
        m.WriteU32(c.SP + 40, c.S2);
        c.S2 = (uint)((long)c.A0);
        m.WriteU32(c.SP + 44, c.S3);
        c.S3 = (uint)(1);
        c.A0 = c.SP + 24;
        c.A1 = c.SP + 28;
        c.A2 = c.SP + 16;
        m.WriteU32(c.SP + 48, c.S4);
        c.S4 = c.S2 + 660;
        m.WriteU32(c.SP + 52, c.RA);
        m.WriteU32(c.SP + 36, c.S1);
        m.WriteU32(c.SP + 32, c.S0);
        c.S0 = m.ReadU32(c.S2 + 456);
        c.A3 = c.SP + 20;
        c.RA = (uint)(2147626128L);
        Dispatcher.Call(c, m, (uint)(2147625176L));
        c.V0 = (uint)(2148466688L);
        c.V1 = (uint)(short)m.ReadU16(c.V0 + 14676);
        c.V0 = (uint)(24);
        // On every path, 24 is written at offset 20 and 0 at offset 24 of the object whose pointer
        // is the word at A0+456.
        m.WriteU32(c.S0 + 20, (uint)((long)c.V0));
        // This compare is signed, unlike the one in func_800228D8. readCount stays true for
        // selectors below 2 or of 5 and above, and becomes false for 2, 3 and 4. So selector 3
        // leaves S3 at 1 whatever SP+20 holds.
        c.V0 = (uint)(((int)c.V1 < 5) ? (1L) : (0L));
        bool readCount = true;
        if (c.V0 == 0U) {
            m.WriteU32(c.S0 + 24, 0);
        } else {
            m.WriteU32(c.S0 + 24, 0);
            c.V0 = (uint)(((int)c.V1 < 2) ? (1L) : (0L));
            if (c.V0 == 0U) {
                c.S1 = (uint)(2148466688L);
                readCount = false;
            } else {
                c.S1 = (uint)(2148466688L);
            }
        }
        if (readCount) {
            c.V0 = m.ReadU32(c.SP + 20);
            // A positive A3 output of func_800228D8 at SP+20 raises S3 to 2. Zero or negative
            // keeps 1.
            if (((int)(c.V0) <= 0)) {
                c.S1 = (uint)(2148466688L);
            } else {
                c.S1 = (uint)(2148466688L);
                c.S3 = (uint)(2);
            }
        }
        c.S1 = c.S1 + 14552;
        c.A0 = (uint)((long)c.S1);
        c.A1 = (uint)((long)c.S3);
        c.A2 = c.SP + 16;
        c.S0 = (uint)(2147811328L);
        c.S0 = c.S0 + 356;
        c.V0 = (uint)(2147614720L);
        c.V1 = m.ReadU32(c.SP + 16);
        c.V0 = c.V0 + 10748;
        m.WriteU32(c.S0 + 8, (uint)((long)c.V0));
        m.WriteU32(c.S0 + 12, (uint)((long)c.S2));
        // The A2 output at SP+16 is copied over SP+20 once SP+20 has been used, and SP+16 itself
        // is then passed as A2.
        m.WriteU32(c.SP + 20, (uint)((long)c.V1));
        c.RA = (uint)(2147626240L);
        Dispatcher.Call(c, m, (uint)(2147600396L));
        c.A0 = (uint)((long)c.S1);
        c.A1 = (uint)((long)c.S0);
        c.A2 = (uint)(0);
        c.RA = (uint)(2147626256L);
        Dispatcher.Call(c, m, (uint)(2147600300L));
        c.A0 = (uint)((long)c.S4);
        c.A1 = (uint)((long)c.S2);
        c.RA = (uint)(2147626268L);
        Dispatcher.Call(c, m, (uint)(2147581056L));
        // SP+24 holds the address func_800228D8 wrote through its A0 pointer. The word at offset
        // 16 of that address becomes A2.
        c.V0 = m.ReadU32(c.SP + 24);
        c.A0 = (uint)((long)c.S4);
        c.A2 = m.ReadU32(c.V0 + 16);
        c.A1 = (uint)((long)c.S2);
        c.RA = (uint)(2147626288L);
        Dispatcher.Call(c, m, (uint)(2147581024L));
        c.A0 = (uint)(2148466688L);
        c.A0 = c.A0 + 14608;
        c.V0 = (uint)(2147811328L);
        // S0 is set to all ones, so each halfword store writes 0xFFFF. The three addresses are 28
        // bytes apart. S0 is callee-saved, so the value lasts across the calls that follow.
        c.S0 = uint.MaxValue;
        m.WriteU16(c.V0 + 396, (ushort)((long)c.S0));
        c.V0 = (uint)(2147811328L);
        m.WriteU16(c.V0 + 424, (ushort)((long)c.S0));
        c.V0 = (uint)(2147811328L);
        m.WriteU16(c.V0 + 452, (ushort)((long)c.S0));
        c.RA = (uint)(2147626328L);
        Dispatcher.Call(c, m, (uint)(2147579400L));
        c.A0 = (uint)(2148466688L);
        c.A0 = c.A0 + 14600;
        c.RA = (uint)(2147626340L);
        Dispatcher.Call(c, m, (uint)(2147578836L));
        c.A0 = (uint)(2148466688L);
        c.A0 = c.A0 + 14616;
        c.A1 = (uint)(2147811328L);
        c.A1 = c.A1 + 456;
        c.RA = (uint)(2147626360L);
        Dispatcher.Call(c, m, (uint)(2147557052L));
        c.A0 = (uint)(2148466688L);
        c.A0 = c.A0 + 14648;
        c.A1 = (uint)(2147811328L);
        c.A1 = c.A1 + 476;
        c.RA = (uint)(2147626380L);
        Dispatcher.Call(c, m, (uint)(2147557052L));
        c.RA = m.ReadU32(c.SP + 52);
        c.S4 = m.ReadU32(c.SP + 48);
        c.S3 = m.ReadU32(c.SP + 44);
        c.S2 = m.ReadU32(c.SP + 40);
        c.S1 = m.ReadU32(c.SP + 36);
        c.V0 = (uint)(2148466688L);
        // S0 still holds all ones here because it is reloaded only on the next line, so this
        // halfword also gets 0xFFFF.
        m.WriteU16(c.V0 + 14708, (ushort)((long)c.S0));
        c.S0 = m.ReadU32(c.SP + 32);
        c.SP = c.SP + 56;
        return;
    }
}
