/*
 * Runs one step of a small state machine for the record whose address arrives in A0. The
 * CpuContext fields act as a MIPS-style register file and IMemory as the address space. The signed
 * halfword at record offset 4 holds the state: 0 and 1 wait on flag bits, 2 moves a selection
 * index at offset 0 and changes stored values by one up or down, and 3 returns at once. Three
 * getter routines supply values that are cached as halfwords at 5280, 5282 and 5284 past the
 * 2148204544 base, and later states apply these cached values. V0 comes back as -2 after a forced
 * move to state 3, as 0 after a type-3 entry is applied, and as -1 on every other path.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

public static partial class GranTurismo2
{
    /// <summary>
    /// Saves S0–S7 and RA in a 56-byte frame and restores them at Epilogue. Every goto therefore
    /// has to end at ReturnIdle or Epilogue, or SP and the callee-saved registers are not restored.
    /// Before each Dispatcher.Call, RA is set to the address just past the call, as a MIPS jal
    /// would do.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001C7B8(CpuContext c, IMemory m)
    {
        c.SP -= 56;
        m.WriteU32(c.SP + 20, c.S1);
        // S1 keeps the record address for the whole function, because A0 is reused as an argument
        // for every call.
        c.S1 = c.A0;
        c.A0 = c.S1 + 44;
        c.V1 = 2148204544;
        m.WriteU32(c.SP + 32, c.S4);
        c.S4 = 1;
        m.WriteU32(c.SP + 48, c.RA);
        m.WriteU32(c.SP + 44, c.S7);
        m.WriteU32(c.SP + 40, c.S6);
        m.WriteU32(c.SP + 36, c.S5);
        m.WriteU32(c.SP + 28, c.S3);
        m.WriteU32(c.SP + 24, c.S2);
        m.WriteU32(c.SP + 16, c.S0);
        // The slot index is the sign-extended halfword at record offset 2, and every per-slot
        // pointer below is derived from it.
        c.A2 = (uint)(short)m.ReadU16(c.S1 + 2);
        c.A1 = m.ReadU32(c.V1 - 29336);
        // The shift-and-add chain gives index*100 (2a, 3a, 24a, 25a, 100a), plus 220. For index 1,
        // S2 = A1 + 320, the start of a 100-byte entry.
        c.V0 = c.A2 << 1;
        c.V0 += c.A2;
        c.V0 <<= 3;
        c.V0 += c.A2;
        c.V0 <<= 2;
        c.V0 += 220;
        c.S2 = c.A1 + c.V0;
        // S3 is the 16-byte slot for this index at A1 + 420 + 16*index. S6 uses (1 - index)
        // instead, so index 0 gives S3 = A1+420 and S6 = A1+436, and index 1 swaps the two.
        c.V1 = c.A2 << 4;
        c.V0 = c.V1 + 420;
        c.S3 = c.A1 + c.V0;
        c.V0 = c.S4 - c.A2;
        c.V0 <<= 4;
        c.V0 += 420;
        c.S6 = c.A1 + c.V0;
        c.V0 = 2149515264;
        c.V0 += 3184;
        // V1 goes from 16*index to 17*index and is then shifted by S4 (1), which gives 34*index.
        // With the +40, index 1 makes S0 = 2149515264 + 3184 + 74. S0 is the table base that the
        // getter results index into.
        c.V1 += c.A2;
        c.V1 = (uint)((int)c.V1 << (int)c.S4);
        c.V1 += 40;
        c.S0 = c.V1 + c.V0;
        // The same routine is called on three records at offsets 44, 72 and 100, which are 28
        // bytes apart. Each call happens before the state is read, so it runs on every path.
        c.RA = 2147600460; Dispatcher.Call(c, m, 2147925604);
        c.A0 = c.S1 + 72;
        c.RA = 2147600468; Dispatcher.Call(c, m, 2147925604);
        c.A0 = c.S1 + 100;
        c.RA = 2147600476; Dispatcher.Call(c, m, 2147925604);
        c.V0 = (uint)(short)m.ReadU16(c.S1 + 4);
        c.S5 = 3;
        // In state 3 nothing else happens: control drops to ReturnIdle and returns -1.
        if (c.V0 == c.S5)
        {
            c.S7 = c.S6;
        }
        else
        {
            c.S7 = c.S6;
            c.S2 = (uint)m.ReadU8(c.S2 + 2);
            c.V0 = 2;
            if (c.S2 != c.V0)
            {
                c.A0 = 0;
            }
            else
            {
                c.A0 = 0;
                // The getter takes the slot index. A negative result leaves the halfword at
                // base+5280 as it was. A result r of zero or more stores the zero-extended byte at
                // S0 + r + 4.
                c.A0 = (uint)(short)m.ReadU16(c.S1 + 2);
                c.RA = 2147600520; Dispatcher.Call(c, m, 2147598212);
                if ((int)c.V0 < 0)
                {
                    c.V0 += c.S0;
                }
                else
                {
                    c.V0 += c.S0;
                    c.V1 = (uint)(byte)m.ReadU8(c.V0 + 4);
                    c.V0 = 2148204544;
                    m.WriteU16(c.V0 + 5280, (ushort)c.V1);
                }
                c.A0 = (uint)(short)m.ReadU16(c.S1 + 2);
                // The same lookup is repeated with a second getter, and its result fills
                // base+5282.
                c.RA = 2147600552; Dispatcher.Call(c, m, 2147598280);
                if ((int)c.V0 < 0)
                {
                    c.V0 += c.S0;
                }
                else
                {
                    c.V0 += c.S0;
                    c.V1 = (uint)(byte)m.ReadU8(c.V0 + 4);
                    c.V0 = 2148204544;
                    m.WriteU16(c.V0 + 5282, (ushort)c.V1);
                }
                c.A0 = (uint)(short)m.ReadU16(c.S1 + 2);
                // The third getter fills base+5284. The three cached halfwords are what states 0–2
                // apply later.
                c.RA = 2147600584; Dispatcher.Call(c, m, 2147598348);
                if ((int)c.V0 < 0)
                {
                    c.V0 += c.S0;
                }
                else
                {
                    c.V0 += c.S0;
                    c.V1 = (uint)(byte)m.ReadU8(c.V0 + 4);
                    c.V0 = 2148204544;
                    m.WriteU16(c.V0 + 5284, (ushort)c.V1);
                }
                c.V1 = (uint)(short)m.ReadU16(c.S1 + 4);
                if (c.V1 == c.S4)
                {
                    c.V0 = (uint)((int)c.V1 < (int)2 ? 1 : 0);
                }
                else
                {
                    c.V0 = (uint)((int)c.V1 < (int)2 ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        if (c.V1 == 0)
                        {
                            c.V0 = 4294967295u;
                            goto StateZero;
                        }
                        c.V0 = 4294967295u;
                        goto Epilogue;
                    }
                    if (c.V1 == c.S2)
                    {
                        c.V0 = 4294967295u;
                        goto StateTwo;
                    }
                    c.V0 = 4294967295u;
                    goto Epilogue;
                StateZero:
                    c.V0 = 65536;
                    // The flag words at offset 4 of both slots, S3 and S6, are ORed and tested
                    // against 0x11000 (65536 | 4096). If neither bit is set, control goes to
                    // CheckCancel with A0 still holding the OR.
                    c.A0 = m.ReadU32(c.S3 + 4);
                    c.V1 = m.ReadU32(c.S6 + 4);
                    c.V0 |= 4096;
                    c.A0 |= c.V1;
                    c.V0 = c.A0 & c.V0;
                    if (c.V0 == 0)
                    {
                        c.V1 = 2148204544;
                        goto CheckCancel;
                    }
                    c.V1 = 2148204544;
                    // On a hit, a constant is written to the word at base+5128, and the first
                    // cached value (5280) is copied into the word at 5288. The state becomes 1
                    // before 2147593336 and 2147878976 (with A0 = 1) are called, and the function
                    // returns -1.
                    c.V0 = 2149318656;
                    c.V0 -= 23975;
                    m.WriteU32(c.V1 + 5128, c.V0);
                    c.V0 = 2148204544;
                    c.V1 = (uint)m.ReadU16(c.V0 + 5280);
                    c.V0 = 2148204544;
                    m.WriteU16(c.S1 + 4, (ushort)c.S4);
                    m.WriteU32(c.V0 + 5288, c.V1);
                    c.RA = 2147600728; Dispatcher.Call(c, m, 2147593336);
                    c.A0 = 1;
                    c.RA = 2147600736; Dispatcher.Call(c, m, 2147878976);
                    c.V0 = 4294967295u;
                    goto Epilogue;
                }
                // State 1 runs the same 0x11000 test on S3 and S7, and S7 equals S6. On a hit, the
                // current 5280 value is saved at 5292. The routine at 2147593724 then receives
                // record offset 8, the value kept at 5288 (A1) and the current 5280 value (A2).
                // The state becomes 2, and ApplySelection runs with A0 = 1.
                c.V0 = 65536;
                c.A0 = m.ReadU32(c.S3 + 4);
                c.V1 = m.ReadU32(c.S7 + 4);
                c.V0 |= 4096;
                c.A0 |= c.V1;
                c.V0 = c.A0 & c.V0;
                if (c.V0 == 0)
                {
                    c.V0 = 2148204544;
                }
                else
                {
                    c.V0 = 2148204544;
                    c.A0 = c.S1 + 8;
                    c.V1 = 2148204544;
                    c.A2 = (uint)m.ReadU16(c.V0 + 5280);
                    c.A1 = m.ReadU32(c.V1 + 5288);
                    c.V0 = 2148204544;
                    m.WriteU32(c.V0 + 5292, c.A2);
                    c.RA = 2147600804; Dispatcher.Call(c, m, 2147593724);
                    c.A0 = 1;
                    m.WriteU16(c.S1 + 4, (ushort)c.S2);
                    goto ApplySelection;
                }
            CheckCancel:
                c.V0 = c.A0 & 1280;
                if (c.V0 == 0)
                {
                    c.A0 = 2;
                    goto ReturnIdle;
                }
                c.A0 = 2;
            }
            // Two paths share this exit: the entry-byte mismatch (A0 = 0) and CheckCancel (A0 =
            // 2). Both call 2147878976, set state 3 and return -2.
            c.RA = 2147600836; Dispatcher.Call(c, m, 2147878976);
            m.WriteU16(c.S1 + 4, (ushort)c.S5);
            c.V0 = 4294967294u;
            goto Epilogue;
        StateTwo:
            c.V1 = 2148204544;
            // The selection index at offset 0 picks an 8-byte entry in the table at base+5136, and
            // the entry's first halfword is its type. For example, selection 3 reads base+5160.
            c.S2 = (uint)(short)m.ReadU16(c.S1);
            c.V1 += 5136;
            c.V0 = c.S2 << 3;
            c.V0 += c.V1;
            c.S4 = (uint)(short)m.ReadU16(c.V0);
            c.V1 = m.ReadU32(c.S3 + 4);
            if (c.S4 != c.S5)
            {
                // S0 starts at 0 here because ReadStep uses it as the step accumulator.
                c.S0 = 0;
            }
            else
            {
                c.S0 = 0;
                // A type-3 entry with bit 0x800 or 0x200 (2560) set in the flag word is applied at
                // once. S0 becomes 2149384192 - 26400 + 72 + 82*index (41 doubled), so index 1
                // adds 154. Each getter result is then passed with S0 and the record offsets 8, 28
                // and 36.
                c.V0 = c.V1 & 2560;
                if (c.V0 == 0)
                {
                    c.V0 = 2149384192;
                }
                else
                {
                    c.V0 = 2149384192;
                    c.A0 = (uint)(short)m.ReadU16(c.S1 + 2);
                    c.V0 -= 26400;
                    c.S0 = c.A0 << 2;
                    c.S0 += c.A0;
                    c.S0 <<= 3;
                    c.S0 += c.A0;
                    c.S0 <<= 1;
                    c.S0 += c.V0;
                    c.S0 += 72;
                    c.RA = 2147600936; Dispatcher.Call(c, m, 2147598212);
                    c.A0 = c.S0;
                    c.A1 = c.S1 + 8;
                    c.A2 = c.V0;
                    c.RA = 2147600952; Dispatcher.Call(c, m, 2147598864);
                    c.A0 = (uint)(short)m.ReadU16(c.S1 + 2);
                    c.RA = 2147600964; Dispatcher.Call(c, m, 2147598280);
                    c.A0 = c.S0;
                    c.A1 = c.S1 + 28;
                    c.A2 = c.V0;
                    c.RA = 2147600980; Dispatcher.Call(c, m, 2147598960);
                    c.A0 = (uint)(short)m.ReadU16(c.S1 + 2);
                    c.RA = 2147600992; Dispatcher.Call(c, m, 2147598348);
                    c.A0 = c.S0;
                    c.A1 = c.S1 + 36;
                    c.A2 = c.V0;
                    c.RA = 2147601008; Dispatcher.Call(c, m, 2147598960);
                    c.V0 = 0;
                    // The state is written from S4, which is 3 here, and the function returns 0
                    // without stepping or changing the selection.
                    m.WriteU16(c.S1 + 4, (ushort)c.S4);
                    goto Epilogue;
                }
            }
            // Only the slot S3 is tested against 0x11000 here, not S6. Types 0, 1 and 2 apply a
            // cached value. Any other type skips straight to ReadStep without calling 2147878976.
            c.V0 = 65536;
            c.V0 |= 4096;
            c.V0 = c.V1 & c.V0;
            if (c.V0 == 0)
            {
                c.V1 = 2148204544;
            }
            else
            {
                c.V1 = 2148204544;
                c.V0 = (uint)(short)m.ReadU16(c.S1);
                c.V1 += 5136;
                c.V0 <<= 3;
                // A2 keeps the entry address so that its subtype can be read at A2+2, and T0 = 1
                // is kept for the comparisons that follow.
                c.A2 = c.V0 + c.V1;
                c.V1 = (uint)(short)m.ReadU16(c.A2);
                c.T0 = 1;
                if (c.V1 == c.T0)
                {
                    c.V0 = (uint)((int)c.V1 < (int)2 ? 1 : 0);
                }
                else
                {
                    c.V0 = (uint)((int)c.V1 < (int)2 ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        c.V0 = 2;
                    }
                    else
                    {
                        c.V0 = 2;
                        if (c.V1 == 0)
                        {
                            c.V0 = 2148204544;
                            goto FirstValueMode0;
                        }
                        c.V0 = 2148204544;
                        goto ReadStep;
                    }
                    if (c.V1 != c.V0)
                    {
                        goto ReadStep;
                    }
                    goto ThirdValue;
                FirstValueMode0:
                    c.A1 = m.ReadU32(c.S1 + 8);
                    c.A3 = (uint)m.ReadU16(c.V0 + 5280);
                    // For type 0, A1 becomes |cached 5280 - word at offset 8|; for example, 30 and
                    // 50 give -20, which is negated to 20. Subtype 0 passes the raw 5280 value to
                    // 2147593692 instead. Subtypes 1 and 2 pass the distance to 2147593660 and
                    // 2147593628.
                    c.A1 = (uint)((int)c.A3 - (int)c.A1);
                    if ((int)c.A1 >= 0)
                    {
                        c.A0 = c.S1 + 8;
                    }
                    else
                    {
                        c.A0 = c.S1 + 8;
                        c.A1 = 0 - c.A1;
                    }
                    c.V1 = (uint)(short)m.ReadU16(c.A2 + 2);
                    if (c.V1 == c.T0)
                    {
                        c.V0 = (uint)((int)c.V1 < (int)2 ? 1 : 0);
                    }
                    else
                    {
                        c.V0 = (uint)((int)c.V1 < (int)2 ? 1 : 0);
                        if (c.V0 == 0)
                        {
                            c.V0 = 2;
                        }
                        else
                        {
                            c.V0 = 2;
                            if (c.V1 != 0)
                            {
                                goto PlayAdjustSound;
                            }
                            goto FirstValueAbsolute;
                        }
                        if (c.V1 != c.V0)
                        {
                            goto PlayAdjustSound;
                        }
                        goto FirstValueMode2;
                    FirstValueAbsolute:
                        c.A1 = c.A3;
                        c.RA = 2147601204; Dispatcher.Call(c, m, 2147593692);
                        goto PlayAdjustSound;
                    }
                    c.RA = 2147601220; Dispatcher.Call(c, m, 2147593660);
                    goto PlayAdjustSound;
                FirstValueMode2:
                    c.RA = 2147601236; Dispatcher.Call(c, m, 2147593628);
                    goto PlayAdjustSound;
                }
                // Type 1 applies the cached 5282 value to the pair at record offset 28: subtype 0
                // calls 2147596416, and subtype 1 calls 2147596384 through ApplyMode1. Other
                // subtypes call neither.
                c.V0 = (uint)(short)m.ReadU16(c.A2 + 2);
                if (c.V0 != 0)
                {
                    if (c.V0 == c.T0)
                    {
                        c.V0 = 2148204544;
                        goto SecondValueMode1;
                    }
                    c.V0 = 2148204544;
                    goto PlayAdjustSound;
                }
                c.V0 = 2148204544;
                c.A1 = (uint)m.ReadU16(c.V0 + 5282);
                c.A0 = c.S1 + 28;
                c.RA = 2147601292; Dispatcher.Call(c, m, 2147596416);
                goto PlayAdjustSound;
            SecondValueMode1:
                c.A1 = (uint)m.ReadU16(c.V0 + 5282);
                c.A0 = c.S1 + 28;
                goto ApplyMode1;
            ThirdValue:
                c.V0 = (uint)(short)m.ReadU16(c.A2 + 2);
                if (c.V0 != 0)
                {
                    if (c.V0 == c.T0)
                    {
                        c.V0 = 2148204544;
                        goto ThirdValueMode1;
                    }
                    c.V0 = 2148204544;
                    goto PlayAdjustSound;
                }
                c.V0 = 2148204544;
                c.A1 = (uint)m.ReadU16(c.V0 + 5284);
                c.A0 = c.S1 + 36;
                c.RA = 2147601360; Dispatcher.Call(c, m, 2147596416);
                goto PlayAdjustSound;
            ThirdValueMode1:
                c.A1 = (uint)m.ReadU16(c.V0 + 5284);
                c.A0 = c.S1 + 36;
            ApplyMode1:
                c.RA = 2147601384; Dispatcher.Call(c, m, 2147596384);
            PlayAdjustSound:
                c.A0 = 1;
                c.RA = 2147601392; Dispatcher.Call(c, m, 2147878976);
            }
        ReadStep:
            c.V0 = m.ReadU32(c.S3 + 4);
            c.V1 = m.ReadU32(c.S3 + 12);
            c.V1 = c.V0 | c.V1;
            c.V0 = c.V1 & 4;
            if (c.V0 == 0)
            {
                c.V0 = c.V1 & 8;
            }
            else
            {
                c.V0 = c.V1 & 8;
                c.S0 -= 1;
            }
            if (c.V0 != 0)
            {
                c.S0 += 1;
            }
            if (c.S0 == 0)
            {
                c.V1 = 2148204544;
            }
            else
            {
                c.V1 = 2148204544;
                // The step adds S0 to a stored word and passes the sum on. Type 0 uses the word at
                // record offset 8, 12 or 16 for subtype 0, 1 or 2; for example, a stored 7 with
                // bit 8 set passes 8. Type 1 uses offsets 28/32 and type 2 uses 36/40.
                c.V0 = (uint)(short)m.ReadU16(c.S1);
                c.V1 += 5136;
                c.V0 <<= 3;
                c.A0 = c.V0 + c.V1;
                c.V1 = (uint)(short)m.ReadU16(c.A0);
                c.A1 = 1;
                if (c.V1 == c.A1)
                {
                    c.V0 = (uint)((int)c.V1 < (int)2 ? 1 : 0);
                }
                else
                {
                    c.V0 = (uint)((int)c.V1 < (int)2 ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        c.V0 = 2;
                    }
                    else
                    {
                        c.V0 = 2;
                        if (c.V1 != 0)
                        {
                            goto ReadSelection;
                        }
                        goto StepFirstValue;
                    }
                    if (c.V1 != c.V0)
                    {
                        goto ReadSelection;
                    }
                    goto StepThirdValue;
                StepFirstValue:
                    c.V1 = (uint)(short)m.ReadU16(c.A0 + 2);
                    if (c.V1 == c.A1)
                    {
                        c.V0 = (uint)((int)c.V1 < (int)2 ? 1 : 0);
                    }
                    else
                    {
                        c.V0 = (uint)((int)c.V1 < (int)2 ? 1 : 0);
                        if (c.V0 == 0)
                        {
                            c.V0 = 2;
                        }
                        else
                        {
                            c.V0 = 2;
                            if (c.V1 == 0)
                            {
                                c.A0 = c.S1 + 8;
                                goto StepFirstMode0;
                            }
                            c.A0 = c.S1 + 8;
                            goto PlayStepSound;
                        }
                        if (c.V1 == c.V0)
                        {
                            c.A0 = c.S1 + 8;
                            goto StepFirstMode2;
                        }
                        c.A0 = c.S1 + 8;
                        goto PlayStepSound;
                    StepFirstMode0:
                        c.A1 = m.ReadU32(c.S1 + 8);
                        c.A1 += c.S0;
                        c.RA = 2147601584; Dispatcher.Call(c, m, 2147593692);
                        goto PlayStepSound;
                    }
                    c.A0 = c.S1 + 8;
                    c.A1 = m.ReadU32(c.A0 + 4);
                    c.A1 += c.S0;
                    c.RA = 2147601608; Dispatcher.Call(c, m, 2147593660);
                    goto PlayStepSound;
                StepFirstMode2:
                    c.A1 = m.ReadU32(c.A0 + 8);
                    c.A1 += c.S0;
                    c.RA = 2147601628; Dispatcher.Call(c, m, 2147593628);
                    goto PlayStepSound;
                }
                c.V0 = (uint)(short)m.ReadU16(c.A0 + 2);
                if (c.V0 != 0)
                {
                    if (c.V0 == c.A1)
                    {
                        c.A0 = c.S1 + 28;
                        goto StepMode1;
                    }
                    c.A0 = c.S1 + 28;
                    goto PlayStepSound;
                }
                c.A1 = m.ReadU32(c.S1 + 28);
                c.A0 = c.S1 + 28;
                goto StepMode0;
            StepThirdValue:
                c.V0 = (uint)(short)m.ReadU16(c.A0 + 2);
                if (c.V0 != 0)
                {
                    if (c.V0 == c.A1)
                    {
                        c.A0 = c.S1 + 36;
                        goto StepMode1;
                    }
                    c.A0 = c.S1 + 36;
                    goto PlayStepSound;
                }
                c.A1 = m.ReadU32(c.S1 + 36);
                c.A0 = c.S1 + 36;
            StepMode0:
                c.A1 += c.S0;
                c.RA = 2147601728; Dispatcher.Call(c, m, 2147596416);
                goto PlayStepSound;
            StepMode1:
                c.A1 = m.ReadU32(c.A0 + 4);
                c.A1 += c.S0;
                c.RA = 2147601748; Dispatcher.Call(c, m, 2147596384);
            PlayStepSound:
                c.A0 = 5;
                c.RA = 2147601756; Dispatcher.Call(c, m, 2147878976);
            }
        ReadSelection:
            c.V0 = m.ReadU32(c.S3 + 4);
            c.V1 = m.ReadU32(c.S3 + 12);
            c.V1 = c.V0 | c.V1;
            c.V0 = c.V1 & 1;
            if (c.V0 == 0)
            {
                c.V0 = c.V1 & 2;
            }
            else
            {
                c.V0 = c.V1 & 2;
                c.S2 -= 1;
                if ((int)c.S2 < 0)
                {
                    c.V0 = 2148204544;
                    c.V0 = m.ReadU32(c.V0 + 5264);
                    c.S2 = c.V0 - 1;
                    c.V0 = c.V1 & 2;
                }
            }
            if (c.V0 == 0)
            {
                c.V0 = 2148204544;
            }
            else
            {
                c.V0 = 2148204544;
                c.V0 = m.ReadU32(c.V0 + 5264);
                c.S2 += 1;
                c.V0 = (uint)((int)c.S2 < (int)c.V0 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.S2 = 0;
                }
            }
            c.V0 = (uint)(short)m.ReadU16(c.S1);
            // If the selection is unchanged, the function returns -1 without writing anything.
            // Otherwise the new index is stored at record offset 0 before it is applied.
            if (c.V0 == c.S2)
            {
                c.A0 = 6;
                goto ReturnIdle;
            }
            c.A0 = 6;
            m.WriteU16(c.S1, (ushort)c.S2);
        // This point is reached after a new selection (A0 = 6) and from the state-1 hit (A0 = 1).
        // It copies the word at offset 4 of the selected entry into base+5128 before calling
        // 2147593336, just as StateZero writes its constant there before the same call.
        ApplySelection:
            c.RA = 2147601876; Dispatcher.Call(c, m, 2147878976);
            c.V1 = 2148204544;
            c.V0 = (uint)(short)m.ReadU16(c.S1);
            c.V1 += 5136;
            c.V0 <<= 3;
            c.V0 += c.V1;
            c.V1 = m.ReadU32(c.V0 + 4);
            c.V0 = 2148204544;
            m.WriteU32(c.V0 + 5128, c.V1);
            c.RA = 2147601912; Dispatcher.Call(c, m, 2147593336);
        }
    ReturnIdle:
        c.V0 = 4294967295u;
    // Registers are restored from the same frame offsets used when saving, while V0 keeps the
    // return code chosen on the path taken.
    Epilogue:
        c.RA = m.ReadU32(c.SP + 48);
        c.S7 = m.ReadU32(c.SP + 44);
        c.S6 = m.ReadU32(c.SP + 40);
        c.S5 = m.ReadU32(c.SP + 36);
        c.S4 = m.ReadU32(c.SP + 32);
        c.S3 = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP += 56;
        return;
    }
}
