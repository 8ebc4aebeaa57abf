/*
 * Runs one update step of a per-slot state machine. A2 selects the slot and A3 points at that
 * slot's small state record: byte 0 is the state, bytes 1 to 3 are sub-values and flags, and the
 * halfword at +4 is a countdown. The step first does an optional refresh gated by a flag byte,
 * then makes several unconditional calls. It then polls six helpers whose A1 input is chosen by
 * the state, and last dispatches on the state through in-memory jump tables. Each handler reacts
 * to sentinel results (-1, -2, -3, -4) with coded calls, table writes and a new state and
 * countdown, then leaves through one shared epilogue.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Register inputs: A0 is a base record, A1 is a flag that, when zero, stops the word at
    /// A0+16*S5+424 from reaching the handlers, A2 is the slot index kept in S5, and A3 is the
    /// state record pointer kept at SP+124. The value returned in V0 is the word at SP+56.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80020DA4(CpuContext c, IMemory m)
    {
        // Opens a 112-byte frame. Saved registers go at SP+72..108, locals at SP+32..64, and the
        // outgoing fifth to eighth call arguments at SP+16..28.
        c.SP = c.SP - 112u;
        m.WriteU32(c.SP + 92u, c.S5);
        // S5 holds the slot index for the whole method, and nearly every table address below is S5
        // times a fixed stride plus a base.
        c.S5 = c.A2;
        c.T0 = 1u;
        c.V0 = c.S5 << 4;
        c.V0 = c.V0 + 420u;
        m.WriteU32(c.SP + 100u, c.S7);
        m.WriteU32(c.SP + 112u, c.A0);
        c.S7 = c.A0 + c.V0;
        // The shift amount is T0 & 31 = 1, so S2 = 2*S5 + S5 = 3*S5.
        c.V0 = c.S5 << ((int) (
            c.T0 & 31u
        ));
        m.WriteU32(c.SP + 80u, c.S2);
        c.S2 = c.V0 + c.S5;
        c.V0 = c.S2 << 2;
        c.V0 = c.V0 - c.S5;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + 572u;
        // SP+56 is the return value and starts at 1; only L_8002122C stores 0 there.
        m.WriteU32(c.SP + 56u, c.T0);
        c.T0 = m.ReadU32(c.SP + 112u);
        c.V1 = c.S5 << 2;
        m.WriteU32(c.SP + 76u, c.S1);
        // S1 = A0 + 4*S5. The word at S1+552 is the slot's entry in a pointer array, read many
        // times below as "the slot pointer".
        c.S1 = c.A0 + c.V1;
        m.WriteU32(c.SP + 108u, c.RA);
        m.WriteU32(c.SP + 104u, c.FP);
        m.WriteU32(c.SP + 96u, c.S6);
        m.WriteU32(c.SP + 88u, c.S4);
        m.WriteU32(c.SP + 84u, c.S3);
        m.WriteU32(c.SP + 72u, c.S0);
        // A0, A1 and A3 go to the caller's argument home slots (SP+112, +116, +124), so they can
        // be reloaded after each call. A2 is kept in S5 instead.
        m.WriteU32(c.SP + 116u, c.A1);
        m.WriteU32(c.SP + 124u, c.A3);
        c.A0 = m.ReadU32(c.S1 + 552u);
        c.V0 = c.T0 + c.V0;
        m.WriteU32(c.SP + 64u, c.V0);
        // The refresh block runs only when the slot pointer's signed byte at +15 is above zero and
        // bit 0 of state byte 3 is set. The AND with the 0/1 compare result keeps only that bit of
        // V1.
        c.V0 = (uint)(sbyte) m.ReadU8(c.A0 + 15u);
        c.V1 = (uint)(sbyte) m.ReadU8(c.A3 + 3u);
        c.V0 = (uint) (0u < c.V0 ? 1 : 0);
        c.V1 = c.V1 & c.V0;
        if (c.V1 != 0u)
        {
            // State byte 1 picks the refresh form: 4 or 5 take the inline branch, and any other
            // value, including negatives, goes to L_80020EB8.
            c.V1 = (uint)(sbyte) m.ReadU8(c.A3 + 1u);
            c.V0 = (uint) ((int) c.V1 < 6 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = (uint) ((int) c.V1 < 4 ? 1 : 0);
            }
            else
            {
                c.V0 = (uint) ((int) c.V1 < 4 ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.A1 = c.SP + 48u;
                    goto L_80020EB8;
                }
                c.A1 = c.SP + 48u;
                c.S0 = c.SP + 32u;
                c.A1 = c.S0;
                c.RA = 2147618404u;
                Dispatcher.Call(c, m, 2147576472u);
                c.A0 = m.ReadU32(c.S1 + 552u);
                c.RA = 2147618416u;
                Dispatcher.Call(c, m, 2147576364u);
                // V1 = ((3*S5 * 8) + S5) * 128 = 3200*S5. The record at 2148466688+7144 + 3200*S5
                // is this slot's 3200-byte block, used by many calls below.
                c.V1 = c.S2 << 3;
                c.V1 = c.V1 + c.S5;
                c.V1 = c.V1 << 7;
                c.A0 = 2148466688u;
                c.A0 = c.A0 + 7144u;
                c.A0 = c.V1 + c.A0;
                c.A1 = c.V0;
                c.A2 = 0u;
                c.A3 = 2147811328u;
                c.T0 = m.ReadU32(c.SP + 112u);
                c.A3 = c.A3 + 8592u;
                c.V1 = m.ReadU32(c.T0 + 452u);
                c.V0 = (uint)(uint.MaxValue);
                m.WriteU32(c.SP + 16u, c.S0);
                m.WriteU32(c.SP + 20u, c.V0);
                m.WriteU32(c.SP + 24u, 0u);
                goto L_80020F88;
            }
            c.A1 = c.SP + 48u;
            L_80020EB8:
            c.S1 = c.S5 << 2;
            c.A3 = 2147811328u;
            c.T0 = m.ReadU32(c.SP + 112u);
            c.A3 = c.A3 + 8536u;
            c.S1 = c.T0 + c.S1;
            c.V0 = m.ReadU32(c.S1 + 552u);
            c.T0 = m.ReadU32(c.SP + 124u);
            c.A0 = m.ReadU32(c.V0 + 8u);
            c.V0 = 2147811328u;
            c.V1 = (uint)(sbyte) m.ReadU8(c.T0 + 1u);
            c.V0 = c.V0 + 8564u;
            // V1 = 4 * state byte 1 indexes two word tables 28 bytes apart (bases +8536 and
            // +8564). S4 and S2 are loaded from them.
            c.V1 = c.V1 << 2;
            c.A3 = c.V1 + c.A3;
            c.V1 = c.V1 + c.V0;
            c.S4 = m.ReadU32(c.A3);
            c.S2 = m.ReadU32(c.V1);
            c.A2 = c.SP + 52u;
            c.RA = 2147618560u;
            Dispatcher.Call(c, m, 2147879916u);
            c.S0 = c.S5 << 1;
            c.S0 = c.S0 + c.S5;
            // V1 = (12*S5 - S5)*4 = 44*S5, the same 44-byte stride as SP+64. S6 takes the signed
            // halfword at +10 of that record.
            c.V1 = c.S0 << 2;
            c.V1 = c.V1 - c.S5;
            c.V1 = c.V1 << 2;
            c.A0 = 2148466688u;
            c.A0 = c.A0 + 6616u;
            c.V1 = c.V1 + c.A0;
            c.A0 = m.ReadU32(c.S1 + 552u);
            c.S6 = (uint)(short) m.ReadU16(c.V1 + 10u);
            c.S3 = c.V0;
            c.RA = 2147618608u;
            Dispatcher.Call(c, m, 2147576364u);
            c.S0 = c.S0 << 3;
            c.S0 = c.S0 + c.S5;
            c.S0 = c.S0 << 7;
            c.A0 = 2148466688u;
            c.A0 = c.A0 + 7144u;
            c.A0 = c.S0 + c.A0;
            c.A1 = c.V0;
            c.A3 = c.S6 << 1;
            c.A3 = c.A3 + c.S6;
            c.A3 = c.S4 + c.A3;
            c.V0 = c.S6 << 2;
            c.V0 = c.V0 + c.S6;
            c.V0 = c.V0 << 1;
            c.T0 = m.ReadU32(c.SP + 112u);
            c.A2 = m.ReadU32(c.S1 + 552u);
            c.V1 = m.ReadU32(c.T0 + 452u);
            c.S2 = c.S2 + c.V0;
            m.WriteU32(c.SP + 16u, c.S2);
            m.WriteU32(c.SP + 20u, c.S3);
            c.V0 = m.ReadU32(c.SP + 48u);
            // A2 is the slot pointer plus 980, the third argument of the shared call at
            // L_80020F88.
            c.A2 = c.A2 + 980u;
            m.WriteU32(c.SP + 24u, c.V0);
            // Both refresh forms meet here with the fifth to seventh stack arguments set. Only the
            // eighth (the word at A0+452) is stored here.
            L_80020F88:
            m.WriteU32(c.SP + 28u, c.V1);
            c.RA = 2147618704u;
            Dispatcher.Call(c, m, 2147587352u);
            c.T0 = m.ReadU32(c.SP + 124u);
            m.WriteU8(c.T0 + 3u, (byte)0);
        }
        // The slot pointer is read again because the calls above do not preserve T0 or V0.
        c.T0 = m.ReadU32(c.SP + 112u);
        c.V0 = c.S5 << 2;
        c.V0 = c.T0 + c.V0;
        c.V0 = m.ReadU32(c.V0 + 552u);
        c.V0 = (uint)(sbyte) m.ReadU8(c.V0 + 14u);
        if (c.V0 == 0u)
        {
            c.V0 = 2148466688u;
        }
        else
        {
            c.V0 = 2148466688u;
            // A0 = (((7*S5)*8 - S5)*4) = 220*S5 over base +6704. With S5 = 1 that is offset 6924.
            // The call runs only when the slot pointer's byte at +14 is nonzero.
            c.A0 = c.S5 << 3;
            c.A0 = c.A0 - c.S5;
            c.A0 = c.A0 << 3;
            c.A0 = c.A0 - c.S5;
            c.A0 = c.A0 << 2;
            c.V0 = c.V0 + 6704u;
            c.A0 = c.A0 + c.V0;
            c.A2 = m.ReadU32(c.T0 + 536u);
            c.A1 = c.S5 << 4;
            c.A1 = c.A1 + 420u;
            c.A1 = c.T0 + c.A1;
            c.RA = 2147618800u;
            Dispatcher.Call(c, m, 2147608024u);
        }
        // A0 = 3200*S5 + 7144 base, the slot's 3200-byte block. This call happens on every step.
        c.A0 = c.S5 << 1;
        c.A0 = c.A0 + c.S5;
        c.A0 = c.A0 << 3;
        c.A0 = c.A0 + c.S5;
        c.A0 = c.A0 << 7;
        c.V0 = 2148466688u;
        c.V0 = c.V0 + 7144u;
        c.A0 = c.A0 + c.V0;
        c.RA = 2147618836u;
        Dispatcher.Call(c, m, 2147588764u);
        // S6, S3, S2, S0, A1 and the word at SP+60 are selector inputs for the six polls below.
        // They stay zero unless the first jump table routes S7 into one of them.
        c.S6 = 0u;
        c.S3 = c.S6;
        c.S2 = c.S6;
        c.S0 = c.S6;
        c.T0 = m.ReadU32(c.SP + 116u);
        m.WriteU32(c.SP + 60u, 0u);
        // S4 is read from S7+4 before S7 can be cleared. With A1 (SP+116) zero, both S7 and S4
        // become 0, so no selector ever gets a nonzero value.
        c.S4 = m.ReadU32(c.S7 + 4u);
        if (c.T0 != 0u)
        {
            c.A1 = c.S6;
        }
        else
        {
            c.A1 = c.S6;
            c.S7 = c.S6;
            c.S4 = c.S6;
        }
        c.T0 = m.ReadU32(c.SP + 124u);
        c.V1 = (uint)(sbyte) m.ReadU8(c.T0 + 0u);
        // The compare is unsigned, so a negative state byte (sign-extended to a huge value) fails
        // it just like 8 or more, and no selector is set.
        c.V0 = (uint) (c.V1 < 8u ? 1 : 0);
        if (c.V0 == 0u)
        {
            c.V0 = 2147614720u;
        }
        else
        {
            c.V0 = 2147614720u;
            // The word at 2147614720+29580 + 4*state is a code address. The switch maps each known
            // address to its label.
            c.V0 = c.V0 + 29580u;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = m.ReadU32(c.V1 + 0u);
            // Five targets set one selector, and the rest jump straight into the second dispatch's
            // handlers, skipping the six polls.
            switch (c.V0 )
            {
                case 2147618936u: goto L_80021078;
                case 2147618944u: goto L_80021080;
                case 2147618952u: goto L_80021088;
                case 2147618960u: goto L_80021090;
                case 2147618968u: goto L_80021098;
                case 2147619028u: goto L_800210D4;
                case 2147619268u: goto L_800211C4;
                case 2147619884u: goto L_8002142C;
                case 2147620588u: goto L_800216EC;
                case 2147621044u: goto L_800218B4;
                case 2147621316u: goto L_800219C4;
                case 2147621384u: goto L_80021A08;
                case 2147622320u: goto L_80021DB0;
                case 2147622628u: goto L_80021EE4;
                case 2147622908u: goto L_80021FFC;
                default:
                {
                    // An address not listed is passed to the dispatcher, and the method returns at
                    // once without running the epilogue at L_80022040.
                    Dispatcher.Call(c, m, c.V0);
                    return;
                }
            }
            L_80021078:
            c.A1 = c.S7;
            goto L_800210D4;
            L_80021080:
            c.S0 = c.S7;
            goto L_800210D4;
            L_80021088:
            c.S2 = c.S7;
            goto L_800210D4;
            L_80021090:
            c.S3 = c.S7;
            goto L_800210D4;
            L_80021098:
            c.V1 = 2149318656u;
            c.V1 = c.V1 + 13136u;
            c.V0 = c.S5 << 1;
            c.V0 = c.V0 + c.V1;
            c.V1 = (uint)(short) m.ReadU16(c.V0 + 160u);
            // Slot value 0 routes S7 into S6, 1 routes it into SP+60, and any other value leaves
            // all selectors zero.
            if (c.V1 == 0u)
            {
                c.V0 = 1u;
            }
            else
            {
                c.V0 = 1u;
                if (c.V1 == c.V0)
                {
                    c.V0 = c.S5 << 5;
                    goto L_800210D0;
                }
                c.V0 = c.S5 << 5;
                c.A0 = 2147811328u;
                // This jumps to L_800210DC with V0 and A0 already set, which is the same as
                // entering at L_800210D4.
                goto L_800210DC;
            }
            c.S6 = c.S7;
            goto L_800210D4;
            L_800210D0:
            m.WriteU32(c.SP + 60u, c.S7);
        }
        L_800210D4:
        c.V0 = c.S5 << 5;
        c.A0 = 2147811328u;
        L_800210DC:
        c.A0 = c.A0 - 80u;
        c.A0 = c.V0 + c.A0;
        c.RA = 2147619048u;
        Dispatcher.Call(c, m, 2147596392u);
        c.S1 = c.S5 << 1;
        c.S1 = c.S1 + c.S5;
        c.S1 = c.S1 << 2;
        c.V1 = c.S1 - c.S5;
        c.V1 = c.V1 << 2;
        c.A0 = 2148466688u;
        c.A0 = c.A0 + 6616u;
        c.A0 = c.V1 + c.A0;
        c.A1 = c.S0;
        c.S7 = c.V0;
        c.RA = 2147619092u;
        Dispatcher.Call(c, m, 2147600524u);
        // S0 = ((20*S5 - S5)*8) = 152*S5. The polls at 317 and 324 use bases +13544 and +13848,
        // which are 304 bytes apart, with selectors S2 and S3. Their results replace S2 and S3.
        c.S0 = c.S5 << 2;
        c.S0 = c.S0 + c.S5;
        c.S0 = c.S0 << 2;
        c.S0 = c.S0 - c.S5;
        c.S0 = c.S0 << 3;
        c.A0 = 2148466688u;
        c.A0 = c.A0 + 13544u;
        c.A0 = c.S0 + c.A0;
        c.A1 = c.S2;
        c.FP = c.V0;
        c.RA = 2147619136u;
        Dispatcher.Call(c, m, 2147593348u);
        c.A0 = 2148466688u;
        c.A0 = c.A0 + 13848u;
        c.A0 = c.S0 + c.A0;
        c.A1 = c.S3;
        c.S2 = c.V0;
        c.RA = 2147619160u;
        Dispatcher.Call(c, m, 2147593348u);
        // S1 = (12*S5 + S5)*8 = 104*S5. The polls at 333 (base +148) and 339 (base +200) use the
        // two 52-byte halves of that stride. Their results go to S1 and S0.
        c.S1 = c.S1 + c.S5;
        c.S1 = c.S1 << 3;
        c.S0 = 2147811328u;
        c.S0 = c.S0 + 148u;
        c.A0 = c.S1 + c.S0;
        c.A1 = c.S6;
        c.S3 = c.V0;
        c.RA = 2147619192u;
        Dispatcher.Call(c, m, 2147930052u);
        c.S0 = c.S0 + 52u;
        c.A0 = c.S1 + c.S0;
        c.A1 = m.ReadU32(c.SP + 60u);
        c.S1 = c.V0;
        c.RA = 2147619212u;
        Dispatcher.Call(c, m, 2147930052u);
        c.T0 = m.ReadU32(c.SP + 124u);
        c.V1 = (uint)(sbyte) m.ReadU8(c.T0 + 0u);
        c.S0 = c.V0;
        // Second dispatch on the same state byte, with 9 entries at base +29612. Out-of-range or
        // negative states skip every handler and go straight to the epilogue.
        c.V0 = (uint) (c.V1 < 9u ? 1 : 0);
        if (c.V0 == 0u)
        {
            c.V0 = 2147614720u;
            goto L_80022040;
        }
        c.V0 = 2147614720u;
        c.V0 = c.V0 + 29612u;
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = m.ReadU32(c.V1 + 0u);
        switch (c.V0 )
        {
            case 2147619268u: goto L_800211C4;
            case 2147619884u: goto L_8002142C;
            case 2147620588u: goto L_800216EC;
            case 2147621044u: goto L_800218B4;
            case 2147621316u: goto L_800219C4;
            case 2147621384u: goto L_80021A08;
            case 2147622320u: goto L_80021DB0;
            case 2147622628u: goto L_80021EE4;
            case 2147622908u: goto L_80021FFC;
            default:
            {
                Dispatcher.Call(c, m, c.V0);
                return;
            }
        }
        // Countdown pattern shared by several handlers: a positive signed halfword at +4 is
        // decremented and stored, and the action runs when it reaches 0.
        L_800211C4:
        c.T0 = m.ReadU32(c.SP + 124u);
        c.V0 = (uint)(short) m.ReadU16(c.T0 + 4u);
        c.V1 = (uint) m.ReadU16(c.T0 + 4u);
        // When the countdown is already 0 or negative, nothing is stored and the decremented value
        // in V0 is dropped.
        if ((int) c.V0 <= 0)
        {
            c.V0 = c.V1 - 1u;
        }
        else
        {
            c.V0 = c.V1 - 1u;
            m.WriteU16(c.T0 + 4u, (ushort)c.V0);
            // Shifting left by 16 tests only the low 16 bits of the stored value; a countdown of 1
            // becomes 0 and triggers the call at 395.
            c.V0 = c.V0 << 16;
            if (c.V0 != 0u)
            {
                c.V1 = c.S7 + 4u;
                goto L_80021204;
            }
            c.V1 = c.S7 + 4u;
            c.V0 = c.S5 << 5;
            c.A0 = 2147811328u;
            c.A0 = c.A0 - 80u;
            c.A0 = c.V0 + c.A0;
            c.RA = 2147619328u;
            Dispatcher.Call(c, m, 2147596128u);
        }
        c.V1 = c.S7 + 4u;
        L_80021204:
        c.V0 = (uint) (c.V1 < 10u ? 1 : 0);
        if (c.V0 == 0u)
        {
            c.V0 = 2147614720u;
        }
        else
        {
            c.V0 = 2147614720u;
            c.V0 = c.V0 + 29652u;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = m.ReadU32(c.V1 + 0u);
            switch (c.V0 )
            {
                case 2147619372u: goto L_8002122C;
                case 2147619400u: goto L_80021248;
                case 2147619484u: goto L_8002129C;
                case 2147622684u: goto L_80021F1C;
                case 2147622892u: goto L_80021FEC;
                case 2147622976u: goto L_80022040;
                default:
                {
                    Dispatcher.Call(c, m, c.V0);
                    return;
                }
            }
            L_8002122C:
            c.V0 = c.S5 << 5;
            c.A0 = 2147811328u;
            c.A0 = c.A0 - 80u;
            c.A0 = c.V0 + c.A0;
            c.RA = 2147619392u;
            Dispatcher.Call(c, m, 2147596272u);
            // This is the only place the return value at SP+56 is set to 0.
            m.WriteU32(c.SP + 56u, 0u);
            goto L_80022040;
            L_80021248:
            c.A0 = 1u;
            c.RA = 2147619408u;
            Dispatcher.Call(c, m, 2147878976u);
            c.V0 = c.S5 << 5;
            c.A0 = 2147811328u;
            c.A0 = c.A0 - 80u;
            c.T0 = m.ReadU32(c.SP + 124u);
            c.A0 = c.V0 + c.A0;
            // State byte 1 takes the low byte of the poll result. The state becomes 1 with a
            // 24-step countdown, and the slot halfword gets S7-4, e.g. result 5 stores 1.
            m.WriteU8(c.T0 + 1u, (byte)c.S7);
            c.RA = 2147619436u;
            Dispatcher.Call(c, m, 2147596272u);
            c.V0 = 24u;
            c.T0 = m.ReadU32(c.SP + 124u);
            c.V1 = c.S5 << 1;
            m.WriteU16(c.T0 + 4u, (ushort)c.V0);
            c.V0 = 1u;
            m.WriteU8(c.T0 + 0u, (byte)c.V0);
            c.V0 = 2149318656u;
            c.V0 = c.V0 + 13136u;
            c.V1 = c.V1 + c.V0;
            c.V0 = c.S7 - 4u;
            m.WriteU16(c.V1 + 160u, (ushort)c.V0);
            goto L_80022040;
        }
        // Selects entry S7: state byte 1 gets S7, and S6 receives the result of the call at 467,
        // which is used for the rest of this handler.
        L_8002129C:
        c.A0 = 1u;
        c.RA = 2147619492u;
        Dispatcher.Call(c, m, 2147878976u);
        c.T0 = m.ReadU32(c.SP + 124u);
        c.A0 = c.S7;
        m.WriteU8(c.T0 + 1u, (byte)c.S7);
        c.RA = 2147619508u;
        Dispatcher.Call(c, m, 2147603316u);
        c.S6 = c.V0;
        c.V0 = c.S5 << 5;
        c.A0 = 2147811328u;
        c.A0 = c.A0 - 80u;
        c.A0 = c.V0 + c.A0;
        c.RA = 2147619532u;
        Dispatcher.Call(c, m, 2147596272u);
        c.V0 = 2147811328u;
        c.V0 = c.V0 - 876u;
        // S1 = 4*S7 indexes two word tables (bases -876 and -820). Their entries go to +20 and +32
        // of the 44-byte record at base +6528.
        c.S1 = c.S7 << 2;
        c.V0 = c.S1 + c.V0;
        c.S2 = c.S5 << 1;
        c.S0 = c.S2 + c.S5;
        c.S0 = c.S0 << 2;
        c.S0 = c.S0 - c.S5;
        c.S0 = c.S0 << 2;
        c.A0 = 2148466688u;
        c.A0 = c.A0 + 6528u;
        c.V0 = m.ReadU32(c.V0 + 0u);
        c.A0 = c.S0 + c.A0;
        m.WriteU32(c.A0 + 20u, c.V0);
        c.V0 = 2147811328u;
        c.V0 = c.V0 - 820u;
        c.V0 = c.S1 + c.V0;
        c.V0 = m.ReadU32(c.V0 + 0u);
        c.A1 = (uint)(uint.MaxValue);
        m.WriteU32(c.A0 + 32u, c.V0);
        c.RA = 2147619616u;
        Dispatcher.Call(c, m, 2147590388u);
        c.V0 = 2147811328u;
        c.V0 = c.V0 + 7028u;
        // The signed halfword at base +7028 + 2*S7 goes to +12 of the base +6616 record. +16 gets
        // 1, +10 gets S6, and +40 gets the word at base +8452 + 4*S7.
        c.V1 = c.S7 << 1;
        c.V1 = c.V1 + c.V0;
        c.V0 = 2148466688u;
        c.V0 = c.V0 + 6616u;
        c.S0 = c.S0 + c.V0;
        c.V1 = (uint)(short) m.ReadU16(c.V1 + 0u);
        c.V0 = 1u;
        m.WriteU16(c.S0 + 16u, (ushort)c.V0);
        c.V0 = 2147811328u;
        c.V0 = c.V0 + 8452u;
        c.S1 = c.S1 + c.V0;
        m.WriteU16(c.S0 + 10u, (ushort)c.S6);
        m.WriteU16(c.S0 + 12u, (ushort)c.V1);
        c.V0 = m.ReadU32(c.S1 + 0u);
        // A0 is the per-slot address A0 + 44*S5 + 572 saved at SP+64 in the prologue.
        c.A0 = m.ReadU32(c.SP + 64u);
        m.WriteU32(c.S0 + 40u, c.V0);
        c.RA = 2147619692u;
        Dispatcher.Call(c, m, 2147577504u);
        c.T0 = m.ReadU32(c.SP + 124u);
        c.A0 = (uint)(sbyte) m.ReadU8(c.T0 + 1u);
        c.A1 = c.S6;
        c.RA = 2147619712u;
        Dispatcher.Call(c, m, 2147603196u);
        c.T0 = m.ReadU32(c.SP + 124u);
        c.A1 = c.S6;
        c.A0 = (uint)(sbyte) m.ReadU8(c.T0 + 1u);
        c.S0 = c.V0;
        c.RA = 2147619732u;
        Dispatcher.Call(c, m, 2147603236u);
        c.A0 = c.V0;
        c.RA = 2147619740u;
        Dispatcher.Call(c, m, 2147879204u);
        c.A1 = c.S0;
        c.A0 = m.ReadU32(c.SP + 64u);
        c.A2 = c.V0;
        c.RA = 2147619756u;
        Dispatcher.Call(c, m, 2147577576u);
        c.T0 = m.ReadU32(c.SP + 124u);
        c.A0 = (uint)(sbyte) m.ReadU8(c.T0 + 1u);
        c.A1 = c.S6;
        c.RA = 2147619776u;
        Dispatcher.Call(c, m, 2147603236u);
        c.A2 = c.V0;
        c.A1 = m.ReadU32(c.SP + 112u);
        c.V0 = c.S5 << 2;
        c.V0 = c.A1 + c.V0;
        c.A0 = m.ReadU32(c.V0 + 552u);
        c.A3 = 0u;
        c.RA = 2147619804u;
        // The fourth argument is 0 here. The matching chain at L_80021BB0 passes S6 instead.
        Dispatcher.Call(c, m, 2147575116u);
        c.A0 = c.S5 << 3;
        c.A0 = c.A0 - c.S5;
        c.A0 = c.A0 << 3;
        c.A0 = c.A0 - c.S5;
        c.A0 = c.A0 << 2;
        c.V0 = 2148466688u;
        c.V0 = c.V0 + 6704u;
        c.A0 = c.A0 + c.V0;
        c.RA = 2147619840u;
        Dispatcher.Call(c, m, 2147615116u);
        // The state moves to 5 with a 12-step countdown, and the slot halfword becomes -1 (stored
        // as 65535).
        c.T0 = m.ReadU32(c.SP + 124u);
        c.V0 = 5u;
        m.WriteU8(c.T0 + 0u, (byte)c.V0);
        c.V0 = 12u;
        m.WriteU16(c.T0 + 4u, (ushort)c.V0);
        c.V0 = 2149318656u;
        c.V0 = c.V0 + 13136u;
        c.S2 = c.S2 + c.V0;
        c.V0 = (uint)(uint.MaxValue);
        m.WriteU16(c.S2 + 160u, (ushort)c.V0);
        goto L_80022040;
        L_8002142C:
        c.V0 = 2149318656u;
        c.V0 = c.V0 + 13136u;
        c.A0 = c.S5 << 1;
        c.V0 = c.A0 + c.V0;
        c.T0 = m.ReadU32(c.SP + 124u);
        // S3 takes the slot halfword, which picks which of the two 52-byte halves is used below.
        c.S3 = (uint)(short) m.ReadU16(c.V0 + 160u);
        c.V0 = (uint)(short) m.ReadU16(c.T0 + 4u);
        c.V1 = (uint) m.ReadU16(c.T0 + 4u);
        if ((int) c.V0 <= 0)
        {
            c.V0 = c.V1 - 1u;
        }
        else
        {
            c.V0 = c.V1 - 1u;
            m.WriteU16(c.T0 + 4u, (ushort)c.V0);
            c.V0 = c.V0 << 16;
            if (c.V0 != 0u)
            {
                c.V0 = c.A0 + c.S5;
            }
            else
            {
                // V0 = 104*S5 and A0 = (12*S3 + S3)*4 = 52*S3. With S5 = 1 and S3 = 1 the record
                // is at base +148 + 156.
                c.V0 = c.A0 + c.S5;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.S5;
                c.V0 = c.V0 << 3;
                c.A0 = c.S3 << 1;
                c.A0 = c.A0 + c.S3;
                c.A0 = c.A0 << 2;
                c.A0 = c.A0 + c.S3;
                c.A0 = c.A0 << 2;
                c.V1 = 2147811328u;
                c.V1 = c.V1 + 148u;
                c.A0 = c.A0 + c.V1;
                c.A0 = c.V0 + c.A0;
                c.RA = 2147619992u;
                Dispatcher.Call(c, m, 2147929712u);
            }
        }
        if (c.S3 == 0u)
        {
            c.V1 = c.S1;
        }
        else
        {
            c.V1 = c.S1;
            c.V1 = c.S0;
        }
        // Sentinel ladder: -3 goes to L_80021F1C, -4 to L_80021FEC, and -2 exits. -1 runs the
        // inline reset with code 2. Values of 0 or more, or -5 and below, reach L_8002152C with A0
        // = 1.
        c.V0 = 4294967293u;
        if (c.V1 == c.V0)
        {
            c.V0 = (uint) ((int) c.V1 < -2 ? 1 : 0);
            goto L_80021F1C;
        }
        c.V0 = (uint) ((int) c.V1 < -2 ? 1 : 0);
        if (c.V0 == 0u)
        {
            c.V0 = 4294967292u;
        }
        else
        {
            c.V0 = 4294967292u;
            if (c.V1 == c.V0)
            {
                c.A0 = 1u;
                goto L_80021FEC;
            }
            c.A0 = 1u;
            c.A1 = 2148466688u;
            goto L_8002152C;
        }
        c.V0 = 4294967294u;
        if (c.V1 == c.V0)
        {
            c.V0 = (uint)(uint.MaxValue);
            goto L_80022040;
        }
        c.V0 = (uint)(uint.MaxValue);
        if (c.V1 != c.V0)
        {
            c.A0 = 1u;
        }
        else
        {
            c.A0 = 1u;
            c.A0 = 2u;
            c.RA = 2147620068u;
            Dispatcher.Call(c, m, 2147878976u);
            c.V1 = c.S5 << 1;
            c.V1 = c.V1 + c.S5;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.S5;
            c.V1 = c.V1 << 3;
            c.A0 = c.S3 << 1;
            c.A0 = c.A0 + c.S3;
            c.A0 = c.A0 << 2;
            c.A0 = c.A0 + c.S3;
            c.A0 = c.A0 << 2;
            c.V0 = 2147811328u;
            c.V0 = c.V0 + 148u;
            c.A0 = c.A0 + c.V0;
            c.A0 = c.V1 + c.A0;
            c.RA = 2147620128u;
            Dispatcher.Call(c, m, 2147929816u);
            // After the second call this joins L_80021CD0, which sets state 0 with a 12-step
            // countdown.
            goto L_80021CD0;
        }
        c.A1 = 2148466688u;
        L_8002152C:
        c.A1 = c.A1 + 14152u;
        // A0 = 1 here, so V1 = 2*result and S4 = 2*S5. V0 = 200*S5, and the halfword at base
        // +14152 + 200*S5 + 2*result becomes S2; with S5 = 1 and result 3 that offset is 206.
        c.V1 = c.V1 << ((int) (
            c.A0 & 31u
        ));
        c.S4 = c.S5 << ((int) (
            c.A0 & 31u
        ));
        c.S0 = c.S4 + c.S5;
        c.V0 = c.S0 << 3;
        c.V0 = c.V0 + c.S5;
        c.V0 = c.V0 << 3;
        c.V1 = c.V1 + c.V0;
        c.V1 = c.V1 + c.A1;
        c.S2 = (uint)(short) m.ReadU16(c.V1 + 0u);
        c.S0 = c.S0 << 2;
        c.RA = 2147620188u;
        // The coded call still receives A0 = 1, set before the jump to this label.
        Dispatcher.Call(c, m, 2147878976u);
        c.V1 = c.S0 + c.S5;
        c.V1 = c.V1 << 3;
        c.A0 = c.S3 << 1;
        c.A0 = c.A0 + c.S3;
        c.A0 = c.A0 << 2;
        c.A0 = c.A0 + c.S3;
        c.A0 = c.A0 << 2;
        c.V0 = 2147811328u;
        c.V0 = c.V0 + 148u;
        c.A0 = c.A0 + c.V0;
        c.A0 = c.V1 + c.A0;
        c.RA = 2147620236u;
        Dispatcher.Call(c, m, 2147929816u);
        // V1 = (64*S3 - S3)*16 = 1008*S3 over base 2148466688-576. V0 adds 10*S2, so with S3 = 1
        // and S2 = 2 the signed byte read is at offset 1008+20+10.
        c.V1 = c.S3 << 6;
        c.V1 = c.V1 - c.S3;
        c.V1 = c.V1 << 4;
        c.V0 = 2148466688u;
        c.V0 = c.V0 - 576u;
        c.V1 = c.V1 + c.V0;
        c.S0 = c.S0 - c.S5;
        c.S0 = c.S0 << 2;
        c.A0 = 2148466688u;
        c.A0 = c.A0 + 6528u;
        c.S1 = c.S2 << 2;
        c.S1 = c.S1 + c.S2;
        c.V0 = c.S1 << 1;
        c.V0 = c.V0 + c.V1;
        c.S6 = (uint)(sbyte) m.ReadU8(c.V0 + 10u);
        c.V0 = 2147811328u;
        c.V0 = c.V0 - 876u;
        c.V1 = c.S6 << 2;
        c.V0 = c.V1 + c.V0;
        // S6 indexes the same -876 and -820 word tables used by L_8002129C. Their entries go into
        // the 44-byte record at base +6528.
        c.V0 = m.ReadU32(c.V0 + 0u);
        c.A0 = c.S0 + c.A0;
        m.WriteU32(c.A0 + 20u, c.V0);
        c.V0 = 2147811328u;
        c.V0 = c.V0 - 820u;
        c.V1 = c.V1 + c.V0;
        c.V0 = m.ReadU32(c.V1 + 0u);
        c.A1 = (uint)(uint.MaxValue);
        m.WriteU32(c.A0 + 32u, c.V0);
        c.RA = 2147620352u;
        Dispatcher.Call(c, m, 2147590388u);
        c.V0 = 2148466688u;
        c.V0 = c.V0 + 6616u;
        c.S0 = c.S0 + c.V0;
        c.A0 = m.ReadU32(c.SP + 64u);
        c.V0 = 1u;
        // The record at base +6616 gets 1 at +12 and +16, 0 at +10, and 0 at +40.
        m.WriteU16(c.S0 + 12u, (ushort)c.V0);
        m.WriteU16(c.S0 + 16u, (ushort)c.V0);
        c.V0 = 2149384192u;
        c.V0 = c.V0 - 26400u;
        m.WriteU16(c.S0 + 10u, (ushort)0u);
        m.WriteU32(c.S0 + 40u, 0u);
        c.S0 = c.S3 << 9;
        c.S0 = c.S0 + c.S3;
        c.S0 = c.S0 << 2;
        c.S0 = c.S0 + c.S3;
        c.S0 = c.S0 << 3;
        c.S0 = c.S0 + 15476u;
        c.S0 = c.S0 + c.V0;
        c.S1 = c.S1 << 3;
        c.S1 = c.S1 + c.S2;
        c.S1 = c.S1 << 2;
        c.S1 = c.S1 + 4u;
        c.S0 = c.S0 + c.S1;
        c.A2 = m.ReadU32(c.S0 + 140u);
        c.A1 = (uint)(uint.MaxValue);
        c.RA = 2147620456u;
        Dispatcher.Call(c, m, 2147577576u);
        c.A2 = c.S3;
        c.A1 = m.ReadU32(c.SP + 112u);
        c.S1 = c.S5 << 2;
        // S3 is reused as the slot pointer's address A0 + 4*S5, after its old value was copied
        // into A2.
        c.S3 = c.A1 + c.S1;
        c.A0 = m.ReadU32(c.S3 + 552u);
        c.A3 = c.S2;
        c.RA = 2147620484u;
        Dispatcher.Call(c, m, 2147574632u);
        c.A0 = c.S5 << 3;
        c.A0 = c.A0 - c.S5;
        c.A0 = c.A0 << 3;
        c.A0 = c.A0 - c.S5;
        c.A0 = c.A0 << 2;
        c.V0 = 2148466688u;
        c.V0 = c.V0 + 6704u;
        c.A0 = c.A0 + c.V0;
        c.RA = 2147620520u;
        Dispatcher.Call(c, m, 2147615116u);
        c.T0 = m.ReadU32(c.SP + 124u);
        c.V0 = 2u;
        // The state moves to 2 with a 20-step countdown. Per-slot fields get S2 (halfword +164),
        // the saved word (+168) and the slot pointer's byte at +13 (halfword +178).
        m.WriteU8(c.T0 + 0u, (byte)c.V0);
        c.V0 = 20u;
        m.WriteU16(c.T0 + 4u, (ushort)c.V0);
        c.V0 = 2149318656u;
        c.V0 = c.V0 + 13136u;
        c.S4 = c.S4 + c.V0;
        m.WriteU16(c.S4 + 164u, (ushort)c.S2);
        c.V1 = m.ReadU32(c.S0 + 140u);
        c.S1 = c.S1 + c.V0;
        m.WriteU32(c.S1 + 168u, c.V1);
        c.V0 = m.ReadU32(c.S3 + 552u);
        c.V0 = (uint)(sbyte) m.ReadU8(c.V0 + 13u);
        m.WriteU16(c.S4 + 178u, (ushort)c.V0);
        goto L_80022040;
        L_800216EC:
        c.T0 = m.ReadU32(c.SP + 124u);
        c.V0 = (uint)(short) m.ReadU16(c.T0 + 4u);
        c.V1 = (uint) m.ReadU16(c.T0 + 4u);
        if ((int) c.V0 <= 0)
        {
            c.V0 = c.V1 - 1u;
        }
        else
        {
            c.V0 = c.V1 - 1u;
            m.WriteU16(c.T0 + 4u, (ushort)c.V0);
            // When the countdown reaches 0, two calls reset the 44-byte and 3200-byte records, and
            // state byte 3 is set so the refresh runs on the next step.
            c.V0 = c.V0 << 16;
            if (c.V0 != 0u)
            {
                c.V0 = c.S5 << 1;
                goto L_80021764;
            }
            c.V0 = c.S5 << 1;
            c.S0 = c.S5 << 1;
            c.S0 = c.S0 + c.S5;
            c.V0 = c.S0 << 2;
            c.V0 = c.V0 - c.S5;
            c.V0 = c.V0 << 2;
            c.A0 = 2148466688u;
            c.A0 = c.A0 + 6616u;
            c.A0 = c.V0 + c.A0;
            c.RA = 2147620664u;
            Dispatcher.Call(c, m, 2147600444u);
            c.S0 = c.S0 << 3;
            c.S0 = c.S0 + c.S5;
            c.S0 = c.S0 << 7;
            c.A0 = 2148466688u;
            c.A0 = c.A0 + 7144u;
            c.A0 = c.S0 + c.A0;
            c.RA = 2147620692u;
            Dispatcher.Call(c, m, 2147586892u);
            c.T0 = m.ReadU32(c.SP + 124u);
            c.V0 = 1u;
            m.WriteU8(c.T0 + 3u, (byte)c.V0);
        }
        c.V0 = c.S5 << 1;
        L_80021764:
        c.S2 = c.V0 + c.S5;
        c.V0 = c.S2 << 2;
        c.V0 = c.V0 - c.S5;
        c.S0 = c.V0 << 2;
        c.V0 = 2148466688u;
        c.V0 = c.V0 + 6616u;
        c.S1 = c.S0 + c.V0;
        c.V0 = 4294967294u;
        // Ladder on the FP poll result: -2 exits, -3 plays code 7, -1 resets, and every other
        // value goes to L_80021834.
        if (c.FP == c.V0)
        {
            c.V0 = (uint) ((int) c.FP < -1 ? 1 : 0);
            goto L_80022040;
        }
        c.V0 = (uint) ((int) c.FP < -1 ? 1 : 0);
        if (c.V0 == 0u)
        {
            c.V0 = 4294967293u;
        }
        else
        {
            c.V0 = 4294967293u;
            if (c.FP != c.V0) goto L_80021834;
            goto L_800217B8;
        }
        c.V0 = (uint)(uint.MaxValue);
        if (c.FP != c.V0) goto L_80021834;
        goto L_800217C8;
        L_800217B8:
        c.A0 = 7u;
        c.RA = 2147620800u;
        Dispatcher.Call(c, m, 2147878976u);
        goto L_80022040;
        // Reset path: code 2, calls on the base +6528 and +6616 records and the 3200-byte block,
        // then a call with the slot pointer and base record. It ends in state 1 with a 12-step
        // countdown.
        L_800217C8:
        c.A0 = 2u;
        c.RA = 2147620816u;
        Dispatcher.Call(c, m, 2147878976u);
        c.A0 = 2148466688u;
        c.A0 = c.A0 + 6528u;
        c.A0 = c.S0 + c.A0;
        c.RA = 2147620832u;
        Dispatcher.Call(c, m, 2147590540u);
        c.A0 = c.S1;
        c.RA = 2147620840u;
        Dispatcher.Call(c, m, 2147600512u);
        c.V0 = c.S2 << 3;
        c.V0 = c.V0 + c.S5;
        c.V0 = c.V0 << 7;
        c.A0 = 2148466688u;
        c.A0 = c.A0 + 7144u;
        c.A0 = c.V0 + c.A0;
        c.RA = 2147620868u;
        Dispatcher.Call(c, m, 2147586576u);
        c.T0 = m.ReadU32(c.SP + 112u);
        c.V0 = c.S5 << 2;
        c.V0 = c.T0 + c.V0;
        c.A0 = m.ReadU32(c.V0 + 552u);
        c.A1 = c.T0;
        c.RA = 2147620892u;
        Dispatcher.Call(c, m, 2147575272u);
        c.T0 = m.ReadU32(c.SP + 124u);
        c.V0 = 1u;
        m.WriteU8(c.T0 + 0u, (byte)c.V0);
        c.V0 = 12u;
        m.WriteU16(c.T0 + 4u, (ushort)c.V0);
        goto L_80022040;
        // Code 1. The word at 2147811328+108 + 4*S5 is passed with the 152-byte record at base
        // +13544, state byte 3 is cleared, and the state becomes 3.
        L_80021834:
        c.A0 = 1u;
        c.RA = 2147620924u;
        Dispatcher.Call(c, m, 2147878976u);
        c.S0 = c.S5 << 2;
        c.V0 = 2147811328u;
        c.V0 = c.V0 + 108u;
        c.V0 = c.S0 + c.V0;
        c.S0 = c.S0 + c.S5;
        c.S0 = c.S0 << 2;
        c.S0 = c.S0 - c.S5;
        c.S0 = c.S0 << 3;
        c.A1 = m.ReadU32(c.V0 + 0u);
        c.V0 = 2148466688u;
        c.V0 = c.V0 + 13544u;
        c.S0 = c.S0 + c.V0;
        c.A0 = c.S0;
        c.RA = 2147620980u;
        Dispatcher.Call(c, m, 2147592884u);
        c.A0 = c.S0;
        c.RA = 2147620988u;
        Dispatcher.Call(c, m, 2147593204u);
        c.A0 = c.S5 << 1;
        c.A0 = c.A0 + c.S5;
        c.A0 = c.A0 << 3;
        c.A0 = c.A0 + c.S5;
        c.A0 = c.A0 << 7;
        c.V0 = 2148466688u;
        c.V0 = c.V0 + 7144u;
        c.T0 = m.ReadU32(c.SP + 124u);
        c.A0 = c.A0 + c.V0;
        m.WriteU8(c.T0 + 3u, (byte)0);
        c.RA = 2147621032u;
        Dispatcher.Call(c, m, 2147586576u);
        c.T0 = m.ReadU32(c.SP + 124u);
        c.V0 = 3u;
        goto L_8002203C;
        L_800218B4:
        c.V0 = 4294967294u;
        // Ladder on the S2 poll result: -2 exits, -3 goes to L_80021DE8 (code 5), -1 runs the
        // inline block ending in state 2 with countdown 0, and other values go to L_8002194C.
        if (c.S2 == c.V0)
        {
            c.V0 = (uint) ((int) c.S2 < -1 ? 1 : 0);
            goto L_80022040;
        }
        c.V0 = (uint) ((int) c.S2 < -1 ? 1 : 0);
        if (c.V0 == 0u)
        {
            c.V0 = 4294967293u;
        }
        else
        {
            c.V0 = 4294967293u;
            if (c.S2 != c.V0) goto L_8002194C;
            goto L_80021DE8;
        }
        c.V0 = (uint)(uint.MaxValue);
        if (c.S2 == c.V0)
        {
            c.A0 = 2u;
            c.RA = 2147621100u;
            Dispatcher.Call(c, m, 2147878976u);
            c.A0 = c.S5 << 1;
            c.A0 = c.A0 + c.S5;
            c.A0 = c.A0 << 3;
            c.A0 = c.A0 + c.S5;
            c.A0 = c.A0 << 7;
            c.V0 = 2148466688u;
            c.V0 = c.V0 + 7144u;
            c.A0 = c.A0 + c.V0;
            c.RA = 2147621136u;
            Dispatcher.Call(c, m, 2147586892u);
            c.A0 = c.S5 << 2;
            c.A0 = c.A0 + c.S5;
            c.A0 = c.A0 << 2;
            c.A0 = c.A0 - c.S5;
            c.A0 = c.A0 << 3;
            c.V0 = 2148466688u;
            c.V0 = c.V0 + 13544u;
            c.A0 = c.A0 + c.V0;
            c.T0 = m.ReadU32(c.SP + 124u);
            c.V0 = 1u;
            m.WriteU8(c.T0 + 3u, (byte)c.V0);
            c.RA = 2147621184u;
            Dispatcher.Call(c, m, 2147593308u);
            c.T0 = m.ReadU32(c.SP + 124u);
            c.V0 = 2u;
            goto L_80021E5C;
        }
        L_8002194C:
        c.T0 = m.ReadU32(c.SP + 112u);
        c.S0 = c.S5 << 2;
        c.V0 = c.T0 + c.S0;
        c.V0 = m.ReadU32(c.V0 + 552u);
        c.V0 = (uint)(sbyte) m.ReadU8(c.V0 + 14u);
        // When the slot pointer's byte at +14 is zero, only code 0 is played and the state is
        // unchanged.
        if (c.V0 == 0u) goto L_80021FEC;
        c.A0 = 1u;
        c.RA = 2147621240u;
        Dispatcher.Call(c, m, 2147878976u);
        c.A0 = c.S0 + c.S5;
        c.A0 = c.A0 << 2;
        c.A0 = c.A0 - c.S5;
        c.A0 = c.A0 << 3;
        c.V0 = 2148466688u;
        c.V0 = c.V0 + 13544u;
        c.A0 = c.A0 + c.V0;
        c.RA = 2147621272u;
        Dispatcher.Call(c, m, 2147593308u);
        c.V1 = 2149318656u;
        c.V1 = c.V1 + 13136u;
        c.V0 = 2147811328u;
        // The unsigned byte at 2147811328-604 + result goes to the per-slot byte at base +13136 +
        // S5 + 182, and the state becomes 4.
        c.V0 = c.V0 - 604u;
        c.V0 = c.S2 + c.V0;
        c.V0 = (uint) m.ReadU8(c.V0 + 0u);
        c.V1 = c.S5 + c.V1;
        m.WriteU8(c.V1 + 182u, (byte)c.V0);
        c.T0 = m.ReadU32(c.SP + 124u);
        c.V0 = 4u;
        goto L_8002203C;
        L_800219C4:
        c.V0 = c.S4 & 1280u;
        if (c.V0 == 0u) goto L_80022040;
        c.A0 = 2u;
        c.RA = 2147621336u;
        Dispatcher.Call(c, m, 2147878976u);
        c.A0 = c.S5 << 2;
        c.A0 = c.A0 + c.S5;
        c.A0 = c.A0 << 2;
        c.A0 = c.A0 - c.S5;
        c.A0 = c.A0 << 3;
        c.V0 = 2148466688u;
        c.V0 = c.V0 + 13544u;
        c.A0 = c.A0 + c.V0;
        c.RA = 2147621372u;
        Dispatcher.Call(c, m, 2147593204u);
        c.T0 = m.ReadU32(c.SP + 124u);
        c.V0 = 3u;
        goto L_8002203C;
        L_80021A08:
        c.T0 = m.ReadU32(c.SP + 124u);
        c.V0 = (uint)(short) m.ReadU16(c.T0 + 4u);
        c.V1 = (uint) m.ReadU16(c.T0 + 4u);
        if ((int) c.V0 <= 0)
        {
            c.V0 = c.V1 - 1u;
        }
        else
        {
            c.V0 = c.V1 - 1u;
            m.WriteU16(c.T0 + 4u, (ushort)c.V0);
            c.V0 = c.V0 << 16;
            if (c.V0 != 0u)
            {
                c.V0 = c.S5 << 1;
                goto L_80021B58;
            }
            c.V0 = c.S5 << 1;
            c.S0 = c.S5 << 1;
            c.S0 = c.S0 + c.S5;
            c.V0 = c.S0 << 2;
            c.V0 = c.V0 - c.S5;
            c.V0 = c.V0 << 2;
            c.A0 = 2148466688u;
            c.A0 = c.A0 + 6616u;
            c.A0 = c.V0 + c.A0;
            c.RA = 2147621460u;
            Dispatcher.Call(c, m, 2147600444u);
            c.S0 = c.S0 << 3;
            c.S0 = c.S0 + c.S5;
            c.S0 = c.S0 << 7;
            c.A0 = 2148466688u;
            c.A0 = c.A0 + 7144u;
            c.A0 = c.S0 + c.A0;
            c.RA = 2147621488u;
            Dispatcher.Call(c, m, 2147586892u);
            c.T0 = m.ReadU32(c.SP + 124u);
            c.V0 = 1u;
            m.WriteU8(c.T0 + 3u, (byte)c.V0);
            c.T0 = m.ReadU32(c.SP + 124u);
        }
        // A countdown of exactly 0, whether just reached or left from an earlier step, reads the
        // two flag words at A0+16*S5+424 and +432 and ORs them.
        c.V0 = (uint)(short) m.ReadU16(c.T0 + 4u);
        if (c.V0 != 0u)
        {
            c.V0 = c.S5 << 1;
        }
        else
        {
            c.V0 = c.S5 << 1;
            c.V0 = c.S5 << 4;
            c.T0 = m.ReadU32(c.SP + 112u);
            c.V0 = c.V0 + 420u;
            c.V0 = c.T0 + c.V0;
            c.V1 = m.ReadU32(c.V0 + 4u);
            c.V0 = m.ReadU32(c.V0 + 12u);
            c.T0 = m.ReadU32(c.SP + 116u);
            // With the A1 flag zero the OR result is dropped and S4 stays 0, so none of the three
            // flag actions below run.
            if (c.T0 != 0u)
            {
                c.S4 = c.V1 | c.V0;
            }
            else
            {
                c.S4 = c.V1 | c.V0;
                c.S4 = 0u;
            }
            c.V0 = c.S4 & 1u;
            if (c.V0 == 0u)
            {
                c.V0 = c.S5 << 2;
            }
            else
            {
                c.V0 = c.S5 << 2;
                c.T0 = m.ReadU32(c.SP + 112u);
                c.V0 = c.T0 + c.V0;
                c.A0 = m.ReadU32(c.V0 + 552u);
                c.A1 = (uint)(uint.MaxValue);
                c.RA = 2147621604u;
                Dispatcher.Call(c, m, 2147573432u);
            }
            c.V0 = c.S4 & 2u;
            if (c.V0 == 0u)
            {
                c.V0 = c.S5 << 2;
            }
            else
            {
                c.V0 = c.S5 << 2;
                c.T0 = m.ReadU32(c.SP + 112u);
                c.V0 = c.T0 + c.V0;
                c.A0 = m.ReadU32(c.V0 + 552u);
                c.A1 = 1u;
                c.RA = 2147621640u;
                Dispatcher.Call(c, m, 2147573432u);
            }
            c.V0 = c.S4 & 3u;
            if (c.V0 == 0u)
            {
                c.V0 = c.S5 << 2;
            }
            else
            {
                c.V0 = c.S5 << 2;
                c.A0 = 5u;
                c.RA = 2147621660u;
                Dispatcher.Call(c, m, 2147878976u);
                c.V0 = c.S5 << 2;
            }
            c.A0 = c.S5 << 1;
            c.A0 = c.A0 + c.S5;
            c.A0 = c.A0 << 3;
            c.T0 = m.ReadU32(c.SP + 112u);
            c.A0 = c.A0 + c.S5;
            c.V0 = c.T0 + c.V0;
            c.V0 = m.ReadU32(c.V0 + 552u);
            c.A0 = c.A0 << 7;
            // The 3200-byte block call receives the slot pointer's signed byte at +13.
            c.A1 = (uint)(sbyte) m.ReadU8(c.V0 + 13u);
            c.V0 = 2148466688u;
            c.V0 = c.V0 + 7144u;
            c.A0 = c.A0 + c.V0;
            c.RA = 2147621716u;
            Dispatcher.Call(c, m, 2147586828u);
            c.V0 = c.S5 << 1;
        }
        L_80021B58:
        c.S2 = c.V0 + c.S5;
        c.V0 = c.S2 << 2;
        c.V0 = c.V0 - c.S5;
        c.S1 = c.V0 << 2;
        c.V0 = 2148466688u;
        c.V0 = c.V0 + 6616u;
        c.S0 = c.S1 + c.V0;
        c.S6 = (uint)(short) m.ReadU16(c.S0 + 10u);
        c.V0 = 4294967294u;
        if (c.FP == c.V0)
        {
            c.V0 = (uint) ((int) c.FP < -1 ? 1 : 0);
            goto L_80022040;
        }
        c.V0 = (uint) ((int) c.FP < -1 ? 1 : 0);
        if (c.V0 == 0u)
        {
            c.V0 = 4294967293u;
        }
        else
        {
            c.V0 = 4294967293u;
            if (c.FP != c.V0) goto L_80021CE4;
            goto L_80021BB0;
        }
        c.V0 = (uint)(uint.MaxValue);
        if (c.FP != c.V0) goto L_80021CE4;
        goto L_80021C7C;
        L_80021BB0:
        c.A0 = 7u;
        c.RA = 2147621816u;
        Dispatcher.Call(c, m, 2147878976u);
        c.T0 = m.ReadU32(c.SP + 124u);
        c.A0 = (uint)(sbyte) m.ReadU8(c.T0 + 1u);
        c.A1 = c.S6;
        // Stores S6 as state byte 2, then runs the same call chain as L_8002129C with S6 as the
        // fourth argument. It ends by setting state byte 3 without changing the state.
        m.WriteU8(c.T0 + 2u, (byte)c.S6);
        c.RA = 2147621840u;
        Dispatcher.Call(c, m, 2147603196u);
        c.T0 = m.ReadU32(c.SP + 124u);
        c.A1 = c.S6;
        c.A0 = (uint)(sbyte) m.ReadU8(c.T0 + 1u);
        c.S0 = c.V0;
        c.RA = 2147621860u;
        Dispatcher.Call(c, m, 2147603236u);
        c.A0 = c.V0;
        c.RA = 2147621868u;
        Dispatcher.Call(c, m, 2147879204u);
        c.A1 = c.S0;
        c.A0 = m.ReadU32(c.SP + 64u);
        c.A2 = c.V0;
        c.RA = 2147621884u;
        Dispatcher.Call(c, m, 2147577576u);
        c.T0 = m.ReadU32(c.SP + 124u);
        c.A0 = (uint)(sbyte) m.ReadU8(c.T0 + 1u);
        c.A1 = c.S6;
        c.RA = 2147621904u;
        Dispatcher.Call(c, m, 2147603236u);
        c.A2 = c.V0;
        c.A1 = m.ReadU32(c.SP + 112u);
        c.V0 = c.S5 << 2;
        c.V0 = c.A1 + c.V0;
        c.A0 = m.ReadU32(c.V0 + 552u);
        c.A3 = c.S6;
        c.RA = 2147621932u;
        Dispatcher.Call(c, m, 2147575116u);
        c.A0 = c.S5 << 3;
        c.A0 = c.A0 - c.S5;
        c.A0 = c.A0 << 3;
        c.A0 = c.A0 - c.S5;
        c.A0 = c.A0 << 2;
        c.V0 = 2148466688u;
        c.V0 = c.V0 + 6704u;
        c.A0 = c.A0 + c.V0;
        c.RA = 2147621968u;
        Dispatcher.Call(c, m, 2147615116u);
        c.V0 = c.S2 << 3;
        c.V0 = c.V0 + c.S5;
        c.V0 = c.V0 << 7;
        c.A0 = 2148466688u;
        c.A0 = c.A0 + 7144u;
        c.A0 = c.V0 + c.A0;
        c.RA = 2147621996u;
        Dispatcher.Call(c, m, 2147586892u);
        c.T0 = m.ReadU32(c.SP + 124u);
        c.V0 = 1u;
        m.WriteU8(c.T0 + 3u, (byte)c.V0);
        goto L_80022040;
        L_80021C7C:
        c.A0 = 2u;
        c.RA = 2147622020u;
        Dispatcher.Call(c, m, 2147878976u);
        c.A0 = 2148466688u;
        c.A0 = c.A0 + 6528u;
        c.A0 = c.S1 + c.A0;
        c.RA = 2147622036u;
        Dispatcher.Call(c, m, 2147590540u);
        c.A0 = c.S0;
        c.RA = 2147622044u;
        Dispatcher.Call(c, m, 2147600512u);
        c.V0 = c.S2 << 3;
        c.V0 = c.V0 + c.S5;
        c.V0 = c.V0 << 7;
        c.A0 = 2148466688u;
        c.A0 = c.A0 + 7144u;
        c.A0 = c.V0 + c.A0;
        c.RA = 2147622072u;
        Dispatcher.Call(c, m, 2147586576u);
        c.T0 = m.ReadU32(c.SP + 112u);
        c.V0 = c.S5 << 2;
        c.V0 = c.T0 + c.V0;
        c.A0 = m.ReadU32(c.V0 + 552u);
        c.A1 = c.T0;
        c.RA = 2147622096u;
        Dispatcher.Call(c, m, 2147575272u);
        // Shared end for the two reset paths: state 0 with a 12-step countdown.
        L_80021CD0:
        c.T0 = m.ReadU32(c.SP + 124u);
        c.V0 = 12u;
        m.WriteU8(c.T0 + 0u, (byte)0);
        m.WriteU16(c.T0 + 4u, (ushort)c.V0);
        goto L_80022040;
        L_80021CE4:
        c.A0 = 1u;
        c.RA = 2147622124u;
        Dispatcher.Call(c, m, 2147878976u);
        c.S1 = c.S5 << 2;
        c.V0 = 2147811328u;
        c.V0 = c.V0 + 108u;
        c.V0 = c.S1 + c.V0;
        c.S0 = c.S1 + c.S5;
        c.S0 = c.S0 << 2;
        c.S0 = c.S0 - c.S5;
        c.S0 = c.S0 << 3;
        c.A1 = m.ReadU32(c.V0 + 0u);
        c.V0 = 2148466688u;
        c.V0 = c.V0 + 13544u;
        c.S0 = c.S0 + c.V0;
        c.A0 = c.S0;
        c.RA = 2147622180u;
        Dispatcher.Call(c, m, 2147592884u);
        c.A0 = c.S0;
        c.RA = 2147622188u;
        Dispatcher.Call(c, m, 2147593204u);
        c.S0 = c.S5 << 1;
        c.A0 = c.S0 + c.S5;
        c.A0 = c.A0 << 3;
        c.A0 = c.A0 + c.S5;
        c.A0 = c.A0 << 7;
        c.V0 = 2148466688u;
        c.V0 = c.V0 + 7144u;
        c.T0 = m.ReadU32(c.SP + 124u);
        c.A0 = c.A0 + c.V0;
        m.WriteU8(c.T0 + 3u, (byte)0);
        c.RA = 2147622232u;
        Dispatcher.Call(c, m, 2147586576u);
        c.T0 = m.ReadU32(c.SP + 124u);
        c.A0 = (uint)(sbyte) m.ReadU8(c.T0 + 1u);
        c.A1 = c.S6;
        c.RA = 2147622252u;
        // The entry chosen by state byte 1 and S6 is converted by the call at 1333 and stored as
        // the per-slot word at +168. The halfword at +178 gets the slot pointer's byte +13, and
        // the state becomes 6.
        Dispatcher.Call(c, m, 2147603236u);
        c.A0 = c.V0;
        c.RA = 2147622260u;
        Dispatcher.Call(c, m, 2147879204u);
        c.A0 = 2149318656u;
        c.A0 = c.A0 + 13136u;
        c.V1 = c.S1 + c.A0;
        m.WriteU32(c.V1 + 168u, c.V0);
        c.T0 = m.ReadU32(c.SP + 112u);
        c.S1 = c.T0 + c.S1;
        c.V0 = m.ReadU32(c.S1 + 552u);
        c.V0 = (uint)(sbyte) m.ReadU8(c.V0 + 13u);
        c.S0 = c.S0 + c.A0;
        m.WriteU16(c.S0 + 178u, (ushort)c.V0);
        c.T0 = m.ReadU32(c.SP + 124u);
        c.V0 = 6u;
        goto L_8002203C;
        L_80021DB0:
        c.V0 = 4294967294u;
        // Ladder on the S2 poll result: -2 exits, -3 goes to code 5, -1 goes to L_80021DF8, and
        // any other value goes to L_80021E68.
        if (c.S2 == c.V0)
        {
            c.V0 = (uint) ((int) c.S2 < -1 ? 1 : 0);
            goto L_80022040;
        }
        c.V0 = (uint) ((int) c.S2 < -1 ? 1 : 0);
        if (c.V0 == 0u)
        {
            c.V0 = 4294967293u;
        }
        else
        {
            c.V0 = 4294967293u;
            if (c.S2 != c.V0) goto L_80021E68;
            goto L_80021DE8;
        }
        c.V0 = (uint)(uint.MaxValue);
        if (c.S2 != c.V0) goto L_80021E68;
        goto L_80021DF8;
        L_80021DE8:
        c.A0 = 5u;
        c.RA = 2147622384u;
        Dispatcher.Call(c, m, 2147878976u);
        goto L_80022040;
        L_80021DF8:
        c.A0 = 2u;
        c.RA = 2147622400u;
        Dispatcher.Call(c, m, 2147878976u);
        c.A0 = c.S5 << 1;
        c.A0 = c.A0 + c.S5;
        c.A0 = c.A0 << 3;
        c.A0 = c.A0 + c.S5;
        c.A0 = c.A0 << 7;
        c.V0 = 2148466688u;
        c.V0 = c.V0 + 7144u;
        c.A0 = c.A0 + c.V0;
        c.RA = 2147622436u;
        Dispatcher.Call(c, m, 2147586892u);
        c.A0 = c.S5 << 2;
        c.A0 = c.A0 + c.S5;
        c.A0 = c.A0 << 2;
        c.A0 = c.A0 - c.S5;
        c.A0 = c.A0 << 3;
        c.V0 = 2148466688u;
        c.V0 = c.V0 + 13544u;
        c.A0 = c.A0 + c.V0;
        c.T0 = m.ReadU32(c.SP + 124u);
        c.V0 = 1u;
        m.WriteU8(c.T0 + 3u, (byte)c.V0);
        c.RA = 2147622484u;
        Dispatcher.Call(c, m, 2147593308u);
        c.T0 = m.ReadU32(c.SP + 124u);
        c.V0 = 5u;
        L_80021E5C:
        m.WriteU8(c.T0 + 0u, (byte)c.V0);
        m.WriteU16(c.T0 + 4u, (ushort)0u);
        goto L_80022040;
        L_80021E68:
        c.A0 = 1u;
        c.RA = 2147622512u;
        Dispatcher.Call(c, m, 2147878976u);
        c.S1 = c.S5 << 2;
        c.S0 = c.S1 + c.S5;
        c.S0 = c.S0 << 2;
        c.S0 = c.S0 - c.S5;
        c.S0 = c.S0 << 3;
        c.A0 = 2148466688u;
        c.A0 = c.A0 + 13544u;
        c.A0 = c.S0 + c.A0;
        c.RA = 2147622548u;
        Dispatcher.Call(c, m, 2147593308u);
        c.V0 = 2147811328u;
        c.V0 = c.V0 + 140u;
        c.S1 = c.S1 + c.V0;
        c.V0 = 2148466688u;
        c.V0 = c.V0 + 13848u;
        c.S0 = c.S0 + c.V0;
        c.A1 = m.ReadU32(c.S1 + 0u);
        c.A0 = c.S0;
        c.RA = 2147622584u;
        Dispatcher.Call(c, m, 2147592884u);
        c.A0 = c.S0;
        c.RA = 2147622592u;
        Dispatcher.Call(c, m, 2147593204u);
        c.V1 = 2149318656u;
        c.V1 = c.V1 + 13136u;
        c.V0 = 2147811328u;
        c.V0 = c.V0 - 604u;
        c.V0 = c.S2 + c.V0;
        c.V0 = (uint) m.ReadU8(c.V0 + 0u);
        c.V1 = c.S5 + c.V1;
        m.WriteU8(c.V1 + 182u, (byte)c.V0);
        goto L_80022034;
        L_80021EE4:
        c.V0 = 4294967294u;
        // Ladder on the S3 poll result: -2 exits, -3 plays code 6, -1 goes to L_80021F2C, and any
        // other value goes to L_80021F74.
        if (c.S3 == c.V0)
        {
            c.V0 = (uint) ((int) c.S3 < -1 ? 1 : 0);
            goto L_80022040;
        }
        c.V0 = (uint) ((int) c.S3 < -1 ? 1 : 0);
        if (c.V0 == 0u)
        {
            c.V0 = 4294967293u;
        }
        else
        {
            c.V0 = 4294967293u;
            if (c.S3 != c.V0) goto L_80021F74;
            goto L_80021F1C;
        }
        c.V0 = (uint)(uint.MaxValue);
        if (c.S3 != c.V0) goto L_80021F74;
        goto L_80021F2C;
        L_80021F1C:
        c.A0 = 6u;
        c.RA = 2147622692u;
        Dispatcher.Call(c, m, 2147878976u);
        goto L_80022040;
        L_80021F2C:
        c.A0 = 2u;
        c.RA = 2147622708u;
        Dispatcher.Call(c, m, 2147878976u);
        c.S0 = c.S5 << 2;
        c.S0 = c.S0 + c.S5;
        c.S0 = c.S0 << 2;
        c.S0 = c.S0 - c.S5;
        c.S0 = c.S0 << 3;
        c.A0 = 2148466688u;
        c.A0 = c.A0 + 13544u;
        c.A0 = c.S0 + c.A0;
        c.RA = 2147622744u;
        Dispatcher.Call(c, m, 2147593204u);
        c.A0 = 2148466688u;
        c.A0 = c.A0 + 13848u;
        c.A0 = c.S0 + c.A0;
        c.RA = 2147622760u;
        Dispatcher.Call(c, m, 2147593308u);
        c.T0 = m.ReadU32(c.SP + 124u);
        c.V0 = 6u;
        goto L_8002203C;
        L_80021F74:
        c.T0 = m.ReadU32(c.SP + 112u);
        c.S0 = c.S5 << 2;
        c.V0 = c.T0 + c.S0;
        c.V0 = m.ReadU32(c.V0 + 552u);
        c.V0 = (uint)(sbyte) m.ReadU8(c.V0 + 14u);
        // With byte +14 of the slot pointer set, the per-slot byte at +176 comes from the -604
        // table at index S3 and the state becomes 8. Otherwise control falls to code 0.
        if (c.V0 != 0u)
        {
            c.A0 = 1u;
            c.RA = 2147622816u;
            Dispatcher.Call(c, m, 2147878976u);
            c.A0 = c.S0 + c.S5;
            c.A0 = c.A0 << 2;
            c.A0 = c.A0 - c.S5;
            c.A0 = c.A0 << 3;
            c.V0 = 2148466688u;
            c.V0 = c.V0 + 13848u;
            c.A0 = c.A0 + c.V0;
            c.RA = 2147622848u;
            Dispatcher.Call(c, m, 2147593308u);
            c.V1 = 2149318656u;
            c.V1 = c.V1 + 13136u;
            c.V0 = 2147811328u;
            c.V0 = c.V0 - 604u;
            c.V0 = c.S3 + c.V0;
            c.V0 = (uint) m.ReadU8(c.V0 + 0u);
            c.V1 = c.S5 + c.V1;
            m.WriteU8(c.V1 + 176u, (byte)c.V0);
            c.T0 = m.ReadU32(c.SP + 124u);
            c.V0 = 8u;
            goto L_8002203C;
        }
        L_80021FEC:
        c.A0 = 0u;
        c.RA = 2147622900u;
        Dispatcher.Call(c, m, 2147878976u);
        goto L_80022040;
        L_80021FFC:
        c.V0 = c.S4 & 1280u;
        if (c.V0 == 0u) goto L_80022040;
        c.A0 = 2u;
        c.RA = 2147622928u;
        Dispatcher.Call(c, m, 2147878976u);
        c.A0 = c.S5 << 2;
        c.A0 = c.A0 + c.S5;
        c.A0 = c.A0 << 2;
        c.A0 = c.A0 - c.S5;
        c.A0 = c.A0 << 3;
        c.V0 = 2148466688u;
        c.V0 = c.V0 + 13848u;
        c.A0 = c.A0 + c.V0;
        c.RA = 2147622964u;
        Dispatcher.Call(c, m, 2147593204u);
        L_80022034:
        c.T0 = m.ReadU32(c.SP + 124u);
        c.V0 = 7u;
        L_8002203C:
        m.WriteU8(c.T0 + 0u, (byte)c.V0);
        L_80022040:
        c.V0 = m.ReadU32(c.SP + 56u);
        c.RA = m.ReadU32(c.SP + 108u);
        c.FP = m.ReadU32(c.SP + 104u);
        c.S7 = m.ReadU32(c.SP + 100u);
        c.S6 = m.ReadU32(c.SP + 96u);
        c.S5 = m.ReadU32(c.SP + 92u);
        c.S4 = m.ReadU32(c.SP + 88u);
        c.S3 = m.ReadU32(c.SP + 84u);
        c.S2 = m.ReadU32(c.SP + 80u);
        c.S1 = m.ReadU32(c.SP + 76u);
        c.S0 = m.ReadU32(c.SP + 72u);
        c.SP = c.SP + 112u;
        return;
    }

    /// <summary>
    /// The jump-table target L_80021DE8 of func_80020DA4: A0 = 5 goes to 0x80042E40, then
    /// func_80020DA4's 112-byte frame is unwound as at L_80022040.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_80021DE8(CpuContext c, IMemory m)
    {
        // Must be entered with SP still at the 112-byte frame built by func_80020DA4, because
        // every restore below reads that frame.
        c.A0 = 5u;
        c.RA = 2147622384u;
        Dispatcher.Call(c, m, 2147878976u);
        // V0 takes the frame's SP+56 word, which the calling method set to 1 or 0.
        c.V0 = m.ReadU32(c.SP + 56u);
        c.RA = m.ReadU32(c.SP + 108u);
        c.FP = m.ReadU32(c.SP + 104u);
        c.S7 = m.ReadU32(c.SP + 100u);
        c.S6 = m.ReadU32(c.SP + 96u);
        c.S5 = m.ReadU32(c.SP + 92u);
        c.S4 = m.ReadU32(c.SP + 88u);
        c.S3 = m.ReadU32(c.SP + 84u);
        c.S2 = m.ReadU32(c.SP + 80u);
        c.S1 = m.ReadU32(c.SP + 76u);
        c.S0 = m.ReadU32(c.SP + 72u);
        // Unlike the epilogue in func_80020DA4, this one does not return explicitly but simply
        // reaches the end of the method.
        c.SP = c.SP + 112u;
    }
}
