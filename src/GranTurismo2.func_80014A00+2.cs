/*
 * Three routines that each take a mode in A0 and act on a shared state block. The pointer to that
 * block is reloaded from the word at 2148204544 - 29224 on every entry. Modes 0, 1 and 2 each have
 * their own path, and any other mode, negative or above 2, returns -1 at once. Every routine
 * lowers SP, saves its S registers and RA, and leaves through Restore with its result in V0. The
 * block's fields link the routines: +916 is a flag that func_80014A00's mode 0 sets and that is
 * cleared whenever the check routine at 2147565076, called with 1, does not return 1; +16 is a
 * countdown and +1162 a chosen index. func_80014D60's mode 0 builds a table of six-byte entries at
 * +920 that its modes 1 and 2 read back.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;
public static partial class GranTurismo2
{
    /// <summary>
    /// Function at 0x80014A00 (PS1 0x80014A00)
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014A00(CpuContext c, IMemory m)
    {
        // Reserves a 40-byte frame with S0–S3 saved at +16..+28 and RA at +32; Restore reloads the
        // same slots before releasing the frame.
        c.SP = c.SP - 40;
        c.V0 = 2148204544u;
        m.WriteU32(c.SP + 16, c.S0);
        // S0 holds the state-block pointer for the whole call, and every field access below is an
        // offset from it.
        c.S0 = m.ReadU32(c.V0 - 29224u);
        m.WriteU32(c.SP + 24, c.S2);
        c.S2 = c.A0;
        m.WriteU32(c.SP + 20, c.S1);
        // S1 is the default result -1. Only the mode-1 paths replace it, with 1, 2 or 10, before
        // ReturnStatus copies it to V0.
        c.S1 = unchecked((uint)((int)-1));
        m.WriteU32(c.SP + 28, c.S3);
        c.S3 = (uint)1;
        // Mode dispatch: 1 runs the code after this block, 0 jumps to Mode0, 2 jumps to Mode2, and
        // any other value returns -1 through Restore. RA is saved on every branch because calls
        // follow.
        if (c.S2 == c.S3)
        {
            m.WriteU32(c.SP + 32, c.RA);
        }
        else
        {
            m.WriteU32(c.SP + 32, c.RA);
            c.V0 = (uint)((int)c.S2 < 2 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V0 = (uint)2;
            }
            else
            {
                c.V0 = (uint)2;
                if (c.S2 == 0)
                {
                    c.V0 = c.S1;
                    goto Mode0;
                }
                c.V0 = c.S1;
                goto Restore;
            }
            if (c.S2 == c.V0)
            {
                c.V0 = c.S1;
                goto Mode2;
            }
            c.V0 = c.S1;
            goto Restore;
            // Mode 0 first calls 2147915692 with the sub-block at +1164 and 1. A nonzero result
            // skips all setup and takes the StoreHandler tail with 2149318656 - 26719, returning
            // 1.
            Mode0:
            c.A0 = c.S0 + 1164;
            c.A1 = (uint)1;
            // RA is loaded with the resume address before each Dispatcher.Call, following the
            // jump-and-link convention that the restore code relies on.
            c.RA = unchecked((uint)((int)2147568232));
            Dispatcher.Call(c, m, unchecked((uint)((int)2147915692)));
            if (c.V0 == 0)
            {
                c.V0 = 2149318656u;
            }
            else
            {
                c.V0 = 2149318656u;
                c.V0 = c.V0 - 26719u;
                goto StoreHandler;
            }
            // On a zero result this path clears the halfwords at +72 and +94. It seeds word +12
            // (9437184 | 20492) and word +16 (5388) of the sub-block at +860, then hands that
            // sub-block to 2147926092.
            c.V1 = (uint)9437184;
            c.V1 = c.V1 | 20492;
            c.A0 = c.S0 + 860;
            c.V0 = (uint)5388;
            m.WriteU16(c.S0 + 72, (ushort)0);
            m.WriteU16(c.S0 + 94, (ushort)0);
            m.WriteU32(c.A0 + 16, c.V0);
            m.WriteU32(c.A0 + 12, c.V1);
            c.RA = unchecked((uint)((int)2147568284));
            Dispatcher.Call(c, m, unchecked((uint)((int)2147926092)));
            c.V0 = 2149318656u;
            c.V0 = c.V0 - 26798u;
            // Stores computed values at +36 and +40. The +40 value, 2147614720 + 4324, is the same
            // one func_80014B98 and func_80014D60 store there.
            m.WriteU32(c.S0 + 36, c.V0);
            c.V0 = 2147614720u;
            c.V0 = c.V0 + 4324;
            m.WriteU32(c.S0 + 40, c.V0);
            c.RA = unchecked((uint)((int)2147568312));
            Dispatcher.Call(c, m, unchecked((uint)((int)2147562544)));
            // The flag at +916 is set to 1 (S3) first, then cleared if the check call with A0 = 1
            // does not return exactly 1. XOR with 1 turns "equals 1" into zero. Mode 0 returns -1
            // either way.
            c.A0 = (uint)1;
            m.WriteU32(c.S0 + 916, c.S3);
            c.RA = unchecked((uint)((int)2147568324));
            Dispatcher.Call(c, m, unchecked((uint)((int)2147565076)));
            c.V0 = c.V0 ^ 1;
            if (c.V0 == 0)
            {
                c.V0 = c.S1;
                goto Restore;
            }
            c.V0 = c.S1;
            m.WriteU32(c.S0 + 916, 0);
            goto Restore;
        }
        // Mode 1 repeats the flag check on every call, so a failed check clears +916 even after
        // mode 0 set it.
        c.A0 = (uint)1;
        c.RA = unchecked((uint)((int)2147568352));
        Dispatcher.Call(c, m, unchecked((uint)((int)2147565076)));
        c.V0 = c.V0 ^ 1;
        if (c.V0 != 0)
        {
            m.WriteU32(c.S0 + 916, 0);
        }
        c.RA = unchecked((uint)((int)2147568376));
        // This call's result picks the path. 0 continues below. 1, equal to the mode held in S2,
        // hands +860 and the word at 2149515264 + 1752 to 2147926132 and returns -1. Any other
        // value goes to SetHandler and returns 1.
        Dispatcher.Call(c, m, unchecked((uint)((int)2147997644)));
        if (c.V0 != 0)
        {
            if (c.V0 != c.S2)
            {
                c.V0 = 2149318656u;
                goto SetHandler;
            }
            c.V0 = 2149318656u;
            c.V0 = 2149515264u;
            c.A1 = m.ReadU32(c.V0 + 1752);
            c.A0 = c.S0 + 860;
            c.RA = unchecked((uint)((int)2147568408));
            Dispatcher.Call(c, m, unchecked((uint)((int)2147926132)));
            c.V0 = c.S1;
            goto Restore;
        }
        // Zero result: +912 gets 0xFFFF, the low half of S1 = -1, and then the sub-block at +1164
        // is checked. Any result other than 1 stores 2149318656 - 26633 through StoreHandler and
        // returns 1.
        m.WriteU16(c.S0 + 912, (ushort)c.S1);
        c.A0 = c.S0 + 1164;
        c.RA = unchecked((uint)((int)2147568428));
        Dispatcher.Call(c, m, unchecked((uint)((int)2147914204)));
        c.V0 = c.V0 ^ 1;
        if (c.V0 == 0)
        {
            c.V0 = 2149318656u;
        }
        else
        {
            c.V0 = 2149318656u;
            c.V0 = c.V0 - 26633u;
            goto StoreHandler;
        }
        // Check passed: the result is 10 while the flag at +916 is set and 2 once it has been
        // cleared.
        c.V0 = m.ReadU32(c.S0 + 916);
        if (c.V0 != 0)
        {
            c.S1 = (uint)10;
            goto ReturnStatus;
        }
        c.S1 = (uint)10;
        c.S1 = (uint)2;
        goto ReturnStatus;
        // SetHandler writes 0xFFFF to +912 as the zero path does, then falls into StoreHandler.
        // That shared tail stores V0 at +32, calls 2147562624 and returns 1.
        SetHandler:
        c.V0 = c.V0 - 26719u;
        m.WriteU16(c.S0 + 912, (ushort)c.S1);
        StoreHandler:
        m.WriteU32(c.S0 + 32, c.V0);
        c.RA = unchecked((uint)((int)2147568488));
        Dispatcher.Call(c, m, unchecked((uint)((int)2147562624)));
        c.S1 = (uint)1;
        goto ReturnStatus;
        // Mode 2 only passes the sub-block at +860 to 2147926388, leaving A1 as the caller
        // supplied it. The result is -1.
        Mode2:
        c.A0 = c.S0 + 860;
        c.RA = unchecked((uint)((int)2147568504));
        Dispatcher.Call(c, m, unchecked((uint)((int)2147926388)));
        // ReturnStatus publishes S1, while paths that have already set V0 enter at Restore
        // instead.
        ReturnStatus:
        c.V0 = c.S1;
        Restore:
        c.RA = m.ReadU32(c.SP + 32);
        c.S3 = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 40;
    }

    /// <summary>
    /// Function at 0x80014B98 (PS1 0x80014B98)
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014B98(CpuContext c, IMemory m)
    {
        // Follows the same mode convention with a 32-byte frame: S0–S2 at +16..+24 and RA at +28.
        // The second argument, A1, is kept in S2 for mode 2.
        c.SP = c.SP - 32;
        m.WriteU32(c.SP + 24, c.S2);
        c.S2 = c.A1;
        m.WriteU32(c.SP + 20, c.S1);
        c.S1 = unchecked((uint)((int)-1));
        c.V0 = 2148204544u;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = m.ReadU32(c.V0 - 29224u);
        c.V0 = (uint)1;
        if (c.A0 == c.V0)
        {
            m.WriteU32(c.SP + 28, c.RA);
        }
        else
        {
            m.WriteU32(c.SP + 28, c.RA);
            c.V0 = (uint)((int)c.A0 < 2 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V0 = (uint)2;
            }
            else
            {
                c.V0 = (uint)2;
                if (c.A0 == 0)
                {
                    c.V0 = c.S1;
                    goto Mode0;
                }
                c.V0 = c.S1;
                goto Restore;
            }
            if (c.A0 == c.V0)
            {
                c.V0 = c.S1;
                goto Mode2;
            }
            c.V0 = c.S1;
            goto Restore;
            // Mode 0 returns 2 at once while the flag at +916 is clear. Otherwise it checks the
            // sub-block at +6684 with A1 = 0; a nonzero result goes to SetHandler with 2149318656
            // - 26762 and returns 1.
            Mode0:
            c.V0 = m.ReadU32(c.S0 + 916);
            if (c.V0 == 0)
            {
                c.A0 = c.S0 + 6684;
                goto SetStatus2;
            }
            c.A0 = c.S0 + 6684;
            c.A1 = (uint)0;
            c.RA = unchecked((uint)((int)2147568648));
            Dispatcher.Call(c, m, unchecked((uint)((int)2147915692)));
            if (c.V0 != 0)
            {
                c.V0 = 2149318656u;
                goto SetHandler;
            }
            c.V0 = 2149318656u;
            // Setup follows func_80014A00's mode 0 with an extra call to 2147563244 first and a
            // different +36 value, 2149318656 - 26834.
            c.RA = unchecked((uint)((int)2147568664));
            Dispatcher.Call(c, m, unchecked((uint)((int)2147563244)));
            c.V1 = (uint)9437184;
            c.V1 = c.V1 | 20492;
            c.A0 = c.S0 + 860;
            c.V0 = (uint)5388;
            m.WriteU32(c.A0 + 16, c.V0);
            m.WriteU32(c.A0 + 12, c.V1);
            c.RA = unchecked((uint)((int)2147568692));
            Dispatcher.Call(c, m, unchecked((uint)((int)2147926092)));
            c.V0 = 2149318656u;
            c.V0 = c.V0 - 26834u;
            m.WriteU32(c.S0 + 36, c.V0);
            c.V0 = 2147614720u;
            c.V0 = c.V0 + 4324;
            m.WriteU32(c.S0 + 40, c.V0);
            c.RA = unchecked((uint)((int)2147568720));
            Dispatcher.Call(c, m, unchecked((uint)((int)2147562544)));
            // After this flag check the branch does not return. Control leaves the block and runs
            // the whole mode-1 sequence below, so mode 0 returns whatever mode 1 would, and the
            // flag check runs twice.
            c.A0 = (uint)1;
            c.RA = unchecked((uint)((int)2147568728));
            Dispatcher.Call(c, m, unchecked((uint)((int)2147565076)));
            c.V0 = c.V0 ^ 1;
            if (c.V0 != 0)
            {
                m.WriteU32(c.S0 + 916, 0);
            }
        }
        c.A0 = (uint)1;
        c.RA = unchecked((uint)((int)2147568752));
        Dispatcher.Call(c, m, unchecked((uint)((int)2147565076)));
        c.V0 = c.V0 ^ 1;
        if (c.V0 != 0)
        {
            m.WriteU32(c.S0 + 916, 0);
        }
        c.RA = unchecked((uint)((int)2147568776));
        // The result, kept in V1, is routed as in func_80014A00. 1 calls 2147926132 with +860 and
        // returns -1. Other nonzero values write 0xFFFF to +912 via StoreFlag and return 1 through
        // SetHandler. 0 continues below.
        Dispatcher.Call(c, m, unchecked((uint)((int)2147997644)));
        c.V1 = c.V0;
        if (c.V1 == 0)
        {
            c.V0 = (uint)1;
        }
        else
        {
            c.V0 = (uint)1;
            if (c.V1 != c.V0)
            {
                c.V0 = uint.MaxValue;
                goto StoreFlag;
            }
            c.V0 = uint.MaxValue;
            c.V0 = 2149515264u;
            c.A1 = m.ReadU32(c.V0 + 1752);
            c.A0 = c.S0 + 860;
            c.RA = unchecked((uint)((int)2147568812));
            Dispatcher.Call(c, m, unchecked((uint)((int)2147926132)));
            c.V0 = c.S1;
            goto Restore;
        }
        // Zero path: +912 gets 0xFFFF, and S1 is reused as the address +6684 for the check call. A
        // result other than 1 stores 2149318656 - 26676 and returns 1.
        c.V0 = uint.MaxValue;
        m.WriteU16(c.S0 + 912, (ushort)c.V0);
        c.S1 = c.S0 + 6684;
        c.A0 = c.S1;
        c.RA = unchecked((uint)((int)2147568840));
        Dispatcher.Call(c, m, unchecked((uint)((int)2147914204)));
        c.V0 = c.V0 ^ 1;
        if (c.V0 == 0)
        {
            c.V0 = 2149318656u;
        }
        else
        {
            c.V0 = 2149318656u;
            c.V0 = c.V0 - 26676u;
            goto StoreHandler;
        }
        // Check passed: the countdown at +16 is set to 1. A later func_80014D60 mode-1 call that
        // gets past its flag test decrements it to 0 and makes that routine's calls with 7.
        c.V0 = (uint)1;
        m.WriteU16(c.S0 + 16, (ushort)c.V0);
        // The signed byte at +6684 + 512, which is +7196, is the entry count func_80014D60 loops
        // over. A nonzero count gives status 11 and zero gives 20.
        c.V0 = (uint)(sbyte)m.ReadU8(c.S1 + 512);
        if (c.V0 != 0)
        {
            c.S1 = (uint)11;
        }
        else
        {
            c.S1 = (uint)11;
            c.S1 = (uint)20;
        }
        // The chosen index at +1162 is reset to 0 on both branches. The status picked above is
        // returned only while +916 is set; otherwise SetStatus2 replaces it with 2.
        c.V0 = m.ReadU32(c.S0 + 916);
        if (c.V0 != 0)
        {
            m.WriteU16(c.S0 + 1162, (ushort)0);
            goto ReturnStatus;
        }
        m.WriteU16(c.S0 + 1162, (ushort)0);
        SetStatus2:
        c.S1 = (uint)2;
        goto ReturnStatus;
        // StoreFlag writes the -1 in V0 as 0xFFFF to +912, then reloads the base so that
        // SetHandler can subtract 26762 from it.
        StoreFlag:
        m.WriteU16(c.S0 + 912, (ushort)c.V0);
        c.V0 = 2149318656u;
        SetHandler:
        c.V0 = c.V0 - 26762u;
        StoreHandler:
        m.WriteU32(c.S0 + 32, c.V0);
        c.RA = unchecked((uint)((int)2147568932));
        Dispatcher.Call(c, m, unchecked((uint)((int)2147562624)));
        c.S1 = (uint)1;
        goto ReturnStatus;
        // Mode 2 forwards the caller's second argument (S2) twice: first to 2147563304 with A1 =
        // 0, then as A1 alongside +860 to 2147926388. It returns -1.
        Mode2:
        c.A0 = c.S2;
        c.A1 = (uint)0;
        c.RA = unchecked((uint)((int)2147568952));
        Dispatcher.Call(c, m, unchecked((uint)((int)2147563304)));
        c.A0 = c.S0 + 860;
        c.A1 = c.S2;
        c.RA = unchecked((uint)((int)2147568964));
        Dispatcher.Call(c, m, unchecked((uint)((int)2147926388)));
        ReturnStatus:
        c.V0 = c.S1;
        Restore:
        c.RA = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Function at 0x80014D60 (PS1 0x80014D60)
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014D60(CpuContext c, IMemory m)
    {
        // Reserves a 104-byte frame with S0–S7 at +64..+92 and RA at +96. SP+16 is the
        // fifth-argument slot, SP+24 a local structure used by mode 2, and SP+56 an output word
        // for the loop call.
        c.SP = c.SP - 104;
        c.V0 = 2148204544u;
        m.WriteU32(c.SP + 72, c.S2);
        c.S2 = m.ReadU32(c.V0 - 29224u);
        m.WriteU32(c.SP + 80, c.S4);
        c.S4 = c.A0;
        m.WriteU32(c.SP + 88, c.S6);
        c.S6 = c.A1;
        m.WriteU32(c.SP + 84, c.S5);
        m.WriteU32(c.SP + 92, c.S7);
        c.S7 = (uint)1;
        m.WriteU32(c.SP + 96, c.RA);
        m.WriteU32(c.SP + 76, c.S3);
        m.WriteU32(c.SP + 68, c.S1);
        m.WriteU32(c.SP + 64, c.S0);
        // Both values are read for every mode: S0 is the signed halfword at +856, used by mode 1
        // as the selection code, and S3 is the signed byte at +7196, the entry count. S7 = 1 and
        // S4 = mode later serve as comparison constants.
        c.S0 = (uint)(short)m.ReadU16(c.S2 + 856);
        c.S3 = (uint)(sbyte)m.ReadU8(c.S2 + 7196);
        if (c.S4 == c.S7)
        {
            c.S5 = unchecked((uint)((int)-1));
        }
        else
        {
            c.S5 = unchecked((uint)((int)-1));
            c.V0 = (uint)((int)c.S4 < 2 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V0 = (uint)2;
            }
            else
            {
                c.V0 = (uint)2;
                if (c.S4 == 0)
                {
                    c.V0 = c.S5;
                    goto Mode0;
                }
                c.V0 = c.S5;
                goto Restore;
            }
            if (c.S4 == c.V0)
            {
                c.V0 = c.S5;
                goto Mode2;
            }
            c.V0 = c.S5;
            goto Restore;
            // Mode 0 stores one value at both +36 and +40 and calls 2147562544. It then writes
            // count + 1 to the halfword at 2147811328 - 18652 and copies the index at +1162 to six
            // bytes past it.
            Mode0:
            c.V0 = 2147614720u;
            c.V0 = c.V0 + 4324;
            m.WriteU32(c.S2 + 36, c.V0);
            m.WriteU32(c.S2 + 40, c.V0);
            c.RA = unchecked((uint)((int)2147569132));
            Dispatcher.Call(c, m, unchecked((uint)((int)2147562544)));
            c.S1 = (uint)0;
            c.S0 = c.S1;
            c.V0 = 2147811328u;
            c.V1 = c.S3 + 1;
            m.WriteU16(c.V0 - 18652u, (ushort)c.V1);
            c.V1 = (uint)(short)m.ReadU16(c.S2 + 1162);
            c.V0 = c.V0 - 18652u;
            m.WriteU16(c.V0 + 6, (ushort)c.V1);
            // Fills one six-byte entry at +920 + 6*i for each i from 0 to count - 1, with S0
            // advancing by 6. +920 gets 0, +922 the result of 2147562976 called with i and SP+56,
            // and +924 the low half of the word left at SP+56. Irq.Poll runs on each pass, and a
            // negative count skips the loop.
            while (true)
            {
                c.V0 = (uint)((int)c.S1 < (int)c.S3 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.V0 = c.S0 + c.S2;
                    break;
                }
                c.V0 = c.S0 + c.S2;
                c.A0 = c.S1;
                c.A1 = c.SP + 56;
                m.WriteU16(c.V0 + 920, (ushort)0);
                c.RA = unchecked((uint)((int)2147569192));
                Dispatcher.Call(c, m, unchecked((uint)((int)2147562976)));
                c.V1 = c.S0 + c.S2;
                c.A0 = c.V1;
                c.S0 = c.S0 + 6;
                c.A1 = m.ReadU32(c.SP + 56);
                c.S1 = c.S1 + 1;
                m.WriteU16(c.V1 + 922, (ushort)c.V0);
                m.WriteU16(c.A0 + 924, (ushort)c.A1);
                Irq.Poll(c, m);
            }
            // S0 = ((i << 1) + i) << 1 = 6*i. After the loop i equals the count, so this addresses
            // one extra entry. For example, a count of 3 fills +920, +926 and +932, and the extra
            // entry lands at +938.
            c.S0 = c.S1 << 1;
            c.S0 = c.S0 + c.S1;
            c.S0 = c.S0 << 1;
            // The extra entry gets 2 at +920, 1 or 0 at +922 depending on whether 2147562776
            // returned a positive value, and 3 at +924, a value mode 2 handles separately.
            c.V0 = c.S0 + c.S2;
            c.V1 = (uint)2;
            m.WriteU16(c.V0 + 920, (ushort)c.V1);
            c.RA = unchecked((uint)((int)2147569252));
            Dispatcher.Call(c, m, unchecked((uint)((int)2147562776)));
            c.V1 = c.S0 + c.S2;
            c.S0 = c.V1;
            c.A0 = (uint)1;
            c.V0 = (uint)(0 < (int)c.V0 ? 1 : 0);
            m.WriteU16(c.V1 + 922, (ushort)c.V0);
            c.V0 = (uint)3;
            m.WriteU16(c.S0 + 924, (ushort)c.V0);
            // Runs the same flag check as the sibling routines; mode 0 then returns -1.
            c.RA = unchecked((uint)((int)2147569284));
            Dispatcher.Call(c, m, unchecked((uint)((int)2147565076)));
            c.V0 = c.V0 ^ 1;
            if (c.V0 == 0)
            {
                c.V0 = c.S5;
                goto Restore;
            }
            c.V0 = c.S5;
            m.WriteU32(c.S2 + 916, 0);
            goto Restore;
        }
        // Mode 1: after the flag check, a clear +916 passes the record at 2147811328 - 18652 to
        // 2147929816 and returns 2.
        c.A0 = (uint)1;
        c.RA = unchecked((uint)((int)2147569312));
        Dispatcher.Call(c, m, unchecked((uint)((int)2147565076)));
        c.V0 = c.V0 ^ 1;
        if (c.V0 != 0)
        {
            m.WriteU32(c.S2 + 916, 0);
        }
        c.V0 = m.ReadU32(c.S2 + 916);
        if (c.V0 != 0)
        {
            c.A0 = 2147811328u;
        }
        else
        {
            c.A0 = 2147811328u;
            c.A0 = c.A0 - 18652u;
            c.RA = unchecked((uint)((int)2147569352));
            Dispatcher.Call(c, m, unchecked((uint)((int)2147929816)));
            c.S5 = (uint)2;
            goto ReturnStatus;
        }
        // Countdown at +16: a positive value is decremented and stored. When its low 16 bits reach
        // 0, 2147878976 is called with 7 and the record goes to 2147929712. Zero or negative
        // values stay unchanged. Every path then compares S0 with -3.
        c.V0 = (uint)(short)m.ReadU16(c.S2 + 16);
        c.V1 = (uint)m.ReadU16(c.S2 + 16);
        if ((int)c.V0 <= 0)
        {
            c.V0 = c.V1 - 1;
        }
        else
        {
            c.V0 = c.V1 - 1;
            m.WriteU16(c.S2 + 16, (ushort)c.V0);
            c.V0 = c.V0 << 16;
            if (c.V0 != 0)
            {
                c.V0 = 4294967293u;
                goto CheckSelection;
            }
            c.V0 = 4294967293u;
            c.A0 = (uint)7;
            c.RA = unchecked((uint)((int)2147569400));
            Dispatcher.Call(c, m, unchecked((uint)((int)2147878976)));
            c.A0 = 2147811328u;
            c.A0 = c.A0 - 18652u;
            c.RA = unchecked((uint)((int)2147569412));
            Dispatcher.Call(c, m, unchecked((uint)((int)2147929712)));
        }
        c.V0 = 4294967293u;
        // Routes on the selection code. -3 calls 2147878976 with 5, -4 calls it with 0, and -2
        // calls nothing; all three return -1. -1 passes the record to 2147929816, calls 2147878976
        // with 2 and returns 2. Any other value, including those below -4, goes to SelectionMade.
        CheckSelection:
        if (c.S0 == c.V0)
        {
            c.V0 = (uint)((int)c.S0 < -2 ? 1 : 0);
        }
        else
        {
            c.V0 = (uint)((int)c.S0 < -2 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V0 = 4294967292u;
            }
            else
            {
                c.V0 = 4294967292u;
                if (c.S0 != c.V0)
                {
                    goto SelectionMade;
                }
                goto SelectionMinusFour;
            }
            c.V0 = 4294967294u;
            if (c.S0 == c.V0)
            {
                c.V0 = uint.MaxValue;
                goto ReturnStatus;
            }
            c.V0 = uint.MaxValue;
            if (c.S0 != c.V0)
            {
                c.A0 = 2147811328u;
                goto SelectionMade;
            }
            c.A0 = 2147811328u;
            c.A0 = c.A0 - 18652u;
            c.RA = unchecked((uint)((int)2147569476));
            Dispatcher.Call(c, m, unchecked((uint)((int)2147929816)));
            c.A0 = (uint)2;
            c.RA = unchecked((uint)((int)2147569484));
            Dispatcher.Call(c, m, unchecked((uint)((int)2147878976)));
            c.S5 = (uint)2;
            goto ReturnStatus;
        }
        c.A0 = (uint)5;
        c.RA = unchecked((uint)((int)2147569500));
        Dispatcher.Call(c, m, unchecked((uint)((int)2147878976)));
        c.V0 = c.S5;
        goto Restore;
        SelectionMinusFour:
        c.A0 = (uint)0;
        c.RA = unchecked((uint)((int)2147569516));
        Dispatcher.Call(c, m, unchecked((uint)((int)2147878976)));
        c.V0 = c.S5;
        goto Restore;
        // SelectionMade calls 2147878976 with 1 and reads the +920 halfword of entry S0, at offset
        // 6*S0. V1 keeps S0 only when that halfword is 0; a nonzero marker or a negative S0 leaves
        // V1 below 0.
        SelectionMade:
        c.A0 = (uint)1;
        c.RA = unchecked((uint)((int)2147569532));
        Dispatcher.Call(c, m, unchecked((uint)((int)2147878976)));
        c.V0 = c.S0 << 1;
        c.V0 = c.V0 + c.S0;
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 + c.S2;
        c.V0 = (uint)(short)m.ReadU16(c.V0 + 920);
        if (c.V0 != 0)
        {
            c.V1 = uint.MaxValue;
        }
        else
        {
            c.V1 = uint.MaxValue;
            c.V1 = c.S0;
        }
        // Accepted: 2147878976 is called with 1 again and 2147563156 with the index. +16 is
        // cleared, +1162 takes the index, and the result is 11. For example, S0 = 1 with +926 = 0
        // stores 1 at +1162.
        if ((int)c.V1 >= 0)
        {
            c.A0 = (uint)1;
            c.RA = unchecked((uint)((int)2147569584));
            Dispatcher.Call(c, m, unchecked((uint)((int)2147878976)));
            c.A0 = c.S0;
            c.RA = unchecked((uint)((int)2147569592));
            Dispatcher.Call(c, m, unchecked((uint)((int)2147563156)));
            c.S5 = (uint)11;
            m.WriteU16(c.S2 + 16, (ushort)0);
            m.WriteU16(c.S2 + 1162, (ushort)c.S0);
            goto ReturnStatus;
        }
        // Rejected, as when the extra entry is selected, since its +920 is 2: the record goes to
        // 2147929816 and the result is 12.
        c.A0 = (uint)1;
        c.RA = unchecked((uint)((int)2147569616));
        Dispatcher.Call(c, m, unchecked((uint)((int)2147878976)));
        c.A0 = 2147811328u;
        c.A0 = c.A0 - 18652u;
        c.RA = unchecked((uint)((int)2147569628));
        Dispatcher.Call(c, m, unchecked((uint)((int)2147929816)));
        c.S5 = (uint)12;
        goto ReturnStatus;
        // Mode 2 passes the second argument (S6) to 2147563304 with A1 = 0 and then to 2147563968.
        Mode2:
        c.A0 = c.S6;
        c.A1 = (uint)0;
        c.RA = unchecked((uint)((int)2147569648));
        Dispatcher.Call(c, m, unchecked((uint)((int)2147563304)));
        c.A0 = c.S6;
        c.RA = unchecked((uint)((int)2147569656));
        Dispatcher.Call(c, m, unchecked((uint)((int)2147563968)));
        // S1 defaults to 2147614720 + 4324 and S3 is set to 6553600 | 25700. S0 is the index at
        // record + 6 (2147811328 - 18646), which mode 0 copied from +1162.
        c.V0 = 2147614720u;
        c.S1 = c.V0 + 4324;
        c.V0 = 2147811328u;
        c.S0 = (uint)(short)m.ReadU16(c.V0 - 18646u);
        c.S3 = (uint)6553600;
        c.V0 = c.S0 << 1;
        c.V0 = c.V0 + c.S0;
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 + c.S2;
        // The +924 value of the indexed entry picks S1. 0 gives 2149318656 - 23544; 1 gives
        // 2149515264 - 671; 2, compared through S4 (the mode), gives 2149515264 - 688. 3 gives
        // 2149318656 - 23508, 21 less when 2147562776 returns a positive value. Other values keep
        // the default.
        c.V1 = (uint)(short)m.ReadU16(c.V0 + 924);
        if (c.V1 == c.S7)
        {
            c.S3 = c.S3 | 25700;
        }
        else
        {
            c.S3 = c.S3 | 25700;
            c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
            if (c.V0 != 0)
            {
                if (c.V1 == 0)
                {
                    c.V0 = 2149384192u;
                    goto PickTextZero;
                }
                c.V0 = 2149384192u;
                goto ReadFlag;
            }
            if (c.V1 == c.S4)
            {
                c.V0 = (uint)3;
                goto PickTextTwo;
            }
            c.V0 = (uint)3;
            if (c.V1 != c.V0)
            {
                c.V0 = 2149384192u;
                goto ReadFlag;
            }
            c.V0 = 2149384192u;
            c.V0 = 2149318656u;
            c.S1 = c.V0 - 23508u;
            c.RA = unchecked((uint)((int)2147569764));
            Dispatcher.Call(c, m, unchecked((uint)((int)2147562776)));
            if ((int)c.V0 <= 0)
            {
                c.V0 = 2149384192u;
                goto ReadFlag;
            }
            c.V0 = 2149384192u;
            c.S1 = c.S1 - 21;
            goto ReadFlag;
            PickTextZero:
            c.V0 = 2149318656u;
            c.S1 = c.V0 - 23544u;
            goto LoadFlagBase;
            PickTextTwo:
            c.V0 = 2149515264u;
            c.S1 = c.V0 - 688u;
            goto LoadFlagBase;
        }
        c.V0 = 2149515264u;
        c.S1 = c.V0 - 671u;
        LoadFlagBase:
        c.V0 = 2149384192u;
        // The byte at 2149384192 - 26400 picks the output path. When it is 0, 2147562252 gets S6,
        // S1, 176 and 424 in A0–A3 and S3 in the SP+16 slot, and the routine returns -1.
        ReadFlag:
        c.V0 = (uint)m.ReadU8(c.V0 - 26400u);
        if (c.V0 != 0)
        {
            c.A0 = c.S6;
        }
        else
        {
            c.A0 = c.S6;
            m.WriteU32(c.SP + 16, c.S3);
            c.A1 = c.S1;
            c.A2 = (uint)176;
            c.A3 = (uint)424;
            c.RA = unchecked((uint)((int)2147569852));
            Dispatcher.Call(c, m, unchecked((uint)((int)2147562252)));
            c.V0 = c.S5;
            goto Restore;
        }
        // Otherwise 2147921000, given the signed halfword at +44, prepares the local structure at
        // SP+24. Then 2147998336, given the address 2148204544 - 29216, processes it before the
        // patching below.
        c.A1 = (uint)(short)m.ReadU16(c.S2 + 44);
        c.A0 = c.SP + 24;
        c.RA = unchecked((uint)((int)2147569872));
        Dispatcher.Call(c, m, unchecked((uint)((int)2147921000)));
        c.A0 = c.SP + 24;
        c.A1 = 2148204544u;
        c.A1 = c.A1 - 29216u;
        c.RA = unchecked((uint)((int)2147569888));
        Dispatcher.Call(c, m, unchecked((uint)((int)2147998336)));
        // Patches the structure: +28 = 1, +16 = S6, +20 = S3, and word +12 is ANDed with T0 and
        // ORed with 2097152. 2147921332 then gets the structure, S1, 176 and 440, with 1 in the
        // SP+16 slot.
        c.T0 = 4288610304u;
        c.T0 = c.T0 | 65535;
        c.A0 = c.SP + 24;
        c.A1 = c.S1;
        c.A2 = (uint)176;
        c.A3 = (uint)440;
        c.V1 = m.ReadU32(c.A0 + 12);
        c.V0 = (uint)1;
        m.WriteU8(c.A0 + 28, (byte)c.V0);
        c.V0 = (uint)2097152;
        m.WriteU32(c.A0 + 16, c.S6);
        m.WriteU32(c.A0 + 20, c.S3);
        c.V1 = c.V1 & c.T0;
        c.V1 = c.V1 | c.V0;
        c.V0 = (uint)1;
        m.WriteU32(c.A0 + 12, c.V1);
        m.WriteU32(c.SP + 16, c.V0);
        c.RA = unchecked((uint)((int)2147569960));
        Dispatcher.Call(c, m, unchecked((uint)((int)2147921332)));
        // Modes 0 and 2 end with -1. Mode 1 ends with 2, 11, 12 or -1 depending on the path it
        // took.
        ReturnStatus:
        c.V0 = c.S5;
        // Restore reloads all nine saved registers and releases the 104-byte frame, so callers see
        // S0–S7 unchanged.
        Restore:
        c.RA = m.ReadU32(c.SP + 96);
        c.S7 = m.ReadU32(c.SP + 92);
        c.S6 = m.ReadU32(c.SP + 88);
        c.S5 = m.ReadU32(c.SP + 84);
        c.S4 = m.ReadU32(c.SP + 80);
        c.S3 = m.ReadU32(c.SP + 76);
        c.S2 = m.ReadU32(c.SP + 72);
        c.S1 = m.ReadU32(c.SP + 68);
        c.S0 = m.ReadU32(c.SP + 64);
        c.SP = c.SP + 104;
    }
}
