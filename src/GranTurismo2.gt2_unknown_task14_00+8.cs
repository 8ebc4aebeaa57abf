// Auto-generated from MIPS disassembly.
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_unknown_task14_00(CpuContext c, IMemory m)
        {
            // Opens a 64-byte frame. S0–S5 and RA are saved at offsets 32–56. Offsets 16–28 carry
            // the fifth to eighth arguments passed to the helpers called below.
            c.SP = c.SP - 64u;
            m.WriteU32(c.SP+32u, c.S0);
            // S0 walks the argument list, a run of 4-byte slots. Each conversion steps it by the
            // number of bytes it consumes.
            c.S0 = c.A2;
            m.WriteU32(c.SP+48u, c.S4);
            // S4 is the running count of characters output. It starts at 0 and is the value
            // returned on success.
            c.S4 = 0u;
            m.WriteU32(c.SP+56u, c.RA);
            m.WriteU32(c.SP+52u, c.S5);
            m.WriteU32(c.SP+44u, c.S3);
            m.WriteU32(c.SP+40u, c.S2);
            m.WriteU32(c.SP+36u, c.S1);
            // The format pointer is kept in memory at SP+68, the caller's home slot for A1, not in
            // a register. That lets the number reader be given its address and the code then
            // reload T2 from whatever the slot holds after the call.
            m.WriteU32(c.SP+68u, c.A1);
            // T2 holds the current format character, sign-extended, and the stored pointer always
            // sits one past it. An empty format string stores the pointer and returns 0 without
            // calling anything.
            c.T2 = (uint)(sbyte)m.ReadU8(c.A1);
            c.A1 = c.A1+1u;
            // S5 keeps the output routine's address for every plain character and is passed as A0
            // to each helper.
            c.S5 = c.A0;
            if (c.T2 == 0u)
            {
                m.WriteU32(c.SP+68u, c.A1);
            }
            else
            {
                m.WriteU32(c.SP+68u, c.A1);
                while (true)
                {
                    // V0 ends up 1 only when this character and the next are both '%', that is
                    // "%%". In every other case it is 0.
                    c.V0 = c.T2^37u;
                    c.S3 = m.ReadU32(c.SP+68u);
                    c.V1 = (uint)(sbyte)m.ReadU8(c.S3);
                    c.A0 = 37u;
                    if (c.V1 == c.A0)
                    {
                        c.V0 = (uint)(c.V0 < 1u ? 1 : 0);
                    }
                    else
                    {
                        c.V0 = (uint)(c.V0 < 1u ? 1 : 0);
                        c.V0 = 0u;
                    }
                    // A lone '%' clears the flags in S1 and starts spec parsing at L1. "%%" and
                    // every other character fall through to be output.
                    if (c.T2 == c.A0)
                    {
                        if (c.V0 == 0u)
                        {
                            c.S1 = 0u;
                            goto L1;
                        }
                        c.S1 = 0u;
                    }
                    // Adding V0 skips the second '%' of "%%", so "%%" outputs a single '%' and
                    // parsing resumes after it.
                    c.V0 = c.S3+c.V0;
                    m.WriteU32(c.SP+68u, c.V0);
                    c.A0 = c.T2;
                    // RA is loaded with the return address the emulated code expects before each
                    // dispatched call.
                    c.RA = 2148063572u;
                    // The output routine gets the character in A0. A nonzero result ends the whole
                    // call with -1. A zero result adds one to the count.
                    Dispatcher.Call(c, m, c.S5);
                    if (c.V0 != 0u)
                    {
                        c.V0 = 4294967295u;
                        goto L34;
                    }
                    c.V0 = 4294967295u;
                    c.S4 = c.S4+1u;
                    goto L33;
                    // L0 steps past a flag character just handled. L1 then reads the next spec
                    // character into T2.
                    L0: c.V0 = m.ReadU32(c.SP+68u);
                    c.V0 = c.V0+1u;
                    m.WriteU32(c.SP+68u, c.V0);
                    L1: c.V0 = m.ReadU32(c.SP+68u);
                    c.V1 = (uint)m.ReadU8(c.V0);
                    c.T2 = (uint)(sbyte)m.ReadU8(c.V0);
                    // Subtracting 32 and sign-extending the byte, then comparing unsigned against
                    // 17, admits only ' ' (32) through '0' (48) to the flag table. Any other
                    // character fails the test.
                    c.V1 = c.V1-32u;
                    c.V1 = c.V1 << 24;
                    c.V1 = (uint)((int)c.V1 >> 24);
                    c.V0 = (uint)(c.V1 < 17u ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        // Characters outside the flag range go straight to width parsing at L7.
                        c.V0 = 2148073472u;
                    }
                    else
                    {
                        c.V0 = 2148073472u;
                        // Each entry in the flag table is a 4-byte code address indexed by
                        // (character - 32). The switch maps the known addresses onto the labels
                        // below.
                        c.V0 = c.V0+3996u;
                        c.V1 = c.V1 << 2;
                        c.V1 = c.V1+c.V0;
                        c.A0 = m.ReadU32(c.V1);
                        switch (c.A0)
                        {
                            case 2148063672u: goto L2;
                            case 2148063680u: goto L3;
                            case 2148063688u: goto L4;
                            case 2148063696u: goto L5;
                            case 2148063704u: goto L6;
                            case 2148063712u: goto L7;
                        }
                        // For any other table entry, control passes to that address through the
                        // dispatcher and this method returns at once. The frame is left to the
                        // code reached there.
                        Dispatcher.Call(c, m, c.A0);
                        return;
                        // Each flag case ORs one bit (1, 2, 4, 8 or 16) into S1 and polls
                        // interrupts before reading on. Repeated flags therefore accumulate, for
                        // example two different flags give 1|4 = 5.
                        L2: c.S1 = c.S1|1u;
                        Irq.Poll(c, m);
                        goto L0;
                        L3: c.S1 = c.S1|2u;
                        Irq.Poll(c, m);
                        goto L0;
                        L4: c.S1 = c.S1|4u;
                        Irq.Poll(c, m);
                        goto L0;
                        L5: c.S1 = c.S1|8u;
                        Irq.Poll(c, m);
                        goto L0;
                        L6: c.S1 = c.S1|16u;
                        Irq.Poll(c, m);
                        goto L0;
                    }
                    // Width parsing: a digit ('0'..'9', tested as T2 - 48 < 10 unsigned) calls the
                    // number reader with the address of the format-pointer slot. The reader's V0
                    // becomes the width.
                    L7: c.V0 = c.T2-48u;
                    c.V0 = (uint)(c.V0 < 10u ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        // With no digit and no '*', the width in S2 stays -1.
                        c.S2 = 4294967295u;
                    }
                    else
                    {
                        c.S2 = 4294967295u;
                        c.A0 = c.SP+68u;
                        c.RA = 2148063736u;
                        Dispatcher.Call(c, m, 2148063368u);
                        c.V1 = m.ReadU32(c.SP+68u);
                        c.T2 = (uint)(sbyte)m.ReadU8(c.V1);
                        c.S2 = c.V0;
                        goto L8;
                    }
                    // A '*' width takes the next argument word instead, stepping both the argument
                    // pointer and the format pointer.
                    c.V0 = 42u;
                    if (c.T2 != c.V0)
                    {
                        c.V0 = 46u;
                        goto L9;
                    }
                    c.V0 = 46u;
                    c.S2 = m.ReadU32(c.S0);
                    c.V1 = m.ReadU32(c.SP+68u);
                    c.S0 = c.S0+4u;
                    c.V0 = c.V1+1u;
                    m.WriteU32(c.SP+68u, c.V0);
                    c.T2 = (uint)(sbyte)m.ReadU8(c.V1+1u);
                    L8: c.V0 = 46u;
                    // Precision parsing: after '.', digits are read into A3 the same way, and '*'
                    // takes the precision from the next argument. A3 is -1 otherwise, including a
                    // '.' followed by neither.
                    L9: if (c.T2 != c.V0)
                    {
                        c.A3 = 4294967295u;
                    }
                    else
                    {
                        c.A3 = 4294967295u;
                        c.V1 = m.ReadU32(c.SP+68u);
                        c.V0 = c.V1+1u;
                        m.WriteU32(c.SP+68u, c.V0);
                        c.T2 = (uint)(sbyte)m.ReadU8(c.V1+1u);
                        c.V0 = c.T2-48u;
                        c.V0 = (uint)(c.V0 < 10u ? 1 : 0);
                        if (c.V0 == 0u)
                        {
                            c.V0 = 42u;
                        }
                        else
                        {
                            c.V0 = 42u;
                            c.A0 = c.SP+68u;
                            c.RA = 2148063852u;
                            Dispatcher.Call(c, m, 2148063368u);
                            c.A3 = c.V0;
                            goto L10;
                        }
                        if (c.T2 != c.V0)
                        {
                            c.V0 = c.V1+2u;
                        }
                        else
                        {
                            // For a '*' precision the format pointer moves to V1 + 2, one past the
                            // '*'.
                            c.V0 = c.V1+2u;
                            c.A3 = m.ReadU32(c.S0);
                            c.S0 = c.S0+4u;
                            m.WriteU32(c.SP+68u, c.V0);
                        }
                    }
                    // Size modifier: the next character is consumed, and A1 becomes 1 for 'h', 2
                    // for 'l' and 3 for 'L'. Any other character sets A1 to 0, and L11 steps the
                    // pointer back so that character is read as the conversion.
                    L10: c.V0 = m.ReadU32(c.SP+68u);
                    c.V1 = 104u;
                    c.A0 = (uint)(sbyte)m.ReadU8(c.V0);
                    c.V0 = c.V0+1u;
                    if (c.A0 == c.V1)
                    {
                        m.WriteU32(c.SP+68u, c.V0);
                    }
                    else
                    {
                        m.WriteU32(c.SP+68u, c.V0);
                        // Splitting the test at 105 lets 'L' (76) be checked below it and 'l'
                        // (108) above it.
                        c.V0 = (uint)((int)c.A0 < 105 ? 1 : 0);
                        if (c.V0 == 0u)
                        {
                            c.V0 = 76u;
                        }
                        else
                        {
                            c.V0 = 76u;
                            if (c.A0 == c.V0)
                            {
                                c.A1 = 3u;
                                goto L12;
                            }
                            c.A1 = 3u;
                            goto L11;
                        }
                        c.V0 = 108u;
                        if (c.A0 == c.V0)
                        {
                            c.A1 = 2u;
                            goto L12;
                        }
                        c.A1 = 2u;
                        goto L11;
                    }
                    c.A1 = 1u;
                    goto L12;
                    L11: c.V0 = m.ReadU32(c.SP+68u);
                    c.A1 = 0u;
                    c.V0 = c.V0-1u;
                    m.WriteU32(c.SP+68u, c.V0);
                    // T2 becomes the conversion character. Subtracting 69 ('E') and comparing
                    // unsigned against 52 admits 'E' (69) through 'x' (120) to the second table.
                    L12: c.V0 = m.ReadU32(c.SP+68u);
                    c.T2 = (uint)(sbyte)m.ReadU8(c.V0);
                    c.V1 = (uint)m.ReadU8(c.V0);
                    c.V0 = c.V0+1u;
                    m.WriteU32(c.SP+68u, c.V0);
                    c.V1 = c.V1-69u;
                    c.V1 = c.V1 << 24;
                    c.V1 = (uint)((int)c.V1 >> 24);
                    c.V0 = (uint)(c.V1 < 52u ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        // A conversion character outside that range falls through to L32.
                        c.V0 = 2148073472u;
                    }
                    else
                    {
                        c.V0 = 2148073472u;
                        // The second table is indexed by (character - 69) and sits 4068 bytes past
                        // the same base as the flag table.
                        c.V0 = c.V0+4068u;
                        c.V1 = c.V1 << 2;
                        c.V1 = c.V1+c.V0;
                        c.A0 = m.ReadU32(c.V1);
                        switch (c.A0)
                        {
                            case 2148064052u: goto L13;
                            case 2148064280u: goto L19;
                            case 2148064320u: goto L20;
                            case 2148064364u: goto L21;
                            case 2148064400u: goto L22;
                            case 2148064436u: goto L23;
                            case 2148064456u: goto L25;
                            case 2148064468u: goto L26;
                            case 2148064484u: goto L28;
                            case 2148064512u: goto L29;
                            case 2148064560u: goto L32;
                        }
                        Dispatcher.Call(c, m, c.A0);
                        return;
                        // Integer fetch: T0:T1 receives a 64-bit value and A1 the high word
                        // carrying its sign. With 'h', a 16-bit value is sign-extended into A0/A1
                        // but masked to 16 bits in T0, with T1 zero. Every case except 'L'
                        // consumes 4 bytes of argument.
                        L13: c.V0 = 1u;
                        if (c.A1 == c.V0)
                        {
                            c.V0 = 3u;
                        }
                        else
                        {
                            c.V0 = 3u;
                            if (c.A1 != c.V0)
                                goto L15;
                            goto L14;
                        }
                        c.V0 = (uint)m.ReadU16(c.S0);
                        c.V0 = c.V0 << 16;
                        c.A0 = (uint)((int)c.V0 >> 16);
                        c.A1 = (uint)((int)c.V0 >> 31);
                        c.V1 = 0u;
                        c.V0 = 65535u;
                        c.S0 = c.S0+4u;
                        goto L16;
                        // 'L' reads two argument words as one 64-bit value, low word first, and
                        // consumes 8 bytes.
                        L14: c.A0 = m.ReadU32(c.S0);
                        c.A1 = m.ReadU32(c.S0+4u);
                        c.S0 = c.S0+8u;
                        c.T0 = c.A0;
                        c.T1 = c.A1;
                        goto L17;
                        // With no modifier or 'l', one 32-bit word is read. A1 becomes its sign (0
                        // or 0xFFFFFFFF) and T1 is masked to 0.
                        L15: c.V0 = m.ReadU32(c.S0);
                        c.S0 = c.S0+4u;
                        c.A0 = c.V0;
                        c.A1 = (uint)((int)c.V0 >> 31);
                        c.V0 = 4294967295u;
                        c.V1 = 0u;
                        L16: c.T0 = c.A0 & c.V0;
                        c.T1 = c.A1 & c.V1;
                        // A negative value is negated only for 'd', 'i' and 't' (100, 105, 116),
                        // and T3 is set to '-' (45). Other conversions keep the raw bits in T0:T1
                        // with T3 left at 0.
                        L17: if ((int)c.A1 >= 0)
                        {
                            c.T3 = 0u;
                        }
                        else
                        {
                            c.T3 = 0u;
                            c.V0 = 100u;
                            if (c.T2 == c.V0)
                            {
                                c.V0 = 105u;
                            }
                            else
                            {
                                c.V0 = 105u;
                                if (c.T2 == c.V0)
                                {
                                    c.V0 = 116u;
                                }
                                else
                                {
                                    c.V0 = 116u;
                                    if (c.T2 != c.V0)
                                    {
                                        c.V0 = c.T2-88u;
                                        goto L18;
                                    }
                                    c.V0 = c.T2-88u;
                                }
                            }
                            // 64-bit negate: the low word is negated, and the high word is negated
                            // less a borrow when the low word is nonzero. Example: 'h' with 0xFFFE
                            // gives A0 = 0xFFFFFFFE and A1 = 0xFFFFFFFF, so T0 = 2 and T1 = 1 - 1
                            // = 0.
                            c.T0 = 0u-c.A0;
                            c.T1 = 0u-c.A1;
                            c.V0 = (uint)(0u < c.T0 ? 1 : 0);
                            c.T1 = c.T1-c.V0;
                            c.T3 = 45u;
                        }
                        // The third table is indexed by (character - 88, 'X') and covers 'X'
                        // through 'x' (120). Characters outside it reach L23 and output nothing.
                        c.V0 = c.T2-88u;
                        L18: c.V0 = c.V0 << 24;
                        c.A0 = (uint)((int)c.V0 >> 24);
                        c.V1 = (uint)(c.A0 < 33u ? 1 : 0);
                        if (c.V1 == 0u)
                        {
                            c.V0 = 2148073472u;
                            goto L23;
                        }
                        c.V0 = 2148073472u;
                        c.V0 = c.V0+4276u;
                        c.V1 = c.A0 << 2;
                        c.V1 = c.V1+c.V0;
                        c.A0 = m.ReadU32(c.V1);
                        switch (c.A0)
                        {
                            case 2148064280u: goto L19;
                            case 2148064320u: goto L20;
                            case 2148064364u: goto L21;
                            case 2148064400u: goto L22;
                            case 2148064436u: goto L23;
                        }
                        Dispatcher.Call(c, m, c.A0);
                        return;
                        // L19 and L20 call the same helper. A0–A2 carry the callback, flags and
                        // width, A3 still holds the precision, and the stack carries the value as
                        // two words, the sign character, and a last word of 0 here or 1 at L20.
                        L19: c.A0 = c.S5;
                        c.A1 = c.S1;
                        c.A2 = c.S2;
                        m.WriteU32(c.SP+16u, c.T0);
                        m.WriteU32(c.SP+20u, c.T1);
                        m.WriteU32(c.SP+24u, c.T3);
                        m.WriteU32(c.SP+28u, 0u);
                        c.RA = 2148064312u;
                        Dispatcher.Call(c, m, 2148062608u);
                        goto L24;
                        L20: c.A0 = c.S5;
                        c.A1 = c.S1;
                        c.A2 = c.S2;
                        c.V0 = 1u;
                        m.WriteU32(c.SP+16u, c.T0);
                        m.WriteU32(c.SP+20u, c.T1);
                        m.WriteU32(c.SP+24u, c.T3);
                        m.WriteU32(c.SP+28u, c.V0);
                        c.RA = 2148064356u;
                        Dispatcher.Call(c, m, 2148062608u);
                        goto L24;
                        // L21 calls a second helper with the same arguments minus the last stack
                        // word.
                        L21: c.A0 = c.S5;
                        c.A1 = c.S1;
                        c.A2 = c.S2;
                        m.WriteU32(c.SP+16u, c.T0);
                        m.WriteU32(c.SP+20u, c.T1);
                        m.WriteU32(c.SP+24u, c.T3);
                        c.RA = 2148064392u;
                        Dispatcher.Call(c, m, 2148062948u);
                        goto L24;
                        L22: c.A0 = c.S5;
                        c.A1 = c.S1;
                        c.A2 = c.S2;
                        m.WriteU32(c.SP+16u, c.T0);
                        m.WriteU32(c.SP+20u, c.T1);
                        // L22 calls a third helper and passes the conversion character T2 where
                        // the others pass the sign character.
                        m.WriteU32(c.SP+24u, c.T2);
                        c.RA = 2148064428u;
                        Dispatcher.Call(c, m, 2148063140u);
                        goto L24;
                        // Each helper's V0 is added to the count, and L23 contributes 0. A
                        // negative V0 ends the call with -1.
                        L23: c.V0 = 0u;
                        L24: if ((int)c.V0 < 0)
                        {
                            c.S4 = c.S4+c.V0;
                            goto L30;
                        }
                        c.S4 = c.S4+c.V0;
                        goto L33;
                        // Consumes an argument without output: 8 bytes when the modifier is 'l' or
                        // 'L' (A1 >= 2), otherwise 4. L26 is also a direct table target that skips
                        // 4.
                        L25: c.V0 = (uint)((int)c.A1 < 2 ? 1 : 0);
                        if (c.V0 == 0u)
                        {
                            c.V0 = (uint)((int)c.A1 < 3 ? 1 : 0);
                            goto L27;
                        }
                        c.V0 = (uint)((int)c.A1 < 3 ? 1 : 0);
                        L26: c.S0 = c.S0+4u;
                        goto L33;
                        L27: c.S0 = c.S0+8u;
                        goto L33;
                        // Character conversion: the first byte of the argument slot,
                        // sign-extended, goes to the output routine. A negative result ends the
                        // call with -1, otherwise the count rises by one. The slot is consumed
                        // either way.
                        L28: c.A0 = (uint)(sbyte)m.ReadU8(c.S0);
                        c.RA = 2148064496u;
                        Dispatcher.Call(c, m, c.S5);
                        if ((int)c.V0 < 0)
                        {
                            c.S0 = c.S0+4u;
                            goto L30;
                        }
                        c.S0 = c.S0+4u;
                        c.S4 = c.S4+1u;
                        goto L33;
                        // Calls a helper with callback, flags, width and precision in A0–A3 and
                        // the next argument word on the stack. A non-negative result is added to
                        // the count.
                        L29: c.A0 = c.S5;
                        c.A1 = c.S1;
                        c.V0 = m.ReadU32(c.S0);
                        c.A2 = c.S2;
                        m.WriteU32(c.SP+16u, c.V0);
                        c.RA = 2148064536u;
                        Dispatcher.Call(c, m, 2148061668u);
                        if ((int)c.V0 >= 0)
                        {
                            c.S0 = c.S0+4u;
                            goto L31;
                        }
                        c.S0 = c.S0+4u;
                        L30: c.V0 = 4294967295u;
                        goto L34;
                        L31: c.S4 = c.S4+c.V0;
                        goto L33;
                    }
                    // An unrecognized conversion rewinds the format pointer to just after the '%'.
                    // The spec's characters are then read as ordinary text, and the '%' itself is
                    // not output.
                    L32: m.WriteU32(c.SP+68u, c.S3);
                    // Loop tail: the next character is read into T2 and a zero byte ends the loop.
                    // Otherwise the pointer is stored past the character and interrupts are polled
                    // before the next pass.
                    L33: c.V0 = m.ReadU32(c.SP+68u);
                    c.T2 = (uint)(sbyte)m.ReadU8(c.V0);
                    c.V0 = c.V0+1u;
                    if (c.T2 == 0u)
                        break;
                    m.WriteU32(c.SP+68u, c.V0);
                    Irq.Poll(c, m);
                }
                m.WriteU32(c.SP+68u, c.V0);
            }
            // Success returns the count. Error paths jump to L34 with V0 already set to -1.
            c.V0 = c.S4;
            // Restores the saved registers and pops the 64-byte frame.
            L34: c.RA = m.ReadU32(c.SP+56u);
            c.S5 = m.ReadU32(c.SP+52u);
            c.S4 = m.ReadU32(c.SP+48u);
            c.S3 = m.ReadU32(c.SP+44u);
            c.S2 = m.ReadU32(c.SP+40u);
            c.S1 = m.ReadU32(c.SP+36u);
            c.S0 = m.ReadU32(c.SP+32u);
            c.SP = c.SP+64u;
        }

        /// <summary>
        /// Re-entry for the flag case that ORs bit 1 into S1. It acts on the CpuContext left by
        /// gt2_unknown_task14_00, polls interrupts, then hands control to 2148063588 through the
        /// dispatcher.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8008D9B8(CpuContext c, IMemory m)
        {
            c.S1 = c.S1|1u;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148063588u);
        }

        /// <summary>
        /// Same re-entry pattern for flag bit 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8008D9C0(CpuContext c, IMemory m)
        {
            c.S1 = c.S1|2u;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148063588u);
        }

        /// <summary>
        /// Same re-entry pattern for flag bit 4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8008D9C8(CpuContext c, IMemory m)
        {
            c.S1 = c.S1|4u;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148063588u);
        }

        /// <summary>
        /// Same re-entry pattern for flag bit 8.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8008D9D0(CpuContext c, IMemory m)
        {
            c.S1 = c.S1|8u;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148063588u);
        }

        /// <summary>
        /// Same re-entry pattern for flag bit 16.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8008D9D8(CpuContext c, IMemory m)
        {
            c.S1 = c.S1|16u;
            Irq.Poll(c, m);
            Dispatcher.Call(c, m, 2148063588u);
        }

        /// <summary>
        /// Re-entry at the integer-fetch case (L13 of gt2_unknown_task14_00). It repeats the fetch,
        /// sign handling, third-table dispatch and count update, relying on S0, S1, S2, S4, S5, A1,
        /// T2, A3 and the 64-byte frame that method set up.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8008DB34(CpuContext c, IMemory m)
        {
            c.V0 = 1u;
            if (c.A1 == c.V0)
            {
                c.V0 = 3u;
            }
            else
            {
                c.V0 = 3u;
                if (c.A1 != c.V0)
                    goto L1;
                goto L0;
            }
            c.V0 = (uint)m.ReadU16(c.S0);
            c.V0 = c.V0 << 16;
            c.A0 = (uint)((int)c.V0 >> 16);
            c.A1 = (uint)((int)c.V0 >> 31);
            c.V1 = 0u;
            c.V0 = 65535u;
            c.S0 = c.S0+4u;
            goto L2;
            L0: c.A0 = m.ReadU32(c.S0);
            c.A1 = m.ReadU32(c.S0+4u);
            c.S0 = c.S0+8u;
            c.T0 = c.A0;
            c.T1 = c.A1;
            goto L3;
            L1: c.V0 = m.ReadU32(c.S0);
            c.S0 = c.S0+4u;
            c.A0 = c.V0;
            c.A1 = (uint)((int)c.V0 >> 31);
            c.V0 = 4294967295u;
            c.V1 = 0u;
            L2: c.T0 = c.A0 & c.V0;
            c.T1 = c.A1 & c.V1;
            L3: if ((int)c.A1 >= 0)
            {
                c.T3 = 0u;
            }
            else
            {
                c.T3 = 0u;
                c.V0 = 100u;
                if (c.T2 == c.V0)
                {
                    c.V0 = 105u;
                }
                else
                {
                    c.V0 = 105u;
                    if (c.T2 == c.V0)
                    {
                        c.V0 = 116u;
                    }
                    else
                    {
                        c.V0 = 116u;
                        if (c.T2 != c.V0)
                        {
                            c.V0 = c.T2-88u;
                            goto L4;
                        }
                        c.V0 = c.T2-88u;
                    }
                }
                // Same 64-bit negate as in the main method. The magnitude goes to T0:T1 and '-' to
                // T3.
                c.T0 = 0u-c.A0;
                c.T1 = 0u-c.A1;
                c.V0 = (uint)(0u < c.T0 ? 1 : 0);
                c.T1 = c.T1-c.V0;
                c.T3 = 45u;
            }
            c.V0 = c.T2-88u;
            L4: c.V0 = c.V0 << 24;
            c.A0 = (uint)((int)c.V0 >> 24);
            c.V1 = (uint)(c.A0 < 33u ? 1 : 0);
            if (c.V1 == 0u)
            {
                c.V0 = 2148073472u;
            }
            else
            {
                c.V0 = 2148073472u;
                c.V0 = c.V0+4276u;
                c.V1 = c.A0 << 2;
                c.V1 = c.V1+c.V0;
                c.A0 = m.ReadU32(c.V1);
                switch (c.A0)
                {
                    case 2148064280u: goto L5;
                    case 2148064320u: goto L6;
                    case 2148064364u: goto L7;
                    case 2148064400u: goto L8;
                    case 2148064436u: goto L9;
                }
                // Unlisted table targets are dispatched and this method returns at once.
                Dispatcher.Call(c, m, c.A0);
                return;
                L5: c.A0 = c.S5;
                c.A1 = c.S1;
                c.A2 = c.S2;
                m.WriteU32(c.SP+16u, c.T0);
                m.WriteU32(c.SP+20u, c.T1);
                m.WriteU32(c.SP+24u, c.T3);
                m.WriteU32(c.SP+28u, 0u);
                c.RA = 2148064312u;
                Dispatcher.Call(c, m, 2148062608u);
                goto L10;
                L6: c.A0 = c.S5;
                c.A1 = c.S1;
                c.A2 = c.S2;
                c.V0 = 1u;
                m.WriteU32(c.SP+16u, c.T0);
                m.WriteU32(c.SP+20u, c.T1);
                m.WriteU32(c.SP+24u, c.T3);
                m.WriteU32(c.SP+28u, c.V0);
                c.RA = 2148064356u;
                Dispatcher.Call(c, m, 2148062608u);
                goto L10;
                L7: c.A0 = c.S5;
                c.A1 = c.S1;
                c.A2 = c.S2;
                m.WriteU32(c.SP+16u, c.T0);
                m.WriteU32(c.SP+20u, c.T1);
                m.WriteU32(c.SP+24u, c.T3);
                c.RA = 2148064392u;
                Dispatcher.Call(c, m, 2148062948u);
                goto L10;
                L8: c.A0 = c.S5;
                c.A1 = c.S1;
                c.A2 = c.S2;
                m.WriteU32(c.SP+16u, c.T0);
                m.WriteU32(c.SP+20u, c.T1);
                m.WriteU32(c.SP+24u, c.T2);
                c.RA = 2148064428u;
                Dispatcher.Call(c, m, 2148063140u);
                goto L10;
            }
            L9: c.V0 = 0u;
            // A negative helper result adds into S4, then returns -1 after restoring the frame.
            L10: if ((int)c.V0 < 0)
            {
                c.S4 = c.S4+c.V0;
            }
            else
            {
                c.S4 = c.S4+c.V0;
                goto L11;
            }
            c.V0 = 4294967295u;
            goto L12;
            // Instead of looping here, a nonzero next character stores the advanced pointer, polls
            // interrupts and hands control to 2148063508 through the dispatcher. A zero byte
            // returns the count and tears down the frame built by gt2_unknown_task14_00.
            L11: c.V0 = m.ReadU32(c.SP+68u);
            c.T2 = (uint)(sbyte)m.ReadU8(c.V0);
            c.V0 = c.V0+1u;
            if (c.T2 != 0u)
            {
                m.WriteU32(c.SP+68u, c.V0);
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 2148063508u);
                return;
            }
            m.WriteU32(c.SP+68u, c.V0);
            c.V0 = c.S4;
            L12: c.RA = m.ReadU32(c.SP+56u);
            c.S5 = m.ReadU32(c.SP+52u);
            c.S4 = m.ReadU32(c.SP+48u);
            c.S3 = m.ReadU32(c.SP+44u);
            c.S2 = m.ReadU32(c.SP+40u);
            c.S1 = m.ReadU32(c.SP+36u);
            c.S0 = m.ReadU32(c.SP+32u);
            c.SP = c.SP+64u;
        }

        /// <summary>
        /// Re-entry at the L19 call. It invokes that helper with a last stack word of 0, adds the
        /// result to S4, then continues through the dispatcher or finishes in the same way as
        /// entry_8008DB34.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8008DC18(CpuContext c, IMemory m)
        {
            c.A0 = c.S5;
            c.A1 = c.S1;
            c.A2 = c.S2;
            m.WriteU32(c.SP+16u, c.T0);
            m.WriteU32(c.SP+20u, c.T1);
            m.WriteU32(c.SP+24u, c.T3);
            m.WriteU32(c.SP+28u, 0u);
            c.RA = 2148064312u;
            Dispatcher.Call(c, m, 2148062608u);
            if ((int)c.V0 < 0)
            {
                c.S4 = c.S4+c.V0;
            }
            else
            {
                c.S4 = c.S4+c.V0;
                goto L0;
            }
            c.V0 = 4294967295u;
            goto L1;
            L0: c.V0 = m.ReadU32(c.SP+68u);
            c.T2 = (uint)(sbyte)m.ReadU8(c.V0);
            c.V0 = c.V0+1u;
            if (c.T2 != 0u)
            {
                m.WriteU32(c.SP+68u, c.V0);
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 2148063508u);
                return;
            }
            m.WriteU32(c.SP+68u, c.V0);
            c.V0 = c.S4;
            L1: c.RA = m.ReadU32(c.SP+56u);
            c.S5 = m.ReadU32(c.SP+52u);
            c.S4 = m.ReadU32(c.SP+48u);
            c.S3 = m.ReadU32(c.SP+44u);
            c.S2 = m.ReadU32(c.SP+40u);
            c.S1 = m.ReadU32(c.SP+36u);
            c.S0 = m.ReadU32(c.SP+32u);
            c.SP = c.SP+64u;
        }

        /// <summary>
        /// Same as entry_8008DC18, but with 1 in the last stack word, matching L20.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8008DC40(CpuContext c, IMemory m)
        {
            c.A0 = c.S5;
            c.A1 = c.S1;
            c.A2 = c.S2;
            c.V0 = 1u;
            m.WriteU32(c.SP+16u, c.T0);
            m.WriteU32(c.SP+20u, c.T1);
            m.WriteU32(c.SP+24u, c.T3);
            m.WriteU32(c.SP+28u, c.V0);
            c.RA = 2148064356u;
            Dispatcher.Call(c, m, 2148062608u);
            if ((int)c.V0 < 0)
            {
                c.S4 = c.S4+c.V0;
            }
            else
            {
                c.S4 = c.S4+c.V0;
                goto L0;
            }
            c.V0 = 4294967295u;
            goto L1;
            L0: c.V0 = m.ReadU32(c.SP+68u);
            c.T2 = (uint)(sbyte)m.ReadU8(c.V0);
            c.V0 = c.V0+1u;
            if (c.T2 != 0u)
            {
                m.WriteU32(c.SP+68u, c.V0);
                Irq.Poll(c, m);
                Dispatcher.Call(c, m, 2148063508u);
                return;
            }
            m.WriteU32(c.SP+68u, c.V0);
            c.V0 = c.S4;
            L1: c.RA = m.ReadU32(c.SP+56u);
            c.S5 = m.ReadU32(c.SP+52u);
            c.S4 = m.ReadU32(c.SP+48u);
            c.S3 = m.ReadU32(c.SP+44u);
            c.S2 = m.ReadU32(c.SP+40u);
            c.S1 = m.ReadU32(c.SP+36u);
            c.S0 = m.ReadU32(c.SP+32u);
            c.SP = c.SP+64u;
        }
    }
}
