/*
 * Manages an object, passed in A0, that holds two indices which input flags step up or down within
 * bounds. It uses the register set in CpuContext and the address space in IMemory with the usual
 * MIPS register roles: A0–A3 carry arguments, V0 carries the result, and S registers and RA are
 * saved in a frame carved from SP. func_80053558 initialises the object and several fixed-address
 * globals, and must run before the others. func_800536A4 is the per-call update: it steps
 * counters, reads an input record and moves the state byte at offset 4 between 0, 1 and 2. The two
 * small helpers clear or reset offsets 10, 14 and 44, and a negative offset 14 makes the update
 * stop right after its counters.
 */
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled
{
    public static partial class GranTurismo2
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80053558(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // Builds a 32-byte frame; S0, S1 and RA are saved here because the calls below may
            // change them, and they are restored from the same slots at the end.
            c.SP -= 32;
            m.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A0;
            m.WriteU32(c.SP + 24, c.RA);
            m.WriteU32(c.SP + 20, c.S1);
            // Offsets 0 and 2 take the low 16 bits of A1 and A2. A1 is then zeroed so that the
            // first call below gets 0 as its second argument.
            m.WriteU16(c.S0, (ushort)c.A1);
            c.A1 = 0;
            // Resets globals at fixed negative offsets from one base. The halfwords at -28472 and
            // -28470 become 0, the word at -28464 becomes 1, and the words at -28460 and -28456
            // get the same address. func_800536A4 overwrites -28464 with its third argument on
            // every call.
            c.V0 = 2149384192;
            m.WriteU16(c.V0 - 28472, (ushort)(0));
            c.V0 = 2149384192;
            c.V1 = 2149384192;
            m.WriteU16(c.V0 - 28470, (ushort)(0));
            c.V0 = 1;
            c.V1 -= 28464;
            m.WriteU32(c.V1, c.V0);
            c.V1 = 2149384192;
            c.V0 = 2147876864;
            c.V0 = c.V0 - 22104;
            m.WriteU32(c.V1 - 28460, c.V0);
            c.V1 = 2149384192;
            // S1 holds -1 so that 0xFFFF is stored at offset 14 here, and later at offset 44 and
            // the -15320 global. A negative offset 14 makes func_800536A4 return -1 until
            // func_80053674 clears it.
            c.S1 = 0xFFFFFFFF;
            m.WriteU32(c.V1 - 28456, c.V0);
            m.WriteU16(c.S0 + 2, (ushort)c.A2);
            // Offset 4 is the state byte that func_800536A4 switches on. Offsets 12 and 16 are its
            // wrapping counters and start at 0.
            m.WriteU8(c.S0 + 4, (byte)0);
            m.WriteU16(c.S0 + 14, (ushort)c.S1);
            m.WriteU16(c.S0 + 12, (ushort)(0));
            m.WriteU16(c.S0 + 16, (ushort)(0));
            m.WriteU32(c.S0 + 52, 0);
            // RA is set to the address this call returns to. 800534B4 and 8005350C both get the
            // object in A0 and 0 in A1; func_800536A4 calls the same two routines with a new index
            // in A1.
            c.RA = 2147825096;
            Dispatcher.Call(c, m, 0x800534B4);
            c.A0 = c.S0;
            c.A1 = 0;
            c.RA = 2147825108;
            Dispatcher.Call(c, m, 0x8005350C);
            c.RA = 2147825116;
            // The V0 of 80052D40 is stored as a halfword at offset 8. func_800536A4 uses it as the
            // exclusive upper bound for the index at offset 5; for example, a stored 8 holds the
            // index in 0 to 7.
            Dispatcher.Call(c, m, 0x80052D40);
            c.A0 = 2147876864;
            c.A0 = c.A0 - 15396;
            c.A1 = 2147811328;
            c.A1 = c.A1 + 11652;
            m.WriteU16(c.S0 + 8, (ushort)c.V0);
            c.V0 = 2147876864;
            c.A2 = c.S0;
            // Copies seven words (28 bytes) from a fixed table into offsets 20 to 47, three words
            // at a time through A3, T0 and T1.
            c.T2 = c.V0 - 15424;
            c.A3 = m.ReadU32(c.T2);
            c.T0 = m.ReadU32(c.T2 + 4);
            c.T1 = m.ReadU32(c.T2 + 8);
            m.WriteU32(c.S0 + 20, c.A3);
            m.WriteU32(c.S0 + 24, c.T0);
            m.WriteU32(c.S0 + 28, c.T1);
            c.A3 = m.ReadU32(c.T2 + 12);
            c.T0 = m.ReadU32(c.T2 + 16);
            c.T1 = m.ReadU32(c.T2 + 20);
            m.WriteU32(c.S0 + 32, c.A3);
            m.WriteU32(c.S0 + 36, c.T0);
            m.WriteU32(c.S0 + 40, c.T1);
            c.A3 = m.ReadU32(c.T2 + 24);
            m.WriteU32(c.S0 + 44, c.A3);
            // The halfword at offset 44 lies inside the last copied word and is set to 0xFFFF.
            // func_80053674 clears it, and func_80053684 writes the complement of offset 24 there.
            m.WriteU16(c.S0 + 44, (ushort)c.S1);
            // 8006CDCC gets the -15396 base in A0, another fixed address in A1 and the object in
            // A2.
            c.RA = 2147825216;
            Dispatcher.Call(c, m, 0x8006CDCC);
            // A0 and A1 point at object offsets 56 and 76. func_800536A4 queries the block at
            // offset 56 with 800576FC on each call.
            c.A0 = c.S0 + 56;
            c.A1 = c.S0 + 76;
            c.V0 = 2147876864;
            // This halfword lies 76 bytes past the -15396 base; func_800536A4 sets it back to 0
            // when the object enters state 2.
            m.WriteU16(c.V0 - 15320, (ushort)c.S1);
            c.RA = 2147825236;
            Dispatcher.Call(c, m, 0x80057628);
            c.A0 = 2147876864;
            c.A0 = c.A0 - 15316;
            c.RA = 2147825248;
            // 80073CE4 runs on the block at -15316, whose offsets 32 to 36 func_800536A4 fills
            // from 80057854.
            Dispatcher.Call(c, m, 0x80073CE4);
            c.RA = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
        }

        /// <summary>
        /// Clears the halfwords at offsets 10, 14 and 44 of the object in A0. With offset 14 at 0
        /// instead of negative, func_800536A4 goes past its early return and handles input.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80053674(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            m.WriteU16(c.A0 + 10, (ushort)(0));
            m.WriteU16(c.A0 + 44, (ushort)(0));
            m.WriteU16(c.A0 + 14, (ushort)(0));
        }

        /// <summary>
        /// Stores the bitwise complement of the halfword at offset 24 into offset 44, and sets
        /// offset 14 to 0xFFFF so func_800536A4 returns -1 right after its counters. For example,
        /// 0x00F0 at offset 24 gives 0xFF0F at offset 44; func_800536A4 applies the same step to
        /// the block at -15344.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80053684(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            c.V1 = c.A0 + 20;
            c.V0 = (uint)m.ReadU16(c.V1 + 4);
            c.V0 = unchecked((uint)~((int)c.V0));
            m.WriteU16(c.V1 + 24, (ushort)c.V0);
            c.V0 = 0xFFFFFFFF;
            m.WriteU16(c.A0 + 14, (ushort)c.V0);
        }

        /// <summary>
        /// Per-call update for the object in A0. A1 holds an input record pointer that may be 0,
        /// and A2 is a word stored to the -28464 global. It advances counters, then acts on the
        /// state byte at offset 4 and returns a code in V0: -1 when nothing changed, -2 when an
        /// index moved, and -4 to -8 for the state changes and refusals traced below.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800536A4(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // Builds an 80-byte frame saving S0 to S7, FP and RA. Every exit goes through L13,
            // which restores them.
            c.SP -= 80;
            m.WriteU32(c.SP + 48, c.S2);
            c.S2 = c.A0;
            m.WriteU32(c.SP + 56, c.S4);
            c.S4 = c.A1;
            m.WriteU32(c.SP + 52, c.S3);
            // S3 is the return code and starts at -1, and S5 keeps the base of the -28472 globals.
            // S7 is an address built from two constants with its low two bits cleared by the mask
            // 0xFFFFFFFC in FP. FP keeps that value, -4, and is compared later against the result
            // of 8006CFC4.
            c.S3 = 0xFFFFFFFF;
            c.V1 = 786432;
            c.V1 = c.V1 | 21399;
            m.WriteU32(c.SP + 60, c.S5);
            c.S5 = 2149384192;
            m.WriteU32(c.SP + 40, c.S0);
            c.S0 = c.S2 + 56;
            c.A0 = c.S0;
            c.V0 = 2148204544;
            c.V0 = c.V0 - 27392;
            c.V0 = c.V0 + c.V1;
            m.WriteU32(c.SP + 72, c.FP);
            c.FP = 4294967292;
            m.WriteU32(c.SP + 68, c.S7);
            c.S7 = c.V0 & c.FP;
            m.WriteU32(c.SP + 76, c.RA);
            m.WriteU32(c.SP + 64, c.S6);
            m.WriteU32(c.SP + 44, c.S1);
            // A2 goes to the global word at -28464 before anything else, replacing the 1 set by
            // func_80053558. The input branches for flag 16 and flags 0x500 clear it to 0.
            m.WriteU32(c.S5 - 28464, c.A2);
            c.RA = 2147825420;
            // When 800576FC returns nonzero for the block at offset 56, 80057854 fills three words
            // at SP+16. Their low halves are copied into offsets 32, 34 and 36 of the -15316 block
            // before 80073CFC runs on it.
            Dispatcher.Call(c, m, 0x800576FC);
            if (c.V0 != 0)
            {
                c.A0 = c.S0;
                c.A1 = c.SP + 16;
                c.RA = 2147825440;
                Dispatcher.Call(c, m, 0x80057854);
                c.A0 = 2147876864;
                c.V0 = m.ReadU32(c.SP + 16);
                c.V1 = m.ReadU32(c.SP + 20);
                c.A1 = m.ReadU32(c.SP + 24);
                c.A0 = c.A0 - 15316;
                m.WriteU16(c.A0 + 32, (ushort)c.V0);
                m.WriteU16(c.A0 + 34, (ushort)c.V1);
                m.WriteU16(c.A0 + 36, (ushort)c.A1);
                c.RA = 2147825476;
                Dispatcher.Call(c, m, 0x80073CFC);
            }
            c.A0 = 2147876864;
            c.A0 = c.A0 - 15316;
            c.RA = 2147825488;
            // 80073D4C on the -15316 block and 8006BE64 on object offset 20 run on every call,
            // before any state check.
            Dispatcher.Call(c, m, 0x80073D4C);
            c.A0 = c.S2 + 20;
            c.RA = 2147825496;
            Dispatcher.Call(c, m, 0x8006BE64);
            // Offset 10 moves one step toward zero per call: a negative value is incremented and
            // stored, a positive one is decremented and stored, and 0 stays. For example, -6
            // becomes -5 and 6 becomes 5; state 0 writes -6 or 6 here when its index changes.
            c.V0 = (uint)((short)m.ReadU16(c.S2 + 10));
            c.V1 = (uint)m.ReadU16(c.S2 + 10);
            if ((int)c.V0 < 0)
            {
                c.V0 = c.V1 + 1;
                m.WriteU16(c.S2 + 10, (ushort)c.V0);
                c.V0 = (uint)((short)m.ReadU16(c.S2 + 10));
                c.V1 = (uint)m.ReadU16(c.S2 + 10);
            }
            if ((int)c.V0 <= 0)
            {
                c.V0 = c.V1 - 1;
            }
            else
            {
                c.V0 = c.V1 - 1;
                m.WriteU16(c.S2 + 10, (ushort)c.V0);
            }
            // Offset 16 counts up and wraps. The shift pair sign-extends the stored halfword, and
            // 60 plus 1 gives 61, which fails the compare and resets to 0, so the value stays in 0
            // to 60.
            c.V0 = (uint)m.ReadU16(c.S2 + 16);
            c.V0 = c.V0 + 1;
            m.WriteU16(c.S2 + 16, (ushort)c.V0);
            c.V0 = c.V0 << 16;
            c.V0 = unchecked((uint)((int)c.V0 >> 16));
            c.V0 = (uint)((int)(c.V0) < 61 ? 1 : 0);
            if (c.V0 == 0)
            {
                m.WriteU16(c.S2 + 16, (ushort)(0));
            }
            // Offset 12 wraps the same way at 46, staying in 0 to 45. Both branches load the same
            // base into V0 for the next step.
            c.V0 = (uint)m.ReadU16(c.S2 + 12);
            c.V0 = c.V0 + 1;
            m.WriteU16(c.S2 + 12, (ushort)c.V0);
            c.V0 = c.V0 << 16;
            c.V0 = unchecked((uint)((int)c.V0 >> 16));
            c.V0 = (uint)((int)(c.V0) < 46 ? 1 : 0);
            if (c.V0 != 0)
            {
                c.V0 = 2147876864;
            }
            else
            {
                c.V0 = 2147876864;
                m.WriteU16(c.S2 + 12, (ushort)(0));
            }
            // S1 points at the block at -15344 and keeps that value into state 2, where L9 and L10
            // store the complement of its offset 4 halfword at offset 24.
            c.S1 = c.V0 - 15344;
            c.A0 = c.S1;
            c.RA = 2147825632;
            Dispatcher.Call(c, m, 0x8006BE64);
            // A negative offset 14 ends the call here. 8006CFC4 gets the -15396 base with 0 in A1,
            // and -1 is returned without reading the input record.
            c.V0 = (uint)((short)m.ReadU16(c.S2 + 14));
            if ((int)c.V0 >= 0)
            {
                c.S6 = 1;
            }
            else
            {
                c.S6 = 1;
                c.A0 = 2147876864;
                c.A0 = c.A0 - 15396;
                c.A1 = 0;
                c.RA = 2147825664;
                Dispatcher.Call(c, m, 0x8006CFC4);
                c.V0 = 0xFFFFFFFF;
                goto L13;
            }
            // The signed state byte picks the branch: 1 falls through past this block, 2 goes to
            // L8, 0 goes to L0, and any other value returns -1.
            c.V1 = (uint)((sbyte)m.ReadU8(c.S2 + 4));
            if (c.V1 == c.S6)
            {
                c.V0 = (uint)((int)(c.V1) < 2 ? 1 : 0);
            }
            else
            {
                c.V0 = (uint)((int)(c.V1) < 2 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.V0 = 2;
                }
                else
                {
                    c.V0 = 2;
                    if (c.V1 == 0)
                    {
                        c.V0 = c.S3;
                        goto L0;
                    }
                    c.V0 = c.S3;
                    goto L13;
                }
                if (c.V1 == c.V0)
                {
                    c.V0 = c.S3;
                    goto L8;
                }
                c.V0 = c.S3;
                goto L13;

            // State 0: 8006CFC4 runs with 0 in A1, and a null input record returns -1. Otherwise
            // the record's word at offset 4 is tested in order: flag 16 gives -8 and flags 0x500
            // give -4, both clearing the -28464 global; flags 0xA08 give -5.
            L0:
                c.A0 = 2147876864;
                c.A0 = c.A0 - 15396;
                c.A1 = 0;
                c.RA = 2147825744;
                Dispatcher.Call(c, m, 0x8006CFC4);
                if (c.S4 == 0)
                {
                    c.V0 = c.S3;
                    goto L13;
                }
                c.V0 = c.S3;
                c.S1 = m.ReadU32(c.S4 + 4);
                c.V0 = c.S1 & 16;
                if (c.V0 != 0)
                {
                    c.V0 = c.S1 & 1280;
                    goto L1;
                }
                c.V0 = c.S1 & 1280;
                if (c.V0 == 0)
                {
                    c.V0 = 2149384192;
                }
                else
                {
                    c.V0 = 2149384192;
                    c.S3 = 4294967292;
                    m.WriteU32(c.V0 - 28464, 0);
                    goto L12;
                }
                // Flags 0xA08 move the object to state 1. The signed index at offset 5 is copied
                // into the -28472 global, the state byte becomes 1, and L11 calls 8005350C with
                // the object and 0.
                c.V0 = c.S1 & 2568;
                if (c.V0 == 0)
                {
                    c.A0 = c.S2;
                }
                else
                {
                    c.A0 = c.S2;
                    c.S3 = 4294967291;
                    c.A1 = 0;
                    c.V1 = (uint)((sbyte)m.ReadU8(c.A0 + 5));
                    c.V0 = 2149384192;
                    m.WriteU16(c.V0 - 28472, (ushort)c.V1);
                    m.WriteU8(c.A0 + 4, (byte)c.S6);
                    goto L11;
                }
                // With none of those flags set, the record's word at offset 12 is ORed in. Flag 1
                // then steps the offset 5 index down and flag 2 steps it up.
                c.V0 = m.ReadU32(c.S4 + 12);
                c.S0 = (uint)((sbyte)m.ReadU8(c.S2 + 5));
                c.S1 = c.S1 | c.V0;
                c.V0 = c.S1 & 1;
                if (c.V0 == 0)
                {
                    c.V1 = c.S0;
                }
                else
                {
                    // Lowers the index by one but not below 0. If it changed, -6 goes to offset 10
                    // and the counter step brings it back to 0 over six calls; for example, index
                    // 3 becomes 2, while index 0 stays and offset 10 is untouched.
                    c.V1 = c.S0;
                    c.S0 = c.S0 - 1;
                    if ((int)(c.S0) < 0)
                    {
                        c.S0 = 0;
                    }
                    if (c.S0 == c.V1)
                    {
                        c.V0 = 4294967290;
                    }
                    else
                    {
                        c.V0 = 4294967290;
                        m.WriteU16(c.S2 + 10, (ushort)c.V0);
                    }
                }
                // Raises the index, capped at the offset 8 bound minus 1, and writes 6 to offset
                // 10 if it differs from the stored index. For example, bound 8 and index 7 gives
                // 8, which is capped back to 7; that equals the stored value, so -1 is returned.
                c.V0 = c.S1 & 2;
                if (c.V0 != 0)
                {
                    c.V1 = (uint)((short)m.ReadU16(c.S2 + 8));
                    c.S0 = c.S0 + 1;
                    c.V0 = (uint)((int)(c.S0) < (int)(c.V1) ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        c.S0 = c.V1 - 1;
                    }
                    c.V0 = (uint)((sbyte)m.ReadU8(c.S2 + 5));
                    if (c.S0 == c.V0)
                    {
                        c.V0 = 6;
                        goto L12;
                    }
                    c.V0 = 6;
                    m.WriteU16(c.S2 + 10, (ushort)c.V0);
                }
                // An index equal to the stored one returns -1. A new index is passed with the
                // object to 800534B4, and -2 is returned.
                c.V0 = (uint)((sbyte)m.ReadU8(c.S2 + 5));
                if (c.S0 == c.V0)
                {
                    c.A0 = c.S2;
                    goto L12;
                }
                c.A0 = c.S2;
                c.A1 = c.S0;
                c.RA = 2147825964;
                Dispatcher.Call(c, m, 0x800534B4);
                c.S3 = 4294967294;
                goto L12;
            }
            // State 1 makes the same 8006CFC4 call and returns the same -1 for a null record. Flag
            // 16 goes to L1 for -8, flags 0x504 return the object to state 0 with -6, flags 0xA00
            // try to enter state 2, and otherwise L7 steps the index at offset 6.
            c.A0 = 2147876864;
            c.A0 = c.A0 - 15396;
            c.A1 = 0;
            c.RA = 2147825988;
            Dispatcher.Call(c, m, 0x8006CFC4);
            if (c.S4 == 0)
            {
                c.V0 = c.S3;
                goto L13;
            }
            c.V0 = c.S3;
            c.S1 = m.ReadU32(c.S4 + 4);
            c.V0 = c.S1 & 16;
            if (c.V0 == 0)
            {
                c.V0 = c.S1 & 1284;
                goto L2;
            }
            c.V0 = c.S1 & 1284;

        // L1 is shared by states 0 and 1. S5 still holds the base, so this clears the same -28464
        // word as the 0x500 branch.
        L1:
            c.S3 = 4294967288;
            m.WriteU32(c.S5 - 28464, 0);
            goto L12;

        L2:
            if (c.V0 == 0)
            {
                c.V0 = c.S1 & 2560;
            }
            else
            {
                c.V0 = c.S1 & 2560;
                c.S3 = 4294967290;
                m.WriteU8(c.S2 + 4, (byte)0);
                goto L12;
            }
            if (c.V0 == 0)
            {
                c.V0 = 2149384192;
                goto L7;
            }
            // The offset 6 index is stored in the -28470 global and selects a 16-byte entry in the
            // table that 80052CB4 returns for the -28472 index. The signed halfword at entry
            // offset 28 goes into S3; for example, index 2 reads table + 32, and its halfword at
            // table + 60.
            c.V0 = 2149384192;
            c.A0 = (uint)((short)m.ReadU16(c.V0 - 28472));
            c.V0 = (uint)((sbyte)m.ReadU8(c.S2 + 6));
            c.S1 = 2149384192;
            m.WriteU16(c.S1 - 28470, (ushort)c.V0);
            c.RA = 2147826076;
            Dispatcher.Call(c, m, 0x80052CB4);
            c.S0 = c.V0;
            c.A1 = (uint)((short)m.ReadU16(c.S1 - 28470));
            c.V0 = c.A1 << 4;
            c.V0 = c.S0 + c.V0;
            c.S3 = (uint)((short)m.ReadU16(c.V0 + 28));
            c.A0 = c.S0;
            c.RA = 2147826108;
            // 8005298C gets the table in A0 and the index in A1. Its V0 becomes S0 at the branch
            // below.
            Dispatcher.Call(c, m, 0x8005298C);
            c.V1 = (uint)((short)m.ReadU16(c.S1 - 28470));
            c.V1 = c.V1 << 4;
            c.S0 = c.S0 + c.V1;
            // Bit 7 of entry byte 31 goes into the global byte at -28468, which later decides
            // whether the slot list is written. Bit 6 set sends the call to L3 for -7.
            c.V1 = (uint)m.ReadU8(c.S0 + 31);
            c.A0 = 2149384192;
            c.V1 = c.V1 >> 7;
            m.WriteU8(c.A0 - 28468, (byte)c.V1);
            c.V1 = (uint)m.ReadU8(c.S0 + 31);
            c.V1 = c.V1 >> 6;
            c.V1 = c.V1 ^ 1;
            c.V1 = c.V1 & 1;
            if (c.V1 == 0)
            {
                c.S0 = c.V0;
            }
            else
            {
                // With bit 6 clear, bits 1 and 2 of a word at a fixed address choose a further
                // check. Value 1 refuses S3 of 15 or 16 through an unsigned compare of S3-15
                // against 2, value 2 refuses 13, and 0 or 3 go straight to L6.
                c.S0 = c.V0;
                c.V0 = 2149384192;
                c.V0 = c.V0 - 26400;
                c.V1 = 49020;
                c.V0 = c.V0 + c.V1;
                c.V0 = m.ReadU32(c.V0 + 1416);
                c.V1 = c.V0 >> 1;
                c.V1 = c.V1 & 3;
                if (c.V1 == c.S6)
                {
                    c.V0 = 2;
                }
                else
                {
                    c.V0 = 2;
                    if (c.V1 == c.V0)
                    {
                        c.V0 = 2147876864;
                        goto L4;
                    }
                    c.V0 = 2147876864;
                    c.A0 = 2147876864;
                    goto L6;
                }
                c.V0 = c.S3 - 15;
                c.V0 = (uint)(c.V0 < 2 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.V0 = 2147876864;
                    goto L5;
                }
                c.V0 = 2147876864;
            }

        // L3 is the common -7 exit, used by those refusals, by bit 6 and by a -4 result in state
        // 2.
        L3:
            c.S3 = 4294967289;
            goto L12;

        L4:
            c.V0 = 13;
            if (c.S3 == c.V0)
            {
                c.V0 = 2147876864;
                Irq.Poll(c, m);
                goto L3;
            }
            c.V0 = 2147876864;

        L5:
            c.A0 = 2147876864;

        // This path accepts the entry. It clears the halfword 76 bytes past the -15396 base,
        // stores the 8005298C value at that base's offset 0, and writes the signed halfword from
        // S7 + 6064 + 2×S3 to offset 6; for example, S3 = 5 reads S7 + 6074.
        L6:
            m.WriteU16(c.V0 - 15320, (ushort)0);
            c.V0 = c.S3 << 1;
            c.V0 = c.V0 + c.S7;
            m.WriteU16(c.A0 - 15396, (ushort)c.S0);
            c.V0 = (uint)((short)m.ReadU16(c.V0 + 6064));
            c.A0 = c.A0 - 15396;
            m.WriteU16(c.A0 + 6, (ushort)c.V0);
            c.RA = 2147826296;
            Dispatcher.Call(c, m, 0x8006CE70);
            c.V0 = 2149384192;
            c.V0 = (uint)((sbyte)m.ReadU8(c.V0 - 28468));
            // When the bit 7 flag is set, S0 four-byte slots from object offset 10836 get S3 and
            // the slot number, then 80057654 gets the offset 56 block, the count, S7 and the slot
            // list. For example, S0 = 3 writes to 10836, 10840 and 10844; a count of 0 or less
            // writes no slots but still makes the call.
            if (c.V0 != 0)
            {
                if ((int)(c.S0) <= 0)
                {
                    c.A0 = 0;
                }
                else
                {
                    c.A0 = 0;
                    c.V1 = c.S2;
                    while (true)
                    {
                        m.WriteU16(c.V1 + 10836, (ushort)c.S3);
                        m.WriteU16(c.V1 + 10838, (ushort)c.A0);
                        c.A0 = c.A0 + 1;
                        c.V0 = (uint)((int)(c.A0) < (int)(c.S0) ? 1 : 0);
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        c.V1 = c.V1 + 4;
                        Irq.Poll(c, m);
                    }
                    c.V1 = c.V1 + 4;
                }
                c.A0 = c.S2 + 56;
                c.A1 = c.S0;
                c.A2 = c.S7;
                c.A3 = c.S2 + 10836;
                c.RA = 2147826372;
                Dispatcher.Call(c, m, 0x80057654);
            }
            // State 2 is entered with offset 16 reset, and -5 is returned.
            c.S3 = 4294967291;
            c.V0 = 2;
            m.WriteU16(c.S2 + 16, (ushort)(0));
            m.WriteU8(c.S2 + 4, (byte)c.V0);
            goto L12;

        // The state 1 index step mirrors state 0 but works on offset 6. Its bound comes from
        // 80052958 applied to the table for the -28472 index, a change goes to 8005350C with -2
        // returned, and nothing is written to offset 10.
        L7:
            c.V0 = m.ReadU32(c.S4 + 12);
            c.S0 = (uint)((sbyte)m.ReadU8(c.S2 + 6));
            c.S1 = c.S1 | c.V0;
            c.V0 = c.S1 & 1;
            if (c.V0 == 0)
            {
                c.V0 = 2149384192;
            }
            else
            {
                c.V0 = 2149384192;
                c.S0 = c.S0 - 1;
                if ((int)(c.S0) < 0)
                {
                    c.S0 = 0;
                }
            }
            c.A0 = (uint)((short)m.ReadU16(c.V0 - 28472));
            c.RA = 2147826444;
            Dispatcher.Call(c, m, 0x80052CB4);
            c.A0 = c.V0;
            c.RA = 2147826452;
            Dispatcher.Call(c, m, 0x80052958);
            c.V1 = c.V0;
            c.V0 = c.S1 & 2;
            if (c.V0 != 0)
            {
                c.S0 = c.S0 + 1;
                c.V0 = (uint)((int)(c.S0) < (int)(c.V1) ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.S0 = c.V1 - 1;
                }
            }
            c.V0 = (uint)((sbyte)m.ReadU8(c.S2 + 6));
            if (c.S0 == c.V0)
            {
                c.A0 = c.S2;
                goto L12;
            }
            c.A0 = c.S2;
            c.A1 = c.S0;
            c.RA = 2147826512;
            Dispatcher.Call(c, m, 0x8005350C);
            c.S3 = 4294967294;
            goto L12;

        // State 2: 8006CFC4 now gets the input record in A1, and its V0 decides the path. -3
        // clears offset 16 and returns -2, -2 returns -1, -1 goes to L9, -4 (equal to FP) goes to
        // L3 for -7, and any other value goes to L10.
        L8:
            c.V0 = 2147876864;
            c.S5 = c.V0 - 15396;
            c.A0 = c.S5;
            c.A1 = c.S4;
            c.RA = 2147826540;
            Dispatcher.Call(c, m, 0x8006CFC4);
            c.S0 = c.V0;
            c.V0 = 4294967293;
            if (c.S0 == c.V0)
            {
                c.V0 = (uint)((int)(c.S0) < -2 ? 1 : 0);
            }
            else
            {
                c.V0 = (uint)((int)(c.S0) < -2 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.V0 = 4294967294;
                }
                else
                {
                    c.V0 = 4294967294;
                    if (c.S0 == c.FP)
                    {
                        c.V0 = 2149384192;
                        Irq.Poll(c, m);
                        goto L3;
                    }
                    c.V0 = 2149384192;
                    goto L10;
                }
                if (c.S0 == c.V0)
                {
                    c.V0 = 0xFFFFFFFF;
                    goto L12;
                }
                c.V0 = 0xFFFFFFFF;
                if (c.S0 == c.V0)
                {
                    c.V0 = 2149384192;
                    goto L9;
                }
                c.V0 = 2149384192;
                goto L10;
            }
            m.WriteU16(c.S2 + 16, (ushort)(0));
            c.S3 = 4294967294;
            goto L12;

        // Returns from state 2 to state 1 with -6. Offset 16 is cleared, the -15344 block gets the
        // complement step, 8006CED8, 80073D30 and 800576D8 run, and L11 calls 8005350C with the
        // offset 6 index.
        L9:
            c.A0 = c.S5;
            m.WriteU16(c.S2 + 16, (ushort)(0));
            c.V0 = (uint)m.ReadU16(c.S1 + 4);
            c.S3 = 4294967290;
            c.V0 = unchecked((uint)~((int)c.V0));
            m.WriteU16(c.S1 + 24, (ushort)c.V0);
            c.RA = 2147826644;
            Dispatcher.Call(c, m, 0x8006CED8);
            c.A0 = 2147876864;
            c.A0 = c.A0 - 15316;
            c.RA = 2147826656;
            Dispatcher.Call(c, m, 0x80073D30);
            c.A0 = c.S2 + 56;
            c.RA = 2147826664;
            Dispatcher.Call(c, m, 0x800576D8);
            c.A1 = (uint)((sbyte)m.ReadU8(c.S2 + 6));
            c.A0 = c.S2;
            m.WriteU8(c.A0 + 4, (byte)c.S6);
            goto L11;

        // Returns to state 1 with -5. 80052928 gets the entry halfword at offset 28 in A0, the
        // 8006CFC4 result in A1 and S7 in A2; the -28472 and -28470 globals pick the entry. The
        // same cleanup as L9 then runs.
        L10:
            c.A0 = (uint)((short)m.ReadU16(c.V0 - 28472));
            c.S3 = 4294967291;
            c.RA = 2147826692;
            Dispatcher.Call(c, m, 0x80052CB4);
            c.V1 = 2149384192;
            c.V1 = (uint)((short)m.ReadU16(c.V1 - 28470));
            c.A1 = c.S0;
            c.V1 = c.V1 << 4;
            c.V0 = c.V0 + c.V1;
            c.A0 = (uint)((short)m.ReadU16(c.V0 + 28));
            c.A2 = c.S7;
            c.RA = 2147826724;
            Dispatcher.Call(c, m, 0x80052928);
            c.V1 = 2147876864;
            c.V1 = c.V1 - 15344;
            c.A0 = 2147876864;
            m.WriteU16(c.S2 + 16, (ushort)(0));
            c.V0 = (uint)m.ReadU16(c.V1 + 4);
            c.A0 = c.A0 - 15396;
            c.V0 = unchecked((uint)~((int)c.V0));
            m.WriteU16(c.V1 + 24, (ushort)c.V0);
            c.RA = 2147826760;
            Dispatcher.Call(c, m, 0x8006CED8);
            c.A0 = 2147876864;
            c.A0 = c.A0 - 15316;
            c.RA = 2147826772;
            Dispatcher.Call(c, m, 0x80073D30);
            c.A0 = c.S2 + 56;
            c.RA = 2147826780;
            Dispatcher.Call(c, m, 0x800576D8);
            c.A0 = c.S2;
            c.A1 = (uint)((sbyte)m.ReadU8(c.A0 + 6));
            c.V0 = 1;
            m.WriteU8(c.A0 + 4, (byte)c.V0);

        // 8005350C gets the object in A0 and, in A1, the index set by the branch that jumped here.
        L11:
            c.RA = 2147826804;
            Dispatcher.Call(c, m, 0x8005350C);
        // Copies the code held in S3 into V0. Exits that set V0 themselves jump past this to L13,
        // where every saved register is restored.
        L12:
            c.V0 = c.S3;

        L13:
            c.RA = m.ReadU32(c.SP + 76);
            c.FP = m.ReadU32(c.SP + 72);
            c.S7 = m.ReadU32(c.SP + 68);
            c.S6 = m.ReadU32(c.SP + 64);
            c.S5 = m.ReadU32(c.SP + 60);
            c.S4 = m.ReadU32(c.SP + 56);
            c.S3 = m.ReadU32(c.SP + 52);
            c.S2 = m.ReadU32(c.SP + 48);
            c.S1 = m.ReadU32(c.SP + 44);
            c.S0 = m.ReadU32(c.SP + 40);
            c.SP = c.SP + 80;
        }
    }
}
