/*
 * Three routines run a stepped sequence over a shared state block whose address is the word at
 * 0x801C90A0, together with a second block whose address is the word at 0x801C90A4. func_80059BAC
 * moves a signed step counter at state+0 forward by one on each call while the byte at state+2 is
 * zero. It then runs the action for that step, passes the four entries at state+32, +112, +152 and
 * +232 to per-call routines, and on completion returns 1 in V0. func_8005A218 reads the same block
 * and passes those entries, and the words at state+12 and state+8, to further calls, two of them
 * through func_8005A11C. The halfwords at state+28 and state+30 that the first routine writes
 * become the count argument of those two func_8005A11C calls.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        // PC: 0x80059BAC
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80059BAC(CpuContext c, IMemory m)
        {
            // Reserves a 56-byte frame (4294967240 is -56 modulo 2^32). Slots 16 to 48 hold S0 to
            // S7 and RA, and the same layout is restored before returning.
            c.SP = c.SP + 4294967240u;
            c.V0 = 2149384192u; // 0x801D0000
            m.WriteU32(c.SP + 36u, c.S5);
            // S5 is the second block pointer, from 0x801C90A4. S3 starts as S5+424, the same word
            // the step-144 arm tests for flags.
            c.S5 = m.ReadU32(c.V0 - 28508u); // -0x6F5C
            m.WriteU32(c.SP + 24u, c.S2);
            c.S2 = 2149384192u; // 0x801D0000
            m.WriteU32(c.SP + 16u, c.S0);
            // S0 is the state block pointer, from 0x801C90A0. After each call the code reads that
            // pointer again from memory instead of keeping it in a register.
            c.S0 = m.ReadU32(c.S2 - 28512u); // -0x6F60
            m.WriteU32(c.SP + 44u, c.S7);
            // S7 keeps the caller's A0. It is consulted only when deciding whether S3 reaches the
            // poll call as S5+424 or as 0.
            c.S7 = c.A0;
            m.WriteU32(c.SP + 40u, c.S6);
            // S6 becomes the return value. It stays 0 unless the completion branch runs.
            c.S6 = 0u;
            m.WriteU32(c.SP + 48u, c.RA);
            m.WriteU32(c.SP + 32u, c.S4);
            m.WriteU32(c.SP + 28u, c.S3);
            m.WriteU32(c.SP + 20u, c.S1);
            // The byte at state+2 is a hold flag. When it is zero the step advances by one this
            // call, and step 206 sets it to 1, which freezes the step.
            c.V0 = (uint)(sbyte)m.ReadU8(c.S0 + 2u);
            c.S1 = (uint)(short)m.ReadU16(c.S0);
            c.S3 = c.S5 + 424u;
            if (c.V0 == 0u)
            {
                // Example: a stored step of 59 with the hold flag at 0 becomes 60 here, so the
                // case-60 arm runs and 60 is written back after the switch.
                c.S1 = c.S1 + 1u;
            }

            // Only the listed step values trigger actions. An arm may rewrite S1, and whatever S1
            // holds afterwards is stored back as the step.
            switch (c.S1)
            {
                case 96u: // 0x60
                    c.V0 = 1u;
                    // Step 96 resets the entry based at state+232. ResetEntry zeroes state+256,
                    // calls 0x8006C4B0 with state+260 and A1 = -1, zeroes state+308, then signals
                    // 0x80060840 with 1.
                    c.A0 = c.S0 + 260u;
                    c.A1 = 4294967295u; // 0xFFFFFFFF
                    c.S0 = c.S0 + 232u;
                    ResetEntry();
                    break;
                case 60u: // 0x3C
                    c.V0 = 1u;
                    c.A0 = c.S0 + 112u;
                    c.A1 = 4294967295u; // 0xFFFFFFFF
                    // Step 60 calls 0x8006C4B0 directly for the entry at state+112, without
                    // clearing any halfwords, and then signals with 1.
                    c.RA = 2147851432u; // 0x80059CA8
                    Dispatcher.Call(c, m, 2147927216u); // 0x8006C4B0
                    Acknowledge();
                    break;
                case 48u: // 0x30
                    c.V0 = 48u;
                    c.A1 = 4294967295u; // 0xFFFFFFFF
                    // Same reset as step 96, applied to the entry based at state+32: it clears
                    // state+56 and state+108 around the call on state+60.
                    c.A0 = c.S0 + 60u;
                    c.S0 = c.S0 + 32u;
                    ResetEntry();
                    break;
                case 72u: // 0x48
                    c.V0 = 84u;
                    // Same reset for the entry based at state+152: it clears state+176 and
                    // state+228 and calls with state+180.
                    c.A0 = c.S0 + 180u;
                    c.A1 = 4294967295u; // 0xFFFFFFFF
                    c.S0 = c.S0 + 152u;
                    ResetEntry();
                    break;
                case 84u: // 0x54
                    c.V0 = 84u;
                    // Steps 84 and 108 only signal 0x80060840 with 1. These are also the steps at
                    // which the state+28 and state+30 values computed below reach zero.
                    c.S0 = 2149384192u; // 0x801D0000
                    Acknowledge();
                    break;
                case 108u: // 0x6C
                    c.V0 = 108u;
                    c.S0 = 2149384192u; // 0x801D0000
                    Acknowledge();
                    break;
                case 144u: // 0x90
                    // Step 144 moves an amount from the word at state+12 into state+8 on each
                    // call. Once state+12 is zero, S1 is left at 144, so the next call advances to
                    // 145.
                    c.V0 = m.ReadU32(c.S0 + 12u);
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    // A tick counter at state+24 rises by one per call and is capped at 3000: any
                    // result of 3001 or more is stored as 3000.
                    c.V0 = m.ReadU32(c.S0 + 24u);
                    c.A2 = m.ReadU32(c.S5 + 424u);
                    c.V0 = c.V0 + 1u;
                    m.WriteU32(c.S0 + 24u, c.V0);
                    c.V0 = (uint)(c.V0 < 3001u ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        m.WriteU32(c.S0 + 24u, 3000u);
                    }
                    c.V0 = 3000u;
                    // A1 is the same state pointer again, and V1 is the capped tick count just
                    // stored.
                    c.A1 = m.ReadU32(c.S2 - 28512u); // -0x6F60
                    c.V1 = m.ReadU32(c.A1 + 24u);
                    c.V0 = 2863267840u; // 0xAAAA0000
                    c.V0 = c.V0 | 43691u;
                    // Taking the high word of the product with 0xAAAAAAAB and shifting right by 1
                    // gives floor(ticks / 3) for any 32-bit tick count.
                    ulong a = ((ulong)c.V1) * ((ulong)c.V0);
                    c.LO = (uint)a;
                    c.HI = (uint)(a >> 32);
                    c.V1 = c.HI;
                    c.A0 = c.V1 >> 1;
                    // Squares the quotient as a signed product and keeps only the low word.
                    long b = (long)(int)c.A0 * (long)(int)c.A0;
                    c.LO = (uint)b;
                    c.HI = (uint)(b >> 32);
                    c.V1 = c.LO;
                    c.V0 = 1374355456u; // 0x51EB0000
                    c.V0 = c.V0 | 34079u;
                    // The high word of the product with 0x51EB851F, shifted right by 4, gives
                    // floor(x / 50), then 1 is added. Example: 300 ticks gives 100, then 10000,
                    // then 200, so the amount is 201. At the 3000 cap it gives 1000, 1000000,
                    // 20000, so the amount is 20001.
                    ulong e = ((ulong)c.V1) * ((ulong)c.V0);
                    c.LO = (uint)e;
                    c.HI = (uint)(e >> 32);
                    c.V1 = c.HI;
                    c.V0 = c.V1 >> 4;
                    c.A0 = c.V0 + 1u;
                    // If the word at S5+424 has either bit of 0xA00 set, the amount becomes
                    // amount*10+1, built as ((a<<2)+a)<<1 plus 1. Otherwise it becomes amount*4.
                    // Example: 201 becomes 2011 or 804.
                    c.V0 = c.A2 & 2560u;
                    if (c.V0 != 0u)
                    {
                        c.V0 = (uint)((int)(c.A0) << 2);
                        c.V0 = c.V0 + c.A0;
                        c.V0 = (uint)((int)(c.V0) << 1);
                        c.A0 = c.V0 + 1u;
                    }
                    else
                    {
                        c.V0 = (uint)((int)(c.A0) << 2);
                    }
                    c.V1 = m.ReadU32(c.A1 + 12u);
                    // Clamps the amount to what remains in state+12, so that word reaches exactly
                    // 0 and never wraps below it. Example: 500 left with an amount of 804 moves
                    // only 500.
                    c.V0 = (uint)(c.V1 < c.A0 ? 1 : 0);
                    // S1 is set to 143, so the step is written back as 143 and comes back to 144
                    // on the next advancing call.
                    c.S1 = 143u; // 0x8F
                    if (c.V0 != 0u)
                    {
                        c.A0 = c.V1;
                    }
                    c.V0 = c.V1 - c.A0;
                    m.WriteU32(c.A1 + 12u, c.V0);
                    c.V0 = m.ReadU32(c.A1 + 8u);
                    c.V1 = m.ReadU32(c.A1 + 12u);
                    c.V0 = c.V0 + c.A0;
                    m.WriteU32(c.A1 + 8u, c.V0);
                    // Signals 0x80060840 with 8 while something remains in state+12, or with 3 on
                    // the call that empties it.
                    if (c.V1 != 0u)
                    {
                        c.A0 = 8u;
                        c.RA = 2147851712u; // 0x80059DC0
                        Dispatcher.Call(c, m, 2147878976u); // 0x80060840
                    }
                    else
                    {
                        c.A0 = 3u;
                        c.RA = 2147851728u; // 0x80059DD0
                        Dispatcher.Call(c, m, 2147878976u); // 0x80060840
                    }
                    break;
                case 146u: // 0x92
                    // Step 146: if the word at state+16 is nonzero, it signals with 3 and zeroes
                    // the halfword at 0x8005D46C. That address is offset 24 of the block at
                    // 0x8005D454 that the later calls work on.
                    c.V0 = m.ReadU32(c.S0 + 16u);
                    c.S0 = 2149384192u; // 0x801D0000
                    if (c.V0 != 0u)
                    {
                        c.A0 = 3u;
                        c.RA = 2147851760u; // 0x80059DF0
                        Dispatcher.Call(c, m, 2147878976u); // 0x80060840
                        c.V0 = 2147876864u; // 0x80060000
                        m.WriteU16(c.V0 - 11156u, (ushort)0u);
                    }
                    break;
                case 206u: // 0xCE
                    // Step 206 sets the hold flag, so the step stops advancing. S1 becomes 207 and
                    // is read back unchanged on every later call.
                    c.V0 = 1u;
                    m.WriteU8(c.S0 + 2u, (byte)c.V0);
                    c.A0 = m.ReadU32(c.S2 - 28512u); // -0x6F60
                    // The word at state+20 selects one of two parallel handler objects: state+312
                    // when it is nonzero (this path also sets the byte at state+437 to 1), or
                    // state+460 when it is zero. The same choice is repeated for the poll and
                    // finish calls.
                    c.V0 = m.ReadU32(c.A0 + 20u);
                    if (c.V0 != 0u)
                    {
                        c.A0 = c.A0 + 312u;
                        c.RA = 2147851808u; // 0x80059E20
                        Dispatcher.Call(c, m, 2147935112u); // 0x8006E388
                        c.V1 = m.ReadU32(c.S2 - 28512u); // -0x6F60
                        c.V0 = 1u;
                        m.WriteU8(c.V1 + 437u, (byte)c.V0);
                    }
                    else
                    {
                        c.A0 = c.A0 + 460u;
                        c.RA = 2147851832u; // 0x80059E38
                        Dispatcher.Call(c, m, 2147933648u); // 0x8006DDD0
                    }
                    c.S1 = c.S1 + 1u;
                    break;
                default:
                    // The default arm writes no memory and makes no call. It only leaves values in
                    // V0 and A1.
                    if ((int)(c.S1) < 60)
                    {
                        c.V0 = 48u;
                        c.A1 = 4294967295u; // 0xFFFFFFFF
                    }
                    else if ((int)(c.S1) < 97)
                    {
                        c.V0 = 84u;
                    }
                    else if ((int)(c.S1) < 145)
                    {
                        c.V0 = 108u;
                    }
                    else
                    {
                        c.V0 = 1u;
                    }
                    break;
            }

            c.S0 = 2149384192u; // 0x801D0000
            c.V0 = m.ReadU32(c.S0 - 28512u); // -0x6F60
            c.A0 = c.V0 + 32u;
            // Stores the possibly rewritten step as a halfword at state+0. This store is the only
            // place where the advance is kept.
            m.WriteU16(c.V0, (ushort)c.S1);
            c.RA = 2147851860u; // 0x80059E54
            // Each call passes every entry's base address to a per-call routine: 0x80048E14 for
            // state+32, +152 and +232, 0x8006C580 for state+112, and 0x8006BE64 for the block at
            // 0x8005D454.
            Dispatcher.Call(c, m, 2147782164u); // 0x80048E14
            c.A0 = m.ReadU32(c.S0 - 28512u); // -0x6F60
            c.A0 = c.A0 + 112u;
            c.RA = 2147851872u; // 0x80059E60
            Dispatcher.Call(c, m, 2147927424u); // 0x8006C580
            c.A0 = m.ReadU32(c.S0 - 28512u); // -0x6F60
            c.A0 = c.A0 + 152u;
            c.RA = 2147851884u; // 0x80059E6C
            Dispatcher.Call(c, m, 2147782164u); // 0x80048E14
            c.A0 = m.ReadU32(c.S0 - 28512u); // -0x6F60
            c.A0 = c.A0 + 232u;
            c.RA = 2147851896u; // 0x80059E78
            Dispatcher.Call(c, m, 2147782164u); // 0x80048E14
            c.A0 = 2147876864u; // 0x80060000
            c.A0 = c.A0 - 11180u;
            c.RA = 2147851908u; // 0x80059E84
            Dispatcher.Call(c, m, 2147925604u); // 0x8006BE64
            c.A0 = m.ReadU32(c.S0 - 28512u); // -0x6F60
            c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 3u);
            // Sets state+28 to step-84 and state+30 to step-108, stored as 16-bit values. Example:
            // step 100 gives 16 and 0xFFF8 (-8). func_8005A11C skips negative counts and caps
            // large ones at 12.
            c.V0 = (uint)((int)(c.S1) - 84);
            m.WriteU16(c.A0 + 28u, (ushort)c.V0);
            c.V0 = (uint)((int)(c.S1) - 108);
            m.WriteU16(c.A0 + 30u, (ushort)c.V0);
            // Once the completion byte at state+3 is set, both values are forced to -1 (0xFFFF),
            // so func_8005A11C returns early for both.
            if (c.V1 != 0u)
            {
                c.V0 = 4294967295u; // 0xFFFFFFFF
                m.WriteU16(c.A0 + 30u, (ushort)c.V0);
                m.WriteU16(c.A0 + 28u, (ushort)c.V0);
            }

            c.A0 = m.ReadU32(c.S0 - 28512u); // -0x6F60
            // A second counter at state+524 runs only while the word at state+520 is nonzero and
            // the counter is non-negative. Completion writes -1 there, which stops it.
            c.V0 = m.ReadU32(c.A0 + 520u);
            if (c.V0 != 0u)
            {
                c.V0 = (uint)(short)m.ReadU16(c.A0 + 524u);
                c.V1 = (uint)m.ReadU16(c.A0 + 524u);
                if ((int)(c.V0) >= 0)
                {
                    // The counter is incremented as 16 bits and then sign-extended, so the
                    // comparisons see exactly the stored value.
                    c.V0 = c.V1 + 1u;
                    m.WriteU16(c.A0 + 524u, (ushort)c.V0);
                    c.V0 = (uint)((int)(c.V0) << 16);
                    c.V1 = (uint)((int)c.V0 >> 16);
                    // Below 25 nothing more happens. From 25 upward the counter is capped at 144,
                    // and 0x800593F4 receives state+852 and counter-24, a value from 1 to 120.
                    // Example: a counter of 30 gives A1 = 6.
                    c.V0 = (uint)((int)(c.V1) < 25 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        c.V0 = (uint)((int)(c.V1) < 145 ? 1 : 0);
                        if (c.V0 == 0u)
                        {
                            m.WriteU16(c.A0 + 524u, (ushort)144u);
                        }
                        c.V0 = 144u; // 0x90
                        c.A0 = m.ReadU32(c.S0 - 28512u); // -0x6F60
                        c.A1 = (uint)(short)m.ReadU16(c.A0 + 524u);
                        c.A0 = c.A0 + 852u;
                        c.A1 = c.A1 - 24u;
                        c.RA = 2147852056u; // 0x80059F18
                        Dispatcher.Call(c, m, 2147849204u); // 0x800593F4
                    }
                }
            }
            c.V0 = 2147876864u; // 0x80060000

            // S4 defaults to 0x8005AE30. It becomes 0x8005B588 only when the poll returns 0, and
            // at completion it is passed to 0x800483A4 as A1.
            c.S4 = c.V0 - 20944u;
            c.V0 = (uint)((int)(c.S1) < 206 ? 1 : 0);
            // S3 keeps S5+424 only when the step is at least 206 (signed) and the caller's A0 was
            // exactly 1. Otherwise the poll receives 0 in A1. Example: step 207 with A0 = 1 keeps
            // S5+424, while A0 = 2 gives 0.
            c.V1 = c.S7 ^ 1u;
            c.V0 = c.V0 | c.V1;
            if (c.V0 != 0u)
            {
                c.S3 = 0u;
            }
            c.V0 = 2149384192u; // 0x801D0000
            c.A0 = m.ReadU32(c.V0 - 28512u); // -0x6F60
            c.V0 = m.ReadU32(c.A0 + 20u);
            // Polls the selected handler, and its V0 decides the outcome. A result of 0 or 1 runs
            // the completion pass, -1 signals 0x80060840 with 0, and any other value falls through
            // and returns 0.
            if (c.V0 != 0u)
            {
                c.A0 = c.A0 + 312u;
                c.A1 = c.S3;
                c.RA = 2147852124u; // 0x80059F5C
                Dispatcher.Call(c, m, 2147935292u); // 0x8006E43C
                c.V1 = c.V0;
            }
            else
            {
                c.A0 = c.A0 + 460u;
                c.A1 = c.S3;
                c.RA = 2147852144u; // 0x80059F70
                Dispatcher.Call(c, m, 2147933764u); // 0x8006DE44
                c.V1 = c.V0;
                if (c.V1 == 0u)
                {
                    // On the state+460 path a zero result becomes 1, so only the state+312 path
                    // can select the alternate S4.
                    c.V1 = 1u;
                }
            }

            c.V0 = 2147876864u; // 0x80060000
            if (c.V1 == 0u)
            {
                c.S4 = c.V0 - 19064u;
            }
            if (c.V1 == 0u || c.V1 == 1u)
            {
                c.A0 = 3u;
                c.S2 = 2149384192u; // 0x801D0000
                c.V1 = m.ReadU32(c.S2 - 28512u); // -0x6F60
                c.V0 = 1u;
                // The completion pass first sets the byte at state+3 to 1, which forces state+28
                // and state+30 to -1 on every later call.
                m.WriteU8(c.V1 + 3u, (byte)c.V0);

                c.RA = 2147852276u; // 0x80059FF4
                Dispatcher.Call(c, m, 2147878976u); // 0x80060840

                c.A0 = m.ReadU32(c.S2 - 28512u); // -0x6F60
                c.S0 = c.A0 + 32u;
                c.V0 = m.ReadU16(c.S0 + 4u);
                c.A0 = c.A0 + 60u;
                c.V0 = 0u | c.V0;
                // For the entry based at state+32, writes the bitwise complement of the halfword
                // at base+4 into base+24, then calls 0x8006C548 with base+28. Example: 0x0003
                // becomes 0xFFFC.
                c.V0 = ~(c.V0); // nor r2,r0,r2
                m.WriteU16(c.S0 + 24u, (ushort)c.V0);

                c.RA = 2147852308u; // 0x8005A014
                Dispatcher.Call(c, m, 2147927368u); // 0x8006C548

                c.A0 = m.ReadU32(c.S2 - 28512u); // -0x6F60
                // After each 0x8006C548 call, 0xFFEF (the low 16 bits of S1) is stored at base+76
                // for the entries at 32, 152 and 232. The entry at 112 gets only the call.
                c.S1 = 4294967279u; // 0xFFFFFFEF
                m.WriteU16(c.S0 + 76u, (ushort)c.S1);
                c.A0 = c.A0 + 112u;

                c.RA = 2147852328u; // 0x8005A028
                Dispatcher.Call(c, m, 2147927368u); // 0x8006C548

                c.A0 = m.ReadU32(c.S2 - 28512u); // -0x6F60
                c.S0 = c.A0 + 152u;
                c.V0 = m.ReadU16(c.S0 + 4u);
                c.A0 = c.A0 + 180u;
                c.V0 = 0u | c.V0;
                c.V0 = ~(c.V0); // nor r2,r0,r2
                m.WriteU16(c.S0 + 24u, (ushort)c.V0);

                c.RA = 2147852360u; // 0x8005A048
                Dispatcher.Call(c, m, 2147927368u); // 0x8006C548

                c.A0 = m.ReadU32(c.S2 - 28512u); // -0x6F60
                m.WriteU16(c.S0 + 76u, (ushort)c.S1);
                c.S0 = c.A0 + 232u;
                c.V0 = m.ReadU16(c.S0 + 4u);
                c.A0 = c.A0 + 260u;
                c.V0 = 0u | c.V0;
                c.V0 = ~(c.V0); // nor r2,r0,r2
                m.WriteU16(c.S0 + 24u, (ushort)c.V0);

                c.RA = 2147852392u; // 0x8005A068
                Dispatcher.Call(c, m, 2147927368u); // 0x8006C548

                c.V0 = m.ReadU32(c.S2 - 28512u); // -0x6F60
                m.WriteU16(c.S0 + 76u, (ushort)c.S1);
                // The block at 0x8005D454 receives the same complement step only when the word at
                // state+16 is nonzero. func_8005A218 tests that same halfword at +24 for being
                // non-negative.
                c.V0 = m.ReadU32(c.V0 + 16u);
                c.V1 = 2147876864u; // 0x80060000
                if (c.V0 != 0u)
                {
                    c.V1 = c.V1 - 11180u;
                    c.V0 = m.ReadU16(c.V1 + 4u);
                    c.V0 = 0u | c.V0;
                    c.V0 = ~(c.V0); // nor r2,r0,r2
                    m.WriteU16(c.V1 + 24u, (ushort)c.V0);
                }

                c.A0 = m.ReadU32(c.S2 - 28512u); // -0x6F60
                c.V0 = m.ReadU32(c.A0 + 20u);
                // Calls the finish routine on whichever handler state+20 selects. Both branches
                // then set A0 = S5 for the final call.
                if (c.V0 != 0u)
                {
                    c.A0 = c.A0 + 312u;
                    c.RA = 2147852468u; // 0x8005A0B4
                    Dispatcher.Call(c, m, 2147935228u); // 0x8006E3FC
                    c.A0 = c.S5;
                }
                else
                {
                    c.A0 = c.A0 + 460u;
                    c.RA = 2147852484u; // 0x8005A0C4
                    Dispatcher.Call(c, m, 2147933724u); // 0x8006DE1C
                    c.A0 = c.S5;
                }
                c.A1 = c.S4;
                // S6 = 1 makes the routine return 1. It writes -1 to state+524 to stop the second
                // counter, sets the byte at S5+124 to 2, and calls 0x800483A4 with S5 and S4.
                c.S6 = 1u;
                c.V0 = 2149384192u; // 0x801D0000
                c.V1 = m.ReadU32(c.V0 - 28512u); // -0x6F60
                c.V0 = 4294967295u; // 0xFFFFFFFF
                m.WriteU16(c.V1 + 524u, (ushort)c.V0);
                c.V0 = 2u;
                m.WriteU8(c.A0 + 124u, (byte)c.V0);

                c.RA = 2147852524u; // 0x8005A0EC
                Dispatcher.Call(c, m, 2147779492u); // 0x800483A4
            }
            else if (c.V1 == 4294967295u)
            {
                // A poll result of -1 signals 0x80060840 with 0. V0 takes S6, which is still 0
                // here because only the completion branch sets it.
                c.V0 = c.S6;
                c.A0 = 0u;

                c.RA = 2147852240u; // 0x80059FD0
                Dispatcher.Call(c, m, 2147878976u); // 0x80060840
            }
            c.V0 = c.S6;

            // Restores the saved registers and releases the 56-byte frame. V0 holds S6 as the
            // result.
            c.RA = m.ReadU32(c.SP + 48u);
            c.S7 = m.ReadU32(c.SP + 44u);
            c.S6 = m.ReadU32(c.SP + 40u);
            c.S5 = m.ReadU32(c.SP + 36u);
            c.S4 = m.ReadU32(c.SP + 32u);
            c.S3 = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 56u;

            // Expects S0 to be an entry base, A0 to be base+28 and A1 to be -1. It zeroes base+24,
            // calls 0x8006C4B0, zeroes base+76, then signals 0x80060840 with 1.
            void ResetEntry()
            {
                m.WriteU16(c.S0 + 24u, (ushort)0u);

                c.RA = 2147851492u; // 0x80059CE4
                Dispatcher.Call(c, m, 2147927216u); // 0x8006C4B0

                c.A0 = 1u;
                m.WriteU16(c.S0 + 76u, (ushort)0u);

                c.RA = 2147851504u; // 0x80059CF0
                Dispatcher.Call(c, m, 2147878976u); // 0x80060840
            }

            // Only signals 0x80060840 with argument 1.
            void Acknowledge()
            {
                c.A0 = 1u;

                c.RA = 2147851464u; // 0x80059CC8
                Dispatcher.Call(c, m, 2147878976u); // 0x80060840
            }
        }

        // PC: 0x8005A11C
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8005A11C(CpuContext c, IMemory m)
        {
            // Uses a 168-byte frame. A0 goes into the local record, A1 and A2 are forwarded to the
            // last call, and A3 feeds 0x80068D0C. Two extra words from the caller's SP+16 and
            // SP+20 are read here at SP+184 and SP+188.
            c.SP = c.SP + 4294967128u;
            m.WriteU32(c.SP + 144u, c.S2);
            c.S2 = c.A0;
            m.WriteU32(c.SP + 152u, c.S4);
            c.S4 = c.A1;
            m.WriteU32(c.SP + 156u, c.S5);
            c.S5 = c.A2;
            m.WriteU32(c.SP + 148u, c.S3);
            c.S3 = c.A3;
            m.WriteU32(c.SP + 140u, c.S1);
            // S1 is the count taken from the caller's SP+16. The caller's SP+20 word is later
            // passed by address rather than by value.
            c.S1 = m.ReadU32(c.SP + 184u);
            c.V0 = m.ReadU32(c.SP + 188u);
            c.V0 = 33554432u; // 0x2000000
            m.WriteU32(c.SP + 160u, c.RA);
            m.WriteU32(c.SP + 136u, c.S0);
            // SP+128 holds 0x2000000 and is passed by address to 0x8006B548, together with the
            // caller's SP+20 word.
            m.WriteU32(c.SP + 128u, c.V0);
            // A negative count skips all the work, and that is how the caller's -1 values take
            // effect. Counts above 12 are capped at 12, so 16 becomes 12.
            if ((int)(c.S1) >= 0)
            {
                c.V0 = (uint)((int)(c.S1) < 13 ? 1 : 0);
                // SP+96 is a local record initialised by 0x8006AC68 with 6. Its +16 word then
                // receives A0, its +12 word gets flag bits, and its +20 word gets the result of
                // 0x8006B548.
                c.S0 = c.SP + 96u;
                if (c.V0 == 0u)
                {
                    c.S1 = 12u;
                }
                c.A0 = c.S0;
                c.A1 = 6u;

                c.RA = 2147852668u; // 0x8005A17C
                Dispatcher.Call(c, m, 2147921000u); // 0x8006AC68

                c.A0 = c.S0;
                c.A1 = 2149384192u; // 0x801D0000
                c.A1 = c.A1 - 28368u; // -0x6ED0
                m.WriteU32(c.SP + 112u, c.S2);

                c.RA = 2147852688u; // 0x8005A190
                Dispatcher.Call(c, m, 2147998336u); // 0x8007DA80

                // The mask 0xFF9FFFFF clears bits 21 and 22, then OR with 0x200000 sets bit 21, so
                // those two bits end up 01 whatever they held.
                c.V1 = 4288610304u; // 0xFF9F0000
                c.V1 = c.V1 | 65535u;
                c.A0 = c.SP + 128u;
                c.A1 = c.SP + 188u;
                c.A2 = c.S1;
                c.V0 = m.ReadU32(c.SP + 108u);
                c.A3 = 12u;
                c.V0 = c.V0 & c.V1;
                c.V1 = 2097152u; // 0x200000
                c.V0 = c.V0 | c.V1;
                m.WriteU32(c.SP + 108u, c.V0);

                c.RA = 2147852736u; // 0x8005A1C0
                // 0x8006B548 receives the two words by address, the capped count and 12. Its V0 is
                // stored at record+20.
                Dispatcher.Call(c, m, 2147923272u); // 0x8006B548

                c.A0 = c.SP + 32u;
                c.A1 = c.S3;
                m.WriteU32(c.SP + 116u, c.V0);

                c.RA = 2147852752u; // 0x8005A1D0
                // 0x80068D0C fills a temporary at SP+32 from A3. The temporary then goes to
                // 0x8006B184 along with the record, the original A1 and A2, and stack arguments 2,
                // 0 and 0.
                Dispatcher.Call(c, m, 2147912972u); // 0x80068D0C

                c.A0 = c.S0;
                c.A1 = c.SP + 32u;
                c.A2 = c.S4;
                c.A3 = c.S5;
                c.V0 = 2u;
                m.WriteU32(c.SP + 16u, c.V0);
                m.WriteU32(c.SP + 20u, 0u);
                m.WriteU32(c.SP + 24u, 0u);

                c.RA = 2147852788u; // 0x8005A1F4
                Dispatcher.Call(c, m, 2147922308u); // 0x8006B184
            }
            // Restores the saved registers and releases the frame. No result is set deliberately,
            // so V0 holds whatever the last call left there.
            c.RA = m.ReadU32(c.SP + 160u);
            c.S5 = m.ReadU32(c.SP + 156u);
            c.S4 = m.ReadU32(c.SP + 152u);
            c.S3 = m.ReadU32(c.SP + 148u);
            c.S2 = m.ReadU32(c.SP + 144u);
            c.S1 = m.ReadU32(c.SP + 140u);
            c.S0 = m.ReadU32(c.SP + 136u);
            c.SP = c.SP + 168u;
        }

        // PC: 0x8005A218
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8005A218(CpuContext c, IMemory m)
        {
            // Uses a 64-byte frame. SP+24 is preset to 0x2000000, as func_8005A11C does at its
            // SP+128.
            c.SP = c.SP + 4294967232u;
            c.V0 = 33554432u; // 0x2000000
            m.WriteU32(c.SP + 40u, c.S2);
            c.S2 = 2149384192u; // 0x801D0000
            m.WriteU32(c.SP + 24u, c.V0);
            c.V0 = m.ReadU32(c.S2 - 28512u); // -0x6F60
            m.WriteU32(c.SP + 56u, c.RA);
            m.WriteU32(c.SP + 52u, c.S5);
            m.WriteU32(c.SP + 48u, c.S4);
            m.WriteU32(c.SP + 44u, c.S3);
            m.WriteU32(c.SP + 36u, c.S1);
            m.WriteU32(c.SP + 32u, c.S0);
            // S1 is the word at offset 8 of the caller's A0 object, and it is the target handed to
            // nearly every call below.
            c.S1 = m.ReadU32(c.A0 + 8u);
            c.A0 = c.V0 + 312u;
            c.V0 = 2149384192u; // 0x801D0000
            c.V0 = m.ReadU32(c.V0 - 28508u); // -0x6F5C

            c.A1 = c.S1;
            // S0 = S5+532, a record inside the second block. It is passed with S1 to both handler
            // objects, state+312 through 0x8006E5B8 and state+460 through 0x8006DEEC, whatever
            // state+20 holds.
            c.S0 = c.V0 + 532u;
            c.A2 = c.S0;
            c.S5 = c.V0;

            c.RA = 2147852908u; // 0x8005A26C
            Dispatcher.Call(c, m, 2147935672u); // 0x8006E5B8

            c.A1 = c.S1;
            c.A0 = m.ReadU32(c.S2 - 28512u); // -0x6F60
            c.A2 = c.S0;
            c.A0 = c.A0 + 460u;

            c.RA = 2147852928u; // 0x8005A280
            Dispatcher.Call(c, m, 2147933932u); // 0x8006DEEC

            c.V0 = 2147876864u; // 0x80060000
            c.S4 = c.V0 - 11180u;
            // S4 is the block at 0x8005D454. Its signed halfword at +24, which the first routine
            // zeroes or complements, gates the setup that follows.
            c.V0 = (uint)(short)m.ReadU16(c.S4 + 24u);
            c.S3 = c.S0;
            if ((int)(c.V0) >= 0)
            {
                // Prepares S5+532 in the same way func_8005A11C prepares its record: 0x8006AC68
                // with 6, +16 set to S1, bits 21 and 22 set to 01, and +20 set to the result of
                // 0x8006B548 given 0x8006BEB4's result and 128.
                c.V0 = 38797312u; // 0x2500000
                c.V0 = c.V0 | 20560u;
                c.A0 = c.S0;
                c.A1 = 6u;
                m.WriteU32(c.SP + 28u, c.V0);

                c.RA = 2147852976u; // 0x8005A2B0
                Dispatcher.Call(c, m, 2147921000u); // 0x8006AC68

                c.A0 = c.S0;
                c.A1 = 2149384192u; // 0x801D0000
                c.A1 = c.A1 - 28336u; // -0x6EB0

                m.WriteU32(c.S0 + 16u, c.S1);

                c.RA = 2147852996u; // 0x8005A2C4
                Dispatcher.Call(c, m, 2147998336u); // 0x8007DA80

                c.V1 = 4288610304u; // 0xFF9F0000
                c.V1 = c.V1 | 65535u;
                c.V0 = m.ReadU32(c.S0 + 12u);
                c.A0 = c.S4;
                c.V0 = c.V0 & c.V1;
                c.V1 = 2097152u; // 0x200000
                c.V0 = c.V0 | c.V1;
                m.WriteU32(c.S0 + 12u, c.V0);

                c.RA = 2147853032u; // 0x8005A2E8
                Dispatcher.Call(c, m, 2147925684u); // 0x8006BEB4

                c.A0 = c.SP + 24u;
                c.A1 = c.SP + 28u;
                c.A2 = c.V0;
                c.A3 = 128u;

                c.RA = 2147853052u; // 0x8005A2FC
                Dispatcher.Call(c, m, 2147923272u); // 0x8006B548

                c.A0 = c.S0;
                c.A1 = 2149318656u; // 0x801C0000
                c.A1 = c.A1 + 31043u;
                c.A2 = 176u; // 0xB0
                c.A3 = 296u; // 0x128
                m.WriteU32(c.A0 + 20u, c.V0);
                c.V0 = 1u;
                m.WriteU32(c.SP + 16u, c.V0);

                c.RA = 2147853088u; // 0x8005A320
                // Then calls 0x8006ADB4 with the record, the address 0x801C7943, 176, 296 and a
                // stack argument of 1.
                Dispatcher.Call(c, m, 2147921332u); // 0x8006ADB4
            }
            c.A0 = c.S4;
            c.A1 = c.S1;
            c.A2 = 0u;
            c.A3 = 268u; // 0x10C

            c.RA = 2147853108u; // 0x8005A334
            // Runs whether or not the gate passed: 0x8006BEF4 with S4, S1, 0 and 268, followed by
            // 0x8007DA44 with S1 and 544.
            Dispatcher.Call(c, m, 2147925748u); // 0x8006BEF4

            c.A0 = c.S1;
            c.A1 = 544u; // 0x220

            c.RA = 2147853120u; // 0x8005A340
            Dispatcher.Call(c, m, 2147998276u); // 0x8007DA44

            // S1+8 goes to the three 0x80048E84 calls for the entries at 32, 152 and 232, and S1
            // itself goes to 0x8006C5DC for the entry at 112. Each of these calls also receives
            // S5+532 on the stack.
            c.S0 = c.S1 + 8u;
            c.A1 = c.S0;
            c.A2 = 40u; // 0x28
            c.A0 = m.ReadU32(c.S2 - 28512u); // -0x6F60
            c.A3 = 136u; // 0x88
            m.WriteU32(c.SP + 16u, c.S3);
            c.A0 = c.A0 + 32u;

            c.RA = 2147853152u; // 0x8005A360
            Dispatcher.Call(c, m, 2147782276u); // 0x80048E84

            c.A1 = c.S1;
            c.A2 = 176u; // 0xB0
            c.A0 = m.ReadU32(c.S2 - 28512u); // -0x6F60
            c.A3 = 184u; // 0xB8
            m.WriteU32(c.SP + 16u, c.S3);
            c.A0 = c.A0 + 112u;

            c.RA = 2147853180u; // 0x8005A37C
            Dispatcher.Call(c, m, 2147927516u); // 0x8006C5DC

            c.A1 = c.S0;
            c.A2 = 40u; // 0x28
            c.A0 = m.ReadU32(c.S2 - 28512u); // -0x6F60
            c.A3 = 210u; // 0xD2
            m.WriteU32(c.SP + 16u, c.S3);
            c.A0 = c.A0 + 152u;

            c.RA = 2147853208u; // 0x8005A398
            Dispatcher.Call(c, m, 2147782276u); // 0x80048E84

            // The first func_8005A11C call takes A3 from the word at state+12 and the count from
            // state+28 (step-84), with extra word 0x2503C28. Example: step 90 gives a count of 6,
            // while step 100 gives 16, which is capped at 12.
            c.A2 = 38797312u; // 0x2500000
            c.A2 = c.A2 | 15400u;
            c.V1 = m.ReadU32(c.S2 - 28512u); // -0x6F60
            c.A0 = c.S1;
            c.V0 = (uint)(short)m.ReadU16(c.V1 + 28u);
            c.A1 = 256u; // 0x100
            m.WriteU32(c.SP + 20u, c.A2);
            m.WriteU32(c.SP + 16u, c.V0);
            c.A3 = m.ReadU32(c.V1 + 12u);
            c.A2 = 258u; // 0x102

            c.RA = 2147853252u; // 0x8005A3C4
            Dispatcher.Call(c, m, 2147852572u); // 0x8005A11C

            c.A1 = c.S0;
            c.A2 = 40u; // 0x28
            c.A0 = m.ReadU32(c.S2 - 28512u); // -0x6F60
            c.A3 = 320u; // 0x140
            m.WriteU32(c.SP + 16u, c.S3);
            c.A0 = c.A0 + 232u;

            c.RA = 2147853280u; // 0x8005A3E0
            Dispatcher.Call(c, m, 2147782276u); // 0x80048E84

            // The second call takes the word at state+8 and the count from state+30 (step-108),
            // with extra word 0x2505050, the same value stored earlier at SP+28.
            c.A2 = 38797312u; // 0x2500000
            c.A2 = c.A2 | 20560u;
            c.V1 = m.ReadU32(c.S2 - 28512u); // -0x6F60
            c.A0 = c.S1;
            c.V0 = (uint)(short)m.ReadU16(c.V1 + 30u);
            c.A1 = 256u; // 0x100
            m.WriteU32(c.SP + 20u, c.A2);
            m.WriteU32(c.SP + 16u, c.V0);
            c.A3 = m.ReadU32(c.V1 + 8u);
            c.A2 = 368u; // 0x170

            c.RA = 2147853324u; // 0x8005A40C
            Dispatcher.Call(c, m, 2147852572u); // 0x8005A11C

            c.A3 = m.ReadU32(c.S2 - 28512u); // -0x6F60
            // 0x80048754 runs only while the word at state+520 is nonzero and the counter at
            // state+524 is at least 24. Once completion writes -1 to the counter, the call stops.
            // The else arm only sets V0.
            c.V0 = m.ReadU32(c.A3 + 520u);
            if (c.V0 != 0u)
            {
                c.V0 = (uint)(short)m.ReadU16(c.A3 + 524u);
                c.V0 = (uint)((int)(c.V0) < 24 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.V0 = 1u;
                    m.WriteU32(c.SP + 16u, c.V0);
                    c.A0 = c.A3 + 528u;
                    c.A1 = c.S5 + 192u;
                    c.A2 = c.S5 + 208u;
                    c.A3 = c.A3 + 852u;

                    c.RA = 2147853392u; // 0x8005A450
                    Dispatcher.Call(c, m, 2147780436u); // 0x80048754
                }
                else
                {
                    c.V0 = 1u;
                }
            }
            // Restores the saved registers and releases the 64-byte frame.
            c.RA = m.ReadU32(c.SP + 56u);
            c.S5 = m.ReadU32(c.SP + 52u);
            c.S4 = m.ReadU32(c.SP + 48u);
            c.S3 = m.ReadU32(c.SP + 44u);
            c.S2 = m.ReadU32(c.SP + 40u);
            c.S1 = m.ReadU32(c.SP + 36u);
            c.S0 = m.ReadU32(c.SP + 32u);
            c.SP = c.SP + 64u;
        }
    }
}
