/*
 * Builds up to four output sections for the record whose address arrives in A0, working only on a
 * CPU register context and a memory interface, and adds three small routines that store fixed
 * values into a record passed in A0. func_8001CE28 reads a signed selector halfword at record+4
 * and, from it, sets three section flags, a table-driven flag and several parameter values. It
 * then emits each enabled section by loading A0–A3 and stack slots and passing a fixed target
 * address to Dispatcher.Call. Values that must survive those calls are kept in S-registers or in
 * the 152-byte frame, and the saved registers are restored before it returns.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Takes the record address in A0, a value in A1 that every output call receives as its
        /// first or second argument, the third and fourth arguments in A2/A3, and a fifth argument
        /// from the caller's stack. Register S2 holds the record, S1 holds A1 and S7 holds the
        /// fifth argument for the whole body.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001CE28(CpuContext c, IMemory m)
        {
            // Opens a 152-byte frame. S0–S7, FP and RA are saved at SP+112..148, and the epilogue
            // restores them in reverse, so the caller sees these registers unchanged.
            c.SP = c.SP - 152;
            m.WriteU32(c.SP + 120, c.S2);
            c.S2 = c.A0;
            m.WriteU32(c.SP + 116, c.S1);
            c.S1 = c.A1;
            c.V0 = 2148204544;
            m.WriteU32(c.SP + 132, c.S5);
            // S5 and the frame words SP+96 and SP+100 start as halfwords read at offsets 5280,
            // 5282 and 5284 from one base address. Selectors 1 and 3 later override some of them.
            c.S5 = (uint)m.ReadU16(c.V0 + 5280);
            c.V0 = 2148204544;
            c.V0 = (uint)m.ReadU16(c.V0 + 5282);
            c.T0 = 1;
            m.WriteU32(c.SP + 136, c.S6);
            c.S6 = 0;
            m.WriteU32(c.SP + 144, c.FP);
            c.FP = uint.MaxValue;
            // SP+80, SP+84 and SP+88 are per-section enable flags, all starting at 1. SP+92, a
            // fourth flag cleared below, is only ever set by selector 2.
            m.WriteU32(c.SP + 80, c.T0);
            m.WriteU32(c.SP + 84, c.T0);
            m.WriteU32(c.SP + 88, c.T0);
            c.T0 = c.FP;
            m.WriteU32(c.SP + 124, c.S3);
            c.S3 = c.FP;
            m.WriteU32(c.SP + 128, c.S4);
            c.S4 = c.FP;
            // SP+104, SP+108, S3, S4 and FP all start as all-ones (-1). Any that no selector
            // branch overwrites are handed on to the output calls as -1.
            m.WriteU32(c.SP + 104, c.T0);
            m.WriteU32(c.SP + 140, c.S7);
            // The fifth argument sits at the caller's SP+16, which is SP+168 after the 152-byte
            // drop.
            c.S7 = m.ReadU32(c.SP + 168);
            c.A0 = c.SP + 48;
            m.WriteU32(c.SP + 96, c.V0);
            c.V0 = 2148204544;
            c.V0 = (uint)m.ReadU16(c.V0 + 5284);
            c.A1 = 30;
            m.WriteU32(c.SP + 148, c.RA);
            m.WriteU32(c.SP + 112, c.S0);
            // A2 and A3 are stored in the caller's argument slots at SP+160/164 because every call
            // below reloads the argument registers. All later references to the third and fourth
            // arguments read them back from these slots.
            m.WriteU32(c.SP + 160, c.A2);
            m.WriteU32(c.SP + 164, c.A3);
            m.WriteU32(c.SP + 92, 0);
            m.WriteU32(c.SP + 108, c.T0);
            m.WriteU32(c.SP + 100, c.V0);
            c.RA = 2147602116;
            // Sets up the 32-byte local block at SP+48..79 with A1 = 30. The same block is reused
            // by the SP+92 section at the end.
            Dispatcher.Call(c, m, 2147921000u);
            // V1 becomes a mask that clears bits 21 and 22 of the block's word at +12, and the OR
            // then sets bit 21. The word ends with bit 21 set, bit 22 clear and every other bit
            // kept.
            c.V1 = 4288610304;
            c.S0 = c.SP + 48;
            c.V0 = m.ReadU32(c.S0 + 12);
            c.V1 = c.V1 | 65535;
            m.WriteU32(c.S0 + 16, c.S1);
            c.V0 = c.V0 & c.V1;
            c.V1 = 2097152;
            c.V0 = c.V0 | c.V1;
            m.WriteU32(c.S0 + 12, c.V0);
            // Signed selector at record+4; it drives both decision trees below.
            c.V1 = (uint)(short)m.ReadU16(c.S2 + 4);
            c.V0 = 2;
            // The call at the drawFrame block runs only for selectors 0, 1 and 2. Negative
            // selectors and those of 3 or more clear drawFrame.
            bool drawFrame = true;
            if (c.V1 == c.V0)
            {
                c.V0 = ((int)c.V1 < 3) ? 1u : 0u;
                c.A0 = c.S0;
                c.A1 = 2149318656;
                c.A1 = c.A1 - 27200;
                c.RA = 2147602208;
                // Selector 2 only: the block is passed to 2147998336, then 2147923272 receives the
                // fifth argument and 128. That call's V0 result is stored at block+20 before the
                // block goes to 2147921332.
                Dispatcher.Call(c, m, 2147998336u);
                c.A0 = 2147811328;
                c.A0 = c.A0 - 15588;
                c.A1 = 2147811328;
                c.A1 = c.A1 - 15540;
                c.A2 = c.S7;
                c.A3 = 128;
                c.RA = 2147602236;
                Dispatcher.Call(c, m, 2147923272u);
                c.A0 = c.S0;
                c.A1 = 2149318656;
                c.A1 = c.A1 - 23632;
                c.A2 = 176;
                m.WriteU32(c.A0 + 20, c.V0);
                // SP+88 is still 1 at this point because no flag has been cleared yet, so the
                // stack argument is 1.
                c.T0 = m.ReadU32(c.SP + 88);
                c.A3 = 132;
                m.WriteU32(c.SP + 16, c.T0);
                c.RA = 2147602272;
                Dispatcher.Call(c, m, 2147921332u);
                // This V1 value becomes the second stack argument of the drawFrame call.
                c.V1 = 7602176;
                c.V1 = c.V1 | 29812;
            }
            else
            {
                c.V0 = ((int)c.V1 < 3) ? 1u : 0u;
                if (c.V0 == 0)
                {
                    drawFrame = false;
                }
                else if ((int)c.V1 < 0)
                {
                    c.V1 = 7602176;
                    drawFrame = false;
                }
                else
                {
                    c.V1 = 7602176;
                    c.V1 = c.V1 | 29812;
                }
            }
            if (drawFrame)
            {
                // Passes S1, the word at base+5128, 176, 430 and the two stack values. SP+88 is
                // again still 1 here.
                c.A0 = c.S1;
                c.A2 = 176;
                c.V0 = 2148204544;
                c.A1 = m.ReadU32(c.V0 + 5128);
                c.T0 = m.ReadU32(c.SP + 88);
                c.A3 = 430;
                m.WriteU32(c.SP + 20, c.V1);
                m.WriteU32(c.SP + 16, c.T0);
                c.RA = 2147602316;
                Dispatcher.Call(c, m, 2147593024u);
            }
            // The selector is read again from memory because the calls above reuse A1 and V1.
            c.A1 = (uint)(short)m.ReadU16(c.S2 + 4);
            c.V0 = 1;
            if (c.A1 == c.V0)
            {
                // Selector 1 takes FP from the word at base+5288, sets S6 to 2 and clears all
                // three section flags. It also copies S5, the base+5280 halfword, into SP+104.
                c.V0 = ((int)c.A1 < 2) ? 1u : 0u;
                c.V0 = 2148204544;
                c.FP = m.ReadU32(c.V0 + 5288);
                c.S6 = 2;
                m.WriteU32(c.SP + 88, 0);
                m.WriteU32(c.SP + 84, 0);
                m.WriteU32(c.SP + 80, 0);
                m.WriteU32(c.SP + 104, c.S5);
            }
            else
            {
                c.V0 = ((int)c.A1 < 2) ? 1u : 0u;
                if (c.V0 != 0)
                {
                    c.V0 = 2;
                    // Selector 0 sets S6 to 2, moves S5 into FP and clears the three flags,
                    // leaving SP+104 at -1.
                    if (c.A1 == 0)
                    {
                        c.S6 = 2;
                        c.FP = c.S5;
                        m.WriteU32(c.SP + 88, 0);
                        m.WriteU32(c.SP + 84, 0);
                        m.WriteU32(c.SP + 80, 0);
                    }
                }
                else
                {
                    c.V0 = 2;
                    // Selector 2 sets SP+92 and reads an 8-byte table entry at base+5136 plus
                    // eight times the signed halfword at record+0. For example, index 3 gives
                    // base+5160. S6 becomes 1, and the three section flags stay set.
                    if (c.A1 == c.V0)
                    {
                        c.V0 = 3;
                        c.T0 = 1;
                        c.V1 = 2148204544;
                        m.WriteU32(c.SP + 92, c.T0);
                        c.V0 = (uint)(short)m.ReadU16(c.S2);
                        c.V1 = c.V1 + 5136;
                        c.V0 = c.V0 << 3;
                        c.A0 = c.V0 + c.V1;
                        c.V1 = (uint)(short)m.ReadU16(c.A0);
                        c.S6 = c.T0;
                        // The entry's first halfword picks which value receives the entry's second
                        // halfword. Kind 1 sends it to S4 and kind 0 to S3, with the other two set
                        // to 64. Kind 2 sends it to SP+108 with S3 and S4 at 64, and kind 3 sets
                        // all three to 64. Any other kind leaves S3, S4 and SP+108 at -1.
                        if (c.V1 == c.T0)
                        {
                            c.S4 = (uint)(short)m.ReadU16(c.A0 + 2);
                            c.S3 = 64;
                            c.T0 = 64;
                            m.WriteU32(c.SP + 108, c.T0);
                        }
                        else
                        {
                            c.V0 = ((int)c.V1 < 2) ? 1u : 0u;
                            if (c.V0 != 0)
                            {
                                if (c.V1 == 0)
                                {
                                    c.S3 = (uint)(short)m.ReadU16(c.A0 + 2);
                                    c.S4 = 64;
                                    c.T0 = 64;
                                    m.WriteU32(c.SP + 108, c.T0);
                                }
                            }
                            else
                            {
                                c.V0 = 3;
                                if (c.V1 == c.A1)
                                {
                                    c.S3 = 64;
                                    c.A0 = (uint)(short)m.ReadU16(c.A0 + 2);
                                    c.S4 = c.S3;
                                    m.WriteU32(c.SP + 108, c.A0);
                                }
                                else if (c.V1 == c.V0)
                                {
                                    c.S3 = 64;
                                    c.S4 = c.S3;
                                    c.T0 = 64;
                                    m.WriteU32(c.SP + 108, c.T0);
                                }
                            }
                        }
                    }
                    else
                    {
                        c.V0 = 3;
                        c.T0 = uint.MaxValue;
                        // Selector 3 sets S5, SP+100 and SP+96 to -1 and keeps every flag at 1.
                        // Selectors below 0 or above 3 change nothing in this tree.
                        if (c.A1 == c.V0)
                        {
                            c.S5 = c.T0;
                            m.WriteU32(c.SP + 100, c.T0);
                            m.WriteU32(c.SP + 96, c.T0);
                        }
                    }
                }
            }
            // The first section is always emitted. A call on the signed halfword at record+2
            // returns V0, which chooses between two routines that both take record+8 and S1.
            c.A0 = (uint)(short)m.ReadU16(c.S2 + 2);
            c.RA = 2147602620;
            Dispatcher.Call(c, m, 2147598416u);
            if (c.V0 == 0)
            {
                c.A0 = c.S2 + 8;
                c.A1 = c.S1;
                c.V0 = 2149318656;
                c.A2 = m.ReadU32(c.SP + 160);
                c.A3 = m.ReadU32(c.SP + 164);
                c.V0 = c.V0 - 24313;
                m.WriteU32(c.SP + 16, c.S7);
                m.WriteU32(c.SP + 20, c.V0);
                m.WriteU32(c.SP + 24, c.S3);
                c.RA = 2147602728;
                // The zero-result form passes the third and fourth arguments in A2/A3, with the
                // fifth argument, the constant address and S3 on the stack.
                Dispatcher.Call(c, m, 2147593780u);
            }
            else
            {
                c.A0 = c.S2 + 8;
                c.A1 = c.S1;
                c.A3 = m.ReadU32(c.SP + 160);
                c.T0 = m.ReadU32(c.SP + 164);
                c.A2 = 2149318656;
                m.WriteU32(c.SP + 16, c.T0);
                c.T0 = m.ReadU32(c.SP + 104);
                c.A2 = c.A2 - 24313;
                m.WriteU32(c.SP + 20, c.S7);
                m.WriteU32(c.SP + 24, c.S5);
                m.WriteU32(c.SP + 28, c.S3);
                m.WriteU32(c.SP + 32, c.S6);
                m.WriteU32(c.SP + 36, c.FP);
                m.WriteU32(c.SP + 40, c.T0);
                c.RA = 2147602684;
                // The nonzero form shifts the arguments: the constant goes in A2 and the third
                // argument in A3. Seven stack words follow: the fourth argument, the fifth
                // argument, S5, S3, S6, FP and SP+104.
                Dispatcher.Call(c, m, 2147594944u);
            }
            c.T0 = m.ReadU32(c.SP + 80);
            // With SP+80 clear (selectors 0 and 1), the record+44 output is skipped.
            if (c.T0 == 0)
            {
                c.A0 = c.S2 + 44;
            }
            else
            {
                c.A0 = c.S2 + 44;
                c.T0 = m.ReadU32(c.SP + 160);
                c.A2 = c.T0 - 122;
                c.T0 = m.ReadU32(c.SP + 164);
                c.A1 = c.S1;
                c.A3 = c.T0 + 20;
                c.RA = 2147602772;
                Dispatcher.Call(c, m, 2147925748u);
                c.A0 = c.S1;
                c.A1 = 544;
                c.RA = 2147602784;
                Dispatcher.Call(c, m, 2147998276u);
            }
            c.T0 = m.ReadU32(c.SP + 84);
            if (c.T0 != 0)
            {
                // The second section uses a different predicate call on record+2 to pick between
                // two routines for record+28. The vertical argument is the fourth argument plus
                // 96, and S4 is passed in both forms.
                c.A0 = (uint)(short)m.ReadU16(c.S2 + 2);
                c.RA = 2147602812;
                Dispatcher.Call(c, m, 2147598512u);
                if (c.V0 == 0)
                {
                    c.A0 = c.S2 + 28;
                    c.A1 = c.S1;
                    c.V0 = 2149318656;
                    c.A2 = m.ReadU32(c.SP + 160);
                    c.T0 = m.ReadU32(c.SP + 164);
                    c.V0 = c.V0 - 24303;
                    m.WriteU32(c.SP + 16, c.S7);
                    m.WriteU32(c.SP + 20, c.V0);
                    m.WriteU32(c.SP + 24, c.S4);
                    c.A3 = c.T0 + 96;
                    c.RA = 2147603064;
                    Dispatcher.Call(c, m, 2147596448u);
                }
                else
                {
                    c.A0 = c.S2 + 28;
                    c.A1 = c.S1;
                    c.A2 = 2149318656;
                    c.T0 = m.ReadU32(c.SP + 164);
                    c.A3 = m.ReadU32(c.SP + 160);
                    c.V0 = c.T0 + 96;
                    c.T0 = m.ReadU32(c.SP + 96);
                    c.A2 = c.A2 - 24303;
                    m.WriteU32(c.SP + 20, c.S7);
                    m.WriteU32(c.SP + 28, c.S4);
                    m.WriteU32(c.SP + 16, c.V0);
                    m.WriteU32(c.SP + 24, c.T0);
                    c.RA = 2147602868;
                    Dispatcher.Call(c, m, 2147597404u);
                    c.A0 = (uint)(short)m.ReadU16(c.S2 + 2);
                    c.RA = 2147602880;
                    // The result of 2147598124 goes to 2147586824. A nonzero S0 from that call is
                    // read below as the address of a descriptor with halfwords at +4, +6 and +8.
                    Dispatcher.Call(c, m, 2147598124u);
                    c.A0 = c.V0;
                    c.RA = 2147602888;
                    Dispatcher.Call(c, m, 2147586824u);
                    c.S0 = c.V0;
                    c.A0 = c.S1;
                    if (c.S0 != 0)
                    {
                        // Copies the fifth argument's low byte into bytes 0–2 of A1. For example,
                        // 0x30 gives 0x303030. If the value is wider than a byte, the copies
                        // overlap.
                        c.A1 = c.S7 << 8;
                        c.A1 = c.S7 | c.A1;
                        c.V0 = c.S7 << 16;
                        c.A1 = c.A1 | c.V0;
                        c.RA = 2147602920;
                        // The V0 returned by 2148013176 is used as the destination for the three
                        // words written below.
                        Dispatcher.Call(c, m, 2148013176u);
                        c.A0 = (uint)m.ReadU16(c.S0 + 4);
                        c.V1 = (uint)m.ReadU16(c.S0 + 6);
                        c.T0 = m.ReadU32(c.SP + 160);
                        // A left shift by 16 followed by an arithmetic right shift by 17
                        // sign-extends the halfword and halves it, rounding down. For example, 100
                        // gives 50 and 0xFFFD gives -2.
                        c.A0 = c.A0 << 16;
                        c.A0 = (uint)((int)c.A0 >> 17);
                        c.A0 = c.T0 - c.A0;
                        c.V1 = c.V1 << 16;
                        c.V1 = (uint)((int)c.V1 >> 17);
                        c.T0 = m.ReadU32(c.SP + 164);
                        // The vertical result is the fourth argument minus (half height minus
                        // 132). For example, a fourth argument of 20 and a height of 40 give 20 -
                        // (20 - 132) = 132.
                        c.V1 = c.V1 - 132;
                        c.V1 = c.T0 - c.V1;
                        c.V1 = c.V1 << 16;
                        // Packs the horizontal value into the low 16 bits and the vertical value
                        // into the high 16 bits. For example, a third argument of 160, width 64
                        // and the 132 from above give 128 + (132 << 16). A negative horizontal
                        // value borrows from the high half because the two are added, not ORed.
                        c.A0 = c.A0 + c.V1;
                        // The packed word goes at V0+0, followed by copies of the descriptor's
                        // words at +0 and +4 at V0+4 and V0+8.
                        m.WriteU32(c.V0, c.A0);
                        c.V1 = m.ReadU32(c.S0);
                        m.WriteU32(c.V0 + 4, c.V1);
                        c.V1 = m.ReadU32(c.S0 + 4);
                        m.WriteU32(c.V0 + 8, c.V1);
                        c.A1 = (uint)m.ReadU16(c.S0 + 8);
                        c.A0 = c.S1;
                        c.A1 = c.A1 | 32;
                        c.RA = 2147603016;
                        Dispatcher.Call(c, m, 2147998276u);
                    }
                }
                c.T0 = m.ReadU32(c.SP + 160);
                // Record+72 is always emitted when this section is enabled, whether or not a
                // descriptor was found. It uses the same horizontal offset of -122 and a vertical
                // offset of +116.
                c.A0 = c.S2 + 72;
                c.A2 = c.T0 - 122;
                c.T0 = m.ReadU32(c.SP + 164);
                c.A1 = c.S1;
                c.A3 = c.T0 + 116;
                c.RA = 2147603092;
                Dispatcher.Call(c, m, 2147925748u);
                c.A0 = c.S1;
                c.A1 = 544;
                c.RA = 2147603104;
                Dispatcher.Call(c, m, 2147998276u);
            }
            c.T0 = m.ReadU32(c.SP + 88);
            // The third section mirrors the second with other values. It uses record+36, a
            // predicate at 2147598608 and a vertical offset of 180. SP+108 replaces S4, SP+100
            // replaces SP+96, the descriptor's vertical offset is 216, and record+100 is placed at
            // +200.
            if (c.T0 != 0)
            {
                c.A0 = (uint)(short)m.ReadU16(c.S2 + 2);
                c.RA = 2147603132;
                Dispatcher.Call(c, m, 2147598608u);
                if (c.V0 == 0)
                {
                    c.A0 = c.S2 + 36;
                    c.A1 = c.S1;
                    c.V0 = 2149318656;
                    c.T0 = m.ReadU32(c.SP + 164);
                    c.A2 = m.ReadU32(c.SP + 160);
                    c.A3 = c.T0 + 180;
                    c.T0 = m.ReadU32(c.SP + 108);
                    c.V0 = c.V0 - 24288;
                    m.WriteU32(c.SP + 16, c.S7);
                    m.WriteU32(c.SP + 20, c.V0);
                    m.WriteU32(c.SP + 24, c.T0);
                    c.RA = 2147603392;
                    Dispatcher.Call(c, m, 2147596448u);
                }
                else
                {
                    c.A0 = c.S2 + 36;
                    c.A1 = c.S1;
                    c.T0 = m.ReadU32(c.SP + 164);
                    c.A3 = m.ReadU32(c.SP + 160);
                    c.V0 = c.T0 + 180;
                    c.T0 = m.ReadU32(c.SP + 100);
                    c.A2 = 2149318656;
                    m.WriteU32(c.SP + 24, c.T0);
                    c.T0 = m.ReadU32(c.SP + 108);
                    c.A2 = c.A2 - 24288;
                    m.WriteU32(c.SP + 20, c.S7);
                    m.WriteU32(c.SP + 16, c.V0);
                    m.WriteU32(c.SP + 28, c.T0);
                    c.RA = 2147603192;
                    Dispatcher.Call(c, m, 2147597404u);
                    c.A0 = (uint)(short)m.ReadU16(c.S2 + 2);
                    c.RA = 2147603204;
                    Dispatcher.Call(c, m, 2147598168u);
                    c.A0 = c.V0;
                    c.RA = 2147603212;
                    Dispatcher.Call(c, m, 2147586824u);
                    c.S0 = c.V0;
                    c.A0 = c.S1;
                    if (c.S0 != 0)
                    {
                        c.A1 = c.S7 << 8;
                        c.A1 = c.S7 | c.A1;
                        c.V0 = c.S7 << 16;
                        c.A1 = c.A1 | c.V0;
                        c.RA = 2147603244;
                        Dispatcher.Call(c, m, 2148013176u);
                        c.A0 = (uint)m.ReadU16(c.S0 + 4);
                        c.V1 = (uint)m.ReadU16(c.S0 + 6);
                        c.T0 = m.ReadU32(c.SP + 160);
                        c.A0 = c.A0 << 16;
                        c.A0 = (uint)((int)c.A0 >> 17);
                        c.A0 = c.T0 - c.A0;
                        c.V1 = c.V1 << 16;
                        c.V1 = (uint)((int)c.V1 >> 17);
                        c.T0 = m.ReadU32(c.SP + 164);
                        c.V1 = c.V1 - 216;
                        c.V1 = c.T0 - c.V1;
                        c.V1 = c.V1 << 16;
                        c.A0 = c.A0 + c.V1;
                        m.WriteU32(c.V0, c.A0);
                        c.V1 = m.ReadU32(c.S0);
                        m.WriteU32(c.V0 + 4, c.V1);
                        c.V1 = m.ReadU32(c.S0 + 4);
                        m.WriteU32(c.V0 + 8, c.V1);
                        c.A1 = (uint)m.ReadU16(c.S0 + 8);
                        c.A0 = c.S1;
                        c.A1 = c.A1 | 32;
                        c.RA = 2147603340;
                        Dispatcher.Call(c, m, 2147998276u);
                    }
                }
                c.T0 = m.ReadU32(c.SP + 160);
                c.A0 = c.S2 + 100;
                c.A2 = c.T0 - 122;
                c.T0 = m.ReadU32(c.SP + 164);
                c.A1 = c.S1;
                c.A3 = c.T0 + 200;
                c.RA = 2147603420;
                Dispatcher.Call(c, m, 2147925748u);
                c.A0 = c.S1;
                c.A1 = 544;
                c.RA = 2147603432;
                Dispatcher.Call(c, m, 2147998276u);
            }
            // SP+92 is only set by selector 2, so this final section is emitted only for that
            // selector.
            c.T0 = m.ReadU32(c.SP + 92);
            if (c.T0 == 0)
            {
                c.V1 = 2148204544;
            }
            else
            {
                c.V1 = 2148204544;
                c.V0 = (uint)(short)m.ReadU16(c.S2);
                c.V1 = c.V1 + 5136;
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V1 = (uint)(short)m.ReadU16(c.V0);
                c.V0 = 3;
                c.S0 = 384;
                // The same table entry is re-read. S0 is 128 when the entry kind is 3 and 384 for
                // every other kind, and it is passed as the fourth argument of 2147923272.
                if (c.V1 == c.V0)
                {
                    c.S0 = 128;
                }
                c.A0 = c.SP + 48;
                c.A1 = 2149318656;
                c.A1 = c.A1 - 27200;
                c.RA = 2147603500;
                Dispatcher.Call(c, m, 2147998336u);
                c.A0 = 2147811328;
                c.A0 = c.A0 - 15588;
                c.A1 = 2147811328;
                c.A1 = c.A1 - 15552;
                c.A2 = c.S7;
                c.A3 = c.S0;
                c.RA = 2147603528;
                Dispatcher.Call(c, m, 2147923272u);
                c.A0 = c.SP + 48;
                c.T0 = m.ReadU32(c.SP + 160);
                c.A1 = 2149318656;
                c.A2 = c.T0 + 72;
                c.T0 = m.ReadU32(c.SP + 164);
                c.A1 = c.A1 - 24338;
                c.A3 = c.T0 - 16;
                m.WriteU32(c.A0 + 20, c.V0);
                c.V0 = 1;
                m.WriteU32(c.SP + 16, c.V0);
                // 4294967294 is -2 as a signed 32-bit value. It forms a stack argument triple of
                // 1, -2 and 0 with A2 = third argument + 72 and A3 = fourth argument - 16.
                c.V0 = 4294967294;
                m.WriteU32(c.SP + 20, c.V0);
                m.WriteU32(c.SP + 24, 0);
                c.RA = 2147603584;
                Dispatcher.Call(c, m, 2147922308u);
            }
            // Restores the saved registers and releases the 152-byte frame. Nothing is placed in
            // V0 deliberately, so V0 holds whatever the last call left.
            c.RA = m.ReadU32(c.SP + 148);
            c.FP = m.ReadU32(c.SP + 144);
            c.S7 = m.ReadU32(c.SP + 140);
            c.S6 = m.ReadU32(c.SP + 136);
            c.S5 = m.ReadU32(c.SP + 132);
            c.S4 = m.ReadU32(c.SP + 128);
            c.S3 = m.ReadU32(c.SP + 124);
            c.S2 = m.ReadU32(c.SP + 120);
            c.S1 = m.ReadU32(c.SP + 116);
            c.S0 = m.ReadU32(c.SP + 112);
            c.SP = c.SP + 152;
        }

        /// <summary>
        /// Stores zero bytes at A0+9, +15, +16 and +17, 0xFFFF at halfword A0+10, A1 at word A0+20
        /// and A2 at word A0+24. All-ones is left in V0, and other bytes are not touched.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001D4B0(CpuContext c, IMemory m)
        {
            m.WriteU8(c.A0 + 9, (byte)0);
            c.V0 = uint.MaxValue;
            m.WriteU16(c.A0 + 10, (ushort)(c.V0 & 0xFFFF));
            m.WriteU8(c.A0 + 15, (byte)0);
            m.WriteU8(c.A0 + 16, (byte)0);
            m.WriteU32(c.A0 + 20, c.A1);
            m.WriteU32(c.A0 + 24, c.A2);
            m.WriteU8(c.A0 + 17, (byte)0);
        }

        /// <summary>
        /// Zeroes the halfwords at A0+10 and A0+12 and stores 0xFF in the byte at A0+14, using the
        /// low byte of the all-ones value it also leaves in V0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001D4D4(CpuContext c, IMemory m)
        {
            m.WriteU16(c.A0 + 10, (ushort)0);
            c.V0 = uint.MaxValue;
            m.WriteU16(c.A0 + 12, (ushort)0);
            m.WriteU8(c.A0 + 14, (byte)(c.V0 & 0xFF));
        }

        /// <summary>
        /// Stores the low 16 bits of 4294967279, 0xFFEF (-17 as a signed halfword), at A0+10. This
        /// is the same field the two routines above set to 0xFFFF and 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001D4E8(CpuContext c, IMemory m)
        {
            c.V0 = 4294967279;
            m.WriteU16(c.A0 + 10, (ushort)(c.V0 & 0xFFFF));
        }
    }
}
