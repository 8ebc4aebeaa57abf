/*
 * Builds parameter blocks on a CPU context and memory image and hands them to fixed addresses
 * through Dispatcher.Call, with each result returned in V0. gt2_main_race_func16_141 keeps its
 * inputs in saved registers and in scratch slots of a 376-byte frame. It makes a fixed opening
 * pair of calls, then picks one of several call sequences from its eighth argument, and every path
 * ends in a shared tail that submits a final block. entry_8006A7CC runs the later part of that
 * method on the same frame, so it needs that frame and S4 to S7 to be current.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;

namespace Recompiled;

public static partial class GranTurismo2
{

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_race_func16_141(CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // The arguments after the fourth sit above this frame: the fifth at SP+392, the sixth at
        // +396 (kept in S6), the seventh at +400 (loaded into V1) and the eighth at +404 (kept in
        // S0 to pick the path).
        c.SP = c.SP - 376u;
        c.V1 = m.ReadU32(c.SP + 400u);
        // Each callee-saved register is stored in SP+336..372 before it is overwritten, and the
        // epilogue reloads it from the same slot; entry_8006A7CC depends on this exact layout.
        m.WriteU32(c.SP + 360u, c.S6);
        c.S6 = m.ReadU32(c.SP + 396u);
        m.WriteU32(c.SP + 356u, c.S5);
        // S5 holds the first argument as a base address: later code reads words at +0 and +8 and
        // halfwords at +6 and +14, and passes +16 to the tail's first call.
        c.S5 = c.A0;
        m.WriteU32(c.SP + 344u, c.S2);
        // S2 keeps the third argument; its words at +12, +16 and +20 are written below, and it is
        // the first argument to several calls.
        c.S2 = c.A2;
        m.WriteU32(c.SP + 364u, c.S7);
        // S7 keeps the fourth argument, read later for bytes at +65 and +66, a halfword at +82 and
        // a word at +68.
        c.S7 = c.A3;
        m.WriteU32(c.SP + 336u, c.S0);
        c.S0 = m.ReadU32(c.SP + 404u);
        c.V0 = 128u;
        m.WriteU32(c.SP + 372u, c.RA);
        m.WriteU32(c.SP + 368u, c.FP);
        m.WriteU32(c.SP + 352u, c.S4);
        m.WriteU32(c.SP + 348u, c.S3);
        m.WriteU32(c.SP + 340u, c.S1);
        // S4 = 128 minus the seventh argument, clamped below at zero: 100 gives 28, while 200
        // gives -72 as a signed value and is replaced by 0. S4 then feeds every call to 2147923272
        // that is not given 96.
        c.S4 = unchecked(c.V0 - c.V1);
        if ((int)c.S4 >= 0)
        {
            // Both arms spill the second argument to the caller's home slot at SP+380, and every
            // later use of that argument is read from there.
            m.WriteU32(c.SP + 380u, c.A1);
        }
        else
        {
            m.WriteU32(c.SP + 380u, c.A1);
            c.S4 = 0u;
        }
        // V1 becomes 4288610304 | 65535, which keeps every bit except 0x600000; the word at S2+12
        // is ANDed with it and ORed with 2097152, so of those two bits only the lower one ends up
        // set.
        c.V1 = 4288610304u;
        c.V1 = c.V1 | 65535u;
        c.A0 = 2148073472u;
        c.A0 = c.A0 + 7780u;
        c.T0 = 2148073472u;
        c.S3 = c.T0 + 7804u;
        c.A1 = c.S3;
        c.A2 = c.S4;
        c.A3 = 128u;
        c.V0 = m.ReadU32(c.S2 + 12u);
        c.T0 = m.ReadU32(c.SP + 380u);
        c.V0 = c.V0 & c.V1;
        c.V1 = 2097152u;
        c.V0 = c.V0 | c.V1;
        // The second argument is also copied to S2+16 before the updated flags word is written
        // back.
        m.WriteU32(c.S2 + 16u, c.T0);
        m.WriteU32(c.S2 + 12u, c.V0);
        // Before each dispatched call, RA is set to the return address that the target expects;
        // the result comes back in V0.
        c.RA = 2147919232u;
        // The first call to 2147923272 takes base+7780 (base being 2148073472), S3 = base+7804, S4
        // and 128; its result is kept in FP and reused later as both words of a block.
        Dispatcher.Call(c, m, 2147923272u);
        c.A0 = 2148073472u;
        c.A0 = c.A0 + 7800u;
        c.A1 = c.S3;
        c.A2 = c.S4;
        c.T0 = m.ReadU32(c.SP + 380u);
        c.A3 = 128u;
        // A record is built at SP+304: the second argument at +304, S2 at +308, the halfword from
        // S5+14 at +312, the low 16 bits of S4 at +314, and the next call's result at +316 and
        // +320. Its address is the first argument of each later 2147918844 call.
        m.WriteU32(c.SP + 308u, c.S2);
        m.WriteU32(c.SP + 304u, c.T0);
        c.V1 = unchecked((uint)m.ReadU16(c.S5 + 14u));
        c.FP = c.V0;
        m.WriteU16(c.SP + 314u, unchecked((ushort)c.S4));
        m.WriteU16(c.SP + 312u, unchecked((ushort)c.V1));
        c.RA = 2147919284u;
        Dispatcher.Call(c, m, 2147923272u);
        c.T0 = 1u;
        m.WriteU32(c.SP + 316u, c.V0);
        // The eighth argument picks the body: 1 falls through to the block after this else, 0
        // takes the longest path, 2 and 3 take their own short paths, and a negative value or any
        // value from 4 up goes straight to the shared tail.
        if (c.S0 == c.T0)
        {
            m.WriteU32(c.SP + 320u, c.V0);
        }
        else
        {
            m.WriteU32(c.SP + 320u, c.V0);
            // The compare is signed, so a negative value counts as below 2 and, not being zero,
            // jumps to the tail with A0 = S5+16.
            c.V0 = unchecked((uint)((int)c.S0 < 2 ? 1 : 0));
            if (c.V0 == 0u)
            {
                c.V0 = 2u;
            }
            else
            {
                c.V0 = 2u;
                if (c.S0 == 0u)
                {
                    goto L_80054528;
                }
                c.A0 = c.S5 + 16u;
                goto L_80054584;
            }
            if (c.S0 == c.V0)
            {
                c.V0 = 3u;
                goto L_800547AC;
            }
            c.V0 = 3u;
            if (c.S0 == c.V0)
            {
                c.A0 = c.S5 + 16u;
                goto L_80054774;
            }
            c.A0 = c.S5 + 16u;
            // Values from 4 up load S0 with base and enter the tail just after the line that would
            // load it, so S0 still becomes base+7804.
            c.S0 = 2148073472u;
            goto L_80054598;
            // Path for 0: a 2147998336 call with the word at S5, then a 2147923272 call on
            // base+7788 whose result is stored at S2+20.
            L_80054528:
            c.A1 = m.ReadU32(c.S5);
            c.A0 = c.S2;
            c.RA = 2147919364u;
            Dispatcher.Call(c, m, 2147998336u);
            c.A0 = 2148073472u;
            c.A0 = c.A0 + 7788u;
            c.A1 = c.S3;
            c.A2 = c.S4;
            c.A3 = 128u;
            c.RA = 2147919388u;
            Dispatcher.Call(c, m, 2147923272u);
            c.A0 = c.S2;
            c.A1 = c.S7;
            c.T0 = m.ReadU32(c.SP + 392u);
            // 2147921040 gets S2, S7, the fifth argument minus 128 (also kept in S0), the sixth
            // minus 10, and the signed halfword at S5+6 as the stack argument at SP+16.
            c.A3 = unchecked(c.S6 - 10u);
            m.WriteU32(c.S2 + 20u, c.V0);
            c.V0 = unchecked((uint)(short)m.ReadU16(c.S5 + 6u));
            c.S0 = unchecked(c.T0 - 128u);
            c.A2 = c.S0;
            m.WriteU32(c.SP + 16u, c.V0);
            c.RA = 2147919428u;
            Dispatcher.Call(c, m, 2147921040u);
            c.A0 = 2148073472u;
            c.A0 = c.A0 + 7792u;
            c.A1 = c.S3;
            c.A2 = c.S4;
            c.A3 = 128u;
            // Four halfwords at SP+32 are set to fifth-128, sixth-18, 256 and 8; SP+40 gets the
            // next call's result and SP+44 the word at base+7804, and the block goes to 2147923836
            // together with the second argument.
            c.S1 = 256u;
            c.V0 = unchecked(c.S6 - 18u);
            m.WriteU16(c.SP + 34u, unchecked((ushort)c.V0));
            c.V0 = 8u;
            m.WriteU16(c.SP + 32u, unchecked((ushort)c.S0));
            m.WriteU16(c.SP + 36u, unchecked((ushort)c.S1));
            m.WriteU16(c.SP + 38u, unchecked((ushort)c.V0));
            c.RA = 2147919480u;
            Dispatcher.Call(c, m, 2147923272u);
            c.T0 = 2148073472u;
            c.A0 = m.ReadU32(c.SP + 380u);
            c.V1 = m.ReadU32(c.T0 + 7804u);
            c.A1 = unchecked(c.SP + 32u);
            m.WriteU32(c.SP + 40u, c.V0);
            m.WriteU32(c.SP + 44u, c.V1);
            c.RA = 2147919508u;
            Dispatcher.Call(c, m, 2147923836u);
            c.A0 = m.ReadU32(c.SP + 380u);
            c.A1 = 512u;
            c.RA = 2147919520u;
            // 2147998276 is called with the second argument and 512 here and after the next group;
            // the tail makes the same call with 544.
            Dispatcher.Call(c, m, 2147998276u);
            c.A1 = unchecked(c.SP + 32u);
            c.T0 = 1u;
            c.A0 = m.ReadU32(c.SP + 380u);
            c.V0 = unchecked(c.S6 - 6u);
            // The SP+32 block is rebuilt with 1 as its fourth halfword and FP in both words, then
            // passed to 2147923684 three times; only the second halfword changes, to sixth-6, +14
            // and +38, which are 20 and then 24 apart.
            m.WriteU16(c.SP + 32u, unchecked((ushort)c.S0));
            m.WriteU16(c.SP + 36u, unchecked((ushort)c.S1));
            m.WriteU16(c.SP + 38u, unchecked((ushort)c.T0));
            m.WriteU32(c.SP + 44u, c.FP);
            m.WriteU32(c.SP + 40u, c.FP);
            m.WriteU16(c.SP + 34u, unchecked((ushort)c.V0));
            c.RA = 2147919564u;
            Dispatcher.Call(c, m, 2147923684u);
            c.A1 = unchecked(c.SP + 32u);
            c.A0 = m.ReadU32(c.SP + 380u);
            c.V0 = unchecked(c.S6 + 14u);
            m.WriteU16(c.SP + 34u, unchecked((ushort)c.V0));
            c.RA = 2147919584u;
            Dispatcher.Call(c, m, 2147923684u);
            c.A1 = unchecked(c.SP + 32u);
            c.A0 = m.ReadU32(c.SP + 380u);
            // S1 keeps sixth+38 and later becomes the fourth argument of the 2147921728 call.
            c.S1 = unchecked(c.S6 + 38u);
            m.WriteU16(c.SP + 34u, unchecked((ushort)c.S1));
            c.RA = 2147919604u;
            Dispatcher.Call(c, m, 2147923684u);
            c.A0 = m.ReadU32(c.SP + 380u);
            c.A1 = 512u;
            c.RA = 2147919616u;
            Dispatcher.Call(c, m, 2147998276u);
            // Second 2147998336 call, this time with the word at S5+8.
            c.A1 = m.ReadU32(c.S5 + 8u);
            c.A0 = c.S2;
            c.RA = 2147919628u;
            Dispatcher.Call(c, m, 2147998336u);
            c.A0 = 2148073472u;
            c.A0 = c.A0 + 7796u;
            c.A1 = c.S3;
            c.A2 = c.S4;
            c.A3 = 128u;
            c.RA = 2147919652u;
            Dispatcher.Call(c, m, 2147923272u);
            // S0 = SP+48 is a scratch buffer that the next call receives and that several later
            // calls read.
            c.S0 = unchecked(c.SP + 48u);
            c.A0 = c.S0;
            m.WriteU32(c.S2 + 20u, c.V0);
            c.V0 = 2149515264u;
            // S3 is reassigned to 2149515264 - 819 and passed here; later, S3+73 or S3+89 is the
            // default choice for A1.
            c.S3 = unchecked(c.V0 - 819u);
            c.A2 = unchecked((uint)(short)m.ReadU16(c.S7 + 82u));
            c.A1 = c.S3;
            c.RA = 2147919684u;
            Dispatcher.Call(c, m, 2148060980u);
            c.A0 = c.S2;
            c.A1 = c.S0;
            c.A2 = unchecked((uint)(short)m.ReadU16(c.S5 + 14u));
            c.A3 = 0u;
            c.RA = 2147919704u;
            Dispatcher.Call(c, m, 2147921988u);
            c.A0 = c.S2;
            c.A1 = c.S0;
            // The 2147921988 result sets A2 = fifth - (V0 - 124); for example, a result of 100
            // gives fifth + 24.
            c.V0 = unchecked(c.V0 - 124u);
            c.T0 = m.ReadU32(c.SP + 392u);
            c.V1 = unchecked((uint)(short)m.ReadU16(c.S5 + 14u));
            c.A3 = c.S1;
            m.WriteU32(c.SP + 24u, 0u);
            c.A2 = unchecked(c.T0 - c.V0);
            c.V0 = 4294967294u;
            // Stack arguments for 2147921728: SP+16 is the signed halfword at S5+14, SP+20 is -2
            // and SP+24 is zero.
            m.WriteU32(c.SP + 20u, c.V0);
            m.WriteU32(c.SP + 16u, c.V1);
            c.RA = 2147919752u;
            Dispatcher.Call(c, m, 2147921728u);
            // A1 for the next call is chosen here: if the byte at S7+66 is 1, it stays S3+73;
            // otherwise the byte at S7+65 decides, and 12 or more gives S3+89.
            c.V0 = unchecked((uint)m.ReadU8(c.S7 + 66u));
            c.T0 = 1u;
            if (c.V0 == c.T0)
            {
                c.A1 = unchecked(c.S3 + 73u);
            }
            else
            {
                c.A1 = unchecked(c.S3 + 73u);
                c.V1 = unchecked((uint)m.ReadU8(c.S7 + 65u));
                c.V0 = unchecked((uint)(c.V1 < 12u ? 1 : 0));
                if (c.V0 == 0u)
                {
                    c.A1 = unchecked(c.S3 + 89u);
                }
                else
                {
                    c.A1 = unchecked(c.S3 + 89u);
                    // For bytes 0..11, a word is read from a table of words at base-1412 (byte 5
                    // reads base-1392). Each known value sets A1 to 2149515264 minus its own
                    // offset, and one value keeps S3+89.
                    c.V0 = 2148073472u;
                    c.V0 = unchecked(c.V0 - 1412u);
                    c.V1 = c.V1 << 2;
                    c.V1 = unchecked(c.V1 + c.V0);
                    c.V0 = m.ReadU32(c.V1);
                    uint switchKey = c.V0;
                    if (switchKey == 2147919856u)
                    {
                        goto L_800548A4;
                    }
                    if (switchKey > 2147919856u)
                    {
                        if (switchKey == 2147919880u)
                        {
                            goto L_800548C4;
                        }
                        if (switchKey == 2147919892u)
                        {
                            goto L_800548C8;
                        }
                        if (switchKey == 2147919900u)
                        {
                            goto L_800548D4;
                        }
                    }
                    else
                    {
                        if (switchKey == 2147919820u)
                        {
                            goto L_80054898;
                        }
                        if (switchKey == 2147919832u)
                        {
                            goto L_8005489C;
                        }
                        if (switchKey == 2147919844u)
                        {
                            goto L_800548A0;
                        }
                    }
                    if (switchKey == 2147919868u)
                    {
                        goto L_800548CC;
                    }
                    // A table word that matches none of the known values is called through the
                    // dispatcher, and this method returns at once.
                    Dispatcher.Call(c, m, c.V0);
                    return;
                    L_80054898:
                    c.V0 = 2149515264u;
                    c.A1 = unchecked(c.V0 - 722u);
                    goto L_800548D4;
                    L_8005489C:
                    c.V0 = 2149515264u;
                    c.A1 = unchecked(c.V0 - 705u);
                    goto L_800548D4;
                    L_800548A0:
                    c.V0 = 2149515264u;
                    c.A1 = unchecked(c.V0 - 692u);
                    goto L_800548D4;
                    L_800548A4:
                    c.V0 = 2149515264u;
                    c.A1 = unchecked(c.V0 - 530u);
                    goto L_800548D4;
                    L_800548CC:
                    c.V0 = 2149515264u;
                    c.A1 = unchecked(c.V0 - 498u);
                    goto L_800548D4;
                    L_800548C4:
                    c.V0 = 2149515264u;
                    c.A1 = unchecked(c.V0 - 488u);
                    goto L_800548D4;
                    L_800548C8:
                    c.V0 = 2149515264u;
                    c.A1 = unchecked(c.V0 - 477u);
                }
            }
            // Every branch of the 0 path joins here and calls 2147918844 with the SP+304 record,
            // the chosen A1, 72, fifth-122, and sixth+14 on the stack. entry_8006A7CC starts with
            // these same steps.
            L_800548D4:
            c.A0 = unchecked(c.SP + 304u);
            c.A2 = 72u;
            c.T0 = m.ReadU32(c.SP + 392u);
            c.V0 = unchecked(c.S6 + 14u);
            m.WriteU32(c.SP + 16u, c.V0);
            c.A3 = unchecked(c.T0 - 122u);
            c.RA = 2147919928u;
            Dispatcher.Call(c, m, 2147918844u);
            // When the byte at S7+65 is 3, the word at S7+68 is split: its upper 16 bits index the
            // word table at base+7808, with 6 and up falling back to 0, and its low byte becomes
            // A2. For 262151, that is entry 4 with 7.
            c.V1 = unchecked((uint)m.ReadU8(c.S7 + 65u));
            c.V0 = 3u;
            if (c.V1 == c.V0)
            {
                c.V0 = m.ReadU32(c.S7 + 68u);
                c.A1 = c.V0 >> 16;
                c.A2 = c.V0 & 255u;
                c.V0 = unchecked((uint)(c.A1 < 6u ? 1 : 0));
                if (c.V0 != 0u)
                {
                    c.V1 = 2148073472u;
                }
                else
                {
                    c.V1 = 2148073472u;
                    c.A1 = 0u;
                }
                c.V1 = unchecked(c.V1 + 7808u);
                c.V0 = c.A1 << 2;
                c.V0 = unchecked(c.V0 + c.V1);
                c.A1 = m.ReadU32(c.V0);
                c.A0 = unchecked(c.SP + 48u);
                c.RA = 2147920000u;
                Dispatcher.Call(c, m, 2148060980u);
                c.S1 = unchecked(c.SP + 304u);
            }
            else
            {
                // Otherwise, the same word goes to 2147880628, that result goes to 2147880596, and
                // the word at the address returned is passed with the SP+48 buffer to 2148060892.
                c.A0 = m.ReadU32(c.S7 + 68u);
                c.RA = 2147920020u;
                Dispatcher.Call(c, m, 2147880628u);
                c.A0 = c.V0;
                c.RA = 2147920028u;
                Dispatcher.Call(c, m, 2147880596u);
                c.A1 = m.ReadU32(c.V0);
                c.A0 = unchecked(c.SP + 48u);
                c.RA = 2147920040u;
                Dispatcher.Call(c, m, 2148060892u);
                c.S1 = unchecked(c.SP + 304u);
            }
            // Both branches then make three calls with the buffer: 2147918844 with 172, fifth-122
            // and sixth+38; 2147913800 with S7; and 2147918844 with 148, fifth-32 and sixth+14.
            c.A0 = c.S1;
            c.S0 = unchecked(c.SP + 48u);
            c.A1 = c.S0;
            c.A2 = 172u;
            c.T0 = m.ReadU32(c.SP + 392u);
            c.V0 = unchecked(c.S6 + 38u);
            m.WriteU32(c.SP + 16u, c.V0);
            c.A3 = unchecked(c.T0 - 122u);
            c.RA = 2147920080u;
            Dispatcher.Call(c, m, 2147918844u);
            c.A0 = c.S7;
            c.A1 = c.S0;
            c.RA = 2147920092u;
            Dispatcher.Call(c, m, 2147913800u);
            c.A0 = c.S1;
            c.A1 = c.S0;
            c.A2 = 148u;
            c.T0 = m.ReadU32(c.SP + 392u);
            c.V0 = unchecked(c.S6 + 14u);
            m.WriteU32(c.SP + 16u, c.V0);
            c.A3 = unchecked(c.T0 - 32u);
            c.RA = 2147920124u;
            Dispatcher.Call(c, m, 2147918844u);
            c.A0 = unchecked(c.S5 + 16u);
            goto L_80054584;
        }
        // Path for 1. Paths 3 and 2 below differ only in the amount subtracted from 2149515264 for
        // A1: 804 here, 784 for 3 and 772 for 2.
        c.A1 = m.ReadU32(c.S5);
        c.A0 = c.S2;
        c.RA = 2147920144u;
        Dispatcher.Call(c, m, 2147998336u);
        c.A0 = 2148073472u;
        c.A0 = c.A0 + 7784u;
        c.A1 = c.S3;
        c.A2 = c.S4;
        c.A3 = 128u;
        c.RA = 2147920168u;
        Dispatcher.Call(c, m, 2147923272u);
        c.A0 = c.S2;
        c.A1 = 2149515264u;
        c.A2 = m.ReadU32(c.SP + 392u);
        c.A1 = unchecked(c.A1 - 804u);
        goto L_800548FC;
        L_80054774:
        c.A1 = m.ReadU32(c.S5);
        c.A0 = c.S2;
        c.RA = 2147920200u;
        Dispatcher.Call(c, m, 2147998336u);
        c.A0 = 2148073472u;
        c.A0 = c.A0 + 7784u;
        c.A1 = c.S3;
        c.A2 = c.S4;
        c.A3 = 128u;
        c.RA = 2147920224u;
        Dispatcher.Call(c, m, 2147923272u);
        c.A0 = c.S2;
        c.A1 = 2149515264u;
        c.A2 = m.ReadU32(c.SP + 392u);
        c.A1 = unchecked(c.A1 - 784u);
        goto L_800548FC;
        L_800547AC:
        c.A1 = m.ReadU32(c.S5);
        c.A0 = c.S2;
        c.RA = 2147920256u;
        Dispatcher.Call(c, m, 2147998336u);
        c.A0 = 2148073472u;
        c.A0 = c.A0 + 7784u;
        c.A1 = c.S3;
        c.A2 = c.S4;
        c.A3 = 128u;
        c.RA = 2147920280u;
        Dispatcher.Call(c, m, 2147923272u);
        c.A0 = c.S2;
        c.A1 = 2149515264u;
        c.A2 = m.ReadU32(c.SP + 392u);
        c.A1 = unchecked(c.A1 - 772u);
        // Shared end of paths 1 to 3: V0 goes to S2+20 (A0 is S2 here), and 2147921332 gets S2,
        // the chosen A1, the fifth argument, sixth-10, and the signed halfword at S5+6 on the
        // stack.
        L_800548FC:
        m.WriteU32(c.A0 + 20u, c.V0);
        c.V0 = unchecked((uint)(short)m.ReadU16(c.S5 + 6u));
        c.A3 = unchecked(c.S6 - 10u);
        m.WriteU32(c.SP + 16u, c.V0);
        c.RA = 2147920316u;
        Dispatcher.Call(c, m, 2147921332u);
        c.A0 = unchecked(c.S5 + 16u);
        // Shared tail for every value of the eighth argument; A0 is S5+16 on each way in.
        L_80054584:
        c.S0 = 2148073472u;
        L_80054598:
        c.S0 = c.S0 + 7804u;
        c.A1 = c.S0;
        c.A2 = c.S4;
        c.A3 = 128u;
        c.RA = 2147920344u;
        Dispatcher.Call(c, m, 2147923272u);
        // The first tail result is stored at SP+328, and the address of that slot is the first
        // argument of a second call, which takes 96 in place of S4.
        c.A0 = unchecked(c.SP + 328u);
        c.A1 = c.S0;
        c.A2 = 96u;
        c.A3 = 128u;
        m.WriteU32(c.SP + 328u, c.V0);
        c.RA = 2147920368u;
        Dispatcher.Call(c, m, 2147923272u);
        c.A0 = m.ReadU32(c.SP + 380u);
        c.T0 = m.ReadU32(c.SP + 392u);
        c.A2 = m.ReadU32(c.SP + 328u);
        c.A1 = unchecked(c.SP + 32u);
        m.WriteU32(c.SP + 44u, c.V0);
        // The final block at SP+32 holds fifth-144, sixth-42, 288 and 84, with the two tail
        // results at +40 and +44. It is sent with the second argument to 2147923836, followed by a
        // 2147998276 call with 544.
        c.V1 = unchecked(c.T0 - 144u);
        m.WriteU16(c.SP + 32u, unchecked((ushort)c.V1));
        c.V1 = unchecked(c.S6 - 42u);
        m.WriteU16(c.SP + 34u, unchecked((ushort)c.V1));
        c.V1 = 288u;
        m.WriteU16(c.SP + 36u, unchecked((ushort)c.V1));
        c.V1 = 84u;
        m.WriteU16(c.SP + 38u, unchecked((ushort)c.V1));
        m.WriteU32(c.SP + 40u, c.A2);
        c.RA = 2147920428u;
        Dispatcher.Call(c, m, 2147923836u);
        c.A0 = m.ReadU32(c.SP + 380u);
        c.A1 = 544u;
        c.RA = 2147920440u;
        Dispatcher.Call(c, m, 2147998276u);
        // The epilogue reloads every saved register from its prologue slot and releases the
        // 376-byte frame.
        c.RA = m.ReadU32(c.SP + 372u);
        c.FP = m.ReadU32(c.SP + 368u);
        c.S7 = m.ReadU32(c.SP + 364u);
        c.S6 = m.ReadU32(c.SP + 360u);
        c.S5 = m.ReadU32(c.SP + 356u);
        c.S4 = m.ReadU32(c.SP + 352u);
        c.S3 = m.ReadU32(c.SP + 348u);
        c.S2 = m.ReadU32(c.SP + 344u);
        c.S1 = m.ReadU32(c.SP + 340u);
        c.S0 = m.ReadU32(c.SP + 336u);
        c.SP = c.SP + 376u;
    }
    /// <summary>
    /// Runs the later part of gt2_main_race_func16_141 from the join after the A1 choice, with A1
    /// preset to 2149515264 - 722, through to that method's epilogue. It allocates no frame, yet it
    /// reads SP+380, SP+392 and the saved-register slots and adds 376 to SP. It is only correct
    /// while a frame built by that method is current and S4 to S7 hold the values it set.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8006A7CC(CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        c.V0 = 2149515264u;
        c.A1 = unchecked(c.V0 - 722u);
        c.A0 = unchecked(c.SP + 304u);
        c.A2 = 72u;
        c.T0 = m.ReadU32(c.SP + 392u);
        c.V0 = unchecked(c.S6 + 14u);
        m.WriteU32(c.SP + 16u, c.V0);
        c.A3 = unchecked(c.T0 - 122u);
        c.RA = 2147919928u;
        Dispatcher.Call(c, m, 2147918844u);
        // The same split of the S7+68 word applies: the table at base+7808 when the byte at S7+65
        // is 3, otherwise the two-call lookup.
        c.V1 = unchecked((uint)m.ReadU8(c.S7 + 65u));
        c.V0 = 3u;
        if (c.V1 == c.V0)
        {
            c.V0 = m.ReadU32(c.S7 + 68u);
            c.A1 = c.V0 >> 16;
            c.A2 = c.V0 & 255u;
            c.V0 = unchecked((uint)(c.A1 < 6u ? 1 : 0));
            if (c.V0 != 0u)
            {
                c.V1 = 2148073472u;
            }
            else
            {
                c.V1 = 2148073472u;
                c.A1 = 0u;
            }
            c.V1 = unchecked(c.V1 + 7808u);
            c.V0 = c.A1 << 2;
            c.V0 = unchecked(c.V0 + c.V1);
            c.A1 = m.ReadU32(c.V0);
            c.A0 = unchecked(c.SP + 48u);
            c.RA = 2147920000u;
            Dispatcher.Call(c, m, 2148060980u);
            c.S1 = unchecked(c.SP + 304u);
        }
        else
        {
            c.A0 = m.ReadU32(c.S7 + 68u);
            c.RA = 2147920020u;
            Dispatcher.Call(c, m, 2147880628u);
            c.A0 = c.V0;
            c.RA = 2147920028u;
            Dispatcher.Call(c, m, 2147880596u);
            c.A1 = m.ReadU32(c.V0);
            c.A0 = unchecked(c.SP + 48u);
            c.RA = 2147920040u;
            Dispatcher.Call(c, m, 2148060892u);
            c.S1 = unchecked(c.SP + 304u);
        }
        c.A0 = c.S1;
        c.S0 = unchecked(c.SP + 48u);
        c.A1 = c.S0;
        c.A2 = 172u;
        c.T0 = m.ReadU32(c.SP + 392u);
        c.V0 = unchecked(c.S6 + 38u);
        m.WriteU32(c.SP + 16u, c.V0);
        c.A3 = unchecked(c.T0 - 122u);
        c.RA = 2147920080u;
        Dispatcher.Call(c, m, 2147918844u);
        c.A0 = c.S7;
        c.A1 = c.S0;
        c.RA = 2147920092u;
        Dispatcher.Call(c, m, 2147913800u);
        c.A0 = c.S1;
        c.A1 = c.S0;
        c.A2 = 148u;
        c.T0 = m.ReadU32(c.SP + 392u);
        c.V0 = unchecked(c.S6 + 14u);
        m.WriteU32(c.SP + 16u, c.V0);
        c.A3 = unchecked(c.T0 - 32u);
        c.RA = 2147920124u;
        Dispatcher.Call(c, m, 2147918844u);
        c.A0 = unchecked(c.S5 + 16u);
        // The shared tail follows inline, with S0 loaded straight to base+7804 and A0 already
        // S5+16.
        c.S0 = 2148073472u;
        c.S0 = c.S0 + 7804u;
        c.A1 = c.S0;
        c.A2 = c.S4;
        c.A3 = 128u;
        c.RA = 2147920344u;
        Dispatcher.Call(c, m, 2147923272u);
        c.A0 = unchecked(c.SP + 328u);
        c.A1 = c.S0;
        c.A2 = 96u;
        c.A3 = 128u;
        m.WriteU32(c.SP + 328u, c.V0);
        c.RA = 2147920368u;
        Dispatcher.Call(c, m, 2147923272u);
        c.A0 = m.ReadU32(c.SP + 380u);
        c.T0 = m.ReadU32(c.SP + 392u);
        c.A2 = m.ReadU32(c.SP + 328u);
        c.A1 = unchecked(c.SP + 32u);
        m.WriteU32(c.SP + 44u, c.V0);
        c.V1 = unchecked(c.T0 - 144u);
        m.WriteU16(c.SP + 32u, unchecked((ushort)c.V1));
        c.V1 = unchecked(c.S6 - 42u);
        m.WriteU16(c.SP + 34u, unchecked((ushort)c.V1));
        c.V1 = 288u;
        m.WriteU16(c.SP + 36u, unchecked((ushort)c.V1));
        c.V1 = 84u;
        m.WriteU16(c.SP + 38u, unchecked((ushort)c.V1));
        m.WriteU32(c.SP + 40u, c.A2);
        c.RA = 2147920428u;
        Dispatcher.Call(c, m, 2147923836u);
        c.A0 = m.ReadU32(c.SP + 380u);
        c.A1 = 544u;
        c.RA = 2147920440u;
        Dispatcher.Call(c, m, 2147998276u);
        // These slots were filled by the gt2_main_race_func16_141 prologue, not by this method.
        c.RA = m.ReadU32(c.SP + 372u);
        c.FP = m.ReadU32(c.SP + 368u);
        c.S7 = m.ReadU32(c.SP + 364u);
        c.S6 = m.ReadU32(c.SP + 360u);
        c.S5 = m.ReadU32(c.SP + 356u);
        c.S4 = m.ReadU32(c.SP + 352u);
        c.S3 = m.ReadU32(c.SP + 348u);
        c.S2 = m.ReadU32(c.SP + 344u);
        c.S1 = m.ReadU32(c.SP + 340u);
        c.S0 = m.ReadU32(c.SP + 336u);
        c.SP = c.SP + 376u;
        return;
    }
}
