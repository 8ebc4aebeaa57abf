/*
 * Updates a pair of accumulated words at S1+0x634 and S1+0x638, their matching halfword fields at
 * S1+0x4DE and S1+0x5AE, and a split of S3 into the words at S6+0x74 and S6+0x78. It first derives
 * a scale term T0 from mode bytes and a lookup table. The word at SP+0x24 then picks one of three
 * paths: a single-total update, a midpoint-and-spread update, or a layout switch followed by a
 * two-segment loop. Helper routines are reached through Dispatcher.Call, with arguments in A0–A3
 * and the result in V0. Finally the stride counters on the stack are advanced and control passes
 * to 0x80045B28.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Inputs arrive in CpuContext registers and the stack frame. S1, S5 and S6 serve as base
    /// addresses and S3 is the value being split. SP+0x10, SP+0x14, SP+0x20, SP+0x30 and SP+0x34
    /// are read before anything here writes them.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_80045DB4(CpuContext c, IMemory m)
    {
        // SP+0x24 is the path selector: 3 runs the single-total branch, 2 the midpoint branch, and
        // any other value the layout switch. After the segment loop it is read again, and 1
        // enables the crossing check.
        c.T2 = 1u; ;
        m.WriteU32(((c.SP + 0x24u)), c.T2); ;
        c.A0 = (uint)(m.ReadU8(((c.S5 + 0x2u)))); ;
        c.T2 = 1u; ;
        // T0 stays 0 when the byte at S5+2 is 1, or when the byte at S1+0x619 is not 1.
        if (c.A0 == c.T2)
        {
            c.T0 = 0u; ;
        }
        else
        {
            c.T0 = 0u; ;
            c.V0 = (uint)(m.ReadU8(((c.S1 + 0x619u)))); ;
            if (c.V0 == c.T2)
            {
                c.V0 = (uint)(m.ReadU8(((c.S1 + 0x618u)))); ;
                // The byte at S1+0x618 indexes a word table at S5+0x34 with 4 bytes per entry, and
                // that word is multiplied by the signed halfword at S5+8.
                c.V1 = (uint)((short)m.ReadU16(((c.S5 + 0x8u)))); ;
                c.V0 = (uint)(c.V0 << 2); ;
                c.V0 = (uint)(c.S5 + c.V0); ;
                c.V0 = m.ReadU32(((c.V0 + 0x34u))); ;
                {
                    // The 64-bit signed product is split into LO and HI, but only LO is used and
                    // it is shifted right by 12. A table word of 4096 therefore keeps the halfword
                    // as it is: 100 * 4096 >> 12 = 100.
                    var r = (long)((int)(c.V1)) * (long)((int)(c.V0));
                    c.LO = (uint)r;
                    c.HI = (uint)((ulong)r >> 32);
                };
                c.V0 = 2u; ;
                c.T1 = c.LO; ;
                // When the byte at S5+2 is 2, T0 is scaled again by the word at S6+0x8C with the
                // same >> 12. For example, T0 = 100 with a factor of 2048 becomes 50.
                if (c.A0 != c.V0)
                {
                    c.T0 = (uint)((int)(c.T1) >> 12); ;
                }
                else
                {
                    c.T0 = (uint)((int)(c.T1) >> 12); ;
                    c.V0 = m.ReadU32(((c.S6 + 0x8Cu))); ;
                    {
                        var r = (long)((int)(c.V0)) * (long)((int)(c.T0));
                        c.LO = (uint)r;
                        c.HI = (uint)((ulong)r >> 32);
                    };
                    c.T1 = c.LO; ;
                    c.T0 = (uint)((int)(c.T1) >> 12); ;
                }
            }
        }
        c.T2 = m.ReadU32(((c.SP + 0x24u))); ;
        c.V0 = 3u; ;
        // Only selector 3 enters the branch below; V0 is left at 2 for the selector test after it.
        if (c.T2 != c.V0)
        {
            c.V0 = 2u; ;
        }
        else
        {
            c.V0 = 2u; ;
            c.V0 = m.ReadU32(((c.SP + 0x10u))); ;
            c.V1 = m.ReadU32(((c.SP + 0x14u))); ;
            // A0:A1 forms the 64-bit value (S3 + SP+0x10 + SP+0x14) << 16. For a sum of
            // 0x00012345, A1 = 0x00000001 and A0 = 0x23450000.
            c.V0 = (uint)(c.S3 + c.V0); ;
            c.V0 = (uint)(c.V0 + c.V1); ;
            c.A0 = c.V0; ;
            c.A1 = (uint)((int)(c.V0) >> 31); ;
            // A2:A3 holds S5+0x90 + S5+0x94 + T0, sign-extended to 64 bits.
            c.V0 = m.ReadU32(((c.S5 + 0x90u))); ;
            c.V1 = m.ReadU32(((c.S5 + 0x94u))); ;
            c.V0 = (uint)(c.V0 + c.V1); ;
            c.V0 = (uint)(c.V0 + c.T0); ;
            c.A2 = c.V0; ;
            c.A3 = (uint)((int)(c.V0) >> 31); ;
            c.A1 = (uint)(c.A1 << 16); ;
            c.V0 = (uint)(c.A0 >> 16); ;
            c.A1 = (uint)(c.A1 | c.V0); ;
            c.A0 = (uint)(c.A0 << 16); ;
            c.RA = 0x80046008u;
            Dispatcher.Call(c, m, 0x80086084u);
            // Here the word at 0x1F800000 goes in A0 and the previous result in A1, the reverse of
            // the order used by the later calls to 0x80075A94.
            c.A0 = 0x1F800000u; ;
            c.A0 = m.ReadU32(((c.A0 + 0u))); ;
            c.A1 = c.V0; ;
            c.RA = 0x80046018u;
            Dispatcher.Call(c, m, 0x80075A94u);
            c.S0 = c.V0; ;
            c.T1 = 0x801D0000u; ;
            c.T1 = c.T1 + 0x585Cu; ;
            c.V0 = (uint)(m.ReadU8(((c.T1 + 0xAu)))); ;
            c.T2 = m.ReadU32(((c.SP + 0x24u))); ;
            // S2 keeps the total before this update; it is later passed to 0x80075BF4 as the
            // previous value and tested for zero.
            c.S2 = m.ReadU32(((c.S1 + 0x634u))); ;
            if (c.V0 != c.T2)
            {
                c.V0 = 5u; ;
            }
            else
            {
                c.V0 = 5u; ;
                c.V1 = (uint)(m.ReadU8(((c.S5 + 0x0u)))); ;
                // The direct store needs three things: the byte at 0x801D585C+0xA equal to 3,
                // layout byte S5+0 equal to 5, and the halfword at S1+0x612 at least 3073. In that
                // case S0 is added without averaging.
                if (c.V1 == c.V0)
                {
                    c.V0 = (uint)((short)m.ReadU16(((c.S1 + 0x612u)))); ;
                    c.V0 = ((int)(c.V0) < 3073) ? 1u : 0u; ;
                    if (c.V0 != 0)
                    {
                        c.V0 = (uint)(c.S2 + c.S0); ;
                    }
                    else
                    {
                        c.V0 = (uint)(c.S2 + c.S0); ;
                        m.WriteU32(((c.S1 + 0x634u)), c.V0); ;
                        goto L_Accumulated;
                    }
                }
            }
            // Otherwise the total grows by the average of the halfword at S1+0x4DE and S0. Adding
            // the sign bit before the arithmetic shift rounds toward zero, so -3 averages to -1,
            // not -2.
            c.V0 = (uint)((short)m.ReadU16(((c.S1 + 0x4DEu)))); ;
            c.V0 = (uint)(c.V0 + c.S0); ;
            c.V1 = (uint)(c.V0 >> 31); ;
            c.V0 = (uint)(c.V0 + c.V1); ;
            c.V1 = m.ReadU32(((c.S1 + 0x634u))); ;
            c.V0 = (uint)((int)(c.V0) >> 1); ;
            c.V1 = (uint)(c.V1 + c.V0); ;
            m.WriteU32(((c.S1 + 0x634u)), c.V1); ;
        L_Accumulated: ;
            // Only a nonzero sum of the words at S6+0x4, +0x20, +0x3C and +0x58 makes the new
            // total get checked against the previous one.
            c.V0 = m.ReadU32(((c.S6 + 0x4u))); ;
            c.V1 = m.ReadU32(((c.S6 + 0x20u))); ;
            c.V0 = (uint)(c.V0 + c.V1); ;
            c.V1 = m.ReadU32(((c.S6 + 0x3Cu))); ;
            c.A0 = m.ReadU32(((c.S6 + 0x58u))); ;
            c.V0 = (uint)(c.V0 + c.V1); ;
            c.V0 = (uint)(c.V0 + c.A0); ;
            if (c.V0 != 0)
            {
                c.A0 = m.ReadU32(((c.S1 + 0x634u))); ;
                c.A1 = c.S2; ;
                c.RA = 0x800460BCu;
                Dispatcher.Call(c, m, 0x80075BF4u);
                // A negative result from 0x80075BF4, or a previous total of zero, clears both the
                // total and S0.
                if ((int)(c.V0) < 0 || c.S2 == 0)
                {
                    m.WriteU32(((c.S1 + 0x634u)), 0u); ;
                    c.S0 = 0u; ;
                }
            }
            // Both halfword fields receive S0, and the total is copied into S1+0x638, so the pair
            // is left with no difference.
            c.V0 = m.ReadU32(((c.S1 + 0x634u))); ;
            m.WriteU16(((c.S1 + 0x5AEu)), (ushort)(c.S0)); ;
            m.WriteU16(((c.S1 + 0x4DEu)), (ushort)(c.S0)); ;
            m.WriteU32(((c.S1 + 0x638u)), c.V0); ;
            // S3 is halved toward zero for both S6 words: 7 stores 3 in each, and -7 stores -3.
            c.V0 = (uint)(c.S3 >> 31); ;
            c.V0 = (uint)(c.S3 + c.V0); ;
            c.V0 = (uint)((int)(c.V0) >> 1); ;
            goto L_StoreSplit;
        }
        c.T1 = m.ReadU32(((c.SP + 0x24u))); ;
        if (c.T1 != c.V0) goto L_PerLayout;
        // S2 is the midpoint of the two words, rounded toward zero; 300 and 100 give 200.
        c.V1 = m.ReadU32(((c.S1 + 0x634u))); ;
        c.V0 = m.ReadU32(((c.S1 + 0x638u))); ;
        c.V1 = (uint)(c.V1 + c.V0); ;
        c.V0 = (uint)(c.V1 >> 31); ;
        c.V1 = (uint)(c.V1 + c.V0); ;
        c.S2 = (uint)((int)(c.V1) >> 1); ;
        c.V0 = m.ReadU32(((c.SP + 0x10u))); ;
        c.V1 = m.ReadU32(((c.SP + 0x14u))); ;
        c.V0 = (uint)(c.S3 + c.V0); ;
        c.V0 = (uint)(c.V0 + c.V1); ;
        c.A0 = c.V0; ;
        c.A1 = (uint)((int)(c.V0) >> 31); ;
        c.V0 = m.ReadU32(((c.S5 + 0x90u))); ;
        c.V1 = m.ReadU32(((c.S5 + 0x94u))); ;
        c.V0 = (uint)(c.V0 + c.V1); ;
        c.V0 = (uint)(c.V0 + c.T0); ;
        c.A2 = c.V0; ;
        c.A3 = (uint)((int)(c.V0) >> 31); ;
        c.A1 = (uint)(c.A1 << 16); ;
        c.V0 = (uint)(c.A0 >> 16); ;
        c.A1 = (uint)(c.A1 | c.V0); ;
        c.A0 = (uint)(c.A0 << 16); ;
        c.RA = 0x80046168u;
        Dispatcher.Call(c, m, 0x80086084u);
        c.A1 = 0x1F800000u; ;
        c.A1 = m.ReadU32(((c.A1 + 0u))); ;
        // In this branch the 0x80086084 result goes in A0 and the word at 0x1F800000 in A1.
        c.A0 = c.V0; ;
        c.RA = 0x80046178u;
        Dispatcher.Call(c, m, 0x80075A94u);
        c.S0 = c.V0; ;
        // S4 keeps the old midpoint for the 0x80075BF4 check. S2 then moves by the average of the
        // halfword at S1+0x4DE and S0.
        c.S4 = c.S2; ;
        c.V0 = (uint)((short)m.ReadU16(((c.S1 + 0x4DEu)))); ;
        c.A0 = m.ReadU32(((c.S6 + 0x20u))); ;
        c.V0 = (uint)(c.V0 + c.S0); ;
        c.V1 = (uint)(c.V0 >> 31); ;
        c.V0 = (uint)(c.V0 + c.V1); ;
        c.V0 = (uint)((int)(c.V0) >> 1); ;
        c.S2 = (uint)(c.S2 + c.V0); ;
        c.V1 = m.ReadU32(((c.S6 + 0x4u))); ;
        c.V0 = m.ReadU32(((c.S6 + 0x3Cu))); ;
        c.V1 = (uint)(c.V1 + c.A0); ;
        c.A0 = m.ReadU32(((c.S6 + 0x58u))); ;
        c.V1 = (uint)(c.V1 + c.V0); ;
        c.V1 = (uint)(c.V1 + c.A0); ;
        if (c.V1 != 0)
        {
            c.A0 = c.S2; ;
            c.A1 = c.S4; ;
            c.RA = 0x800461C8u;
            Dispatcher.Call(c, m, 0x80075BF4u);
            // A negative result, or an old midpoint of zero, resets both the midpoint and S0.
            if ((int)(c.V0) < 0 || c.S4 == 0)
            {
                c.S2 = 0u; ;
                c.S0 = c.S2; ;
            }
        }
        c.A0 = (uint)((short)m.ReadU16(((c.S1 + 0x374u)))); ;
        c.V1 = m.ReadU32(((c.S1 + 0x634u))); ;
        c.V0 = m.ReadU32(((c.S1 + 0x638u))); ;
        m.WriteU16(((c.S1 + 0x4DEu)), (ushort)(c.S0)); ;
        // S0 becomes the old difference of the two words, read before they are rewritten. It is
        // passed to 0x80075A5C together with the halfword at S1+0x374.
        c.S0 = (uint)(c.V1 - c.V0); ;
        c.A1 = c.S0; ;
        c.RA = 0x800461FCu;
        Dispatcher.Call(c, m, 0x80075A5Cu);
        c.A2 = 0xFFFFFFFCu; ;
        c.A0 = m.ReadU32(((c.SP + 0x10u))); ;
        c.V1 = m.ReadU32(((c.SP + 0x14u))); ;
        c.A1 = m.ReadU32(((c.S5 + 0x98u))); ;
        // A0 = SP+0x10 - SP+0x14 - the 0x80075A5C result. The result of 0x80075B04 is then passed
        // on to 0x80075A94.
        c.A0 = (uint)(c.A0 - c.V1); ;
        c.A0 = (uint)(c.A0 - c.V0); ;
        c.RA = 0x80046218u;
        Dispatcher.Call(c, m, 0x80075B04u);
        c.A1 = 0x1F800000u; ;
        c.A1 = m.ReadU32(((c.A1 + 0u))); ;
        c.A0 = c.V0; ;
        c.RA = 0x80046228u;
        Dispatcher.Call(c, m, 0x80075A94u);
        c.A0 = c.V0; ;
        c.V0 = (uint)(c.S0 >> 31); ;
        c.V0 = (uint)(c.S0 + c.V0); ;
        // S0 becomes half the old difference plus the average of the halfword at S1+0x5AE and the
        // new term. A1 keeps the half difference for the sign test.
        c.S0 = (uint)((int)(c.V0) >> 1); ;
        c.V0 = (uint)((short)m.ReadU16(((c.S1 + 0x5AEu)))); ;
        c.A1 = c.S0; ;
        c.V0 = (uint)(c.V0 + c.A0); ;
        c.V1 = (uint)(c.V0 >> 31); ;
        c.V0 = (uint)(c.V0 + c.V1); ;
        c.V0 = (uint)((int)(c.V0) >> 1); ;
        c.S0 = (uint)(c.S0 + c.V0); ;
        {
            var r = (long)((int)(c.A1)) * (long)((int)(c.S0));
            c.LO = (uint)r;
            c.HI = (uint)((ulong)r >> 32);
        };
        c.T1 = c.LO; ;
        // The new half-spread is kept when its product with the old one, as read from LO, is
        // non-negative. For example, words 300 and 100 with S0 = 40 give 240 and 160. If the signs
        // differ, both words get the midpoint and S1+0x5AE gets the negated old half difference.
        if ((int)(c.T1) >= 0)
        {
            c.V0 = (uint)(c.S2 + c.S0); ;
        }
        else
        {
            c.V0 = (uint)(c.S2 + c.S0); ;
            c.S0 = 0u; ;
            c.A0 = (uint)((0u) - c.A1); ;
            c.V0 = (uint)(c.S2 + c.S0); ;
        }
        m.WriteU32(((c.S1 + 0x634u)), c.V0); ;
        c.V0 = (uint)(c.S2 - c.S0); ;
        m.WriteU32(((c.S1 + 0x638u)), c.V0); ;
        // As in the selector-3 branch, S3 / 2 rounded toward zero is written to both S6 words.
        c.V0 = (uint)(c.S3 >> 31); ;
        c.V0 = (uint)(c.S3 + c.V0); ;
        c.V0 = (uint)((int)(c.V0) >> 1); ;
        m.WriteU16(((c.S1 + 0x5AEu)), (ushort)(c.A0)); ;
    L_StoreSplit: ;
        m.WriteU32(((c.S6 + 0x74u)), c.V0); ;
        m.WriteU32(((c.S6 + 0x78u)), c.V0); ;
        goto L_Next;
    L_PerLayout: ;
        c.V1 = (uint)(m.ReadU8(((c.S5 + 0x0u)))); ;
        // Layout bytes below 7 select a word from the table at 0x80046D3C, which is matched
        // against the case labels. Bytes of 7 or more go straight to the segment loop. SP+0x28 is
        // cleared on both paths.
        c.V0 = (uint)((c.V1 < 7) ? 1 : 0); ;
        if (c.V0 == 0)
        {
            m.WriteU32(((c.SP + 0x28u)), 0u); ;
        }
        else
        {
            m.WriteU32(((c.SP + 0x28u)), 0u); ;
            c.V0 = 0x80040000u; ;
            c.V0 = c.V0 + 0x6D3Cu; ;
            c.V1 = (uint)(c.V1 << 2); ;
            c.V1 = (uint)(c.V1 + c.V0); ;
            c.V0 = m.ReadU32(((c.V1 + 0x0u))); ;
            switch (c.V0)
            {
                case 0x800462CCu: goto L_Layout0;
                case 0x800462E8u: goto L_Layout1;
                case 0x80046324u: goto L_Layout2;
                case 0x80046344u: goto L_Layout3;
                case 0x8004636Cu: goto L_Segments;
            }
            // A table word that matches no label is called through the dispatcher, and this method
            // then returns.
            Dispatcher.Call(c, m, c.V0);
            return;
        L_Layout0: ;
            // Cases 0 to 3 fill the segment inputs SP+0x18 and SP+0x1C and the S6 split words.
            // Case 0 gives only segment 0 an input and puts all of S3 in S6+0x74.
            c.V0 = m.ReadU32(((c.S5 + 0x90u))); ;
            m.WriteU32(((c.SP + 0x1Cu)), 0u); ;
            c.V0 = (uint)(c.V0 + c.T0); ;
            m.WriteU32(((c.SP + 0x18u)), c.V0); ;
            m.WriteU32(((c.S6 + 0x74u)), c.S3); ;
            m.WriteU32(((c.S6 + 0x78u)), 0u); ;
            goto L_Segments;
        L_Layout1: ;
            // Case 1 feeds both segments. S6+0x74 gets S3 minus the 0x80075A5C result for the
            // current difference, and that result itself goes to S6+0x78.
            c.V0 = m.ReadU32(((c.S5 + 0x90u))); ;
            c.V0 = (uint)(c.V0 + c.T0); ;
            m.WriteU32(((c.SP + 0x18u)), c.V0); ;
            c.V0 = m.ReadU32(((c.S5 + 0x94u))); ;
            m.WriteU32(((c.SP + 0x1Cu)), c.V0); ;
            c.V0 = m.ReadU32(((c.S1 + 0x634u))); ;
            c.A1 = m.ReadU32(((c.S1 + 0x638u))); ;
            c.A0 = (uint)((short)m.ReadU16(((c.S1 + 0x374u)))); ;
            c.A1 = (uint)(c.V0 - c.A1); ;
            c.RA = 0x80046318u;
            Dispatcher.Call(c, m, 0x80075A5Cu);
            c.V1 = (uint)(c.S3 - c.V0); ;
            m.WriteU32(((c.S6 + 0x74u)), c.V1); ;
            goto L_StoreSecond;
        L_Layout2: ;
            // Case 2 mirrors case 0: only segment 1 gets an input, and S3 goes to S6+0x78.
            m.WriteU32(((c.SP + 0x18u)), 0u); ;
            c.V0 = m.ReadU32(((c.S5 + 0x94u))); ;
            c.V0 = (uint)(c.V0 + c.T0); ;
            m.WriteU32(((c.SP + 0x1Cu)), c.V0); ;
            m.WriteU32(((c.S6 + 0x74u)), 0u); ;
            m.WriteU32(((c.S6 + 0x78u)), c.S3); ;
            goto L_Segments;
        L_Layout3: ;
            // Case 3 adds T0 to segment 1 and splits S3 as S0 and S3 - S0, using whatever S0 holds
            // at that point.
            c.V0 = m.ReadU32(((c.S5 + 0x90u))); ;
            m.WriteU32(((c.SP + 0x18u)), c.V0); ;
            c.V0 = m.ReadU32(((c.S5 + 0x94u))); ;
            c.V0 = (uint)(c.V0 + c.T0); ;
            m.WriteU32(((c.SP + 0x1Cu)), c.V0); ;
            c.V0 = (uint)(c.S3 - c.S0); ;
            m.WriteU32(((c.S6 + 0x74u)), c.S0); ;
        L_StoreSecond: ;
            m.WriteU32(((c.S6 + 0x78u)), c.V0); ;
        }
    L_Segments: ;
        c.T2 = m.ReadU32(((c.SP + 0x24u))); ;
        c.T1 = 1u; ;
        if (c.T2 != c.T1)
        {
            c.S3 = 0u; ;
        }
        else
        {
            c.S3 = 0u; ;
            // With selector 1, the difference of the two words before the loop is saved at SP+0x28
            // for the crossing check.
            c.V1 = m.ReadU32(((c.S1 + 0x634u))); ;
            c.V0 = m.ReadU32(((c.S1 + 0x638u))); ;
            c.V1 = (uint)(c.V1 - c.V0); ;
            m.WriteU32(((c.SP + 0x28u)), c.V1); ;
        }
        // The loop runs for S3 = 0 and 1. S2 walks the words at S1+0x634 and S1+0x638, and FP
        // steps by 4 from the offset at SP+0x30, so +0x74 and then +0x78 are read. SP+0x2C keeps
        // the starting offset.
        c.T2 = m.ReadU32(((c.SP + 0x30u))); ;
        c.S2 = c.S1; ;
        c.FP = c.T2; ;
        m.WriteU32(((c.SP + 0x2Cu)), c.T2); ;
        while (true)
        {
            c.V0 = ((int)(c.S3) < 2) ? 1u : 0u; ;
            if (c.V0 == 0)
            {
                c.V0 = (uint)(c.S5 + c.S3); ;
                break;
            }
            c.V0 = (uint)(c.S5 + c.S3); ;
            // A zero byte at S5+0xA+S3 leaves that segment untouched.
            c.V0 = (uint)(m.ReadU8(((c.V0 + 0xAu)))); ;
            if (c.V0 == 0)
            {
                c.S0 = 0u; ;
            }
            else
            {
                c.S0 = 0u; ;
                c.V1 = (uint)(c.S3 << 2); ;
                c.V0 = (uint)(c.SP + c.V1); ;
                c.V0 = m.ReadU32(((c.V0 + 0x18u))); ;
                c.S7 = m.ReadU32(((c.S2 + 0x634u))); ;
                // A zero input at SP+0x18+4*S3 keeps S0 at 0, so only the stored halfword feeds
                // the average.
                if (c.V0 == 0)
                {
                    c.S4 = (uint)(c.S3 << 1); ;
                }
                else
                {
                    c.S4 = (uint)(c.S3 << 1); ;
                    c.A2 = c.V0; ;
                    c.A3 = (uint)((int)(c.V0) >> 31); ;
                    c.T1 = 0x1F800000u; ;
                    c.V0 = (uint)(c.FP + c.T1); ;
                    // The word at 0x1F800000+FP+0x74 plus SP+0x10+4*S3, shifted left 16, forms the
                    // 64-bit first argument. The segment input, sign-extended, is the second.
                    c.V1 = (uint)(c.SP + c.V1); ;
                    c.V0 = m.ReadU32(((c.V0 + 0x74u))); ;
                    c.V1 = m.ReadU32(((c.V1 + 0x10u))); ;
                    c.V0 = (uint)(c.V0 + c.V1); ;
                    c.A0 = c.V0; ;
                    c.A1 = (uint)((int)(c.V0) >> 31); ;
                    c.A1 = (uint)(c.A1 << 16); ;
                    c.V0 = (uint)(c.A0 >> 16); ;
                    c.A1 = (uint)(c.A1 | c.V0); ;
                    c.A0 = (uint)(c.A0 << 16); ;
                    c.RA = 0x80046414u;
                    Dispatcher.Call(c, m, 0x80086084u);
                    c.A1 = 0x1F800000u; ;
                    c.A1 = m.ReadU32(((c.A1 + 0u))); ;
                    c.A0 = c.V0; ;
                    c.RA = 0x80046424u;
                    Dispatcher.Call(c, m, 0x80075A94u);
                    c.S0 = c.V0; ;
                }
                c.A0 = c.S4 + 1u; ;
                // The halfword field is at S1+0x476+104*(2*S3+1). S3 = 0 gives 0x4DE and S3 = 1
                // gives 0x5AE, the same fields the other branches write.
                c.V0 = (uint)(c.A0 << 1); ;
                c.V0 = (uint)(c.V0 + c.A0); ;
                c.V0 = (uint)(c.V0 << 2); ;
                c.V0 = (uint)(c.V0 + c.A0); ;
                c.V0 = (uint)(c.V0 << 3); ;
                c.V0 = (uint)(c.S1 + c.V0); ;
                c.V0 = (uint)((short)m.ReadU16(((c.V0 + 0x476u)))); ;
                c.T1 = 0x1F800000u; ;
                c.V0 = (uint)(c.V0 + c.S0); ;
                c.V1 = (uint)(c.V0 >> 31); ;
                c.V0 = (uint)(c.V0 + c.V1); ;
                c.V1 = m.ReadU32(((c.S2 + 0x634u))); ;
                c.V0 = (uint)((int)(c.V0) >> 1); ;
                c.A1 = (uint)(c.V1 + c.V0); ;
                // The zero-tested words are at 56*S3+4 and 28*(2*S3+1)+4: 0x4 and 0x20 for segment
                // 0, 0x3C and 0x58 for segment 1.
                c.V1 = (uint)(c.S3 << 4); ;
                c.V1 = (uint)(c.V1 - c.S4); ;
                c.V1 = (uint)(c.V1 << 2); ;
                c.V0 = (uint)(c.A0 << 3); ;
                c.V0 = (uint)(c.V0 - c.A0); ;
                m.WriteU32(((c.S2 + 0x634u)), c.A1); ;
                c.T2 = m.ReadU32(((c.SP + 0x2Cu))); ;
                c.V0 = (uint)(c.V0 << 2); ;
                c.V1 = (uint)(c.V1 + c.T2); ;
                c.V1 = (uint)(c.V1 + c.T1); ;
                c.V0 = (uint)(c.V0 + c.T2); ;
                c.V0 = (uint)(c.V0 + c.T1); ;
                c.V1 = m.ReadU32(((c.V1 + 0x4u))); ;
                c.V0 = m.ReadU32(((c.V0 + 0x4u))); ;
                c.V1 = (uint)(c.V1 + c.V0); ;
                if (c.V1 == 0)
                {
                    c.A0 = c.A1; ;
                }
                else
                {
                    c.A0 = c.A1; ;
                    c.A1 = c.S7; ;
                    c.RA = 0x800464B4u;
                    Dispatcher.Call(c, m, 0x80075BF4u);
                    // The new total stands only when the result is non-negative and the previous
                    // word was nonzero. Otherwise the word is cleared and the field is stored as
                    // 0.
                    if ((int)(c.V0) >= 0)
                    {
                        if (c.S7 != 0)
                        {
                            c.V1 = c.S4 + 1u; ;
                            goto L_StoreSegment;
                        }
                        c.V1 = c.S4 + 1u; ;
                    }
                    m.WriteU32(((c.S2 + 0x634u)), 0u); ;
                    c.S0 = 0u; ;
                }
                c.V1 = c.S4 + 1u; ;
            L_StoreSegment: ;
                c.V0 = (uint)(c.V1 << 1); ;
                c.V0 = (uint)(c.V0 + c.V1); ;
                c.V0 = (uint)(c.V0 << 2); ;
                c.V0 = (uint)(c.V0 + c.V1); ;
                c.V0 = (uint)(c.V0 << 3); ;
                c.V0 = (uint)(c.S1 + c.V0); ;
                m.WriteU16(((c.V0 + 0x476u)), (ushort)(c.S0)); ;
            }
            c.FP = c.FP + 4u; ;
            c.S2 = c.S2 + 4u; ;
            c.S3 = c.S3 + 1u; ;
            Irq.Poll(c, m);
        }
        c.T2 = m.ReadU32(((c.SP + 0x24u))); ;
        c.T1 = 1u; ;
        if (c.T2 == c.T1)
        {
            c.V1 = m.ReadU32(((c.S1 + 0x634u))); ;
            c.V0 = m.ReadU32(((c.S1 + 0x638u))); ;
            c.T2 = m.ReadU32(((c.SP + 0x28u))); ;
            // A sign crossing from the saved difference to the new one reaches L_Swap: positive to
            // zero or below, or negative to zero or above. An old value of 5 and a new one of -3
            // qualify; an old value of 0 never does.
            if ((int)(c.T2) <= 0)
            {
                c.V1 = (uint)(c.V1 - c.V0); ;
            }
            else
            {
                c.V1 = (uint)(c.V1 - c.V0); ;
                if ((int)(c.V1) <= 0) goto L_Swap;
            }
            c.T1 = m.ReadU32(((c.SP + 0x28u))); ;
            if ((int)(c.T1) >= 0 || (int)(c.V1) < 0) goto L_Next;
        L_Swap: ;
            // The byte at S5+3 picks the source word (0 for 0x634, 1 for 0x638), which is copied
            // into the other word through the index 1 - byte.
            c.V0 = (uint)(m.ReadU8(((c.S5 + 0x3u)))); ;
            c.T2 = 1u; ;
            c.V1 = (uint)(c.T2 - c.V0); ;
            c.V1 = (uint)(c.V1 << 2); ;
            c.V0 = (uint)(c.V0 << 2); ;
            c.V0 = (uint)(c.S1 + c.V0); ;
            c.V0 = m.ReadU32(((c.V0 + 0x634u))); ;
            c.V1 = (uint)(c.S1 + c.V1); ;
            m.WriteU32(((c.V1 + 0x634u)), c.V0); ;
            c.V0 = (uint)(m.ReadU8(((c.S5 + 0x0u)))); ;
            // The unsigned test below 2 accepts only layout bytes 4 and 5, which set the byte at
            // S1+0x63C to 1.
            c.V0 = c.V0 - 4u; ;
            c.V0 = (c.V0 < 2) ? 1u : 0u; ;
            if (c.V0 == 0)
            {
                c.T1 = c.T2; ;
            }
            else
            {
                c.T1 = c.T2; ;
                m.WriteU8(((c.S1 + 0x63Cu)), (byte)(c.T1)); ;
            }
        }
    L_Next: ;
        // S6 and the offset at SP+0x30 advance by 144, SP+0x34 by 2880, and the count at SP+0x20
        // by one.
        c.S6 = c.S6 + 144u; ;
        c.T2 = m.ReadU32(((c.SP + 0x30u))); ;
        c.T1 = m.ReadU32(((c.SP + 0x34u))); ;
        c.T2 = c.T2 + 144u; ;
        m.WriteU32(((c.SP + 0x30u)), c.T2); ;
        c.T2 = m.ReadU32(((c.SP + 0x20u))); ;
        c.T1 = c.T1 + 2880u; ;
        m.WriteU32(((c.SP + 0x34u)), c.T1); ;
        c.T2 = c.T2 + 1u; ;
        m.WriteU32(((c.SP + 0x20u)), c.T2); ;
        Irq.Poll(c, m);
        Dispatcher.Call(c, m, 0x80045B28u);
    }
}
