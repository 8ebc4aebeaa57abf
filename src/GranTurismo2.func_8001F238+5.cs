/*
 * Five routines work on one shared register context and one memory, taking arguments in A0 to A3
 * and in stack slots from SP+16 upward, and returning results in V0. func_8001F6B0 and
 * func_8001F710 look up an entry in a 100-entry halfword table, build a record address from it and
 * call func_8001F528 by address. func_8001F528 picks one of nine handlers by its first argument,
 * and one of those handlers calls func_8001F238 by address. func_8001F238 fills fields of the
 * object passed as its ninth argument and then makes a chain of calls with derived positions and a
 * stack buffer. func_8001F770 calls a single routine five times with different offsets, and
 * func_8001F8E8 prepares an object in one of two modes; the second mode ends by resetting the
 * halfword table that the first two routines read.
 */
namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Takes ten arguments. A0 is stored in the ninth argument's object and passed to later calls,
    /// A1 is the base of 164-byte records, A2 picks one of them, and A3 points at a record whose
    /// byte at +2 and halfword at +4 are read. Arguments five to ten are the caller's SP+16 to
    /// SP+36, which sit at SP+168 to SP+188 once the 152-byte frame is made.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001F238(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        c.SP = c.SP - 152u;
        m.WriteU32(c.SP + 124u, c.S3);
        // The stack arguments go into registers: the ninth into S3, the sixth into T0, the fifth
        // into S7, the seventh into S0, the eighth into S1 and the tenth into S6.
        c.S3 = m.ReadU32(c.SP + 184u);
        c.T0 = m.ReadU32(c.SP + 172u);
        m.WriteU32(c.SP + 140u, c.S7);
        c.S7 = m.ReadU32(c.SP + 168u);
        m.WriteU32(c.SP + 112u, c.S0);
        c.S0 = m.ReadU32(c.SP + 176u);
        m.WriteU32(c.SP + 116u, c.S1);
        c.S1 = m.ReadU32(c.SP + 180u);
        m.WriteU32(c.SP + 144u, c.FP);
        c.FP = c.A0;
        m.WriteU32(c.SP + 128u, c.S4);
        c.S4 = c.A2;
        // A1 and A3 are kept in the caller's argument slots at SP+156 and SP+164 because later
        // calls overwrite them and they are reloaded afterwards.
        m.WriteU32(c.SP + 156u, c.A1);
        c.A1 = 2148663296u;
        m.WriteU32(c.SP + 136u, c.S6);
        c.S6 = m.ReadU32(c.SP + 188u);
        c.A1 = c.A1 + 14352u;
        m.WriteU32(c.SP + 148u, c.RA);
        m.WriteU32(c.SP + 132u, c.S5);
        m.WriteU32(c.SP + 120u, c.S2);
        m.WriteU32(c.SP + 164u, c.A3);
        c.A0 = c.S3;
        // S5 is the sixth argument plus 8. It is passed as A3 to three later calls.
        c.S5 = c.T0 + 8u;
        c.RA = 2147611296u;

        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147998336u);

        // The mask is 0xFF9FFFFF, so it clears bits 21 and 22 of the word at S3+12. The OR with
        // 0x200000 then sets bit 21, so those two bits always end as 01.
        c.V1 = 4288610304u;
        c.V1 = c.V1 | 65535u;
        c.V0 = m.ReadU32(c.S3 + 12u);
        c.S2 = c.S0;
        // The first argument is written to offset 16 of the ninth argument's object after the
        // first call returns.
        m.WriteU32(c.S3 + 16u, c.FP);
        c.V0 = c.V0 & c.V1;
        c.V1 = 2097152u;
        c.V0 = c.V0 | c.V1;
        // The eighth argument decides how the seventh is adjusted. When it is non-negative it acts
        // as a multiplier with a 7-bit arithmetic shift, so 128 means unchanged and 200 * 64 >> 7
        // = 100. When it is negative it is added to the seventh plus 128, so 100 + 128 - 50 = 178.
        if ((int)c.S1 >= 0)
        {
            m.WriteU32(c.S3 + 12u, c.V0);
            // The full 64-bit product fills LO and HI; only the low word is used.
            long scaled = (long)(int)c.S2 * (long)(int)c.S1;
            c.LO = (uint)scaled;
            c.HI = (uint)(scaled >> 32);
            c.T0 = c.LO;
            c.S2 = (uint)((int)c.T0 >> 7);
        }
        else
        {
            m.WriteU32(c.S3 + 12u, c.V0);
            c.V0 = c.S2 + 128u;
            c.S2 = c.V0 + c.S1;
        }
        // Results of 256 or more are clamped to 255. Negative results are not changed, so S2 can
        // go into the steps below as a negative value.
        c.V0 = (uint)((int)c.S2 < 256 ? 1 : 0);
        if (c.V0 == 0u)
        {
            c.S2 = 255u;
        }
        // When the tenth argument is zero, S2 is halved toward zero: adding the sign bit before
        // the arithmetic shift turns -5 into -2. V0 gets the same upper half in both branches.
        if (c.S6 != 0u)
        {
            c.V0 = 1431633920u;
        }
        else
        {
            c.V0 = 1431633920u;
            c.V0 = c.S2 >> 31;
            c.V0 = c.S2 + c.V0;
            c.S2 = (uint)((int)c.V0 >> 1);
            c.V0 = 1431633920u;
        }
        // 0x55555556 is the multiply-high constant for division by 3. HI of the product minus the
        // sign word gives S2 / 3 truncated; for 255 the HI is 85.
        c.V0 = c.V0 | 21846u;
        long third = (long)(int)c.S2 * (long)(int)c.V0;
        c.LO = (uint)third;
        c.HI = (uint)(third >> 32);
        // V1 is 0 or -1 depending on the sign. Subtracting it before the shift halves toward zero,
        // and the half is then copied into bytes 0 and 1.
        c.V1 = (uint)((int)c.S2 >> 31);
        c.V0 = c.S2 - c.V1;
        c.V0 = (uint)((int)c.V0 >> 1);
        c.A0 = c.V0 << 8;
        c.V0 = c.V0 | c.A0;
        // S0 = S4 * 164, built as ((S4*5)*8 + S4)*4. With the +4 and the later +140, the word read
        // is at A1 + 164*A2 + 144.
        c.S0 = c.S4 << 2;
        c.S0 = c.S0 + c.S4;
        c.S0 = c.S0 << 3;
        c.S0 = c.S0 + c.S4;
        c.S0 = c.S0 << 2;
        c.T0 = c.HI;
        c.V1 = c.T0 - c.V1;
        c.V1 = c.V1 << 16;
        c.V0 = c.V0 | c.V1;
        // The stored word has 0x02 in the top byte, the third in byte 2 and the half in bytes 1
        // and 0. For S2 = 255 and a nonzero tenth argument it is 0x02557F7F.
        c.V1 = 33554432u;
        c.V0 = c.V0 | c.V1;
        m.WriteU32(c.S3 + 20u, c.V0);
        c.T0 = m.ReadU32(c.SP + 156u);
        c.S0 = c.S0 + 4u;
        c.S0 = c.T0 + c.S0;
        c.A0 = m.ReadU32(c.S0 + 140u);
        // From here S1 holds the constant 1, which several calls take as A2 or in their first
        // stack slot.
        c.S1 = 1u;
        c.RA = 2147611500u;

        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147879656u);

        c.A0 = c.S3;
        c.A1 = c.V0;
        // A1 is the previous call's result, A2 is the fifth argument minus 100, and A3 is the
        // sixth argument plus 8.
        c.A2 = c.S7 - 100u;
        c.A3 = c.S5;
        m.WriteU32(c.SP + 16u, c.S1);
        c.RA = 2147611524u;

        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147921040u);

        c.T0 = m.ReadU32(c.SP + 172u);
        c.V0 = c.S7 - 116u;
        // Four halfwords at SP+32 are built: the fifth argument minus 116, the sixth minus 8, 9
        // and 16. With the next call's result stored at SP+40, they form the block whose address
        // goes as A1 to the call after it, along with S2.
        m.WriteU16(c.SP + 32u, (ushort)c.V0);
        c.V0 = c.T0 - 8u;
        m.WriteU16(c.SP + 34u, (ushort)c.V0);
        c.V0 = 9u;
        m.WriteU16(c.SP + 36u, (ushort)c.V0);
        c.V0 = 16u;
        m.WriteU16(c.SP + 38u, (ushort)c.V0);
        c.A0 = m.ReadU32(c.S0 + 140u);
        c.A1 = m.ReadU32(c.S0 + 4u);
        c.RA = 2147611576u;

        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147880232u);

        c.A0 = c.FP;
        c.A1 = c.SP + 32u;
        c.A2 = c.S2;
        m.WriteU32(c.SP + 40u, c.V0);
        c.RA = 2147611596u;

        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147924744u);

        // The fourth argument's signed halfword h at +4 is scaled. Shifts give 31h, 124h, 125h and
        // then 1000h, and the multiply-high by 0x2050C9F9 with a 7-bit shift and sign correction
        // divides by 1014; h = 507 gives 500.
        c.T0 = m.ReadU32(c.SP + 164u);
        c.V1 = 542113792u;
        c.V0 = (uint)(short)m.ReadU16(c.T0 + 4u);
        c.V1 = c.V1 | 51705u;
        c.A2 = c.V0 << 5;
        c.A2 = c.A2 - c.V0;
        c.A2 = c.A2 << 2;
        c.A2 = c.A2 + c.V0;
        c.A2 = c.A2 << 3;
        long quotient = (long)(int)c.A2 * (long)(int)c.V1;
        c.LO = (uint)quotient;
        c.HI = (uint)(quotient >> 32);
        // S0 points at a buffer at SP+48, which the next call fills using a fixed address and the
        // scaled value. The following three calls take this buffer as A1.
        c.S0 = c.SP + 48u;
        c.A0 = c.S0;
        c.A1 = 2148532224u;
        c.A1 = c.A1 - 31330u;
        c.A2 = (uint)((int)c.A2 >> 31);
        c.T0 = c.HI;
        c.V0 = (uint)((int)c.T0 >> 7);
        c.A2 = c.V0 - c.A2;
        c.RA = 2147611672u;

        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148060980u);

        c.A0 = c.S3;
        c.A1 = c.S0;
        c.A2 = c.S1;
        c.A3 = 0u;
        c.RA = 2147611692u;

        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147921988u);

        c.A0 = c.S3;
        c.A1 = c.S0;
        // The previous call's result minus 100 is subtracted from the fifth argument, so A2 =
        // fifth + 100 - V0.
        c.V0 = c.V0 - 100u;
        c.A2 = c.S7 - c.V0;
        c.A3 = c.S5;
        // The callee's fifth to seventh arguments on the stack are 1, 0xFFFFFFFD (-3) and 0.
        c.V0 = 4294967293u;
        m.WriteU32(c.SP + 16u, c.S1);
        m.WriteU32(c.SP + 20u, c.V0);
        m.WriteU32(c.SP + 24u, 0u);
        c.RA = 2147611732u;

        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147921728u);

        c.A0 = c.S3;
        c.A2 = c.S7 + 110u;
        c.T0 = m.ReadU32(c.SP + 164u);
        // A1 is read from a table of 4-byte words, indexed by the signed byte at offset 2 of the
        // fourth argument's record. A2 is the fifth argument plus 110.
        c.V0 = 2147811328u;
        c.V1 = (uint)(sbyte)m.ReadU8(c.T0 + 2u);
        c.V0 = c.V0 - 848u;
        m.WriteU32(c.SP + 16u, c.S1);
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.V0;
        c.A1 = m.ReadU32(c.V1);
        c.A3 = c.S5;
        c.RA = 2147611780u;

        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147921332u);

        c.A0 = c.FP;
        // The low byte of S2 is repeated into bytes 0, 1 and 2; for S2 = 0x40, A1 is 0x404040.
        c.A1 = c.S2 << 8;
        c.A1 = c.S2 | c.A1;
        c.V0 = c.S2 << 16;
        c.A1 = c.A1 | c.V0;
        c.RA = 2147611804u;

        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148013176u);

        // The halfwords at base+21972 and base+21974 are each sign-extended and halved by the <<16
        // then arithmetic >>17 pair, so 0xFFFE gives -1 and 100 gives 50.
        c.A1 = 2147745792u;
        c.A0 = (uint)m.ReadU16(c.A1 + 21972u);
        c.A1 = c.A1 + 21972u;
        c.V1 = (uint)m.ReadU16(c.A1 + 2u);
        c.T0 = m.ReadU32(c.SP + 172u);
        c.A0 = c.A0 << 16;
        c.A0 = (uint)((int)c.A0 >> 17);
        // At the address returned by the last call, the code stores the fifth argument minus the
        // first half, added to the sixth argument minus the second half shifted into the high
        // halfword.
        c.A0 = c.S7 - c.A0;
        c.V1 = c.V1 << 16;
        c.V1 = (uint)((int)c.V1 >> 17);
        c.V1 = c.T0 - c.V1;
        c.V1 = c.V1 << 16;
        c.A0 = c.A0 + c.V1;
        m.WriteU32(c.V0, c.A0);
        // The words at base+21968 and base+21972 are copied to V0+4 and V0+8, and the halfword at
        // base+21976 becomes A1 for the final call on the first argument.
        c.V1 = m.ReadU32(c.A1 - 4u);
        c.A1 = c.A1 - 4u;
        m.WriteU32(c.V0 + 4u, c.V1);
        c.V1 = m.ReadU32(c.A1 + 4u);
        m.WriteU32(c.V0 + 8u, c.V1);
        c.A1 = (uint)m.ReadU16(c.A1 + 8u);
        c.A0 = c.FP;
        c.RA = 2147611896u;

        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147998276u);

        c.RA = m.ReadU32(c.SP + 148u);
        c.FP = m.ReadU32(c.SP + 144u);
        c.S7 = m.ReadU32(c.SP + 140u);
        c.S6 = m.ReadU32(c.SP + 136u);
        c.S5 = m.ReadU32(c.SP + 132u);
        c.S4 = m.ReadU32(c.SP + 128u);
        c.S3 = m.ReadU32(c.SP + 124u);
        c.S2 = m.ReadU32(c.SP + 120u);
        c.S1 = m.ReadU32(c.SP + 116u);
        c.S0 = m.ReadU32(c.SP + 112u);
        c.SP = c.SP + 152u;
    }
    /// <summary>
    /// Dispatches on A0 through a nine-entry table of code addresses and returns 0 or 1 in V0. A1
    /// points at a structure whose first word leads, through +44 and +452, to an object; that
    /// object receives A1's word at +4 plus 4 at its offset 16 and is passed to the first call. A2
    /// is compared with a halfword, and A3 and the stack arguments at SP+96 and SP+100 are passed
    /// on to func_8001F238.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001F528(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        c.SP = c.SP - 80u;
        m.WriteU32(c.SP + 56u, c.S4);
        c.S4 = c.A0;
        m.WriteU32(c.SP + 48u, c.S2);
        c.S2 = c.A1;
        m.WriteU32(c.SP + 64u, c.S6);
        c.S6 = c.A2;
        m.WriteU32(c.SP + 72u, c.FP);
        c.FP = c.A3;
        m.WriteU32(c.SP + 52u, c.S3);
        c.S3 = 0u;
        m.WriteU32(c.SP + 76u, c.RA);
        m.WriteU32(c.SP + 68u, c.S7);
        m.WriteU32(c.SP + 60u, c.S5);
        m.WriteU32(c.SP + 44u, c.S1);
        m.WriteU32(c.SP + 40u, c.S0);
        c.S0 = m.ReadU32(c.S2);
        c.A1 = 2148663296u;
        c.V0 = m.ReadU32(c.S0 + 44u);
        c.A1 = c.A1 + 14352u;
        c.S1 = m.ReadU32(c.V0 + 452u);
        c.V0 = m.ReadU32(c.S2 + 4u);
        c.S5 = c.V0 + 4u;
        m.WriteU32(c.S1 + 16u, c.S5);
        c.S7 = m.ReadU32(c.SP + 96u);
        c.A0 = c.S1;
        c.RA = 2147612056u;

        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147998336u);

        // S3 was zeroed, so selectors of 9 or more skip the table and return 0. The compare is
        // unsigned, so negative selectors are sent there as well.
        c.V0 = (uint)(c.S4 < 9u ? 1 : 0);
        if (c.V0 == 0u)
        {
            c.V0 = 2147614720u;
        }
        else
        {
            c.V0 = 2147614720u;
            c.V0 = c.V0 + 29540u;
            // Each entry is 4 bytes at table + 4*selector. Three known entries are handled inline;
            // any other entry is dispatched, and this method returns straight after it.
            c.V1 = c.S4 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = m.ReadU32(c.V1);
            uint target = c.V0;
            if (target == 2147612096u)
            {
                // This case divides the halfword at +36, times 128, by the halfword at +20; 50 and
                // 32 give 6400 / 32 = 200. The pair 0x80000000 / -1 sets LO to 0x80000000 instead
                // of throwing, and a zero divisor leaves LO as it was.
                c.V0 = (uint)(short)m.ReadU16(c.S0 + 36u);
                c.V1 = (uint)(short)m.ReadU16(c.S0 + 20u);
                c.A0 = (uint)(short)m.ReadU16(c.S0 + 6u);
                c.V0 = c.V0 << 7;
                if (c.V1 != 0u)
                {
                    if (c.V0 == 2147483648u && c.V1 == uint.MaxValue)
                    {
                        c.LO = 2147483648u;
                        c.HI = 0u;
                    }
                    else
                    {
                        c.LO = (uint)((int)c.V0 / (int)c.V1);
                        c.HI = (uint)((int)c.V0 % (int)c.V1);
                    }
                }
                c.A1 = c.LO;
                // When A2 equals the halfword at +6, the quotient is replaced by the negated
                // result of a call made on the same structure.
                if (c.S6 == c.A0)
                {
                    c.A0 = c.S0;
                    c.RA = 2147612136u;

                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147929956u);

                    c.A1 = 0u - c.V0;
                }
                c.V0 = c.S3;
                // A zero value returns 0 with nothing more done. Otherwise the halfword v at +38
                // is tested: ~v >> 31 is 1 for v >= 0, and the compare adds v < -1, so only v ==
                // -1 skips the call.
                if (c.A1 != 0u)
                {
                    c.V1 = (uint)(short)m.ReadU16(c.S0 + 38u);
                    c.V0 = ~(0u | c.V1);
                    c.V0 = c.V0 >> 31;
                    c.V1 = (uint)((int)c.V1 < -1 ? 1 : 0);
                    c.V0 = c.V0 | c.V1;
                    if (c.V0 == 0u)
                    {
                        c.A0 = c.S5;
                    }
                    else
                    {
                        // The call goes to func_8001F238 by address. A0 is A1's word +4 plus 4, A1
                        // is the fourth argument, A2 is the sixth and A3 is the fifth. Stack
                        // arguments five to ten are the halfwords at +12, +14 and +16, the
                        // quotient (its sign selects the scaling there), the object from +452 and
                        // a flag.
                        c.A0 = c.S5;
                        c.V0 = (uint)(short)m.ReadU16(c.S2 + 12u);
                        c.A2 = m.ReadU32(c.SP + 100u);
                        m.WriteU32(c.SP + 16u, c.V0);
                        c.V0 = (uint)(short)m.ReadU16(c.S2 + 14u);
                        m.WriteU32(c.SP + 20u, c.V0);
                        c.V0 = (uint)(short)m.ReadU16(c.S2 + 16u);
                        c.A3 = c.S7;
                        m.WriteU32(c.SP + 28u, c.A1);
                        m.WriteU32(c.SP + 32u, c.S1);
                        m.WriteU32(c.SP + 24u, c.V0);
                        c.V0 = (uint)(sbyte)m.ReadU8(c.S2 + 20u);
                        c.A1 = c.FP;
                        // The byte is sign-extended, so the unsigned test 0 < V0 gives 1 for any
                        // nonzero byte, negative ones included.
                        c.V0 = (uint)(0u < c.V0 ? 1 : 0);
                        m.WriteU32(c.SP + 36u, c.V0);
                        c.RA = 2147612244u;

                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147611192u);
                    }
                }
            }
            else if (target == 2147612252u)
            {
                // Returns 1 when the global word is zero. Otherwise it returns 1 only when the
                // byte at offset 1 of the fifth argument's record is nonzero; negative bytes also
                // count as nonzero.
                c.V0 = 2148466688u;
                c.V0 = m.ReadU32(c.V0 + 1440u);
                if (c.V0 == 0u)
                {
                    c.S3 = 1u;
                }
                else
                {
                    c.S3 = 1u;
                    c.V0 = (uint)(sbyte)m.ReadU8(c.S7 + 1u);
                    c.S3 = (uint)(0u < c.V0 ? 1 : 0);
                }
            }
            else if (target != 2147612284u)
            {
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                return;
            }
        }
        // V0 is copied from S3 before S3 is restored, so the result survives the epilogue.
        c.V0 = c.S3;
        c.RA = m.ReadU32(c.SP + 76u);
        c.FP = m.ReadU32(c.SP + 72u);
        c.S7 = m.ReadU32(c.SP + 68u);
        c.S6 = m.ReadU32(c.SP + 64u);
        c.S5 = m.ReadU32(c.SP + 60u);
        c.S4 = m.ReadU32(c.SP + 56u);
        c.S3 = m.ReadU32(c.SP + 52u);
        c.S2 = m.ReadU32(c.SP + 48u);
        c.S1 = m.ReadU32(c.SP + 44u);
        c.S0 = m.ReadU32(c.SP + 40u);
        c.SP = c.SP + 80u;
    }
    /// <summary>
    /// Reads entry = table[A2] from the 100-entry halfword table at base+5752 and calls
    /// func_8001F528 by address with A0 to A2 unchanged. A3 is replaced by a fixed address, the
    /// fifth argument is base-576 + 10*entry + 8 and the sixth is the entry itself. For entry 3 the
    /// fifth argument is base-576 + 38.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001F6B0(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        c.SP = c.SP - 32u;
        c.V0 = 2148466688u;
        c.V0 = c.V0 + 5752u;
        // A2 is doubled because the entries are halfwords. A2 itself stays unchanged, so
        // func_8001F528 compares it with a halfword of its structure.
        c.V1 = c.A2 << 1;
        c.V1 = c.V1 + c.V0;
        c.A3 = 2148466688u;
        m.WriteU32(c.SP + 24u, c.RA);
        c.V1 = (uint)(short)m.ReadU16(c.V1);
        c.A3 = c.A3 - 576u;
        // (entry*4 + entry)*2 = entry*10, so the records are 10 bytes apart.
        c.V0 = c.V1 << 2;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 + 8u;
        c.V0 = c.V0 + c.A3;
        // A3 is the shared block base plus 15476. This equals func_8001F8E8's S1 when the halfword
        // it reads is 0.
        c.A3 = 2149384192u;
        c.A3 = c.A3 - 26400u;
        c.A3 = c.A3 + 15476u;
        m.WriteU32(c.SP + 16u, c.V0);
        m.WriteU32(c.SP + 20u, c.V1);
        c.RA = 2147612416u;

        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147611944u);

        c.RA = m.ReadU32(c.SP + 24u);
        c.SP = c.SP + 32u;
    }
    /// <summary>
    /// Works like func_8001F6B0 except for two bases. The records start at base+432, and A3 is the
    /// shared block plus 31900, which is 15476 + 16424: func_8001F8E8's S1 when its halfword is 1.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001F710(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        c.SP = c.SP - 32u;
        c.V0 = 2148466688u;
        c.V0 = c.V0 + 5752u;
        c.V1 = c.A2 << 1;
        c.V1 = c.V1 + c.V0;
        c.A3 = 2148466688u;
        m.WriteU32(c.SP + 24u, c.RA);
        c.V1 = (uint)(short)m.ReadU16(c.V1);
        c.A3 = c.A3 + 432u;
        c.V0 = c.V1 << 2;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 + 8u;
        c.V0 = c.V0 + c.A3;
        c.A3 = 2149384192u;
        c.A3 = c.A3 - 26400u;
        c.A3 = c.A3 + 31900u;
        m.WriteU32(c.SP + 16u, c.V0);
        m.WriteU32(c.SP + 20u, c.V1);
        c.RA = 2147612512u;

        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147611944u);

        c.RA = m.ReadU32(c.SP + 24u);
        c.SP = c.SP + 32u;
    }
    /// <summary>
    /// Reads fields of the structure at A0: the word at +4, halfwords at +8, +10, +12 and +16, and
    /// a pointer at +20 whose word at +452 and address +572 are used. It makes five calls to one
    /// routine and, when A1 is non-negative, one final call. A negative A1 forces the flag passed
    /// to the five calls to 1 and skips the final call.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001F770(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        c.SP = c.SP - 72u;
        m.WriteU32(c.SP + 52u, c.S5);
        c.S5 = c.A1;
        m.WriteU32(c.SP + 68u, c.RA);
        m.WriteU32(c.SP + 64u, c.FP);
        m.WriteU32(c.SP + 60u, c.S7);
        m.WriteU32(c.SP + 56u, c.S6);
        m.WriteU32(c.SP + 48u, c.S4);
        m.WriteU32(c.SP + 44u, c.S3);
        m.WriteU32(c.SP + 40u, c.S2);
        m.WriteU32(c.SP + 36u, c.S1);
        m.WriteU32(c.SP + 32u, c.S0);
        c.S1 = (uint)(short)m.ReadU16(c.A0 + 16u);
        c.V1 = m.ReadU32(c.A0 + 20u);
        c.S2 = m.ReadU32(c.A0 + 4u);
        c.S3 = (uint)(short)m.ReadU16(c.A0 + 8u);
        c.S7 = (uint)(short)m.ReadU16(c.A0 + 10u);
        c.FP = (uint)(short)m.ReadU16(c.A0 + 12u);
        // The XOR followed by unsigned < 1 gives 1 exactly when the sign-extended halfword at +16
        // equals A1.
        c.V0 = c.S1 ^ c.S5;
        c.S1 = (uint)(c.V0 < 1u ? 1 : 0);
        c.S4 = m.ReadU32(c.V1 + 452u);
        if ((int)c.S5 >= 0)
        {
            c.S6 = c.V1 + 572u;
        }
        else
        {
            c.S6 = c.V1 + 572u;
            c.S1 = 1u;
        }
        // The five calls share A0 (one global block), A1 (the word at +4) and the stack slots
        // holding S4 and the flag. They differ in A2, the halfword at +8 offset by 0, +88, -96,
        // -132 or +160, and in A3, which is 420, 240, 404, 372 or 404. A third stack slot counts 0
        // to 4.
        c.S0 = 2148466688u;
        c.S0 = c.S0 + 2248u;
        c.A0 = c.S0;
        c.A1 = c.S2;
        c.A2 = c.S3;
        c.A3 = 420u;
        m.WriteU32(c.SP + 16u, c.S4);
        m.WriteU32(c.SP + 20u, c.S1);
        m.WriteU32(c.SP + 24u, 0u);
        c.RA = 2147612664u;

        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147588992u);

        c.A0 = c.S0;
        c.A1 = c.S2;
        c.A2 = c.S3 + 88u;
        c.A3 = 240u;
        c.V0 = 1u;
        m.WriteU32(c.SP + 16u, c.S4);
        m.WriteU32(c.SP + 20u, c.S1);
        m.WriteU32(c.SP + 24u, c.V0);
        c.RA = 2147612700u;

        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147588992u);

        c.A0 = c.S0;
        c.A1 = c.S2;
        c.A2 = c.S3 - 96u;
        c.A3 = 404u;
        c.V0 = 2u;
        m.WriteU32(c.SP + 16u, c.S4);
        m.WriteU32(c.SP + 20u, c.S1);
        m.WriteU32(c.SP + 24u, c.V0);
        c.RA = 2147612736u;

        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147588992u);

        c.A0 = c.S0;
        c.A1 = c.S2;
        c.A2 = c.S3 - 132u;
        c.A3 = 372u;
        c.V0 = 3u;
        m.WriteU32(c.SP + 16u, c.S4);
        m.WriteU32(c.SP + 20u, c.S1);
        m.WriteU32(c.SP + 24u, c.V0);
        c.RA = 2147612772u;

        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147588992u);

        c.A0 = c.S0;
        c.A1 = c.S2;
        c.A2 = c.S3 + 160u;
        c.A3 = 404u;
        c.V0 = 4u;
        m.WriteU32(c.SP + 16u, c.S4);
        m.WriteU32(c.SP + 20u, c.S1);
        m.WriteU32(c.SP + 24u, c.V0);
        c.RA = 2147612808u;

        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147588992u);

        if ((int)c.S5 < 0)
        {
            c.A0 = c.S6;
        }
        else
        {
            // The final call gets A0 = pointer +572, A1 = word +4, A2 = a global word and A3 =
            // halfword +8. Its stack arguments are the halfwords at +10 and +12, then 0 and -1.
            c.A0 = c.S6;
            c.A1 = c.S2;
            c.V0 = 2149318656u;
            c.A3 = c.S3;
            c.A2 = m.ReadU32(c.V0 + 13152u);
            c.V0 = uint.MaxValue;
            m.WriteU32(c.SP + 16u, c.S7);
            m.WriteU32(c.SP + 20u, c.FP);
            m.WriteU32(c.SP + 24u, 0u);
            m.WriteU32(c.SP + 28u, c.V0);
            c.RA = 2147612856u;

            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147578200u);
        }
        c.RA = m.ReadU32(c.SP + 68u);
        c.FP = m.ReadU32(c.SP + 64u);
        c.S7 = m.ReadU32(c.SP + 60u);
        c.S6 = m.ReadU32(c.SP + 56u);
        c.S5 = m.ReadU32(c.SP + 52u);
        c.S4 = m.ReadU32(c.SP + 48u);
        c.S3 = m.ReadU32(c.SP + 44u);
        c.S2 = m.ReadU32(c.SP + 40u);
        c.S1 = m.ReadU32(c.SP + 36u);
        c.S0 = m.ReadU32(c.SP + 32u);
        c.SP = c.SP + 72u;
    }
    /// <summary>
    /// Prepares the object in A0 in one of two modes chosen by A1. The object's word at +456 points
    /// at a block whose fields +20 to +36 are set differently per mode, and the object's address
    /// +572 is passed to later calls. A nonzero A1 clears a global halfword and makes two calls on
    /// +572. A zero A1 runs a longer chain, sets that halfword to 0xFFFF and ends by resetting the
    /// table read by func_8001F6B0 and func_8001F710.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001F8E8(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        c.SP = c.SP - 40u;
        m.WriteU32(c.SP + 24u, c.S2);
        c.S2 = c.A0;
        m.WriteU32(c.SP + 28u, c.S3);
        c.S3 = c.S2 + 572u;
        c.V0 = 2149318656u;
        m.WriteU32(c.SP + 32u, c.S4);
        c.S4 = c.V0 + 13136u;
        c.V1 = 2149384192u;
        c.V1 = c.V1 - 26400u;
        m.WriteU32(c.SP + 36u, c.RA);
        m.WriteU32(c.SP + 20u, c.S1);
        m.WriteU32(c.SP + 16u, c.S0);
        c.A2 = m.ReadU32(c.S2 + 456u);
        // S0 is the signed halfword at offset 6 of a global block. S1 = shared base + 15476 +
        // S0*16424, with 16424 built as ((S0*513)*4 + S0)*8. S0 = 1 gives base + 31900, the same
        // A3 that func_8001F710 passes.
        c.S0 = (uint)(short)m.ReadU16(c.S4 + 6u);
        c.A0 = c.A2;
        c.V0 = c.S0 << 9;
        c.V0 = c.V0 + c.S0;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.S0;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + 15476u;
        if (c.A1 != 0u)
        {
            // For a nonzero A1 the block gets 24 at +20, 32 at +24, 2 at +28 and 12 at +36; +32 is
            // left as it is.
            c.S1 = c.V0 + c.V1;
            c.A0 = c.S3;
            c.V0 = 24u;
            m.WriteU32(c.A2 + 20u, c.V0);
            c.V0 = 32u;
            m.WriteU32(c.A2 + 24u, c.V0);
            c.V0 = 12u;
            m.WriteU32(c.A2 + 36u, c.V0);
            c.V0 = 2147811328u;
            m.WriteU16(c.V0 - 654u, (ushort)0);
            c.V0 = 2u;
            m.WriteU32(c.A2 + 28u, c.V0);
            c.RA = 2147613048u;

            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147577504u);

            c.A0 = c.S3;
            // The second call takes +572 again, with A1 = -1 and A2 = the word at offset 16 of the
            // same global block.
            c.A2 = m.ReadU32(c.S4 + 16u);
            c.A1 = uint.MaxValue;
            c.RA = 2147613064u;

            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147577576u);
        }
        else
        {
            c.S1 = c.V0 + c.V1;
            // For a zero A1 the block gets 24, -1, 0, 0 and 12 at +20 to +36, and the object's
            // word at +552 is the argument of the first call.
            c.V0 = 24u;
            m.WriteU32(c.A0 + 20u, c.V0);
            c.V0 = uint.MaxValue;
            m.WriteU32(c.A0 + 24u, c.V0);
            c.V0 = 12u;
            m.WriteU32(c.A0 + 28u, 0u);
            m.WriteU32(c.A0 + 32u, 0u);
            m.WriteU32(c.A0 + 36u, c.V0);
            c.A0 = m.ReadU32(c.S2 + 552u);
            c.RA = 2147613116u;

            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147576308u);

            c.V0 = 2147811328u;
            // The halfword at S1 is copied into a global halfword, whose address also becomes A0.
            // Whether S0 is zero picks which of two fixed addresses goes in A1, and the object is
            // passed as A2.
            c.V1 = (uint)(short)m.ReadU16(c.S1);
            c.A0 = c.V0 - 600u;
            if (c.S0 != 0u)
            {
                m.WriteU16(c.V0 - 600u, (ushort)c.V1);
                c.A1 = 2147614720u;
                c.A1 = c.A1 - 2288u;
            }
            else
            {
                m.WriteU16(c.V0 - 600u, (ushort)c.V1);
                c.A1 = 2147614720u;
                c.A1 = c.A1 - 2384u;
            }
            c.A2 = c.S2;
            c.RA = 2147613164u;

            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147929548u);

            c.S0 = 2148466688u;
            c.S0 = c.S0 + 1976u;
            c.A0 = c.S0;
            c.A1 = 2147811328u;
            c.A1 = c.A1 - 688u;
            c.A2 = 0u;
            // A fixed address and the object are stored at +8 and +12 of a global block. That
            // block's base is A1 for the next call, with A2 = 0.
            c.V0 = 2147614720u;
            c.V0 = c.V0 - 2192u;
            m.WriteU32(c.A1 + 8u, c.V0);
            m.WriteU32(c.A1 + 12u, c.S2);
            c.RA = 2147613208u;

            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147600300u);

            c.A0 = 2148466688u;
            c.A0 = c.A0 + 5448u;
            c.A1 = 2147811328u;
            c.A1 = c.A1 - 652u;
            c.V0 = 1u;
            c.V1 = 2147811328u;
            // In the S0 block, halfwords +12 and +16 get 1 and +10 gets 0. The global halfword
            // that the other mode clears is set to 0xFFFF here.
            m.WriteU16(c.S0 + 12u, (ushort)c.V0);
            m.WriteU16(c.S0 + 16u, (ushort)c.V0);
            c.V0 = uint.MaxValue;
            m.WriteU16(c.S0 + 10u, (ushort)0);
            m.WriteU16(c.V1 - 654u, (ushort)c.V0);
            c.RA = 2147613256u;

            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147592884u);

            c.A0 = 2148466688u;
            c.A0 = c.A0 + 2024u;
            c.RA = 2147613268u;

            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147607868u);

            c.A0 = c.S3;
            c.RA = 2147613276u;

            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147577504u);

            c.A0 = 2148466688u;
            c.A0 = c.A0 + 2248u;
            c.RA = 2147613288u;

            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147586148u);

            // Resets the 100-entry halfword table so that table[i] = i. Writing starts at index 99
            // (offset 198) and moves down to index 0, polling interrupts between stores. V1
            // reaches -1 right after 0 is stored, which ends the loop after exactly 100 writes.
            c.V1 = 99u;
            c.V0 = 2148466688u;
            c.V0 = c.V0 + 5752u;
            c.V0 = c.V0 + 198u;
            while (true)
            {
                m.WriteU16(c.V0, (ushort)c.V1);
                c.V1 = c.V1 - 1u;
                if ((int)c.V1 < 0)
                {
                    break;
                }
                c.V0 = c.V0 - 2u;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }
            c.V0 = c.V0 - 2u;
        }
        c.RA = m.ReadU32(c.SP + 36u);
        c.S4 = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }
}
