/*
 * Works on the CPU state in CpuContext and the memory in IMemory, with calls to other code made
 * through Dispatcher.Call. func_8001DD24 writes 20 into a counter in the status record reached
 * through the global pointer at 0x800B0000-29336. func_8001DD98 counts that down, polls 0x8006CFC4
 * and turns its status into 0, 1 or 2, storing the status where func_8001DD24 reads it back.
 * func_8001DF54 maps the status of 0x80020868 in a similar way. func_8001E014, func_8001E284 and
 * func_8001E38C merge buffers returned by helpers into a region at 0x801D0000-26400 whose parts
 * follow each other: 128 entries of 36 bytes at offset 536, 60 tables of 164 bytes at 5144, then a
 * target at 14984. func_8001E284 relies on func_8001E11C to find where each record goes.
 */
using System.Numerics;
using System.Runtime.CompilerServices;

using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// <para>Function [00]func_8001DC38 starts here</para>
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void func_8001DC38(CpuContext c, IMemory m)
        {
            // Dispatches on the command in A0 through a nine-word jump table at 0x80023D30
            // (0x80020000 + 15664) and acts on the 20-byte record picked by A2 in the array at
            // 0x800B14B0.
            c.SP -= 32;
            m.WriteU32(c.SP + 20, c.S1);
            // S1 keeps the index from A2 for later scaling. S0 = A2*20 + base, built as
            // ((A2<<2)+A2)<<2, so index 3 gives offset 60.
            c.S1 = c.A2;
            c.V0 = c.S1 << 2;
            c.V0 = c.V0 + c.S1;
            c.V0 = c.V0 << 2;
            c.V1 = 0x800B0000;
            c.V1 = c.V1 + 5296;
            m.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.V0 + c.V1;
            // The compare is unsigned, so any A0 of 9 or more, including values that are negative
            // as signed, skips the table and the function just returns 1.
            c.V0 = (uint)(c.A0 < 9 ? 1 : 0);
            if (c.V0 == 0)
            {
                m.WriteU32(c.SP + 24, c.RA);
            }
            else
            {
                m.WriteU32(c.SP + 24, c.RA);
                c.V0 = 0x80020000;
                c.V0 = c.V0 + 15664;
                // Each table word is a code address picked by A0*4; command 2, for example, reads
                // the word at table+8.
                c.V1 = c.A0 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = m.ReadU32(c.V1);
                // Only the seven addresses of labels in this function are handled here. Any other
                // address is passed to Dispatcher.Call, and the function returns right after it.
                switch (c.V0)
                {
                    // jr         $v0
                    case 0x8001DC8C:
                    {
                        goto L_8001DC8C;
                    }
                    case 0x8001DCBC:
                    {
                        goto L_8001DCBC;
                    }
                    case 0x8001DCC4:
                    {
                        goto L_8001DCC4;
                    }
                    case 0x8001DCCC:
                    {
                        goto L_8001DCCC;
                    }
                    case 0x8001DCDC:
                    {
                        goto L_8001DCDC;
                    }
                    case 0x8001DD04:
                    {
                        goto L_8001DD04;
                    }
                    case 0x8001DD0C:
                    {
                        goto L_8001DD0C;
                    }
                    default:
                    {
                        Dispatcher.Call(c, m, c.V0);
                        return;
                    }
                }
                L_8001DC8C:;
                // Calls 0x80016394 with the record and the fixed address 0x80050000-15440. It then
                // stores into record+12 the address of the 12-byte element for the same index in
                // the array at 0x80050000-20172, e.g. index 3 gives that base + 36.
                c.A0 = c.S0;
                c.A1 = 0x80050000;
                c.A1 = c.A1 - 15440;
                c.RA = 0x8001DC9C;
                Dispatcher.Call(c, m, 0x80016394);
                c.V0 = c.S1 << 1;
                c.V0 = c.V0 + c.S1;
                c.V0 = c.V0 << 2;
                c.V1 = 0x80050000;
                c.V1 = c.V1 - 20172;
                c.V0 = c.V0 + c.V1;
                m.WriteU32(c.S0 + 12, c.V0);
                goto L_8001DD0C;
                L_8001DCBC:;
                // Clears the halfword at record+16.
                m.WriteU16(c.S0 + 16, (ushort)0);
                goto L_8001DD0C;
                L_8001DCC4:;
                // -13 is truncated to the halfword 0xFFF3 by the shared store at L_8001DD08, which
                // the case at L_8001DD04 reaches with 12 instead.
                c.V0 = 0xFFFFFFF3;
                goto L_8001DD08;
                L_8001DCCC:;
                c.A0 = c.S0;
                c.RA = 0x8001DCD4;
                Dispatcher.Call(c, m, 0x800163C8);
                goto L_8001DD0C;
                L_8001DCDC:;
                // A1 is still the caller's second argument. Its signed halfwords at +12 and +14 go
                // to record+4 and record+6, and its word at +4 becomes the second argument of
                // 0x80016410, with A2 = 0.
                c.V0 = (uint)(short)m.ReadU16(c.A1 + 12);
                c.V1 = (uint)(short)m.ReadU16(c.A1 + 14);
                c.A0 = c.S0;
                m.WriteU16(c.A0 + 4, (ushort)c.V0);
                m.WriteU16(c.A0 + 6, (ushort)c.V1);
                c.A1 = m.ReadU32(c.A1 + 4);
                c.A2 = 0;
                c.RA = 0x8001DCFC;
                Dispatcher.Call(c, m, 0x80016410);
                goto L_8001DD0C;
                L_8001DD04:;
                c.V0 = 12;
                L_8001DD08:;
                m.WriteU16(c.S0 + 16, (ushort)c.V0);
            }
            L_8001DD0C:;
            c.RA = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            // Every path through this epilogue returns 1, whatever the command did.
            c.V0 = 1;
            c.SP = c.SP + 32;
            // jr $ra
            return;
        }

        /// <summary>
        /// <para>Function [01]func_8001DD24 starts here</para>
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void func_8001DD24(CpuContext c, IMemory m)
        {
            // Sets up the object at 0x80050000-15436 through 0x8006CDCC and primes the counter
            // that func_8001DD98 counts down.
            c.SP -= 32;
            m.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A0;
            c.V0 = 0x800B0000;
            c.A1 = 0x80020000;
            c.A1 = c.A1 - 9160;
            // The word at offset 452 of the global pointer is the status record S2, which
            // func_8001DD98 also uses.
            c.V0 = m.ReadU32(c.V0 - 29336);
            c.A2 = 0;
            m.WriteU32(c.SP + 28, c.RA);
            m.WriteU32(c.SP + 24, c.S2);
            m.WriteU32(c.SP + 20, c.S1);
            c.S2 = m.ReadU32(c.V0 + 452);
            // func_8001DD98 decrements status+20 once per call and calls 0x8006CE70 when it
            // reaches zero, which happens on its 20th call after this one.
            c.V0 = 20;
            m.WriteU32(c.S2 + 20, c.V0);
            c.V0 = 0x80050000;
            c.S1 = c.V0 - 15436;
            // 0x8006CDCC gets the object, the address 0x80020000-9160 and A2 = 0.
            c.A0 = c.S1;
            c.RA = 0x8001DD6C;
            Dispatcher.Call(c, m, 0x8006CDCC);
            // S0 holds the caller's A0. When it is zero, the halfword at object+6 is cleared.
            // Otherwise it takes the low 16 bits of status+24, which func_8001DD98 writes.
            if (c.S0 == 0)
            {
                m.WriteU16(c.S1 + 6, (ushort)0);
            }
            else
            {
                m.WriteU16(c.S1 + 6, (ushort)0);
                c.V0 = m.ReadU32(c.S2 + 24);
                m.WriteU16(c.S1 + 6, (ushort)c.V0);
            }
            c.RA = m.ReadU32(c.SP + 28);
            c.S2 = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
            // jr $ra
            return;
        }

        /// <summary>
        /// <para>Function [02]func_8001DD98 starts here</para>
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void func_8001DD98(CpuContext c, IMemory m)
        {
            // Steps the counter primed by func_8001DD24, polls the object with 0x8006CFC4 and
            // turns the status into a return value of 0, 1 or 2.
            c.V0 = 0x800B0000;
            c.V0 = m.ReadU32(c.V0 - 29336);
            c.SP = c.SP - 40;
            m.WriteU32(c.SP + 24, c.S2);
            c.S2 = 0;
            m.WriteU32(c.SP + 36, c.RA);
            m.WriteU32(c.SP + 32, c.S4);
            m.WriteU32(c.SP + 28, c.S3);
            m.WriteU32(c.SP + 20, c.S1);
            m.WriteU32(c.SP + 16, c.S0);
            c.S1 = m.ReadU32(c.V0 + 452);
            // S3 is global+420 when A0 is nonzero and 0 otherwise; it becomes the second argument
            // of 0x8006CFC4.
            if (c.A0 != 0)
            {
                c.S3 = c.V0 + 420;
            }
            else
            {
                c.S3 = c.V0 + 420;
                c.S3 = c.S2;
            }
            // The counter at status+20 drops only while positive, and 0x8006CE70 runs only on the
            // step from 1 to 0. A counter at 0 or below is written back unchanged.
            c.S0 = m.ReadU32(c.S1 + 20);
            if ((int)c.S0 > 0)
            {
                c.S0 = c.S0 - 1;
                if (c.S0 != 0)
                {
                    c.A0 = 0x80050000;
                }
                else
                {
                    c.A0 = 0x80050000;
                    c.A0 = c.A0 - 15436;
                    c.RA = 0x8001DDF4;
                    Dispatcher.Call(c, m, 0x8006CE70);
                }
            }
            m.WriteU32(c.S1 + 20, c.S0);
            c.V0 = 0x80050000;
            c.S4 = c.V0 - 15436;
            c.A0 = c.S4;
            c.A1 = c.S3;
            c.RA = 0x8001DE0C;
            Dispatcher.Call(c, m, 0x8006CFC4);
            // Status -3 calls 0x80060840(5) and returns 0. Statuses -4 and -2 return 0 with no
            // call. Status -1 calls 0x80060840(4) and 0x8006CED8 and returns 2. Any other value
            // goes to L_8001DE68.
            c.S0 = c.V0;
            c.V0 = 0xFFFFFFFD;
            if (c.S0 == c.V0)
            {
                c.V0 = (uint)((int)c.S0 < -2 ? 1 : 0);
            }
            else
            {
                c.V0 = (uint)((int)c.S0 < -2 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.V0 = 0xFFFFFFFC;
                }
                else
                {
                    c.V0 = 0xFFFFFFFC;
                    if (c.S0 == c.V0)
                    {
                        c.V0 = c.S2;
                        goto L_8001DEC4;
                    }
                    c.V0 = c.S2;
                    goto L_8001DE68;
                }
                c.V0 = 0xFFFFFFFE;
                if (c.S0 == c.V0)
                {
                    c.V0 = 0xFFFFFFFF;
                    goto L_8001DEC0;
                }
                c.V0 = 0xFFFFFFFF;
                if (c.S0 != c.V0)
                {
                    goto L_8001DE68;
                }
                goto L_8001DEA4;
            }
            // The result of 0x80060840 is dropped; V0 comes from S2, still 0.
            c.A0 = 5;
            c.RA = 0x8001DE58;
            Dispatcher.Call(c, m, 0x80060840);
            c.V0 = c.S2;
            goto L_8001DEC4;
            L_8001DEA4:;
            // Status -1.
            c.A0 = 4;
            c.RA = 0x8001DE68;
            Dispatcher.Call(c, m, 0x80060840);
            c.A0 = c.S4;
            c.RA = 0x8001DE70;
            Dispatcher.Call(c, m, 0x8006CED8);
            c.S2 = 2;
            goto L_8001DEC0;
            L_8001DE68:;
            // Any other status calls 0x80060840(3) and saves the status in status+24 for
            // func_8001DD24. It then calls 0x8006CED8 on the object and passes the global pointer
            // and the word at (0x80050000-15452) + status*4 to 0x800122A0; status 2 reads table+8.
            // Returns 1.
            c.A0 = 3;
            c.RA = 0x8001DE80;
            Dispatcher.Call(c, m, 0x80060840);
            c.A0 = 0x80050000;
            c.A0 = c.A0 - 15436;
            m.WriteU32(c.S1 + 24, c.S0);
            c.RA = 0x8001DE90;
            Dispatcher.Call(c, m, 0x8006CED8);
            c.V0 = 0x800B0000;
            c.V1 = 0x80050000;
            c.V1 = c.V1 - 15452;
            c.A0 = m.ReadU32(c.V0 - 29336);
            c.V0 = c.S0 << 2;
            c.V0 = c.V0 + c.V1;
            c.A1 = m.ReadU32(c.V0);
            c.S2 = 1;
            c.RA = 0x8001DEB4;
            Dispatcher.Call(c, m, 0x800122A0);
            L_8001DEC0:;
            // S2 carries the value the branch chose: 0 unless set to 1 or 2.
            c.V0 = c.S2;
            L_8001DEC4:;
            c.RA = m.ReadU32(c.SP + 36);
            c.S4 = m.ReadU32(c.SP + 32);
            c.S3 = m.ReadU32(c.SP + 28);
            c.S2 = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 40;
            // jr $ra
            return;
        }

        /// <summary>
        /// <para>Function [03]func_8001DED8 starts here</para>
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void func_8001DED8(CpuContext c, IMemory m)
        {
            // Passes the object at 0x80050000-15436 and the address 16 bytes past the pointer held
            // at A0+8 to 0x8006D50C.
            c.SP -= 24;
            m.WriteU32(c.SP + 16, c.RA);
            c.A1 = m.ReadU32(c.A0 + 8);
            c.A0 = 0x80050000;
            c.A0 = c.A0 - 15436;
            c.A1 = c.A1 + 16;
            c.RA = 0x8001DEF4;
            Dispatcher.Call(c, m, 0x8006D50C);
            c.RA = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            // jr $ra
            return;
        }

        /// <summary>
        /// <para>Function [04]func_8001DF04 starts here</para>
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void func_8001DF04(CpuContext c, IMemory m)
        {
            // Fills the structure at 0x80050000-15384. Word 0 comes from 0x800B0000-29332, word 1
            // from 0x800B0000-29344, and word 2 is the address 0x800B0000-29340.
            c.SP -= 24;
            c.A2 = 0x80050000;
            c.A0 = c.A2 - 15384;
            c.V1 = 0x800B0000;
            c.A1 = 0x800B0000;
            c.V0 = 0x800B0000;
            c.V1 = m.ReadU32(c.V1 - 29332);
            c.A1 = m.ReadU32(c.A1 - 29344);
            c.V0 = c.V0 - 29340;
            m.WriteU32(c.SP + 16, c.RA);
            m.WriteU32(c.A0 + 8, c.V0);
            m.WriteU32(c.A2 - 15384, c.V1);
            m.WriteU32(c.A0 + 4, c.A1);
            // A0 still holds the structure address, so 0x80020788 receives the filled structure.
            // 0x80020828 is then called with A0 = 0.
            c.RA = 0x8001DF3C;
            Dispatcher.Call(c, m, 0x80020788);
            c.A0 = 0;
            c.RA = 0x8001DF44;
            Dispatcher.Call(c, m, 0x80020828);
            c.RA = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            // jr $ra
            return;
        }

        /// <summary>
        /// <para>Function [05]func_8001DF54 starts here</para>
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void func_8001DF54(CpuContext c, IMemory m)
        {
            // Polls 0x80020868 with global+420, or with 0 when A0 is zero. Status 1 calls
            // 0x80060840(4) and returns 2. Status 2 calls 0x80060840(3), then 0x800122A0 with the
            // global pointer and 0x80050000-14864, returning 1. Every other status, negatives
            // included, returns 0.
            c.SP -= 32;
            m.WriteU32(c.SP + 20, c.S1);
            c.S1 = 0x800B0000;
            c.V0 = m.ReadU32(c.S1 - 29336);
            m.WriteU32(c.SP + 16, c.S0);
            c.S0 = 0;
            m.WriteU32(c.SP + 24, c.RA);
            if (c.A0 != 0)
            {
                c.V0 = c.V0 + 420;
            }
            else
            {
                c.V0 = c.V0 + 420;
                c.V0 = c.S0;
            }
            c.A0 = c.V0;
            c.RA = 0x8001DF84;
            Dispatcher.Call(c, m, 0x80020868);
            c.V1 = c.V0;
            c.V0 = 1;
            if (c.V1 == c.V0)
            {
                c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
            }
            else
            {
                c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.V0 = c.S0;
                    goto L_8001DFE8;
                }
                c.V0 = c.S0;
                c.V0 = 2;
                if (c.V1 != c.V0)
                {
                    c.V0 = c.S0;
                    goto L_8001DFE8;
                }
                c.V0 = c.S0;
                c.A0 = 3;
                c.RA = 0x8001DFB0;
                Dispatcher.Call(c, m, 0x80060840);
                // The global pointer is reloaded after the call.
                c.A0 = m.ReadU32(c.S1 - 29336);
                c.S0 = 1;
                c.A1 = 0x80050000;
                c.A1 = c.A1 - 14864;
                c.RA = 0x8001DFC4;
                Dispatcher.Call(c, m, 0x800122A0);
                c.V0 = c.S0;
                goto L_8001DFE8;
            }
            // Status 1.
            c.A0 = 4;
            c.RA = 0x8001DFD4;
            Dispatcher.Call(c, m, 0x80060840);
            c.S0 = 2;
            c.V0 = c.S0;
            L_8001DFE8:;
            c.RA = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
            // jr $ra
            return;
        }

        /// <summary>
        /// <para>Function [06]func_8001DFF0 starts here</para>
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void func_8001DFF0(CpuContext c, IMemory m)
        {
            // Hands 0x80020A3C the address 16 bytes past the pointer at A0+8, derived as in
            // func_8001DED8.
            c.SP -= 24;
            m.WriteU32(c.SP + 16, c.RA);
            c.A0 = m.ReadU32(c.A0 + 8);
            c.A0 = c.A0 + 16;
            c.RA = 0x8001E004;
            Dispatcher.Call(c, m, 0x80020A3C);
            c.RA = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            // jr $ra
            return;
        }

        /// <summary>
        /// <para>Function [07]func_8001E014 starts here</para>
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void func_8001E014(CpuContext c, IMemory m)
        {
            // Merges 128 entries of 36 bytes from the buffer returned by 0x80020CE0 into the array
            // at 0x801D0000-26400+536, each source entry going to the same index.
            c.SP -= 24;
            m.WriteU32(c.SP + 16, c.RA);
            c.RA = 0x8001E024;
            Dispatcher.Call(c, m, 0x80020CE0);
            c.A2 = c.V0;
            c.T1 = 0;
            c.V0 = 0x801D0000;
            c.T2 = c.V0 - 26400;
            c.T0 = 536;
            c.A3 = c.A2 + 32;
            while (true)
            {
                // T1 counts entries. A2 is the source entry, A3 = A2+32 ends its block copy, and
                // T0 is the destination offset from T2; all three advance by 36.
                c.V0 = (uint)((int)c.T1 < 128 ? 1 : 0);
                if (c.V0 == 0)
                {
                    break;
                }
                c.A1 = m.ReadU32(c.A2);
                // ~A1 is zero only for 0xFFFFFFFF, so a source entry whose first word is all ones
                // is skipped.
                c.V0 = ~(0 | c.A1);
                if (c.V0 == 0)
                {
                    c.A0 = c.T0 + c.T2;
                }
                else
                {
                    c.A0 = c.T0 + c.T2;
                    c.V1 = m.ReadU32(c.A0);
                    // A destination whose first word is all ones is free and takes the entry.
                    // Otherwise the entry is copied only when its first word is smaller as
                    // unsigned: 500 replaces 800, while 900 or an equal 800 keeps the destination.
                    c.V0 = ~(0 | c.V1);
                    if (c.V0 == 0)
                    {
                        c.V0 = (uint)(c.A1 < c.V1 ? 1 : 0);
                    }
                    else
                    {
                        c.V0 = (uint)(c.A1 < c.V1 ? 1 : 0);
                        if (c.V0 == 0)
                        {
                            c.V1 = c.A0;
                            goto L_8001E0F0;
                        }
                        c.V1 = c.A0;
                        // Copies two 16-byte blocks until the source reaches A3; the word copied
                        // at L_8001E108 completes the 36 bytes.
                        c.V0 = c.A2;
                        c.A0 = c.A3;
                        while (true)
                        {
                            c.T3 = m.ReadU32(c.V0);
                            c.T4 = m.ReadU32(c.V0 + 4);
                            c.T5 = m.ReadU32(c.V0 + 8);
                            c.T6 = m.ReadU32(c.V0 + 12);
                            m.WriteU32(c.V1, c.T3);
                            m.WriteU32(c.V1 + 4, c.T4);
                            m.WriteU32(c.V1 + 8, c.T5);
                            m.WriteU32(c.V1 + 12, c.T6);
                            c.V0 = c.V0 + 16;
                            if (c.V0 == c.A0)
                            {
                                break;
                            }
                            c.V1 = c.V1 + 16;
                            Irq.Poll(c, m);
                        }
                        c.V1 = c.V1 + 16;
                        goto L_8001E108;
                    }
                    // The same 36-byte copy for a free destination slot.
                    c.V1 = c.A0;
                    c.V0 = c.A2;
                    c.A0 = c.A3;
                    while (true)
                    {
                        c.T3 = m.ReadU32(c.V0);
                        c.T4 = m.ReadU32(c.V0 + 4);
                        c.T5 = m.ReadU32(c.V0 + 8);
                        c.T6 = m.ReadU32(c.V0 + 12);
                        m.WriteU32(c.V1, c.T3);
                        m.WriteU32(c.V1 + 4, c.T4);
                        m.WriteU32(c.V1 + 8, c.T5);
                        m.WriteU32(c.V1 + 12, c.T6);
                        c.V0 = c.V0 + 16;
                        if (c.V0 == c.A0)
                        {
                            break;
                        }
                        c.V1 = c.V1 + 16;
                        Irq.Poll(c, m);
                    }
                    c.V1 = c.V1 + 16;
                    L_8001E108:;
                    c.T3 = m.ReadU32(c.V0);
                    m.WriteU32(c.V1, c.T3);
                }
                L_8001E0F0:;
                c.A3 = c.A3 + 36;
                c.A2 = c.A2 + 36;
                c.T0 = c.T0 + 36;
                c.T1 = c.T1 + 1;
                Irq.Poll(c, m);
            }
            c.RA = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            // jr $ra
            return;
        }

        /// <summary>
        /// <para>Function [08]func_8001E11C starts here</para>
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void func_8001E11C(CpuContext c, IMemory m)
        {
            // Finds the slot for a 20-byte record (A0) and its byte sequence (A1) in a table (A2).
            // The table holds five 20-byte records from offset 4 and five 12-byte sequences from
            // offset 104, compared by each record's first word. Returns the slot index or -1.
            c.SP -= 56;
            m.WriteU32(c.SP + 40, c.S6);
            c.S6 = c.A0;
            m.WriteU32(c.SP + 48, c.FP);
            c.FP = c.A1;
            m.WriteU32(c.SP + 52, c.RA);
            m.WriteU32(c.SP + 44, c.S7);
            m.WriteU32(c.SP + 36, c.S5);
            m.WriteU32(c.SP + 32, c.S4);
            m.WriteU32(c.SP + 28, c.S3);
            m.WriteU32(c.SP + 24, c.S2);
            m.WriteU32(c.SP + 20, c.S1);
            m.WriteU32(c.SP + 16, c.S0);
            // A record whose first word is 0xFFFFFFFF returns -1 at once.
            c.V0 = m.ReadU32(c.S6);
            c.V0 = ~(0 | c.V0);
            if (c.V0 != 0)
            {
                c.S7 = c.A2;
            }
            else
            {
                c.S7 = c.A2;
                c.V0 = 0xFFFFFFFF;
                goto L_8001E278;
            }
            // S3 is the slot index, S4 = 4 + 20*S3 the record offset and S5 = 104 + 12*S3 the
            // sequence offset; slot 2 uses offsets 44 and 128.
            c.S3 = 0;
            c.S5 = 104;
            c.S4 = 4;
            while (true)
            {
                c.V0 = (uint)((int)c.S3 < 5 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.A0 = c.S7 + c.S4;
                    break;
                }
                c.A0 = c.S7 + c.S4;
                c.V1 = m.ReadU32(c.A0);
                // A slot whose first word is all ones is free and is returned as the position.
                c.V0 = ~(0 | c.V1);
                if (c.V0 == 0)
                {
                    c.V0 = c.S3;
                    goto L_8001E278;
                }
                c.V0 = c.S3;
                c.A1 = m.ReadU32(c.S6);
                // Unsigned: a key smaller than the slot's key returns this slot. A larger key
                // moves on to the next slot.
                c.V0 = (uint)(c.A1 < c.V1 ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.V0 = c.S3;
                    goto L_8001E278;
                }
                c.V0 = c.S3;
                if (c.V1 != c.A1)
                {
                    c.S1 = c.A0;
                }
                else
                {
                    // Equal keys: all 20 bytes of the two records are compared, and any difference
                    // moves on to the next slot.
                    c.S1 = c.A0;
                    c.S0 = c.S6;
                    c.A0 = 0;
                    while (true)
                    {
                        c.V1 = (uint)m.ReadU8(c.S0);
                        c.S0 = c.S0 + 1;
                        c.V0 = (uint)m.ReadU8(c.S1);
                        if (c.V1 != c.V0)
                        {
                            c.S1 = c.S1 + 1;
                            goto L_8001E2D4;
                        }
                        c.S1 = c.S1 + 1;
                        c.A0 = c.A0 + 1;
                        c.V0 = (uint)((int)c.A0 < 20 ? 1 : 0);
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        Irq.Poll(c, m);
                    }
                    // Matching records lead to calls of 0x8008CFC4 on the slot's sequence and on
                    // A1's. Differing results move on to the next slot.
                    c.S1 = c.S7 + c.S5;
                    c.S0 = c.FP;
                    c.A0 = c.S1;
                    c.RA = 0x8001E1F4;
                    Dispatcher.Call(c, m, 0x8008CFC4);
                    c.A0 = c.S0;
                    c.S2 = c.V0;
                    c.RA = 0x8001E200;
                    Dispatcher.Call(c, m, 0x8008CFC4);
                    if (c.S2 == c.V0)
                    {
                        // An equal but negative result ends the search with -1 and no compare.
                        if ((int)c.S2 < 0)
                        {
                            c.A0 = 0;
                            break;
                        }
                        c.A0 = 0;
                        while (true)
                        {
                            c.V1 = (uint)m.ReadU8(c.S0);
                            c.S0 = c.S0 + 1;
                            c.V0 = (uint)m.ReadU8(c.S1);
                            if (c.V1 != c.V0)
                            {
                                c.S1 = c.S1 + 1;
                                goto L_8001E2D4;
                            }
                            c.S1 = c.S1 + 1;
                            c.A0 = c.A0 + 1;
                            // The loop stops after byte n, so for equal results n it compares n+1
                            // bytes (n = 5 compares bytes 0 to 5). A full match returns -1,
                            // meaning the same record is already present.
                            c.V0 = (uint)((int)c.S2 < (int)c.A0 ? 1 : 0);
                            if (c.V0 != 0)
                            {
                                break;
                            }
                            c.V0 = 0xFFFFFFFF;
                            Irq.Poll(c, m);
                        }
                        c.V0 = 0xFFFFFFFF;
                        goto L_8001E278;
                    }
                }
                L_8001E2D4:;
                c.S5 = c.S5 + 12;
                c.S4 = c.S4 + 20;
                c.S3 = c.S3 + 1;
                Irq.Poll(c, m);
            }
            // After five slots with no position found, the result is -1.
            c.V0 = 0xFFFFFFFF;
            L_8001E278:;
            c.RA = m.ReadU32(c.SP + 52);
            c.FP = m.ReadU32(c.SP + 48);
            c.S7 = m.ReadU32(c.SP + 44);
            c.S6 = m.ReadU32(c.SP + 40);
            c.S5 = m.ReadU32(c.SP + 36);
            c.S4 = m.ReadU32(c.SP + 32);
            c.S3 = m.ReadU32(c.SP + 28);
            c.S2 = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 56;
            // jr $ra
            return;
        }

        /// <summary>
        /// <para>Function [09]func_8001E284 starts here</para>
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void func_8001E284(CpuContext c, IMemory m)
        {
            // Inserts the records from the buffer returned by 0x80020D0C into 60 destination
            // tables of 164 bytes at 0x801D0000-26400+5144, walked as 6 groups of 10.
            c.SP -= 64;
            m.WriteU32(c.SP + 60, c.RA);
            m.WriteU32(c.SP + 56, c.FP);
            m.WriteU32(c.SP + 52, c.S7);
            m.WriteU32(c.SP + 48, c.S6);
            m.WriteU32(c.SP + 44, c.S5);
            m.WriteU32(c.SP + 40, c.S4);
            m.WriteU32(c.SP + 36, c.S3);
            m.WriteU32(c.SP + 32, c.S2);
            m.WriteU32(c.SP + 28, c.S1);
            m.WriteU32(c.SP + 24, c.S0);
            c.RA = 0x8001E2B4;
            Dispatcher.Call(c, m, 0x80020D0C);
            c.S6 = c.V0;
            c.FP = 5144;
            // The group counter lives at SP+16. FP is the group's offset and grows by 1640 =
            // 10*164, so the tables are contiguous: group 1, table 3 starts at offset
            // 5144+1640+492 = 7276.
            m.WriteU32(c.SP + 16, 0);
            while (true)
            {
                c.V1 = m.ReadU32(c.SP + 16);
                c.V0 = (uint)((int)c.V1 < 6 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.S7 = 0;
                    break;
                }
                c.S7 = 0;
                c.V1 = 0x801D0000;
                c.V1 = c.V1 - 26400;
                c.S3 = c.FP + c.V1;
                while (true)
                {
                    c.V0 = (uint)((int)c.S7 < 10 ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        c.S5 = 0;
                        break;
                    }
                    c.S5 = 0;
                    c.S4 = 104;
                    c.S2 = 4;
                    while (true)
                    {
                        c.V0 = (uint)((int)c.S5 < 5 ? 1 : 0);
                        if (c.V0 == 0)
                        {
                            c.S1 = c.S6 + c.S2;
                            break;
                        }
                        // Asks func_8001E11C where the source record at S6+4+20*k, with its
                        // sequence at S6+104+12*k, belongs in table S3. A non-negative answer
                        // calls 0x8005DEFC with the table, record and sequence.
                        c.S1 = c.S6 + c.S2;
                        c.A0 = c.S1;
                        c.S0 = c.S6 + c.S4;
                        c.A1 = c.S0;
                        c.A2 = c.S3;
                        c.RA = 0x8001E314;
                        Dispatcher.Call(c, m, 0x8001E11C);
                        if ((int)c.V0 < 0)
                        {
                            c.A0 = c.S3;
                        }
                        else
                        {
                            c.A0 = c.S3;
                            c.A1 = c.S1;
                            c.A2 = c.S0;
                            c.RA = 0x8001E328;
                            Dispatcher.Call(c, m, 0x8005DEFC);
                        }
                        c.S4 = c.S4 + 12;
                        c.S2 = c.S2 + 20;
                        c.S5 = c.S5 + 1;
                        Irq.Poll(c, m);
                    }
                    // S6 is never reset between groups, so the source is walked as 60 consecutive
                    // 164-byte tables, matched one for one with the destination.
                    c.S6 = c.S6 + 164;
                    c.S3 = c.S3 + 164;
                    c.S7 = c.S7 + 1;
                    Irq.Poll(c, m);
                }
                c.V1 = m.ReadU32(c.SP + 16);
                c.FP = c.FP + 1640;
                c.V1 = c.V1 + 1;
                m.WriteU32(c.SP + 16, c.V1);
                Irq.Poll(c, m);
            }
            c.RA = m.ReadU32(c.SP + 60);
            c.FP = m.ReadU32(c.SP + 56);
            c.S7 = m.ReadU32(c.SP + 52);
            c.S6 = m.ReadU32(c.SP + 48);
            c.S5 = m.ReadU32(c.SP + 44);
            c.S4 = m.ReadU32(c.SP + 40);
            c.S3 = m.ReadU32(c.SP + 36);
            c.S2 = m.ReadU32(c.SP + 32);
            c.S1 = m.ReadU32(c.SP + 28);
            c.S0 = m.ReadU32(c.SP + 24);
            c.SP = c.SP + 64;
            // jr $ra
            return;
        }

        /// <summary>
        /// <para>Function [0A]func_8001E38C starts here</para>
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void func_8001E38C(CpuContext c, IMemory m)
        {
            // Passes each 20-byte entry of the buffer returned by 0x80020D38 to 0x8005E0D0 with A2
            // = 0 and the address 0x801D0000-26400+14984. That offset is 5144 + 60*164, the first
            // byte after the tables filled by func_8001E284.
            c.SP -= 40;
            m.WriteU32(c.SP + 32, c.RA);
            m.WriteU32(c.SP + 28, c.S3);
            m.WriteU32(c.SP + 24, c.S2);
            m.WriteU32(c.SP + 20, c.S1);
            m.WriteU32(c.SP + 16, c.S0);
            c.RA = 0x8001E3A8;
            Dispatcher.Call(c, m, 0x80020D38);
            c.S2 = c.V0;
            c.V0 = 0x801D0000;
            c.V0 = c.V0 - 26400;
            c.S3 = c.V0 + 14984;
            c.S1 = 0;
            c.S0 = 4;
            while (true)
            {
                // The count is the signed byte at the buffer start, re-read on each pass, so a
                // count of zero or below makes no calls. Entries begin at offset 4, so entry 2 is
                // at offset 44.
                c.V0 = (uint)(sbyte)m.ReadU8(c.S2);
                c.V0 = (uint)((int)c.S1 < (int)c.V0 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.A0 = c.S3;
                    break;
                }
                c.A0 = c.S3;
                c.A1 = c.S2 + c.S0;
                c.A2 = 0;
                c.RA = 0x8001E3E0;
                Dispatcher.Call(c, m, 0x8005E0D0);
                c.S0 = c.S0 + 20;
                c.S1 = c.S1 + 1;
                Irq.Poll(c, m);
            }
            c.RA = m.ReadU32(c.SP + 32);
            c.S3 = m.ReadU32(c.SP + 28);
            c.S2 = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 40;
            // jr $ra
            return;
        }
    }
}
