/*
 * Two routines that work on a CPU register context (CpuContext) and its memory (IMemory).
 * Arguments go in A0–A3, with more in stack slots from SP+0x10, and results come back in V0. Each
 * callee address goes to Dispatcher.Call with RA set to the resume address. func_8004B530 builds a
 * local record at SP+0x20, then makes a fixed series of calls on areas of a structure whose
 * pointer is kept at 0x801D0000-0x6F60 (0x801C90A0), skipping some groups on sentinel values.
 * func_8004BA40 picks a behaviour through a table of code addresses indexed by its first argument
 * and acts on per-index slots in that same structure.
 */
namespace Recompiled
{
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Dispatch;
    using RecompOne.Runtime.Interrupts;
    using RecompOne.Runtime.Memory;
    using System.Runtime.CompilerServices;

    public static partial class GranTurismo2
    {
        /// <summary>
        /// Reserves a 0xE0-byte frame and keeps the word at A0+8 in S4 as the second argument of
        /// most calls. The area from SP+0x20 is one record reused by every group of calls. The
        /// buffers at SP+0x40 and SP+0x80 are filled by callees before they are read. Stack slots
        /// SP+0x10 to SP+0x18 carry the fifth and later call arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004B530(CpuContext c, IMemory m)
        {
            // RA and S0–S6 go into the top 0x20 bytes of the frame so the tail can restore them;
            // RA itself is overwritten before every call below.
            c.SP = c.SP -  0xE0U;
            m.WriteU32(c.SP + 0xDCU, c.RA);
            m.WriteU32(c.SP + 0xD8U, c.S6);
            m.WriteU32(c.SP + 0xD4U, c.S5);
            m.WriteU32(c.SP + 0xD0U, c.S4);
            m.WriteU32(c.SP + 0xCCU, c.S3);
            m.WriteU32(c.SP + 0xC8U, c.S2);
            m.WriteU32(c.SP + 0xC4U, c.S1);
            m.WriteU32(c.SP + 0xC0U, c.S0);
            // The code relies on S4 holding this value across all the calls that follow.
            c.S4 = m.ReadU32(c.A0 + 0X8U);
            c.A0 = c.SP + 0x20U;
            c.A1 = 0x6U;
            c.RA = 0x8004B564;
            // Sets up the record at SP+0x20 with 6 as the second argument; its byte at +0x1C is
            // then set to 1 before any other call sees it.
            Dispatcher.Call(c, m, 0x8006AC68);
            c.A2 = 0xB0U;
            c.A3 = 0x5EU;
            c.S1 = c.SP + 0x20U;
            c.V0 = 0x801D0000U;
            // The structure pointer is re-read from memory before each later use instead of being
            // held in a register, so any change to that word made between calls is seen.
            c.A0 = m.ReadU32(c.V0 -  0x6F60);
            c.V0 = 0x1U;
            m.WriteU8(c.S1 + 0x1CU, (byte)(c.V0));
            // The record address goes in the fifth-argument slot; 0xB0 and 0x5E set above are the
            // third and fourth arguments of the same call, with A0 = structure +4.
            m.WriteU32(c.SP + 0x10U, c.S1);
            c.A0 = c.A0 +  0x4U;
            c.A1 = c.S4;
            c.RA = 0x8004B590;
            Dispatcher.Call(c, m, 0x80048C60);
            c.V0 = 0x80060000U;
            // S0 = 0x8005AE84; the call below gets it with S4 + 8, and the halfwords at S0 +0x14,
            // +0x24 and +0x26 are read only after that call returns.
            c.S0 = (uint)(c.V0 -  0x517C);
            c.A0 = c.S0;
            c.A1 = (uint)(c.S4 +  0x8U);
            c.RA = 0x8004B5A4;
            Dispatcher.Call(c, m, 0x8006D50C);
            // A negative signed halfword at S0+0x26 skips the whole block down to the +0x29C
            // group. V1 gets the same value on both paths but only the block uses it.
            c.V0 = (uint)(short)m.ReadU16(c.S0 + 0X26U);
            if ((int)c.V0 < 0) {
                c.V1 = 0xFF9F0000U;
            } else {
                c.V1 = 0xFF9F0000U;
                c.A2 = (uint)(short)m.ReadU16(c.S0 + 0X24U);
                c.V0 = (uint)(short)m.ReadU16(c.S0 + 0X14U);
                // Works out (halfword at +0x24 × 128) / halfword at +0x14 as a signed division.
                // For example, 3 and 4 give 384 / 4 = 96. The quotient becomes the third argument
                // of the 0x8006B548 call.
                c.A2 = c.A2 << 7;
                // With a zero divisor no division runs, so LO keeps whatever it already held and
                // A2 takes that value.
                if (c.V0 != 0) {
                    // The single 32-bit quotient that overflows, 0x80000000 / -1, is set directly
                    // to LO = 0x80000000 and HI = 0, since C# integer division would throw there.
                    if (c.A2 == 0x80000000U && c.V0 == 0xFFFFFFFFU) {
                        c.LO = 0x80000000U;
                        c.HI = 0U;
                    } else {
                        c.LO = (uint)((int)(c.A2) / (int)(c.V0));
                        c.HI = (uint)((int)(c.A2) % (int)(c.V0));
                    }
                }
                c.A2 = c.LO;
                // V1 = 0xFF9FFFFF clears bits 21 and 22 of the record word at +0xC. OR-ing
                // 0x200000 then sets bit 21, so those two bits end as 01 whatever they held.
                c.V1 = (uint)(c.V1 |  0xFFFF);
                c.A0 = 0x80060000U;
                c.A0 = (uint)(c.A0 -  0x5188);
                c.A1 = 0x80060000U;
                c.A1 = (uint)(c.A1 -  0x5184);
                c.A3 = 0x80U;
                // S2 = 0x4A is the third argument of the first 0x8006ADB4 call in the loop. S3
                // points at the SP+0x80 buffer, and S5 = 1 serves as a stack argument.
                c.S2 = 0x4AU;
                c.S3 = (uint)(c.SP + c.A3);
                c.S6 = 0x801C0000U;
                c.V0 = m.ReadU32(c.S1 + 0XCU);
                c.S5 = 0x1U;
                // After this, the record holds S4 at +0x10 and, once the next call returns, that
                // call's V0 at +0x14.
                m.WriteU32(c.S1 + 0X10U, c.S4);
                c.V0 = (uint)(c.V0 & c.V1);
                c.V1 = 0x200000U;
                c.V0 = (uint)(c.V0 | c.V1);
                m.WriteU32(c.S1 + 0XCU, c.V0);
                c.RA = 0x8004B60C;
                // Arguments are 0x8005AE78, 0x8005AE7C, the quotient and 0x80.
                Dispatcher.Call(c, m, 0x8006B548);
                c.A0 = c.S1;
                c.A1 = 0x801D0000U;
                c.A1 = (uint)(c.A1 -  0x6EE0);
                m.WriteU32(c.S1 + 0X14U, c.V0);
                c.RA = 0x8004B620;
                // Passes the record together with 0x801C9120 (0x801D0000-0x6EE0).
                Dispatcher.Call(c, m, 0x8007DA80);
                c.A0 = c.S1;
                c.A1 = 0x801C0000U;
                c.A1 = (uint)(c.A1 +  0x6C50);
                c.A2 = 0x2AU;
                c.A3 = 0x88U;
                c.V0 = c.S5;
                m.WriteU32(c.SP + 0X10U, c.V0);
                c.RA = 0x8004B640;
                // Called with the record, 0x801C6C50, 0x2A, 0x88 and 1 as the fifth argument.
                Dispatcher.Call(c, m, 0x8006AE28);
                c.S0 = 0x0U;
                // Makes exactly four passes. S0 is raised before use, so 0x8008CF34 gets 1, 2, 3,
                // 4, and the S0 < 4 test fails after the pass with 4. S2 is 0x4A, 0x86, 0xC2 and
                // 0xFE in those passes.
                while (true) {
                    c.A0 = c.S3;
                    // A1 = 0x801C6F6F on every pass; only the third argument changes.
                    c.A1 = c.S6 +  0x6F6FU;
                    c.S0 = c.S0 +  0x1U;
                    c.A2 = c.S0;
                    c.RA = 0x8004B658;
                    // Fills the SP+0x80 buffer that the next call reads as its second argument.
                    Dispatcher.Call(c, m, 0x8008CF34);
                    m.WriteU32(c.SP + 0X10U, c.S5);
                    c.A0 = c.SP + 0x20U;
                    c.A1 = c.S3;
                    c.A2 = c.S2;
                    c.A3 = 0x88U;
                    c.RA = 0x8004B670;
                    Dispatcher.Call(c, m, 0x8006ADB4);
                    c.V0 = (uint)((int)(c.S0) < (int)( 0x4U) ? 1 : 0);
                    if (c.V0 == 0) {
                        break;
                    }
                    // S2 grows by 0x3C, and Irq.Poll runs, only when another pass follows; neither
                    // happens after the fourth pass.
                    c.S2 = c.S2 +  0x3CU;
                    Irq.Poll(c, m);
                }
                // Adds the step the last pass skipped, so the closing call gets 0xFE + 0x3C =
                // 0x13A with 0x801C6F7A.
                c.S2 = c.S2 +  0x3CU;
                c.V0 = 0x1U;
                m.WriteU32(c.SP + 0X10U, c.V0);
                c.A0 = c.SP + 0x20U;
                c.A1 = 0x801C0000U;
                c.A1 = (uint)(c.A1 +  0x6F7AU);
                c.A2 = c.S2;
                c.A3 = 0x88U;
                c.RA = 0x8004B69C;
                Dispatcher.Call(c, m, 0x8006ADB4);
            }
            // Runs whether or not the block above ran: 0x8006BEF4 on structure +0x29C with S4, 0
            // and 0x130, then 0x8007DA44 with S4 and 0x220.
            c.A1 = c.S4;
            c.A2 = 0U;
            c.S0 = 0x801D0000U;
            c.A0 = m.ReadU32(c.S0 -  0x6F60);
            c.A3 = 0x130U;
            c.A0 = c.A0 +  0x29CU;
            c.RA = 0x8004B6B8;
            Dispatcher.Call(c, m, 0x8006BEF4);
            c.A0 = c.S4;
            c.A1 = 0x220U;
            c.RA = 0x8004B6C4;
            Dispatcher.Call(c, m, 0x8007DA44);
            c.S0 = m.ReadU32(c.S0 -  0x6F60);
            c.A0 = c.S0 +  0x29CU;
            // Tests the signed halfword at structure +0x2B4. (~x)>>31 is 1 when x ≥ 0, and -0x1U
            // is a long -1 in C#, so the second test is 1 when x < -1. Every value except -1
            // (0xFFFF) enters the group.
            c.V1 = (uint)(short)m.ReadU16(c.A0 +  0x18U);
            c.V0 = (uint)(~(c.V1));
            c.V0 = (uint)(c.V0 >> 31);
            c.V1 = (uint)((int)(c.V1) < ( -0x1U) ? 1 : 0);
            c.V0 = (uint)(c.V0 | c.V1);
            if (c.V0 != 0) {
                // S0 becomes structure +0x27C for the later call. A0 still holds +0x29C, which is
                // what 0x8006BEB4 receives, and its V0 goes into the sixth-argument slot at
                // SP+0x14, with 0x140 in the fifth.
                c.S0 = c.S0 +  0x27CU;
                c.RA = 0x8004B6F8;
                Dispatcher.Call(c, m, 0x8006BEB4);
                c.A0 = c.S0;
                c.A1 = c.S4;
                c.A2 = c.SP + 0x20U;
                c.A3 = 0x22U;
                c.V1 = 0x140U;
                m.WriteU32(c.SP + 0X10U, c.V1);
                m.WriteU32(c.SP + 0X14U, c.V0);
                c.RA = 0x8004B718;
                Dispatcher.Call(c, m, 0x800495E4);
                // S0 = 0x801C98E0 + 0xC5A8. The halfword at its +0xE0 goes to 0x80068CA0 with the
                // SP+0x40 buffer, then 0x8008D020 gets that buffer and 0x801C6C87.
                c.S0 = 0x801D0000U;
                c.S0 = (uint)(c.S0 -  0x6720);
                c.V0 = 0xC5A8U;
                c.S0 = c.S0 + c.V0;
                c.S1 = c.SP + 0x40U;
                c.A1 = m.ReadU16(c.S0 +  0xE0U);
                c.A0 = c.S1;
                c.RA = 0x8004B738;
                Dispatcher.Call(c, m, 0x80068CA0);
                c.A0 = c.S1;
                c.V0 = 0x801C0000U;
                c.S2 = (uint)(c.V0 +  0x6C87);
                c.A1 = c.S2;
                c.RA = 0x8004B74C;
                Dispatcher.Call(c, m, 0x8008D020);
                // A word of 0xFFFFFFFF at S0+0xD0 makes ~V0 zero and skips the two calls. A2 =
                // 0x150 is set on both paths but read only inside.
                c.V0 = m.ReadU32(c.S0 +  0xD0U);
                c.V0 = (uint)(~(c.V0));
                if (c.V0 == 0) {
                    c.A2 = 0x150U;
                } else {
                    c.A2 = 0x150U;
                    c.A0 = c.SP + 0x20U;
                    c.A1 = c.S1;
                    c.A3 = 0x12CU;
                    c.S0 = 0x1U;
                    c.V0 = 0XFFFFFFFDU;
                    m.WriteU32(c.SP + 0X10U, c.S0);
                    m.WriteU32(c.SP + 0X14U, c.V0);
                    m.WriteU32(c.SP + 0X18U, 0x0U);
                    c.RA = 0x8004B784;
                    // Stack arguments are 1, 0xFFFFFFFD (-3) and 0. The next call reuses S0 = 1
                    // and passes 0x801C6F81 (S2 + 0x2FA).
                    Dispatcher.Call(c, m, 0x8006B184);
                    c.A0 = c.SP + 0x20U;
                    c.A1 = c.S2 +  0x2FAU;
                    c.A2 = 0x108U;
                    c.A3 = 0x12CU;
                    m.WriteU32(c.SP + 0X10U, c.S0);
                    c.RA = 0x8004B79C;
                    Dispatcher.Call(c, m, 0x8006AE28);
                }
            }
            // A second group shaped like the first: 0x80048E84 on structure +0x2B8 with the record
            // as fifth argument, 0x8006BD08 on +0x438, then the 0x8006BEF4/0x8007DA44 pair on
            // +0x328 with 0x16C. S5 keeps the record address and S6 keeps 0x801D0000 from here on.
            c.A1 = c.S4;
            c.A2 = 0x14U;
            c.A3 = 0x122U;
            c.S6 = 0x801D0000U;
            c.A0 = m.ReadU32(c.S6 -  0x6F60);
            c.S5 = c.SP + 0x20U;
            m.WriteU32(c.SP + 0X10U, c.S5);
            c.A0 = c.A0 +  0x2B8U;
            c.RA = 0x8004B7C0;
            Dispatcher.Call(c, m, 0x80048E84);
            c.A0 = m.ReadU32(c.S6 -  0x6F60);
            c.A1 = c.S4;
            c.A0 = c.A0 +  0x438U;
            c.RA = 0x8004B7D0;
            Dispatcher.Call(c, m, 0x8006BD08);
            c.A1 = c.S4;
            c.A2 = 0U;
            c.A0 = m.ReadU32(c.S6 -  0x6F60);
            c.A3 = 0x16CU;
            c.A0 = c.A0 +  0x328U;
            c.RA = 0x8004B7E8;
            Dispatcher.Call(c, m, 0x8006BEF4);
            c.A0 = c.S4;
            c.A1 = 0x220U;
            c.RA = 0x8004B7F4;
            Dispatcher.Call(c, m, 0x8007DA44);
            c.S0 = m.ReadU32(c.S6 -  0x6F60);
            c.A0 = c.S0 +  0x328U;
            // Same sentinel test, here on the halfword at structure +0x340; only -1 skips the
            // group.
            c.V1 = (uint)(short)m.ReadU16(c.A0 +  0x18U);
            c.V0 = (uint)(~(c.V1));
            c.V0 = (uint)(c.V0 >> 31);
            c.V1 = (uint)((int)(c.V1) < ( -0x1U) ? 1 : 0);
            c.V0 = (uint)(c.V0 | c.V1);
            if (c.V0 != 0) {
                c.S0 = c.S0 +  0x308U;
                c.RA = 0x8004B828;
                Dispatcher.Call(c, m, 0x8006BEB4);
                c.A0 = c.S0;
                c.A1 = c.S4;
                c.A2 = c.S5;
                c.A3 = 0x22U;
                c.V1 = 0x17CU;
                m.WriteU32(c.SP + 0X10U, c.V1);
                m.WriteU32(c.SP + 0X14U, c.V0);
                c.RA = 0x8004B848;
                Dispatcher.Call(c, m, 0x800495E4);
                c.RA = 0x8004B850;
                // The pointer returned by 0x8005E764 supplies the halfword at +0x10 that is passed
                // to 0x80068CA0.
                Dispatcher.Call(c, m, 0x8005E764);
                c.S0 = c.SP + 0x40U;
                c.A1 = m.ReadU16(c.V0 +  0x10U);
                c.A0 = c.S0;
                c.RA = 0x8004B860;
                Dispatcher.Call(c, m, 0x80068CA0);
                c.A0 = c.S0;
                c.V0 = 0x801C0000U;
                c.S2 = (uint)(c.V0 +  0x6C87);
                c.A1 = c.S2;
                c.RA = 0x8004B874;
                Dispatcher.Call(c, m, 0x8008D020);
                c.RA = 0x8004B87C;
                Dispatcher.Call(c, m, 0x8005E764);
                // 0x8005E764 is called again, and a word of 0xFFFFFFFF at its result skips
                // everything down to the final call.
                c.V0 = m.ReadU32(c.V0);
                c.V0 = (uint)(~(c.V0));
                if (c.V0 == 0) {
                    c.A1 = c.S0;
                } else {
                    // Same two calls as the first group, at 0x168 instead of 0x12C.
                    c.A1 = c.S0;
                    c.A0 = c.S5;
                    c.A2 = 0x150U;
                    c.A3 = 0x168U;
                    c.S1 = 0x1U;
                    c.V0 = 0XFFFFFFFDU;
                    m.WriteU32(c.SP + 0X10U, c.S1);
                    m.WriteU32(c.SP + 0X14U, c.V0);
                    m.WriteU32(c.SP + 0X18U, 0x0U);
                    c.RA = 0x8004B8B4;
                    Dispatcher.Call(c, m, 0x8006B184);
                    c.A0 = c.S5;
                    c.A1 = c.S2 +  0x2FAU;
                    c.A2 = 0x108U;
                    c.A3 = 0x168U;
                    m.WriteU32(c.SP + 0X10U, c.S1);
                    c.RA = 0x8004B8CC;
                    Dispatcher.Call(c, m, 0x8006AE28);
                    // S0 = 0x801C98E0 + 0xC4B8. It becomes the second argument of the first
                    // 0x8006AC90 call before S0 is replaced by the 0x8006B548 result.
                    c.S0 = 0x801D0000U;
                    c.S0 = (uint)(c.S0 -  0x6720);
                    c.V0 = 0xC4B8U;
                    c.A0 = m.ReadU32(c.S6 -  0x6F60);
                    c.S0 = c.S0 + c.V0;
                    c.A0 = c.A0 +  0x328U;
                    c.RA = 0x8004B8E8;
                    Dispatcher.Call(c, m, 0x8006BEB4);
                    c.A0 = 0x80060000U;
                    c.A0 = (uint)(c.A0 -  0x5188);
                    c.A1 = 0x80060000U;
                    c.A1 = (uint)(c.A1 -  0x5180);
                    c.A2 = c.V0;
                    c.A3 = 0x80U;
                    c.RA = 0x8004B904;
                    // Same callee as in the division block, now with 0x8005AE78, 0x8005AE80, the
                    // value 0x8006BEB4 returned for +0x328, and 0x80. Its result stays in S0 and
                    // is stored at record +0x14.
                    Dispatcher.Call(c, m, 0x8006B548);
                    c.A0 = c.S5;
                    c.A1 = c.S0;
                    c.V1 = m.ReadU32(c.S6 -  0x6F60);
                    c.S0 = c.V0;
                    m.WriteU32(c.S5 + 0X14U, c.S0);
                    // Third argument is the signed halfword at structure +0x394 plus 6; for
                    // example, 0x20 gives 0x26. It is re-read for each use.
                    c.A2 = (uint)(short)m.ReadU16(c.V1 +  0x394U);
                    c.A3 = 0x194U;
                    m.WriteU32(c.SP + 0X10U, c.S1);
                    c.A2 = c.A2 +  0x6U;
                    c.RA = 0x8004B92C;
                    Dispatcher.Call(c, m, 0x8006AC90);
                    c.A0 = c.S4;
                    c.A1 = c.S0;
                    c.RA = 0x8004B938;
                    // 0x8007D024 takes S4 and the saved result and returns a pointer to four
                    // halfwords. They are filled with the halfword at +0x394, then 0x188 (0xC
                    // below the 0x194 just passed), then 4, then 6.
                    Dispatcher.Call(c, m, 0x8007D024);
                    c.A2 = c.V0;
                    c.V0 = 0x188U;
                    c.V1 = m.ReadU32(c.S6 -  0x6F60);
                    c.S3 = 0x4U;
                    c.V1 = m.ReadU16(c.V1 +  0x394U);
                    c.S2 = 0x6U;
                    m.WriteU16(c.A2 +  0x2U, (ushort)(c.V0));
                    m.WriteU16(c.A2 +  0x4U, (ushort)(c.S3));
                    m.WriteU16(c.A2 +  0x6U, (ushort)(c.S2));
                    m.WriteU16(c.A2 + 0X0U, (ushort)(c.V1));
                    c.RA = 0x8004B964;
                    // Repeats the pair: 0x8006AC90 now gets 0x18 past the pointer from 0x8005E764
                    // and 0x1AA, and the second set of halfwords gets 0x19E, again 0xC below.
                    Dispatcher.Call(c, m, 0x8005E764);
                    c.A0 = c.S5;
                    c.V1 = m.ReadU32(c.S6 -  0x6F60);
                    c.A1 = c.V0 +  0x18U;
                    c.A2 = (uint)(short)m.ReadU16(c.V1 +  0x394U);
                    c.A3 = 0x1AAU;
                    m.WriteU32(c.SP + 0X10U, c.S1);
                    c.A2 = c.A2 +  0x6U;
                    c.RA = 0x8004B984;
                    Dispatcher.Call(c, m, 0x8006AC90);
                    c.A0 = c.S4;
                    c.A1 = c.S0;
                    c.RA = 0x8004B990;
                    Dispatcher.Call(c, m, 0x8007D024);
                    c.A2 = c.V0;
                    c.A0 = c.S4;
                    c.V0 = m.ReadU32(c.S6 -  0x6F60);
                    c.A1 = 0x220U;
                    c.V1 = m.ReadU16(c.V0 +  0x394U);
                    c.V0 = 0x19EU;
                    m.WriteU16(c.A2 +  0x2U, (ushort)(c.V0));
                    m.WriteU16(c.A2 +  0x4U, (ushort)(c.S3));
                    m.WriteU16(c.A2 +  0x6U, (ushort)(c.S2));
                    m.WriteU16(c.A2 + 0X0U, (ushort)(c.V1));
                    c.RA = 0x8004B9BC;
                    Dispatcher.Call(c, m, 0x8007DA44);
                    // After 0x8007DA44 with S4 and 0x220, two 0x80048E84 calls run on structure
                    // +0x398 and +0x3E8 with 0x14 and 0x18C or 0x1A2, each with the record as
                    // fifth argument.
                    c.A1 = c.S4;
                    c.A2 = 0x14U;
                    c.A0 = m.ReadU32(c.S6 -  0x6F60);
                    c.A3 = 0x18CU;
                    m.WriteU32(c.SP + 0X10U, c.S5);
                    c.A0 = c.A0 +  0x398U;
                    c.RA = 0x8004B9D8;
                    Dispatcher.Call(c, m, 0x80048E84);
                    c.A1 = c.S4;
                    c.A2 = 0x14U;
                    c.A0 = m.ReadU32(c.S6 -  0x6F60);
                    c.A3 = 0x1A2U;
                    m.WriteU32(c.SP + 0X10U, c.S5);
                    c.A0 = c.A0 +  0x3E8U;
                    c.RA = 0x8004B9F4;
                    Dispatcher.Call(c, m, 0x80048E84);
                }
            }
            // Always the last call: 0x80048E84 on structure +0x344 with S4, 0x14, 0x15E and the
            // record.
            c.A1 = c.S4;
            c.A2 = 0x14U;
            c.A3 = 0x15EU;
            c.V0 = 0x801D0000U;
            c.A0 = m.ReadU32(c.V0 -  0x6F60);
            c.V0 = c.SP + 0x20U;
            m.WriteU32(c.SP + 0X10U, c.V0);
            c.A0 = c.A0 +  0x344U;
            c.RA = 0x8004BA18;
            Dispatcher.Call(c, m, 0x80048E84);
            // Restores the registers saved at entry and frees the frame. V0 is not set here, so it
            // holds whatever the last call left.
            c.RA = m.ReadU32(c.SP + 0XDCU);
            c.S6 = m.ReadU32(c.SP + 0XD8U);
            c.S5 = m.ReadU32(c.SP + 0XD4U);
            c.S4 = m.ReadU32(c.SP + 0XD0U);
            c.S3 = m.ReadU32(c.SP + 0XCCU);
            c.S2 = m.ReadU32(c.SP + 0XC8U);
            c.S1 = m.ReadU32(c.SP + 0XC4U);
            c.S0 = m.ReadU32(c.SP + 0XC0U);
            c.SP = c.SP +  0xE0U;
            return;
        }

        /// <summary>
        /// Takes a selector in A0, a pointer in A1 and an index in A2, and returns the word at
        /// SP+0x38 in V0. That word is 0 unless case 0x8004BCC4 runs. Two slots come from the
        /// index: S2 = structure + 0x728 + 40 × index and S3 = structure + 0x9A8 + 28 × index, so
        /// index 2 gives +0x778 and +0x9E0. Selectors of 9 and up (unsigned) run no case.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004BA40(CpuContext c, IMemory m)
        {
            // FP, S1, S4 and S5 are stored before they are overwritten with the arguments; the
            // other registers are saved later because nothing uses them earlier.
            c.SP = c.SP -  0x68U;
            m.WriteU32(c.SP + 0X60U, c.FP);
            c.FP = c.A0;
            m.WriteU32(c.SP + 0X44U, c.S1);
            c.S1 = c.A1;
            m.WriteU32(c.SP + 0X50U, c.S4);
            c.S4 = c.A2;
            m.WriteU32(c.SP + 0X54U, c.S5);
            c.S5 = 0U;
            c.A0 = c.SP + 0x18U;
            c.A1 = 0x6U;
            c.V1 = 0x801D0000U;
            // (S4·4 + S4)·8 = 40·S4 here, and later (S4·8 − S4)·4 = 28·S4: the per-index strides
            // of the two slots.
            c.V0 = (uint)(c.S4 << 2);
            c.V0 = (uint)(c.V0 + c.S4);
            c.V0 = (uint)(c.V0 << 3);
            c.V1 = m.ReadU32(c.V1 -  0x6F60);
            c.V0 = (uint)(c.V0 +  0x728U);
            m.WriteU32(c.SP + 0X64U, c.RA);
            m.WriteU32(c.SP + 0X5CU, c.S7);
            m.WriteU32(c.SP + 0X58U, c.S6);
            m.WriteU32(c.SP + 0X4CU, c.S3);
            m.WriteU32(c.SP + 0X48U, c.S2);
            m.WriteU32(c.SP + 0X40U, c.S0);
            // Zeroes the return slot; only case 0x8004BCC4 writes it.
            m.WriteU32(c.SP + 0X38U, 0x0U);
            // From the A1 record: S0 = word at +4, S6 and S7 = signed halfwords at +0xC and +0xE.
            // Only case 0x8004BC14 uses them.
            c.S0 = m.ReadU32(c.S1 +  0x4U);
            c.S6 = (uint)(short)m.ReadU16(c.S1 +  0xCU);
            c.S7 = (uint)(short)m.ReadU16(c.S1 +  0xEU);
            c.S2 = (uint)(c.V1 + c.V0);
            c.V0 = (uint)(c.S4 << 3);
            c.V0 = (uint)(c.V0 - c.S4);
            c.V0 = (uint)(c.V0 << 2);
            c.V0 = (uint)(c.V0 +  0x9A8U);
            c.S3 = (uint)(c.V1 + c.V0);
            c.RA = 0x8004BAC8;
            // Same set-up as in func_8004B530, at SP+0x18: the 6-argument call, byte +0x1C = 1,
            // then 0x8007DA80 with 0x801C9150.
            Dispatcher.Call(c, m, 0x8006AC68);
            c.A0 = c.SP + 0x18U;
            c.A1 = 0x801D0000U;
            c.A1 = (uint)(c.A1 -  0x6EB0);
            c.V0 = 0x1U;
            m.WriteU8(c.A0 + 0x1CU, (byte)(c.V0));
            c.RA = 0x8004BAE0;
            Dispatcher.Call(c, m, 0x8007DA80);
            // The compare is unsigned, so a negative selector also skips the table.
            c.V0 = (uint)((c.FP < 0x9U) ? 1 : 0);
            if (c.V0 == 0) {
                c.V0 = 0x80060000U;
            } else {
                c.V0 = 0x80060000U;
                // Reads the entry at 0x8005A898 + 4 × selector and switches on the code address
                // stored there; each case is one such address.
                c.V0 = (uint)(c.V0 -  0x5768);
                c.V1 = c.FP << 2;
                c.V1 = (uint)(c.V1 + c.V0);
                c.V0 = m.ReadU32(c.V1);
                switch (c.V0) {
                // Calls 0x8006AD3C on the word at +4 of each of the nine 12-byte entries at
                // 0x8005B01C, with 2. S5 keeps the largest signed result, starting from 0, so
                // results that are all negative leave 0.
                case 0x8004BB08U:
                    c.S1 = 0U;
                    c.V0 = 0x80060000U;
                    c.S0 = (uint)(c.V0 -  0x4FE4);
                    while (true) {
                        c.A0 = c.SP + 0x18U;
                        c.A1 = m.ReadU32(c.S0 +  0x4U);
                        c.A2 = 0x2U;
                        c.RA = 0x8004BB24;
                        Dispatcher.Call(c, m, 0x8006AD3C);
                        c.V1 = c.V0;
                        c.V0 = (uint)((int)(c.S5) < (int)(c.V1) ? 1 : 0);
                        if (c.V0 != 0) {
                            c.S5 = c.V1;
                        }
                        c.S1 = c.S1 +  0x1U;
                        c.V0 = (uint)((int)(c.S1) < ( 0x9U) ? 1 : 0);
                        if (c.V0 == 0) {
                            break;
                        }
                        c.S0 = c.S0 +  0xCU;
                        Irq.Poll(c, m);
                    }
                    // Picks entry 12 × index ((S4·2 + S4)·4) of the same table and passes its word
                    // at +4 to 0x8006C460, with S2 and 0x8005AFE4.
                    c.S0 = c.S0 +  0xCU;
                    c.A0 = c.S2;
                    c.V1 = 0x80060000U;
                    c.V1 = (uint)(c.V1 -  0x4FE4);
                    c.V0 = c.S4 << 1;
                    c.V0 = (uint)(c.V0 + c.S4);
                    c.V0 = (uint)(c.V0 << 2);
                    c.V0 = (uint)(c.V0 + c.V1);
                    c.A1 = 0x80060000U;
                    c.A2 = m.ReadU32(c.V0 +  0x4U);
                    c.A1 = (uint)(c.A1 -  0x501CU);
                    c.RA = 0x8004BB74;
                    Dispatcher.Call(c, m, 0x8006C460);
                    c.V0 = 0x80060000U;
                    // Copies seven words from 0x8005B000, which ends where the entry table starts,
                    // into the S3 slot. It then overwrites halfword +0 with the maximum plus 16
                    // (0x50 gives 0x60) and halfword +0x18 with 0xFFFF.
                    c.T3 = (uint)(c.V0 -  0x5000U);
                    c.T0 = m.ReadU32(c.T3);
                    c.T1 = m.ReadU32(c.T3 +  0x4U);
                    c.T2 = m.ReadU32(c.T3 +  0x8U);
                    m.WriteU32(c.S3, c.T0);
                    m.WriteU32(c.S3 +  0x4U, c.T1);
                    m.WriteU32(c.S3 +  0x8U, c.T2);
                    c.T0 = m.ReadU32(c.T3 +  0xCU);
                    c.T1 = m.ReadU32(c.T3 +  0x10U);
                    c.T2 = m.ReadU32(c.T3 +  0x14U);
                    m.WriteU32(c.S3 +  0xCU, c.T0);
                    m.WriteU32(c.S3 +  0x10U, c.T1);
                    m.WriteU32(c.S3 +  0x14U, c.T2);
                    c.T0 = m.ReadU32(c.T3 +  0x18U);
                    m.WriteU32(c.S3 +  0x18U, c.T0);
                    c.V0 = (uint)(c.S5 +  0x10U);
                    m.WriteU16(c.S3 + 0X0U, (ushort)(c.V0));
                    c.V0 = 0XFFFFFFFFU;
                    m.WriteU16(c.S3 +  0x18U, (ushort)(c.V0));
                    break;
                // Calls 0x8006C4B0 on S2 with -1 and clears halfword +0x18 of the S3 slot.
                case 0x8004BBCCU:
                    c.A0 = c.S2;
                    c.A1 = 0XFFFFFFFFU;
                    c.RA = 0x8004BBD8;
                    Dispatcher.Call(c, m, 0x8006C4B0);
                    m.WriteU16(c.S3 +  0x18U, (ushort)(0x0U));
                    break;
                case 0x8004BBE0U:
                    c.A0 = c.S2;
                    c.RA = 0x8004BBE8;
                    Dispatcher.Call(c, m, 0x8006C548);
                    // Stores the NOT of the slot's halfword at +4 into +0x18, cut to 16 bits:
                    // 0x0003 becomes 0xFFFC.
                    c.V0 = m.ReadU16(c.S3 + 0X4U);
                    c.V0 = (uint)(~(c.V0));
                    m.WriteU16(c.S3 +  0x18U, (ushort)(c.V0));
                    break;
                // Calls 0x8006C580 on the S2 slot, then 0x8006BE64 on the S3 slot.
                case 0x8004BBFCU:
                    c.A0 = c.S2;
                    c.RA = 0x8004BC04;
                    Dispatcher.Call(c, m, 0x8006C580);
                    c.A0 = c.S3;
                    c.RA = 0x8004BC0C;
                    Dispatcher.Call(c, m, 0x8006BE64);
                    break;
                case 0x8004BC14U:
                    c.A0 = c.S2;
                    c.A1 = c.S0;
                    c.A2 = c.S6;
                    // Writes the low byte of the signed halfword at A1+0x10 to S2+0x20. It then
                    // calls 0x8006C5DC with the word from A1+4, S6, S7 + 0x18 and the local record
                    // as fifth argument.
                    c.V0 = (uint)(short)m.ReadU16(c.S1 +  0x10U);
                    c.A3 = (uint)(c.S7 +  0x18U);
                    m.WriteU8(c.A0 +  0x20U, (byte)(c.V0));
                    c.V0 = c.SP + 0x18U;
                    m.WriteU32(c.SP + 0X10U, c.V0);
                    c.RA = 0x8004BC38;
                    Dispatcher.Call(c, m, 0x8006C5DC);
                    c.A0 = c.S3;
                    // The next pair uses that word plus 4: 0x8006BEF4 on the S3 slot with S6 − 8
                    // and S7 − 2, then 0x8007DA44 with 0x220.
                    c.S0 = (uint)(c.S0 +  0x4U);
                    c.A1 = c.S0;
                    c.A2 = (uint)(c.S6 -  0x8U);
                    c.A3 = (uint)(c.S7 -  0x2U);
                    c.RA = 0x8004BC50;
                    Dispatcher.Call(c, m, 0x8006BEF4);
                    c.A0 = c.S0;
                    c.A1 = 0x220U;
                    c.RA = 0x8004BC5C;
                    Dispatcher.Call(c, m, 0x8007DA44);
                    break;
                // Writes 0x707070 to word +0x14 of the S2 slot and clears bit 3 (mask 0xFFF7) of
                // its halfword at +0xC.
                case 0x8004BC64U:
                    c.V1 = 0x700000U;
                    c.V0 = m.ReadU16(c.S2 +  0xCU);
                    c.V1 = (uint)(c.V1 |  0x7070);
                    m.WriteU32(c.S2 +  0x14U, c.V1);
                    c.V0 = (uint)(c.V0 &  0xFFF7);
                    m.WriteU16(c.S2 +  0xCU, (ushort)(c.V0));
                    break;
                // Writes 0x907040 to +0x14, sets bit 3 of +0xC, then calls 0x8006C514 on the slot;
                // case 0x8004BCA8 makes the same writes without the call.
                case 0x8004BC80U:
                    c.V1 = 0x900000U;
                    c.V1 = (uint)(c.V1 |  0x7040);
                    c.V0 = m.ReadU16(c.S2 +  0xCU);
                    c.A0 = c.S2;
                    m.WriteU32(c.A0 +  0x14U, c.V1);
                    c.V0 = (uint)(c.V0 |  0x8U);
                    m.WriteU16(c.A0 +  0xCU, (ushort)(c.V0));
                    c.RA = 0x8004BCA0;
                    Dispatcher.Call(c, m, 0x8006C514);
                    break;
                case 0x8004BCA8U:
                    c.V1 = 0x900000U;
                    c.V0 = m.ReadU16(c.S2 +  0xCU);
                    c.V1 = (uint)(c.V1 |  0x7040);
                    m.WriteU32(c.S2 +  0x14U, c.V1);
                    c.V0 = (uint)(c.V0 |  0x8U);
                    m.WriteU16(c.S2 +  0xCU, (ushort)(c.V0));
                    break;
                // Puts the table entry's byte at +8 for this index into the return slot,
                // sign-extended, so 0xFE gives -2 (0xFFFFFFFE).
                case 0x8004BCC4U:
                    c.V1 = 0x80060000U;
                    c.V1 = (uint)(c.V1 -  0x4FE4);
                    c.V0 = c.S4 << 1;
                    c.V0 = (uint)(c.V0 + c.S4);
                    c.V0 = (uint)(c.V0 << 2);
                    c.V0 = (uint)(c.V0 + c.V1);
                    c.V0 = (uint)(sbyte)m.ReadU8(c.V0 +  0x8U);
                    m.WriteU32(c.SP + 0X38U, c.V0);
                    break;
                // A table value matching none of the listed addresses goes to Dispatcher.Call, and
                // the method returns at once without running the restore below.
                default:
                    Dispatcher.Call(c, m, c.V0);
                    return;
                }
            }
            // V0 comes from the return slot; the saved registers and the 0x68-byte frame are then
            // restored.
            c.V0 = m.ReadU32(c.SP + 0X38U);
            c.RA = m.ReadU32(c.SP + 0X64U);
            c.FP = m.ReadU32(c.SP + 0X60U);
            c.S7 = m.ReadU32(c.SP + 0X5CU);
            c.S6 = m.ReadU32(c.SP + 0X58U);
            c.S5 = m.ReadU32(c.SP + 0X54U);
            c.S4 = m.ReadU32(c.SP + 0X50U);
            c.S3 = m.ReadU32(c.SP + 0X4CU);
            c.S2 = m.ReadU32(c.SP + 0X48U);
            c.S1 = m.ReadU32(c.SP + 0X44U);
            c.S0 = m.ReadU32(c.SP + 0X40U);
            c.SP = c.SP +  0x68U;
            return;
        }
    }
}
