/*
 * These routines operate on an emulated MIPS register file (CpuContext) and memory (IMemory). Each
 * keeps its callee-saved registers on a stack frame carved from SP, and calls other routines by
 * numeric address through Dispatcher.Call after loading RA with the return address. func_80055328
 * fills a record at SP+40 with three calls, then branches on a signed byte at arg0+12 through a
 * jump table to one of several handlers. Most handlers fetch a small buffer and pass its entries
 * to the routine at 2147829772. func_80055840 first calls address 2147833864, which equals
 * 0x80055808, to get a count of occupied slots, and then loops over that many 8-byte slots.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Dispatch;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Every path that reaches L_80055328_case_12 restores RA, FP and S0–S7 from the frame and
        /// releases 232 bytes of stack.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80055328(CpuContext c, IMemory m)
        {
            // The frame spans SP..SP+231 with callee-saved registers at SP+192..228. A0–A3 are
            // spilled to SP+232..244, the caller's argument home slots, so later code can reread
            // the arguments after calls have clobbered the registers.
            c.SP = c.SP - 232u;
            c.V1 = 786432u;
            c.V1 = c.V1 | 21399u;
            m.WriteU32(c.SP + 200u, c.S2);
            // S2, S7, S6 and S5 start as 0, 0, 1 and 10. The handlers at case_6..case_8 test S2 to
            // decide which triple to load, so a direct entry into case_7 or case_8 sees S2 as 0.
            c.S2 = 0u;
            m.WriteU32(c.SP + 220u, c.S7);
            c.S7 = c.S2;
            m.WriteU32(c.SP + 216u, c.S6);
            c.S6 = 1u;
            m.WriteU32(c.SP + 212u, c.S5);
            c.S5 = 10u;
            m.WriteU32(c.SP + 232u, c.A0);
            c.A0 = c.SP + 40u;
            m.WriteU32(c.SP + 236u, c.A1);
            c.A1 = 6u;
            c.V0 = 2148204544u;
            c.V0 = c.V0 - 27392u;
            c.V0 = c.V0 + c.V1;
            m.WriteU32(c.SP + 192u, c.S0);
            // S0 takes the sixth argument from SP+252, the caller's second stack slot, and is only
            // tested at 64.
            c.S0 = m.ReadU32(c.SP + 252u);
            c.V1 = 4294967292u;
            m.WriteU32(c.SP + 208u, c.S4);
            c.S4 = c.V0 & c.V1;
            m.WriteU32(c.SP + 204u, c.S3);
            m.WriteU32(c.SP + 240u, c.A2);
            // S3 is the third argument plus 106 and is passed as A3 by the case_0 and case_4
            // handlers.
            c.S3 = c.A2 + 106u;
            m.WriteU32(c.SP + 228u, c.RA);
            m.WriteU32(c.SP + 224u, c.FP);
            m.WriteU32(c.SP + 196u, c.S1);
            m.WriteU32(c.SP + 244u, c.A3);
            c.RA = 2147832740u;
            Dispatcher.Call(c, m, 2147921000u);
            c.V1 = 4288610304u;
            c.V1 = c.V1 | 65535u;
            c.S1 = c.SP + 40u;
            c.A0 = c.S1;
            c.A1 = 2149384192u;
            c.A1 = c.A1 - 28384u;
            c.V0 = m.ReadU32(c.S1 + 12u);
            c.T0 = m.ReadU32(c.SP + 236u);
            c.V0 = c.V0 & c.V1;
            c.V1 = 2097152u;
            c.V0 = c.V0 | c.V1;
            m.WriteU32(c.S1 + 16u, c.T0);
            m.WriteU32(c.S1 + 12u, c.V0);
            c.RA = 2147832796u;
            Dispatcher.Call(c, m, 2147998336u);
            c.V0 = 2147876864u;
            c.V0 = m.ReadU32(c.V0 - 15244u);
            // FP=14 is the default A1 used at case_2. case_1 replaces it with 15 before falling
            // through.
            c.FP = 14u;
            // Chooses which global word goes into SP+176: the one at 2147876864-15244 when the
            // sixth argument is zero, otherwise the one at -15248. The first store in the else
            // branch is overwritten.
            if (c.S0 == 0u)
            {
                m.WriteU32(c.SP + 176u, c.V0);
            }
            else
            {
                m.WriteU32(c.SP + 176u, c.V0);
                c.V0 = 2147876864u;
                c.V0 = m.ReadU32(c.V0 - 15248u);
                m.WriteU32(c.SP + 176u, c.V0);
            }
            // Calls 2147923272 with a global address, a pointer to SP+176, the fifth argument and
            // 128. The result is stored at record+20 before the record is passed on.
            c.A0 = 2147876864u;
            c.A0 = c.A0 - 15252u;
            c.A1 = c.SP + 176u;
            c.A2 = m.ReadU32(c.SP + 248u);
            c.A3 = 128u;
            c.RA = 2147832856u;
            Dispatcher.Call(c, m, 2147923272u);
            c.A2 = m.ReadU32(c.SP + 240u);
            c.T0 = m.ReadU32(c.SP + 232u);
            c.A0 = c.S1;
            m.WriteU32(c.A0 + 20u, c.V0);
            c.A3 = m.ReadU32(c.SP + 244u);
            c.A1 = m.ReadU32(c.T0);
            // Stack arguments for 2147921728 are 1, 4294967293 (-3 as signed) and 0 in SP+16..24.
            // A1 is the word that arg0 points to.
            c.V0 = 4294967293u;
            m.WriteU32(c.SP + 16u, c.S6);
            m.WriteU32(c.SP + 20u, c.V0);
            m.WriteU32(c.SP + 24u, 0u);
            c.RA = 2147832900u;
            Dispatcher.Call(c, m, 2147921728u);
            c.T0 = m.ReadU32(c.SP + 232u);
            // The byte is sign-extended and then compared unsigned against 24, so negative values
            // fail along with 24 and above. Failing values skip the table and go straight to
            // case_11.
            c.V1 = (uint)(sbyte)m.ReadU8(c.T0 + 12u);
            c.V0 = (uint)(c.V1 < 24u ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = 2147876864u;
            }
            else
            {
                // The index is scaled by 4 into a word table at 2147876864-21948; a byte of 3, for
                // example, reads the word at offset 12.
                c.V0 = 2147876864u;
                c.V0 = c.V0 - 21948u;
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = m.ReadU32(c.V1);
                // The table word is matched against the known handler addresses. A word that
                // matches none is called through the Dispatcher, and the method returns without
                // reaching case_12.
                switch (c.V0)
                {
                    case 2147832956u:
                        goto L_80055328_case_0;
                    case 2147833040u:
                        goto L_80055328_case_1;
                    case 2147833044u:
                        goto L_80055328_case_2;
                    case 2147833056u:
                        goto L_80055328_case_3;
                    case 2147833164u:
                        goto L_80055328_case_6;
                    case 2147833180u:
                        goto L_80055328_case_7;
                    case 2147833204u:
                        goto L_80055328_case_8;
                    case 2147833428u:
                        goto L_80055328_case_10;
                    case 2147833448u:
                        goto L_80055328_case_11;
                }
                Dispatcher.Call(c, m, c.V0);
                return;
// case_0 calls 2147875996(S4, 9, SP+136). Unlike case_4, it ignores the result and always goes on
// to 2147829772.
L_80055328_case_0:
                c.A0 = c.S4;
                c.A1 = 9u;
                c.S0 = c.SP + 136u;
                c.A2 = c.S0;
                c.RA = 2147832976u;
                Dispatcher.Call(c, m, 2147875996u);
                c.A1 = c.S0;
                c.A3 = c.S3;
                c.A0 = m.ReadU32(c.SP + 236u);
                c.T0 = m.ReadU32(c.SP + 244u);
                c.A2 = m.ReadU32(c.SP + 248u);
                // case_0 and case_4 build the same stack arguments for 2147829772: the fourth
                // argument minus 16, -1, 112, two addresses off 2149318656, and at case_5 a final
                // 1 in SP+36.
                c.V0 = c.T0 - 16u;
                m.WriteU32(c.SP + 16u, c.V0);
                c.V0 = uint.MaxValue;
                m.WriteU32(c.SP + 20u, c.V0);
                c.V0 = 112u;
                m.WriteU32(c.SP + 24u, c.V0);
                c.V0 = 2149318656u;
                c.V0 = c.V0 + 29166u;
                m.WriteU32(c.SP + 28u, c.V0);
                // case_0 passes base+29166 and base+31286, while case_4 passes base+29121 and
                // base+29145.
                c.V0 = c.V0 + 2120u;
                goto L_80055328_case_5;
// case_1 selects 15 and falls into case_2, which passes FP. Entering case_2 directly passes the
// default 14, and case_3 passes 13.
L_80055328_case_1:
                c.FP = 15u;
L_80055328_case_2:
                c.A0 = c.S4;
                c.A1 = c.FP;
                goto L_80055328_case_4;
L_80055328_case_3:
                c.A0 = c.S4;
                c.A1 = 13u;
L_80055328_case_4:
                c.S0 = c.SP + 136u;
                c.A2 = c.S0;
                c.RA = 2147833076u;
                Dispatcher.Call(c, m, 2147875996u);
                // A signed count of zero or less ends the method at case_12 without calling
                // 2147829772.
                if ((int)c.V0 <= 0)
                {
                    c.A1 = c.S0;
                    goto L_80055328_case_12;
                }
                c.A1 = c.S0;
                c.A3 = c.S3;
                c.A0 = m.ReadU32(c.SP + 236u);
                c.T0 = m.ReadU32(c.SP + 244u);
                c.A2 = m.ReadU32(c.SP + 248u);
                c.V0 = c.T0 - 16u;
                m.WriteU32(c.SP + 16u, c.V0);
                c.V0 = uint.MaxValue;
                m.WriteU32(c.SP + 20u, c.V0);
                c.V0 = 112u;
                m.WriteU32(c.SP + 24u, c.V0);
                c.V0 = 2149318656u;
                c.V0 = c.V0 + 29121u;
                m.WriteU32(c.SP + 28u, c.V0);
                c.V0 = c.V0 + 24u;
L_80055328_case_5:
                m.WriteU32(c.SP + 32u, c.V0);
                c.V0 = 1u;
                m.WriteU32(c.SP + 36u, c.V0);
                c.RA = 2147833156u;
                Dispatcher.Call(c, m, 2147829772u);
                goto L_80055328_case_12;
// case_6, case_7 and case_8 set (S7, S6, S5) to (0,1,10), (2,3,11) and (4,5,12). Entering case_7
// with S2=0 loads (2,3,11) and sets S2=1, so the test at case_8 keeps that triple.
L_80055328_case_6:
                c.S7 = 0u;
                c.S6 = 1u;
                c.S5 = 10u;
                c.S2 = c.S6;
L_80055328_case_7:
                if (c.S2 != 0u)
                {
                    c.S3 = 0u;
                    goto L_80055328_case_9;
                }
                c.S3 = 0u;
                c.S7 = 2u;
                c.S6 = 3u;
                c.S5 = 11u;
                c.S2 = 1u;
L_80055328_case_8:
                if (c.S2 != 0u)
                {
                    c.S3 = 0u;
                }
                else
                {
                    c.S3 = 0u;
                    c.S7 = 4u;
                    c.S6 = 5u;
                    c.S5 = 12u;
                }
// Stores the third argument plus 106 at SP+180 and plus 178 at SP+184, then fetches a count into
// S4 with 2147875996(S4, S5, SP+144).
L_80055328_case_9:
                c.A0 = c.S4;
                c.A1 = c.S5;
                c.T0 = m.ReadU32(c.SP + 240u);
                c.S0 = c.SP + 144u;
                c.T0 = c.T0 + 106u;
                m.WriteU32(c.SP + 180u, c.T0);
                c.T0 = m.ReadU32(c.SP + 240u);
                c.A2 = c.S0;
                c.T0 = c.T0 + 178u;
                m.WriteU32(c.SP + 184u, c.T0);
                c.RA = 2147833268u;
                Dispatcher.Call(c, m, 2147875996u);
                c.S4 = c.V0;
                if ((int)c.S4 <= 0)
                {
                    c.S1 = c.S3;
                    goto L_80055328_case_12;
                }
                // S1 counts up from 0, since S3 is 0 on every path here. S5 is reused to hold
                // base+29121, and FP holds the fourth argument minus 16 for SP+16.
                c.S1 = c.S3;
                c.T0 = m.ReadU32(c.SP + 244u);
                c.V0 = 2149318656u;
                c.S5 = c.V0 + 29121u;
                c.FP = c.T0 - 16u;
                while (true)
                {
                    // Entries are 8 bytes apart, and the signed halfword at +6 is matched against
                    // S7 and then S6. Because the S6 test comes second, its SP+184 value wins over
                    // SP+180 as A3.
                    c.V0 = (uint)(short)m.ReadU16(c.S0 + 6u);
                    if (c.V0 != c.S7)
                    {
                        c.S2 = 0u;
                    }
                    else
                    {
                        c.S2 = 0u;
                        c.S2 = 1u;
                        c.S3 = m.ReadU32(c.SP + 180u);
                    }
                    if (c.V0 == c.S6)
                    {
                        c.S2 = 1u;
                        c.S3 = m.ReadU32(c.SP + 184u);
                    }
                    // S2 is reset on every iteration, so an unmatched entry skips the call even if
                    // an earlier entry matched.
                    if (c.S2 == 0u)
                    {
                        c.A1 = c.S0;
                    }
                    else
                    {
                        c.A1 = c.S0;
                        c.A3 = c.S3;
                        c.A0 = m.ReadU32(c.SP + 236u);
                        c.A2 = m.ReadU32(c.SP + 248u);
                        c.T0 = uint.MaxValue;
                        m.WriteU32(c.SP + 20u, c.T0);
                        c.T0 = 52u;
                        m.WriteU32(c.SP + 24u, c.T0);
                        c.T0 = 2149318656u;
                        c.T0 = c.T0 + 29145u;
                        m.WriteU32(c.SP + 32u, c.T0);
                        c.T0 = 1u;
                        m.WriteU32(c.SP + 16u, c.FP);
                        m.WriteU32(c.SP + 28u, c.S5);
                        m.WriteU32(c.SP + 36u, c.T0);
                        c.RA = 2147833404u;
                        Dispatcher.Call(c, m, 2147829772u);
                    }
                    c.S1 = c.S1 + 1u;
                    // The loop compares as signed and polls interrupts between iterations but not
                    // after the last one. A count of 3, for example, visits SP+144, 152 and 160.
                    c.V0 = (uint)((int)c.S1 < (int)c.S4 ? 1 : 0);
                    if (c.V0 == 0u) break;
                    c.S0 = c.S0 + 8u;
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                }
                c.S0 = c.S0 + 8u;
                goto L_80055328_case_12;
// case_10 calls 2147875116(S4). XOR with 1 gives zero only for a result of exactly 1, which falls
// into case_11; any other result ends the method.
L_80055328_case_10:
                c.A0 = c.S4;
                c.RA = 2147833436u;
                Dispatcher.Call(c, m, 2147875116u);
                c.V0 = c.V0 ^ 1u;
                if (c.V0 != 0u) goto L_80055328_case_12;
            }
// case_11 is also reached when the byte is out of range. It calls 2147832252(arg0, S4, SP+72, 1,
// stack 0) to fill the buffer at SP+72, which later serves as A1 for 2147922308.
L_80055328_case_11:
            c.A1 = c.S4;
            c.S1 = c.SP + 72u;
            c.A2 = c.S1;
            c.A0 = m.ReadU32(c.SP + 232u);
            c.A3 = 1u;
            m.WriteU32(c.SP + 16u, 0u);
            c.RA = 2147833476u;
            Dispatcher.Call(c, m, 2147832252u);
            // S2, FP and S5 hold global addresses at 2147876864-15252, -15240 and -15236 so that
            // the optional second pass can reuse them.
            c.V0 = 2147876864u;
            c.S2 = c.V0 - 15252u;
            c.A0 = c.S2;
            c.V0 = 2147876864u;
            c.FP = c.V0 - 15240u;
            c.A1 = c.FP;
            c.A2 = m.ReadU32(c.SP + 248u);
            c.A3 = 128u;
            c.RA = 2147833512u;
            Dispatcher.Call(c, m, 2147923272u);
            c.S0 = c.SP + 40u;
            c.A0 = c.S0;
            c.A1 = c.S1;
            c.S7 = 1u;
            c.T0 = m.ReadU32(c.SP + 240u);
            c.A3 = m.ReadU32(c.SP + 244u);
            c.S6 = 4294967293u;
            m.WriteU32(c.S0 + 20u, c.V0);
            m.WriteU32(c.SP + 16u, c.S7);
            m.WriteU32(c.SP + 20u, c.S6);
            m.WriteU32(c.SP + 24u, 0u);
            // The first pass passes the third argument plus 120 and plus 122 as A2, and the second
            // pass passes plus 184 and plus 186, which is 64 higher.
            c.A2 = c.T0 + 120u;
            c.RA = 2147833564u;
            Dispatcher.Call(c, m, 2147922308u);
            c.A0 = c.S2;
            c.V0 = 2147876864u;
            c.S5 = c.V0 - 15236u;
            c.A1 = c.S5;
            c.A2 = m.ReadU32(c.SP + 248u);
            c.A3 = 128u;
            c.RA = 2147833592u;
            Dispatcher.Call(c, m, 2147923272u);
            c.T0 = m.ReadU32(c.SP + 240u);
            c.A0 = c.S0;
            m.WriteU32(c.S0 + 20u, c.V0);
            c.A2 = c.T0 + 122u;
            c.T0 = m.ReadU32(c.SP + 232u);
            c.A3 = m.ReadU32(c.SP + 244u);
            // A1 is the word at arg0+8, and the stack arguments are 0, 4294967294 (-2) and 0.
            c.A1 = m.ReadU32(c.T0 + 8u);
            c.S3 = 4294967294u;
            m.WriteU32(c.SP + 16u, 0u);
            m.WriteU32(c.SP + 20u, c.S3);
            m.WriteU32(c.SP + 24u, 0u);
            c.RA = 2147833640u;
            Dispatcher.Call(c, m, 2147921728u);
            c.T0 = m.ReadU32(c.SP + 232u);
            // Bit 7 of the byte at arg0+13 gates a second pass, which calls 2147832252 with A3=0
            // instead of 1.
            c.V0 = (uint)m.ReadU8(c.T0 + 13u);
            c.V0 = c.V0 & 128u;
            if (c.V0 == 0u)
            {
                c.A0 = c.T0;
            }
            else
            {
                c.A0 = c.T0;
                c.A1 = c.S4;
                c.A2 = c.S1;
                c.A3 = 0u;
                m.WriteU32(c.SP + 16u, 0u);
                c.RA = 2147833688u;
                Dispatcher.Call(c, m, 2147832252u);
                c.A0 = c.S2;
                c.A1 = c.FP;
                c.A2 = m.ReadU32(c.SP + 248u);
                c.A3 = 128u;
                c.RA = 2147833708u;
                Dispatcher.Call(c, m, 2147923272u);
                c.A0 = c.S0;
                c.T0 = m.ReadU32(c.SP + 240u);
                c.A3 = m.ReadU32(c.SP + 244u);
                c.A1 = c.S1;
                m.WriteU32(c.S0 + 20u, c.V0);
                m.WriteU32(c.SP + 16u, c.S7);
                m.WriteU32(c.SP + 20u, c.S6);
                m.WriteU32(c.SP + 24u, 0u);
                c.A2 = c.T0 + 184u;
                c.RA = 2147833748u;
                Dispatcher.Call(c, m, 2147922308u);
                c.A0 = c.S2;
                c.A1 = c.S5;
                c.A2 = m.ReadU32(c.SP + 248u);
                c.A3 = 128u;
                c.RA = 2147833768u;
                Dispatcher.Call(c, m, 2147923272u);
                c.T0 = m.ReadU32(c.SP + 240u);
                c.A2 = c.T0 + 186u;
                c.T0 = m.ReadU32(c.SP + 232u);
                c.A0 = c.S0;
                m.WriteU32(c.A0 + 20u, c.V0);
                c.A3 = m.ReadU32(c.SP + 244u);
                c.A1 = m.ReadU32(c.T0 + 8u);
                m.WriteU32(c.SP + 16u, 0u);
                m.WriteU32(c.SP + 20u, c.S3);
                m.WriteU32(c.SP + 24u, 0u);
                c.RA = 2147833816u;
                Dispatcher.Call(c, m, 2147921728u);
            }
L_80055328_case_12:
            c.RA = m.ReadU32(c.SP + 228u);
            c.FP = m.ReadU32(c.SP + 224u);
            c.S7 = m.ReadU32(c.SP + 220u);
            c.S6 = m.ReadU32(c.SP + 216u);
            c.S5 = m.ReadU32(c.SP + 212u);
            c.S4 = m.ReadU32(c.SP + 208u);
            c.S3 = m.ReadU32(c.SP + 204u);
            c.S2 = m.ReadU32(c.SP + 200u);
            c.S1 = m.ReadU32(c.SP + 196u);
            c.S0 = m.ReadU32(c.SP + 192u);
            c.SP = c.SP + 232u;
        }

        /// <summary>
        /// Walks at most 16 eight-byte entries from A0, reading the word at A0+16 each time. V0
        /// returns the index of the first zero word, or 16 if none is zero. A0 is left at
        /// start+8*(index+1), or at start+128 when no zero is found. For example, nonzero words at
        /// start+16 and +24 followed by a zero at +32 give V0=2 and A0=start+24.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80055808(CpuContext c, IMemory m)
        {
            c.V1 = 0u;
            while (true)
            {
                c.V0 = (uint)((int)c.V1 < 16 ? 1 : 0);
                if (c.V0 == 0u) break;
                c.V0 = m.ReadU32(c.A0 + 16u);
                if (c.V0 != 0u)
                {
                    c.A0 = c.A0 + 8u;
                }
                else
                {
                    c.A0 = c.A0 + 8u;
                    c.V0 = c.V1;
                    return;
                }
                c.V1 = c.V1 + 1u;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            c.V0 = 16u;
        }

        /// <summary>
        /// Loops over the occupied slots of the table at A0, for each one calling 2147832616 and
        /// emitting a three-word item through 2148013176, and advances positions by 4 and 30 per
        /// slot.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80055840(CpuContext c, IMemory m)
        {
            // S5 is the fifth argument (SP+112) and FP the sixth (SP+116). S7 takes A1 and S2
            // takes A3, while A0 and A2 are saved at SP+96 and SP+104. SP+120 and SP+128 hold the
            // seventh and ninth arguments.
            c.SP = c.SP - 96u;
            m.WriteU32(c.SP + 76u, c.S5);
            c.S5 = m.ReadU32(c.SP + 112u);
            m.WriteU32(c.SP + 88u, c.FP);
            c.FP = m.ReadU32(c.SP + 116u);
            m.WriteU32(c.SP + 84u, c.S7);
            c.S7 = c.A1;
            m.WriteU32(c.SP + 64u, c.S2);
            c.S2 = c.A3;
            m.WriteU32(c.SP + 92u, c.RA);
            m.WriteU32(c.SP + 80u, c.S6);
            m.WriteU32(c.SP + 72u, c.S4);
            m.WriteU32(c.SP + 68u, c.S3);
            m.WriteU32(c.SP + 60u, c.S1);
            m.WriteU32(c.SP + 56u, c.S0);
            m.WriteU32(c.SP + 96u, c.A0);
            m.WriteU32(c.SP + 104u, c.A2);
            // A0 is still the first argument here, so the count returned in V0 is stored at SP+28
            // and bounds the loop.
            c.RA = 2147833992u;
            Dispatcher.Call(c, m, 2147833864u);
            // A signed high-word multiply by 0x66666667, shifted right by 1 with the sign bit
            // subtracted, gives FP/5. The multiply by 0x2AAAAAAB at 479 gives FP/6 the same way.
            // For FP=128, HI=51 and 51>>1=25 for the first, and HI=21 for the second.
            c.V1 = 1717960704u;
            c.V1 = c.V1 | 26215u;
            long tmp_18 = (long)(int)c.FP * (long)(int)c.V1;
            c.LO = (uint)tmp_18; c.HI = (uint)(tmp_18 >> 32);
            m.WriteU32(c.SP + 28u, c.V0);
            c.T1 = c.HI;
            c.V0 = 715784192u;
            c.V0 = c.V0 | 43691u;
            long tmp_19 = (long)(int)c.FP * (long)(int)c.V0;
            c.LO = (uint)tmp_19; c.HI = (uint)(tmp_19 >> 32);
            c.S3 = 0u;
            // S4 becomes ((S5-24)<<16)-8, so S2+S4 packs S2-8 into the low halfword and S5-24 into
            // the high halfword whenever S2≥8. With S2=40 and S5=100, for example, that gives high
            // 76 and low 32.
            c.V1 = 4293328896u;
            c.V1 = c.V1 | 65528u;
            c.S6 = (uint)((int)c.FP >> 31);
            c.V0 = c.S5 << 16;
            c.S4 = c.V0 + c.V1;
            c.T1 = (uint)((int)c.T1 >> 1);
            c.V1 = c.T1 - c.S6;
            // SP+32 and SP+36 hold the uncorrected quotients, SP+40 and SP+48 the fifth shifted
            // left by 8 and 16, and SP+44 and SP+52 the same for the sixth. The loop ORs each trio
            // together, so FP=128 gives 0x191919 or 0x151515.
            m.WriteU32(c.SP + 32u, c.T1);
            c.T0 = c.HI;
            m.WriteU32(c.SP + 36u, c.T0);
            c.T0 = c.V1 << 8;
            m.WriteU32(c.SP + 40u, c.T0);
            c.T0 = m.ReadU32(c.SP + 36u);
            c.V1 = c.V1 << 16;
            m.WriteU32(c.SP + 48u, c.V1);
            c.V0 = c.T0 - c.S6;
            c.T0 = c.V0 << 8;
            c.V0 = c.V0 << 16;
            m.WriteU32(c.SP + 44u, c.T0);
            m.WriteU32(c.SP + 52u, c.V0);
            while (true)
            {
                c.T0 = m.ReadU32(c.SP + 28u);
                c.V0 = (uint)((int)c.S3 < (int)c.T0 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.V0 = c.S3 << 3;
                    break;
                }
                c.V0 = c.S3 << 3;
                // The ninth argument is a byte pointer that is read and advanced once per slot,
                // and it is written back so the stack slot tracks the position.
                c.T0 = m.ReadU32(c.SP + 128u);
                c.S0 = (uint)(sbyte)m.ReadU8(c.T0);
                c.T0 = c.T0 + 1u;
                m.WriteU32(c.SP + 128u, c.T0);
                c.T0 = m.ReadU32(c.SP + 96u);
                c.V0 = c.T0 + c.V0;
                // S1 is the word at slot+16, the same word that func_80055808 tested for being
                // nonzero.
                c.S1 = m.ReadU32(c.V0 + 16u);
                // A positive byte calls 2147923272 and then 2147995684(S7, result), and writes
                // four halfwords through the returned pointer: S2-8, S5-12, 4 and 12.
                if ((int)c.S0 <= 0)
                {
                    c.T0 = 2147876864u;
                }
                else
                {
                    c.T0 = 2147876864u;
                    c.A0 = c.T0 - 15252u;
                    c.A1 = 2147876864u;
                    c.A1 = c.A1 - 15228u;
                    c.A2 = c.FP;
                    c.A3 = 128u;
                    c.RA = 2147834196u;
                    Dispatcher.Call(c, m, 2147923272u);
                    c.A0 = c.S7;
                    c.A1 = c.V0;
                    c.RA = 2147834208u;
                    Dispatcher.Call(c, m, 2147995684u);
                    c.V1 = c.S2 - 8u;
                    m.WriteU16(c.V0, (ushort)c.V1);
                    c.V1 = c.S5 - 12u;
                    m.WriteU16(c.V0 + 2u, (ushort)c.V1);
                    c.V1 = 4u;
                    m.WriteU16(c.V0 + 4u, (ushort)c.V1);
                    c.V1 = 12u;
                    m.WriteU16(c.V0 + 6u, (ushort)c.V1);
                }
                c.A0 = c.S1;
                c.A1 = c.S7;
                c.A2 = c.S2;
                c.A3 = c.S5;
                // The sixth argument of 2147832616 is a 0/1 flag for a positive byte, and the
                // fifth is FP.
                c.V0 = (uint)(0 < (int)c.S0 ? 1 : 0);
                m.WriteU32(c.SP + 16u, c.FP);
                m.WriteU32(c.SP + 20u, c.V0);
                c.RA = 2147834272u;
                Dispatcher.Call(c, m, 2147832616u);
                c.T0 = 2147876864u;
                c.S1 = c.T0 - 18264u;
                c.T0 = m.ReadU32(c.SP + 104u);
                // The slot whose index equals the third argument takes a separate branch.
                if (c.S3 != c.T0)
                {
                    c.V0 = 8u;
                }
                else
                {
                    c.V0 = 8u;
                    c.T0 = m.ReadU32(c.SP + 120u);
                    // S0 becomes 8 minus the seventh argument, clamped at zero: 3 gives 5, and 10
                    // gives -2, which is clamped to 0.
                    c.S0 = c.V0 - c.T0;
                    if ((int)c.S0 >= 0)
                    {
                        c.T0 = 2147876864u;
                    }
                    else
                    {
                        c.T0 = 2147876864u;
                        c.S0 = 0u;
                    }
                    c.A0 = c.T0 - 15252u;
                    c.A2 = c.FP;
                    c.T0 = m.ReadU32(c.SP + 96u);
                    c.A3 = 384u;
                    c.A1 = c.T0 + 8u;
                    c.RA = 2147834344u;
                    Dispatcher.Call(c, m, 2147923272u);
                    // The second call to 2147923272 receives the first result through SP+24 as its
                    // A0.
                    c.A0 = c.SP + 24u;
                    c.A1 = 2147876864u;
                    c.A1 = c.A1 - 15232u;
                    c.A2 = c.S0;
                    c.A3 = 8u;
                    m.WriteU32(c.SP + 24u, c.V0);
                    c.RA = 2147834372u;
                    Dispatcher.Call(c, m, 2147923272u);
                    c.A0 = c.S7;
                    c.A1 = c.V0;
                    m.WriteU32(c.SP + 24u, c.A1);
                    c.RA = 2147834388u;
                    // 2148013176(S7, value) returns V1, the destination of three words: the packed
                    // S2+S4, then the words at base-18264 and base-18264+4. The third is written
                    // at after_2 on both branches.
                    Dispatcher.Call(c, m, 2148013176u);
                    c.V1 = c.V0;
                    c.V0 = c.S2 + c.S4;
                    c.T0 = 2147876864u;
                    m.WriteU32(c.V1, c.V0);
                    c.V0 = m.ReadU32(c.T0 - 18264u);
                    m.WriteU32(c.V1 + 4u, c.V0);
                    goto after_2;
                }
                // Every other slot selects the FP/5 trio for a positive byte and the FP/6 trio
                // otherwise.
                if ((int)c.S0 > 0)
                {
                    c.T0 = m.ReadU32(c.SP + 32u);
                    c.V0 = c.T0 - c.S6;
                }
                else
                {
                    c.T0 = m.ReadU32(c.SP + 36u);
                    c.V0 = c.T0 - c.S6;
                }
                if ((int)c.S0 > 0)
                {
                    c.T0 = m.ReadU32(c.SP + 40u);
                    c.A1 = c.V0 | c.T0;
                }
                else
                {
                    c.T0 = m.ReadU32(c.SP + 44u);
                    c.A1 = c.V0 | c.T0;
                }
                if ((int)c.S0 > 0)
                {
                    c.T0 = m.ReadU32(c.SP + 48u);
                    c.A1 = c.A1 | c.T0;
                }
                else
                {
                    c.T0 = m.ReadU32(c.SP + 52u);
                    c.A1 = c.A1 | c.T0;
                }
                c.A0 = c.S7;
                c.RA = 2147834520u;
                Dispatcher.Call(c, m, 2148013176u);
                c.V1 = c.V0;
                c.V0 = c.S2 + c.S4;
                m.WriteU32(c.V1, c.V0);
                c.V0 = m.ReadU32(c.S1);
                m.WriteU32(c.V1 + 4u, c.V0);
after_2:
                c.V0 = m.ReadU32(c.S1 + 4u);
                m.WriteU32(c.V1 + 8u, c.V0);
                c.A0 = c.S7;
                // The halfword at base-18264+8 is ORed with 544, which sets bits 5 and 9, before
                // being passed to 2147998276.
                c.A1 = (uint)m.ReadU16(c.S1 + 8u);
                c.S3 = c.S3 + 1u;
                c.A1 = c.A1 | 544u;
                c.RA = 2147834576u;
                Dispatcher.Call(c, m, 2147998276u);
                // Each slot moves S2 by 4, S5 by 30 and S4 by 30<<16, so the packed high half
                // keeps tracking S5-24.
                c.S2 = c.S2 + 4u;
                c.V0 = 1966080u;
                c.S4 = c.S4 + c.V0;
                c.S5 = c.S5 + 30u;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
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
        }
    }
}
