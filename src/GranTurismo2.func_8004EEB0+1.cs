/*
 * Both methods work on a CpuContext of registers and an IMemory: arguments arrive in A0–A3,
 * results leave in V0, and callee-saved registers are kept in a stack frame below SP.
 * func_8004EEB0 does several things in turn. It updates counters in a structure reached through a
 * global pointer and calls a pair of routines whose signed result code picks the branch. Depending
 * on that code it may step a wrapping 0–9 selection, call a follow-up handler, and refresh several
 * blocks before returning 0 or 1 in V0. func_8004F408 gets an address from one routine, passes it
 * with its own first argument to another, and fills four halfwords at the pointer that call
 * returns. All other routines are reached through Dispatcher.Call with fixed targets, after RA is
 * set to the return address.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Builds a 56-byte frame that saves RA, FP and S0–S7, and spills A0 to SP+56 so its low
    /// halfword and full word can both be read later. S7 marks that the refresh at L9 must run, and
    /// S6 holds the return value. Both start at 0 and are set to 1 on exactly the same paths, so V0
    /// ends as 0 or 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004EEB0(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 56u;
        m.WriteU32(c.SP + 44u, c.S7);
        c.S7 = 0u;
        c.V0 = 2149384192u;
        m.WriteU32(c.SP + 40u, c.S6);
        c.S6 = c.S7;
        c.V1 = 2149384192u;
        c.V1 = c.V1 - 26400u;
        m.WriteU32(c.SP + 32u, c.S4);
        // S4 is a structure read from a fixed global. S3 is the sub-structure it points to at
        // +456. S5 starts as the block at S4+424, which later calls receive as input.
        c.S4 = m.ReadU32(c.V0 - 28508u);
        c.V0 = 49020u;
        c.V1 = c.V1 + c.V0;
        m.WriteU32(c.SP + 52u, c.RA);
        m.WriteU32(c.SP + 48u, c.FP);
        m.WriteU32(c.SP + 36u, c.S5);
        m.WriteU32(c.SP + 28u, c.S3);
        m.WriteU32(c.SP + 24u, c.S2);
        m.WriteU32(c.SP + 20u, c.S1);
        m.WriteU32(c.SP + 16u, c.S0);
        m.WriteU32(c.SP + 56u, c.A0);
        c.S3 = m.ReadU32(c.S4 + 456u);
        // FP keeps a global byte so both later calls to the selection routine can pass it in A0.
        c.FP = (uint)m.ReadU8(c.V1 + 11u);
        // The halfword at S3+22 counts up and wraps: a sign-extended result of 46 or more is
        // stored back as 0, so 45 becomes 46 and then 0.
        c.V0 = (uint)m.ReadU16(c.S3 + 22u);
        c.V0 = c.V0 + 1u;
        m.WriteU16(c.S3 + 22u, (ushort)c.V0);
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V0 = (uint)((int)c.V0 < 46 ? 1 : 0);
        if (c.V0 != 0u) {
            c.S5 = c.S4 + 424u;
        }
        else {
            c.S5 = c.S4 + 424u;
            m.WriteU16(c.S3 + 22u, (ushort)0);
        }
        c.A2 = (uint)m.ReadU16(c.SP + 56u);
        // S3+20 is a signed countdown: only a positive value is decremented, and the shift test is
        // zero only when the new value is 0. The block below therefore runs once, on the step from
        // 1 to 0.
        c.V0 = (uint)(short)m.ReadU16(c.S3 + 20u);
        c.V1 = (uint)m.ReadU16(c.S3 + 20u);
        if ((int)c.V0 <= 0) {
            m.WriteU16(c.S3 + 24u, (ushort)c.A2);
        }
        else {
            m.WriteU16(c.S3 + 24u, (ushort)c.A2);
            c.V0 = c.V1 - 1u;
            m.WriteU16(c.S3 + 20u, (ushort)c.V0);
            c.V0 = c.V0 << 16;
            if (c.V0 != 0u) {
                c.S1 = 2149384192u;
                goto L0;
            }
            c.S1 = 2149384192u;
            c.S0 = 2147876864u;
            c.S0 = c.S0 - 19556u;
            c.A0 = c.S0;
            c.RA = 2147807080u;
            Dispatcher.Call(c, m, 2147929712u);
            c.A1 = uint.MaxValue;
            c.S2 = 2149384192u;
            c.S1 = m.ReadU32(c.S2 - 28512u);
            c.V0 = c.A1;
            m.WriteU16(c.S0 + 28u, (ushort)c.V0);
            // Each of the blocks at base+1048 and base+1128 has its +24 halfword cleared. The
            // block 28 bytes further on is then passed with A1 = -1, and the +76 halfword is
            // cleared after the call.
            c.A0 = c.S1 + 1076u;
            c.S1 = c.S1 + 1048u;
            m.WriteU16(c.S1 + 24u, (ushort)0);
            c.RA = 2147807116u;
            Dispatcher.Call(c, m, 2147927216u);
            c.S0 = m.ReadU32(c.S2 - 28512u);
            c.A1 = uint.MaxValue;
            m.WriteU16(c.S1 + 76u, (ushort)0);
            c.A0 = c.S0 + 1156u;
            c.S0 = c.S0 + 1128u;
            m.WriteU16(c.S0 + 24u, (ushort)0);
            c.RA = 2147807144u;
            Dispatcher.Call(c, m, 2147927216u);
            m.WriteU16(c.S0 + 76u, (ushort)0);
        }
        c.S1 = 2149384192u;
        L0:
        c.A0 = m.ReadU32(c.S1 - 28512u);
        c.V0 = (uint)(short)m.ReadU16(c.A0 + 1308u);
        c.V1 = (uint)m.ReadU16(c.A0 + 1308u);
        if ((int)c.V0 <= 0) {
            c.V0 = c.V1 - 1u;
        }
        else {
            c.V0 = c.V1 - 1u;
            m.WriteU16(c.A0 + 1308u, (ushort)c.V0);
            c.A0 = m.ReadU32(c.S1 - 28512u);
        }
        // These four calls run on every pass: two on base+1212 and base+1280, and two on base+1048
        // and base+1128.
        c.A0 = c.A0 + 1212u;
        c.RA = 2147807192u;
        Dispatcher.Call(c, m, 2147925604u);
        c.A0 = m.ReadU32(c.S1 - 28512u);
        c.A0 = c.A0 + 1280u;
        c.RA = 2147807204u;
        Dispatcher.Call(c, m, 2147925604u);
        c.A0 = m.ReadU32(c.S1 - 28512u);
        c.A0 = c.A0 + 1048u;
        c.RA = 2147807216u;
        Dispatcher.Call(c, m, 2147782164u);
        c.A0 = m.ReadU32(c.S1 - 28512u);
        c.A0 = c.A0 + 1128u;
        c.RA = 2147807228u;
        Dispatcher.Call(c, m, 2147782164u);
        // A zero argument word nulls S5, so the routines below receive a null input pointer and
        // the selection step at L2 is skipped.
        c.A2 = m.ReadU32(c.SP + 56u);
        if (c.A2 == 0u) {
            c.S5 = 0u;
        }
        // The halfword at S3+26 selects the call order. When it is 1, the fixed-address routine
        // gets A1=0 first, and the base+236 routine then takes S5 and returns the code. Otherwise
        // the base+236 routine goes first, and the fixed-address routine takes S5 and returns the
        // code.
        c.V1 = (uint)(short)m.ReadU16(c.S3 + 26u);
        c.V0 = 1u;
        if (c.V1 != c.V0) {
            c.A1 = 0u;
        }
        else {
            c.A1 = 0u;
            c.A0 = 2147876864u;
            c.A0 = c.A0 - 19556u;
            c.A1 = 0u;
            c.RA = 2147807280u;
            Dispatcher.Call(c, m, 2147930052u);
            c.A0 = m.ReadU32(c.S1 - 28512u);
            c.A1 = c.S5;
            c.A0 = c.A0 + 236u;
            c.RA = 2147807296u;
            Dispatcher.Call(c, m, 2147935292u);
            // In mode 1, codes -3 and -2 end here with S7 still 0. Code -1 calls with A0=2 and
            // resets the mode to 0. Any code below -3, or zero and above, goes to L1 with A0=3.
            c.S0 = c.V0;
            c.V0 = (uint)((int)c.S0 < -3 ? 1 : 0);
            if (c.V0 != 0u) {
                c.V0 = (uint)((int)c.S0 < -1 ? 1 : 0);
            }
            else {
                c.V0 = (uint)((int)c.S0 < -1 ? 1 : 0);
                if (c.V0 != 0u) {
                    c.V0 = uint.MaxValue;
                    goto L9;
                }
                c.V0 = uint.MaxValue;
                if (c.S0 != c.V0) {
                    c.A0 = 3u;
                    goto L1;
                }
                c.A0 = 3u;
                c.A0 = 2u;
                c.RA = 2147807336u;
                Dispatcher.Call(c, m, 2147878976u);
                m.WriteU16(c.S3 + 26u, (ushort)0);
                goto L9;
            }
            c.A0 = 3u;
            L1:
            c.V0 = 2149384192u;
            c.V0 = c.V0 - 26400u;
            c.V1 = 49112u;
            c.V1 = c.V0 + c.V1;
            // L1 stores the code's low byte in two global slots, sets S7, clears S3+24, writes 1
            // to S4+124, and reaches the handler call at L7.
            m.WriteU8(c.V1 + 143u, (byte)c.S0);
            m.WriteU8(c.V0 + 31886u, (byte)c.S0);
            c.RA = 2147807376u;
            Dispatcher.Call(c, m, 2147878976u);
            c.S7 = 1u;
            c.A0 = c.S4;
            c.A1 = 2147876864u;
            c.A1 = c.A1 - 19416u;
            m.WriteU16(c.S3 + 24u, (ushort)0);
            m.WriteU8(c.A0 + 124u, (byte)c.S7);
            goto L7;
        }
        c.A0 = m.ReadU32(c.S1 - 28512u);
        c.A0 = c.A0 + 236u;
        c.RA = 2147807416u;
        Dispatcher.Call(c, m, 2147935292u);
        c.V0 = 2147876864u;
        c.S2 = c.V0 - 19556u;
        c.A0 = c.S2;
        c.A1 = c.S5;
        c.RA = 2147807436u;
        Dispatcher.Call(c, m, 2147930052u);
        // Outside mode 1, code -3 calls with A0=6 and -2 goes to L2. Codes -1 and -4 go to L3, and
        // every other code goes to L4. For example, -5 fails both the -3 and -4 tests and lands in
        // L4.
        c.S0 = c.V0;
        c.V0 = 4294967293u;
        if (c.S0 == c.V0) {
            c.V0 = (uint)((int)c.S0 < -2 ? 1 : 0);
        }
        else {
            c.V0 = (uint)((int)c.S0 < -2 ? 1 : 0);
            if (c.V0 == 0u) {
                c.V0 = 4294967292u;
            }
            else {
                c.V0 = 4294967292u;
                if (c.S0 != c.V0) {
                    goto L4;
                }
                goto L3;
            }
            c.V0 = 4294967294u;
            if (c.S0 == c.V0) {
                c.V0 = uint.MaxValue;
                goto L2;
            }
            c.V0 = uint.MaxValue;
            if (c.S0 != c.V0) {
                goto L4;
            }
            goto L3;
        }
        c.A0 = 6u;
        c.RA = 2147807512u;
        Dispatcher.Call(c, m, 2147878976u);
        goto L9;
        L2:
        c.V0 = (uint)(short)m.ReadU16(c.S2 + 6u);
        c.V1 = (uint)(0u < c.S5 ? 1 : 0);
        c.V0 = (uint)(c.V0 < 1u ? 1 : 0);
        c.V0 = c.V0 & c.V1;
        if (c.V0 == 0u) {
            goto L9;
        }
        c.V0 = m.ReadU32(c.S5 + 4u);
        c.V1 = m.ReadU32(c.S5 + 12u);
        c.S0 = c.V0 | c.V1;
        // Bit 4 steps the selection at base+1208 down and bit 8 steps it up, each wrapping within
        // 0..9. So 0 minus 1 becomes 9, and 9 plus 1 gives 10, which is stored as 0. With both
        // bits set both steps run, so 3 goes to 2 and back to 3.
        c.V0 = c.S0 & 4u;
        if (c.V0 == 0u) {
            c.V0 = c.S0 & 8u;
        }
        else {
            c.V0 = c.S0 & 8u;
            c.A0 = 5u;
            c.RA = 2147807580u;
            Dispatcher.Call(c, m, 2147878976u);
            c.V1 = m.ReadU32(c.S1 - 28512u);
            c.V0 = (uint)m.ReadU16(c.V1 + 1208u);
            c.V0 = c.V0 - 1u;
            m.WriteU16(c.V1 + 1208u, (ushort)c.V0);
            c.V0 = c.V0 << 16;
            if ((int)c.V0 >= 0) {
                c.V0 = 9u;
            }
            else {
                c.V0 = 9u;
                m.WriteU16(c.V1 + 1208u, (ushort)c.V0);
            }
            c.V1 = m.ReadU32(c.S1 - 28512u);
            // After each step, base+1308 is set to 8 and FP plus the sign-extended selection go to
            // the same routine.
            c.A0 = c.FP;
            c.A1 = (uint)(short)m.ReadU16(c.V1 + 1208u);
            c.V0 = 8u;
            m.WriteU16(c.V1 + 1308u, (ushort)c.V0);
            c.RA = 2147807644u;
            Dispatcher.Call(c, m, 2147798264u);
            c.V0 = c.S0 & 8u;
        }
        if (c.V0 == 0u) {
            goto L9;
        }
        c.A0 = 5u;
        c.RA = 2147807664u;
        Dispatcher.Call(c, m, 2147878976u);
        c.A0 = 2149384192u;
        c.V1 = m.ReadU32(c.A0 - 28512u);
        c.V0 = (uint)m.ReadU16(c.V1 + 1208u);
        c.V0 = c.V0 + 1u;
        m.WriteU16(c.V1 + 1208u, (ushort)c.V0);
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V0 = (uint)((int)c.V0 < 10 ? 1 : 0);
        if (c.V0 == 0u) {
            m.WriteU16(c.V1 + 1208u, (ushort)0);
        }
        c.V1 = m.ReadU32(c.A0 - 28512u);
        c.A0 = c.FP;
        c.A1 = (uint)(short)m.ReadU16(c.V1 + 1208u);
        c.V0 = 8u;
        m.WriteU16(c.V1 + 1308u, (ushort)c.V0);
        c.RA = 2147807740u;
        Dispatcher.Call(c, m, 2147798264u);
        goto L9;
        L3:
        c.A0 = 0u;
        c.RA = 2147807756u;
        Dispatcher.Call(c, m, 2147878976u);
        goto L9;
        L4:
        if (c.S0 != 0u) {
            c.V0 = 2u;
        }
        else {
            c.V0 = 2u;
            c.A0 = 1u;
            c.RA = 2147807780u;
            Dispatcher.Call(c, m, 2147878976u);
            c.A0 = 2147876864u;
            c.A0 = c.A0 - 19556u;
            c.A1 = 2u;
            c.RA = 2147807796u;
            Dispatcher.Call(c, m, 2147931136u);
            goto L9;
        }
        if (c.S0 == c.V0) {
            c.A0 = 1u;
            c.RA = 2147807820u;
            Dispatcher.Call(c, m, 2147878976u);
            c.A0 = 2149384192u;
            c.V0 = 2149384192u;
            c.V0 = (uint)m.ReadU8(c.V0 + 5486u);
            c.V1 = m.ReadU32(c.A0 - 28512u);
            c.V0 = (uint)(0u < c.V0 ? 1 : 0);
            m.WriteU8(c.V1 + 361u, (byte)c.V0);
            c.A0 = m.ReadU32(c.A0 - 28512u);
            c.A0 = c.A0 + 236u;
            c.RA = 2147807856u;
            Dispatcher.Call(c, m, 2147935112u);
            c.V0 = 1u;
            m.WriteU16(c.S3 + 26u, (ushort)c.V0);
            goto L9;
        }
        c.A0 = 3u;
        c.RA = 2147807876u;
        Dispatcher.Call(c, m, 2147878976u);
        c.V0 = 2147876864u;
        c.V0 = c.V0 - 19612u;
        // Any other code indexes 8-byte entries and reads the signed byte at +5. For code 3 that
        // is 24 bytes into the table, at byte offset 29.
        c.V1 = c.S0 << 3;
        c.V1 = c.V1 + c.V0;
        c.V1 = (uint)(sbyte)m.ReadU8(c.V1 + 5u);
        c.V0 = 4294967292u;
        // The entry byte picks the address placed in A1. Values -4 and -5 each select their own
        // address and -2 selects L5. Any other value selects L8, which also copies the byte into
        // S4+124. Each of these paths clears S3+24 and sets S7 and S6.
        if (c.V1 == c.V0) {
            c.S7 = 1u;
        }
        else {
            c.S7 = 1u;
            c.V0 = (uint)((int)c.V1 < -3 ? 1 : 0);
            if (c.V0 == 0u) {
                c.V0 = 4294967291u;
            }
            else {
                c.V0 = 4294967291u;
                if (c.V1 == c.V0) {
                    c.A0 = c.S4;
                    goto L6;
                }
                c.A0 = c.S4;
                c.A1 = 2147876864u;
                goto L8;
            }
            c.V0 = 4294967294u;
            if (c.V1 == c.V0) {
                c.A0 = c.S4;
                goto L5;
            }
            c.A0 = c.S4;
            c.A1 = 2147876864u;
            goto L8;
        }
        m.WriteU16(c.S3 + 24u, (ushort)0);
        c.A0 = c.S4;
        c.A1 = 2147876864u;
        c.A1 = c.A1 - 19236u;
        goto L7;
        L5:
        c.A1 = 2147876864u;
        c.A1 = c.A1 - 19172u;
        m.WriteU16(c.S3 + 24u, (ushort)0);
        c.RA = 2147807992u;
        // After the handler call, L5 also passes a word read from another global to a second
        // routine.
        Dispatcher.Call(c, m, 2147779492u);
        c.V0 = 2149384192u;
        c.A0 = m.ReadU32(c.V0 - 28480u);
        c.S6 = 1u;
        c.RA = 2147808008u;
        Dispatcher.Call(c, m, 2147812500u);
        goto L9;
        L6:
        m.WriteU16(c.S3 + 24u, (ushort)0);
        c.A1 = 2147876864u;
        c.A1 = c.A1 - 19380u;
        L7:
        c.S6 = 1u;
        c.RA = 2147808036u;
        Dispatcher.Call(c, m, 2147779492u);
        goto L9;
        L8:
        c.A1 = c.A1 - 19416u;
        c.V1 = 2147876864u;
        c.V1 = c.V1 - 19612u;
        c.V0 = c.S0 << 3;
        c.V0 = c.V0 + c.V1;
        m.WriteU16(c.S3 + 24u, (ushort)0);
        c.V0 = (uint)(sbyte)m.ReadU8(c.V0 + 5u);
        c.S6 = 1u;
        m.WriteU8(c.A0 + 124u, (byte)c.V0);
        c.RA = 2147808084u;
        Dispatcher.Call(c, m, 2147779492u);
        L9:
        if (c.S7 == 0u) {
            c.A0 = 2147876864u;
        }
        else {
            c.A0 = 2147876864u;
            c.A0 = c.A0 - 19556u;
            c.RA = 2147808100u;
            Dispatcher.Call(c, m, 2147929816u);
            c.S1 = 2149384192u;
            c.A0 = m.ReadU32(c.S1 - 28512u);
            c.V1 = c.A0 + 1212u;
            c.V0 = (uint)m.ReadU16(c.V1 + 4u);
            c.V0 = ~(0u | c.V0);
            m.WriteU16(c.V1 + 24u, (ushort)c.V0);
            c.V1 = c.A0 + 1280u;
            c.V0 = (uint)m.ReadU16(c.V1 + 4u);
            c.S0 = c.A0 + 1048u;
            c.V0 = ~(0u | c.V0);
            m.WriteU16(c.V1 + 24u, (ushort)c.V0);
            c.V0 = (uint)m.ReadU16(c.S0 + 4u);
            c.A0 = c.A0 + 1076u;
            c.V0 = ~(0u | c.V0);
            m.WriteU16(c.S0 + 24u, (ushort)c.V0);
            c.RA = 2147808172u;
            Dispatcher.Call(c, m, 2147927368u);
            // The base pointer is reloaded while S1 still holds the global's address. S1 is then
            // reused for 0xFFEF, which is stored at +76 of the 1048 and 1128 blocks after their
            // companion calls.
            c.A0 = m.ReadU32(c.S1 - 28512u);
            c.S1 = 4294967279u;
            m.WriteU16(c.S0 + 76u, (ushort)c.S1);
            c.S0 = c.A0 + 1128u;
            c.V0 = (uint)m.ReadU16(c.S0 + 4u);
            c.A0 = c.A0 + 1156u;
            c.V0 = ~(0u | c.V0);
            m.WriteU16(c.S0 + 24u, (ushort)c.V0);
            c.RA = 2147808208u;
            Dispatcher.Call(c, m, 2147927368u);
            m.WriteU16(c.S0 + 76u, (ushort)c.S1);
        }
        // V0 takes S6, then the saved registers are restored and the 56-byte frame is released.
        c.V0 = c.S6;
        c.RA = m.ReadU32(c.SP + 52u);
        c.FP = m.ReadU32(c.SP + 48u);
        c.S7 = m.ReadU32(c.SP + 44u);
        c.S6 = m.ReadU32(c.SP + 40u);
        c.S5 = m.ReadU32(c.SP + 36u);
        c.S4 = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 56u;
        return;
    }

    /// <summary>
    /// A0 and A1 are kept in S0 and S1 across the calls. The first call gets two fixed addresses,
    /// A3=128 and the caller's A2. Its V0 becomes A1 for the second call, alongside the original
    /// A0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004F408(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A1;
        c.A0 = 2147876864u;
        c.A0 = c.A0 - 20028u;
        c.A1 = 2147876864u;
        c.A1 = c.A1 - 20008u;
        m.WriteU32(c.SP + 24u, c.RA);
        c.A3 = 128u;
        c.RA = 2147808312u;
        Dispatcher.Call(c, m, 2147923272u);
        c.A0 = c.S0;
        c.A1 = c.V0;
        c.RA = 2147808324u;
        Dispatcher.Call(c, m, 2147995684u);
        // The returned pointer gets 126 at +0, the low half of the original A1 at +2, 352 at +4
        // and 1 at +6. V0 is left unchanged, so the caller also receives that pointer.
        c.V1 = 126u;
        m.WriteU16(c.V0, (ushort)c.V1);
        c.V1 = 352u;
        m.WriteU16(c.V0 + 4u, (ushort)c.V1);
        c.V1 = 1u;
        m.WriteU16(c.V0 + 2u, (ushort)c.S1);
        m.WriteU16(c.V0 + 6u, (ushort)c.V1);
        c.RA = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
        return;
    }
}
