/*
 * Fills a record reached through the pointer word at 2149384192 - 28512, and takes one of two
 * setups depending on whether the byte at base+49020+10 is zero, where base is 2149384192 - 26400.
 * When that byte is zero, the code bumps one of two counters and copies a fixed template. It then
 * builds per-row tables at record+24/+64/+104/+124 by calling 2147869560 for each row of two
 * sources, one at base+50600 and one at 2149449728 - 23648. When the byte is nonzero, it picks a
 * template by a clamped index and reads the same rows directly from 20-byte entries. Both paths
 * then share a tail of calls and block copies into later parts of the record, and end by calling
 * 2147779016 with 8 or 19.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class GranTurismo2 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80050FD0(CpuContext c, IMemory m) {
        // The frame is 72 bytes. SP+16..28 hold four locals that carry choices from the branches
        // to the tail. SP+32..68 hold S0–S7, FP and RA, which are reloaded at the end, so callers
        // see them unchanged.
        c.SP = c.SP - 72;
        c.T1 = 8;
        c.A0 = 65536;
        c.A0 = c.A0 | 2752;
        c.V1 = 2149384192;
        c.V0 = 2149384192;
        // A3 is the base. The status bytes at +49020, the first source at +50600 and the counter
        // block at +184 are all addressed from it.
        c.A3 = c.V0 - 26400;
        c.V1 = m.ReadU32(c.V1 - 28508);
        c.V0 = 49020;
        // SP+16 keeps the word read from 2149384192 - 28508. The tail reads it back to pass
        // word+532, and its word at +456 is saved in SP+20.
        m.WriteU32(c.SP + 16, c.V1);
        c.T2 = m.ReadU32(c.SP + 16);
        c.A2 = c.A3 + c.V0;
        m.WriteU32(c.SP + 68, c.RA);
        m.WriteU32(c.SP + 64, c.FP);
        m.WriteU32(c.SP + 60, c.S7);
        m.WriteU32(c.SP + 56, c.S6);
        m.WriteU32(c.SP + 52, c.S5);
        m.WriteU32(c.SP + 48, c.S4);
        m.WriteU32(c.SP + 44, c.S3);
        m.WriteU32(c.SP + 40, c.S2);
        m.WriteU32(c.SP + 36, c.S1);
        m.WriteU32(c.SP + 32, c.S0);
        // SP+24 starts at 0 and becomes 1 only when the +70 counter is bumped. SP+28 starts at 8
        // and becomes 19 only when the clamped index is nonzero.
        m.WriteU32(c.SP + 24, 0);
        m.WriteU32(c.SP + 28, c.T1);
        c.T2 = m.ReadU32(c.T2 + 456);
        c.V1 = 2149384192;
        m.WriteU32(c.SP + 20, c.T2);
        c.V0 = m.ReadU8(c.A2 + 10);
        c.V1 = m.ReadU32(c.V1 - 28512);
        // The byte is read unsigned, so S3 is 1 only when it is zero. S3 selects the branch here
        // and again at L5, so it must stay intact until that second test.
        c.S3 = (uint)((int)c.V0 < (int)1 ? 1 : 0);
        c.V0 = 50600;
        c.FP = c.A3 + c.V0;
        if (c.S3 == 0) {
            // Both branches store S3 into the record's first halfword before anything else.
            m.WriteU16(c.V1 + 0, (ushort)(c.S3 >> 0));
        } else {
            m.WriteU16(c.V1 + 0, (ushort)(c.S3 >> 0));
            c.V0 = 2149318656;
            c.A2 = c.V0 + 30740;
            c.T3 = 2149449728;
            c.T3 = c.T3 - 23648;
            c.A1 = (uint)(short)m.ReadU16(c.FP + 0);
            c.A0 = (uint)(short)m.ReadU16(c.T3 + 0);
            // These lines compare the signed first halfwords of the two sources. If the first is 0
            // or less, the +70 counter is bumped and the flag is set. If only the first is
            // positive, the +68 counter is bumped. If both are positive, +68 is bumped when first
            // < second, otherwise +70 with the flag. Examples: 3 vs 5 gives +68; 5 vs 3 gives +70
            // and SP+24 = 1.
            c.V1 = (uint)((int)0 < (int)c.A1 ? 1 : 0);
            c.V0 = (uint)((int)0 < (int)c.A0 ? 1 : 0);
            c.V0 = c.V1 & c.V0;
            if (c.V0 == 0) {
                c.V0 = (uint)((int)c.A1 < (int)c.A0 ? 1 : 0);
            } else {
                c.V0 = (uint)((int)c.A1 < (int)c.A0 ? 1 : 0);
                if (c.V0 != 0) {
                    c.V1 = c.A3 + 184;
                    goto L0;
                }
                c.V1 = c.A3 + 184;
                // The +70 path also adds 23 to A2, which is the third argument of the call at L3.
                // That argument is therefore 2149318656 + 30740, or that value + 23.
                c.A2 = c.A2 + 23;
                c.V0 = m.ReadU16(c.V1 + 70);
                c.T4 = 1;
                m.WriteU32(c.SP + 24, c.T4);
                c.V0 = c.V0 + c.T4;
                goto L2;
            }
            if (c.V1 == 0) {
                c.V1 = c.A3 + 184;
                goto L1;
            }
            c.V1 = c.A3 + 184;
            L0:
            c.V0 = m.ReadU16(c.V1 + 68);
            c.V0 = c.V0 + 1;
            m.WriteU16(c.V1 + 68, (ushort)(c.V0 >> 0));
            goto L3;
            L1:
            c.A2 = c.A2 + 23;
            c.V0 = m.ReadU16(c.V1 + 70);
            c.T1 = 1;
            m.WriteU32(c.SP + 24, c.T1);
            c.V0 = c.V0 + c.T1;
            L2:
            m.WriteU16(c.V1 + 70, (ushort)(c.V0 >> 0));
            L3:
            c.A1 = 2147876864;
            c.S0 = 2149384192;
            c.A0 = m.ReadU32(c.S0 - 28512);
            c.A1 = c.A1 - 18900;
            c.A0 = c.A0 + 840;
            c.RA = 2147815664;
            // The call takes A0 = record+840 and A1 = 2147876864 - 18900. The other branch makes
            // the same call but takes A2 from a table.
            Dispatcher.Call(c, m, 2147927136);
            c.V0 = 2147876864;
            c.V1 = m.ReadU32(c.S0 - 28512);
            // This path always uses entry 0 of the table at 2147876864 - 21628 for record+860. The
            // other branch indexes that table by S2.
            c.V0 = m.ReadU32(c.V0 - 21628);
            m.WriteU32(c.V1 + 860, c.V0);
            c.V0 = 2147876864;
            c.T1 = c.V0 - 18872;
            // Seven words (28 bytes) are copied from 2147876864 - 18872 to record+880..904. The
            // first halfword of the last copied word is then overwritten with 0xFFFF.
            c.T2 = m.ReadU32(c.T1 + 0);
            c.T3 = m.ReadU32(c.T1 + 4);
            c.T4 = m.ReadU32(c.T1 + 8);
            m.WriteU32(c.V1 + 880, c.T2);
            m.WriteU32(c.V1 + 884, c.T3);
            m.WriteU32(c.V1 + 888, c.T4);
            c.T2 = m.ReadU32(c.T1 + 12);
            c.T3 = m.ReadU32(c.T1 + 16);
            c.T4 = m.ReadU32(c.T1 + 20);
            m.WriteU32(c.V1 + 892, c.T2);
            m.WriteU32(c.V1 + 896, c.T3);
            m.WriteU32(c.V1 + 900, c.T4);
            c.T2 = m.ReadU32(c.T1 + 24);
            m.WriteU32(c.V1 + 904, c.T2);
            // The record pointer is reloaded from its global after the call instead of reusing V1
            // from before it.
            c.V1 = m.ReadU32(c.S0 - 28512);
            c.V0 = uint.MaxValue;
            m.WriteU16(c.V1 + 904, (ushort)(c.V0 >> 0));
            goto L5;
        }
        c.V0 = (uint)(short)m.ReadU16(c.FP + 0);
        c.V1 = m.ReadU8(c.A2 + 9);
        // S2 is the signed first halfword of the first source minus 1. It serves as an index into
        // two 4-byte tables.
        c.S2 = c.V0 - 1;
        c.V0 = m.ReadU8(c.A2 + 10);
        c.V1 = (uint)((int)c.V1 < (int)1 ? 1 : 0);
        c.V0 = c.V0 ^ 4;
        c.V0 = (uint)((int)c.V0 < (int)1 ? 1 : 0);
        // The call at 149 runs only when byte +9 is zero, byte +10 equals 4, S2 is 0 and the
        // signed byte at +1406 is non-negative. The expression ~A1 >> 31 yields 1 for A1 >= 0.
        c.V1 = c.V1 & c.V0;
        if (c.V1 == 0) {
            c.V1 = (uint)(c.S2 < 1u ? 1 : 0);
        } else {
            c.V1 = (uint)(c.S2 < 1u ? 1 : 0);
            c.A1 = (uint)(sbyte)m.ReadU8(c.A2 + 1406);
            c.V0 = ~(0 | c.A1);
            c.V0 = c.V0 >> 31;
            c.V1 = c.V1 & c.V0;
            if (c.V1 == 0) {
                c.V0 = (uint)(c.S2 < 6u ? 1 : 0);
                goto L4;
            }
            c.V0 = (uint)(c.S2 < 6u ? 1 : 0);
            // The callee receives A0 = base+184, A1 = the byte at +1406 and A2 = the signed byte
            // at +1407.
            c.A2 = (uint)(sbyte)m.ReadU8(c.A2 + 1407);
            c.A0 = c.A3 + 184;
            c.RA = 2147815848;
            Dispatcher.Call(c, m, 2147867892);
        }
        // The comparison is unsigned, so S2 values 0..5 pass and everything else becomes 0.
        // Examples: halfword 3 gives S2 = 2; halfword 0 gives 0xFFFFFFFF, which becomes 0;
        // halfword 7 gives 6, which becomes 0.
        c.V0 = (uint)(c.S2 < 6u ? 1 : 0);
        L4:
        if (c.V0 != 0) {
            c.A1 = 2147876864;
        } else {
            c.A1 = 2147876864;
            c.S2 = 0;
        }
        c.A1 = c.A1 - 18900;
        c.S1 = 2149384192;
        c.V0 = 2147876864;
        c.V0 = c.V0 - 21668;
        c.S0 = c.S2 << 2;
        c.V0 = c.S0 + c.V0;
        c.A0 = m.ReadU32(c.S1 - 28512);
        c.A2 = m.ReadU32(c.V0 + 0);
        c.A0 = c.A0 + 840;
        c.RA = 2147815904;
        Dispatcher.Call(c, m, 2147927136);
        c.V0 = 2147876864;
        c.V0 = c.V0 - 21628;
        c.S0 = c.S0 + c.V0;
        c.V1 = m.ReadU32(c.S1 - 28512);
        c.V0 = m.ReadU32(c.S0 + 0);
        m.WriteU32(c.V1 + 860, c.V0);
        c.V0 = 2147876864;
        c.T1 = c.V0 - 18872;
        c.T2 = m.ReadU32(c.T1 + 0);
        c.T3 = m.ReadU32(c.T1 + 4);
        c.T4 = m.ReadU32(c.T1 + 8);
        m.WriteU32(c.V1 + 880, c.T2);
        m.WriteU32(c.V1 + 884, c.T3);
        m.WriteU32(c.V1 + 888, c.T4);
        c.T2 = m.ReadU32(c.T1 + 12);
        c.T3 = m.ReadU32(c.T1 + 16);
        c.T4 = m.ReadU32(c.T1 + 20);
        m.WriteU32(c.V1 + 892, c.T2);
        m.WriteU32(c.V1 + 896, c.T3);
        m.WriteU32(c.V1 + 900, c.T4);
        c.T2 = m.ReadU32(c.T1 + 24);
        m.WriteU32(c.V1 + 904, c.T2);
        c.V1 = m.ReadU32(c.S1 - 28512);
        c.V0 = uint.MaxValue;
        // A nonzero index changes the final call's argument in SP+28 from 8 to 19.
        if (c.S2 == 0) {
            m.WriteU16(c.V1 + 904, (ushort)(c.V0 >> 0));
        } else {
            m.WriteU16(c.V1 + 904, (ushort)(c.V0 >> 0));
            c.T2 = 19;
            m.WriteU32(c.SP + 28, c.T2);
        }
        L5:
        c.A1 = 2149384192;
        c.T3 = 2149449728;
        // On both paths, record+8/+12 receive the words at +248 of the first and second source,
        // and record+16/+20 receive their words at +208.
        c.V1 = m.ReadU32(c.A1 - 28512);
        c.V0 = m.ReadU32(c.FP + 248);
        c.T3 = c.T3 - 23648;
        m.WriteU32(c.V1 + 8, c.V0);
        c.V0 = m.ReadU32(c.T3 + 248);
        m.WriteU32(c.V1 + 12, c.V0);
        c.V0 = m.ReadU32(c.FP + 208);
        m.WriteU32(c.V1 + 16, c.V0);
        c.V0 = m.ReadU32(c.T3 + 208);
        if (c.S3 == 0) {
            m.WriteU32(c.V1 + 20, c.V0);
        } else {
            m.WriteU32(c.V1 + 20, c.V0);
            // The row count S5 comes from the first source's halfword +4, and the start S7 is
            // halfword +2 minus that count. If the second source's count is larger, both values
            // come from the second source. Example: a first count of 3 and a second source with +4
            // = 5, +2 = 12 give S5 = 5, S7 = 7.
            c.S5 = (uint)(short)m.ReadU16(c.FP + 4);
            c.V0 = (uint)(short)m.ReadU16(c.FP + 2);
            c.A0 = (uint)(short)m.ReadU16(c.T3 + 4);
            c.S7 = c.V0 - c.S5;
            c.V0 = (uint)((int)c.S5 < (int)c.A0 ? 1 : 0);
            if (c.V0 != 0) {
                c.V0 = (uint)(short)m.ReadU16(c.T3 + 2);
                c.S5 = c.A0;
                c.S7 = c.V0 - c.A0;
            }
            // record+2 holds the row count. The tail reads it back to seed the halfword at
            // 2147876864 - 18580.
            m.WriteU16(c.V1 + 2, (ushort)(c.S5 >> 0));
            c.S4 = 0;
            c.S6 = c.A1;
            while (true) {
                c.V0 = (uint)((int)c.S4 < (int)c.S5 ? 1 : 0);
                if (c.V0 == 0) {
                    // Row i calls 2147869560 once for each source with row S7+i. The results go to
                    // record+24+4i and +64+4i, and S7+i+1 goes to +104+2i and +124+2i. Example: S7
                    // = 7, i = 0 stores 8.
                    c.S0 = c.S4 + c.S7;
                    goto L6;
                }
                c.S0 = c.S4 + c.S7;
                c.A0 = c.FP;
                // S1 takes the record pointer before the call and is used for the +24 store. S0
                // and V1 reload the pointer after each call for the other stores.
                c.S1 = m.ReadU32(c.S6 - 28512);
                c.A1 = c.S0;
                c.RA = 2147816164;
                Dispatcher.Call(c, m, 2147869560);
                c.A0 = 2149449728;
                c.A0 = c.A0 - 23648;
                c.A1 = c.S0;
                c.S2 = c.S4 << 2;
                c.S3 = c.S4 << 1;
                // S4 is advanced before the stores. Those stores use the pre-increment offsets
                // already saved in S2 (4i) and S3 (2i).
                c.S4 = c.S4 + 1;
                c.S0 = m.ReadU32(c.S6 - 28512);
                c.S1 = c.S1 + c.S2;
                m.WriteU32(c.S1 + 24, c.V0);
                c.V0 = c.S0 + c.S3;
                c.S1 = c.A1 + 1;
                m.WriteU16(c.V0 + 104, (ushort)(c.S1 >> 0));
                c.RA = 2147816216;
                Dispatcher.Call(c, m, 2147869560);
                c.V1 = m.ReadU32(c.S6 - 28512);
                c.S0 = c.S0 + c.S2;
                m.WriteU32(c.S0 + 64, c.V0);
                c.V1 = c.V1 + c.S3;
                m.WriteU16(c.V1 + 124, (ushort)(c.S1 >> 0));
                // Irq.Poll is called once per pass, in the same way as in the other row loop.
                Irq.Poll(c, m);
            }
        }
        c.A3 = 0;
        c.V0 = 2149384192;
        c.V0 = m.ReadU32(c.V0 - 28512);
        // On this path the count is only the first source's halfword +4. It is written to
        // record+2, and the loop re-reads it there on every pass.
        c.V1 = (uint)(short)m.ReadU16(c.FP + 4);
        c.T0 = c.V0;
        m.WriteU16(c.T0 + 2, (ushort)(c.V1 >> 0));
        while (true) {
            c.V0 = (uint)(short)m.ReadU16(c.T0 + 2);
            c.V0 = (uint)((int)c.A3 < (int)c.V0 ? 1 : 0);
            if (c.V0 == 0) {
                c.A2 = c.A3 << 2;
                break;
            }
            c.A2 = c.A3 << 2;
            c.A0 = c.A2 + c.A3;
            c.A0 = c.A0 << 2;
            // A0 = i*20 + 8, so row i is the word at offset 8 of a 20-byte entry in each source.
            // Example: i = 2 gives 48.
            c.A0 = c.A0 + 8;
            c.V0 = c.FP + c.A0;
            c.A2 = c.T0 + c.A2;
            c.A1 = c.A3 << 1;
            c.A1 = c.T0 + c.A1;
            c.A3 = c.A3 + 1;
            c.T4 = 2149449728;
            c.T4 = c.T4 - 23648;
            c.V0 = m.ReadU32(c.V0 + 0);
            c.A0 = c.T4 + c.A0;
            m.WriteU32(c.A2 + 24, c.V0);
            c.V1 = (uint)(short)m.ReadU16(c.FP + 2);
            c.V0 = (uint)(short)m.ReadU16(c.FP + 4);
            c.T1 = 2149449728;
            c.V1 = c.V1 - c.V0;
            // A3 has already been incremented, so the stored number is (+2 − +4) + i + 1. Example:
            // +2 = 10, +4 = 3, i = 0 gives 8, the same numbering as the called variant.
            c.V1 = c.V1 + c.A3;
            m.WriteU16(c.A1 + 104, (ushort)(c.V1 >> 0));
            c.V0 = m.ReadU32(c.A0 + 0);
            c.T1 = c.T1 - 23648;
            m.WriteU32(c.A2 + 64, c.V0);
            c.V0 = (uint)(short)m.ReadU16(c.T1 + 2);
            c.V1 = (uint)(short)m.ReadU16(c.T1 + 4);
            // The second source's row numbers use its own +2 and +4 fields, although the count
            // comes only from the first source.
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 + c.A3;
            m.WriteU16(c.A1 + 124, (ushort)(c.V0 >> 0));
            Irq.Poll(c, m);
        }
        L6:
        c.A0 = m.ReadU32(c.SP + 24);
        c.T2 = m.ReadU32(c.SP + 20);
        c.S1 = uint.MaxValue;
        // Halfwords +20, +22 and +24 of the block whose pointer was saved in SP+20 become 0,
        // 0xFFFF and 0. S1 holds 0xFFFFFFFF from here on, for the 0xFFFF marks below.
        m.WriteU16(c.T2 + 20, (ushort)(0 >> 0));
        m.WriteU16(c.T2 + 22, (ushort)(c.S1 >> 0));
        m.WriteU16(c.T2 + 24, (ushort)(0 >> 0));
        c.RA = 2147816428;
        Dispatcher.Call(c, m, 2147814220);
        // From here on S0 holds 2149384192, so after each call the record pointer is reloaded from
        // S0 - 28512.
        c.S0 = 2149384192;
        c.A0 = m.ReadU32(c.S0 - 28512);
        c.A0 = c.A0 + 472;
        c.RA = 2147816444;
        Dispatcher.Call(c, m, 2147814340);
        c.A1 = 2149384192;
        c.A1 = c.A1 - 26400;
        c.V0 = 49052;
        c.A1 = c.A1 + c.V0;
        c.T3 = m.ReadU32(c.SP + 16);
        c.A0 = m.ReadU32(c.S0 - 28512);
        c.A2 = c.T3 + 532;
        c.A0 = c.A0 + 692;
        c.RA = 2147816480;
        // This call takes A0 = record+692, A1 = base+49052 and A2 = the SP+16 word + 532.
        Dispatcher.Call(c, m, 2147781592);
        c.V0 = m.ReadU32(c.S0 - 28512);
        c.A1 = uint.MaxValue;
        c.A0 = c.V0 + 720;
        // record+716 is cleared before 2147927216 is called with record+720 and 0xFFFFFFFF.
        m.WriteU16(c.V0 + 716, (ushort)(0 >> 0));
        c.RA = 2147816500;
        Dispatcher.Call(c, m, 2147927216);
        c.A1 = 2147876864;
        c.A0 = m.ReadU32(c.S0 - 28512);
        c.A1 = c.A1 - 18932;
        c.A0 = c.A0 + 760;
        c.RA = 2147816520;
        Dispatcher.Call(c, m, 2147781908);
        c.A1 = 2147876864;
        c.A1 = c.A1 - 18784;
        c.V0 = 2149318656;
        c.A0 = m.ReadU32(c.S0 - 28512);
        c.V0 = c.V0 + 28419;
        // Word 2149318656 + 28419 is stored at offset 8 of the block at 2147876864 - 18784. That
        // block is then passed as A1 together with record+908.
        m.WriteU32(c.A1 + 8, c.V0);
        c.A0 = c.A0 + 908;
        c.RA = 2147816552;
        Dispatcher.Call(c, m, 2147781908);
        c.A1 = 2147876864;
        c.A1 = c.A1 - 18720;
        c.A2 = m.ReadU32(c.S0 - 28512);
        c.V0 = 2147876864;
        // The halfword just before the template at -18748 is set to 0xFFFF before seven words are
        // copied to record+988..1012. The copy's last word then gets the same mark, a pattern
        // repeated twice below.
        m.WriteU16(c.V0 - 18750, (ushort)(c.S1 >> 0));
        c.V0 = 2147876864;
        c.A0 = c.A2 + 1016;
        c.V1 = c.A2;
        c.T3 = c.V0 - 18748;
        c.T4 = m.ReadU32(c.T3 + 0);
        c.T1 = m.ReadU32(c.T3 + 4);
        c.T2 = m.ReadU32(c.T3 + 8);
        m.WriteU32(c.V1 + 988, c.T4);
        m.WriteU32(c.V1 + 992, c.T1);
        m.WriteU32(c.V1 + 996, c.T2);
        c.T4 = m.ReadU32(c.T3 + 12);
        c.T1 = m.ReadU32(c.T3 + 16);
        c.T2 = m.ReadU32(c.T3 + 20);
        m.WriteU32(c.V1 + 1000, c.T4);
        m.WriteU32(c.V1 + 1004, c.T1);
        m.WriteU32(c.V1 + 1008, c.T2);
        c.T4 = m.ReadU32(c.T3 + 24);
        m.WriteU32(c.V1 + 1012, c.T4);
        m.WriteU16(c.A2 + 1012, (ushort)(c.S1 >> 0));
        c.RA = 2147816656;
        // A1 still holds 2147876864 - 18720 from before the copy, and A0 is record+1016.
        Dispatcher.Call(c, m, 2147781908);
        c.A3 = 2147876864;
        c.S2 = c.A3 - 18580;
        c.A0 = c.S2;
        c.A1 = 2147811328;
        c.A1 = c.A1 + 1452;
        c.A2 = m.ReadU32(c.S0 - 28512);
        c.V0 = 2147876864;
        m.WriteU16(c.V0 - 18686, (ushort)(c.S1 >> 0));
        c.V0 = 2147876864;
        c.V1 = c.A2;
        c.T3 = c.V0 - 18684;
        c.T4 = m.ReadU32(c.T3 + 0);
        c.T1 = m.ReadU32(c.T3 + 4);
        c.T2 = m.ReadU32(c.T3 + 8);
        m.WriteU32(c.A2 + 1096, c.T4);
        m.WriteU32(c.A2 + 1100, c.T1);
        m.WriteU32(c.A2 + 1104, c.T2);
        c.T4 = m.ReadU32(c.T3 + 12);
        c.T1 = m.ReadU32(c.T3 + 16);
        c.T2 = m.ReadU32(c.T3 + 20);
        m.WriteU32(c.A2 + 1108, c.T4);
        m.WriteU32(c.A2 + 1112, c.T1);
        m.WriteU32(c.A2 + 1116, c.T2);
        c.T4 = m.ReadU32(c.T3 + 24);
        m.WriteU32(c.A2 + 1120, c.T4);
        c.V0 = (uint)(short)m.ReadU16(c.V1 + 2);
        c.A2 = 0;
        m.WriteU16(c.V1 + 1120, (ushort)(c.S1 >> 0));
        // record+144 and +146 are cleared, and the row count from record+2 goes to the halfword at
        // S2. Those values form the inputs to 2147929548, with A1 = 2147811328 + 1452 and A2 = 0.
        m.WriteU16(c.V1 + 144, (ushort)(0 >> 0));
        m.WriteU16(c.V1 + 146, (ushort)(0 >> 0));
        m.WriteU16(c.A3 - 18580, (ushort)(c.V0 >> 0));
        c.RA = 2147816788;
        Dispatcher.Call(c, m, 2147929548);
        c.A1 = 2147876864;
        c.A0 = m.ReadU32(c.S0 - 28512);
        c.A1 = c.A1 - 18656;
        // record+146 is read again after that call and copied to S2+28 before record+1124 is
        // passed on.
        c.V0 = (uint)(short)m.ReadU16(c.A0 + 146);
        c.A0 = c.A0 + 1124;
        m.WriteU16(c.S2 + 28, (ushort)(c.V0 >> 0));
        c.RA = 2147816816;
        Dispatcher.Call(c, m, 2147781908);
        c.A1 = 2147876864;
        c.A1 = c.A1 - 19028;
        c.A2 = 0;
        c.A3 = m.ReadU32(c.S0 - 28512);
        c.V0 = 2147876864;
        m.WriteU16(c.V0 - 18622, (ushort)(c.S1 >> 0));
        c.V0 = 2147876864;
        c.A0 = c.A3 + 1272;
        c.V1 = c.A3;
        c.T3 = c.V0 - 18620;
        c.T4 = m.ReadU32(c.T3 + 0);
        c.T1 = m.ReadU32(c.T3 + 4);
        c.T2 = m.ReadU32(c.T3 + 8);
        m.WriteU32(c.V1 + 1204, c.T4);
        m.WriteU32(c.V1 + 1208, c.T1);
        m.WriteU32(c.V1 + 1212, c.T2);
        c.T4 = m.ReadU32(c.T3 + 12);
        c.T1 = m.ReadU32(c.T3 + 16);
        c.T2 = m.ReadU32(c.T3 + 20);
        m.WriteU32(c.V1 + 1216, c.T4);
        m.WriteU32(c.V1 + 1220, c.T1);
        m.WriteU32(c.V1 + 1224, c.T2);
        c.T4 = m.ReadU32(c.T3 + 24);
        m.WriteU32(c.V1 + 1228, c.T4);
        m.WriteU16(c.A3 + 1228, (ushort)(c.S1 >> 0));
        c.RA = 2147816924;
        // 2147934668 gets A0 = record+1272, A1 = 2147876864 - 19028 and A2 = 0.
        Dispatcher.Call(c, m, 2147934668);
        c.A1 = 2147876864;
        c.A0 = m.ReadU32(c.S0 - 28512);
        c.A1 = c.A1 - 18980;
        c.A0 = c.A0 + 1420;
        c.RA = 2147816944;
        Dispatcher.Call(c, m, 2147933368);
        // The last call receives 8, or 19 when the clamped index was nonzero.
        c.A0 = m.ReadU32(c.SP + 28);
        c.RA = 2147816956;
        Dispatcher.Call(c, m, 2147779016);
        c.RA = m.ReadU32(c.SP + 68);
        c.FP = m.ReadU32(c.SP + 64);
        c.S7 = m.ReadU32(c.SP + 60);
        c.S6 = m.ReadU32(c.SP + 56);
        c.S5 = m.ReadU32(c.SP + 52);
        c.S4 = m.ReadU32(c.SP + 48);
        c.S3 = m.ReadU32(c.SP + 44);
        c.S2 = m.ReadU32(c.SP + 40);
        c.S1 = m.ReadU32(c.SP + 36);
        c.S0 = m.ReadU32(c.SP + 32);
        // The frame is popped only after every saved register has been reloaded from the slots
        // written at entry.
        c.SP = c.SP + 72;
    }
}
