/*
 * Reads a record whose address arrives in A0 on the emulated CPU and returns a status word in V0.
 * The status is either 0 or 0x80000000 with a small code in its low bits. The 16-bit kind at the
 * record's start picks a path from a jump table in emulated memory. Some paths only test fields of
 * the record. Others call routines through Dispatcher.Call and map their signed results onto
 * codes, and one nested table instead writes a pair of constants into memory.
 * gt2_ovr5_ui_can_buy_caller0 builds a 32-byte frame holding S0, S1 and RA, and every status exit
 * restores them from it. Each entry_ method resumes the same work partway and ends with that
 * restore, so it needs SP pointing at that frame and S1 still holding the record address.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Takes the record address in A0 and leaves the status in V0. If a table word matches none of
    /// the listed code addresses, it is handed to Dispatcher.Call, and this method returns as soon
    /// as that call does.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_ovr5_ui_can_buy_caller0(CpuContext c, IMemory m)
    {
        // Reserves 32 bytes with S0 at SP+16, S1 at SP+20 and RA at SP+24. Every epilogue below
        // and in the entry_ methods reads these exact offsets back, so they must change together.
        c.SP = c.SP - 32;
        m.WriteU32(c.SP + 20, c.S1);
        // S1 keeps the record address for the whole method, because A0 is reused as a base address
        // and for call arguments.
        c.S1 = c.A0;
        m.WriteU32(c.SP + 16, c.S0);
        // A0 becomes the fixed address 2149384192 - 26400 + 15476. The kind-3 path later writes a
        // halfword 16408 bytes past it.
        c.V0 = 2149384192;
        c.V0 = c.V0 - 26400;
        m.WriteU32(c.SP + 24, c.RA);
        // Reads the 16-bit kind, subtracts 1 and sign-extends the low 16 bits, so kinds 1 to 7
        // become indexes 0 to 6.
        c.V1 = (uint)m.ReadU16(c.S1 + 0);
        c.A0 = c.V0 + 15476;
        c.V1 = c.V1 - 1;
        c.V1 = c.V1 << 16;
        c.V1 = (uint)((int)c.V1 >> 16);
        // One unsigned compare rejects both ends of the range. A kind of 0 gives -1, which is
        // 0xFFFFFFFF as unsigned, and kinds above 7 give 7 or more. Both of these return 0.
        c.V0 = (uint)(c.V1 < 7 ? 1 : 0);
        if (c.V0 == 0)
        {
            // S0 holds the status being built. It stays 0 unless a path sets a code, and 0 is then
            // what the method returns.
            c.S0 = 0;
            goto gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch23;
        }
        c.S0 = 0;
        // The first jump table starts at 2147614720 + 16844 and holds 4-byte entries. For example,
        // kind 3 gives index 2, which becomes byte offset 8 and reads the word at base + 8.
        c.V0 = 2147614720;
        c.V0 = c.V0 + 16844;
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = m.ReadU32(c.V1 + 0);
        // The word from the table is matched against known code addresses rather than jumped to.
        // 2147606600, 2147606672, 2147606700, 2147606736 and 2147606832 equal 0x8001E048,
        // 0x8001E090, 0x8001E0AC, 0x8001E0D0 and 0x8001E130. Each leads to a block whose steps
        // match the entry_ method with that address. 2147607060 equals 0x8001E214 and goes
        // straight to returning S0.
        uint gt2_ovr5_ui_can_buy_dispatch_dbf7_21_targetU8 = c.V0;
        if (gt2_ovr5_ui_can_buy_dispatch_dbf7_21_targetU8 <= 2147606700u)
        {
            if (gt2_ovr5_ui_can_buy_dispatch_dbf7_21_targetU8 == 2147606600u)
            {
                goto gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch1;
            }
            if (gt2_ovr5_ui_can_buy_dispatch_dbf7_21_targetU8 == 2147606672u)
            {
                goto gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch2;
            }
            if (gt2_ovr5_ui_can_buy_dispatch_dbf7_21_targetU8 == 2147606700u)
            {
                goto gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch3;
            }
        }
        else
        {
            if (gt2_ovr5_ui_can_buy_dispatch_dbf7_21_targetU8 == 2147606736u)
            {
                goto gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch6;
            }
            if (gt2_ovr5_ui_can_buy_dispatch_dbf7_21_targetU8 == 2147606832u)
            {
                goto gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch7;
            }
            if (gt2_ovr5_ui_can_buy_dispatch_dbf7_21_targetU8 == 2147607060u)
            {
                goto gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch23;
            }
        }

        // A table word that matches no listed address is passed to Dispatcher.Call as a code
        // address, with the registers as they stand at that point.
        gt2_ovr5_ui_can_buy_dispatch_dbf7_21_fallback:
        Dispatcher.Call(c, m, c.V0);
        return;
        // Kind-table path for 0x8001E048. A zero word at offset 48 returns 0 at once, and a
        // negative word at offset 40 gives 0x80000002. Otherwise the offset-48 word goes to the
        // routine at 0x800181D0 with A1 = 0. A result of -1 gives 0x80000001, 1 gives 0x80000020,
        // and any other value returns S0, which is still 0 here.
        gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch1:
        c.A0 = m.ReadU32(c.S1 + 48);
        if (c.A0 == 0)
        {
            c.V0 = 0;
            goto gt2_ovr5_ui_can_buy_epilogue_cf30;
        }
        c.V0 = 0;
        c.V0 = m.ReadU32(c.S1 + 40);
        if ((int)c.V0 < 0)
        {
            goto gt2_ovr5_ui_can_buy_branch3_cf60;
        }
        c.A1 = 0;
        // RA is loaded with the resume address before each Dispatcher.Call, because the emulated
        // calling convention keeps the return address in that register.
        c.RA = 0x8001E070;
        Dispatcher.Call(c, m, 0x800181D0);
        c.V1 = c.V0;
        // 0xffffffff is -1. The call's result is compared as a raw 32-bit value.
        c.V0 = 0xffffffff;
        if (c.V1 == c.V0)
        {
            c.V0 = 1;
            goto gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch15;
        }
        // V0 is reloaded with 1 for the second compare. On the -1 path the 1 written just above is
        // replaced at branch23 before anything reads it.
        c.V0 = 1;
        if (c.V1 != c.V0)
        {
            c.V0 = c.S0;
            goto gt2_ovr5_ui_can_buy_epilogue_cf30;
        }
        c.V0 = c.S0;
        // For a result of 1, the high bit is set here and join_cfb4 ORs in 0x20, so V0 ends up as
        // 0x80000020.
        c.S0 = 0x80000000;
        goto gt2_ovr5_ui_can_buy_join_cfb4;
        // Path for 0x8001E090, which makes no call. The word at offset 4 gives 0x80000002 when it
        // is negative and 0x8000000D otherwise.
        gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch2:
        c.S0 = 0x80000000;
        c.V0 = m.ReadU32(c.S1 + 4);
        if ((int)c.V0 < 0)
        {
            goto gt2_ovr5_ui_can_buy_branch3_cf60;
        }
        c.S0 = c.S0 | 0xd;
        goto gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch23;
        // Path for 0x8001E0AC. It stores the low 16 bits of the word at offset 8 at A0 + 16408
        // before passing the full word to the routine at 0x80017480 with A1 = 0, so that routine
        // already sees the new halfword.
        gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch3:
        c.S0 = 0x80000000;
        c.V0 = m.ReadU32(c.S1 + 8);
        c.S0 = c.S0 | 5;
        m.WriteU16(c.A0 + 16408, (ushort)c.V0);
        c.A0 = m.ReadU32(c.S1 + 8);
        c.A1 = 0;
        c.RA = 0x8001E0C8;
        Dispatcher.Call(c, m, 0x80017480);
        // The call's own result is ignored. V0 is taken from S0 after the call, so the status is
        // 0x80000005 as long as the callee leaves S0 as it found it.
        c.V0 = c.S0;
        goto gt2_ovr5_ui_can_buy_epilogue_cf30;
        // Path for 0x8001E0D0. It calls 0x80017914 with the words at offsets 12 and 48 and A2 = 0,
        // then maps the signed result. -1 gives 0x80000001, -2 gives 0x8000000E and 1 gives
        // 0x80000000 with no low bits. Every other value returns S0, which is still 0.
        gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch6:
        c.A0 = m.ReadU32(c.S1 + 12);
        c.A1 = m.ReadU32(c.S1 + 48);
        c.A2 = 0;
        c.RA = 0x8001E0E0;
        Dispatcher.Call(c, m, 0x80017914);
        c.V1 = c.V0;
        c.V0 = 0xffffffff;
        if (c.V1 == c.V0)
        {
            goto gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch15;
        }
        // Only negative results other than -1 reach this test, and of those only -2 sets a code.
        if ((int)c.V1 < 0)
        {
            c.V0 = 1;
            // The 1 just written is overwritten at once. V0 here only carries -2 (0xfffffffe) for
            // the compare.
            c.V0 = 0xfffffffe;
            if (c.V1 == c.V0)
            {
                c.V0 = c.S0;
                goto gt2_ovr5_ui_can_buy_branch5_cfa4;
            }
            c.V0 = c.S0;
            goto gt2_ovr5_ui_can_buy_epilogue_cf30;
        }
        c.V0 = 1;
        if (c.V1 == c.V0)
        {
            c.V0 = c.S0;
            goto gt2_ovr5_ui_can_buy_branch6_cfa8;
        }
        c.V0 = c.S0;
        goto gt2_ovr5_ui_can_buy_epilogue_cf30;
        // Reached only for the -2 result of the 0x80017914 call, giving 0x8000000E.
        gt2_ovr5_ui_can_buy_branch5_cfa4:
        c.S0 = 0x80000000;
        c.S0 = c.S0 | 0xe;
        goto gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch23;
        // Reached for result 1 of the same call. The high bit alone is set, giving 0x80000000.
        gt2_ovr5_ui_can_buy_branch6_cfa8:
        c.S0 = 0x80000000;
        goto gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch23;
        // Shared by the three negative-field checks, on the words at offsets 40, 4 and 20. Each of
        // them yields code 2, that is 0x80000002.
        gt2_ovr5_ui_can_buy_branch3_cf60:
        c.S0 = 0x80000000;
        c.S0 = c.S0 | 2;
        goto gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch23;
        // Path for 0x8001E130. A negative word at offset 20 gives 0x80000002. Otherwise that word
        // and the word at offset 24 go to 0x80017B40 with A2 = 0.
        gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch7:
        c.A0 = m.ReadU32(c.S1 + 20);
        if ((int)c.A0 < 0)
        {
            goto gt2_ovr5_ui_can_buy_branch3_cf60;
        }
        c.A1 = m.ReadU32(c.S1 + 24);
        c.A2 = 0;
        c.RA = 0x8001E158;
        Dispatcher.Call(c, m, 0x80017B40);
        // Adding 8 and testing unsigned < 10 accepts results -8 to 1 as indexes 0 to 9. For
        // example, a result of -7 gives index 1 and reads 2147614720 + 16876 + 4. Any other result
        // skips the table and returns S0, which is 0.
        c.V1 = c.V0 + 8;
        c.V0 = (uint)(c.V1 < 10 ? 1 : 0);
        if (c.V0 == 0)
        {
            c.V0 = 2147614720;
            goto gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch23;
        }
        c.V0 = 2147614720;
        c.V0 = c.V0 + 16876;
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = m.ReadU32(c.V1 + 0);
        // These targets include the addresses of entry_8001E184 through entry_8001E20C and
        // entry_8001E214. They also include eight addresses from 2147607240 to 2147607316, which
        // lead to the blocks that store a constant pair.
        gt2_ovr5_ui_can_buy_dispatch_dbf7_21_targetU8 = c.V0;
        if (gt2_ovr5_ui_can_buy_dispatch_dbf7_21_targetU8 <= 2147607052u)
        {
            if (gt2_ovr5_ui_can_buy_dispatch_dbf7_21_targetU8 <= 2147606952u)
            {
                if (gt2_ovr5_ui_can_buy_dispatch_dbf7_21_targetU8 <= 2147606928u)
                {
                    if (gt2_ovr5_ui_can_buy_dispatch_dbf7_21_targetU8 == 2147606916u)
                    {
                        goto gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch10;
                    }
                    if (gt2_ovr5_ui_can_buy_dispatch_dbf7_21_targetU8 == 2147606928u)
                    {
                        goto gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch11;
                    }
                }
                else
                {
                    if (gt2_ovr5_ui_can_buy_dispatch_dbf7_21_targetU8 == 2147606940u)
                    {
                        goto gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch12;
                    }
                    if (gt2_ovr5_ui_can_buy_dispatch_dbf7_21_targetU8 == 2147606952u)
                    {
                        goto gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch13;
                    }
                }
            }
            else if (gt2_ovr5_ui_can_buy_dispatch_dbf7_21_targetU8 <= 2147606976u)
            {
                if (gt2_ovr5_ui_can_buy_dispatch_dbf7_21_targetU8 == 2147606964u)
                {
                    goto gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch14;
                }
                if (gt2_ovr5_ui_can_buy_dispatch_dbf7_21_targetU8 == 2147606976u)
                {
                    goto gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch15;
                }
            }
            else
            {
                if (gt2_ovr5_ui_can_buy_dispatch_dbf7_21_targetU8 == 2147606988u)
                {
                    goto gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch16;
                }
                if (gt2_ovr5_ui_can_buy_dispatch_dbf7_21_targetU8 == 2147607040u)
                {
                    goto gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch17;
                }
                if (gt2_ovr5_ui_can_buy_dispatch_dbf7_21_targetU8 == 2147607052u)
                {
                    goto gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch18;
                }
            }
        }
        else if (gt2_ovr5_ui_can_buy_dispatch_dbf7_21_targetU8 <= 2147607264u)
        {
            if (gt2_ovr5_ui_can_buy_dispatch_dbf7_21_targetU8 <= 2147607240u)
            {
                if (gt2_ovr5_ui_can_buy_dispatch_dbf7_21_targetU8 == 2147607060u)
                {
                    goto gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch23;
                }
                if (gt2_ovr5_ui_can_buy_dispatch_dbf7_21_targetU8 == 2147607240u)
                {
                    goto gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch25;
                }
            }
            else
            {
                if (gt2_ovr5_ui_can_buy_dispatch_dbf7_21_targetU8 == 2147607252u)
                {
                    goto gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch26;
                }
                if (gt2_ovr5_ui_can_buy_dispatch_dbf7_21_targetU8 == 2147607264u)
                {
                    goto gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch27;
                }
            }
        }
        else if (gt2_ovr5_ui_can_buy_dispatch_dbf7_21_targetU8 <= 2147607284u)
        {
            if (gt2_ovr5_ui_can_buy_dispatch_dbf7_21_targetU8 == 2147607272u)
            {
                goto gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch28;
            }
            if (gt2_ovr5_ui_can_buy_dispatch_dbf7_21_targetU8 == 2147607284u)
            {
                goto gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch29;
            }
        }
        else
        {
            if (gt2_ovr5_ui_can_buy_dispatch_dbf7_21_targetU8 == 2147607296u)
            {
                goto gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch30;
            }
            if (gt2_ovr5_ui_can_buy_dispatch_dbf7_21_targetU8 == 2147607308u)
            {
                goto gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch31;
            }
            if (gt2_ovr5_ui_can_buy_dispatch_dbf7_21_targetU8 == 2147607316u)
            {
                goto gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch32;
            }
        }

        // A second-table word matching none of the listed addresses takes the same Dispatcher.Call
        // fallback as the first table.
        goto gt2_ovr5_ui_can_buy_dispatch_dbf7_21_fallback;
        // Fixed codes from the second table: 0xF here, then 0x10, 0x11, 0x19, 3 and 1 in the five
        // blocks that follow. These match entry_8001E184 through entry_8001E1C0.
        gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch10:
        c.S0 = 0x80000000;
        c.S0 = c.S0 | 0xf;
        goto gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch23;
        gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch11:
        c.S0 = 0x80000000;
        c.S0 = c.S0 | 0x10;
        goto gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch23;
        gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch12:
        c.S0 = 0x80000000;
        c.S0 = c.S0 | 0x11;
        goto gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch23;
        gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch13:
        c.S0 = 0x80000000;
        c.S0 = c.S0 | 0x19;
        goto gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch23;
        gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch14:
        c.S0 = 0x80000000;
        c.S0 = c.S0 | 3;
        goto gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch23;
        // Besides its table target, this block is reached for the -1 result of the 0x800181D0 and
        // 0x80017914 calls, so -1 always maps to 0x80000001.
        gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch15:
        c.S0 = 0x80000000;
        c.S0 = c.S0 | 1;
        goto gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch23;
        // Target 0x8001E1CC starts a third table keyed on the word at offset 24. Subtracting 7 and
        // testing unsigned < 28 accepts values 7 to 34. For example, 9 gives index 2 and reads
        // 2147614720 + 16916 + 8. Values below 7 wrap to large unsigned numbers and, like values
        // above 34, go to branch18 for 0x80000020.
        gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch16:
        c.V0 = m.ReadU32(c.S1 + 24);
        c.V1 = c.V0 - 7;
        c.V0 = (uint)(c.V1 < 28 ? 1 : 0);
        if (c.V0 == 0)
        {
            c.V0 = 2147614720;
            goto gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch18;
        }
        c.V0 = 2147614720;
        c.V0 = c.V0 + 16916;
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = m.ReadU32(c.V1 + 0);
        gt2_ovr5_ui_can_buy_dispatch_dbf7_21_targetU8 = c.V0;
        // The addresses tested here are a subset of the second table's. They can reach code 0xB,
        // code 0x20 or the constant-pair stores, and anything else goes to the Dispatcher.Call
        // fallback.
        if (gt2_ovr5_ui_can_buy_dispatch_dbf7_21_targetU8 <= 2147607264u)
        {
            if (gt2_ovr5_ui_can_buy_dispatch_dbf7_21_targetU8 <= 2147607052u)
            {
                if (gt2_ovr5_ui_can_buy_dispatch_dbf7_21_targetU8 == 2147607040u)
                {
                    goto gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch17;
                }
                if (gt2_ovr5_ui_can_buy_dispatch_dbf7_21_targetU8 == 2147607052u)
                {
                    goto gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch18;
                }
            }
            else
            {
                if (gt2_ovr5_ui_can_buy_dispatch_dbf7_21_targetU8 == 2147607240u)
                {
                    goto gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch25;
                }
                if (gt2_ovr5_ui_can_buy_dispatch_dbf7_21_targetU8 == 2147607252u)
                {
                    goto gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch26;
                }
                if (gt2_ovr5_ui_can_buy_dispatch_dbf7_21_targetU8 == 2147607264u)
                {
                    goto gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch27;
                }
            }
        }
        else if (gt2_ovr5_ui_can_buy_dispatch_dbf7_21_targetU8 <= 2147607284u)
        {
            if (gt2_ovr5_ui_can_buy_dispatch_dbf7_21_targetU8 == 2147607272u)
            {
                goto gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch28;
            }
            if (gt2_ovr5_ui_can_buy_dispatch_dbf7_21_targetU8 == 2147607284u)
            {
                goto gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch29;
            }
        }
        else
        {
            if (gt2_ovr5_ui_can_buy_dispatch_dbf7_21_targetU8 == 2147607296u)
            {
                goto gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch30;
            }
            if (gt2_ovr5_ui_can_buy_dispatch_dbf7_21_targetU8 == 2147607308u)
            {
                goto gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch31;
            }
            if (gt2_ovr5_ui_can_buy_dispatch_dbf7_21_targetU8 == 2147607316u)
            {
                goto gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch32;
            }
        }

        goto gt2_ovr5_ui_can_buy_dispatch_dbf7_21_fallback;
        // Code 0xB, reachable from both the second and the third table.
        gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch17:
        c.S0 = 0x80000000;
        c.S0 = c.S0 | 0xb;
        goto gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch23;
        // Code 0x20 for the table paths. The label just below is also entered from the kind-1 path
        // with S0 already 0x80000000, so both routes give 0x80000020.
        gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch18:
        c.S0 = 0x80000000;
        gt2_ovr5_ui_can_buy_join_cfb4:
        c.S0 = c.S0 | 0x20;
        // Common status exit. V0 takes S0 whether a code was built or S0 is still 0.
        gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch23:
        c.V0 = c.S0;
        // Restores RA, S1 and S0 from the slots written at entry and releases the 32 bytes. This
        // exact sequence is repeated in each entry_ method and has to match the prologue.
        gt2_ovr5_ui_can_buy_epilogue_cf30:
        c.RA = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
        return;
        // Constant-pair blocks. 9961472 | 38528 is 0x989680, or 10000000, and 4284940288 | 27008
        // is 0xFF676980, or -10000000 as signed. Each block sets A3, A2 or both, and a register a
        // block does not set keeps whatever it held. This one sets A3 = 10000000 and leaves A2
        // alone.
        gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch25:
        c.A3 = 9961472;
        c.A3 = c.A3 | 38528;
        goto gt2_ovr5_ui_can_buy_join_cfdc;
        // Sets A3 = 10000000, then jumps to branch28, which adds A2 = 10000000.
        gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch26:
        c.A3 = 9961472;
        c.A3 = c.A3 | 38528;
        goto gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch28;
        // Sets A3 = -10000000 and falls into branch28 for A2 = 10000000.
        gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch27:
        c.A3 = 4284940288;
        c.A3 = c.A3 | 27008;
        // When this block is entered directly from the table, only A2 is set, to 10000000.
        gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch28:
        c.A2 = 9961472;
        c.A2 = c.A2 | 38528;
        goto gt2_ovr5_ui_can_buy_join_cfdc;
        // Only A3 is set, to -10000000.
        gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch29:
        c.A3 = 4284940288;
        c.A3 = c.A3 | 27008;
        goto gt2_ovr5_ui_can_buy_join_cfdc;
        // Sets A3 = -10000000, then jumps to branch32 for A2 = -10000000.
        gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch30:
        c.A3 = 4284940288;
        c.A3 = c.A3 | 27008;
        goto gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch32;
        // Sets A3 = 10000000 and falls into branch32 for A2 = -10000000.
        gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch31:
        c.A3 = 9961472;
        c.A3 = c.A3 | 38528;
        // When this block is entered directly, only A2 is set, to -10000000.
        gt2_ovr5_ui_can_buy_dispatch_dbf7_21_branch32:
        c.A2 = 4284940288;
        c.A2 = c.A2 | 27008;
        // Writes A3 to the word at A0 + 16 and A2 to the word at A0 + 20. These paths end here
        // rather than at the status exit above.
        gt2_ovr5_ui_can_buy_join_cfdc:
        m.WriteU32(c.A0 + 16, c.A3);
        m.WriteU32(c.A0 + 20, c.A2);
    }
    /// <summary>
    /// Resumes at 0x8001E048 with the same steps as the kind-1 path of gt2_ovr5_ui_can_buy_caller0.
    /// It reads the record through S1 and finishes with that method's frame restore. A zero word at
    /// offset 48 still returns 0. Call results other than -1 and 1 return S0 as it was on entry,
    /// where the main method's S0 would be 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001E048(CpuContext c, IMemory m)
    {
        c.A0 = m.ReadU32(c.S1 + 48);
        if (c.A0 == 0)
        {
            c.V0 = 0;
            goto entry_8001E048_epilogue;
        }
        c.V0 = 0;
        c.V0 = m.ReadU32(c.S1 + 40);
        if ((int)c.V0 < 0)
        {
            goto entry_8001E048_done_a1b7_25;
        }
        c.A1 = 0;
        c.RA = 0x8001E070;
        Dispatcher.Call(c, m, 0x800181D0);
        c.V1 = c.V0;
        c.V0 = 0xffffffff;
        if (c.V1 == c.V0)
        {
            c.V0 = 1;
            goto entry_8001E048_branch_a161_29;
        }
        c.V0 = 1;
        if (c.V1 != c.V0)
        {
            c.V0 = c.S0;
            goto entry_8001E048_epilogue;
        }
        // This copy of S0 into V0 is not the final result, because result_a19f_24 sets V0 again. A
        // call result of 1 ends as 0x80000020.
        c.V0 = c.S0;
        c.S0 = 0x80000000;
        goto entry_8001E048_store_b43a_27;
        entry_8001E048_done_a1b7_25:
        c.S0 = 0x80000000;
        c.S0 = c.S0 | 0x2;
        goto entry_8001E048_result_a19f_24;
        entry_8001E048_branch_a161_29:
        c.S0 = 0x80000000;
        c.S0 = c.S0 | 0x1;
        goto entry_8001E048_result_a19f_24;
        entry_8001E048_store_b43a_27:
        c.S0 = c.S0 | 0x20;
        entry_8001E048_result_a19f_24:
        c.V0 = c.S0;
        // Frame restore matching gt2_ovr5_ui_can_buy_caller0's prologue, so SP must point at that
        // 32-byte frame.
        entry_8001E048_epilogue:
        c.RA = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }
    /// <summary>
    /// Resumes the kind-2 path. It returns 0x80000002 when the word at offset 4 is negative and
    /// 0x8000000D otherwise, then restores the frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001E090(CpuContext c, IMemory m)
    {
        c.S0 = 0x80000000;
        c.V0 = m.ReadU32(c.S1 + 4);
        if ((int)c.V0 < 0)
        {
            goto entry_8001E090_done_a1b7_3;
        }
        // S0 already holds 0x80000000 from above, so the OR gives 0x8000000D.
        c.S0 = c.S0 | 0xd;
        goto entry_8001E090_result_a19f_2;
        entry_8001E090_done_a1b7_3:
        c.S0 = 0x80000000;
        c.S0 = c.S0 | 0x2;
        entry_8001E090_result_a19f_2:
        c.V0 = c.S0;
        c.RA = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }
    /// <summary>
    /// Resumes the kind-3 path. A0 is not set here, so the halfword store at A0 + 16408 uses
    /// whatever A0 holds on entry. In the main method that is the fixed address computed at its
    /// start. The status is 0x80000005, read from S0 after the call to 0x80017480.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001E0AC(CpuContext c, IMemory m)
    {
        c.S0 = 0x80000000;
        c.V0 = m.ReadU32(c.S1 + 8);
        c.S0 = c.S0 | 0x5;
        m.WriteU16(c.A0 + 16408, (ushort)c.V0);
        c.A0 = m.ReadU32(c.S1 + 8);
        c.A1 = 0;
        c.RA = 0x8001E0C8;
        Dispatcher.Call(c, m, 0x80017480);
        c.V0 = c.S0;
        c.RA = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }
    /// <summary>
    /// Resumes the kind-4 path with the same result mapping: -1 to 0x80000001, -2 to 0x8000000E and
    /// 1 to 0x80000000. Other results return S0 as it was on entry.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001E0D0(CpuContext c, IMemory m)
    {
        c.A0 = m.ReadU32(c.S1 + 12);
        c.A1 = m.ReadU32(c.S1 + 48);
        c.A2 = 0;
        c.RA = 0x8001E0E0;
        Dispatcher.Call(c, m, 0x80017914);
        c.V1 = c.V0;
        c.V0 = 0xffffffff;
        if (c.V1 != c.V0)
        {
            if ((int)c.V1 < 0)
            {
                c.V0 = 1;
                c.V0 = 0xfffffffe;
                if (c.V1 == c.V0)
                {
                    c.V0 = c.S0;
                    goto entry_8001E0D0_store_b52f_9;
                }
                c.V0 = c.S0;
                goto entry_8001E0D0_epilogue;
            }
            c.V0 = 1;
            if (c.V1 == c.V0)
            {
                c.V0 = c.S0;
                goto entry_8001E0D0_store_b52b_5;
            }
            c.V0 = c.S0;
            goto entry_8001E0D0_epilogue;
            entry_8001E0D0_store_b52f_9:
            c.S0 = 0x80000000;
            c.S0 = c.S0 | 0xe;
            goto entry_8001E0D0_result_a19f_6;
            // Result 1 sets only the high bit and drops out of the if block into result_a19f_6.
            entry_8001E0D0_store_b52b_5:
            c.S0 = 0x80000000;
        }
        else
        {
            // The -1 result lands here, giving 0x80000001.
            c.S0 = 0x80000000;
            c.S0 = c.S0 | 0x1;
        }
        entry_8001E0D0_result_a19f_6:
        c.V0 = c.S0;
        entry_8001E0D0_epilogue:
        c.RA = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }
    /// <summary>
    /// Resumes the kind-5 path. It covers the offset-20 check, the call to 0x80017B40, the second
    /// table and the nested offset-24 table, with the same targets and codes as
    /// gt2_ovr5_ui_can_buy_caller0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001E130(CpuContext c, IMemory m)
    {
        c.A0 = m.ReadU32(c.S1 + 20);
        if ((int)c.A0 < 0)
        {
            c.S0 = 0x80000000;
            c.S0 = c.S0 | 0x2;
            goto entry_8001E130_result_a19f_14;
        }
        c.A1 = m.ReadU32(c.S1 + 24);
        c.A2 = 0;
        c.RA = 0x8001E158;
        Dispatcher.Call(c, m, 0x80017B40);
        // Results outside -8 to 1 skip the table and reach store_b400_13, which returns S0 as it
        // was on entry.
        c.V1 = c.V0 + 8;
        c.V0 = (uint)(c.V1 < 10 ? 1 : 0);
        if (c.V0 == 0)
        {
            c.V0 = 2147614720;
        }
        else
        {
            c.V0 = 2147614720;
            c.V0 = c.V0 + 16876;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = m.ReadU32(c.V1 + 0);
            uint entry_8001E130_dispatch_38a5_17_targetU8 = c.V0;
            if (entry_8001E130_dispatch_38a5_17_targetU8 <= 2147607052u)
            {
                if (entry_8001E130_dispatch_38a5_17_targetU8 <= 2147606952u)
                {
                    if (entry_8001E130_dispatch_38a5_17_targetU8 <= 2147606928u)
                    {
                        if (entry_8001E130_dispatch_38a5_17_targetU8 == 2147606916u)
                        {
                            goto entry_8001E130_dispatch_38a5_17_branch0;
                        }
                        if (entry_8001E130_dispatch_38a5_17_targetU8 == 2147606928u)
                        {
                            goto entry_8001E130_dispatch_38a5_17_branch1;
                        }
                    }
                    else
                    {
                        if (entry_8001E130_dispatch_38a5_17_targetU8 == 2147606940u)
                        {
                            goto entry_8001E130_dispatch_38a5_17_branch2;
                        }
                        if (entry_8001E130_dispatch_38a5_17_targetU8 == 2147606952u)
                        {
                            goto entry_8001E130_dispatch_38a5_17_branch3;
                        }
                    }
                }
                else if (entry_8001E130_dispatch_38a5_17_targetU8 <= 2147606976u)
                {
                    if (entry_8001E130_dispatch_38a5_17_targetU8 == 2147606964u)
                    {
                        goto entry_8001E130_dispatch_38a5_17_branch4;
                    }
                    if (entry_8001E130_dispatch_38a5_17_targetU8 == 2147606976u)
                    {
                        goto entry_8001E130_dispatch_38a5_17_branch5;
                    }
                }
                else
                {
                    if (entry_8001E130_dispatch_38a5_17_targetU8 == 2147606988u)
                    {
                        goto entry_8001E130_dispatch_38a5_17_branch6;
                    }
                    if (entry_8001E130_dispatch_38a5_17_targetU8 == 2147607040u)
                    {
                        goto entry_8001E130_dispatch_38a5_17_branch7;
                    }
                    if (entry_8001E130_dispatch_38a5_17_targetU8 == 2147607052u)
                    {
                        goto entry_8001E130_dispatch_38a5_17_branch8;
                    }
                }
            }
            else if (entry_8001E130_dispatch_38a5_17_targetU8 <= 2147607264u)
            {
                if (entry_8001E130_dispatch_38a5_17_targetU8 <= 2147607240u)
                {
                    if (entry_8001E130_dispatch_38a5_17_targetU8 == 2147607060u)
                    {
                        goto entry_8001E130_store_b400_13;
                    }
                    if (entry_8001E130_dispatch_38a5_17_targetU8 == 2147607240u)
                    {
                        goto entry_8001E130_dispatch_38a5_17_branch10;
                    }
                }
                else
                {
                    if (entry_8001E130_dispatch_38a5_17_targetU8 == 2147607252u)
                    {
                        goto entry_8001E130_dispatch_38a5_17_branch11;
                    }
                    if (entry_8001E130_dispatch_38a5_17_targetU8 == 2147607264u)
                    {
                        goto entry_8001E130_dispatch_38a5_17_branch12;
                    }
                }
            }
            else if (entry_8001E130_dispatch_38a5_17_targetU8 <= 2147607284u)
            {
                if (entry_8001E130_dispatch_38a5_17_targetU8 == 2147607272u)
                {
                    goto entry_8001E130_dispatch_38a5_17_branch13;
                }
                if (entry_8001E130_dispatch_38a5_17_targetU8 == 2147607284u)
                {
                    goto entry_8001E130_dispatch_38a5_17_branch14;
                }
            }
            else
            {
                if (entry_8001E130_dispatch_38a5_17_targetU8 == 2147607296u)
                {
                    goto entry_8001E130_dispatch_38a5_17_branch15;
                }
                if (entry_8001E130_dispatch_38a5_17_targetU8 == 2147607308u)
                {
                    goto entry_8001E130_dispatch_38a5_17_branch16;
                }
                if (entry_8001E130_dispatch_38a5_17_targetU8 == 2147607316u)
                {
                    goto entry_8001E130_dispatch_38a5_17_branch17;
                }
            }

            goto entry_8001E130_dispatch_38a5_17_fallback;
            entry_8001E130_dispatch_38a5_17_branch0:
            c.S0 = 0x80000000;
            c.S0 = c.S0 | 0xf;
            goto entry_8001E130_store_b400_13;
            entry_8001E130_dispatch_38a5_17_branch1:
            c.S0 = 0x80000000;
            c.S0 = c.S0 | 0x10;
            goto entry_8001E130_store_b400_13;
            entry_8001E130_dispatch_38a5_17_branch2:
            c.S0 = 0x80000000;
            c.S0 = c.S0 | 0x11;
            goto entry_8001E130_store_b400_13;
            entry_8001E130_dispatch_38a5_17_branch3:
            c.S0 = 0x80000000;
            c.S0 = c.S0 | 0x19;
            goto entry_8001E130_store_b400_13;
            entry_8001E130_dispatch_38a5_17_branch4:
            c.S0 = 0x80000000;
            c.S0 = c.S0 | 0x3;
            goto entry_8001E130_store_b400_13;
            entry_8001E130_dispatch_38a5_17_branch5:
            c.S0 = 0x80000000;
            c.S0 = c.S0 | 0x1;
            goto entry_8001E130_store_b400_13;
            entry_8001E130_dispatch_38a5_17_branch6:
            c.V0 = m.ReadU32(c.S1 + 24);
            c.V1 = c.V0 - 7;
            c.V0 = (uint)(c.V1 < 28 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V0 = 2147614720;
                goto entry_8001E130_dispatch_38a5_17_branch8;
            }
            c.V0 = 2147614720;
            c.V0 = c.V0 + 16916;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = m.ReadU32(c.V1 + 0);
            entry_8001E130_dispatch_38a5_17_targetU8 = c.V0;
            if (entry_8001E130_dispatch_38a5_17_targetU8 <= 2147607264u)
            {
                if (entry_8001E130_dispatch_38a5_17_targetU8 <= 2147607052u)
                {
                    if (entry_8001E130_dispatch_38a5_17_targetU8 == 2147607040u)
                    {
                        goto entry_8001E130_dispatch_38a5_17_branch7;
                    }
                    if (entry_8001E130_dispatch_38a5_17_targetU8 == 2147607052u)
                    {
                        goto entry_8001E130_dispatch_38a5_17_branch8;
                    }
                }
                else
                {
                    if (entry_8001E130_dispatch_38a5_17_targetU8 == 2147607240u)
                    {
                        goto entry_8001E130_dispatch_38a5_17_branch10;
                    }
                    if (entry_8001E130_dispatch_38a5_17_targetU8 == 2147607252u)
                    {
                        goto entry_8001E130_dispatch_38a5_17_branch11;
                    }
                    if (entry_8001E130_dispatch_38a5_17_targetU8 == 2147607264u)
                    {
                        goto entry_8001E130_dispatch_38a5_17_branch12;
                    }
                }
            }
            else if (entry_8001E130_dispatch_38a5_17_targetU8 <= 2147607284u)
            {
                if (entry_8001E130_dispatch_38a5_17_targetU8 == 2147607272u)
                {
                    goto entry_8001E130_dispatch_38a5_17_branch13;
                }
                if (entry_8001E130_dispatch_38a5_17_targetU8 == 2147607284u)
                {
                    goto entry_8001E130_dispatch_38a5_17_branch14;
                }
            }
            else
            {
                if (entry_8001E130_dispatch_38a5_17_targetU8 == 2147607296u)
                {
                    goto entry_8001E130_dispatch_38a5_17_branch15;
                }
                if (entry_8001E130_dispatch_38a5_17_targetU8 == 2147607308u)
                {
                    goto entry_8001E130_dispatch_38a5_17_branch16;
                }
                if (entry_8001E130_dispatch_38a5_17_targetU8 == 2147607316u)
                {
                    goto entry_8001E130_dispatch_38a5_17_branch17;
                }
            }

            // An unmatched address from either table is passed to Dispatcher.Call, and this method
            // returns once that call does.
            entry_8001E130_dispatch_38a5_17_fallback:
            Dispatcher.Call(c, m, c.V0);
            return;
            entry_8001E130_dispatch_38a5_17_branch7:
            c.S0 = 0x80000000;
            c.S0 = c.S0 | 0xb;
            goto entry_8001E130_store_b400_13;
            entry_8001E130_dispatch_38a5_17_branch8:
            c.S0 = 0x80000000;
            c.S0 = c.S0 | 0x20;
            goto entry_8001E130_store_b400_13;
            // Constant-pair blocks with the same A3 and A2 combinations as branch25 to branch32 of
            // the main method. A register a block does not set keeps its value.
            entry_8001E130_dispatch_38a5_17_branch10:
            c.A3 = 9961472;
            c.A3 = c.A3 | 38528;
            goto entry_8001E130_store_b404_15;
            entry_8001E130_dispatch_38a5_17_branch11:
            c.A3 = 9961472;
            c.A3 = c.A3 | 38528;
            goto entry_8001E130_dispatch_38a5_17_branch13;
            entry_8001E130_dispatch_38a5_17_branch12:
            c.A3 = 4284940288;
            c.A3 = c.A3 | 27008;
            entry_8001E130_dispatch_38a5_17_branch13:
            c.A2 = 9961472;
            c.A2 = c.A2 | 38528;
            goto entry_8001E130_store_b404_15;
            entry_8001E130_dispatch_38a5_17_branch14:
            c.A3 = 4284940288;
            c.A3 = c.A3 | 27008;
            goto entry_8001E130_store_b404_15;
            entry_8001E130_dispatch_38a5_17_branch15:
            c.A3 = 4284940288;
            c.A3 = c.A3 | 27008;
            goto entry_8001E130_dispatch_38a5_17_branch17;
            entry_8001E130_dispatch_38a5_17_branch16:
            c.A3 = 9961472;
            c.A3 = c.A3 | 38528;
            entry_8001E130_dispatch_38a5_17_branch17:
            c.A2 = 4284940288;
            c.A2 = c.A2 | 27008;
            goto entry_8001E130_store_b404_15;
        }
        // Status exit. The 2147607060 target jumps straight here, returning S0 unchanged.
        entry_8001E130_store_b400_13:
        c.V0 = c.S0;
        c.RA = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
        return;
        // Store exit for the constant pairs. It writes A3 at A0 + 16 and A2 at A0 + 20, then
        // returns without the frame restore that the status exits perform.
        entry_8001E130_store_b404_15:
        m.WriteU32(c.A0 + 16, c.A3);
        m.WriteU32(c.A0 + 20, c.A2);
        return;
        entry_8001E130_result_a19f_14:
        c.V0 = c.S0;
        c.RA = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }
    /// <summary>
    /// Returns the fixed status 0x8000000F, the code for second-table target 0x8001E184, then runs
    /// the shared frame restore.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001E184(CpuContext c, IMemory m)
    {
        c.S0 = 0x80000000;
        c.S0 = c.S0 | 0xf;
        c.V0 = c.S0;
        c.RA = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }
    /// <summary>
    /// Returns 0x80000010, the code for second-table target 0x8001E190, with the same frame
    /// restore.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001E190(CpuContext c, IMemory m)
    {
        c.S0 = 0x80000000;
        c.S0 = c.S0 | 0x10;
        c.V0 = c.S0;
        c.RA = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }
    /// <summary>
    /// Returns 0x80000011, the code for target 0x8001E19C.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001E19C(CpuContext c, IMemory m)
    {
        c.S0 = 0x80000000;
        c.S0 = c.S0 | 0x11;
        c.V0 = c.S0;
        c.RA = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }
    /// <summary>
    /// Returns 0x80000019, the code for target 0x8001E1A8.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001E1A8(CpuContext c, IMemory m)
    {
        c.S0 = 0x80000000;
        c.S0 = c.S0 | 0x19;
        c.V0 = c.S0;
        c.RA = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }
    /// <summary>
    /// Returns 0x80000003, the code for target 0x8001E1B4.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001E1B4(CpuContext c, IMemory m)
    {
        c.S0 = 0x80000000;
        c.S0 = c.S0 | 0x3;
        c.V0 = c.S0;
        c.RA = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }
    /// <summary>
    /// Returns 0x80000001, the same code the -1 call results map to.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001E1C0(CpuContext c, IMemory m)
    {
        c.S0 = 0x80000000;
        c.S0 = c.S0 | 0x1;
        c.V0 = c.S0;
        c.RA = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }
    /// <summary>
    /// Resumes the third-table lookup keyed on the word at offset 24, with values 7 to 34 as
    /// indexes 0 to 27. Out-of-range values give 0x80000020. Matching targets give 0xB or 0x20, or
    /// write a constant pair at A0 + 16 and A0 + 20. Unmatched targets go to Dispatcher.Call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001E1CC(CpuContext c, IMemory m)
    {
        c.V0 = m.ReadU32(c.S1 + 24);
        c.V1 = c.V0 - 7;
        c.V0 = (uint)(c.V1 < 28 ? 1 : 0);
        if (c.V0 == 0)
        {
            c.V0 = 2147614720;
            goto entry_8001E1CC_dispatch_27a9_5_branch1;
        }
        c.V0 = 2147614720;
        c.V0 = c.V0 + 16916;
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = m.ReadU32(c.V1 + 0);
        uint entry_8001E1CC_dispatch_27a9_5_targetU8 = c.V0;
        if (entry_8001E1CC_dispatch_27a9_5_targetU8 <= 2147607264u)
        {
            if (entry_8001E1CC_dispatch_27a9_5_targetU8 <= 2147607052u)
            {
                if (entry_8001E1CC_dispatch_27a9_5_targetU8 == 2147607040u)
                {
                    goto entry_8001E1CC_dispatch_27a9_5_branch0;
                }
                if (entry_8001E1CC_dispatch_27a9_5_targetU8 == 2147607052u)
                {
                    goto entry_8001E1CC_dispatch_27a9_5_branch1;
                }
            }
            else
            {
                if (entry_8001E1CC_dispatch_27a9_5_targetU8 == 2147607240u)
                {
                    goto entry_8001E1CC_dispatch_27a9_5_branch3;
                }
                if (entry_8001E1CC_dispatch_27a9_5_targetU8 == 2147607252u)
                {
                    goto entry_8001E1CC_dispatch_27a9_5_branch4;
                }
                if (entry_8001E1CC_dispatch_27a9_5_targetU8 == 2147607264u)
                {
                    goto entry_8001E1CC_dispatch_27a9_5_branch5;
                }
            }
        }
        else if (entry_8001E1CC_dispatch_27a9_5_targetU8 <= 2147607284u)
        {
            if (entry_8001E1CC_dispatch_27a9_5_targetU8 == 2147607272u)
            {
                goto entry_8001E1CC_dispatch_27a9_5_branch6;
            }
            if (entry_8001E1CC_dispatch_27a9_5_targetU8 == 2147607284u)
            {
                goto entry_8001E1CC_dispatch_27a9_5_branch7;
            }
        }
        else
        {
            if (entry_8001E1CC_dispatch_27a9_5_targetU8 == 2147607296u)
            {
                goto entry_8001E1CC_dispatch_27a9_5_branch8;
            }
            if (entry_8001E1CC_dispatch_27a9_5_targetU8 == 2147607308u)
            {
                goto entry_8001E1CC_dispatch_27a9_5_branch9;
            }
            if (entry_8001E1CC_dispatch_27a9_5_targetU8 == 2147607316u)
            {
                goto entry_8001E1CC_dispatch_27a9_5_branch10;
            }
        }

        // Unmatched target: control passes to the address in V0, and this method returns after it.
        Dispatcher.Call(c, m, c.V0);
        return;
        entry_8001E1CC_dispatch_27a9_5_branch0:
        c.S0 = 0x80000000;
        c.S0 = c.S0 | 0xb;
        goto entry_8001E1CC_join_ccf3;
        entry_8001E1CC_dispatch_27a9_5_branch1:
        c.S0 = 0x80000000;
        c.S0 = c.S0 | 0x20;
        entry_8001E1CC_join_ccf3:
        c.V0 = c.S0;
        c.RA = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
        return;
        // Same A3 and A2 pairs as the other copies, where 0x989680 is 10000000 and 0xFF676980 is
        // -10000000 as signed.
        entry_8001E1CC_dispatch_27a9_5_branch3:
        c.A3 = 9961472;
        c.A3 = c.A3 | 38528;
        goto entry_8001E1CC_join_cd2f;
        entry_8001E1CC_dispatch_27a9_5_branch4:
        c.A3 = 9961472;
        c.A3 = c.A3 | 38528;
        goto entry_8001E1CC_dispatch_27a9_5_branch6;
        entry_8001E1CC_dispatch_27a9_5_branch5:
        c.A3 = 4284940288;
        c.A3 = c.A3 | 27008;
        entry_8001E1CC_dispatch_27a9_5_branch6:
        c.A2 = 9961472;
        c.A2 = c.A2 | 38528;
        goto entry_8001E1CC_join_cd2f;
        entry_8001E1CC_dispatch_27a9_5_branch7:
        c.A3 = 4284940288;
        c.A3 = c.A3 | 27008;
        goto entry_8001E1CC_join_cd2f;
        entry_8001E1CC_dispatch_27a9_5_branch8:
        c.A3 = 4284940288;
        c.A3 = c.A3 | 27008;
        goto entry_8001E1CC_dispatch_27a9_5_branch10;
        entry_8001E1CC_dispatch_27a9_5_branch9:
        c.A3 = 9961472;
        c.A3 = c.A3 | 38528;
        entry_8001E1CC_dispatch_27a9_5_branch10:
        c.A2 = 4284940288;
        c.A2 = c.A2 | 27008;
        // Pair store. It ends without the frame restore used by the status exits.
        entry_8001E1CC_join_cd2f:
        m.WriteU32(c.A0 + 16, c.A3);
        m.WriteU32(c.A0 + 20, c.A2);
    }
    /// <summary>
    /// Returns 0x8000000B, the code for target 0x8001E200, with the shared frame restore.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001E200(CpuContext c, IMemory m)
    {
        c.S0 = 0x80000000;
        c.S0 = c.S0 | 0xb;
        c.V0 = c.S0;
        c.RA = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }
    /// <summary>
    /// Returns 0x80000020, the code for target 0x8001E20C and for out-of-range offset-24 values.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001E20C(CpuContext c, IMemory m)
    {
        c.S0 = 0x80000000;
        c.S0 = c.S0 | 0x20;
        c.V0 = c.S0;
        c.RA = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }
    /// <summary>
    /// Returns S0 unchanged as V0 and restores the frame. In the main method this is where table
    /// word 2147607060 leads, and there S0 is still 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8001E214(CpuContext c, IMemory m)
    {
        c.V0 = c.S0;
        c.RA = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }
}
