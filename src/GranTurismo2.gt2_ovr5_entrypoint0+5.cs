/*
 * Runs one entry routine. It sets up a 2184-byte stack frame and makes a fixed sequence of calls
 * through Dispatcher. It builds an object in that frame at SP+16 with entry_80013BD4, waits on it,
 * and hands it to entry_80013CD0. A signed byte at offset 5 of a global record then picks one of
 * several follow-up paths. The helper bodies pack the bytes of a record into one word, forward or
 * swap arguments to other routines, and set up or reset such an object. Arguments travel in A0–A3
 * and results come back in V0; routines that make calls spill RA and the S registers they use, and
 * restore them before returning.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Reserves a 2184-byte frame. The area from SP+16 holds the object that entry_80013BD4
        /// builds and that the wait loops query. RA and S0–S2 are saved at the top of the frame
        /// because S0–S2 carry addresses and the selector byte across the many calls below.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_ovr5_entrypoint0(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 2184u;
            m.WriteU32(c.SP + 2180u, c.RA);
            m.WriteU32(c.SP + 2176u, c.S2);
            m.WriteU32(c.SP + 2172u, c.S1);
            m.WriteU32(c.SP + 2168u, c.S0);
            // Each call loads RA with a return address before going through Dispatcher.Call;
            // callees that spill RA restore this same value before they return.
            c.RA = 2147563072u;
            Dispatcher.Call(c, m, 2147617872u);

            // S0 is loaded here but only used after 12208 is subtracted from it. That result is
            // passed to two later calls, first in A1 and then in A0.
            c.S0 = 2148401152u;
            c.RA = 2147563080u;
            Dispatcher.Call(c, m, 2147583964u);

            // The value 51200 passed here in A1 is passed again as A2 to the next call, together
            // with a different address in A1.
            c.A0 = 2148335616u;
            c.A0 = c.A0 + 2128u;
            c.A1 = 51200u;
            c.RA = 2147563096u;
            Dispatcher.Call(c, m, 2147879416u);

            c.A0 = 1u;
            c.A1 = 2148270080u;
            c.A1 = c.A1 + 16464u;
            c.A2 = 51200u;
            c.RA = 2147563116u;
            Dispatcher.Call(c, m, 2147623652u);

            // Reads a word from a fixed global and turns it into (value / 10) mod 60 in A0, using
            // two reciprocal multiplications in place of divide instructions.
            c.V0 = 2149384192u;
            c.V1 = m.ReadU32(c.V0 - 26152u);

            // Multiplying by 0xCCCCCCCD leaves floor(value × 0.8) in HI, and shifting that right
            // by 3 gives value / 10 for any 32-bit unsigned value.
            c.V0 = 3435921408u;
            c.V0 = c.V0 | 52429u;
            ulong _q0 = (ulong)c.V1 * (ulong)c.V0; c.LO = (uint)_q0; c.HI = (uint)(_q0 >> 32);

            c.T0 = c.HI;
            // Multiplying the quotient by 0x88888889 and shifting HI right by 5 gives quotient /
            // 60.
            c.V0 = 2290614272u;
            c.V0 = c.V0 | 34953u;
            c.V1 = c.T0 >> 3;
            ulong _q1 = (ulong)c.V1 * (ulong)c.V0; c.LO = (uint)_q1; c.HI = (uint)(_q1 >> 32);

            c.S0 = c.S0 - 12208u;
            c.A1 = c.S0;

            c.T0 = c.HI;
            c.V0 = c.T0 >> 5;
            // (q << 4) − q is q × 15, and << 2 makes it q × 60, so A0 = quotient − 60 × (quotient
            // / 60). Example: 1234 gives 123, then 123 / 60 = 2, so A0 = 123 − 120 = 3.
            c.A0 = c.V0 << 4;
            c.A0 = c.A0 - c.V0;
            c.A0 = c.A0 << 2;
            c.A0 = c.V1 - c.A0;
            c.RA = 2147563192u;
            Dispatcher.Call(c, m, 2147624160u);

            // 786432 | 32768 is 819200. This call's V0 result is saved to the global word at
            // 2148073472 + 11884 while the next call's arguments are prepared.
            c.A0 = c.S0;
            c.A1 = 786432u;
            c.A1 = c.A1 | 32768u;
            c.RA = 2147563208u;
            Dispatcher.Call(c, m, 2147970420u);

            // 131072 | 50368 is 181440. The same pair of arguments goes to 2147970296 in several
            // branches below, and each time its V0 result overwrites the word at 2148073472 +
            // 11888.
            c.A0 = 2147614720u;
            c.A0 = c.A0 + 17456u;
            c.A1 = 131072u;
            c.A1 = c.A1 | 50368u;
            c.V1 = 2148073472u;
            m.WriteU32(c.V1 + 11884u, c.V0);
            c.RA = 2147563236u;
            Dispatcher.Call(c, m, 2147970296u);

            c.V1 = 2148073472u;
            m.WriteU32(c.V1 + 11888u, c.V0);
            c.RA = 2147563248u;
            Dispatcher.Call(c, m, 2147587188u);

            // 2147564500 is entry_80013BD4, so this builds the object in the frame at SP+16. Every
            // later call given SP+16 works on that object.
            c.A0 = c.SP + 16u;
            c.RA = 2147563256u;
            Dispatcher.Call(c, m, 2147564500u);

            // Repeats the status call on the frame object until it returns 0 or 1. A result of 2
            // or more, or any negative result, polls interrupts and asks again. The loop has no
            // count limit; it ends only on 0 or 1.
            while (true)
            {
                c.A0 = c.SP + 16u;
                c.RA = 2147563264u;
                Dispatcher.Call(c, m, 2148021224u);

                c.V1 = c.V0; c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                }
                else
                {
                    if ((int)c.V1 >= 0)
                    {
                        break;
                    }
                    c.A0 = c.SP + 16u;
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                }
            }

            // 2147564752 is entry_80013CD0. That routine does not read A1 itself, so the 2 placed
            // in A1 reaches the routine it calls.
            c.A0 = c.SP + 16u;
            c.A1 = 2u;
            c.RA = 2147563296u;
            Dispatcher.Call(c, m, 2147564752u);

            c.A0 = c.SP + 16u;
            c.RA = 2147563304u;
            Dispatcher.Call(c, m, 2147569248u);

            // The same wait as above, run again after 2147569248 has been called on the frame
            // object.
            while (true)
            {
                c.A0 = c.SP + 16u;
                c.RA = 2147563312u;
                Dispatcher.Call(c, m, 2148021224u);

                c.V1 = c.V0; c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                }
                else
                {
                    if ((int)c.V1 >= 0)
                    {
                        break;
                    }
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                }
            }

            c.A0 = 1u;
            c.RA = 2147563344u;
            Dispatcher.Call(c, m, 2148005936u);

            c.A0 = c.SP + 16u;
            c.A1 = 2u;
            c.RA = 2147563356u;
            Dispatcher.Call(c, m, 2147569308u);

            // S1 points to a global byte record. The signed byte at offset 5 picks the path: 3,
            // exactly 4, 2, any other value of 4 or more, or any other value below 4, including
            // negatives. Paths 3 and 2 write 4 and 3 to offsets 1 and 2. Exactly 4 leaves those
            // bytes as they are. The remaining values clear them.
            c.V0 = 2149515264u;
            c.S1 = c.V0 - 2576u;
            c.S0 = (uint)(sbyte)m.ReadU8(c.S1 + 5u);

            c.V0 = 3u;
            if (c.S0 == c.V0)
            {
                c.V0 = (uint)((int)c.S0 < 4 ? 1 : 0);

                // Case 3 stores the 2147970296 result and calls 2147561736 with the address
                // 2148270080 + 7184 and the values 1, 0, 0. It then writes 4 and the selector 3 to
                // offsets 1 and 2 before calling 2147867260.
                c.A0 = 2147614720u;
                c.A0 = c.A0 + 17456u;
                c.A1 = 131072u;
                c.A1 = c.A1 | 50368u;
                c.RA = 2147563460u;
                Dispatcher.Call(c, m, 2147970296u);

                c.A0 = 2148270080u;
                c.A0 = c.A0 + 7184u;
                c.A1 = 1u;
                c.A2 = 0u;
                c.A3 = c.A2;
                c.V1 = 2148073472u;
                m.WriteU32(c.V1 + 11888u, c.V0);
                c.RA = 2147563492u;
                Dispatcher.Call(c, m, 2147561736u);

                c.A0 = 0u;
                c.A1 = 2147549184u;
                c.A1 = c.A1 + 8036u;
                c.A2 = c.A0;
                c.V0 = 4u;
                m.WriteU8(c.S1 + 1u, (byte)c.V0);
                m.WriteU8(c.S1 + 2u, (byte)c.S0);
                c.RA = 2147563524u;
                Dispatcher.Call(c, m, 2147867260u);
            }
            else
            {
                // The compare is signed. Values of 4 or more, such as 4 or 100, take the first
                // branch; 0, 1, 2 and negatives take the second.
                c.V0 = (uint)((int)c.S0 < 4 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.V0 = 2u;
                    c.V0 = 4u;
                    // Any value of 4 or more other than 4 clears offsets 1 and 2 and calls
                    // 2147867196 with 1. This is the same fallback used by values below 4 other
                    // than 2 and 3.
                    if (c.S0 != c.V0)
                    {
                        c.A0 = 1u;
                        c.V0 = 2149515264u;
                        c.V0 = c.V0 - 2576u;
                        m.WriteU8(c.V0 + 1u, (byte)0);
                        m.WriteU8(c.V0 + 2u, (byte)0);
                        c.RA = 2147564040u;
                        Dispatcher.Call(c, m, 2147867196u);
                    }
                    else
                    {
                        // Exactly 4 calls 2147867260 with A0 = 1 and the address 2147549184 +
                        // 5932, leaving offsets 1 and 2 unchanged.
                        c.A0 = 1u;
                        c.A1 = 2147549184u;
                        c.A1 = c.A1 + 5932u;
                        c.A2 = 0u;
                        c.RA = 2147563432u;
                        Dispatcher.Call(c, m, 2147867260u);
                    }
                }
                else
                {
                    c.V0 = 2u;
                    // In case 2, S2 keeps the address 2148270080 + 7184 across all calls; case 3
                    // passes the same address to 2147561736. The 1 set into A0 first is replaced
                    // by S2 before the call, and the call's V0 decides the path.
                    if (c.S0 == c.V0)
                    {
                        c.A0 = 1u;

                        c.V0 = 2148270080u;
                        c.S2 = c.V0 + 7184u;
                        c.A0 = c.S2;
                        c.RA = 2147563548u;
                        Dispatcher.Call(c, m, 2147583496u);

                        // A zero result leads to a second query, whose signed result in S0 splits
                        // the path again. A nonzero result takes the outer else.
                        if (c.V0 == 0u)
                        {
                            c.S1 = 2147614720u;

                            c.A0 = c.S2;
                            c.RA = 2147563676u;
                            Dispatcher.Call(c, m, 2147583516u);

                            c.S0 = c.V0;
                            // For a negative S0, the word at (2149384192 − 26400) + 248 is
                            // incremented. Two routines then get the base 2149384192 − 26400 plus
                            // offsets 50452 and 48332, each with S2 as second argument.
                            if ((int)c.S0 < 0)
                            {
                                c.A1 = 131072u;

                                c.A0 = 2147614720u;
                                c.A0 = c.A0 + 17456u;
                                c.S0 = 2149384192u;
                                c.S0 = c.S0 - 26400u;
                                c.V1 = c.S0 + 184u;
                                c.V0 = m.ReadU32(c.V1 + 64u);
                                c.A1 = c.A1 | 50368u;
                                c.V0 = c.V0 + 1u;
                                m.WriteU32(c.V1 + 64u, c.V0);
                                c.RA = 2147563772u;
                                Dispatcher.Call(c, m, 2147970296u);

                                c.A0 = 50452u;
                                c.A0 = c.S0 + c.A0;
                                c.A1 = c.S2;
                                c.V1 = 2148073472u;
                                m.WriteU32(c.V1 + 11888u, c.V0);
                                c.RA = 2147563796u;
                                Dispatcher.Call(c, m, 2147584644u);

                                c.A0 = 48332u;
                                c.A0 = c.S0 + c.A0;
                                c.A1 = c.S2;
                                c.RA = 2147563812u;
                                Dispatcher.Call(c, m, 2147585164u);

                                // The result of 2147583632 decides the four arguments given to
                                // 2147561736 after the if. Zero sends S2 with 0, 0, 0. Nonzero
                                // sends the same address with 0, 1 and a value fetched below.
                                c.A0 = c.S2;
                                c.RA = 2147563820u;
                                Dispatcher.Call(c, m, 2147583632u);

                                if (c.V0 == 0u)
                                {
                                    c.A1 = 0u;
                                    c.A0 = c.S2;
                                    c.A2 = c.A1;
                                    c.A3 = c.A1;
                                }
                                else
                                {
                                    c.A1 = 0u;
                                    c.A0 = c.S2;
                                    c.RA = 2147563836u;
                                    Dispatcher.Call(c, m, 2147583848u);

                                    // The index returned by 2147583848 selects a 4-byte entry in
                                    // the table at 2147614720 + 17392, and the entry's two signed
                                    // halfwords become A0 and A1. Example: index 3 reads table
                                    // offsets 12 and 14.
                                    c.V1 = 2147614720u;
                                    c.V1 = c.V1 + 17392u;
                                    c.V0 = c.V0 << 2;
                                    c.V0 = c.V0 + c.V1;
                                    c.A0 = (uint)(short)m.ReadU16(c.V0);
                                    c.A1 = (uint)(short)m.ReadU16(c.V0 + 2u);
                                    c.RA = 2147563868u;
                                    Dispatcher.Call(c, m, 2147569816u);

                                    // 2147569928 runs on the frame object and is waited on with
                                    // the same 0-or-1 loop. Then 2147569988 is called with 2, and
                                    // then 2147569804, whose V0 becomes A3.
                                    c.A0 = c.SP + 16u;
                                    c.RA = 2147563876u;
                                    Dispatcher.Call(c, m, 2147569928u);

                                    while (true)
                                    {
                                        c.A0 = c.SP + 16u;
                                        c.RA = 2147563884u;
                                        Dispatcher.Call(c, m, 2148021224u);

                                        c.V1 = c.V0; c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                                        if (c.V0 == 0u)
                                        {
                                            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                                        }
                                        else
                                        {
                                            if ((int)c.V1 >= 0)
                                            {
                                                break;
                                            }
                                            c.A0 = c.SP + 16u;
                                            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                                        }
                                    }

                                    c.A0 = c.SP + 16u;
                                    c.A1 = 2u;
                                    c.RA = 2147563916u;
                                    Dispatcher.Call(c, m, 2147569988u);

                                    c.RA = 2147563924u;
                                    Dispatcher.Call(c, m, 2147569804u);

                                    c.A0 = 2148270080u;
                                    c.A0 = c.A0 + 7184u;
                                    c.A1 = 0u;
                                    c.A2 = 1u;
                                    c.A3 = c.V0;
                                }

                                // One shared call for both results of 2147583632; A0 to A3 were
                                // set by whichever branch ran.
                                c.RA = 2147563968u;
                                Dispatcher.Call(c, m, 2147561736u);

                                c.A0 = 0u;
                            }
                            else
                            {
                                // For a non-negative S0, the 2147970296 result is stored, then S2
                                // and S0 are passed to 2147560556.
                                c.A1 = 131072u;
                                c.A0 = 2147614720u;
                                c.A0 = c.A0 + 17456u;
                                c.A1 = c.A1 | 50368u;
                                c.RA = 2147563704u;
                                Dispatcher.Call(c, m, 2147970296u);

                                c.V1 = 2148073472u;
                                m.WriteU32(c.V1 + 11888u, c.V0);
                                c.A0 = c.S2;
                                c.A1 = c.S0;
                                c.RA = 2147563724u;
                                Dispatcher.Call(c, m, 2147560556u);

                                c.A0 = 0u;
                            }
                        }
                        else
                        {
                            // When the first query was nonzero, the counter at 2149384192 − 26400
                            // + 248 is incremented as in the negative path. S0 is moved to base +
                            // 48332 before the call so the address survives it. The results of
                            // 2147970296 and 2147970696 go to the words at +11888 and +11884.
                            c.S1 = 2147614720u;
                            c.S1 = c.S1 + 17456u;
                            c.A0 = c.S1;
                            c.A1 = 131072u;
                            c.S0 = 2149384192u;
                            c.S0 = c.S0 - 26400u;
                            c.V1 = c.S0 + 184u;
                            c.V0 = m.ReadU32(c.V1 + 64u);
                            c.A1 = c.A1 | 50368u;
                            c.V0 = c.V0 + 1u;
                            m.WriteU32(c.V1 + 64u, c.V0);
                            c.V0 = 48332u;
                            c.S0 = c.S0 + c.V0;
                            c.RA = 2147563608u;
                            Dispatcher.Call(c, m, 2147970296u);

                            c.A0 = c.S0;
                            c.A1 = c.S2;
                            c.V1 = 2148073472u;
                            m.WriteU32(c.V1 + 11888u, c.V0);
                            c.RA = 2147563628u;
                            Dispatcher.Call(c, m, 2147585164u);

                            c.A0 = c.S1;
                            c.A1 = 131072u;
                            c.A1 = c.A1 | 50368u;
                            c.RA = 2147563644u;
                            Dispatcher.Call(c, m, 2147970696u);

                            c.A0 = c.S2;
                            c.V1 = 2148073472u;
                            m.WriteU32(c.V1 + 11884u, c.V0);
                            c.RA = 2147563660u;
                            Dispatcher.Call(c, m, 2147550476u);

                            c.A0 = 0u;
                        }

                        // Every case-2 path reaches here with A0 = 0, so the tail matches case 3:
                        // offsets 1 and 2 become 4 and 3, and 2147867260 gets 0, 2147549184 +
                        // 8036, 0.
                        c.A1 = 2147549184u;
                        c.A1 = c.A1 + 8036u;
                        c.A2 = c.A0;
                        c.V0 = 2149515264u;
                        c.V0 = c.V0 - 2576u;
                        c.V1 = 4u;
                        m.WriteU8(c.V0 + 1u, (byte)c.V1);
                        c.V1 = 3u;
                        m.WriteU8(c.V0 + 2u, (byte)c.V1);
                        c.RA = 2147564012u;
                        Dispatcher.Call(c, m, 2147867260u);
                    }
                    else
                    {
                        c.A0 = 1u;
                        c.V0 = 2149515264u;
                        c.V0 = c.V0 - 2576u;
                        m.WriteU8(c.V0 + 1u, (byte)0);
                        m.WriteU8(c.V0 + 2u, (byte)0);
                        c.RA = 2147564040u;
                        Dispatcher.Call(c, m, 2147867196u);
                    }
                }
            }

            // Runs after whichever branch was taken. The saved registers are then reloaded and the
            // 2184-byte frame is released.
            c.A0 = 1u;
            c.RA = 2147564048u;
            Dispatcher.Call(c, m, 2147867196u);

            c.RA = m.ReadU32(c.SP + 2180u);
            c.S2 = m.ReadU32(c.SP + 2176u);
            c.S1 = m.ReadU32(c.SP + 2172u);
            c.S0 = m.ReadU32(c.SP + 2168u);
            c.SP = c.SP + 2184u;
        }


        // ===== Auxiliary function bodies =====

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80013A28(CpuContext c, IMemory m)
        {
            // 80013A28: addu $a3, $zero, $zero
            c.A3 = 0u;
            // 80013A2C: addu $a2, $zero, $zero
            c.A2 = c.A3;
            // Builds a packed word in V0 from the byte record at A0. It first looks up the
            // record's two-byte key in a zero-terminated table of 16-bit entries at 2147811328 +
            // 2308. A2 ends as the matching position, as the number of entries when nothing
            // matches, or as 0 when the table starts with 0.
            c.T1 = 2147811328u;
            c.A1 = (uint)m.ReadU16(c.T1 + 2308u);

            // 80013A34: lb $v0, 0x1($a0)
            c.V0 = (uint)(sbyte)m.ReadU8(c.A0 + 1u);
            // 80013A38: lb $v1, 0x0($a0)
            c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 0u);
            // 80013A3C: sll $v0, $v0, 0x8
            c.V0 = c.V0 << 8;
            // Bytes 0 and 1 are sign-extended. T0 equals byte0 | byte1 << 8 only when both bytes
            // are below 128; a higher byte sets the upper bits, and T0 then cannot equal any
            // 16-bit entry.
            if (c.A1 == 0u)
            {
                c.T0 = c.V1 | c.V0;
            }
            else
            {
                c.T0 = c.V1 | c.V0;

                c.V0 = c.T1 + 2308u;
                while (true)
                {
                    // Trace for the table [X, Y, 0]: a key equal to Y stops with A2 = 1, and a
                    // missing key reads the 0 after Y and stops with A2 = 2. Irq.Poll runs once
                    // for each entry skipped without ending the loop.
                    if (c.A1 == c.T0)
                    {
                        c.V0 = c.V0 + 2u;
                        break;
                    }
                    c.V0 = c.V0 + 2u;
                    c.A1 = (uint)m.ReadU16(c.V0 + 0u);
                    if (c.A1 == 0u)
                    {
                        c.A2 = c.A2 + 1u;
                        break;
                    }

                    c.A2 = c.A2 + 1u;
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                }
            }

            // Bytes 2, 3 and 4 are ASCII digits combined as 100 × d2 + 10 × d3 + d4. (d << 1) + d
            // is 3d, << 3 makes 24d, + d makes 25d, and << 2 makes 100d; the tens digit uses (5d)
            // << 1. Example: "123" gives 123.
            c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 2u);
            c.V1 = c.V1 - 48u;
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.V1;

            c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 3u);
            c.A1 = c.V0 << 2;

            c.V1 = c.V1 - 48u;

            c.V0 = c.V1 << 2;
            c.V0 = c.V0 + c.V1;

            c.V0 = c.V0 << 1;

            c.A1 = c.A1 + c.V0;

            // Byte 4 is added raw while 48 is subtracted from the running sum, which gives the
            // same total.
            c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 4u);

            c.V0 = c.A1 - 48u;

            c.A1 = c.V0 + c.V1;

            // Byte 6 maps '4' to 1, '5' to 2 and '6' to 3; any other byte gives 0. The code is
            // left in V1.
            c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 6u);

            c.V0 = 53u;
            if (c.V1 == c.V0)
            {
                c.T0 = c.A2;
                c.V1 = 2u;
                c.V0 = c.A3 << 4;
            }
            else
            {
                c.T0 = c.A2;

                c.V0 = (uint)((int)c.V1 < 54 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.V0 = 52u;
                    c.V0 = 54u;
                    if (c.V1 == c.V0)
                    {
                        c.V1 = 0u;
                        c.V1 = 3u;
                    }
                    else
                    {
                        c.V1 = 0u;
                    }
                    c.V0 = c.A3 << 4;
                }
                else
                {
                    c.V0 = 52u;
                    if (c.V1 == c.V0)
                    {
                        c.V1 = 0u;
                        c.V1 = 1u;
                    }
                    else
                    {
                        c.V1 = 0u;
                    }
                    c.V0 = c.A3 << 4;
                }
            }

            // A3 is still 0 here, so A3 << 4 adds nothing and the table index in T0 passes
            // through. Final fields: byte 7 in bits 0–12, the byte-6 code in bits 13–15, the
            // number in bits 16–27, and the index from bit 28 up. Example: index 1, "042", '5' and
            // byte 7 of 65 give 1 << 28 | 42 << 16 | 2 << 13 | 65.
            c.A3 = c.V0 | c.T0;

            c.V0 = c.A3 << 12;

            c.A3 = c.V0 | c.A1;

            c.V0 = c.A3 << 3;

            c.A3 = c.V0 | c.V1;

            // Byte 7 is sign-extended, so a value of 128 or more also sets every bit above bit 7
            // and covers the fields beneath it.
            c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 7u);

            c.V0 = c.A3 << 13;

            c.V0 = c.V0 | c.V1;
        }

        /// <summary>
        /// Calls 2147866784 with its two arguments swapped, then 2147866472 with the original A1
        /// alone. S0 holds that A1 across the first call, which is why S0 is saved in the 24-byte
        /// frame. V0 is left as the second call set it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80013B28(CpuContext c, IMemory m)
        {
            // 80013B28: addiu $sp, $sp, -0x18
            c.SP = c.SP - 24u;
            // 80013B30: addu $v0, $a0, $zero
            c.V0 = c.A0;
            // 80013B34: sw $s0, 0x10($sp)
            m.WriteU32(c.SP + 16u, c.S0);
            // 80013B38: addu $s0, $a1, $zero
            c.S0 = c.A1;
            // 80013B3C: addu $a0, $s0, $zero
            c.A0 = c.S0;
            // 80013B40: sw $ra, 0x14($sp)
            m.WriteU32(c.SP + 20u, c.RA);
            c.A1 = c.V0;
            c.RA = 2147564360u;
            Dispatcher.Call(c, m, 2147866784u);

            c.A0 = c.S0;
            c.RA = 2147564368u;
            Dispatcher.Call(c, m, 2147866472u);

            c.RA = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Builds a four-halfword record at SP+16 and passes its address in A1 to 2147990484, with
        /// A0 pointing into the structure given in A0. When bit 3 of the word at offset 4 is set,
        /// the word at offset 8 is an extra offset added to base + 8; otherwise A0 is base + 8.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80013B60(CpuContext c, IMemory m)
        {
            // 80013B60: addiu $sp, $sp, -0x20
            c.SP = c.SP - 32u;
            // 80013B68: addu $v1, $a0, $zero
            c.V1 = c.A0;
            // 80013B6C: sw $ra, 0x18($sp)
            m.WriteU32(c.SP + 24u, c.RA);
            // 80013B70: lw $v0, 0x4($v1)
            c.V0 = m.ReadU32(c.V1 + 4u);
            // 80013B74: srl $v0, $v0, 3
            c.V0 = c.V0 >> 3;
            c.V0 = c.V0 & 1u;
            if (c.V0 == 0u)
            {
                c.A0 = c.V1 + 8u;
            }
            else
            {
                c.A0 = c.V1 + 8u;
                c.V0 = m.ReadU32(c.V1 + 8u);
                c.A0 = c.A0 + c.V0;
            }

            // 80013B90: andi $v0, $a1, 0xf
            c.V0 = c.A1 & 15u;
            // 80013B94: sll $v0, $v0, 6
            c.V0 = c.V0 << 6;
            // The first two halfwords come from A1 as (A1 & 15) << 6 and (A1 & 16) << 4. Example:
            // A1 = 27 gives 11 × 64 = 704 and 16 × 16 = 256.
            m.WriteU16(c.SP + 16u, (ushort)c.V0);
            // 80013B98: andi $v0, $a1, 0x10
            c.V0 = c.A1 & 16u;
            // 80013B9C: sll $v0, $v0, 4
            c.V0 = c.V0 << 4;
            m.WriteU16(c.SP + 18u, (ushort)c.V0);

            // The last two halfwords are copied from offsets 8 and 10 of the chosen A0 address.
            c.V0 = (uint)m.ReadU16(c.A0 + 8u);
            m.WriteU16(c.SP + 20u, (ushort)c.V0);
            c.V0 = (uint)m.ReadU16(c.A0 + 10u);

            c.A1 = c.SP + 16u;
            m.WriteU16(c.SP + 22u, (ushort)c.V0);
            c.RA = 2147564484u;
            Dispatcher.Call(c, m, 2147990484u);

            c.RA = m.ReadU32(c.SP + 24u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Sets up an object at A0, kept in S0, and returns its address in V0. After a first call
        /// on the object, the word at offset 0 is set to 2147614720 + 11428. A call with 38
        /// follows, then one on offset 88 with a global word and 65536, then a series on the
        /// sub-object at offset 56, kept in S1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80013BD4(CpuContext c, IMemory m)
        {
            // 80013BD4: addiu $sp, $sp, -0x20
            c.SP = c.SP - 32u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            // 80013BE0: sw $ra, 0x1c($sp)
            m.WriteU32(c.SP + 28u, c.RA);
            // 80013BE4: sw $s2, 0x18($sp)
            m.WriteU32(c.SP + 24u, c.S2);
            // 80013BE8: sw $s1, 0x14($sp)
            m.WriteU32(c.SP + 20u, c.S1);
            c.RA = 2147564528u;
            Dispatcher.Call(c, m, 2148007564u);

            c.A0 = c.S0;
            c.A1 = 38u;
            c.V0 = 2147614720u;
            c.V0 = c.V0 + 11428u;
            m.WriteU32(c.S0, c.V0);
            c.RA = 2147564552u;
            Dispatcher.Call(c, m, 2148007792u);

            c.A0 = c.S0 + 88u;
            c.V0 = 2147811328u;
            c.A1 = m.ReadU32(c.V0 + 2288u);
            c.A2 = 65536u;
            c.RA = 2147564572u;
            Dispatcher.Call(c, m, 2148009108u);

            // The sub-object at S0 + 56 first gets the address 2148270080 + 7440 and 9024. The
            // halfword records at +128, +160 and +144 are then passed, in that order, to the same
            // routine 2148008116.
            c.S1 = c.S0 + 56u;
            // 80013C10: addu $a0, $s1, $zero
            c.A0 = c.S1;
            c.A1 = 2148270080u;
            c.A1 = c.A1 + 7440u;
            c.A2 = 9024u;
            c.RA = 2147564596u;
            Dispatcher.Call(c, m, 2148008072u);

            // Record values: +128 holds 1 and 16, +144 holds 4 and 4, and +160 holds 3 and 1088.
            // All are written before the first call that reads them.
            c.A0 = c.S1;
            c.S2 = 1u;
            c.V0 = 16u;
            m.WriteU16(c.S0 + 130u, (ushort)c.V0);
            c.V0 = 3u;
            m.WriteU16(c.S0 + 160u, (ushort)c.V0);
            c.V0 = 1088u;
            m.WriteU16(c.S0 + 162u, (ushort)c.V0);
            c.V0 = 4u;
            m.WriteU16(c.S0 + 128u, (ushort)c.S2);
            m.WriteU16(c.S0 + 144u, (ushort)c.V0);
            m.WriteU16(c.S0 + 146u, (ushort)c.V0);
            c.RA = 2147564648u;
            Dispatcher.Call(c, m, 2148008192u);

            c.A0 = c.S1;
            c.A1 = c.S0 + 128u;
            c.RA = 2147564660u;
            Dispatcher.Call(c, m, 2148008116u);

            c.A0 = c.S1;
            c.A1 = c.S0 + 160u;
            c.RA = 2147564672u;
            Dispatcher.Call(c, m, 2148008116u);

            c.A0 = c.S1;
            c.A1 = c.S0 + 144u;
            c.RA = 2147564684u;
            Dispatcher.Call(c, m, 2148008116u);

            c.A0 = c.S1;
            c.RA = 2147564692u;
            Dispatcher.Call(c, m, 2148008704u);


            c.A0 = c.S1;
            c.RA = 2147564700u;
            Dispatcher.Call(c, m, 2148008208u);

            // This call gets no new arguments; A0 holds whatever 2148008208 left there.
            c.RA = 2147564708u;
            Dispatcher.Call(c, m, 2147992360u);

            // Clears the object's byte at +112, sets byte +33 to 1 from S2, and stores the
            // object's address in the global word at 2148204544 − 29348. V0 = S0 is the returned
            // address.
            c.V0 = c.S0;
            c.V1 = 2148204544u;
            m.WriteU8(c.V0 + 112u, (byte)0);
            m.WriteU32(c.V1 - 29348u, c.V0);
            m.WriteU8(c.V0 + 33u, (byte)c.S2);
            c.RA = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Writes 2147614720 + 11428 into the first word of the object at A0; entry_80013BD4 stores
        /// the same value at offset 0. It then calls 2148007624 with A0 and A1 unchanged. The main
        /// routine reaches it at address 2147564752 for its frame object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_80013CD0(CpuContext c, IMemory m)
        {
            c.SP = c.SP - 24u;
            c.V0 = 2147614720u;
            c.V0 = c.V0 + 11428u;
            // sw $ra, 0x10($sp)
            m.WriteU32(c.SP + 16u, c.RA);
            // sw $v0, 0x0($a0)
            m.WriteU32(c.A0, c.V0);
            c.RA = 2147564776u;
            Dispatcher.Call(c, m, 2148007624u);

            c.RA = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }


    }
}
