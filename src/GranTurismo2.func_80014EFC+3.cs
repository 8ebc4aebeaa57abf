/*
 * Four guest routines share one CpuContext and IMemory. They take arguments in A0–A3 and further
 * ones in stack slots from SP+16, return results in V0, and save the callee-saved registers they
 * use in their own stack frames. func_80014EFC takes an object pointer in A0 and, while that
 * object's halfword at +408 is below 13, works through a long call sequence: a countdown at +410,
 * a six-pass block, and one or two view passes chosen by the mode halfword at 0x801C31FA. On every
 * path it ends by filling a four-halfword record. func_80015620 runs a setup pair for the global
 * block at 0x801C31E0 while that block's first word is zero, and returns its address.
 * func_80015750 and func_80015670 share a one-slot pending call at object+112..+120: the first
 * fills the slot only when it is free, and the second calls the stored guest function and keeps
 * the slot pending while that function returns nonzero.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

public static partial class GranTurismo2
{
    // MIPS: 0x80014EFC
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014EFC(CpuContext c, IMemory m)
    {
        // Uses an 888-byte frame. RA, FP and S7..S0 are saved at SP+848..884 and restored at the
        // end. The incoming A0 object pointer is parked at SP+888, the caller's argument slot, and
        // reloaded from there after calls, because the callees may change A0 and the temporaries.
        c.SP = c.SP - 888u;
        m.WriteU32(c.SP + 884u, c.RA);
        m.WriteU32(c.SP + 880u, c.FP);
        m.WriteU32(c.SP + 876u, c.S7);
        m.WriteU32(c.SP + 872u, c.S6);
        m.WriteU32(c.SP + 868u, c.S5);
        m.WriteU32(c.SP + 864u, c.S4);
        m.WriteU32(c.SP + 860u, c.S3);
        m.WriteU32(c.SP + 856u, c.S2);
        m.WriteU32(c.SP + 852u, c.S1);
        m.WriteU32(c.SP + 848u, c.S0);
        m.WriteU32(c.SP + 888u, c.A0);
        c.RA = 0x80014F30u;
        // Called with A0 still holding the object pointer.
        Dispatcher.Call(c, m, 0x80080D04u);
        c.T2 = m.ReadU32(c.SP + 888u);
        // Reads a signed halfword at object+408. A value below 13 takes the long path. A value of
        // 13 or more goes straight to the closing call, with A0 set from object+400.
        c.V0 = (uint)(short)m.ReadU16(c.T2 + 408u);
        c.V0 = (uint)(((int)c.V0 < 13) ? 1 : 0);
        if (c.V0 != 0u)
        {
            c.A0 = c.SP + 32u;
            c.T3 = m.ReadU32(c.SP + 888u);
            c.A1 = 28u;
            // Decrements the counter at object+410. The read is unsigned, so 0 wraps to 0xFFFF,
            // which reads back as -1 below and does not trigger the block. A stored 1 becomes 0
            // and does trigger it.
            c.V0 = (uint)m.ReadU16(c.T3 + 410u);
            // S2 holds the word at object+384 for the rest of the routine. It is passed as A0 to
            // most of the calls that follow.
            c.S2 = m.ReadU32(c.T3 + 384u);
            c.V0 = c.V0 - 1u;
            m.WriteU16(c.T3 + 410u, (ushort)c.V0);
            c.RA = 0x80014F74u;
            // Sets up the local structure at SP+32 with A1=28. Its fields at +12, +16 and +20 are
            // written directly below, and the structure is set up again with 30 later on.
            Dispatcher.Call(c, m, 0x8006AC68u);
            c.T4 = m.ReadU32(c.SP + 888u);
            c.S0 = c.SP + 32u;
            m.WriteU32(c.S0 + 16u, c.S2);
            // The six-pass block runs only on the call where the counter lands exactly on zero and
            // the halfword at 0x801C31F0+10 equals 4.
            c.V0 = (uint)(short)m.ReadU16(c.T4 + 410u);
            c.A0 = c.S2;
            if (c.V0 == 0u)
            {
                c.V0 = 0x801C0000u;
                // S1 = 0x801C31F0, the base of a global block. Its halfword at +10 is the mode
                // tested here and again at 0x801C31FA further down. Its halfword at +8 is read in
                // mode 6.
                c.S1 = c.V0 + 12784u;
                c.V1 = (uint)(short)m.ReadU16(c.S1 + 10u);
                c.V0 = 4u;
                if (c.V1 == c.V0)
                {
                    c.A0 = c.S0;
                    c.A1 = 0x80090000u;
                    c.A1 = c.A1 + 12592u;
                    c.RA = 0x80014FB8u;
                    Dispatcher.Call(c, m, 0x8007DA80u);
                    // There are too few registers for all the per-pass values, so some go to stack
                    // slots. SP+812 holds the mask 0xFF9FFFFF, SP+816 and SP+820 hold the two
                    // values stored into local+20, and SP+840 and SP+844 hold counters that step
                    // by 4 and 24.
                    c.V0 = 0x1E0000u;
                    c.V0 = c.V0 | 0x6FDEu;
                    c.S4 = 0u;
                    c.T5 = 0xFF9F0000u;
                    c.T5 = c.T5 | 0xFFFFu;
                    c.T2 = 0x2000000u;
                    c.T2 = c.T2 | 0x4670u;
                    c.T3 = 0x2800000u;
                    c.T3 = c.T3 | 0x8080u;
                    c.T4 = 0xBCu;
                    m.WriteU32(c.S0 + 20u, c.V0);
                    m.WriteU32(c.SP + 812u, c.T5);
                    c.T5 = 0x40u;
                    c.FP = 0x28u;
                    c.S7 = 0x4Cu;
                    c.S3 = c.S1;
                    c.S1 = 0x4Fu;
                    c.S6 = 0x3Cu;
                    c.S5 = 0x48u;
                    m.WriteU32(c.SP + 816u, c.T2);
                    m.WriteU32(c.SP + 820u, c.T3);
                    m.WriteU32(c.SP + 840u, c.T4);
                    m.WriteU32(c.SP + 844u, c.T5);
                    // Six passes, i = 0..5. S6 starts at 0x3C, S7 at 0x4C and FP at 0x28, each
                    // stepping by 4. S1 starts at 0x4F, S5 at 0x48 and SP+844 at 0x40, each
                    // stepping by 24. S3 walks the global block 8 bytes per pass. Example for i =
                    // 2: the first text call gets A2 = 0x44 and A3 = 0x7F.
                    while (true)
                    {
                        c.V0 = (uint)(((int)c.S4 < 6) ? 1 : 0);
                        c.A0 = c.S0;
                        if (c.V0 == 0u) break;
                        c.A1 = c.SP + 88u;
                        c.A2 = c.S6;
                        c.V1 = m.ReadU32(c.S0 + 12u);
                        c.T2 = m.ReadU32(c.SP + 816u);
                        // Builds a one-character string at SP+88: the byte 49+i followed by a zero
                        // terminator.
                        c.V0 = c.S4 + 49u;
                        m.WriteU8(c.SP + 88u, (byte)c.V0);
                        m.WriteU8(c.SP + 89u, (byte)0u);
                        m.WriteU32(c.S0 + 20u, c.T2);
                        c.T3 = m.ReadU32(c.SP + 812u);
                        c.A3 = c.S1;
                        // The mask clears bits 21 and 22 of local+12. This is done before each of
                        // the two 0x8006AC90 calls in the pass.
                        c.V1 = c.V1 & c.T3;
                        m.WriteU32(c.S0 + 12u, c.V1);
                        c.T4 = 0xFFFFFFFFu;
                        // SP+16 is the fifth-argument slot. It holds -1 for both calls in the loop
                        // and 1 for the call after the loop.
                        m.WriteU32(c.SP + 16u, c.T4);
                        c.RA = 0x8001505Cu;
                        Dispatcher.Call(c, m, 0x8006AC90u);
                        c.T5 = m.ReadU32(c.SP + 820u);
                        c.V0 = m.ReadU32(c.S0 + 12u);
                        m.WriteU32(c.S0 + 20u, c.T5);
                        c.T2 = m.ReadU32(c.SP + 812u);
                        c.S6 = c.S6 + 4u;
                        c.V0 = c.V0 & c.T2;
                        m.WriteU32(c.S0 + 12u, c.V0);
                        c.A0 = m.ReadU32(c.S3 + 80u);
                        c.S4 = c.S4 + 1u;
                        c.RA = 0x80015084u;
                        // Passes the word at global base+80+8i in A0. The V0 result becomes the A1
                        // string pointer of the second 0x8006AC90 call. That call uses A2 = S7 and
                        // the same A3 as the first call, because S1 is advanced only afterwards.
                        Dispatcher.Call(c, m, 0x80060AE8u);
                        c.A0 = c.S0;
                        c.A1 = c.V0;
                        c.A2 = c.S7;
                        c.A3 = c.S1;
                        c.T3 = 0xFFFFFFFFu;
                        m.WriteU32(c.SP + 16u, c.T3);
                        c.RA = 0x800150A0u;
                        Dispatcher.Call(c, m, 0x8006AC90u);
                        c.A0 = c.S2;
                        c.A1 = c.SP + 152u;
                        c.A2 = 128u;
                        // Builds a record at SP+152: halfwords FP, the halfword at SP+844, 16 and
                        // 16, then a word taken from the halfword at global base+84+8i. That
                        // halfword is read before S3 advances.
                        m.WriteU16(c.SP + 152u, (ushort)c.FP);
                        c.FP = c.FP + 4u;
                        c.S7 = c.S7 + 4u;
                        c.T2 = 16u;
                        c.T3 = c.T2;
                        c.T4 = (uint)m.ReadU16(c.SP + 844u);
                        c.T5 = m.ReadU32(c.SP + 844u);
                        c.S1 = c.S1 + 24u;
                        m.WriteU16(c.SP + 156u, (ushort)c.T2);
                        m.WriteU16(c.SP + 158u, (ushort)c.T3);
                        c.T5 = c.T5 + 24u;
                        m.WriteU16(c.SP + 154u, (ushort)c.T4);
                        m.WriteU32(c.SP + 844u, c.T5);
                        c.V0 = (uint)m.ReadU16(c.S3 + 84u);
                        c.S3 = c.S3 + 8u;
                        m.WriteU32(c.SP + 160u, c.V0);
                        c.RA = 0x800150F0u;
                        Dispatcher.Call(c, m, 0x8006BB08u);
                        c.A0 = c.S2;
                        c.A1 = 512u;
                        c.RA = 0x800150FCu;
                        // The 0x8007DA44 calls on S2, with A1 = 512 before and A1 = 0 after,
                        // bracket the 0x800683FC call.
                        Dispatcher.Call(c, m, 0x8007DA44u);
                        c.V1 = 0x2BF0000u;
                        c.V1 = c.V1 | 0x622Cu;
                        c.A0 = c.S2;
                        c.A1 = c.SP + 72u;
                        c.A2 = 32u;
                        c.V0 = 0x130u;
                        // Builds a record at SP+72: word 0x02BF622C, then halfwords from SP+840,
                        // S5, 0x130 and 0x16.
                        m.WriteU16(c.SP + 80u, (ushort)c.V0);
                        c.V0 = 0x16u;
                        c.T4 = (uint)m.ReadU16(c.SP + 840u);
                        m.WriteU16(c.SP + 82u, (ushort)c.V0);
                        m.WriteU16(c.SP + 78u, (ushort)c.S5);
                        m.WriteU32(c.SP + 72u, c.V1);
                        m.WriteU16(c.SP + 76u, (ushort)c.T4);
                        c.RA = 0x80015134u;
                        Dispatcher.Call(c, m, 0x800683FCu);
                        c.A0 = c.S2;
                        c.A1 = 0u;
                        c.RA = 0x80015140u;
                        Dispatcher.Call(c, m, 0x8007DA44u);
                        c.T5 = m.ReadU32(c.SP + 840u);
                        c.S5 = c.S5 + 24u;
                        c.T5 = c.T5 + 4u;
                        m.WriteU32(c.SP + 840u, c.T5);
                        Irq.Poll(c, m);
                    }
                    // Reloads A0 = S2 for the call at the join. Paths that skip the block reach
                    // that call with A0 = S2 from the earlier assignment.
                    c.A0 = c.S2;
                }
            }
            c.A1 = 128u;
            c.RA = 0x80015160u;
            // 0x8007D024(S2, 128) returns a pointer in V0. Four halfwords are written through it:
            // +0 = 0, +2 = 50, +4 = 320, +6 = 2.
            Dispatcher.Call(c, m, 0x8007D024u);
            c.V1 = c.V0;
            c.A0 = c.SP + 32u;
            c.A1 = 30u;
            c.V0 = 50u;
            m.WriteU16(c.V1 + 2u, (ushort)c.V0);
            c.V0 = 320u;
            m.WriteU16(c.V1 + 4u, (ushort)c.V0);
            c.V0 = 2u;
            m.WriteU16(c.V1 + 0u, (ushort)0u);
            m.WriteU16(c.V1 + 6u, (ushort)c.V0);
            c.RA = 0x8001518Cu;
            // The local structure is set up again with 30 and passed to 0x8007DA80 before the
            // single text call below.
            Dispatcher.Call(c, m, 0x8006AC68u);
            c.A0 = c.SP + 32u;
            c.A1 = 0x80130000u;
            c.A1 = c.A1 - 26592u;
            c.RA = 0x8001519Cu;
            Dispatcher.Call(c, m, 0x8007DA80u);
            c.V1 = 0xA0000u;
            c.V1 = c.V1 | 0x376Fu;
            c.V0 = 0x80100000u;
            // A1 starts at 0x800F86E5 and is adjusted by the mode at base+10. Mode 6 adds 19, plus
            // 17 more when the halfword at base+8 is nonzero. Mode 0 subtracts 392. Every other
            // value keeps the base. Example: mode 6 with base+8 nonzero gives base+36.
            c.A1 = c.V0 - 31003u;
            c.V0 = 0x801C0000u;
            c.A0 = c.V0 + 12784u;
            m.WriteU32(c.SP + 52u, c.V1);
            c.V1 = (uint)(short)m.ReadU16(c.A0 + 10u);
            c.V0 = 4u;
            if (c.V1 != c.V0)
            {
                // The comparison is signed, so negative modes fall into this branch and keep the
                // base unless the mode is 0.
                c.V0 = (uint)((int)c.V1 < 5 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.V0 = 6u;
                    if (c.V1 == c.V0)
                    {
                        c.V0 = (uint)(short)m.ReadU16(c.A0 + 8u);
                        c.A1 = c.A1 + 19u;
                        if (c.V0 != 0u)
                            c.A1 = c.A1 + 17u;
                    }
                }
                else
                {
                    c.A0 = c.SP + 32u;
                    if (c.V1 == 0u)
                        c.A1 = c.A1 - 392u;
                }
            }
            c.A0 = c.SP + 32u;
            c.A2 = 20u;
            c.A3 = 48u;
            c.V0 = 1u;
            // Fifth argument 1, with A2 = 20 and A3 = 48.
            m.WriteU32(c.SP + 16u, c.V0);
            c.RA = 0x8001521Cu;
            Dispatcher.Call(c, m, 0x8006AC90u);
            c.A0 = c.S2;
            c.A1 = 33554432u;
            c.RA = 0x80015228u;
            // 0x8007D024(S2, 0x2000000) returns a pointer that gets 0, 0, 320, 240. 0x8007DA44(S2,
            // 0) follows.
            Dispatcher.Call(c, m, 0x8007D024u);
            c.V1 = c.V0;
            c.A0 = c.S2;
            c.A1 = 0u;
            c.V0 = 320u;
            m.WriteU16(c.V1 + 4u, (ushort)c.V0);
            c.V0 = 240u;
            m.WriteU16(c.V1 + 0u, (ushort)0u);
            m.WriteU16(c.V1 + 2u, (ushort)0u);
            m.WriteU16(c.V1 + 6u, (ushort)c.V0);
            c.RA = 0x80015250u;
            Dispatcher.Call(c, m, 0x8007DA44u);
            c.T2 = 240u;
            c.V0 = 0x801C0000u;
            // 0x801C31FA is the same mode halfword as base+10. A nonzero mode gives one view:
            // record {0, 50, 320, 240} passed with object+344, count 1, S1 = 128. Mode 0 gives two
            // views: {0, 50, 320, 91} with object+344 and {0, 141, 320, 91} with object+360, count
            // 2, SP+824 = 120, S1 = 160.
            c.V0 = (uint)(short)m.ReadU16(c.V0 + 12794u);
            c.S1 = 128u;
            m.WriteU32(c.SP + 824u, c.T2);
            if (c.V0 != 0u)
            {
                c.A1 = c.SP + 64u;
                c.V0 = 50u;
                c.T2 = 320u;
                c.T5 = m.ReadU32(c.SP + 888u);
                c.T3 = (uint)m.ReadU16(c.SP + 824u);
                m.WriteU16(c.SP + 64u, (ushort)0u);
                m.WriteU16(c.SP + 66u, (ushort)c.V0);
                m.WriteU16(c.SP + 68u, (ushort)c.T2);
                c.A0 = c.T5 + 344u;
                m.WriteU16(c.SP + 70u, (ushort)c.T3);
                c.RA = 0x80015304u;
                Dispatcher.Call(c, m, 0x8008034Cu);
                c.T4 = 1u;
                m.WriteU32(c.SP + 808u, c.T4);
            }
            else
            {
                c.S1 = c.SP + 64u;
                c.A1 = c.S1;
                c.V0 = 50u;
                c.T4 = 320u;
                c.T3 = m.ReadU32(c.SP + 888u);
                c.S0 = 91u;
                m.WriteU16(c.SP + 64u, (ushort)0u);
                m.WriteU16(c.SP + 66u, (ushort)c.V0);
                m.WriteU16(c.SP + 68u, (ushort)c.T4);
                m.WriteU16(c.SP + 70u, (ushort)c.S0);
                c.A0 = c.T3 + 344u;
                c.RA = 0x80015298u;
                Dispatcher.Call(c, m, 0x8008034Cu);
                c.A1 = c.S1;
                c.V0 = 141u;
                c.T5 = m.ReadU32(c.SP + 888u);
                c.T2 = 320u;
                m.WriteU16(c.SP + 64u, (ushort)0u);
                m.WriteU16(c.SP + 66u, (ushort)c.V0);
                m.WriteU16(c.SP + 68u, (ushort)c.T2);
                m.WriteU16(c.SP + 70u, (ushort)c.S0);
                c.A0 = c.T5 + 360u;
                c.RA = 0x800152C0u;
                Dispatcher.Call(c, m, 0x8008034Cu);
                c.T3 = 2u;
                c.T4 = 120u;
                c.S1 = 160u;
                m.WriteU32(c.SP + 808u, c.T3);
                m.WriteU32(c.SP + 824u, c.T4);
            }
            // Fills two 144-byte records at SP+360 and SP+504. Bytes +0..+3 are 1, 0, 0, 1 and +4
            // is 64. Halfword +6 is the upper half of the word at 0x800454D4, and +8 is the
            // halfword at 0x800454DC. Word +12 is 0x800274D4 plus 24576 per record.
            c.A1 = 0u;
            c.A2 = 1u;
            c.A3 = 0x80040000u;
            c.T1 = c.A3 + 21716u;
            c.T0 = 64u;
            c.V0 = 0x80020000u;
            c.A0 = c.V0 + 29908u;
            c.V1 = c.SP + 360u;
            while (true)
            {
                m.WriteU8(c.V1, (byte)c.A2);
                m.WriteU8(c.V1 + 1u, (byte)0u);
                m.WriteU8(c.V1 + 2u, (byte)0u);
                m.WriteU8(c.V1 + 3u, (byte)c.A2);
                m.WriteU32(c.V1 + 12u, c.A0);
                c.V0 = m.ReadU32(c.A3 + 21716u);
                c.A0 = c.A0 + 24576u;
                c.V0 = c.V0 >> 16;
                m.WriteU16(c.V1 + 6u, (ushort)c.V0);
                c.V0 = (uint)m.ReadU16(c.T1 + 8u);
                c.A1 = c.A1 + 1u;
                m.WriteU8(c.V1 + 4u, (byte)c.T0);
                m.WriteU16(c.V1 + 8u, (ushort)c.V0);
                c.V0 = (uint)(((int)c.A1 < 2) ? 1 : 0);
                if (c.V0 == 0u) break;
                c.V1 = c.V1 + 144u;
                Irq.Poll(c, m);
            }
            c.V1 = c.V1 + 144u;
            c.T5 = 320u;
            c.V0 = c.T5 >> 1;
            // Stores SP+828 = 160*S1 and SP+832 = (SP+824/2)*S1. Both are divided by 128 in the
            // loop. Example with one view: 20480 and 15360 give 160 and 120. With two views: 25600
            // and 9600 give 200 and 75.
            long _mult4 = (long)(int)c.V0 * (long)(int)c.S1;
            c.LO = (uint)_mult4;
            c.HI = (uint)(_mult4 >> 32);
            c.S4 = 0u;
            c.S3 = c.SP + 168u;
            c.S6 = c.SP + 328u;
            c.S0 = c.SP + 360u;
            c.T3 = m.ReadU32(c.SP + 888u);
            c.T4 = m.ReadU32(c.SP + 824u);
            c.S7 = c.S4;
            // SP+648 gets the same layout as a record's first 16 bytes: byte +0 = 1, +1..+4 zero,
            // halfwords +6 and +8 from the same globals, and word +12 = 0x80123820. Its +16..+47
            // bytes, at SP+664..695, are refreshed on each pass.
            m.WriteU8(c.SP + 649u, (byte)0u);
            m.WriteU8(c.SP + 650u, (byte)0u);
            m.WriteU8(c.SP + 651u, (byte)0u);
            m.WriteU8(c.SP + 652u, (byte)0u);
            c.T2 = c.LO;
            c.S5 = c.T3;
            c.V0 = c.T4 >> 1;
            long _mult6 = (long)(int)c.V0 * (long)(int)c.S1;
            c.LO = (uint)_mult6;
            c.HI = (uint)(_mult6 >> 32);
            c.V0 = 1u;
            m.WriteU8(c.SP + 648u, (byte)c.V0);
            c.V0 = 0x80120000u;
            c.V0 = c.V0 + 14368u;
            m.WriteU32(c.SP + 660u, c.V0);
            c.V0 = 0x80040000u;
            c.V1 = c.V0 + 21716u;
            c.V0 = m.ReadU32(c.V0 + 21716u);
            c.FP = c.T3;
            m.WriteU32(c.SP + 836u, c.T3);
            m.WriteU32(c.SP + 828u, c.T2);
            c.T2 = c.LO;
            m.WriteU32(c.SP + 832u, c.T2);
            c.V1 = (uint)m.ReadU16(c.V1 + 8u);
            c.V0 = c.V0 >> 16;
            m.WriteU16(c.SP + 654u, (ushort)c.V0);
            m.WriteU16(c.SP + 656u, (ushort)c.V1);
            // One pass per view, using the count at SP+808. Pass i builds record {0, 120i, 320,
            // SP+824} at SP+168. S5, FP and SP+836 step through the object's arrays: halfwords at
            // +420/+424, words at +412, and words at +352 with stride 16. S0 walks the records.
            while (true)
            {
                c.T3 = m.ReadU32(c.SP + 808u);
                c.V0 = (uint)(((int)c.S4 < (int)c.T3) ? 1 : 0);
                c.T4 = 320u;
                if (c.V0 == 0u) break;
                c.T5 = (uint)m.ReadU16(c.SP + 824u);
                c.V1 = m.ReadU32(c.SP + 828u);
                m.WriteU16(c.SP + 168u, (ushort)0u);
                m.WriteU16(c.SP + 170u, (ushort)c.S7);
                m.WriteU16(c.SP + 172u, (ushort)c.T4);
                m.WriteU16(c.SP + 174u, (ushort)c.T5);
                c.A3 = (uint)(short)m.ReadU16(c.S5 + 420u);
                c.V0 = (uint)(short)m.ReadU16(c.S5 + 424u);
                c.S1 = c.S0 + 16u;
                c.A0 = c.S3;
                m.WriteU32(c.SP + 16u, c.V0);
                // Adding 127 to a negative value before the arithmetic shift makes >>7 round
                // toward zero, like dividing by 128.
                if ((int)c.V1 < 0)
                    c.V1 = c.V1 + 127u;
                c.V0 = (uint)((int)c.V1 >> 7);
                c.A1 = c.S1;
                m.WriteU32(c.SP + 20u, c.V0);
                c.V0 = m.ReadU32(c.SP + 832u);
                c.S5 = c.S5 + 2u;
                if ((int)c.V0 < 0)
                    c.V0 = c.V0 + 127u;
                c.V0 = (uint)((int)c.V0 >> 7);
                c.S7 = c.S7 + 120u;
                m.WriteU32(c.SP + 24u, c.V0);
                c.A2 = m.ReadU32(c.FP + 412u);
                c.FP = c.FP + 4u;
                c.RA = 0x8001547Cu;
                // Arguments to 0x80014BE0: A0 = the SP+168 record, A1 = record+16, A2 = the word
                // at object+412+4i, A3 = the signed halfword at +420+2i. The stack slots hold the
                // signed halfword at +424+2i and the two scaled values.
                Dispatcher.Call(c, m, 0x80014BE0u);
                // Snapshots record+16..+47 into SP+664 before the changes below alter it.
                c.T2 = m.ReadU32(c.S0 + 16u);
                c.T3 = m.ReadU32(c.S0 + 20u);
                c.T4 = m.ReadU32(c.S0 + 24u);
                c.T5 = m.ReadU32(c.S0 + 28u);
                m.WriteU32(c.SP + 664u, c.T2);
                m.WriteU32(c.SP + 668u, c.T3);
                m.WriteU32(c.SP + 672u, c.T4);
                m.WriteU32(c.SP + 676u, c.T5);
                c.T2 = m.ReadU32(c.S0 + 32u);
                c.T3 = m.ReadU32(c.S0 + 36u);
                c.T4 = m.ReadU32(c.S0 + 40u);
                c.T5 = m.ReadU32(c.S0 + 44u);
                m.WriteU32(c.SP + 680u, c.T2);
                m.WriteU32(c.SP + 684u, c.T3);
                m.WriteU32(c.SP + 688u, c.T4);
                m.WriteU32(c.SP + 692u, c.T5);
                c.T2 = m.ReadU32(c.SP + 836u);
                c.S2 = m.ReadU32(c.T2 + 352u);
                c.A0 = c.S6;
                c.RA = 0x800154D0u;
                Dispatcher.Call(c, m, 0x8007AF60u);
                c.A0 = c.S3;
                c.A1 = c.S6;
                c.A3 = 16u;
                c.A2 = c.S2;
                c.RA = 0x800154E4u;
                // 0x8007AF60 on SP+328, then 0x8007B374(SP+168, SP+328, S2, 16). The same pair is
                // repeated later with S2+256.
                Dispatcher.Call(c, m, 0x8007B374u);
                c.A0 = m.ReadU32(c.S0 + 12u);
                c.S4 = c.S4 + 1u;
                c.RA = 0x800154F0u;
                // The word at record+12 goes in. The V0 result becomes the middle of the three
                // words {0, V0, 0} at SP+792, which 0x8007B050 applies to record+16.
                Dispatcher.Call(c, m, 0x80061544u);
                c.A0 = c.S1;
                m.WriteU32(c.SP + 792u, 0u);
                m.WriteU32(c.SP + 796u, c.V0);
                m.WriteU32(c.SP + 800u, 0u);
                c.A1 = c.SP + 792u;
                c.RA = 0x80015508u;
                Dispatcher.Call(c, m, 0x8007B050u);
                c.A0 = c.S0;
                c.RA = 0x80015510u;
                Dispatcher.Call(c, m, 0x80061490u);
                c.T3 = m.ReadU32(c.S0 + 16u);
                c.T4 = m.ReadU32(c.S0 + 20u);
                c.T5 = m.ReadU32(c.S0 + 24u);
                c.T2 = m.ReadU32(c.S0 + 28u);
                // After 0x80061490, copies record+16..+47 to record+112..+143. The copy is then
                // given the negated triple {0, -V0, 0}.
                m.WriteU32(c.S0 + 112u, c.T3);
                m.WriteU32(c.S0 + 116u, c.T4);
                m.WriteU32(c.S0 + 120u, c.T5);
                m.WriteU32(c.S0 + 124u, c.T2);
                c.T3 = m.ReadU32(c.S0 + 32u);
                c.T4 = m.ReadU32(c.S0 + 36u);
                c.T5 = m.ReadU32(c.S0 + 40u);
                c.T2 = m.ReadU32(c.S0 + 44u);
                m.WriteU32(c.S0 + 128u, c.T3);
                m.WriteU32(c.S0 + 132u, c.T4);
                m.WriteU32(c.S0 + 136u, c.T5);
                m.WriteU32(c.S0 + 140u, c.T2);
                c.T3 = m.ReadU32(c.SP + 836u);
                c.A0 = m.ReadU32(c.S0 + 12u);
                c.T3 = c.T3 + 16u;
                m.WriteU32(c.SP + 836u, c.T3);
                c.RA = 0x80015564u;
                Dispatcher.Call(c, m, 0x80061544u);
                c.A0 = c.S0 + 112u;
                c.V0 = 0u - c.V0;
                m.WriteU32(c.SP + 792u, 0u);
                m.WriteU32(c.SP + 796u, c.V0);
                m.WriteU32(c.SP + 800u, 0u);
                c.A1 = c.SP + 792u;
                c.RA = 0x80015580u;
                Dispatcher.Call(c, m, 0x8007B050u);
                c.A0 = c.S3;
                c.A1 = c.S0;
                c.A2 = 0u;
                c.RA = 0x80015590u;
                Dispatcher.Call(c, m, 0x80067444u);
                c.A0 = c.S6;
                c.RA = 0x80015598u;
                Dispatcher.Call(c, m, 0x8007AF60u);
                c.A0 = c.S3;
                c.A1 = c.S6;
                c.A2 = c.S2 + 256u;
                c.A3 = 16u;
                c.RA = 0x800155ACu;
                Dispatcher.Call(c, m, 0x8007B374u);
                c.A0 = c.S3;
                c.A1 = c.SP + 648u;
                c.RA = 0x800155B8u;
                // Passes the SP+168 record and SP+648 to 0x80014708, then S0 moves to the next
                // 144-byte record.
                Dispatcher.Call(c, m, 0x80014708u);
                c.S0 = c.S0 + 144u;
                Irq.Poll(c, m);
            }
            // Both outer branches join with A0 = the word at object+400 and A1 = 1310720 | 0xA00 =
            // 0x140A00.
            c.T4 = m.ReadU32(c.SP + 888u);
            c.A0 = m.ReadU32(c.T4 + 400u);
            c.A1 = 1310720u;
        }
        else
        {
            c.A0 = c.SP + 32u;
            c.A0 = m.ReadU32(c.T2 + 400u);
            c.A1 = 1310720u;
        }
        c.A1 = c.A1 | 0xA00u;
        c.RA = 0x800155D4u;
        // The returned pointer gets halfwords 0, 0, 320, 240 at +0, +2, +4, +6.
        Dispatcher.Call(c, m, 0x8007D024u);
        c.V1 = c.V0;
        c.V0 = 320u;
        m.WriteU16(c.V1 + 4u, (ushort)c.V0);
        c.V0 = 240u;
        m.WriteU16(c.V1 + 0u, (ushort)0u);
        m.WriteU16(c.V1 + 2u, (ushort)0u);
        m.WriteU16(c.V1 + 6u, (ushort)c.V0);
        // Restores the saved registers and releases the 888-byte frame.
        c.RA = m.ReadU32(c.SP + 884u);
        c.FP = m.ReadU32(c.SP + 880u);
        c.S7 = m.ReadU32(c.SP + 876u);
        c.S6 = m.ReadU32(c.SP + 872u);
        c.S5 = m.ReadU32(c.SP + 868u);
        c.S4 = m.ReadU32(c.SP + 864u);
        c.S3 = m.ReadU32(c.SP + 860u);
        c.S2 = m.ReadU32(c.SP + 856u);
        c.S1 = m.ReadU32(c.SP + 852u);
        c.S0 = m.ReadU32(c.SP + 848u);
        c.SP = c.SP + 888u;
        return;
    }

    // MIPS: 0x80015620
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80015620(CpuContext c, IMemory m)
    {
        c.V0 = 0x801C0000u;
        // Tests the word at 0x801C31E0. Zero runs the setup pair; nonzero skips it.
        c.V1 = m.ReadU32(c.V0 + 12768u);
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.V0 + 12768u;
        m.WriteU32(c.SP + 20u, c.RA);
        if (c.V1 == 0u)
        {
            c.RA = 0x80015644u;
            Dispatcher.Call(c, m, 0x80080038u);
            c.A1 = 0x80020000u;
            c.A2 = 0x801F0000u;
            c.A0 = c.S0;
            c.A1 = c.A1 + 28756u;
            c.A2 = c.A2 + 3296u;
            c.RA = 0x8001565Cu;
            // 0x80085B3C receives A0 = 0x801C31E0, A1 = 0x80027054, A2 = 0x801F0CE0.
            Dispatcher.Call(c, m, 0x80085B3Cu);
        }
        // Returns 0x801C31E0 in V0 on both paths. The setup runs again on any later call while
        // that word still reads zero.
        c.V0 = c.S0;
        c.RA = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    // MIPS: 0x80015670
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80015670(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 24u, c.S2);
        // S2 keeps the object pointer across all calls. S0 and S1 serve as loop counters and
        // offsets.
        c.S2 = c.A0;
        m.WriteU32(c.SP + 28u, c.RA);
        m.WriteU32(c.SP + 20u, c.S1);
        m.WriteU32(c.SP + 16u, c.S0);
        c.RA = 0x8001568Cu;
        Dispatcher.Call(c, m, 0x80080C94u);
        // If the pending byte at object+112 is nonzero, the guest function whose address is at
        // +116 is called with A0 = the word at +120, A1 = 1 and A2 = 0. The low byte of its V0 is
        // stored back at +112: 0 frees the slot, and nonzero keeps the call pending for the next
        // invocation.
        c.V0 = (uint)(sbyte)m.ReadU8(c.S2 + 112u);
        c.A1 = 1u;
        if (c.V0 != 0u)
        {
            c.A0 = m.ReadU32(c.S2 + 120u);
            c.V0 = m.ReadU32(c.S2 + 116u);
            c.A2 = 0u;
            c.RA = 0x800156B0u;
            Dispatcher.Call(c, m, c.V0);
            m.WriteU8(c.S2 + 112u, (byte)c.V0);
        }
        c.V0 = 0x800B0000u;
        c.A0 = m.ReadU32(c.V0 - 29348u);
        c.S0 = 0u;
        c.RA = 0x800156C4u;
        // A0 = the word at 0x800A8D5C.
        Dispatcher.Call(c, m, 0x8006ECACu);
        c.S1 = c.S2;
        // Two pointers, at object+552 and +556. Each one whose signed byte at +33 is nonzero is
        // passed in A0 to 0x80015E5C.
        while (true)
        {
            c.V0 = (uint)(((int)c.S0 < 2) ? 1 : 0);
            if (c.V0 == 0u) break;
            c.A0 = m.ReadU32(c.S1 + 552u);
            c.V0 = (uint)(sbyte)m.ReadU8(c.A0 + 33u);
            if (c.V0 != 0u)
            {
                c.RA = 0x800156F4u;
                Dispatcher.Call(c, m, 0x80015E5Cu);
            }
            c.S1 = c.S1 + 4u;
            c.S0 = c.S0 + 1u;
            Irq.Poll(c, m);
        }
        c.S0 = 0u;
        c.S1 = 572u;
        // Two 44-byte entries, at object+572 and +616. Only the entry whose index equals bit 0 of
        // the word at +540 goes to 0x80016DE4, with A1 = the word at +568. Example: bit 0 = 1
        // selects only +616.
        while (true)
        {
            c.V0 = m.ReadU32(c.S2 + 540u);
            c.V0 = c.V0 & 0x1u;
            if (c.V0 == c.S0)
            {
                c.A1 = m.ReadU32(c.S2 + 568u);
                c.A0 = c.S2 + c.S1;
                c.RA = 0x80015728u;
                Dispatcher.Call(c, m, 0x80016DE4u);
            }
            c.S0 = c.S0 + 1u;
            c.V0 = (uint)(((int)c.S0 < 2) ? 1 : 0);
            if (c.V0 == 0u) break;
            c.S1 = c.S1 + 44u;
            Irq.Poll(c, m);
        }
        c.RA = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    // MIPS: 0x80015750
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80015750(CpuContext c, IMemory m)
    {
        // A busy slot (byte +112 nonzero) returns 0 in V0 and leaves +116 and +120 unchanged.
        c.V0 = (uint)(sbyte)m.ReadU8(c.A0 + 112u);
        if (c.V0 != 0u)
        {
            c.V0 = 0u;
            return;
        }
        // Otherwise marks the slot busy, stores A1 (a guest function address) at +116 and A2 (its
        // argument) at +120, and returns 1 in V0.
        c.V0 = 1u;
        c.V1 = c.V0;
        m.WriteU8(c.A0 + 112u, (byte)c.V1);
        m.WriteU32(c.A0 + 116u, c.A1);
        m.WriteU32(c.A0 + 120u, c.A2);
    }
}
